/*
 * Defines the base option type that the string, combo box and radio button options derive from,
 * tagged by a kind enum.
 */
namespace PluginsInterface.Options
{
    public enum PluginMenuType
    {
        String,
        ComboBox,
        RadioButton
    }

    /// <summary>
    /// Base plugin menu option
    /// </summary>
    public class PluginMenuOption
    {
        /// <summary>
        /// Defaults to String, the enum's first member, unless a caller sets it.
        /// </summary>
        public PluginMenuType OptionType { get; set; }

        public string OptionName { get; set; }

        public string OptionToolTip { get; set; }

        public bool IsEnabled { get; set; } 
    }   
}
