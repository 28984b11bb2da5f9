// Stand-in for the maker's Utils library, which is not in this repository: only what the plugins call.

namespace Utils.CRC
{
    /// <summary>
    /// A CRC that the host updates with each data packet the programmer receives
    /// </summary>
    public interface ICrc
    {
        void Update(byte[] data);
    }
}
