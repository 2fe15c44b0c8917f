/*
 * A custom Enterprise Library trace listener that configuration can name through
 * CustomTraceListenerData. Write forwards to WriteLine, so both entry points end in the same
 * method.
 */
namespace Talrovel.Studio.Engine.Services.Logging
{
	using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
	using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;
	using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;

	[ConfigurationElementType(typeof(CustomTraceListenerData))]
	internal class MessageWindowTraceListener : CustomTraceListener
	{
		public override void Write(string message)
		{
			WriteLine(message);
		}

		public override void WriteLine(string message)
		{
		}
	}
}
