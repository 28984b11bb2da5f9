namespace PluginsInterface
{
    /// <summary>
    /// Plugin options interface
    /// </summary>
    public interface IPluginOptions
    {
        /// <summary>
        /// General plugin name
        /// </summary>
        string Name { get; }

        /// <summary>
        /// General plugin description
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Menu's to display in the presenter
        /// </summary>
        Options.PluginMenuOption[] Options { get; }

        /// <summary>
        /// Load menu selections from a persistent store
        /// </summary>
        bool Load();

        /// <summary>
        /// Save menu selections to a persistent store
        /// </summary>
        bool Save();
    }
}
