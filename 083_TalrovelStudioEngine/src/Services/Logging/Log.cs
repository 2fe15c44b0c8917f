/*
 * Writes log entries through the static Enterprise Library Logger. Every overload that takes a
 * message builds or forwards to a LogEntry, so category routing and severity filtering are left to
 * the Logger's own configuration.
 */
namespace Talrovel.Studio.Engine.Services.Logging
{
	using System.Diagnostics;
	using Microsoft.Practices.EnterpriseLibrary.Logging;

	public class Log : ILog
	{
		public void Write(LogEntry log)
		{
			Logger.Write(log);
		}

		public void Write(string message)
		{
			Logger.Write(message);
		}

		public void Write(string message, string category, TraceEventType severity = TraceEventType.Information)
		{
			Write(message, new[] { category }, severity);
		}

		/// <summary>
		/// The single-category overload wraps its category in a one-element array and lands here;
		/// the severity defaults to Information.
		/// </summary>
		public void Write(string message, string[] categories, TraceEventType severity = TraceEventType.Information)
		{
			var entry = new LogEntry();
			entry.Message = message;
			entry.Categories = categories;
			entry.Severity = severity;
			Write(entry);
		}

		public void SetLogFilePath(string logFilePath)
		{
		}
	}
}
