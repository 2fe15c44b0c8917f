/*
 * An ILogger implementation that holds no state or resources, so Dispose, Indent and Unindent do
 * nothing at all.
 */
namespace Talrovel.Core.Hydraulic.Services.Logger
{
    public class DebugLogger : ILogger
    {
        public void WriteLine(string format, params object[] arguments)
        {
            string.Format(format, arguments);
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
