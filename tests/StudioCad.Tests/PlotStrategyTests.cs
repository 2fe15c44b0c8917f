using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Practices.Unity;
using Talrovel.Common.Installation;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Beschriftung.Legende.Legende;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider.Views;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Infos;
using Talrovel.Studio.Engine.Services;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Hydraulic.Shared.Layermodel.Data;
using Talrovel.Studio.PlotWizard;
using Talrovel.Studio.PlotWizard.PlotStrategies;
using Xunit;
using Point3d = Teigha.Geometry.Point3d;

namespace StudioCad.Tests
{
    /// <summary>
    /// The plot wizard's model-space plot (part 244) on a VectorDraw drawing: the strategy sets up
    /// the layout's printer from the PlotModel and draws the frame around the plotted area with its title block.
    /// </summary>
    public class PlotStrategyTests : IDisposable
    {
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "StudioCad.Tests." + Guid.NewGuid().ToString("N"));
        private readonly List<CadDocument> _documents = new List<CadDocument>();

        public PlotStrategyTests()
        {
            Directory.CreateDirectory(_directory);
            if (System.Windows.Application.Current == null)
            {
                typeof(System.Windows.Application).GetProperty("Current").SetValue(null, new System.Windows.Application());
            }

            // The program's folders (its templates lie beside the engine, in the tests' folder) and the user's settings.
            ServiceLocator.UnityContainer.RegisterInstance<IApplicationFolders>(new ApplicationFolders(new Installations { ProductId = "StudioCadTests", Version = "3.1.0" }));
            ServiceLocator.UnityContainer.RegisterInstance<IConfigurationDataRepository>(new ConfigurationDataRepository(_directory));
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

        [Fact]
        public void AModelPlotSetsThePrinterToThePaperScaleAndCentredAreaAndDrawsTheFrameAndTitleBlock()
        {
            var fileName = Path.Combine(_directory, "Plan.vdml");
            File.WriteAllText(fileName, "Zeichnung");
            var application = (CadApplication)new VectorDrawVersion().CreateAndStartApplication(fileName);
            var document = (VectorDrawDocument)application.EditDocument(new VectorDrawDocumentTests.Zeichnung(fileName));
            document.OnDocumentTypeProviderLoadedDocument();
            _documents.Add(document);
            document.Drawing.CadObjects.Add(new CadLine(new Point3d(0, 0, 0), new Point3d(40, 25, 0)) { LayerID = "0" });
            // The frame's layer of the layer model, as the studio's drawing template holds it.
            var frameLayer = LogicalLayers.Instance[TalrovelLayerId.Zeichnungsrahmen].CadLayerID;
            document.Drawing.Layers.GetOrCreateLayer(frameLayer);

            // 40 m x 25 m at 1:100 need 400 mm x 250 mm: A3 across, the title block in the frame's corner.
            var plotModel = new PlotModel(document) { SelectedPrinter = "Plotter" };
            plotModel.CalculateAutoPlotOrientation();
            plotModel.CalculatePaperNeededAreaInMm();
            plotModel.RecalculatePaperSettings();
            Assert.True(plotModel.IsPrintingPossible());

            new ModelPlotStrategy(plotModel, new LegendenService(document.Drawing), null).BuildPlot();

            var printer = document.vdDocument.ActiveLayOut.Printer;
            var modelScale = 100 * document.Drawing.DrawingInfo.DrawingScale / 1000;
            Assert.Equal("Plotter", printer.PrinterName);
            Assert.Equal("A3", printer.PaperName);
            Assert.True(printer.LandScape);
            Assert.Equal(modelScale, printer.PrintScale.Denumerator / printer.PrintScale.Numerator, 6);
            // The 420 x 297 mm of A3 are centred on the 400 x 250 mm the drawing needs: the window
            // reaches 10 mm and 23.5 mm beyond the drawing on each side.
            Assert.Equal(-10 * modelScale, printer.PrintWindow.Min.x, 6);
            Assert.Equal(-23.5 * modelScale, printer.PrintWindow.Min.y, 6);
            Assert.Equal(410 * modelScale, printer.PrintWindow.Max.x, 6);
            Assert.Equal(273.5 * modelScale, printer.PrintWindow.Max.y, 6);
            // The frame and the title block are block references on the frame layer, the title block one of the
            // program folder's template.
            var references = document.Drawing.CadObjects.GetCadObjects(frameLayer).Cast<CadBlockReference>().ToArray();
            Assert.Equal(2, references.Length);
            Assert.All(references, r => Assert.NotNull(document.Drawing.Blocks[r.ReferencedBlockName]));
            Assert.Contains(references, r => r.ReferencedBlockName == "Zeichnungskopf-DWG");
        }

        [Fact]
        public void OnEndlessPaperThePaperIsWidenedToTheNeededWidthInHundredthsOfAnInch()
        {
            var fileName = Path.Combine(_directory, "Lang.vdml");
            File.WriteAllText(fileName, "Zeichnung");
            var application = (CadApplication)new VectorDrawVersion().CreateAndStartApplication(fileName);
            var document = (VectorDrawDocument)application.EditDocument(new VectorDrawDocumentTests.Zeichnung(fileName));
            document.OnDocumentTypeProviderLoadedDocument();
            _documents.Add(document);
            document.Drawing.CadObjects.Add(new CadLine(new Point3d(0, 0, 0), new Point3d(80, 10, 0)) { LayerID = "0" });
            document.Drawing.Layers.GetOrCreateLayer(LogicalLayers.Instance[TalrovelLayerId.Zeichnungsrahmen].CadLayerID);

            // 80 m x 10 m at 1:50 need 1600 mm x 200 mm: on a roll of A3 the length grows to 1600 mm.
            var plotModel = new PlotModel(document) { SelectedPrinter = "Plotter", PlotScale = PlotModel.PlotScales.S1_50 };
            plotModel.CalculateAutoPlotOrientation();
            plotModel.CalculatePaperNeededAreaInMm();
            plotModel.EndlessPaper = true;
            plotModel.SelectedPaper = "A3";
            plotModel.RecalculatePaperSettings();
            Assert.True(plotModel.IsPrintingPossible());

            new ModelPlotStrategy(plotModel, new LegendenService(document.Drawing), null).BuildPlot();

            // 1600 mm are 62.99 in, 6300 hundredths; the stand-in's printer has no hard margins.
            var paper = document.vdDocument.ActiveLayOut.Printer.paperSize;
            Assert.Equal(6300, Math.Max(paper.Width, paper.Height));
        }
    }
}
