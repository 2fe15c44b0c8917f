/*
 * Takes a pipework document from the pipeline, builds a potable-water calculation engine, gives it
 * the document as its network, then evaluates and calculates it and writes the engine's project
 * state to the pipeline. After each of the three stages, the engine's current messages are
 * printed. Progress text is shown before each stage.
 */
using System;
using System.Management.Automation;
using Talrovel.Api.Upw;
using Talrovel.Common.Installation;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Implementation.PotableWater;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Messages.Contracts;

namespace Talrovel.Dpni.PowerShell
{
	[Cmdlet("Calculate", nameof(Pipework))]
	[OutputType(typeof(ProjectState))]
	public class CalculatePipework : PSCmdlet
	{
		[Parameter(Mandatory = true, Position = 0, ValueFromPipeline = true)]
		public UpwDocument Pipework { get; set; }

		protected override void ProcessRecord()
		{
			// Init has an empty body. Calling it forces ModuleLoader's static constructor to run,
			// so assembly resolution is hooked before any engine type is loaded.
			ModuleLoader.Init();

			base.ProcessRecord();

			WriteProgress(new ProgressRecord(0, "Calculate-Pipework", "Initialisiere Rechenkern..."));

			// GetProductPath returns the program data path, so product data and program data come
			// from the same folder.
			var productData = new DpniProductData(GetProductPath(), new AssortmentId("DE"), new Derivat("DE-N"));

			var moduleDirectory = System.IO.Path.GetDirectoryName(GetType().Assembly.Location);

			var dpni = new DpniPotableWater(productData, GetProgramDataPath(), LicenseMode.DevelopmentLicense, moduleDirectory);

			WriteProgress(new ProgressRecord(0, "Calculate-Pipework", "Setze Rohrnetz..."));

			dpni.SetNetwork(Pipework, false);
			PublishMessages(dpni.Messages);

			WriteProgress(new ProgressRecord(0, "Calculate-Pipework", "Erfasse Rohrnetz..."));

			// The call is waited on, so its effects on dpni are complete before the messages are read.
			dpni.EvaluateAsync().GetAwaiter().GetResult();
			PublishMessages(dpni.Messages);

			WriteProgress(new ProgressRecord(0, "Calculate-Pipework", "Berechne Rohrnetz..."));

			// This blocks until calculation finishes, so the ProjectState written below includes
			// its results.
			dpni.CalculateAsync().GetAwaiter().GetResult();
			PublishMessages(dpni.Messages);

			WriteObject(dpni.ProjectState);
		}

		private string GetProductPath()
		{
			return GetProgramDataPath();
		}

		private string GetProgramDataPath()
		{
			return ApplicationFolderPathes.GetProgramDataPath(Installations.GetDefaultInstance(true));
		}

		private void PublishMessages(System.Collections.Generic.IEnumerable<IMessage> messages)
		{
			// Messages go through Console.WriteLine rather than a cmdlet stream, so they never
			// enter the pipeline.
			foreach (var message in messages)
				System.Console.WriteLine($"[{message.Level}] - {message.Text}");
		}

	}
}
