/*
 * Opens report layouts in the designer and exports reports to a file through the preview format.
 * An export walks the printable sub-reports of a master report or data model container in order.
 * Each one is rendered with its layout into a preview file, and each later preview is appended to
 * the first. The combined preview is then converted to the requested output. Every label is built
 * through ListLabelCreator with this instance's layout options factory and variable environment,
 * under one per-instance temp directory.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.Persistence;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Printing.Contracts.Variables;
using evrilix.Reporting;
using Talrovel.Printing.ListAndLabel.Converter;

namespace Talrovel.Printing.ListAndLabel.Services
{
	public class PrintToPdfService : IPrintToPdfService
	{
		private readonly Func<ISeitenLayoutOptionen> _seitenLayoutOptionenFactory;
		private readonly IVariableEnvironmentProvider _variableEnvironmentProvider;
		private readonly ReportLayoutRepository _layoutRepository = new ReportLayoutRepository();
		/// <summary>
		/// Left null until TempDirectory is first read, then reused for the life of the instance.
		/// </summary>
		private string _tempDirectory;

		public PrintToPdfService(Func<ISeitenLayoutOptionen> seitenLayoutOptionenFactory, IVariableEnvironmentProvider variableEnvironmentProvider)
		{
			_seitenLayoutOptionenFactory = seitenLayoutOptionenFactory;
			_variableEnvironmentProvider = variableEnvironmentProvider;
		}

		/// <summary>
		/// Uses empty page layout texts and an empty variable environment.
		/// </summary>
		public PrintToPdfService() : this(() => new EmptySeitenLayoutOptionen(), new EmptyVariablenEnvironmentProvider())
		{
		}

		/// <summary>
		/// The folder name is the local time formatted yyyyMMddHHmmss, an underscore and the
		/// process id; it sits under Talrovel in the system temp path and is created on first read.
		/// </summary>
		public string TempDirectory
		{
			get
			{
				if (_tempDirectory != null)
				{
					return _tempDirectory;
				}

				_tempDirectory = Path.Combine(Path.GetTempPath(), "Talrovel", DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + Process.GetCurrentProcess().Id);
				Directory.CreateDirectory(_tempDirectory);
				return _tempDirectory;
			}
		}

		/// <summary>
		/// Uses the first layout the repository returns; First throws if the model has no layouts.
		/// </summary>
		public void DesignReport(ReportModel reportModel)
		{
			var layout = GetLayout(reportModel);
			DesignReport(reportModel, layout);
		}

		public void DesignReport(ReportModel reportModel, ReportLayout reportLayout, CultureInfo cultureInfo = null)
		{
			// The label is disposed once Design returns.
			using (var label = ListLabelCreator.CreateListLabel(reportModel, TempDirectory, _variableEnvironmentProvider, _seitenLayoutOptionenFactory, cultureInfo, reportLayout.LayoutFileName))
			{
				label.Design("", LlProject.List, reportLayout.LayoutFileName, false);
			}
		}

		/// <summary>
		/// If no sub-report is printable, SaveReport returns null and this throws; any preview
		/// built is disposed whether or not conversion succeeds.
		/// </summary>
		public void ExportReport(ReportModel reportModel, string outputFileName, CultureInfo cultureInfo = null)
		{
			PreviewFile previewFile = null;
			try
			{
				previewFile = SaveReport(reportModel, null, cultureInfo);
				if (previewFile == null)
				{
					throw new InvalidOperationException("Kein Report zum Drucken ausgewählt");
				}
				previewFile.ConvertTo(outputFileName);
			}
			finally
			{
				previewFile?.Dispose();
			}
		}

		public void ExportReport(ReportDataModelContainer reportDataModelContainer, string outputFileName, CultureInfo cultureInfo = null)
		{
			PreviewFile previewFile = null;
			try
			{
				previewFile = SaveReport(reportDataModelContainer, null, cultureInfo);
				if (previewFile == null)
				{
					throw new InvalidOperationException("Kein Report zum Drucken ausgewählt");
				}
				previewFile.ConvertTo(outputFileName);
			}
			finally
			{
				previewFile?.Dispose();
			}
		}

		/// <summary>
		/// Throws InvalidOperationException from First when the repository returns no layouts.
		/// </summary>
		private ReportLayout GetLayout(ReportModel reportModel)
		{
			var layouts = _layoutRepository.GetReportLayouts(reportModel);
			var layout = layouts.First();
			return layout;
		}

		/// <summary>
		/// Layouts are loaded from the container's own repository, which is disposed after the
		/// loop. Models with Print false are skipped, and on any failure the partly combined
		/// preview is disposed before the rethrow.
		/// </summary>
		private PreviewFile SaveReport(ReportDataModelContainer reportDataModelContainer, PreviewFile previewFile, CultureInfo cultureInfo)
		{
			using (var onlineReportLayoutRepository = new OnlineReportLayoutRepository(reportDataModelContainer))
			{
				try
				{
					foreach (var reportDataModelItem in reportDataModelContainer.ReportDataModels)
					{
						var reportDataModel = reportDataModelItem.ReportDataModel;
						if (!reportDataModel.Print)
						{
							continue;
						}
						var layout = onlineReportLayoutRepository.GetLayout(reportDataModelItem.LayoutFile);
						previewFile = SaveReport(reportDataModel, layout, previewFile, cultureInfo);
					}
				}
				catch
				{
					previewFile?.Dispose();
					throw;
				}
			}

			return previewFile;
		}

		/// <summary>
		/// Only a MasterReportModel is accepted. Its sub-reports are rendered in list order, with
		/// Print false skipped, and each one's layout comes from the local repository.
		/// </summary>
		private PreviewFile SaveReport(ReportModel reportModel, PreviewFile previewFile, CultureInfo cultureInfo)
		{
			if (reportModel is MasterReportModel masterReportModel)
			{
				try
				{
					for (var index = 0; index < masterReportModel.ReportModels.Count; index++)
					{
						var subreportModel = masterReportModel.ReportModels[index];
						if (!subreportModel.Print)
						{
							continue;
						}

						var subreportLayout = GetLayout(subreportModel);
						previewFile = SaveReport(subreportModel, subreportLayout, previewFile, cultureInfo);
					}
				}
				catch
				{
					previewFile?.Dispose();
					throw;
				}
			}
			else
			{
				throw new InvalidOperationException("nicht unterstützer Aufruf");
			}

			return previewFile;
		}

		/// <summary>
		/// Renders one model to PDF and takes the preview file written alongside it.
		/// </summary>
		private PreviewFile SaveReport(object model, ReportLayout layout, PreviewFile previewFile, CultureInfo cultureInfo)
		{
			var reportsDirectory = Path.Combine(TempDirectory, "Reports");
			using (var label = ListLabelCreator.CreateListLabel(model, reportsDirectory, _variableEnvironmentProvider, _seitenLayoutOptionenFactory, cultureInfo, layout.LayoutFileName))
			{
				label.Core.LlSetOption(LlOption.ExportWYSIWYG, 1);
				// GetTempFileName creates an empty file with a unique name; the PDF at that path
				// is deleted in the finally block whether or not the export succeeds.
				var pdfFile = Path.GetTempFileName();
				try
				{
					label.Export(new ExportConfiguration(LlExportTarget.Pdf, pdfFile, layout.LayoutFileName));
				}
				catch (Exception e)
				{
					throw new Exception($"Report mit Layout '{layout.LayoutFileName}' kann nicht erstellt werden: {e.Message}", e);
				}
				finally
				{
					File.Delete(pdfFile);
				}

				// The preview is expected under the temp file's base name with the LL extension,
				// so "tmp1A2B.tmp" gives "tmp1A2B.LL" in the same folder.
				var llFile = Path.ChangeExtension(Path.GetFileNameWithoutExtension(pdfFile), "LL");
				var pdfDirectoryName = Path.GetDirectoryName(pdfFile);
				if (pdfDirectoryName != null)
				{
					var preview = Path.Combine(pdfDirectoryName, llFile);
					var subPreviewFile = new PreviewFile(preview, false);
					// The first rendered preview becomes the accumulator and is returned to the
					// caller; each later preview is appended to it and then disposed.
					if (previewFile == null)
					{
						previewFile = subPreviewFile;
					}
					else
					{
						using (subPreviewFile)
						{
							previewFile.Append(subPreviewFile);
						}
					}
				}
			}

			return previewFile;
		}
	}
}
