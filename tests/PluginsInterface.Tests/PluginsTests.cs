/*
 * xUnit tests that run Plugins.LoadPlugins against host objects and check what it imports and
 * logs. The first test fills a Host with every contract and drives the single Sum plugin through
 * its option, CRC, check, pre-run, save and load calls in an order that builds on its running sum.
 * The second gives LoadPlugins a host whose only import is served by a part that throws on
 * construction and checks the single log line it leaves.
 */
using System;
using System.ComponentModel.Composition;
using System.IO;
using AlbeRo.Viper.WpfPresenter;
using AlbeRo.Viper.WpfPresenter.Plugin;
using AlbeRo.Viper.WpfPresenter.Plugin.Options;
using NLog;
using NLog.Config;
using NLog.Targets;
using Xunit;

namespace PluginsInterface.Tests
{
    public class PluginsTests
    {
        public class Host
        {
            /// <summary>
            /// No initialisers: the assertions below only pass if LoadPlugins assigns every array.
            /// </summary>
            [ImportMany] public IPluginOptions[] PluginOptions;
            [ImportMany] public IJobOptions[] JobOptions;
            [ImportMany] public IJobSavePlugin[] SavePlugins;
            [ImportMany] public IJobLoadPlugin[] LoadPlugins;
            [ImportMany] public IPreRunPlugin[] PreRunPlugins;
            [ImportMany] public ICrcPluginBase[] CrcPlugins;
        }

        public class BrokenHost
        {
            /// <summary>
            /// IPluginBase is only served by BrokenPlugin here, so composing this host has to
            /// construct it and fail.
            /// </summary>
            [ImportMany] public IPluginBase[] Parts;
        }

        public PluginsTests()
        {
            // Plugins resolves its folder against the base folder, wherever the current directory is.
            Environment.CurrentDirectory = Path.GetTempPath();
        }

        [Fact]
        public void LoadPlugins_FillsEachContractFromThePluginsFolder()
        {
            Host host = new Host();

            Plugins.LoadPlugins(host);

            // Option positions are fixed by the plugin's constructor: 0 is File, 1 is Width, 2 is
            // Order.
            IPluginOptions options = Assert.Single(host.PluginOptions);
            Assert.Equal("Sum", options.Name);
            StringPluginMenuOption file = Assert.IsType<StringPluginMenuOption>(options.Options[0]);
            Assert.Equal("sum.txt", file.StringOptionValue);
            Assert.True(file.IsEnabled);
            ComboBoxPluginMenuOption width = Assert.IsType<ComboBoxPluginMenuOption>(Assert.Single(host.JobOptions).Options[1]);
            Assert.Equal("16", width.OptionValues[width.SelectedValue]);
            RadioButtonPluginMenuOption order = Assert.IsType<RadioButtonPluginMenuOption>(Assert.Single(host.SavePlugins).Options[2]);
            Assert.True(order.OptionValues[0].IsSelected);

            IJobSavePlugin save = host.SavePlugins[0];
            string error;
            // The sum is still 0, so the check fails; the steps below expect every import to be
            // the same instance, so the CRC update of 1+2+3 makes the pre-run check pass and the
            // saved file read 6.
            Assert.False(save.RunPreChecks(null, out error));
            Assert.Single(host.CrcPlugins).CrcMethods[0].Update(new byte[] { 1, 2, 3 });
            Assert.True(Assert.Single(host.PreRunPlugins).RunBeforeAH(new AHSettings(), out error));
            Tuple<string, Stream> saved = Assert.Single(save.AddFilesToJobPackage());
            Assert.Equal("6", new StreamReader(saved.Item2).ReadToEnd());
            Assert.True(Assert.Single(host.LoadPlugins).LoadFiles(null));
        }

        [Fact]
        public void LoadPlugins_LogsACompositionErrorWithItsReasonAndCarriesOn()
        {
            // The layout keeps only the message text, so the checks below match against exactly
            // what LoadPlugins logged.
            MemoryTarget target = new MemoryTarget { Layout = "${message}" };
            LoggingConfiguration config = new LoggingConfiguration();
            config.AddRuleForAllLevels(target);
            LogManager.Configuration = config;

            Plugins.LoadPlugins(new BrokenHost());

            // Exactly one line is expected, and reaching this line at all shows LoadPlugins did
            // not rethrow the composition failure.
            string line = Assert.Single(target.Logs);
            Assert.Contains(typeof(BrokenHost).ToString(), line);
            Assert.Contains("Broken plugin", line);
        }
    }
}
