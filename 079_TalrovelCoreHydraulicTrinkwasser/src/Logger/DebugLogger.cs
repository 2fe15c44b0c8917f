/*
 * An ILogger that produces no output: messages are formatted and then dropped, and indentation and
 * disposal do nothing.
 */
using Talrovel.Core.Hydraulic.Services.Logger;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Logger
{
  public class DebugLogger : ILogger
  {
    public void WriteLine(string format, params object[] arguments)
    {
      // string.Format still runs, so a format that does not match its arguments throws
      // FormatException here.
      var msgText = string.Format(format, arguments);
    }

    public void Indent()
    {
    }

    public void Unindent()
    {
    }

    public void Dispose()
    {
    }
  }
}
