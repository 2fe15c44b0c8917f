/*
 * Checks the CAD schema generator against mocked repositories. A two-tank, two-station assembly
 * with the three-way valve option is drawn, and the test records which block each inserted
 * reference points to and the last text written to each attribute key. The block mock returns a
 * fresh CadBlock for any name, so no block lookup can fail. The assertions then fix the insertion
 * order, the number of handles queued for exploding, and the pipe-size, label and title
 * attributes.
 */
using System.Collections.Generic;
using System.Linq;
using Moq;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.KTS.Cad;
using Talrovel.KTS.Contracts.Result;
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.Services.Berechnung;
using Xunit;

namespace Kts.Tests
{
    public class KtsCadTests
    {
        [Fact]
        public void Schema_inserts_the_module_blocks_and_labels_the_cascade_pipe_sizes()
        {
            var baugruppe = new KtsBaugruppe(new WärmeErzeuger(),
                new ThermoTank { AnzahlInKaskade = 2, Kurztext1 = "ThermoTank 1000" },
                new ThermoBox { AnzahlInKaskade = 2, ArtikelNr = "9152000200", Kurztext1 = "ThermoBox M", Kurztext2 = null });
            var optionen = new BerechnungsOptionen();
            optionen.PrimärkreisOptionen.MitDreiwegeVentil = true;
            var ergebnis = new BerechnungsErgebnis { KtsBaugruppe = baugruppe, BerechnungsOptionen = optionen };

            var eingefügt = new List<string>();
            var attribute = new Dictionary<string, string>();
            var blöcke = new Mock<ICadBlockRepository>();
            blöcke.Setup(b => b[It.IsAny<string>()]).Returns((string name) => new CadBlock(name));
            var zeichnung = new Mock<ICadObjectRepository>();
            // The callback casts every added primitive to CadBlockReference, so if the generator
            // added any other kind of primitive, this cast would throw.
            zeichnung.Setup(z => z.Add(It.IsAny<GraphicPrimitive>(), It.IsAny<bool>()))
                .Callback((GraphicPrimitive g, bool v) => eingefügt.Add(((CadBlockReference)g).ReferencedBlock.Name));
            zeichnung.Setup(z => z.SetAttribute(It.IsAny<CadBlockReference>(), It.IsAny<string>(), It.IsAny<string>()))
                .Callback((CadBlockReference r, string key, string text) => attribute[key] = text);

            var generator = new KtsSchemaGenerator();
            generator.GenerateStrangschema(ergebnis, blöcke.Object, zeichnung.Object,
                new ProjektDeckblatt { ProjektBezeichnung = "Wohnanlage Süd" });

            // Equal compares the two sequences element by element, so this fixes both which blocks
            // are inserted and their order, from MIT_3WEGEMISCHER2 first to Zeichenkopf last.
            Assert.Equal(new[] { "MIT_3WEGEMISCHER2", "THERMOTANK2", "THERMOBOX2", "THERMOTANK2_ANSCHLUSS", "THERMOBOX2_ANSCHLUSS", "THERMOTANK2_AG", "THERMOBOX2_AG", "Zeichenkopf" }, eingefügt);
            Assert.Equal(2, generator.CadHandlesToExplode.Count);
            // A two-station cascade M: DN 50 for the first and DN 32 for the second position.
            Assert.Equal("DN 50", attribute["DIM_0V"]);
            Assert.Equal("DN 32", attribute["DIM_1R"]);
            Assert.Equal("", attribute["THERMOBOXBEZ1B"]);
            // The tank label is Kurztext1 followed by the cascade count of 2.
            Assert.Equal("ThermoTank 1000 als 2er-Kaskade", attribute["THERMOTANKBEZ1A"]);
            Assert.Equal("Wohnanlage Süd", attribute["BEZEICHNUNG"]);
        }
    }
}
