using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using AlbeRo.Logger;

namespace PluginsInterface
{
    /// <summary>
    /// A static class to host and load MEF plugins
    /// <example>
    /// An Example of How to code a plugin
    /// //Create an interface for the plugins
    /// public interface IPlugin
    /// {
    ///    //Add your interface definition here
    /// }
    /// 
    /// //Implement the interface
    /// [Export(typeof(IPlugin))]    
    /// public class Plugin : INotifyPropertyChanged, IPlugin
    /// {
    /// Add implementation here
    /// }
    /// 
    /// </example>
    /// </summary>
    public static class Plugins
    {
        #region private members

        private static readonly FENBENOLogger _logger = FENBENOLogManager.GetCurrentClassLogger();

        #endregion

        #region public members

        public const string PluginDirectoryName = "Plugins";


        /// <summary>
        /// This is resolved against the application's base (install) folder, not the current working
        /// directory, so launching from elsewhere looks in the same folder.
        /// </summary>
        public static string PluginsDirectory
        {
            get
            {
                return Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, PluginDirectoryName);
            }
        }

        #endregion

        #region private fields

        private static AggregateCatalog catalog;
        private static CompositionContainer container;

        #endregion

        #region static Constructor

        /// <summary>
        /// The folder is created first so that DirectoryCatalog has an existing path to scan.
        /// </summary>
        static Plugins()
        {
            if (!Directory.Exists(PluginsDirectory))
            {
                Directory.CreateDirectory(PluginsDirectory);
            }
            catalog = new AggregateCatalog();

            ////Add the Plugin directory 
            catalog.Catalogs.Add(new DirectoryCatalog(PluginsDirectory, "*.dll"));

            // The container is built once here and shared by every LoadPlugins call.
            container = new CompositionContainer(catalog);
        }

        #endregion

        #region public static methods

        /// <summary>
        /// Load all MEF plugins in the Plugins directory
        /// </summary>
        public static void LoadPlugins(object o)
        {
            try
            {
                // Fills the [Import] members of o with parts exported by the scanned DLLs.
                container.ComposeParts(o);
            }
            catch (System.Exception ex)
            {
                // Composition errors are logged and not rethrown, so the caller carries on with
                // o's imports unfilled or partly filled.
                _logger.Error("Error loading plugins for {0}\r\n{1}", o.GetType(), ex.Message);
            }
        }

        #endregion
    }
}
