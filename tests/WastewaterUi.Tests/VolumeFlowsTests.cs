/*
 * Checks the flow breakdown view model for one designed section. The test sets up the kernel by
 * reflection, models and designs the shared network as in the table tests, and then picks a
 * wastewater section that carries flow. It builds the breakdown for that section and compares the
 * total, the flow rows and the largest-consumer row with the section's design data.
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
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.VolumeFlows;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.VolumeFlows;
using Talrovel.Messages.Contracts;
using Wastewater.Tests;
using Xunit;

namespace WastewaterUi.Tests
{
    /// <summary>
    /// The flow breakdown that 093's WasteWaterVolumeFlowsControl shows for a section of the network the wastewater kernel designs.
    /// </summary>
    public class VolumeFlowsTests
    {
        [Fact]
        public void Die_Abflussaufteilung_zeigt_die_Abflüsse_der_Auslegung_und_den_Gesamtabfluss()
        {
            // args[1] is read back after the call as the pipe options for the design.
            var args = new object[] { new List<IMessage>(), null };
            var kern = (AbwasserRechenkern)typeof(AbwasserRechenkernAuslegungTests)
                .GetMethod("Kern", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
            var modell = kern.BerechneTeilstreckenModell(AbwasserRechenkernAuslegungTests.Netz(),
                new Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbwasserErfassungsOptionen(Länge.FromMeter(0), new SymbolToPrefixMappingOptionen[0]), null);
            var optionen = AbwasserRechenkernAuslegungTests.Optionen();
            var ergebnis = kern.BerechneAuslegungsErgebnis(modell, optionen, (RohrOptions)args[1]);

            // The first section whose medium is not rainwater-compatible and that carries
            // wastewater flow, so the breakdown has a non-zero wastewater row.
            var teilstrecke = ergebnis.Teilstrecken.OfType<AbwasserTeilstrecke>()
                .First(t => !t.Medium.IstRegenwasserKompatiblesMedium() && t.AuslegungsFall.GetAbwasserDaten().SchmutzwasserAbflussQww.InLtrProSek > 0);
            var daten = teilstrecke.AuslegungsFall.GetAbwasserDaten();

            // The second argument is null and the callback does nothing; the test only reads the
            // view model.
            var viewModel = new AbflussVolumenstromErgebnisViewModel(teilstrecke, null, optionen.DimensioningOptions, _ => { });

            Assert.True(viewModel.IsAbflussTotalVisible);
            Assert.Equal(daten.GesamtAbwasserAbflussQtot, viewModel.AbflussTotal);
            // ToDictionary throws on a repeated kind, so this also checks that each kind appears
            // once.
            var zeilen = viewModel.VolumenstromAufteilungHelpersAbflüsse.ToDictionary(z => z.VolumenstromArt);
            // The five expected kinds, in this order.
            Assert.Equal(new[] { VolumenstromArt.Schmutzwasserabfluss, VolumenstromArt.Regenwasserabfluss, VolumenstromArt.Fettabfluss, VolumenstromArt.SwDauerabfluss, VolumenstromArt.Pumpenförderstrom },
                zeilen.Keys.ToArray());
            Assert.Equal(daten.SchmutzwasserAbflussQww, zeilen[VolumenstromArt.Schmutzwasserabfluss].Volumenstrom);
            Assert.Equal(daten.DauerAbflussQc, zeilen[VolumenstromArt.SwDauerabfluss].Volumenstrom);
            // Exactly one largest-consumer row, carrying the section's maximum connection value.
            var größter = Assert.Single(viewModel.VolumenstromAufteilungHelpersGrössterVerbraucher);
            Assert.Equal(VolumenstromArt.SwGrößterVerbraucher, größter.VolumenstromArt);
            Assert.Equal(daten.MaximalerAnschlussWert, größter.Volumenstrom);
        }
    }
}
