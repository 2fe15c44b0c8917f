/*
 * Runs the heating kernel on a network where a transfer point feeds two radiators through a 2 m
 * main supply section, then builds the mass-flow grid rows for that section with
 * AufteilungsViewModelFactory. The helper takes the transfer point's output, so the two tests
 * differ only in whether a generator output limits the design load. The rows are picked out by
 * group, label and unit strings, and only the highlighted design rows are compared against the
 * section's design case.
 */
using System.Linq;
using Moq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Gleichzeitigkeiten;
using Talrovel.Core.Hydraulic.Heizung.Kernel;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Optionen;
using Talrovel.Core.Hydraulic.UI.Heizung.Views.Massenstrom;
using Talrovel.Core.PipeNetwork.Model;
using Xunit;
using static Heating.Tests.HeizungsRechenkernAuslegungTests;

namespace Heating.Tests
{
    /// <summary>
    /// The heating trade UI's mass-flow grid (131's MassflowGridControl) shows, for the selected
    /// section of a network the kernel calculated, the rows of AufteilungsViewModelFactory.
    /// </summary>
    public class MassflowGridRowsTests
    {
        // the kernel's network: a transfer point with the given output feeds radiators of 1.5 and 1.0 kW; the 2 m main supply section
        private static Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken.HeizungsTeilstrecke Hauptleitung(Leistung? abgabeLeistung)
        {
            var übergabe = new HeizungsAnfangsÜbergabePunkt();
            // With null no output is set on the transfer point; with a value it acts as the
            // generator output the grid compares against the demand.
            übergabe.Merkmale.AbgabeLeistung = abgabeLeistung;
            var netz = new TestNetzwerk();
            netz.AddObject(übergabe, new PointWithMedium(0, 0, 0, Medium.HeizwasserVorlauf), new PointWithMedium(0, 0, -0.5, Medium.HeizwasserRücklauf));
            // The 2 m main from the transfer point to the junction at (2, 0, 0), where it branches
            // to the two radiators.
            Rohr(netz, Medium.HeizwasserVorlauf, 0, 0, 0, 2, 0, 0);
            Rohr(netz, Medium.HeizwasserVorlauf, 2, 0, 0, 6, 0, 0);
            Rohr(netz, Medium.HeizwasserVorlauf, 2, 0, 0, 2, 3, 0);
            Heizkörper(netz, 6, 0, 1.5);
            Heizkörper(netz, 2, 3, 1.0);
            Rohr(netz, Medium.HeizwasserRücklauf, 6, 0, -0.5, 2, 0, -0.5);
            Rohr(netz, Medium.HeizwasserRücklauf, 2, 3, -0.5, 2, 0, -0.5);
            // The return main from the junction back to the transfer point is also 2 m long, which
            // is why the filter below also checks the medium.
            Rohr(netz, Medium.HeizwasserRücklauf, 2, 0, -0.5, 0, 0, -0.5);
            var kern = new HeizungsRechenkern(new Mock<IComponentRepository>().Object, ProductData(out var rohrOptions), ProductServices());
            var modell = kern.BerechneTeilstreckenModell(netz, new HeizungsErfassungsOptionen(new SymbolToPrefixMappingOptionen[0], false), null);
            var d = HeizungsOptionenDefaults.Defaults.HeizungsBerechnungsOptionen;
            var berechnung = new HeizungsBerechnungsOptionen(d.DimensioningOptions, d.AbgleichOptions, Temperaturen, d.TrinkwasserErwärmungsOptionen, d.HeizungsBauteilEigenschaftenOptionen);
            var ergebnis = (IHeizungsAuslegungsErgebnis)kern.BerechneAuslegungsErgebnis(modell, berechnung, rohrOptions);
            // The length tolerance of 1e-6 m absorbs rounding in the computed length, and Single
            // requires exactly one 2 m supply section.
            return ergebnis.AlleTeilstrecken.Single(ts => ts.Medium == Medium.HeizwasserVorlauf && System.Math.Abs(ts.Länge.InMeter - 2) < 1e-6);
        }

        [Fact]
        public void MainSupplySectionShowsTheRadiatorLoadsAndItsDesignValues()
        {
            var hauptleitung = Hauptleitung(null);
            // The last available simultaneity rule; its id selects the rule whose display name
            // appears in the label checked below.
            var id = GleichzeitigkeitsBerechnungsRegelnRepository.VerfügbareRegeln.Last().Id;
            var rows = AufteilungsViewModelFactory.Create(hauptleitung, id);

            // 2.5 kW of radiators over 70/50 °C: about 107 kg/h of heating water, no hot water share
            var heizung = rows.Where(r => r.Group == "Heizung").ToArray();
            Assert.Equal(2.5, heizung.Single(r => r.Bezeichnung == "Leistung").Wert.Value, 3);
            // 2500 W / (about 4.19 kJ/(kg·K) × 20 K) ≈ 0.0298 kg/s, that is ≈ 107.4 kg/h, inside
            // the asserted range.
            Assert.InRange(heizung.Single(r => r.Bezeichnung == "Massenstrom").Wert.Value, 106, 109);
            // The central hot water row in kW is present but zero.
            Assert.Equal(0, rows.Single(r => r.Group == "TWE Zentral" && r.Einheit == "kW").Wert);
            // the simultaneous demand names the active simultaneity rule
            var gleichzeitig = rows.Single(r => r.Bezeichnung.StartsWith("Gleichzeitige Leistung"));
            Assert.Equal("Gleichzeitige Leistung (" + GleichzeitigkeitsBerechnungsRegelnRepository.GetGleichzeitigkeitsBerechnungsRegel(id).DisplayName + ")", gleichzeitig.Bezeichnung);
            Assert.Equal(2.5, gleichzeitig.Wert.Value, 3);
            // only the design values, which the section is calculated with, are highlighted
            var daten = hauptleitung.AuslegungsFall.GetHeizungsDaten();
            var auslegung = rows.Where(r => r.Highlighted).ToArray();
            Assert.All(auslegung, r => Assert.Equal("Auslegung", r.Group));
            // The highlighted rows carry the section's design mass and volume flows, equal to six
            // decimals.
            Assert.Equal(daten.Massenstrom.InKgProH, auslegung.Single(r => r.Einheit == "kg/h").Wert.Value, 6);
            Assert.Equal(daten.Volumenstrom.Value.InLtrProH, auslegung.Single(r => r.Einheit == "l/h").Wert.Value, 6);
            // Without an output on the transfer point, the grid has no generator group.
            Assert.DoesNotContain(rows, r => r.Group == "Erzeuger");
        }

        [Fact]
        public void AnUndersizedGeneratorLimitsTheDesignLoadAndShowsItsShortfall()
        {
            // A 1 kW output, and a null rule id, so the simultaneous row keeps its plain label.
            var rows = AufteilungsViewModelFactory.Create(Hauptleitung(Leistung.FromKW(1)), null);

            // 1 kW for 2.5 kW of demand: 60 % short, the band from 30 to 70 %
            var erzeuger = rows.Single(r => r.Group == "Erzeuger");
            Assert.Equal(1, erzeuger.Wert.Value, 3);
            Assert.Equal("Leistungsberechnungstoleranz von 30% bis 70% ist überschritten.", erzeuger.ToolTip);
            Assert.Equal(2.5, rows.Single(r => r.Bezeichnung == "Gleichzeitige Leistung").Wert.Value, 3);
            // The simultaneous demand stays at 2.5 kW, while the highlighted design load is capped
            // at the generator's 1 kW.
            Assert.Equal(1, rows.Single(r => r.Highlighted && r.Einheit == "kW").Wert.Value, 3);
        }
    }
}
