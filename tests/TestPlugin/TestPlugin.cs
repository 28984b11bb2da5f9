/*
 * A test plugin that keeps a running byte sum: the host feeds data through its single CRC method,
 * the pre-checks pass only once the sum is nonzero, and the save calls write the sum as decimal
 * ASCII text into a file named sum.txt. Its three menu options, a File string, a Width combo box
 * and an Order radio button, are built once in the constructor and returned on every Options read.
 * Loading, saving and archive loading report success without doing anything.
 */
using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Text;
using AlbeRo.Viper.ProgrammerInterface.Data;
using AlbeRo.Viper.ProgrammerInterface.Service;
using AlbeRo.Viper.WpfPresenter;
using AlbeRo.Viper.WpfPresenter.Plugin;
using AlbeRo.Viper.WpfPresenter.Plugin.Options;
using PluginsInterface;
using PluginsInterface.Options;
using Utils.CRC;

namespace TestPlugin
{
    /// <summary>
    /// Sums the programmed bytes and saves the sum into the job package; exported under every contract
    /// </summary>
    [Export(typeof(IPluginOptions))]
    [Export(typeof(IJobOptions))]
    [Export(typeof(IJobSavePlugin))]
    [Export(typeof(IJobLoadPlugin))]
    [Export(typeof(IPreRunPlugin))]
    [Export(typeof(ICrcPluginBase))]
    public class SumPlugin : IJobOptions, IJobSavePlugin, IJobLoadPlugin, IPreRunPlugin, ICrcPluginBase, ICrc
    {
        /// <summary>
        /// Shared by Update, the checks and the package files; each byte adds 0 to 255.
        /// </summary>
        private int _sum;

        private readonly PluginMenuOption[] _options;

        public SumPlugin()
        {
            // SelectedValue 1 is an index into OptionValues, which after the AddRange below points
            // at "16".
            ComboBoxPluginMenuOption width = new ComboBoxPluginMenuOption { OptionType = PluginMenuType.ComboBox, OptionName = "Width", SelectedValue = 1 };
            width.OptionValues.AddRange(new[] { "8", "16" });
            RadioButtonPluginMenuOption order = new RadioButtonPluginMenuOption { OptionType = PluginMenuType.RadioButton, OptionName = "Order" };
            order.OptionValues.Add(new RadioButtonPluginMenuOption.SelectableOption { Value = "MSB", IsSelected = true });
            // The array order matters: callers reach the options by index, File at 0, Width at 1,
            // Order at 2.
            _options = new PluginMenuOption[] { new StringPluginMenuOption { OptionType = PluginMenuType.String, OptionName = "File", StringOptionValue = "sum.txt", IsEnabled = true }, width, order };
        }

        public string Name { get { return "Sum"; } }

        public string Description { get { return "Sums the programmed bytes"; } }

        /// <summary>
        /// The same array is returned each time, so changes a caller makes to it or its options
        /// persist.
        /// </summary>
        public PluginMenuOption[] Options { get { return _options; } }

        /// <summary>
        /// A new array on each call, but its only entry is this plugin, so every Update lands on
        /// this instance's _sum.
        /// </summary>
        public ICrc[] CrcMethods { get { return new ICrc[] { this }; } }

        public void Update(byte[] data)
        {
            foreach (byte b in data)
            {
                _sum += b;
            }
        }

        public bool RunPreChecks(IProgrammingJob job, out string error)
        {
            // The job is ignored; for example after Update with 1, 2, 3 the sum is 6 and the check
            // passes with a null error.
            error = _sum == 0 ? "Nothing programmed" : null;
            return error == null;
        }

        public Tuple<string, Stream>[] AddFilesToJobPackage()
        {
            // Each call builds a fresh stream positioned at 0 holding the sum as it stands now,
            // e.g. the single ASCII byte "6".
            return new[] { Tuple.Create<string, Stream>("sum.txt", new MemoryStream(Encoding.ASCII.GetBytes(_sum.ToString()))) };
        }

        public Tuple<string, Stream>[] AddFilesToLockedJobPackage()
        {
            return AddFilesToJobPackage();
        }

        public bool LoadFiles(IArchive archive)
        {
            return true;
        }

        public bool Load()
        {
            return true;
        }

        public bool Save()
        {
            return true;
        }

        public bool Run(out string error)
        {
            // Run and RunBeforeAH reuse the pre-check with no job, so they succeed only once some
            // nonzero byte has been summed.
            return RunPreChecks(null, out error);
        }

        public bool RunBeforeAH(AHSettings settings, out string error)
        {
            return RunPreChecks(null, out error);
        }
    }
}
