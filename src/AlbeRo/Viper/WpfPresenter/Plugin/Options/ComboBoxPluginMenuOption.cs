/*
 * Holds a combo box plugin option as a list of text choices plus a separately stored integer
 * selection.
 */
using System.Collections.Generic;

namespace AlbeRo.Viper.WpfPresenter.Plugin.Options
{
    /// <summary>
    /// Combobox menu plugin option
    /// </summary>
    public class ComboBoxPluginMenuOption : PluginsInterface.Options.PluginMenuOption
    {
        public List<string> OptionValues { get; set; }

        public int SelectedValue { get; set; }

        public ComboBoxPluginMenuOption()
        {
            // Starts with an empty list so callers can add choices without a null check.
            OptionValues = new List<string>();  
        }
    }
}
