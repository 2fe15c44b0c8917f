using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Überflutungsnachweis;
using Talrovel.Core.Hydraulic.Abwasser.TestInfrastructure.TestKlassen;
using Talrovel.Core.Hydraulic.Reporting.WasteWater.ReportGenerators;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Xunit;
using Record = Talrovel.Printing.Contracts.UniversalReportModel.Record;

namespace Wastewater.Tests
{
    /// <summary>
    /// The flood proof table of the wastewater report (277), filled from the result the design
    /// leaves on the sewer connection: the 30-year rain events of the drained area against the
    /// full-pipe capacity of the connection pipe.
    /// </summary>
    [Collection(WastewaterFlowTests.BauteilbibliothekStub)]
    public class WastewaterReportFloodProofTests
    {
        private static object Wert(Record record, string name) => record.Fields.Single(f => f.Name == name).Value;

        [Fact]
        public void Ueberflutungsnachweis_des_Anbindungskanals_steht_mit_seinen_Regenereignissen_im_Bericht()
        {
            // 2000 m² at 300 l/(s·ha) give 60 l/s for the 10-minute 30-year rain; the pipe carries
            // 30 l/s full, so 30 l/s for 10 min (18 m³) back up. The 5-year rain is not part of
            // the proof.
            var regenspenden = new[]
            {
                new RegenspendenInfo(10, 30, Regenspende.FromInLtrProSekHa(300)),
                new RegenspendenInfo(10, 5, Regenspende.FromInLtrProSekHa(200)),
            };
            var aGes = Fläche.FromM2(2000);
            var qVoll = Volumenstrom.FromLtrProSek(30);
            var regenereignisse = ÜberflutungsnachweisCalculator.GetRegerereignisse(regenspenden, aGes, qVoll);
            var nachweis = new ÜberflutungsnachweisErgebnis(aGes, qVoll, regenereignisse, regenereignisse.Max(r => r.Regenwassermenge), Volumen.Zero,
                new SchachtItem[0], Volumen.Zero, new StauraumItem[0], Volumen.Zero, Volumen.Zero, new ÜberflutbareFlächeItem[0], Fläche.Zero,
                Länge.Zero, new EinzelnachweisItem[0]);

            var kanal = new AnbindungsKanal { ÜberflutungsnachweisErgebnis = nachweis };
            var kanalStrecke = new AbwasserTestTeilstrecke(new Einbauteil[] { kanal }, medium: Medium.Regenabwasser);
            var ohneNachweis = new AbwasserTestTeilstrecke(new Einbauteil[] { new AnbindungsKanal() }, medium: Medium.Regenabwasser);
            var ergebnis = new AbwasserAuslegungsErgebnis(new IAbwassersystemFließweg[]
            {
                new FreispiegelFließweg(new GesamtFließweg(new Teilstrecke[] { kanalStrecke })),
                new FreispiegelFließweg(new GesamtFließweg(new Teilstrecke[] { ohneNachweis })),
            }, new Teilstrecke[] { kanalStrecke, ohneNachweis }, new IAbwassersystem[0]);

            var tabelle = ÜberflutungsNachweisReportGenerator.GetÜberflutungsTable(ergebnis, "12345 Musterstadt");

            // One row per connection that carries a proof.
            var zeile = Assert.Single(tabelle.Records);
            Assert.Equal("12345 Musterstadt", Wert(zeile, "PlzUndOrt"));
            Assert.Equal(2000, ((Fläche)Wert(zeile, "Ages")).InM2, 6);
            Assert.Equal(18, ((Volumen)Wert(zeile, "Vrück")).InM3, 6);
            var ereignis = Assert.Single(zeile.Tables.Single(t => t.Name == "Regenereignis").Records);
            Assert.Equal(10, Wert(ereignis, "RegendauerInMinuten"));
            Assert.Equal(60, ((Volumenstrom)Wert(ereignis, "Regenabfluss")).InLtrProSek, 6);
            Assert.Equal(18, ((Volumen)Wert(ereignis, "RegenwasserMenge")).InM3, 6);
        }
    }
}
