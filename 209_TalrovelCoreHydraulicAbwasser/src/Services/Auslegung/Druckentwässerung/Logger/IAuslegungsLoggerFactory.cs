/*
 * Opens a disposable logging scope that can optionally write to a named file, and returns the
 * logger currently in effect.
 */
using System;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung.Logger
{
    internal interface IAuslegungsLoggerFactory
    {
        IDisposable CreateLoggingBlock(bool createFileLogger, string logFileName);
        BackTrackLoggingBase GetCurrentLogger();
    }
}
