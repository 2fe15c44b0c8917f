/*
 * Swaps a shared "current" logger in and out for the duration of a block. CreateLoggingBlock
 * builds either a file-backed or a dummy logger and returns a disposable block that installs it as
 * current and remembers the previous logger. Disposing the block puts the previous logger back and
 * disposes the block's own logger, so blocks nest like a stack and must be disposed in reverse
 * order of creation. GetCurrentLogger returns whichever logger the innermost open block installed,
 * or a lazily created default when no block is open.
 */
using System;
using Talrovel.Core.Hydraulic.Services.Logger;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung.Logger
{
    internal class AuslegungsLoggerFactory : IAuslegungsLoggerFactory
    {
        /// <summary>
        /// Invoked once per CreateLoggingBlock, so the folder may differ between blocks; a null
        /// callback passes a null folder.
        /// </summary>
        private readonly Func<string> _logFolderFactory;
        private BackTrackLoggingBase _currentLogger;

        public AuslegungsLoggerFactory(Func<string> logFolderFactory)
        {
            _logFolderFactory = logFolderFactory;
        }

        private BackTrackLoggingBase CurrentLogger
        {
            set => _currentLogger = value;
            // Created once on first access and then kept, so callers outside any block never
            // receive null.
            get => _currentLogger ?? (_currentLogger = new DummyBackTrackLogging());
        }

        public IDisposable CreateLoggingBlock(bool createFileLogger, string logFileName)
        {
            // The folder callback runs even when no file logger is requested, because it is
            // evaluated before CreateLogger decides.
            var logger = CreateLogger(createFileLogger, logFileName, _logFolderFactory?.Invoke());
            return new AuslegungsLoggerBlock(this, logger);
        }

        private BackTrackLoggingBase CreateLogger(bool createFileLogger, string logFileName, string logFolder)
        {
            if (createFileLogger)
                return new BackTrackLogging(new FileLogger(logFileName, logFolder));
            return new DummyBackTrackLogging();
        }

        public BackTrackLoggingBase GetCurrentLogger()
        {
            return CurrentLogger;
        }

        private class AuslegungsLoggerBlock : IDisposable
        {
            private readonly AuslegungsLoggerFactory _factory;
            private readonly BackTrackLoggingBase _oldLogger;

            public AuslegungsLoggerBlock(AuslegungsLoggerFactory factory, BackTrackLoggingBase newLogger)
            {
                _factory = factory;
                _oldLogger = factory.CurrentLogger;
                factory.CurrentLogger = newLogger;
            }

            public void Dispose()
            {
                // This is the block's own logger only if all blocks opened inside it have already
                // been disposed.
                var logger = _factory.CurrentLogger;
                // The previous logger is restored before disposing, so it is back in place even if
                // the dispose call throws.
                _factory.CurrentLogger = _oldLogger;
                logger.Dispose();
            }
        }
    }
}
