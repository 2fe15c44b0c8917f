/*
 * Wraps a Revit Transaction that starts as soon as the object is constructed. It installs a
 * failures preprocessor that logs each failure message and deletes all warnings before letting
 * processing continue. Callers end it with Commit or RollBack, and Dispose rolls back a
 * transaction that is still open.
 */
using System;
using Autodesk.Revit.DB;

namespace Talrovel.Revit.Families.Contracts
{
    public class DaldeLinevitTransaction : IDisposable
    {
        private readonly Transaction _revitTransaction;

        public DaldeLinevitTransaction(Document doc, string name, ILogWriter logWriter)
        {
            _revitTransaction = new Transaction(doc, name);
            var failOpts = _revitTransaction.GetFailureHandlingOptions();

            failOpts.SetFailuresPreprocessor(new ErrorHandler(logWriter));
            _revitTransaction.SetFailureHandlingOptions(failOpts);
            // The failure options are attached before Start, so the transaction is already running
            // once the constructor returns.
            _revitTransaction.Start();
        }

        public void Commit()
        {
            _revitTransaction.Commit();
        }

        public void RollBack()
        {
            _revitTransaction.RollBack();
        }

        public void Dispose()
        {
            // HasEnded skips the rollback after Commit or RollBack, so a using block around a
            // committed transaction only disposes it.
            if (!_revitTransaction.HasEnded())
            {
                _revitTransaction.RollBack();
            }
            _revitTransaction.Dispose();
        }

        private class ErrorHandler : IFailuresPreprocessor
        {
            private readonly ILogWriter _logWriter;

            public ErrorHandler(ILogWriter logWriter)
            {
                _logWriter = logWriter;
            }

            FailureProcessingResult IFailuresPreprocessor.PreprocessFailures(FailuresAccessor failuresAccessor)
            {
                var FailMessages = failuresAccessor.GetFailureMessages();
                foreach (var FailMes in FailMessages)
                {
                    _logWriter.LogMessage("Revit Fehler: {0} ({1})", FailMes.GetDescriptionText(), FailMes.GetNumberOfResolutions());
                }
                // Only warnings are deleted; errors are logged but stay for Revit's normal
                // handling after Continue.
                failuresAccessor.DeleteAllWarnings();
                return FailureProcessingResult.Continue;
            }
        }
    }
}
