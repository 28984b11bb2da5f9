// Stand-in for the host application's type, handed to plugins; no member of it is used here.

namespace AlbeRo.Viper.ProgrammerInterface.Service
{
    /// <summary>
    /// The host's job package archive
    /// </summary>
    public interface IArchive
    {
    }
}
