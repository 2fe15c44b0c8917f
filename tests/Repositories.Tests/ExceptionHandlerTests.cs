/*
 * Checks that DefaultExceptionHandler catches what an action throws, writes the messages to Trace
 * and lets later calls run. A listener added for the test captures the trace text. It is removed
 * in the finally block so that it does not stay on the process-wide listener list.
 */
using System;
using System.Diagnostics;
using System.IO;
using Talrovel.Common.Services;
using Xunit;

namespace Repositories.Tests
{
    public class ExceptionHandlerTests
    {
        [Fact]
        public void CaughtExceptionsAreReportedAndTheCallerGoesOn()
        {
            var output = new StringWriter();
            var listener = new TextWriterTraceListener(output);
            Trace.Listeners.Add(listener);
            try
            {
                var handler = new DefaultExceptionHandler();
                handler.CatchExceptions(() => throw new InvalidOperationException("Anlage 1 fehlerhaft"));
                // Both inner messages of the aggregate exception must show up, not just the outer
                // one.
                handler.CatchExceptions(() => throw new AggregateException(new ArgumentException("Strang 2"), new FormatException("Strang 3")));
                var ranAfter = false;
                handler.CatchExceptions(() => ranAfter = true);
                // Flushed so that buffered trace text reaches the StringWriter before it is read.
                listener.Flush();

                Assert.True(ranAfter);
                var text = output.ToString();
                Assert.Contains("Anlage 1 fehlerhaft", text);
                Assert.Contains("Strang 2", text);
                Assert.Contains("Strang 3", text);
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
        }
    }
}
