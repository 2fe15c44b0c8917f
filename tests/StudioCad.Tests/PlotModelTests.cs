using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using Microsoft.Practices.Unity;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider;
using Talrovel.Studio.CadApi.VectorDrawProvider.Views;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.PlotWizard;
using Xunit;
using Point3d = Teigha.Geometry.Point3d;

namespace StudioCad.Tests
{
    /// <summary>
    /// The plot wizard's model (part 244) on a VectorDraw drawing: it takes the drawing's extents,
    /// chooses orientation and paper, and splits a PDF plot onto sheets.
    /// </summary>
    public class PlotModelTests : IDisposable
    {
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "StudioCad.Tests." + Guid.NewGuid().ToString("N"));
        private readonly List<CadDocument> _documents = new List<CadDocument>();

        public PlotModelTests()
        {
            Directory.CreateDirectory(_directory);
            if (System.Windows.Application.Current == null)
            {
                typeof(System.Windows.Application).GetProperty("Current").SetValue(null, new System.Windows.Application());
            }

            ServiceLocator.UnityContainer.RegisterInstance<Func<ITalrovelFileDialog>>(() => new TalrovelFileDialog());
            ServiceLocator.UnityContainer.RegisterType<ICommandInterpreter>(new InjectionFactory(c => null));
            ServiceLocator.UnityContainer.RegisterType<IPelneFenView, VectorDrawDocumentTests.CadView>();
        }

        public void Dispose()
        {
            foreach (var document in _documents)
            {
                document.Close();
            }

            Directory.Delete(_directory, true);
        }

        /// <summary>A drawing whose only line spans the given metres from the origin.</summary>
        private PlotModel ModelOfDrawing(double widthInMetres, double heightInMetres)
        {
            var fileName = Path.Combine(_directory, "Plan.vdml");
            File.WriteAllText(fileName, "Zeichnung");
            var application = (CadApplication)new VectorDrawVersion().CreateAndStartApplication(fileName);
            var document = application.EditDocument(new VectorDrawDocumentTests.Zeichnung(fileName));
            document.OnDocumentTypeProviderLoadedDocument();
            _documents.Add(document);
            document.Drawing.CadObjects.Add(new CadLine(new Point3d(0, 0, 0), new Point3d(widthInMetres, heightInMetres, 0)) { LayerID = "0" });
            return new PlotModel(document);
        }

        /// <summary>
        /// What the wizard's border and paper pages do when they are shown (WPF's dispatcher, which
        /// the pages' icons need, is missing under Mono, so the pages are not built here).
        /// </summary>
        private static void ShowBorderAndPaperPages(PlotModel plotModel)
        {
            plotModel.CalculateAutoPlotOrientation();
            plotModel.CalculatePaperNeededAreaInMm();
            plotModel.RecalculatePaperSettings();
        }

        [Fact]
        public void TheWizardChoosesOrientationAndTheSmallestPaperThatHoldsTheDrawing()
        {
            // 40 m x 25 m at 1:100 need 400 mm x 250 mm: A3 across (420 x 297).
            var plotModel = ModelOfDrawing(40, 25);
            plotModel.PlotOrientation = PlotModel.PlotOrientations.Portrait;

            ShowBorderAndPaperPages(plotModel);

            Assert.Equal(PlotModel.PlotOrientations.Landscape, plotModel.PlotOrientation);
            Assert.Equal(new Rect(0, 0, 400, 250), plotModel.PaperNeededAreaInMm);
            Assert.Equal("A3", plotModel.SelectedPaper);
            Assert.Equal(new Rect(0, 0, 420, 297), plotModel.PaperPrintableAreaInMM);
            Assert.Equal("1:100", plotModel.DrawingScaleLabel);
            Assert.True(plotModel.IsPrintingPossible());
            Assert.Equal(1, plotModel.SplittingCalculator.CountWidth * plotModel.SplittingCalculator.CountHeight);
        }

        [Fact]
        public void APdfPlotIsSplitOntoSheetsOfTheChosenPaper()
        {
            // At 1:50 the 40 m x 25 m take 800 mm x 500 mm: on A4 across (297 x 210) 3 x 3 sheets.
            var plotModel = ModelOfDrawing(40, 25);
            plotModel.PrintAsPdf = true;
            plotModel.SelectedPaper = "A4";
            plotModel.PlotScale = PlotModel.PlotScales.S1_50;

            ShowBorderAndPaperPages(plotModel);

            Assert.Equal("A4", plotModel.SelectedPaper);
            Assert.Equal(new Rect(0, 0, 297, 210), plotModel.PaperPrintableAreaInMM);
            Assert.Equal(3, plotModel.SplittingCalculator.CountWidth);
            Assert.Equal(3, plotModel.SplittingCalculator.CountHeight);
            Assert.Equal(891, plotModel.SplittingCalculator.MaxWidth, 6);
            Assert.True(plotModel.IsPrintingPossible());
        }

        [Fact]
        public void TheAutomaticScaleFitsTheDrawingToTheChosenPaper()
        {
            var plotModel = ModelOfDrawing(40, 25);
            plotModel.PlotScale = PlotModel.PlotScales.S1_Auto;

            ShowBorderAndPaperPages(plotModel);

            // The width decides: 40 m on 420 mm is 1:95.24; the paper stays A3.
            Assert.Equal(1000 * 40 / 420d, plotModel.PlotScaleFactor, 6);
            Assert.Equal("A3", plotModel.SelectedPaper);
            Assert.Equal(420, plotModel.PaperNeededAreaInMm.Width, 6);
            Assert.Equal(25 * 420 / 40d, plotModel.PaperNeededAreaInMm.Height, 6);
            Assert.Equal("Angepasst", plotModel.DrawingScaleLabel);
            Assert.False(plotModel.BorderHightIsPaperHeight);
        }

        [Fact]
        public void AUserScaleSetsTheNeededArea()
        {
            var plotModel = ModelOfDrawing(40, 25);
            plotModel.PlotScale = PlotModel.PlotScales.S1_User;
            plotModel.UserDefinedPlotScale = 250;

            ShowBorderAndPaperPages(plotModel);

            Assert.Equal(new Rect(0, 0, 160, 100), plotModel.PaperNeededAreaInMm);
            Assert.Equal("A4", plotModel.SelectedPaper);
            Assert.Equal("Benutzerdefiniert", plotModel.DrawingScaleLabel);
        }

        [Fact]
        public void ADrawingLargerThanAnyPaperCannotBePrintedButOnEndlessPaperItCan()
        {
            // 80 m x 10 m at 1:50 take 1600 mm x 200 mm: longer than A0 (1189 mm).
            var plotModel = ModelOfDrawing(80, 10);
            plotModel.PlotScale = PlotModel.PlotScales.S1_50;

            ShowBorderAndPaperPages(plotModel);
            Assert.Equal("A0", plotModel.SelectedPaper);
            Assert.False(plotModel.IsPrintingPossible());

            // On a roll the length grows with the plot: the 200 mm height fits A3's 297 mm, and
            // the paper chosen stays.
            plotModel.EndlessPaper = true;
            plotModel.SelectedPaper = "A3";
            plotModel.RecalculatePaperSettings();
            Assert.Equal("A3", plotModel.SelectedPaper);
            Assert.True(plotModel.IsPrintingPossible());
        }

        [Fact]
        public void AManualRangeIsPlottedFromThePickedArea()
        {
            var plotModel = ModelOfDrawing(40, 25);
            plotModel.PlotWindowSelectionType = PlotModel.PlotWindowSelectionTypes.Manual;

            ShowBorderAndPaperPages(plotModel);
            // Nothing picked yet: there is nothing to plot.
            Assert.False(plotModel.IsPrintingPossible());

            plotModel.ManualSelectedArea = new Rect(10, 5, 20, 30);
            ShowBorderAndPaperPages(plotModel);
            Assert.Equal(PlotModel.PlotOrientations.Portrait, plotModel.PlotOrientation);
            Assert.Equal(new Rect(100, 50, 200, 300), plotModel.PaperNeededAreaInMm);
            Assert.Equal("A3", plotModel.SelectedPaper);
            Assert.True(plotModel.BorderHightIsPaperHeight);
        }
    }
}
