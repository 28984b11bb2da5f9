using System;
using System.IO;
using AlbeRo.Viper.ProgrammerInterface.Data;
using AlbeRo.Viper.ProgrammerInterface.Service;

namespace PluginsInterface
{
    /// <summary>
    /// RunPreChecks returns false and sets error when the package must not be saved.
    /// </summary>
    public interface IJobSavePlugin
    {
        /// <summary>
        /// Run pre-packaging checks to ensure the VFP5 can be saved
        /// </summary>
        bool RunPreChecks(IProgrammingJob job, out string error);
 
        /// <summary>
        /// Add files to a VFP5 package when the job file is not locked
        /// </summary>
        Tuple<string, Stream>[] AddFilesToJobPackage();

        /// <summary>
        /// Add files to a VPP5 package when the job file is locked
        /// </summary>
        Tuple<string, Stream>[] AddFilesToLockedJobPackage();

        /// <summary>
        /// These are the menu options shown for this save add-on.
        /// </summary>
        PluginsInterface.Options.PluginMenuOption[] Options { get; }

    }

    /// <summary>
    /// LoadFiles receives the job package archive and returns whether loading succeeded.
    /// </summary>
    public interface IJobLoadPlugin
    {
        /// <summary>
        /// Loads files from the VPP5
        /// </summary>
        bool LoadFiles(IArchive archive);   
    }


}
