/*
 * Checks the wastewater curve factory in two cases. First it designs the network of the kernel
 * tests, reaching their private kernel builder by reflection, and expects no curve for any
 * built-in part of any designed section. Then it mocks a roof-drain product with a two-point
 * discharge series. It expects a roof-drain curve whose operating point is the ponding height at
 * the set runoff, and a null operating point once the runoff is cleared.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Moq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Kernel;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Kennlinien;
using Talrovel.Core.Produktdaten.Ui.ViewModels;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.Dachabläufe;
using Talrovel.Messages.Contracts;
using Wastewater.Tests;
using Xunit;

namespace WastewaterUi.Tests
{
    /// <summary>
    /// The wastewater curve factory: gravity sections of the designed network give no curve, a roof drain gives its
    /// discharge curve with the ponding height at its rain runoff as operating point.
    /// </summary>
    public class KennlinienTests
    {
        [Fact]
        public void Dachablauf_zeigt_Abflusskurve_mit_Stauhöhe_beim_Regenabfluss_Freispiegelstrecken_keine()
        {
            // Both dependency arguments are null; the factory is expected to build these curves
            // without them.
            var factory = new AbwasserKennlinienViewModelFactory(new AbwasserKennlinienDependencies(null, null));

            // The builder writes the pipe options into the second slot, as an out or ref
            // parameter; that slot is read back below for the design step.
            var args = new object[] { new List<IMessage>(), null };
            // The builder is found by name with NonPublic and Static flags; renaming it in the
            // kernel tests breaks this lookup only at run time.
            var kern = (AbwasserRechenkern)typeof(AbwasserRechenkernAuslegungTests)
                .GetMethod("Kern", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
            var modell = kern.BerechneTeilstreckenModell(AbwasserRechenkernAuslegungTests.Netz(),
                new Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbwasserErfassungsOptionen(Länge.FromMeter(0), new SymbolToPrefixMappingOptionen[0]), null);
            var ergebnis = kern.BerechneAuslegungsErgebnis(modell, AbwasserRechenkernAuslegungTests.Optionen(), (RohrOptions)args[1]);
            // Every built-in part of every designed section is passed with its section, and each
            // call must yield null.
            foreach (var teilstrecke in ergebnis.Teilstrecken)
            {
                foreach (var einbauteil in teilstrecke.Einbauteile)
                {
                    Assert.Null(factory.CreateKennlinienViewmodel(null, einbauteil, null, teilstrecke, BetriebsFall.Auslegung,
                        v => v.InLtrProSek, null, null, false));
                }
            }

            // 2 l/s at 20 mm, 4 l/s at 40 mm: the runoff of 3 l/s stands 30 mm high
            var produkt = new Mock<IDachablauf>();
            produkt.Setup(p => p.AblaufLeistung).Returns(new Talrovel.Lorrivan.Simulation.Network.PressureLoss.DatenReihe<Länge, Volumenstrom>(new[]
            {
                new WertePaar<Länge, Volumenstrom>(Länge.FromMilliMeter(20), Volumenstrom.FromLtrProSek(2)),
                new WertePaar<Länge, Volumenstrom>(Länge.FromMilliMeter(40), Volumenstrom.FromLtrProSek(4)),
            }));
            var dachablauf = new Dachablauf();
            dachablauf.SetProdukt(produkt.Object);
            dachablauf.Merkmale.FestgelegterSollAbfluss = Volumenstrom.FromLtrProSek(3);

            // The curve is made from the mocked product and the drain itself, with no section
            // passed.
            var kurve = Assert.IsType<DachablaufKennlinienViewModel>(factory.CreateKennlinienViewmodel(produkt.Object, dachablauf,
                null, null, BetriebsFall.Auslegung, v => v.InLtrProSek, null, null, false));
            var punkt = Assert.Single(kurve.Betriebspunkt);
            // X holds the ponding height, Y the runoff: 3 l/s lies halfway between 2 and 4 l/s, so
            // the height lies halfway between 20 and 40 mm.
            Assert.Equal(30, punkt.X, 6);
            Assert.Equal(3, punkt.Y, 6);
            // The curve holds a zero-runoff point ahead of the product's two points, so its Y
            // values are 0, 2 and 4.
            Assert.Equal(new[] { 0.0, 2, 4 }, kurve.Kennlinie.WertePaare.Select(w => w.Y));

            // without a runoff no ponding height is known, so no operating point is drawn
            dachablauf.Merkmale.FestgelegterSollAbfluss = null;
            kurve = (DachablaufKennlinienViewModel)factory.CreateKennlinienViewmodel(produkt.Object, dachablauf,
                null, null, BetriebsFall.Auslegung, v => v.InLtrProSek, null, null, false);
            // The operating-point list still holds one entry, but that entry is null.
            Assert.Null(Assert.Single(kurve.Betriebspunkt));
        }
    }
}
