/*
 * Builds a one-radiator heating network with a generator, pump and a return-side expansion vessel,
 * runs it through the heating kernel's two stages (first the section model, then the design
 * result) and hands the single designed vessel and its plant's generator to the vessel report
 * page. The network helpers, product data and temperatures come from
 * HeizungsRechenkernAuslegungTests through the static import. The page's other collaborators are
 * Moq mocks with default behaviour, and only the page's pressure and volume properties are
 * checked.
 */
using System.Linq;
using Moq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Kernel;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Optionen;
using Talrovel.Core.Hydraulic.Reporting.Heating.ReportModels;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Xunit;
using static Heating.Tests.HeizungsRechenkernAuslegungTests;

namespace Heating.Tests
{
    /// <summary>
    /// The heating report's expansion vessel page (230) filled from the kernel's design (175): a generator
    /// with 20 l content and its pump feed one radiator; the vessel hangs on the return beside the generator.
    /// </summary>
    public class HeizungsReportModelTests
    {
        [Fact]
        public void ExpansionVesselPageShowsTheDesignedPressuresAndVolumes()
        {
            var netz = new TestNetzwerk();
            var erzeuger = new WärmeErzeuger();
            // The plant volume asserted below equals this 20 l exactly, so the expansion figures
            // are all derived from this fixed content.
            erzeuger.Merkmale.FestgelegterInhalt = Volumen.FromLtr(20);
            netz.AddObject(erzeuger, new PointWithMedium(0, 0, 0, Medium.HeizwasserVorlauf), new PointWithMedium(0, 0, -0.5, Medium.HeizwasserRücklauf));
            // The pump's inlet shares the generator's supply point at the origin, so it sits
            // directly on the generator outlet and passes the flow on at x = 0.5.
            netz.AddObject(new HeizungsPumpe { Medium = Medium.HeizwasserVorlauf }, new PointWithMedium(0, 0, 0, Medium.HeizwasserVorlauf), new PointWithMedium(0.5, 0, 0, Medium.HeizwasserVorlauf));
            Rohr(netz, Medium.HeizwasserVorlauf, 0.5, 0, 0, 6, 0, 0);
            Heizkörper(netz, 6, 0, 1.5);
            Rohr(netz, Medium.HeizwasserRücklauf, 6, 0, -0.5, 1, 0, -0.5);
            Rohr(netz, Medium.HeizwasserRücklauf, 1, 0, -0.5, 0, 0, -0.5);
            // The return forks at x = 1: one pipe runs on to the generator's return at the origin,
            // and this stub runs 1 m sideways to where the vessel hangs.
            Rohr(netz, Medium.HeizwasserRücklauf, 1, 0, -0.5, 1, -1, -0.5);
            var gefäß = new HeizungsMembranAusdehnungsGefäß();
            gefäß.Anschluss1.Medium = Medium.HeizwasserRücklauf;
            // The vessel has one connection, placed at the open end of the stub, so it ends up on
            // the return beside the generator.
            netz.AddObject(gefäß, new PointWithMedium(1, -1, -0.5, Medium.HeizwasserRücklauf));

            // ProductData also hands out the pipe options through its out parameter, and the
            // design step below needs them.
            var kern = new HeizungsRechenkern(new Mock<IComponentRepository>().Object, ProductData(out var rohrOptions), ProductServices());
            var modell = kern.BerechneTeilstreckenModell(netz, new HeizungsErfassungsOptionen(new SymbolToPrefixMappingOptionen[0], false), null);
            var d = HeizungsOptionenDefaults.Defaults.HeizungsBerechnungsOptionen;
            // The default calculation options are rebuilt with only the temperatures swapped for
            // the helper class's Temperaturen.
            var berechnung = new HeizungsBerechnungsOptionen(d.DimensioningOptions, d.AbgleichOptions, Temperaturen, d.TrinkwasserErwärmungsOptionen, d.HeizungsBauteilEigenschaftenOptionen);
            // The cast is needed because the circulation plants read next are taken from the
            // heating result interface.
            var ergebnis = (IHeizungsAuslegungsErgebnis)kern.BerechneAuslegungsErgebnis(modell, berechnung, rohrOptions);

            // as HeizungsReportModel.CreateMagAuslegungsSeite takes the vessels of each circulation plant
            var anlage = Assert.Single(ergebnis.ThermischeZirkulationsAnlagen);
            // Distinct merges the vessel where several terminal flow paths pass it, and Single
            // then requires exactly one vessel in the plant.
            var mag = anlage.EndständigeFließwege.SelectMany(f => f.Bauteile.OfType<HeizungsMembranAusdehnungsGefäß>()).Distinct().Single();
            var seite = new HeizungsMembranAusdehnungsGefäßReportModel(mag, anlage.ThermischerErzeuger, new Mock<IMaterialRepository>().Object,
                new Mock<IKennlinienDependencies>().Object, new Mock<IRaumRepository>().Object);

            // The generator output shown is the radiator's 1.5 kW load from the helper call above,
            // that is 1500 W.
            Assert.Equal(1500, seite.ThermischerErzeugerLeistung.Value.InWatt, 6);
            Assert.Equal(95, seite.SicherheitsTemperaturBegrenzer.InGradC, 6);
            // no safety valve drawn: 6 bar assumed, end pressure 6 - 10 % = 5.4 bar; pre-pressure 0.5 m head + 0.2 bar, raised to 1 bar
            Assert.Equal(6, seite.SicherheitsVentilAnsprechDruck.Value.InBar, 6);
            Assert.Equal(5.4, seite.EndDruck.Value.InBar, 6);
            // The 0.5 m of static head gives 0.5 m × 1000 kg/m³ × 9.81 m/s² ≈ 4905 Pa, about 49
            // hPa.
            Assert.Equal(49, seite.StatischerDruck.Value.InHPa, 0);
            Assert.Equal(1, seite.VorDruck.Value.InBar, 6);
            // the generator's 20 l expand by 3.55 % (10 to 90 °C): Vn = 0.71 l * C / (1 - 0.2 C), C = 6.4 / 4.4; the reserve at least 3 l
            Assert.Equal(20, seite.AnlagenVolumen.Value.InLtr, 6);
            Assert.Equal(0.71, seite.AusdehnungsVolumen.Value.InLtr, 2);
            // 0.71 l is 3.55 % of 20 l. C = 6.4 / 4.4 ≈ 1.4545, where 6.4 is the 5.4 bar end
            // pressure plus 1 and 4.4 is that end pressure less the 1 bar pre-pressure. So 0.71 ×
            // 1.4545 ≈ 1.033, divided by 1 − 0.2 × 1.4545 ≈ 0.709, gives ≈ 1.46 l.
            Assert.Equal(1.46, seite.NennVolumen.Value.InLtr, 2);
            Assert.Equal(3, seite.Wasservorlage.Value.InLtr, 6);
            // The page's chart (224's KennlinienBitmapFactory) renders WPF controls: not read here.
        }
    }
}
