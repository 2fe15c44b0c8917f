/*
 * Cmdlet that prints a pipework document to the console as a tree. Each component appears under
 * the header with its connections indented beneath it, all shown by their string forms.
 */
using System;
using System.Management.Automation;
using Talrovel.Api.Upw;

namespace Talrovel.Dpni.PowerShell
{
    [Cmdlet(VerbsCommon.Show, nameof(Pipework))]
    public class ShowPipework : PSCmdlet
    {
        [Parameter(Mandatory = true, Position = 0, ValueFromPipeline = true)]
        public UpwDocument Pipework { get; set; }

        protected override void ProcessRecord()
        {
            base.ProcessRecord();

			// This runs once per piped document, so each document gets its own header. Nothing is
			// written to the pipeline.
			Console.WriteLine("Pipework");

            foreach (var component in Pipework.Components)
            {
                Console.WriteLine($"  └─ {component}");

				foreach (var connection in component.Connections)
				{
					Console.WriteLine($"\t└─ {connection}");
				}
				
			}
        }
    }
}
