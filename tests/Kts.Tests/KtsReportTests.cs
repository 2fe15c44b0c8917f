using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Moq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using IronSoftware.Drawing;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Core.KTS.Report.UI.Services;
using Talrovel.Core.Material.Contracts;
using Talrovel.KTS.Contracts;
using Talrovel.KTS.Reporting.ReportGenerators;
using Talrovel.Kts.OxyPlot;
using Talrovel.Kts.OxyPlot.Factories;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Printing.ListAndLabel.Services;
using Talrovel.Printing.UI;
using Xunit;
using Record = Talrovel.Printing.Contracts.UniversalReportModel.Record;

namespace Kts.Tests
{
    /// <summary>
    /// The KTS report of a calculated design: the print service builds the master report (cover, KTS report), which the
    /// PDF print service hands with the layouts shipped in the program folder (the test's output folder, the current
    /// folder of the run) to the List &amp; Label stand-in, which writes what it got.
    /// </summary>
    public sealed class KtsReportTests : IDisposable
    {
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "Kts.Tests." + Guid.NewGuid().ToString("N"));

        public KtsReportTests() => Directory.CreateDirectory(_directory);

        public void Dispose() => Directory.Delete(_directory, true);

        /// <summary>
        /// The design for the demand as the tabular editor records it: four showers of 0.1 l/s each from 07:00 to 07:15.
        /// </summary>
        private static Talrovel.KTS.Contracts.Result.BerechnungsErgebnis BerechneVierDuschen(out Talrovel.KTS.ObjectModel.KtsBaugruppe baugruppe)
        {
            var service = KtsDesignTests.CreateService(KtsDesignTests.CreateProductData(25, 32, 40));
            var optionen = KtsDesignTests.CreateOptionen();
            var duschen = new BedarfsprofilZusätzlicheEntnahmen { Name = "Duschen" };
            duschen.Entnahmen.Add(new ZusätzlicheEntnahme { Vorgang = "Duschen", Anzahl = 4, UhrzeitVon = TimeSpan.FromHours(7), UhrzeitBis = TimeSpan.FromHours(7.25), Volumenstrom = Volumenstrom.FromLtrProSek(0.1) });
            optionen.VerbrauchsProfile = new List<Bedarfsprofil> { duschen };
            service.SetBedarfsAbhängigeDefaultOptions(optionen);
            baugruppe = KtsDesignTests.CreateBaugruppe();
            baugruppe.WärmeErzeuger.Leistung = optionen.LeistungWärmeErzeuger.Value;
            return service.BerechneKtsBaugruppe(baugruppe, service.CreateSummenLinie(optionen), optionen);
        }

        [Fact]
        public void Calculated_design_is_printed_with_its_demand_profile_pump_and_tank()
        {
            var ergebnis = BerechneVierDuschen(out var baugruppe);
            var productFactory = new Mock<IProductFactory>();
            productFactory.Setup(p => p.GetPump(baugruppe.ThermoBox)).Returns(new DatanormLink("TAL", "PUMPE-25"));
            var ktsPrintService = new KtsPrintService(new Mock<IPrintServiceUI>().Object, ergebnis, (hersteller, artikel, nurArtikel) => hersteller + "/" + artikel,
                productFactory.Object, new Mock<IMaterialRepository>().Object);
            var deckblatt = new ProjektDeckblatt { ProjektBezeichnung = "Wohnanlage Süd" };

            var master = (MasterReportModel)ktsPrintService.CreateReportModel(() => deckblatt);
            var report = master.ReportModels.Last();
            var target = Path.Combine(_directory, "Kts.pdf");
            new PrintToPdfService().ExportReport(master, target);

            var text = File.ReadAllText(target);
            Assert.Equal(new[] { "[Report] DeckblattReportModelKts.lst", "[Report] KtsReport.lst" }, text.Split('\n').Where(l => l.StartsWith("[Report]")).Select(l => l.Trim()));
            Assert.Contains("ReportBezeichnung = KTS Report", text);
            Assert.Contains("ProjektBezeichnung = Wohnanlage Süd", text);
            Assert.Contains("Name=Duschen", text);
            Assert.Contains("Vorgang=Duschen", text);

            // The report's other tables: the peak of four showers from 10 to 45 °C, the tank with its sensors, and the
            // station's share of the pump's operating point (its curve through 150 hPa at 1 l/s above the 62 hPa opening
            // pressure).
            var tabellen = ((ReportDataModel)report).Tables.ToDictionary(t => t.Name);
            object Wert(Record record, string name) => record.Fields.Single(f => f.Name == name).Value;
            Assert.Equal(58.4, ((Leistung)Wert(tabellen["Summenlinie"].Records.Single(), "BedarfsSpitzeAusSummenlinie")).InKW, 1);
            var tank = tabellen["ThermoTank"].Records.Single();
            Assert.Equal("ThermoTank 1000", Wert(tank, "Bezeichnung"));
            Assert.Equal(baugruppe.ThermoTank.AbstandTF04, Wert(tank, "FühlerAbstandT04"));
            Assert.Equal(0x89, ((AnyBitmap)Wert(tank, "ThermoTankImage")).GetBytes()[0]);
            // The overview: the station's and tank's article links and the assembly picture, the four schema pictures side by side (a PNG 1310 pixels wide).
            var übersicht = tabellen["Prinzipskizze"].Records.Single();
            Assert.Equal(baugruppe.ThermoBox.Produkt.DatanormLink.HerstellerId + "/" + baugruppe.ThermoBox.Produkt.DatanormLink.ArtikelId, Wert(übersicht, "QrCodeThermoBox"));
            Assert.Equal(baugruppe.ThermoTank.Produkt.DatanormLink.HerstellerId + "/" + baugruppe.ThermoTank.Produkt.DatanormLink.ArtikelId, Wert(übersicht, "QrCodeThermoTank"));
            var bild = ((AnyBitmap)Wert(übersicht, "BaugruppenImage")).GetBytes();
            Assert.Equal(1310, (bild[18] << 8) | bild[19]);
            // Where no schema picture lies, the background stays transparent.
            Assert.Equal(0, SixLabors.ImageSharp.Image.Load<SixLabors.ImageSharp.PixelFormats.Rgba32>(bild)[1309, 499].A);
            var betriebspunkt = tabellen["Pumpe"].Records.Single().Tables.Single(t => t.Name == "Betriebspunkt").Records.Single();
            var q = ergebnis.AuslegungsPrimärkreisBetriebspunkt.Volumenstrom.InLtrProSek;
            Assert.Equal(62 + 88 * q * q, ((DruckVerlust)Wert(betriebspunkt, "GeraetDruckverlust")).InHPa, 1);
        }

        [Fact]
        public void Heat_consumption_image_is_the_consumption_chart_when_a_cumulative_line_factory_is_given()
        {
            var ergebnis = BerechneVierDuschen(out _);
            var generator = new KtsReportGenerator(ergebnis, new ProjektDeckblatt(), (hersteller, artikel, nurArtikel) => null, link => null, new Mock<IProductFactory>().Object,
                createSummenliniePlotModel: e => SummenlinienPlotModelFactory.CreatePlotModelSummenlinie(e));

            var felder = generator.CreateReportDataModel().GetVariables().ToArray();
            byte[] Bild(string name) => ((AnyBitmap)felder.First(f => f.Name == name).Value).GetBytes();

            Assert.NotEqual(Bild("SummenlinienImage"), Bild("WärmeverbrauchImage"));
            Assert.Equal(new KtsChartFactory().GetVerbrauchsBitmap(ergebnis, 2000, 1000, null).GetBytes(), Bild("WärmeverbrauchImage"));
        }
    }
}
