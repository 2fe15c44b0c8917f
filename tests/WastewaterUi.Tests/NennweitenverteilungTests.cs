using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Kernel;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Diagramme;
using Talrovel.Messages.Contracts;
using Wastewater.Tests;
using Xunit;

namespace WastewaterUi.Tests
{
    /// <summary>
    /// The wastewater trade's nominal diameter chart, computed from the network that the wastewater kernel designs (WC and
    /// washbasin on a main-vented stack, collecting pipe to the sewer).
    /// </summary>
    public class NennweitenverteilungTests
    {
        [Fact]
        public void Die_Verteilung_summiert_die_Längen_der_bemessenen_Rohre_je_Medium_und_Nennweite()
        {
            // the kernel test's kernel on its product data (one drainage pipe series)
            var args = new object[] { new List<IMessage>(), null };
            var kern = (AbwasserRechenkern)typeof(AbwasserRechenkernAuslegungTests)
                .GetMethod("Kern", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
            var modell = kern.BerechneTeilstreckenModell(AbwasserRechenkernAuslegungTests.Netz(),
                new AbwasserErfassungsOptionen(Länge.FromMeter(0), new SymbolToPrefixMappingOptionen[0]), null);
            var ergebnis = kern.BerechneAuslegungsErgebnis(modell, AbwasserRechenkernAuslegungTests.Optionen(), (RohrOptions)args[1]);

            var chart = new AbwasserNennweitenverteilungViewModel();
            chart.Update(ergebnis);

            var bemessen = ergebnis.Teilstrecken.Where(ts => ts.Rohr != null).ToArray();
            Assert.Equal(bemessen.Select(ts => ts.Rohr.Nennweite).Distinct().OrderBy(dn => dn), chart.Nennweiten);
            var schmutzwasser = chart.Reihen.Single(r => r.Medium == Medium.Schmutzwasser);
            // DN 100: collecting pipe 6 m, stack 3 m + 1 m + 1 m to the main vent, the WC's connection 1 m; DN 40: the washbasin's
            // connection 1 m; the main vent (air) is a series of its own, 2 m at the stack's DN 100
            Assert.Equal(12, schmutzwasser.Balken.Single(b => b.Nennweite == 100).LängeInMeter, 6);
            Assert.Equal(1, schmutzwasser.Balken.Single(b => b.Nennweite == 40).LängeInMeter, 6);
            Assert.Equal(2, chart.Reihen.Single(r => r.Medium == Medium.Luft).Balken.Single(b => b.Nennweite == 100).LängeInMeter, 6);
            Assert.Equal(bemessen.Sum(ts => ts.Länge.InMeter), chart.Reihen.SelectMany(r => r.Balken).Sum(b => b.LängeInMeter), 6);
            Assert.Equal(bemessen.Sum(ts => ts.Inhalt.InLtr), chart.WasserInhaltGesamt.InLtr, 6);
        }
    }
}
