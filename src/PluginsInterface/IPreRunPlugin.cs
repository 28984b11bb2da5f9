using AlbeRo.Viper.WpfPresenter;

namespace PluginsInterface
{
    /// <summary>
    /// Called during the application's run only if a programmer 
    /// connected and executed at least 1 DUT
    /// </summary>
    public interface IPreRunPlugin
    {
        /// <summary>
        /// Called before the application writes the results file
        /// </summary>
        bool Run(out string error);

        /// <summary>
        /// This runs before the step named by AHSettings and reports failure the same way as Run.
        /// </summary>
        bool RunBeforeAH(AHSettings settings, out string error);
    }
}
