/*
 * Checks the wastewater section table and flow-path table built from a real design result. Each
 * test reaches the kernel through the non-public static Kern method of
 * AbwasserRechenkernAuslegungTests by reflection. It then models the shared test network and
 * designs it with the shared options. The first test registers the table and flow-path factories
 * with the common registries and checks that they are the ones chosen. It then compares each row
 * with the design data of its section. The second test builds the table directly from the factory
 * to see when a stored slope counts as fixed by the user.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Kernel;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Messages.Contracts;
using Wastewater.Tests;
using Xunit;

namespace WastewaterUi.Tests
{
    /// <summary>
    /// The wastewater section table, built through the common table registry (as AbwasserUI registers its factory) from the
    /// network that the wastewater kernel designs.
    /// </summary>
    public class TeilstreckenTabelleTests
    {
        [Fact]
        public void Die_Tabelle_zeigt_je_Teilstrecke_Abfluss_Füllungsgrad_und_Gefälle_der_Auslegung()
        {
            // A message list and an empty slot; reflection writes out or ref arguments back into
            // this array, and args[1] is read after the call as the pipe options for the design.
            var args = new object[] { new List<IMessage>(), null };
            // Kern is not public, hence the lookup by name with non-public static binding flags.
            var kern = (AbwasserRechenkern)typeof(AbwasserRechenkernAuslegungTests)
                .GetMethod("Kern", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
            // Capture options with zero length and no symbol prefix mappings; the third argument
            // is null.
            var modell = kern.BerechneTeilstreckenModell(AbwasserRechenkernAuslegungTests.Netz(),
                new Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbwasserErfassungsOptionen(Länge.FromMeter(0), new SymbolToPrefixMappingOptionen[0]), null);
            var optionen = AbwasserRechenkernAuslegungTests.Optionen();
            // The design result supplies both the sections and the flow paths used below.
            var ergebnis = kern.BerechneAuslegungsErgebnis(modell, optionen, (RohrOptions)args[1]);

            // The section component factory is given null; these tests read no component details.
            var factory = new AbwasserTeilstreckeErgebnisViewModelCollectionFactory(new AbwasserTeilstreckenBauteilViewModelFactory(null));
            TeilstreckeErgebnisViewModelCollectionFactory.Register(factory);
            // Without this options factory the wastewater factory builds no table, as the last
            // check of this test shows.
            var dependencies = new AbwasserTeilstreckenTabellenDependencies { TeilstreckenOptionsFactory = () => optionen.DimensioningOptions.AbwasserTeilstreckenOptionen };

            // no operating case given: the registry infers the design case from the sections
            var tabelle = TeilstreckeErgebnisViewModelCollectionFactory.TryCreateTeilstreckeErgebnisViewModelCollection(
                ergebnis.Teilstrecken, null, dependencies, out var gewählt);

            // The out value reports which registered factory built the table.
            Assert.Same(factory, gewählt);
            var zeilen = Assert.IsType<AbwasserTeilstreckeErgebnisViewModelCollection>(tabelle).TeilstreckenViewModels
                .Cast<AbwasserTeilstreckeErgebnisViewModel>().ToArray();
            // One row per designed section.
            Assert.Equal(ergebnis.Teilstrecken.Count(), zeilen.Length);
            foreach (var zeile in zeilen)
            {
                // Each row shows the data of its section's design case, with the fill ratio
                // computed for that section's pipe.
                var daten = zeile.Teilstrecke.AuslegungsFall.GetAbwasserDaten();
                Assert.Equal(daten.SchmutzwasserAbflussQww, zeile.SchmutzwasserAbfluss);
                Assert.Equal(daten.TryGetEffektiverFüllungsGrad(zeile.Teilstrecke.Rohr), zeile.Füllungsgrad);
            }
            // the collecting pipe to the sewer runs with the options' 1 % slope, which the user has not fixed
            Assert.Contains(zeilen, z => z.Gefälle == Verhältnis.FromProzent(1) && z.SchmutzwasserAbfluss?.InLtrProSek > 0);
            // In the unmodified network every row reports its slope as not fixed.
            Assert.All(zeilen, z => Assert.False(z.IstFestgelegtesGefälle));

            // the flow-path table: one gravity row per flow path of the design, its sections in flow direction
            var fließwegFactory = new AbwasserFließwegViewModelsFactory(new AbwasserTeilstreckenBauteilViewModelFactory(null),
                new DruckentwässerungsTeilstreckenBauteilViewModelFactory(null), null);
            FließwegViewModelCollectionFactory.Register(fließwegFactory);
            // The flow-path registry gets the whole design result rather than only the sections.
            var fließwege = FließwegViewModelCollectionFactory.TryCreateFließwegViewModelCollection(ergebnis, dependencies, null, out var fließwegGewählt);
            Assert.Same(fließwegFactory, fließwegGewählt);
            var wege = fließwege.FließwegViewModels.Cast<FreispiegelUndVacFließwegViewModel>().ToArray();
            // One row per flow path, with the same ids in the same order.
            Assert.Equal(ergebnis.Fließwege.Select(fw => fw.FließwegId), wege.Select(w => w.FließwegId));
            foreach (var weg in wege)
            {
                Assert.False(weg.IsVakuumFließweg);
                // The section rows are read only after this call builds them.
                weg.SetTeilstreckenErgebnisViewModels();
                // Each path's section rows follow the path's own section order.
                Assert.Equal(weg.Teilstrecken, weg.TeilstreckenViewModels.Select(z => z.Teilstrecke));
            }
            // the stack is the downpipe of each path: 3 m, 4 m and 5 m up to the connections and the vent
            Assert.Equal(new[] { 3.0, 4, 5, 5 }, wege.Select(w => w.Fallleitungslänge.InMeter).OrderBy(l => l).Select(l => System.Math.Round(l, 6)));

            // another operating case, or dependencies without options, give no wastewater table
            Assert.Null(factory.TryCreateViewModelCollection(ergebnis.Teilstrecken, BetriebsFall.Heizung, dependencies));
            // BetriebsFall.None is accepted in the second test, so here it is the missing options
            // factory that yields null.
            Assert.Null(factory.TryCreateViewModelCollection(ergebnis.Teilstrecken, BetriebsFall.None, new AbwasserTeilstreckenTabellenDependencies()));
        }

        /// <summary>
        /// The Zeilen helper rebuilds the table on each call, so a slope changed on a section's
        /// features shows in the next set of rows.
        /// </summary>
        [Fact]
        public void Ein_vom_Anwender_festgelegtes_Gefälle_gilt_als_festgelegt_außer_die_Gefälle_kommen_aus_der_Zeichnung()
        {
            var args = new object[] { new List<IMessage>(), null };
            var kern = (AbwasserRechenkern)typeof(AbwasserRechenkernAuslegungTests)
                .GetMethod("Kern", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
            var modell = kern.BerechneTeilstreckenModell(AbwasserRechenkernAuslegungTests.Netz(),
                new Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbwasserErfassungsOptionen(Länge.FromMeter(0), new SymbolToPrefixMappingOptionen[0]), null);
            var optionen = AbwasserRechenkernAuslegungTests.Optionen();
            var ergebnis = kern.BerechneAuslegungsErgebnis(modell, optionen, (RohrOptions)args[1]);
            var teilstreckenOptionen = optionen.DimensioningOptions.AbwasserTeilstreckenOptionen;
            var factory = new AbwasserTeilstreckeErgebnisViewModelCollectionFactory(new AbwasserTeilstreckenBauteilViewModelFactory(null));
            AbwasserTeilstreckeErgebnisViewModel[] Zeilen(Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbwasserTeilstreckenOptionen o) =>
                ((AbwasserTeilstreckeErgebnisViewModelCollection)factory.TryCreateViewModelCollection(ergebnis.Teilstrecken, BetriebsFall.None,
                    new AbwasserTeilstreckenTabellenDependencies { TeilstreckenOptionsFactory = () => o })).TeilstreckenViewModels
                    .Cast<AbwasserTeilstreckeErgebnisViewModel>().ToArray();

            // the user fixes 2 % on the collecting pipe to the sewer, which runs with the options' 1 %
            var sammelleitung = Zeilen(teilstreckenOptionen).First(z => z.Gefälle == Verhältnis.FromProzent(1) && z.SchmutzwasserAbfluss?.InLtrProSek > 0);
            ((AbwasserTeilstreckenMerkmale)sammelleitung.Teilstrecke.Merkmale).Gefälle = Verhältnis.FromProzent(2);

            // The sections are matched by identity, since the rows are new objects.
            var zeile = Zeilen(teilstreckenOptionen).Single(z => z.Teilstrecke == sammelleitung.Teilstrecke);
            // A slope set on the section differs from the options' default, so it counts as fixed.
            Assert.True(zeile.IstFestgelegtesGefälle);
            Assert.Equal(Verhältnis.FromProzent(2), zeile.Gefälle);

            // with the slopes taken from the drawing, the stored slope is not the user's to fix
            var ausZeichnung = new Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbwasserTeilstreckenOptionen(
                teilstreckenOptionen.AbwasserTeilstreckeOptionen, teilstreckenOptionen.MediumNachDinBerechnen, teilstreckenOptionen.MinimalerFüllungsgrad,
                true, teilstreckenOptionen.FrostfreieTiefe);
            // Only the fourth constructor argument differs from the options in use; set to true,
            // it means the slopes come from the drawing.
            Assert.False(Zeilen(ausZeichnung).Single(z => z.Teilstrecke == sammelleitung.Teilstrecke).IstFestgelegtesGefälle);
        }
    }
}
