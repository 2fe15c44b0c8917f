/*
 * Declares the creation of a logging block and access to the current backtracking logger.
 */
using System;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Logger
{
    public interface IAuslegungsLoggerFactory
    {
        /// <summary>
        /// The block is returned as IDisposable so that callers can scope it with using.
        /// </summary>
        IDisposable CreateLoggingBlock(bool createFileLogger, string logFileName);

        BackTrackLoggingBase GetCurrentLogger();
    }
}
