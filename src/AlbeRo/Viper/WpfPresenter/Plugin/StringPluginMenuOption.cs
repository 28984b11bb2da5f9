/*
 * Holds a text plugin option's value and whether its input spans multiple lines.
 */
namespace AlbeRo.Viper.WpfPresenter.Plugin
{
    /// <summary>
    /// String PluginMenu option
    /// </summary>
    public class StringPluginMenuOption : PluginsInterface.Options.PluginMenuOption
    {
        public string StringOptionValue { get; set; }

        public bool IsMultiLine { get; set; }
    }

   
   
}
