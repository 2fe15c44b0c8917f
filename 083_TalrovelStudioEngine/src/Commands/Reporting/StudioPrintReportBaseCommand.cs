/*
 * Base for report commands. The overlay viewer asks CreatePreviewControl for its preview, which
 * builds the report model through the derived class. It then hands that model, together with the
 * two configuration handlers, to a print service taken from the injected factory. Both properties
 * are filled by Unity property injection.
 */
using System;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.UI;
using Talrovel.Studio.Engine.CommandModel;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Engine.Commands.Reporting
{
	/// <summary>
	///     Base command for reports: shows a print preview for the ReportModel
	///     that the derived command creates.
	/// </summary>
	public abstract class StudioPrintReportBaseCommand : OverlayViewerCommand
	{
		#region Properties

		[Dependency]
		public Func<IPrintServiceUI> PrintServiceFactory { get; set; }

		[Dependency]
		public StudioConfigurationCommandsProvider StudioConfigurationCommandsProvider { get; set; }

		#endregion Properties

		#region Methods

		protected override IDisposable CreatePreviewControl()
		{
			var reportModel = CreateReportModel();

			// A derived command returning null suppresses the preview, and the print service is
			// never requested.
			if (reportModel == null)
				return null;

			return PrintServiceFactory().CreatePrintPreviewControl(reportModel,
				StudioConfigurationCommandsProvider.EditProjectDataHandler,
				StudioConfigurationCommandsProvider.EditApplicationDataHandler);
		}

		protected abstract ReportModel CreateReportModel();

		#endregion Methods
	}
}
