using System;
using Talrovel.Core.Hydraulic.Services.Logger;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Logger
{
    /// <summary>
    /// Holds the current logger of the drinking-water design. Callers get a silent logger until a
    /// logging block installs another; the log folder is read when a block is opened.
    /// </summary>
    public class AuslegungsLoggerFactory : IAuslegungsLoggerFactory
    {
        private readonly Func<string> _logFolderFactory;
        private BackTrackLoggingBase _currentLogger;

        public AuslegungsLoggerFactory(Func<string> logFolderFactory)
        {
            _logFolderFactory = logFolderFactory;
        }

        private BackTrackLoggingBase CurrentLogger
        {
            set => _currentLogger = value;
            get => _currentLogger ?? (_currentLogger = new DummyBackTrackLogging());
        }

        public IDisposable CreateLoggingBlock(bool createFileLogger, string logFileName)
        {
            BackTrackLoggingBase logger = createFileLogger
                ? new BackTrackLogging(new FileLogger(logFileName, _logFolderFactory?.Invoke()))
                : new DummyBackTrackLogging();
            return new AuslegungsLoggerBlock(this, logger);
        }

        public BackTrackLoggingBase GetCurrentLogger() => CurrentLogger;

        /// <summary>
        /// Installs a logger for the block's lifetime and puts the previous one back on Dispose.
        /// </summary>
        private class AuslegungsLoggerBlock : IDisposable
        {
            private readonly AuslegungsLoggerFactory _factory;
            private readonly BackTrackLoggingBase _alterLogger;

            public AuslegungsLoggerBlock(AuslegungsLoggerFactory factory, BackTrackLoggingBase neuerLogger)
            {
                _factory = factory;
                _alterLogger = factory.CurrentLogger;
                factory.CurrentLogger = neuerLogger;
            }

            public void Dispose()
            {
                var logger = _factory.CurrentLogger;
                _factory.CurrentLogger = _alterLogger;
                logger.Dispose();
            }
        }
    }
}
