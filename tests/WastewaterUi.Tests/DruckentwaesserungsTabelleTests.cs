/*
 * Both tests get the sized pressure roof drainage by calling the private static Dimensioniere of
 * WastewaterDesignPressureTests through reflection, with 300 and a fresh message collection. The
 * first test computes the actual flows on those sections, builds the table through the global
 * factory registry, and checks each row against the section's design data. The second test calls
 * the pressure-drainage factory directly on a mixed selection and checks that only the pressure
 * sections become rows.
 */
using System.Linq;
using System.Reflection;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung;
using Talrovel.Core.Hydraulic.Abwasser.TestInfrastructure.TestKlassen;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Wastewater.Tests;
using Xunit;

namespace WastewaterUi.Tests
{
    /// <summary>
    /// The pressure-drainage section table (as AbwasserUI registers its factory) on the pressure roof drainage that 209's
    /// design sizes: a roof outlet's connection pipe into a stack.
    /// </summary>
    public class DruckentwaesserungsTabelleTests
    {
        [Fact]
        public void Die_Druckentwässerungstabelle_zeigt_die_bemessenen_Teilstrecken()
        {
            // Reflection is needed because Dimensioniere is non-public and static; the array it
            // returns gives the row order checked at 554.
            var alle = (Teilstrecke[])typeof(WastewaterDesignPressureTests).GetMethod("Dimensioniere", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { 300.0, new MessageCollection() });
            // the design's next step: the actual flows on the sized path (300 hPa available)
            var system = new Abwassersystem(new AbwassersystemFließweg[] { new DruckentwässerungsFließweg(new GesamtFließweg(alle)) { VerfügbarerDruck = Druck.FromHPa(300) } }) { Nummer = 1 };
            // Writes the actual flows, resistances and pressure losses into each section's actual
            // data, which the row checks read.
            new IstVolumenstromBerechnungsRegel(new ProgressManager()).Execute(new IAbwassersystem[] { system });
            var factory = new DruckentwässerungsTeilstreckeErgebnisViewModelCollectionFactory(new DruckentwässerungsTeilstreckenBauteilViewModelFactory(null));
            // Registers the factory globally; the lookup at 549 picks it and returns it through
            // gewählt.
            TeilstreckeErgebnisViewModelCollectionFactory.Register(factory);
            var optionen = new AbwasserTeilstreckenOptionen(new AbwasserTeilstreckeOptionen[0], new MediumNachDinOption[0], new Verhältnis(0.3));
            // The table dependencies need only a factory for the section options, here empty
            // options with ratio 0.3.
            var dependencies = new AbwasserTeilstreckenTabellenDependencies { TeilstreckenOptionsFactory = () => optionen };

            var tabelle = TeilstreckeErgebnisViewModelCollectionFactory.TryCreateTeilstreckeErgebnisViewModelCollection(alle, null, dependencies, out var gewählt);

            Assert.Same(factory, gewählt);
            var zeilen = Assert.IsType<DruckentwässerungsTeilstreckeErgebnisViewModelCollection>(tabelle).TeilstreckenViewModels
                .Cast<DruckentwässerungsTeilstreckeErgebnisViewModel>().ToArray();
            Assert.Equal(alle, zeilen.Select(z => z.Teilstrecke));
            foreach (var zeile in zeilen)
            {
                var ist = zeile.Teilstrecke.AuslegungsFall.GetDruckentwässerungsIstDaten();
                // Each row shows the same target flow of 4 l/s.
                Assert.Equal(Volumenstrom.FromLtrProSek(4), zeile.SollVolumenstrom);
                Assert.Equal(ist.Volumenstrom, zeile.IstVolumenstrom);
                Assert.Equal(ist.Rwert, zeile.Rohrreibungsdruckgefälle);
                Assert.Equal(ist.DruckVerlustAusRohrreibungUndEinzelwiderständenMitZetaWert, zeile.DruckverlustAusRohrreibungUndEinzelwiderständenMitZetaWert);
            }
            // the actual flow (more than the 4 l/s of rain) uses up the 300 hPa on the two sections
            Assert.True(zeilen[0].IstVolumenstrom.Value.InLtrProSek > 4);
            // Precision 0 compares the sum of both rows' losses to 300 hPa after rounding.
            Assert.Equal(300, zeilen.Sum(z => z.DruckverlustAusRohrreibungUndEinzelwiderständenMitZetaWert.Value.InHPa), 0);
            // the stack takes its one connection pipe directly: no start-up minimum, no inlet type shown; the connection pipe has neither
            Assert.Equal(Volumenstrom.Zero, zeilen[1].QAminAnlauf);
            Assert.Null(zeilen[1].EinleitungsTyp);
            Assert.Null(zeilen[0].QAminAnlauf);
        }

        [Fact]
        public void Neben_einer_Freispiegelteilstrecke_zeigt_die_Druckentwässerungstabelle_die_Druckentwässerungsteilstrecken()
        {
            var druck = (Teilstrecke[])typeof(WastewaterDesignPressureTests).GetMethod("Dimensioniere", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { 300.0, new MessageCollection() });
            // the stack's gravity ground pipe selected together with the pressure sections
            var auswahl = druck.Concat(new Teilstrecke[] { new AbwasserTestTeilstrecke() }).ToArray();
            var factory = new DruckentwässerungsTeilstreckeErgebnisViewModelCollectionFactory(new DruckentwässerungsTeilstreckenBauteilViewModelFactory(null));
            var optionen = new AbwasserTeilstreckenOptionen(new AbwasserTeilstreckeOptionen[0], new MediumNachDinOption[0], new Verhältnis(0.3));

            // The factory is called directly with no operating case, bypassing the registry.
            var tabelle = factory.TryCreateViewModelCollection(auswahl, BetriebsFall.None, new AbwasserTeilstreckenTabellenDependencies { TeilstreckenOptionsFactory = () => optionen });

            // Only the pressure sections become rows, in their original order.
            Assert.Equal(druck, tabelle.TeilstreckenViewModels.Select(z => z.Teilstrecke));
        }
    }
}
