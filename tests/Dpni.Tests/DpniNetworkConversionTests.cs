using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Moq;
using Talrovel.Api.Upw;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Installation;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.Calculation.Document.Persistence;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Implementation.Heating;
using Talrovel.Core.Dpni.Implementation.PotableWater;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Dpni.Implementation.WasteWater;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Persistence;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.IronPersistence.Mapper;
using Talrovel.Core.Material.Contracts;
using Talrovel.Material.Articles.Model;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Xunit;
using MessageLevel = Talrovel.Messages.Contracts.MessageLevel;

namespace Dpni.Tests
{
    /// <summary>
    /// A drawing's network handed to a trade as the plug-in does (SetNetwork with the drawing's UPW document): 103's
    /// UpwPipeworkConverter builds the pipe network from the drawn pipes and the library's symbols, and reads the properties
    /// stored on a drawn component through the trade's mapper (139's TrinkwasserBauteilMapper, 241's, 043's).
    /// </summary>
    public class DpniNetworkConversionTests : IDisposable
    {
        private readonly string _programData = Path.Combine(Path.GetTempPath(), "dpni-upw-" + Guid.NewGuid().ToString("N"));
        private readonly ComponentRepository _library = ComponentRepository.DefaultInstance;

        public DpniNetworkConversionTests()
        {
            // the component library beside the program: one shut-off valve, its schema graphic with the valve's two connections
            var bibliothek = Directory.CreateDirectory(Path.Combine(_programData, "BauteilLibrary")).FullName;
            var anschlüsse = new AbsperrVentil().Anschlüsse.Select(a => a.Name).ToArray();
            File.WriteAllText(Path.Combine(bibliothek, "AbsperrVentil.component"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Component Id=\"TW_AV\" Name=\"Absperrventil\" Kind=\"TrinkwasserAbsperrventil\">" +
                "<Symbol Visible=\"true\"><Layers><Layer>TW-PWC</Layer></Layers><Graphic Id=\"schema\">" +
                $"<Connection Id=\"{anschlüsse[0]}\" Name=\"1\" Type=\"Neutral\" X=\"0\" Y=\"0\" /><Connection Id=\"{anschlüsse[1]}\" Name=\"2\" Type=\"Neutral\" X=\"10\" Y=\"0\" />" +
                "</Graphic></Symbol></Component>");
            // a start part and a draw-off point, of the kinds their classes register in the drinking-water trade; the start
            // part, inserted on the current layer, takes the drawn medium
            Symbol("TW_Bauteil", "GlobalStartingPoint", new StartBauteilPw(), "<Flags><Flag>insert_to_current_layer</Flag></Flags>");
            Symbol("TW_Zapfstelle", "EinzelverbraucherPWC", new EinzelVerbraucherPwc());
            // a storage water heater with circulation, a hot draw-off point, and the circulation pump and check valve inserted on the pipe
            Symbol("TW_Speicher", "StorageTrinkwasserErwaermerUndSpeicher", new SpeicherTrinkwasserErwärmerMitZirkulation());
            Symbol("TW_ZapfstellePWH", "EinzelverbraucherPWH", new EinzelVerbraucherPwh());
            Symbol("TW_Pumpe", "CirculationPump2", new TrinkwasserPumpe(), "<Flags><Flag>insert_to_current_layer</Flag></Flags>");
            Symbol("TW_RV", "TrinkwasserRueflussverhinderer", new Rückflussverhinderer(), "<Flags><Flag>insert_to_current_layer</Flag></Flags>");
            // a heating hand-over point and a radiator, of the kinds their classes register in the heating trade
            Symbol("HZ_Übergabe", "BauteilHeizungsAnfangsÜbergabePunktThermischerErzeuger", new HeizungsAnfangsÜbergabePunkt());
            Symbol("HZ_Heizkörper", "Heizkörper", new HeizKörper());
            // a drainage fixture (a washbasin kind of 043's EntwässerungsObjekt), the sewer connection and a vent cowl, of kinds their
            // 043 classes register, inserted on the current layer
            const string aufLayer = "<Flags><Flag>insert_to_current_layer</Flag></Flags>";
            Symbol("AW_Objekt", "Abwasser_ZusammengesetzteBauteileAbwasser_AbwasserSanitaerWaschtisch", new EntwässerungsObjekt(), aufLayer);
            Symbol("AW_Kanal", "ProaquaAbwasserAnbindungsleitung", new AnbindungsKanal(), aufLayer);
            Symbol("AW_Haube", "LueftungsEndpunkt", new Lüftungsendpunkt(), aufLayer);
            ComponentRepository.DefaultInstance = ComponentRepository.GetForPathAndId(bibliothek, Derivat.DE_N.Id, null);
        }

        public void Dispose()
        {
            ComponentRepository.DefaultInstance = _library;
            Directory.Delete(_programData, true);
        }

        /// <summary>A library symbol of one kind whose connections are the component class's own.</summary>
        private void Symbol(string id, string kind, RohrnetzBauteil bauteil, string flags = "") =>
            File.WriteAllText(Path.Combine(_programData, "BauteilLibrary", id + ".component"),
                $"<?xml version=\"1.0\" encoding=\"utf-8\"?><Component Id=\"{id}\" Name=\"{id}\" Kind=\"{kind}\"><Symbol Visible=\"true\">{flags}<Graphic Id=\"schema\">" +
                string.Concat(bauteil.Anschlüsse.Select(a => $"<Connection Id=\"{a.Name}\" Name=\"{a.Name}\" Type=\"Neutral\" X=\"0\" Y=\"0\" />")) + "</Graphic></Symbol></Component>");

        private DpniPotableWater Gewerk()
        {
            var productData = new DpniProductData(_programData, Derivat.DE_N, new Mock<IMaterialRepository> { DefaultValue = DefaultValue.Mock }.Object, null,
                new Mock<IUnfilteredProductData> { DefaultValue = DefaultValue.Mock }.Object, _programData, null);
            return new DpniPotableWater(productData, _programData, LicenseMode.Free, _programData);
        }

        /// <summary>A component's properties as the drawing stores them: its data blocks, written by the trade's mapper.</summary>
        private static byte[] Gespeichert<TDataBlock>(object merkmale) where TDataBlock : DataBlock, new() =>
            DataBlockDictionaryToBlobConverter.GetBytes(new Dictionary<string, DataBlock>
            {
                [BauteilUndTeilstreckenMerkmaleSerializer.BauteilmerkmaleId] = new TrinkwasserBauteilMapper().GetDataBlockFromObject<TDataBlock>(merkmale)
            });

        private static UpwComponent Rohr(string id, double x1, double x2) =>
            new UpwComponent(id, "PipeSegment", UpwMedium.PWC, new[] { new UpwConnection("1", new UpwPosition(x1, 0, 0), 0), new UpwConnection("2", new UpwPosition(x2, 0, 0), 0) }, null);

        [Fact]
        public void SetNetwork_ConvertsTheDrawnPipesAndValveWithItsStoredProperties()
        {
            // the valve's properties as the drawing stores them: its data blocks, written by the trade's mapper
            var gespeichert = new AbsperrVentil();
            gespeichert.Merkmale.FestgelegteProduktfolgeId = "AV-Serie";
            var daten = Gespeichert<DataBlockVentilMerkmale_1_0>(gespeichert.Merkmale);
            var anschlüsse = gespeichert.Anschlüsse.Select(a => a.Name).ToArray();
            var gewerk = Gewerk();

            gewerk.SetNetwork(new UpwDocument(new[]
            {
                Rohr("R1", 0, 2),
                new UpwComponent("V1", "TW_AV", UpwMedium.PWC, new[] { new UpwConnection(anschlüsse[0], new UpwPosition(2, 0, 0), 0), new UpwConnection(anschlüsse[1], new UpwPosition(2.1, 0, 0), 0) }, daten),
                Rohr("R2", 2.1, 5)
            }));

            Assert.DoesNotContain(gewerk.Messages, m => m.Level >= MessageLevel.Error);
            Assert.Equal(ProjectState.NodeModelSet, gewerk.ProjectState);
            var rohre = gewerk.PipeNetwork.Bauteile.OfType<PipeSegment>().ToArray();
            Assert.Equal(new[] { "R1", "R2" }, rohre.Select(r => r.ObjectId).OrderBy(id => id));
            Assert.All(rohre, r => Assert.Equal(Medium.PWC, r.Medium));
            var ventil = Assert.IsType<AbsperrVentil>(gewerk.PipeNetwork.Bauteile.Single(b => b.ObjectId == "V1"));
            Assert.Equal("AbsperrVentil_V1", ventil.Name);
            Assert.Equal("AV-Serie", ventil.Merkmale.FestgelegteProduktfolgeId);
            // each valve connection shares its node with a pipe's end
            Assert.All(ventil.Anschlüsse, a => Assert.Equal(2, a.Node.Anschlüsse.Count()));
        }

        [Fact]
        public void SetNetwork_ReportsABrokenDrawingObjectAndKeepsNoNetwork()
        {
            var gewerk = Gewerk();

            // a pipe of length 0 and a symbol the library does not hold: the converter tries every object, then throws the first error
            gewerk.SetNetwork(new UpwDocument(new[] { Rohr("R1", 1, 1), new UpwComponent("X1", "Unbekannt", UpwMedium.PWC, Array.Empty<UpwConnection>(), null), Rohr("R2", 0, 3) }));

            Assert.Null(gewerk.PipeNetwork);
            Assert.Equal(ProjectState.Empty, gewerk.ProjectState);
            // each broken object is reported, the intact pipe is not; the network's error carries the first one
            var fehler = gewerk.Messages.Where(m => m.Level >= MessageLevel.Error).ToArray();
            var netz = Assert.Single(fehler, m => m.MessageId == "DPNI_NETWORK");
            Assert.Equal(new[] { "Internal_BauteilFuerSymbolKannNichtErstelltWerden", "PipeSegmentLaenge0" }, fehler.Except(new[] { netz }).Select(m => m.MessageId).OrderBy(id => id));
            Assert.Contains(netz.Text, fehler.Where(m => m != netz).Select(m => m.Text));
        }

        [Fact]
        public async Task Calculate_DesignsTheDrawnStartPartPipeAndDrawOffPoint()
        {
            var produktdaten = new DpniPotableWaterTests();
            try
            {
                var gewerk = new DpniPotableWater(produktdaten.ProductData(out var symbolIds), _programData, LicenseMode.Free, _programData);
                DpniPotableWaterTests.SetOptions(gewerk, symbolIds);
                UpwComponent Bauteil(string id, string symbolId, string anschluss, double x, byte[] daten = null) =>
                    new UpwComponent(id, symbolId, UpwMedium.PWC, new[] { new UpwConnection(anschluss, new UpwPosition(x, 0, 0), 0) }, daten);
                // stored in the drawing: the supply pressure at the start part, the draw-off point's flow and minimum flow pressure
                var start = new StartBauteilPw();
                start.Merkmale.MindestVersorgungsdruck = Druck.FromBar(4);
                var zapfstelle = new EinzelVerbraucherPwc();
                zapfstelle.Merkmale.ZapfStelle.Volumenstrom = Volumenstrom.FromLtrProSek(0.07);
                zapfstelle.Merkmale.ZapfStelle.MindestFließDruck = Druck.FromBar(1);

                gewerk.SetNetwork(new UpwDocument(new[]
                {
                    Bauteil("S1", "TW_Bauteil", start.Anschlüsse.Single().Name, 0, Gespeichert<DataBlockStartBauteilMerkmale_3_0>(start.Merkmale)), Rohr("R1", 0, 5),
                    Bauteil("Z1", "TW_Zapfstelle", "PWC", 5, Gespeichert<DataBlockEinzelVerbraucherMerkmale_3_0>(zapfstelle.Merkmale))
                }));
                await DpniPotableWaterTests.Erfasse(gewerk);

                Assert.True(await gewerk.CalculateAsync(), string.Join("; ", gewerk.Messages.Select(m => m.Level + " " + m.MessageId + " " + m.Text)));
                Assert.IsType<StartBauteilPw>(gewerk.PipeNetwork.Bauteile.Single(b => b.ObjectId == "S1"));
                var teilstrecke = Assert.Single(gewerk.AuslegungsErgebnis.Teilstrecken.Cast<TrinkwasserTeilstrecke>());
                // the pipe carries the draw-off point's stored flow, on the smallest size of the trade's copper series
                Assert.Equal(Medium.PWC, teilstrecke.Medium);
                Assert.Equal(0.07, teilstrecke.AuslegungsFall.GetTrinkwasserDaten().Volumenstrom.Value.InLtrProSek, 6);
                Assert.Equal(12, teilstrecke.Rohr.Nennweite);
            }
            finally
            {
                produktdaten.Dispose();
            }
        }

        /// <summary>A drawn hand-over point, supply and return pipe and a radiator of 1.5 kW (stored in its data block).</summary>
        private static UpwDocument Heizungsnetz()
        {
            string[] Aussen(RohrnetzBauteil b) => b.Anschlüsse.Where(a => a.Anschlusstyp != Anschlusstyp.Intern).Select(a => a.Name).ToArray();
            UpwComponent Bauteil(string id, string symbolId, string[] anschlüsse, double x, byte[] daten) => new UpwComponent(id, symbolId, UpwMedium.VL,
                new[] { new UpwConnection(anschlüsse[0], new UpwPosition(x, 0, 0), 0), new UpwConnection(anschlüsse[1], new UpwPosition(x, 0, -0.5), 0) }, daten);
            UpwComponent Leitung(string id, UpwMedium medium, double z) =>
                new UpwComponent(id, "PipeSegment", medium, new[] { new UpwConnection("1", new UpwPosition(0, 0, z), 0), new UpwConnection("2", new UpwPosition(4, 0, z), 0) }, null);
            // stored in the drawing: the radiator's heat output
            var heizkörper = new HeizKörper();
            heizkörper.Merkmale.Leistung = Leistung.FromKW(1.5);

            return new UpwDocument(new[]
            {
                Bauteil("E1", "HZ_Übergabe", Aussen(new HeizungsAnfangsÜbergabePunkt()), 0, null), Leitung("VL1", UpwMedium.VL, 0), Leitung("RL1", UpwMedium.RL, -0.5),
                Bauteil("H1", "HZ_Heizkörper", Aussen(heizkörper), 4, DataBlockDictionaryToBlobConverter.GetBytes(new Dictionary<string, DataBlock>
                {
                    [BauteilUndTeilstreckenMerkmaleSerializer.BauteilmerkmaleId] = new HeizungBauteilMapper().GetDataBlockFromObject<DataBlockHeizKörperMerkmale_6_0>(heizkörper.Merkmale)
                }))
            });
        }

        /// <summary>
        /// A drawn hot-water riser designed: the storage water heater, fed from the start part, supplies a hot draw-off point;
        /// the riser goes on through a connector into the circulation return with its pump and check valve back into the heater.
        /// The trade's application folder is the program's (its persistence maps). The options hold no tap-flushing strategy:
        /// 284's LorrivanSimulationResultPersistor can't write the flushing results yet (see README).
        /// </summary>
        private async Task<DpniPotableWater> ZeichneUndLegeZirkulationAus(DpniPotableWaterTests produktdaten)
        {
            var gewerk = new DpniPotableWater(produktdaten.ProductData(out var symbolIds), _programData, LicenseMode.Free, AppDomain.CurrentDomain.BaseDirectory);
            DpniPotableWaterTests.SetOptions(gewerk, symbolIds, spülStrategien: false);
            UpwComponent Bauteil(string id, string symbolId, UpwMedium medium, (string Name, double X, double Y, double Z)[] anschlüsse, byte[] daten = null) =>
                new UpwComponent(id, symbolId, medium, anschlüsse.Select(a => new UpwConnection(a.Name, new UpwPosition(a.X, a.Y, a.Z), 0)).ToArray(), daten);
            UpwComponent Leitung(string id, UpwMedium medium, double x1, double y1, double z1, double x2, double y2, double z2) =>
                Bauteil(id, "PipeSegment", medium, new[] { ("1", x1, y1, z1), ("2", x2, y2, z2) });
            string[] Anschlüsse(RohrnetzBauteil b) => b.Anschlüsse.Select(a => a.Name).ToArray();
            var start = new StartBauteilPw();
            start.Merkmale.MindestVersorgungsdruck = Druck.FromBar(4);
            var zapfstelle = new EinzelVerbraucherPwh();
            zapfstelle.Merkmale.ZapfStelle.Volumenstrom = Volumenstrom.FromLtrProSek(0.15);
            zapfstelle.Merkmale.ZapfStelle.MindestFließDruck = Druck.FromBar(1);
            string[] pumpe = Anschlüsse(new TrinkwasserPumpe()), rv = Anschlüsse(new Rückflussverhinderer());

            gewerk.SetNetwork(new UpwDocument(new[]
            {
                Bauteil("S1", "TW_Bauteil", UpwMedium.PWC, new[] { (start.Anschlüsse.Single().Name, 0d, 0d, 0d) }, Gespeichert<DataBlockStartBauteilMerkmale_3_0>(start.Merkmale)),
                Leitung("R1", UpwMedium.PWC, 0, 0, 0, 2, 0, 0),
                Bauteil("W1", "TW_Speicher", UpwMedium.PWH, new[] { ("PWC", 2d, 0d, 0d), ("PWH", 2d, 1d, 0d), ("PWH_C", 2d, -1d, 0d) }),
                Leitung("R2", UpwMedium.PWH, 2, 1, 0, 4, 1, 0), Leitung("R3", UpwMedium.PWH, 4, 1, 0, 4, 1, 3), Leitung("R4", UpwMedium.PWH, 4, 1, 3, 5, 1, 3),
                Bauteil("Z1", "TW_ZapfstellePWH", UpwMedium.PWH, new[] { ("PWH", 5d, 1d, 3d) }, Gespeichert<DataBlockEinzelVerbraucherMerkmale_3_0>(zapfstelle.Merkmale)),
                Leitung("R5", UpwMedium.PWH, 4, 1, 3, 4, 1, 4), Bauteil("C1", "CONNECTOR", UpwMedium.None, new[] { ("1", 4d, 1d, 4d) }),
                Leitung("R6", UpwMedium.PWH_C, 4, 1, 4, 4, -1, 4), Leitung("R7", UpwMedium.PWH_C, 4, -1, 4, 4, -1, 0), Leitung("R8", UpwMedium.PWH_C, 4, -1, 0, 3, -1, 0),
                Bauteil("P1", "TW_Pumpe", UpwMedium.PWH_C, new[] { (pumpe[0], 3d, -1d, 0d), (pumpe[1], 2.5, -1d, 0d) }),
                Bauteil("V1", "TW_RV", UpwMedium.PWH_C, new[] { (rv[0], 2.5, -1d, 0d), (rv[1], 2.2, -1d, 0d) }),
                Leitung("R9", UpwMedium.PWH_C, 2.2, -1, 0, 2, -1, 0)
            }));
            await DpniPotableWaterTests.Erfasse(gewerk);
            Assert.True(await gewerk.CalculateAsync(), string.Join("; ", gewerk.Messages.Select(m => m.Level + " " + m.MessageId + " " + m.Text)));
            return gewerk;
        }

        [Fact]
        public async Task Calculate_DesignsTheDrawnStorageHeaterAndItsCirculation()
        {
            using (var produktdaten = new DpniPotableWaterTests())
            {
                var gewerk = await ZeichneUndLegeZirkulationAus(produktdaten);

                var erwärmer = Assert.IsType<SpeicherTrinkwasserErwärmerMitZirkulation>(gewerk.PipeNetwork.Bauteile.Single(b => b.ObjectId == "W1"));
                Assert.Equal(new[] { Medium.PWC, Medium.PWH, Medium.PWH_C }, erwärmer.Anschlüsse.Select(a => a.Medium).ToArray());
                // one loop from the heater's hot outlet back into its circulation inlet
                var ergebnis = (ITrinkwasserAuslegungsErgebnis)gewerk.AuslegungsErgebnis;
                Assert.Single(Assert.Single(ergebnis.ZirkulationsAnlagen).ZirkulationsKreise);
            }
        }

        /// <summary>
        /// The designed riser saved in a document (112's archive) and opened again: the circulation simulation's model, built
        /// from the design, comes back with the hot-water and circulation sections on their layers.
        /// </summary>
        [Fact]
        public async Task SavedDocument_OpensWithTheDrawnCirculationsSimulationModel()
        {
            using (var produktdaten = new DpniPotableWaterTests())
            {
                var gewerk = await ZeichneUndLegeZirkulationAus(produktdaten);
                gewerk.GefiltertesPickerDataRepository = () => new Mock<IGefiltertesPickerDataRepository> { DefaultValue = DefaultValue.Mock }.Object;
                // the material repository knows each designed article; the parts list draws on the other water trade's product data
                Mock.Get(gewerk.DpniProductData.MaterialRepository).Setup(m => m.TryGetArticle(It.IsAny<ArticleLink>())).Returns((ArticleLink link) => new Article(link));
                gewerk.ProductDataFromOtherTrade4PartListGetter = () => gewerk.ProductData;
                var datei = Path.Combine(_programData, "Haus.dwg.dencalc");

                new Archive().Save(new IDpni[] { gewerk }, datei, new DpniProjectDataStore());

                var geöffnet = new DpniPotableWater(gewerk.DpniProductData, _programData, LicenseMode.Free, AppDomain.CurrentDomain.BaseDirectory);
                new Archive().Load(new IDpni[] { geöffnet }, datei, new DpniProjectDataStore());
                var layer = geöffnet.Simulation.SimulationCore.GetModel().boiler.SelectMany(b => b.sectionlist).Select(s => s.layer).Distinct().OrderBy(l => l);
                Assert.Equal(new[] { "Tww", "Twz" }, layer);
            }
        }

        [Fact]
        public async Task Calculate_DesignsTheDrawnHeatingNetwork()
        {
            var produktdaten = new DpniHeatingTests();
            try
            {
                var gewerk = new DpniHeating(produktdaten.ProductData(out var symbolIds), _programData, LicenseMode.Free, _programData);
                DpniHeatingTests.SetOptions(gewerk, symbolIds);

                gewerk.SetNetwork(Heizungsnetz());

                Assert.True(await gewerk.CalculateAsync(), string.Join("; ", gewerk.Messages.Select(m => m.Level + " " + m.MessageId + " " + m.Text)));
                Assert.IsType<HeizKörper>(gewerk.PipeNetwork.Bauteile.Single(b => b.ObjectId == "H1"));
                var ergebnis = (IHeizungsAuslegungsErgebnis)gewerk.AuslegungsErgebnis;
                // 1.5 kW over 70/50 °C: about 65 kg/h in the supply pipe, sized on the trade's smallest steel pipe
                var vorlauf = ergebnis.AlleTeilstrecken.Single(ts => ts.Medium == Medium.HeizwasserVorlauf);
                Assert.InRange(vorlauf.AuslegungsFall.GetHeizungsDaten().TeilstreckenMassenströme.MassenstromHeizung.InKgProH, 63, 66);
                Assert.Equal(10, vorlauf.Rohr.Nennweite);
            }
            finally
            {
                produktdaten.Dispose();
            }
        }

        /// <summary>A drawn drainage system, its fixtures' discharge units stored in their data blocks.</summary>
        private static UpwDocument Entwässerungsnetz()
        {
            UpwComponent Bauteil(string id, string symbolId, UpwMedium medium, string anschluss, double x, double y, double z, byte[] daten = null) =>
                new UpwComponent(id, symbolId, medium, new[] { new UpwConnection(anschluss, new UpwPosition(x, y, z), 0) }, daten);
            UpwComponent Leitung(string id, UpwMedium medium, double x1, double y1, double z1, double x2, double y2, double z2) => new UpwComponent(id, "PipeSegment", medium,
                new[] { new UpwConnection("1", new UpwPosition(x1, y1, z1), 0), new UpwConnection("2", new UpwPosition(x2, y2, z2), 0) }, null);
            // stored in the drawing: each fixture's discharge unit
            byte[] Du(double du) => DataBlockDictionaryToBlobConverter.GetBytes(new Dictionary<string, DataBlock>
            {
                [BauteilUndTeilstreckenMerkmaleSerializer.BauteilmerkmaleId] = new AbwasserBauteilMapper().GetDataBlockFromObject<DataBlockEntwässerungsObjektMerkmale_3_0>(
                    new EntwässerungsObjektMerkmale { FestgelegterAnschlusswert = Volumenstrom.FromLtrProSek(du) })
            });

            // the sewer connection, the collecting pipe to a stack, two fixtures on branches of it (DU 2.0 as a WC's, 0.5 as a
            // washbasin's), its main vent through a connector to the vent cowl on the roof
            return new UpwDocument(new[]
            {
                Bauteil("K1", "AW_Kanal", UpwMedium.SW, "SW", 0, 0, 0), Leitung("S1", UpwMedium.SW, 0, 0, 0, 6, 0, 0),
                Leitung("F1", UpwMedium.SW, 6, 0, 0, 6, 0, 3), Leitung("F2", UpwMedium.SW, 6, 0, 3, 6, 0, 4), Leitung("F3", UpwMedium.SW, 6, 0, 4, 6, 0, 5),
                new UpwComponent("C1", "CONNECTOR", UpwMedium.None, new[] { new UpwConnection("1", new UpwPosition(6, 0, 5), 0) }, null),
                Leitung("L1", UpwMedium.LT, 6, 0, 5, 6, 0, 7), Bauteil("H1", "AW_Haube", UpwMedium.LT, "LT", 6, 0, 7),
                Leitung("E1", UpwMedium.SW, 6, 0, 3, 7, 0, 3), Bauteil("WC", "AW_Objekt", UpwMedium.SW, "SW", 7, 0, 3, Du(2.0)),
                Leitung("E2", UpwMedium.SW, 6, 0, 4, 6, 1, 4), Bauteil("WT", "AW_Objekt", UpwMedium.SW, "SW", 6, 1, 4, Du(0.5))
            });
        }

        /// <summary>
        /// A drawn heating network of three radiators (4.0, 2.5 and 5.5 kW at 70/50 °C) on supply and return mains: every
        /// section's velocity is that of its flow in the bore of the pipe it is reported with.
        /// </summary>
        [Fact]
        public async Task Calculate_SizesEachDrawnHeatingSectionWithTheHydraulicsOfItsPipe()
        {
            var produktdaten = new DpniHeatingTests();
            try
            {
                var gewerk = new DpniHeating(produktdaten.ProductData(out var symbolIds), _programData, LicenseMode.Free, _programData);
                DpniHeatingTests.SetOptions(gewerk, symbolIds);
                string[] Aussen(RohrnetzBauteil b) => b.Anschlüsse.Where(a => a.Anschlusstyp != Anschlusstyp.Intern).Select(a => a.Name).ToArray();
                UpwComponent Bauteil(string id, string symbolId, string[] anschlüsse, double x, double y, byte[] daten) => new UpwComponent(id, symbolId, UpwMedium.VL,
                    new[] { new UpwConnection(anschlüsse[0], new UpwPosition(x, y, 0), 0), new UpwConnection(anschlüsse[1], new UpwPosition(x, y, -0.5), 0) }, daten);
                IEnumerable<UpwComponent> Leitungen(string id, double x1, double y1, double x2, double y2) => new[] { (UpwMedium.VL, 0d), (UpwMedium.RL, -0.5) }
                    .Select(l => new UpwComponent(id + l.Item1, "PipeSegment", l.Item1, new[] { new UpwConnection("1", new UpwPosition(x1, y1, l.Item2), 0), new UpwConnection("2", new UpwPosition(x2, y2, l.Item2), 0) }, null));
                UpwComponent Heizkörper(string id, double x, double y, double kW)
                {
                    var heizkörper = new HeizKörper();
                    heizkörper.Merkmale.Leistung = Leistung.FromKW(kW);
                    return Bauteil(id, "HZ_Heizkörper", Aussen(heizkörper), x, y, DataBlockDictionaryToBlobConverter.GetBytes(new Dictionary<string, DataBlock>
                    {
                        [BauteilUndTeilstreckenMerkmaleSerializer.BauteilmerkmaleId] = new HeizungBauteilMapper().GetDataBlockFromObject<DataBlockHeizKörperMerkmale_6_0>(heizkörper.Merkmale)
                    }));
                }

                // the mains along x with a radiator off each of the first two tees, the third at their end
                gewerk.SetNetwork(new UpwDocument(new[] { Bauteil("E1", "HZ_Übergabe", Aussen(new HeizungsAnfangsÜbergabePunkt()), 0, 0, null), Heizkörper("H1", 2, 3, 4.0),
                        Heizkörper("H2", 4, 3, 2.5), Heizkörper("H3", 6, 0, 5.5) }
                    .Concat(Leitungen("A", 0, 0, 2, 0)).Concat(Leitungen("B", 2, 0, 2, 3)).Concat(Leitungen("C", 2, 0, 4, 0)).Concat(Leitungen("D", 4, 0, 4, 3)).Concat(Leitungen("E", 4, 0, 6, 0)).ToArray()));

                Assert.True(await gewerk.CalculateAsync(), string.Join("; ", gewerk.Messages.Select(m => m.Level + " " + m.MessageId + " " + m.Text)));
                var teilstrecken = ((IHeizungsAuslegungsErgebnis)gewerk.AuslegungsErgebnis).AlleTeilstrecken.ToArray();
                Assert.Equal(new[] { 107.4, 171.8, 236.3, 343.7, 515.5 }, teilstrecken.Select(ts => Math.Round(ts.AuslegungsFall.GetHeizungsDaten().Massenstrom.InKgProH, 1)).Distinct().OrderBy(m => m));
                foreach (var teilstrecke in teilstrecken)
                {
                    var daten = teilstrecke.AuslegungsFall.GetHeizungsDaten();
                    var querschnitt = Math.PI / 4 * Math.Pow(teilstrecke.Rohr.Innendurchmesser.InMeter, 2);
                    Assert.Equal(daten.Volumenstrom.Value.InLtrProSek / 1000 / querschnitt, daten.MittlereFließGeschwindigkeit.InMeterProSec, 3);
                }
            }
            finally
            {
                produktdaten.Dispose();
            }
        }

        [Fact]
        public async Task Calculate_DesignsTheDrawnDrainageSystem()
        {
            var produktdaten = new DpniWasteWaterTests();
            try
            {
                var gewerk = new DpniWasteWater(produktdaten.ProductData(), _programData, null, null, LicenseMode.Free, _programData);
                DpniWasteWaterTests.SetOptions(gewerk);
                gewerk.SetNetwork(Entwässerungsnetz());

                Assert.True(await gewerk.CalculateAsync(), string.Join("; ", gewerk.Messages.Select(m => m.Level + " " + m.MessageId + " " + m.Text)));
                // DIN 1986-100: Qww = 0.5 * sqrt(2.5 DU) = 0.79 l/s, less than the largest DU, so 2.0 l/s; half full at 0.5 % DN 90
                // carries 1.25 l/s, DN 100 2.2 l/s
                var sammel = gewerk.AuslegungsErgebnis.AlleTeilstrecken.Single(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Sammelleitung);
                var daten = sammel.AuslegungsFall.GetAbwasserDaten();
                Assert.Equal(2.5, daten.SummeAnschlusswerte.InLtrProSek, 6);
                Assert.Equal(2.0, daten.SchmutzwasserAbflussQww.InLtrProSek, 6);
                Assert.Equal(100, sammel.Rohr.Nennweite);
            }
            finally
            {
                produktdaten.Dispose();
            }
        }

        /// <summary>A trade's document saved and opened again as 112's document does (Archive.Save, Archive.Load, OnLoaded).</summary>
        private static void SpeichernUndÖffnen(DpniCalculationBase gewerk, DpniCalculationBase geöffnet, string datei)
        {
            new Archive().Save(new IDpni[] { gewerk }, datei, new DpniProjectDataStore());
            new Archive().Load(new IDpni[] { geöffnet }, datei, new DpniProjectDataStore());
            geöffnet.OnLoaded(datei);
        }

        /// <summary>
        /// A drawn heating network saved and reopened: its options (Options.opt, through 167's HeizungXmlOptionsPersistor) come
        /// back with the network, and the reopened trade designs with them (before, the archive held no options and the trade
        /// stayed empty). The network is saved undesigned: the test's product data are mocks, which a result cannot store.
        /// </summary>
        [Fact]
        public async Task DrawnHeatingNetwork_SavedAndReopened_KeepsItsOptions()
        {
            var produktdaten = new DpniHeatingTests();
            try
            {
                var daten = produktdaten.ProductData(out var symbolIds);
                var gewerk = new DpniHeating(daten, _programData, LicenseMode.Free, AppDomain.CurrentDomain.BaseDirectory);
                DpniHeatingTests.SetOptions(gewerk, symbolIds);
                gewerk.SetNetwork(Heizungsnetz());
                var geöffnet = new DpniHeating(daten, _programData, LicenseMode.Free, AppDomain.CurrentDomain.BaseDirectory);

                SpeichernUndÖffnen(gewerk, geöffnet, Path.Combine(_programData, "Heizung.dwg.dencalc"));

                Assert.Equal("TAL", geöffnet.HeizungsOptionen.HerstellerId);
                Assert.Equal(symbolIds, geöffnet.HeizungsOptionen.SymbolToProduktfolgeMappings.Select(m => m.SymbolId));
                Assert.Equal(14, geöffnet.HeizungsOptionen.HeizungsBerechnungsOptionen.SystemTemperaturOptions.RücklaufTemperaturKälteMischer.Value.InGradC, 6);
                Assert.Equal(4, geöffnet.Network.Components.Count());
                // every series of the options is offered: reopening reports nothing
                Assert.Empty(geöffnet.Messages);
                Assert.True(await geöffnet.CalculateAsync(), string.Join("; ", geöffnet.Messages.Select(m => m.Level + " " + m.MessageId + " " + m.Text)));
                var vorlauf = ((IHeizungsAuslegungsErgebnis)geöffnet.AuslegungsErgebnis).AlleTeilstrecken.Single(ts => ts.Medium == Medium.HeizwasserVorlauf);
                Assert.InRange(vorlauf.AuslegungsFall.GetHeizungsDaten().TeilstreckenMassenströme.MassenstromHeizung.InKgProH, 63, 66);
                Assert.Equal(10, vorlauf.Rohr.Nennweite);
            }
            finally
            {
                produktdaten.Dispose();
            }
        }

        /// <summary>
        /// A drawn drainage system saved and reopened: its options (through 209's AbwasserXmlOptionsPersistor) come back, and the
        /// reopened trade designs with them.
        /// </summary>
        [Fact]
        public async Task DrawnDrainageSystem_SavedAndReopened_KeepsItsOptions()
        {
            var produktdaten = new DpniWasteWaterTests();
            try
            {
                var daten = produktdaten.ProductData();
                var gewerk = new DpniWasteWater(daten, _programData, null, null, LicenseMode.Free, AppDomain.CurrentDomain.BaseDirectory);
                DpniWasteWaterTests.SetOptions(gewerk);
                gewerk.SetNetwork(Entwässerungsnetz());
                var geöffnet = new DpniWasteWater(daten, _programData, null, null, LicenseMode.Free, AppDomain.CurrentDomain.BaseDirectory);

                SpeichernUndÖffnen(gewerk, geöffnet, Path.Combine(_programData, "Abwasser.dwg.dencalc"));

                Assert.Equal(gewerk.AbwasserOptionen.SymbolToProduktfolgeMappings.Select(m => m.SymbolId + "=" + m.ProduktfolgeId),
                    geöffnet.AbwasserOptionen.SymbolToProduktfolgeMappings.Select(m => m.SymbolId + "=" + m.ProduktfolgeId));
                Assert.Equal(12, geöffnet.Network.Components.Count());
                Assert.True(await geöffnet.CalculateAsync(), string.Join("; ", geöffnet.Messages.Select(m => m.Level + " " + m.MessageId + " " + m.Text)));
                Assert.Equal(100, geöffnet.AuslegungsErgebnis.AlleTeilstrecken.Single(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Sammelleitung).Rohr.Nennweite);
            }
            finally
            {
                produktdaten.Dispose();
            }
        }

        /// <summary>
        /// The material configuration changed to one that does not offer the trade's steel series (DE-K; the series is DE-N's):
        /// the section that fixes it is an error, the options' series are reported and dropped.
        /// </summary>
        [Fact]
        public async Task MaterialConfigurationWithoutTheSeries_ReportsTheSectionAndDropsTheOptions()
        {
            var produktdaten = new DpniHeatingTests();
            try
            {
                var daten = produktdaten.ProductData(out var symbolIds);
                daten.ProductData.GewerksProduktfolgenGruppenRepository.GetProduktfolgenGruppen("Heizung").First().Produktfolgen.Single().Derivate = "DE-N";
                var gewerk = new DpniHeating(daten, _programData, LicenseMode.Free, _programData);
                DpniHeatingTests.SetOptions(gewerk, symbolIds);
                gewerk.SetNetwork(Heizungsnetz());
                Assert.True(await gewerk.EvaluateAsync());
                gewerk.TeilstreckenModell.AlleTeilstrecken.First().Merkmale.FestgelegteRohrFolgeId = "ST";
                gewerk.MaterialConfigurationNeeded += (sender, args) => args.MaterialConfiguration = new MaterialConfiguration(Derivat.DE_K, "TAL");

                gewerk.ChangeMaterialConfiguration();

                Assert.Single(gewerk.Messages, m => m.MessageId == "TeilstreckeProduktNichtVerfuegbar" && m.Level == MessageLevel.Error);
                var optionen = gewerk.Messages.Where(m => m.MessageId == "OptionenProduktNichtVerfuegbar").ToArray();
                Assert.NotEmpty(optionen);
                Assert.All(optionen, m => Assert.Equal(MessageLevel.Warning, m.Level));
                Assert.Equal(symbolIds.Length - optionen.Length, gewerk.HeizungsOptionen.SymbolToProduktfolgeMappings.Length);
            }
            finally
            {
                produktdaten.Dispose();
            }
        }

        /// <summary>
        /// The defaults of a trade's options are its manufacturer's options files in the program data (103's HeizungsOptionsLoader:
        /// Options/&lt;manufacturer&gt;/&lt;derivat&gt;/HeizungsOptions.opt; AbwasserOptionsLoader: Options/&lt;manufacturer&gt;/AbwasserOptions.opt,
        /// else the built-in defaults).
        /// </summary>
        [Fact]
        public void DefaultOptions_AreTheManufacturersOptionsFiles()
        {
            var heizungsDaten = new DpniHeatingTests();
            var abwasserDaten = new DpniWasteWaterTests();
            try
            {
                var material = new MaterialConfiguration(Derivat.DE_N, "TAL");
                var daten = heizungsDaten.ProductData(out var symbolIds);
                var heizung = new DpniHeating(daten, _programData, LicenseMode.Free, _programData);
                DpniHeatingTests.SetOptions(heizung, symbolIds);
                Directory.CreateDirectory(Path.Combine(daten.ProductDataPath, "Options", "TAL", "DE-N"));
                heizung.SaveOptions(Path.Combine(daten.ProductDataPath, "Options", "TAL", "DE-N", "HeizungsOptions.opt"));
                var abwasser = new DpniWasteWater(abwasserDaten.ProductData(), _programData, null, null, LicenseMode.Free, _programData);
                abwasser.SetMaterialConfiguration(material);
                Assert.Empty(abwasser.GetDefaultOptionen().SymbolToProduktfolgeMappings);
                DpniWasteWaterTests.SetOptions(abwasser);
                Directory.CreateDirectory(Path.Combine(abwasser.DpniProductData.ProductDataPath, "Options", "TAL"));
                abwasser.SaveOptions(Path.Combine(abwasser.DpniProductData.ProductDataPath, "Options", "TAL", "AbwasserOptions.opt"));

                var neueHeizung = new DpniHeating(daten, _programData, LicenseMode.Free, _programData);
                neueHeizung.SetMaterialConfiguration(material);

                Assert.Equal(symbolIds, neueHeizung.GetDefaultOptionen().SymbolToProduktfolgeMappings.Select(m => m.SymbolId));
                Assert.Equal(abwasser.AbwasserOptionen.SymbolToProduktfolgeMappings.Length, abwasser.GetDefaultOptionen().SymbolToProduktfolgeMappings.Length);
            }
            finally
            {
                heizungsDaten.Dispose();
                abwasserDaten.Dispose();
            }
        }
    }
}
