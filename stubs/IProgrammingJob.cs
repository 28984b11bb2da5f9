// Stand-in for the host application's type, handed to plugins; no member of it is used here.

namespace AlbeRo.Viper.ProgrammerInterface.Data
{
    /// <summary>
    /// The host's programming job
    /// </summary>
    public interface IProgrammingJob
    {
    }
}
