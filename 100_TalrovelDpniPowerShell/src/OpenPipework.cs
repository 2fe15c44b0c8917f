/*
 * Cmdlet that loads the pipework document from the named file and writes it to the pipeline for
 * Calculate-Pipework or Show-Pipework. Each piped filename yields one document.
 */
using System.Management.Automation;
using Talrovel.Api.Upw;
using Talrovel.Api.Upw.Persistence;

namespace Talrovel.Dpni.PowerShell
{
	[Cmdlet(VerbsCommon.Open, "Pipework")]
	[OutputType(typeof(UpwDocument))]
	public class OpenPipework : PSCmdlet
	{
		[Parameter(Mandatory = true, Position = 0, ValueFromPipeline = true)]
		public string Filename { get; set; }

		protected override void ProcessRecord()
		{
			base.ProcessRecord();

			WriteProgress(new ProgressRecord(0, "Open-Pipework", "Lade Netzwerk..."));

			var networkDocument = UpwXmlSerializer.LoadUpw(Filename);

			WriteObject(networkDocument);
		}

	}
}
