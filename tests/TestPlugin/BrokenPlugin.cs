using System;
using System.ComponentModel.Composition;
using PluginsInterface;

namespace TestPlugin
{
    /// <summary>
    /// A part that cannot be built, exported under a contract only the error test imports
    /// </summary>
    [Export(typeof(IPluginBase))]
    public class BrokenPlugin : IPluginBase
    {
        public BrokenPlugin()
        {
            throw new InvalidOperationException("Broken plugin");
        }

        public string Name { get { return "Broken"; } }
    }
}
