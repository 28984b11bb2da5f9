/*
 * Holds a radio button plugin option as a list of text choices, each with its own selected flag,
 * plus a separate integer selection.
 */
using System.Collections.Generic;

namespace AlbeRo.Viper.WpfPresenter.Plugin.Options
{
    /// <summary>
    /// RadioButton menu plugin option
    /// </summary>
    public class RadioButtonPluginMenuOption : PluginsInterface.Options.PluginMenuOption
    {

        /// <summary>
        /// Because this is a struct, an item read from OptionValues is a copy, so changing
        /// IsSelected on it leaves the stored item unchanged until written back.
        /// </summary>
        public struct SelectableOption
        {
            public string Value { get; set; }
            public bool IsSelected { get; set; }
        }

        public List<SelectableOption> OptionValues { get; set; }

        public int SelectedValue { get; set; }

        public RadioButtonPluginMenuOption()
        {
            OptionValues = new List<SelectableOption>(); 
        }

        
    }
}
