/*
 * Checks that the parts list controller registered in a document context returns the list of the
 * trade selected there. Abwassergewerk is a minimal wastewater calculation whose design step
 * returns two pipe sections of 1 m and 2 m, and whose controller uses only the wastewater
 * generator; overrides the test does not need throw. The test writes an installation file into a
 * temporary folder, prepares and calculates the trade, then builds a DocumentContext from mocks
 * and registers GewerkStücklistenController4Dpni in its Unity container. It selects trade AW and
 * resolves the controller, as the parts list commands do, and asks it for the list by the
 * controller's own GewerkId.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Practices.Unity;
using Moq;
using Talrovel.Api.Upw;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Installation;
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.Services;
using Talrovel.Core.Calculation.Contracts;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Studio.Dpni.Services;
using Talrovel.Core.EntityModel.Pipework.Services.StrangSymbolGenerierung;
using Talrovel.Core.Hydraulic.Abwasser;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Partslist.Generator;
using Talrovel.Core.Partslist.Generator.Abwasser;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Common.UiServices.Messages;
using Talrovel.ProjectDataStore;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Dpni.PartsList;
using Talrovel.Studio.Dpni.Perspectives;
using Talrovel.Studio.Engine.Perspectives;
using Talrovel.Studio.Partslist.Services;
using CalculationResult = Talrovel.Api.Hydraulic.Common.CalculationResult;
using Xunit;

namespace Partslist.Tests
{
    /// <summary>253's parts list commands ask the document's IGewerkStücklistenController (registered by 147's document
    /// initialisation over its DocumentContext) for the active trade's id and that trade's parts list.</summary>
    public class DpniPartsListTests : IDisposable
    {
        /// <summary>A wastewater trade whose kernel gives two pipes of 1 m and 2 m, with the wastewater generator.</summary>
        private sealed class Abwassergewerk : DpniCalculationBase, IUpwPipeworkConverter
        {
            /// <summary>
            /// The generator set is replaced by a single wastewater generator with mocked product
            /// data and a switch that is always true.
            /// </summary>
            private sealed class Controller : PartlistController
            {
                public Controller(DpniCalculationBase dpni) : base(dpni, null, null) { }
                protected override IGewerkStücklistenGenerator[] CreateGewerkStücklistenGeneratoren() =>
                    new IGewerkStücklistenGenerator[] { new AbwasserGewerkStücklistenGenerator(() => null, new Mock<IUnfilteredProductData>().Object, () => null, () => true) };
            }

            /// <summary>
            /// The product data is built for derivative DE_N from plain folder names, with the free
            /// license mode.
            /// </summary>
            public Abwassergewerk() : base(AbwasserGewerk.Gewerk, null, new DpniProductData("ProgramData", Derivat.DE_N, "Config", null), "ProgramData", "Application", LicenseMode.Free) { }

            public override bool OptionsValid => true;
            public override string GewerkPrefix => "AW";
            public override string OldGewerkId => "AW";
            /// <summary>
            /// Calls that reach one of these throwing overrides end the test with
            /// NotSupportedException.
            /// </summary>
            public override IImmutableOptions GetCalculationOptions() => throw new NotSupportedException();
            public override RohrOptions CreateRohrOptions() => throw new NotSupportedException();
            public override IRohrfolgeProvider GetRohrfolgeProvider() => null;
            public override void LoadOptions(string optionsFilename) => throw new NotSupportedException();
            public override void ValidateProducts(bool removeInvalidOptions) => throw new NotSupportedException();
            /// <summary>
            /// The design step below does not read this empty model.
            /// </summary>
            protected override TeilstreckenModell CalculateTeilstreckenModell(IMutablePipeNetwork pipeNetwork) => new TeilstreckenModell();
            protected override PartlistController CreatePartlistController() => new Controller(this);
            protected override CalculationResult CreateCalculationResult(string userData = null) => throw new NotSupportedException();
            /// <summary>
            /// The trade is its own converter; Convert ignores the UPW document and returns an
            /// empty network.
            /// </summary>
            protected override IUpwPipeworkConverter CreatePipeWorkConverter() => this;
            protected override void CreateProductData() => throw new NotSupportedException();
            protected override void OnSaveOptions(string filename) => throw new NotSupportedException();
            IMutablePipeNetwork IUpwPipeworkConverter.Convert(UpwDocument upwDocument) => new PipeNetworkBase();
            void IUpwPipeworkConverter.ÜbernehmeTeilstreckenMerkmale(Teilstrecke teilstrecke) { }

            /// <summary>
            /// The result does not depend on the model; it builds its own two-section network.
            /// </summary>
            protected override IAuslegungsErgebnis CalculateAuslegungsErgebnis(TeilstreckenModell teilstreckenModell)
            {
                var rohr = new Rohr { DatanormLink = new DatanormLink("acme", "HT100"), Produktname = "HT-Rohr DN 100", Nennweite = 100, Aussendurchmesser = Durchmesser.FromMilliMeter(110) };
                var netz = new TestNetzwerk();
                // Each section is one pipe segment along x from von to bis, carrying the HT100
                // pipe.
                Teilstrecke Teilstrecke(double von, double bis)
                {
                    var segment = new PipeSegment { Medium = Medium.Schmutzwasser };
                    netz.AddObject(segment, new PointWithMedium(von, 0, 0, Medium.Schmutzwasser), new PointWithMedium(bis, 0, 0, Medium.Schmutzwasser));
                    return new AbwasserTeilstrecke(new Einbauteil[] { segment }, Medium.Schmutzwasser, null, null, null, null, null) { Rohr = rohr };
                }
                // Lengths of 1 m and 2 m, which the test expects as a total of 3.
                var teilstrecken = new[] { Teilstrecke(0, 1), Teilstrecke(1, 3) };
                return new AbwasserAuslegungsErgebnis(new[] { new FreispiegelFließweg(new Fließweg(teilstrecken)) }, teilstrecken, Enumerable.Empty<IAbwassersystem>());
            }
        }

        /// <summary>
        /// A fresh folder name for each test instance; Dispose removes the folder with all its
        /// contents.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "DpniPartsList" + Guid.NewGuid().ToString("N"));

        public void Dispose() => Directory.Delete(_folder, true);

        [Fact]
        public async Task Stücklistenbefehle_erhalten_die_Stückliste_des_gewählten_Gewerks_mit_seiner_Id()
        {
            // The document's rbz configuration reads the installation.
            Directory.CreateDirectory(_folder);
            // The installation file is written before SetAsDefaultInstance is given the folder.
            File.WriteAllText(Path.Combine(_folder, Installations.FileName),
                "<Installations LicenseVersion=\"3.1\" ProductId=\"DpniTests\" Version=\"3.1.0\"><InstallationInfo><Installation Id=\"Dpni\" DisplayName=\"DPNI\" /></InstallationInfo></Installations>");
            Installations.SetAsDefaultInstance(_folder, true);
            // The document name and network are set before CalculateAsync, which produces the
            // result the list is made from.
            var gewerk = new Abwassergewerk();
            gewerk.SetDocumentFilename("plan.dwg");
            gewerk.SetNetwork(new UpwDocument(new[] { new UpwComponent("1A", "AW_Rohr", UpwMedium.None, Array.Empty<UpwConnection>(), null) }));
            await gewerk.CalculateAsync();

            // The document context as the document initialisation builds it, with the trade chosen as the toolbar does.
            var drawingFunctions = Mock.Of<IDrawingFunctions>(f => f.MessageCollection == Mock.Of<IMessageCollection>());
            var cadDocument = new Mock<ICadDocument>().Object;
            var store = new Mock<IProjectDataStore>().Object;
            // This one container goes into the DocumentContext and also receives the controller
            // below, so resolving from it returns that instance.
            var container = new UnityContainer();
            var documentContext = new DocumentContext(new Mock<ICalculationDocument>().Object, drawingFunctions, new Dictionary<GewerkId, ILabelingFunctions>(),
                new Mock<ICadAccentuationService>().Object, new DpniPerspectiveController(new Mock<IPerspectiveController>().Object), (readOnly, commandLine) => { },
                new StrangSymbolArrangementService(cadDocument, store), new PipeDiameterSymbolArrangementService(cadDocument, new PipeDiameterSymbolEinfügeService(), store),
                () => { }, container, cadDocument);
            // The controller is registered only after the context exists, because it wraps that
            // context.
            container.RegisterInstance<IGewerkStücklistenController>(new GewerkStücklistenController4Dpni(documentContext));
            documentContext.SelectedGewerk = GewerkId.AW;
            // DefaultValue.Mock makes members without setup return mocks instead of null.
            var trade = new Mock<IDpniTradeItem> { DefaultValue = DefaultValue.Mock };
            trade.Setup(t => t.Trade).Returns(Trade.WasteWater);
            trade.Setup(t => t.Dpni).Returns(gewerk);
            documentContext.SelectedTrade = trade.Object;

            // As CreatePartsListCommand and DeletePartsCommand ask it.
            var controller = container.Resolve<IGewerkStücklistenController>();
            // The list is requested for the controller's own trade id, as the commands do.
            var stückliste = await controller.CreateStücklisteAsync(controller.GewerkId);

            var rohre = stückliste.Where(s => s.DatanormLink.ArtikelId == "HT100").ToArray();
            // Expects 1 m + 2 m = 3 m, compared to six decimal places.
            Assert.Equal(3.0, rohre.Sum(s => s.Menge), 6);
            // Every pipe piece carries the trade label AW.
            Assert.All(rohre, s => Assert.Equal("AW", s.Gewerk));
        }
    }
}
