// Stand-in for Microsoft.Practices.EnterpriseLibrary.Logging (Enterprise Library): log entries are written to
// the .NET trace listeners (System.Diagnostics.Trace), one line per entry.
using System.Collections.Generic;
using System.Diagnostics;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class LogEntry
    {
        public string Message { get; set; }

        public ICollection<string> Categories { get; set; } = new List<string>();

        public TraceEventType Severity { get; set; } = TraceEventType.Information;

        public override string ToString() => $"{Severity} [{string.Join(", ", Categories ?? new string[0])}] {Message}";
    }

    public static class Logger
    {
        public static void Write(LogEntry log)
        {
            Trace.WriteLine(log.ToString());
        }

        public static void Write(object message)
        {
            Write(new LogEntry { Message = message?.ToString() });
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Configuration
{
    /// <summary>Configuration data of a custom trace listener.</summary>
    public class CustomTraceListenerData
    {
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners
{
    /// <summary>Base of trace listeners that a configuration names by type.</summary>
    public abstract class CustomTraceListener : TraceListener
    {
    }
}
