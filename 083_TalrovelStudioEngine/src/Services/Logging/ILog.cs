/*
 * Logging contract with plain, category-based and Enterprise Library LogEntry writes. Severity
 * defaults to Information, and the log file path can be changed.
 */
namespace Talrovel.Studio.Engine.Services.Logging
{
    #region Using Directives

    using System.Diagnostics;
    using Microsoft.Practices.EnterpriseLibrary.Logging;

    #endregion

    public interface ILog
    {
        void Write(string message);
        void Write(string message, string category, TraceEventType severity = TraceEventType.Information);
        void Write(string message, string[] categories, TraceEventType severity = TraceEventType.Information);
        void Write(LogEntry log);
        void SetLogFilePath(string logFilePath);
    }
}
