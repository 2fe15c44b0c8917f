/*
 * Times a block of code from construction to Dispose and writes the result to an ILog, so it is
 * meant to wrap the block in a using statement. The threshold is compared in microseconds, and
 * nothing is written when no ILog has been set on the Log property.
 */
namespace Talrovel.Studio.Engine.Services.Logging
{
	using System;
	using System.Diagnostics;
	using Microsoft.Practices.Unity;

	public class PerformanceLogger : IDisposable
	{
		private readonly Stopwatch _StopWatch;
		private readonly string _Message;
		private readonly string _Category;
		private readonly TraceEventType _Severity;
		private readonly double _MinTimeForLogging;

		private ILog _Log;

		/// <summary>
		/// Marked for Unity property injection; an instance created with new rather than resolved
		/// through Unity leaves this null.
		/// </summary>
		[Microsoft.Practices.Unity.Dependency]
		private ILog Log
		{
			get { return _Log; }
			set { _Log = value; }
		}

		public PerformanceLogger(string message, double minTimeForLogging = 0, string category = "Performance", TraceEventType severity = TraceEventType.Information)
		{
			_Message = message;
			_MinTimeForLogging = minTimeForLogging;
			_Category = category;
			_Severity = severity;
			_StopWatch = Stopwatch.StartNew();
		}

		public void Dispose()
		{
			// Ticks are converted with the stopwatch frequency; for example 25,000 ticks at
			// 10,000,000 per second gives 2500 µs, written as "msg 2500µs2ms".
			var timeInMicroSeconds = 1000000.0 *_StopWatch.ElapsedTicks / (double)Stopwatch.Frequency;
			var timeInMilliSeconds = _StopWatch.ElapsedMilliseconds;
			if (timeInMicroSeconds > _MinTimeForLogging && Log != null)
			{
				Log.Write(string.Format("{0} {1}µs{2}ms", _Message, timeInMicroSeconds, timeInMilliSeconds), _Category, _Severity);
			}
		}
	}
}
