namespace PluginsInterface
{
    /// <summary>
    /// Interface for Job plugin menu options
    /// </summary>
    public interface IJobOptions  : IPluginOptions
    {
        /// <summary>
        /// This redeclares the Options member of IPluginOptions with the same type.
        /// </summary>
        PluginsInterface.Options.PluginMenuOption[] Options { get; } 
    }
}
