/*
 * Covers the project cover sheet model and the report models built on it: XML round trip, change
 * notification from nested blocks, and which rows the report shows. CreateDeckblatt fills a few
 * fields of the sheet and of its client and architect blocks. The report models take a function
 * that returns a sheet rather than a sheet, and derive their row containers and print flag from
 * it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.ProjectData.Report.Reporting;
using Xunit;

namespace Persistence.Tests
{
    public class ProjectDataTests
    {
        private static ProjektDeckblatt CreateDeckblatt()
        {
            // Only these fields are set; the client and architect blocks already exist after
            // construction, so their fields are filled directly.
            var deckblatt = new ProjektDeckblatt { ProjektNummer = "P-17", ProjektBezeichnung = "Schule" };
            deckblatt.Bauherr.UnternehmenZeile1 = "Stadt Musterstadt";
            deckblatt.Bauherr.Straße = "Markt 1";
            deckblatt.Architekt.Name = "Meier";
            return deckblatt;
        }

        [Fact]
        public void WritesTheCoverSheetAsXmlAndReadsItBack()
        {
            var serializer = new XmlSerializer(typeof(ProjektDeckblatt));
            var writer = new StringWriter();
            serializer.Serialize(writer, CreateDeckblatt());

            var read = (ProjektDeckblatt)serializer.Deserialize(new StringReader(writer.ToString()));

            // The root element is written as ProjectDeckblatt, not under the class name
            // ProjektDeckblatt.
            Assert.Contains("<ProjectDeckblatt", writer.ToString());
            Assert.Equal("P-17", read.ProjektNummer);
            Assert.Equal("Markt 1", read.Bauherr.Straße);
            Assert.Equal("Meier", read.Architekt.Name);
            // A field never set stays null after reading.
            Assert.Null(read.ProjektBild);
        }

        [Fact]
        public void ReportsAnEditInsideANestedBlockUnderTheBlocksName()
        {
            var deckblatt = CreateDeckblatt();
            var changed = new List<string>();
            // Edits in nested blocks reach the sheet's own PropertyChanged under the block's name
            // rather than the edited field's, once each and in order.
            deckblatt.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            deckblatt.Bauherr.Telefon = "0123";
            deckblatt.Liegenschaft.Ort = "Musterstadt";

            Assert.Equal(new[] { "Bauherr", "Liegenschaft" }, changed);
        }

        [Fact]
        public void TheReportModelTakesItsRowsFromTheCoverSheetAndDropsBlankOnes()
        {
            // The model is given the factory method so it can build the sheet itself; data version
            // and client name feed the tool-info rows.
            var model = new DeckblattReportModel(CreateDeckblatt, dataVersion: "7.1", clientName: "Studio");

            Assert.True(model.Print);
            // The client rows hold only the two filled fields, with the first company line
            // labelled Unternehmen; blank fields are left out.
            Assert.Equal(new[] { "Unternehmen:Stadt Musterstadt", "Straße:Markt 1" },
                model.BauherrContainer.Select(z => z.Bezeichnung + ":" + z.Wert));
            Assert.Equal(new[] { "Datenversion", "Toolname", "Datum" }, model.ToolInfoContainer.Select(z => z.Bezeichnung));
            Assert.Contains(model.ProjektAndLiegenschaftContainer, z => z.Bezeichnung == "Projektnummer" && z.Wert == "P-17");
        }

        [Fact]
        public void ARefreshedReportModelKeepsTheToolInfoAndListsACoverSheetWithoutDate()
        {
            // The factory clears Datum, so the sheet has no creation date.
            var model = new DeckblattReportModel(() => { var deckblatt = CreateDeckblatt(); deckblatt.Datum = null; return deckblatt; }, dataVersion: "7.1", clientName: "Studio");

            model.Refresh();

            Assert.Equal(new[] { "Datenversion", "Toolname", "Datum" }, model.ToolInfoContainer.Select(z => z.Bezeichnung));
            // Without a date the project rows hold no Erstellungs-Datum row, and the three
            // tool-info rows are still there after Refresh.
            Assert.DoesNotContain(model.ProjektAndLiegenschaftContainer, z => z.Bezeichnung == "Erstellungs-Datum");
        }

        [Fact]
        public void SectionsSwitchedOffAndUncheckedOptionsPrintNothing()
        {
            var deckblatt = CreateDeckblatt();
            // Switching off the client section empties its rows, but the architect block, with
            // only its name set, still gives one row.
            deckblatt.BauHerrDatenDrucken = false;
            var model = new DeckblattReportModelBase(() => deckblatt);
            // Unchecking the ProjektDeckblatt option turns Print off.
            model.Optionen.Variables.Single(v => v.Id == "ProjektDeckblatt").IsChecked = false;

            Assert.Empty(model.BauherrContainer);
            Assert.Single(model.ArchitektContainer);
            Assert.False(model.Print);
        }
    }
}
