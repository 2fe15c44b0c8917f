/*
 * Exports the model space as one multi-page PDF. BuildPlot scales the printable paper area up to a
 * grid of CountWidth × CountHeight sheets, places the needed area in that combined format, draws
 * the border there, and then cuts the placed area into one print window per sheet.
 * FindAvailablePdfFileName picks a file name that is not yet on disk, next to the CAD file. The
 * pages are then written to that file, the file is opened if the system allows it, and it is added
 * to the active project folder. Finally PlotModel.PlotAction records the PDF result.
 */
namespace Talrovel.Studio.PlotWizard.PlotStrategies
{
    using ConversionsForWindows = Talrovel.Core.CadApi.TeighaExtensions.ConversionsForWindows;

    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows;

    using Talrovel.Core.CadApi.TeighaExtensions;
    using Talrovel.Core.EntityModel.Beschriftung.Legende.Legende;
    using Talrovel.Studio.CadApi.VectorDrawProvider.Interfaces;
    using Talrovel.Studio.EntityModel.Configuration;

    using VectorDraw.Geometry;
    using VectorDraw.Professional.vdObjects;
    using VectorDraw.Render;

    using RenderFormats;

    using StudioEngine = Talrovel.Studio.Engine.StudioEngine;
    using Talrovel.Studio.PlotWizard.ViewModels.ViewHelper;

    public class PdfPlotStrategy : PlotStrategy
    {
        public PdfPlotStrategy(PlotModel plotModel, ILegendenService legendenService, Common.Services.Contracts.Configuration.IConfigurationDataRepository configurationDataRepository)
            : base(plotModel, legendenService, configurationDataRepository)
        {
        }

        /// <summary>
        /// Prints the model space for this plotModel to a PDF-file with multiple pages
        /// </summary>
        public override void BuildPlot()
        {
            RectangleF paperFormat = ConversionsForWindows.AsRectF(PlotModel.PaperPrintableAreaInMM);
            RectangleF multiPaperFormat = paperFormat;

            // For example, a 2 × 3 split of a 277 × 190 mm printable area gives a combined format
            // of 554 × 570 mm.
            multiPaperFormat.Width *= PlotModel.SplittingCalculator.CountWidth;
            multiPaperFormat.Height *= PlotModel.SplittingCalculator.CountHeight;

            var targetNeededAreaInMm = ConversionsForWindows.CenterTo(ConversionsForWindows.AsRect(multiPaperFormat), PlotModel.PaperNeededAreaInMm);
            this.PlotModelBorder(targetNeededAreaInMm);

            // There is one print per sheet. The outer loop walks across the width and the inner
            // loop walks along the height, so a tile's slot is i * CountHeight + j.
            vdPrint[] prints = new vdPrint[PlotModel.SplittingCalculator.CountWidth * PlotModel.SplittingCalculator.CountHeight];
            // Tiling starts at the corner of the placed needed area, not at the printable area, so
            // the tiles line up with the border drawn above.
            paperFormat.X = (float)targetNeededAreaInMm.X;
            paperFormat.Y = (float)targetNeededAreaInMm.Y;
            int printIndex = 0;
            for (int i = 0; i < PlotModel.SplittingCalculator.CountWidth; i++)
            {
                // Y is reset at the start of each column, while X only advances once the column is
                // done.
                paperFormat.Y = (float)targetNeededAreaInMm.Y;
                for (int j = 0; j < PlotModel.SplittingCalculator.CountHeight; j++)
                {
                    // Y is advanced before the window is built, so Top (which equals Y) becomes
                    // the upper edge and Top - Height becomes the previous Y. With a start Y of 10
                    // and a height of 190, the first tile spans 10 to 200.
                    paperFormat.Y += paperFormat.Height;
                    // Each page is printed through the printer of the document's active layout.
                    prints[printIndex] = new vdPrint(VdDocument.vdDocument.ActiveLayOut.Printer);
                    // The tile corners are in paper millimetres. Multiplying by ModelScale turns
                    // them into drawing units, and FromWorldToViewCoordinate then converts them
                    // into the view coordinates the print window uses.
                    prints[printIndex].PrintWindow = new Box(
                        new gPoint(paperFormat.Left * ModelScale, (paperFormat.Top - paperFormat.Height) * ModelScale).FromWorldToViewCoordinate(VdDocument.vdDocument),
                        new gPoint(paperFormat.Right * ModelScale, paperFormat.Top * ModelScale).FromWorldToViewCoordinate(VdDocument.vdDocument));

                    printIndex++;
                }

                paperFormat.X += paperFormat.Width;
            }

            // May be null when the CAD file has no directory; then nothing is exported.
            var pdfFileName = FindAvailablePdfFileName();
            if (pdfFileName == null)
            {
                return;
            }

            // All tiles are written as pages of a single file, in the order of the prints array.
            PrinterRender.ExportMultiPagePDF(new PdfRender(), VdDocument.vdDocument, prints, pdfFileName);
            TryStartPdfLinkedApplication(pdfFileName);

            // The exported file is registered in the folder of the active document, so it appears
            // in the project.
            StudioEngine.Projects.ActiveProject.ActiveDocument.ParentFolder.Documents.AddExisting(pdfFileName);

            PlotModel.PlotAction = PlotModel.PlotActions.PlottedAsPdf;
        }

        /// <summary>
        /// Searches for an non-existing filename for a PDF-file. Iterates if file already exists.
        /// </summary>
        /// <returns>A non-existing filename for a PDF-file. Null if invalid or directory</returns>
        private string FindAvailablePdfFileName()
        {
            // Path.GetDirectoryName returns null for a null path or a root path. In that case no
            // file name is produced.
            string pdfPath = Path.GetDirectoryName(CadDocument.FileName);
            if (pdfPath == null)
            {
                return null;
            }

            string pdfFileName = Path.GetFileNameWithoutExtension(CadDocument.FileName);

            // The loop has no upper bound and ends only when a name is found that does not exist
            // on disk. For Plan.dwg it tries Plan.pdf, then Plan_1.pdf, then Plan_2.pdf, and so
            // on.
            for (int i = 0; true; i++)
            {
                string newFullPdfFileName;
                if (i > 0)
                {
                    string newPdfFileName = string.Format("{0}_{1}.pdf", pdfFileName, i);
                    newFullPdfFileName = Path.Combine(pdfPath, newPdfFileName);
                }
                else
                {
                    // The first attempt keeps the CAD file's full path and only swaps the
                    // extension.
                    newFullPdfFileName = Path.ChangeExtension(CadDocument.FileName, "pdf");
                }

                if (!File.Exists(newFullPdfFileName))
                {
                    return newFullPdfFileName;
                }
            }
        }

        /// <summary>
        /// Tries to start the PDF-file with links application
        /// </summary>
        /// <param name="pdfFileName">The path to the PDF-file to start</param>
        private void TryStartPdfLinkedApplication(string pdfFileName)
        {
            try
            {
                // The Process object is disposed after Start returns, which does not end the
                // launched process.
                using (Process pdfProcess = new Process())
                if (!string.IsNullOrWhiteSpace(pdfFileName))
                {
                    pdfProcess.StartInfo.FileName = pdfFileName;
                    pdfProcess.Start();
                }
            }
            catch
            {
                /* We don't care if there is not application linked to PDF files.
                 * It is just a nice to have thing that the finished PDF is opened. */
            }
        }
    }
}
