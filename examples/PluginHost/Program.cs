/*
 * Builds a console NLog configuration, has Plugins.LoadPlugins fill the six import arrays of a
 * Program instance, then prints one line per imported plugin with its contract, runtime type and a
 * short description, followed by one indented line per menu option. Logging is set up before
 * loading so that anything LoadPlugins logs reaches the console. Print writes the lines, and Value
 * turns each option into text according to its concrete option type.
 */
using System;
using System.ComponentModel.Composition;
using AlbeRo.Viper.WpfPresenter.Plugin;
using AlbeRo.Viper.WpfPresenter.Plugin.Options;
using NLog;
using NLog.Config;
using NLog.Targets;
using PluginsInterface;
using PluginsInterface.Options;

namespace PluginHost
{
    /// <summary>
    /// A host that loads the plugins in Plugins/ beside it and lists them with their menu options
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Each import array starts empty so that, if a field is left unset, the loops in Main walk
        /// an empty array instead of throwing on null.
        /// </summary>
        [ImportMany] public IPluginOptions[] PluginOptions = new IPluginOptions[0];
        [ImportMany] public IJobOptions[] JobOptions = new IJobOptions[0];
        [ImportMany] public IJobSavePlugin[] SavePlugins = new IJobSavePlugin[0];
        [ImportMany] public IJobLoadPlugin[] LoadPlugins = new IJobLoadPlugin[0];
        [ImportMany] public IPreRunPlugin[] PreRunPlugins = new IPreRunPlugin[0];
        [ImportMany] public ICrcPluginBase[] CrcPlugins = new ICrcPluginBase[0];

        public static void Main()
        {
            LoggingConfiguration config = new LoggingConfiguration();
            // One rule sends messages of every level to a console target, so anything LoadPlugins
            // logs, such as a composition error, is printed.
            config.AddRuleForAllLevels(new ConsoleTarget());
            LogManager.Configuration = config;

            Program host = new Program();
            Plugins.LoadPlugins(host);

            foreach (IPluginOptions plugin in host.PluginOptions)
            {
                Print("IPluginOptions", plugin, plugin.Name + ": " + plugin.Description, plugin.Options);
            }
            foreach (IJobOptions plugin in host.JobOptions)
            {
                Print("IJobOptions", plugin, plugin.Name + ": " + plugin.Description, plugin.Options);
            }
            foreach (IJobSavePlugin plugin in host.SavePlugins)
            {
                Print("IJobSavePlugin", plugin, "", plugin.Options);
            }
            foreach (IJobLoadPlugin plugin in host.LoadPlugins)
            {
                // Load and pre-run plugins are shown without options, so the params array is empty
                // and only the header line prints.
                Print("IJobLoadPlugin", plugin, "");
            }
            foreach (IPreRunPlugin plugin in host.PreRunPlugins)
            {
                Print("IPreRunPlugin", plugin, "");
            }
            foreach (ICrcPluginBase plugin in host.CrcPlugins)
            {
                // Reports how many CRC methods the plugin supplies; for the test plugin this reads
                // "Sum: 1 CRC methods".
                Print("ICrcPluginBase", plugin, plugin.Name + ": " + plugin.CrcMethods.Length + " CRC methods");
            }
        }

        private static void Print(string contract, object plugin, string about, params PluginMenuOption[] options)
        {
            Console.WriteLine("{0} {1} {2}", contract, plugin.GetType(), about);
            foreach (PluginMenuOption option in options)
            {
                // The last field comes from Value, which formats the option by its concrete type.
                Console.WriteLine("    {0} {1} (enabled: {2}) = {3}", option.OptionType, option.OptionName, option.IsEnabled, Value(option));
            }
        }

        /// <summary>
        /// The option's value, read as the presenter reads it
        /// </summary>
        private static string Value(PluginMenuOption option)
        {
            // The casts are tried in order and the first match decides; an option of any other
            // type yields an empty string.
            StringPluginMenuOption text = option as StringPluginMenuOption;
            if (text != null)
            {
                return text.StringOptionValue + " (multi-line: " + text.IsMultiLine + ")";
            }
            ComboBoxPluginMenuOption comboBox = option as ComboBoxPluginMenuOption;
            if (comboBox != null)
            {
                // SelectedValue is an index into OptionValues, so it must be in range; the test
                // plugin's Width holds 8 and 16 with SelectedValue 1, giving 16.
                return comboBox.OptionValues[comboBox.SelectedValue];
            }
            RadioButtonPluginMenuOption radioButton = option as RadioButtonPluginMenuOption;
            string value = "";
            if (radioButton != null)
            {
                foreach (RadioButtonPluginMenuOption.SelectableOption entry in radioButton.OptionValues)
                {
                    // Every entry is listed, selected or not, each followed by a space, e.g. "MSB
                    // (selected: True) ".
                    value += entry.Value + " (selected: " + entry.IsSelected + ") ";
                }
            }
            return value;
        }
    }
}
