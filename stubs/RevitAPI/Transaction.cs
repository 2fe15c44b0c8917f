// Stand-in for the Revit API (RevitAPI.dll): transactions on a document, with the failures
// preprocessor that sees the warnings raised while it was open.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Revit's TransactionStatus also has Pending, Error and Proceed; this stub has only the four
    /// states that a start, commit or roll-back here can reach.
    /// </summary>
    public enum TransactionStatus
    {
        Uninitialized,
        Started,
        RolledBack,
        Committed
    }

    public enum FailureProcessingResult
    {
        Continue,
        ProceedWithCommit,
        ProceedWithRollBack,
        WaitForUserInput
    }

    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }

    public class FailureHandlingOptions
    {
        internal IFailuresPreprocessor Preprocessor { get; private set; }

        public FailureHandlingOptions SetFailuresPreprocessor(IFailuresPreprocessor preprocessor)
        {
            Preprocessor = preprocessor;
            return this;
        }
    }

    public class FailureMessageAccessor
    {
        private readonly string _description;
        private readonly int _resolutions;

        internal FailureMessageAccessor(string description, int resolutions)
        {
            _description = description;
            _resolutions = resolutions;
        }

        public string GetDescriptionText() => _description;

        public int GetNumberOfResolutions() => _resolutions;
    }

    public class FailuresAccessor
    {
        private readonly List<FailureMessageAccessor> _messages;

        internal FailuresAccessor(List<FailureMessageAccessor> messages)
        {
            _messages = messages;
        }

        public IList<FailureMessageAccessor> GetFailureMessages() => _messages.ToArray();

        public void DeleteAllWarnings() => _messages.Clear();
    }

    public class Transaction : IDisposable
    {
        private readonly Document _document;
        private FailureHandlingOptions _options = new FailureHandlingOptions();
        private readonly List<FailureMessageAccessor> _warnings = new List<FailureMessageAccessor>();

        public Transaction(Document document, string name)
        {
            _document = document;
            Name = name;
        }

        public string Name { get; }
        public TransactionStatus Status { get; private set; } = TransactionStatus.Uninitialized;

        public FailureHandlingOptions GetFailureHandlingOptions() => _options;

        public void SetFailureHandlingOptions(FailureHandlingOptions options) => _options = options;

        public TransactionStatus Start()
        {
            if (_document.ActiveTransaction != null)
                throw new InvalidOperationException("Another transaction is already open.");
            _document.ActiveTransaction = this;
            return Status = TransactionStatus.Started;
        }

        /// <summary>
        /// A warning raised by a change in this transaction (what Revit posts as a failure message).
        /// </summary>
        public void PostWarning(string description, int resolutions = 0) => _warnings.Add(new FailureMessageAccessor(description, resolutions));

        public TransactionStatus Commit()
        {
            if (Status != TransactionStatus.Started)
                throw new InvalidOperationException("The transaction has not been started.");
            // The preprocessor runs on every commit, even when no warning was posted, while Revit
            // calls it only when the transaction has failure messages; any answer but
            // ProceedWithRollBack commits.
            var result = _options.Preprocessor?.PreprocessFailures(new FailuresAccessor(_warnings)) ?? FailureProcessingResult.Continue;
            _document.ActiveTransaction = null;
            return Status = result == FailureProcessingResult.ProceedWithRollBack ? TransactionStatus.RolledBack : TransactionStatus.Committed;
        }

        public TransactionStatus RollBack()
        {
            if (Status != TransactionStatus.Started)
                throw new InvalidOperationException("The transaction has not been started.");
            _document.ActiveTransaction = null;
            return Status = TransactionStatus.RolledBack;
        }

        public bool HasStarted() => Status != TransactionStatus.Uninitialized;

        public bool HasEnded() => Status == TransactionStatus.Committed || Status == TransactionStatus.RolledBack;

        public void Dispose()
        {
            if (Status == TransactionStatus.Started)
                RollBack();
        }
    }
}

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode
    {
        Manual,
        ReadOnly
    }

    public enum RegenerationOption
    {
        Manual
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class TransactionAttribute : Attribute
    {
        public TransactionAttribute(TransactionMode mode)
        {
            Mode = mode;
        }

        public TransactionMode Mode { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RegenerationAttribute : Attribute
    {
        public RegenerationAttribute(RegenerationOption option)
        {
            Option = option;
        }

        public RegenerationOption Option { get; }
    }
}
