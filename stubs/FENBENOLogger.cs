// Stand-in for the maker's logging library, which is not in this repository: it hands the work to NLog,
// so where the lines go is the host's NLog configuration.

using System.Diagnostics;
using System.Runtime.CompilerServices;
using NLog;

namespace AlbeRo.Logger
{
    /// <summary>
    /// A named logger writing through NLog
    /// </summary>
    public class FENBENOLogger
    {
        private readonly NLog.Logger _logger;

        internal FENBENOLogger(NLog.Logger logger)
        {
            _logger = logger;
        }

        public void Error(string format, params object[] args)
        {
            _logger.Error(format, args);
        }
    }

    /// <summary>
    /// Hands out loggers
    /// </summary>
    public static class FENBENOLogManager
    {
        /// <summary>
        /// A logger named after the calling class
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static FENBENOLogger GetCurrentClassLogger()
        {
            return new FENBENOLogger(LogManager.GetLogger(new StackFrame(1, false).GetMethod().DeclaringType.FullName));
        }
    }
}
