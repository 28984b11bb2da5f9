using Utils.CRC;

namespace PluginsInterface
{
    /// <summary>
    /// Calculates a CRC during the programming process
    /// </summary>
    public interface ICrcPluginBase : IPluginBase
    {
        /// <summary>
        /// Crc objects implementing ICrc.
        /// The CRC "Update" method is called when the programmer receives a Data Packet
        /// </summary>
        ICrc[] CrcMethods { get; }
    }
}
