/*
 * Checks the volume-flow breakdown view model against the DIN 1988 result of the house connection
 * of a computed riser. The test picks the cold-water section with the largest summed demand and
 * finds the flow path from it to its largest consumer. It builds the view model from both and
 * compares its rows with the result's own figures.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Model;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.VolumeFlows;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.VolumeFlows;
using Talrovel.Messages.Contracts;
using Xunit;

namespace Trinkwasser.Tests
{
    /// <summary>
    /// The volume-flow breakdown the drinking-water volume-flow view shows for a section of the designed riser,
    /// built as PotableWaterVolumeFlowsControl builds it.
    /// </summary>
    public class VolumenstromErgebnisViewModelTests
    {
        [Fact]
        public void The_house_connection_shows_its_flows_by_usage_type_and_the_design_flow_as_peak_plus_continuous_flow()
        {
            var ergebnis = RechenkernTests.Berechne(RechenkernTests.Steigleitung(true), new List<IMessage>());
            // The cold-water section with the largest summed demand of all consumers is taken as
            // the house connection; First throws if the riser has no PWC section.
            var hausanschluss = ergebnis.AlleTeilstrecken.OfType<TrinkwasserTeilstrecke>().Where(ts => ts.Medium == Medium.PWC)
                .OrderByDescending(ts => ts.AuslegungsFall.GetErgebnis<ITeilstreckenVolumenstromNachDin1988>().SummenVolumenstromAllerVerbraucher.InLtrProSek).First();
            Assert.True(hausanschluss.AuslegungsFall.TryGetErgebnis<ITeilstreckenVolumenstromNachDin1988>(out var volumenstrom));
            // Of the flow paths leading to the largest consumer, only the one running through the
            // house connection is kept; FirstOrDefault yields null when none does.
            var fließweg = ergebnis.GetFließwege(volumenstrom.GrößterVerbraucher).FirstOrDefault(f => f.Teilstrecken.Contains(hausanschluss));

            // The callback passed as the last argument is not exercised here, so it does nothing.
            var vm = new VolumenstromErgebnisViewModel(volumenstrom, fließweg, _ => { });

            // 0.07 l/s cold and three 0.15 l/s hot draw-off points behind the connection
            Assert.Equal(0.52, volumenstrom.SummenVolumenstromAllerVerbraucher.InLtrProSek, 6);
            // Only one usage type occurs behind the connection, so exactly one share is listed and
            // it carries the peak over all usage types.
            var anteil = Assert.Single(vm.NutzungsartenAnteile);
            Assert.Equal(volumenstrom.SpitzenVolumenstromAllerNutzungsarten.InLtrProSek, anteil.Volumenstrom.InLtrProSek, 6);
            // The largest-consumer row must carry the flow path found above and the 0.15 l/s of
            // the largest draw-off point.
            var größter = vm.VolumenstromAufteilungHelpersVrVne.Single(r => r.VolumenstromArt == VolumenstromArt.GrößterVerbraucher);
            Assert.NotNull(größter.Fließweg);
            Assert.Equal(0.15, größter.Volumenstrom.InLtrProSek, 6);
            var summe = vm.VolumenstromAufteilungHelpersVsVdVdea.Last();
            Assert.Equal(VolumenstromArt.SummenVolumenstrom, summe.VolumenstromArt);
            // The total row closes its group and adds the continuous consumers' flow to the peak
            // flow.
            Assert.Equal(volumenstrom.SpitzenVolumenstrom.InLtrProSek + volumenstrom.VolumenstromAllerDauerVerbraucher.InLtrProSek, summe.Volumenstrom.InLtrProSek, 6);
            var ausl = vm.VolumenstromAufteilungHelpersVhydrVausl.Last();
            Assert.Equal(VolumenstromArt.AusgelegterVolumenstromVAusl, ausl.VolumenstromArt);
            // For this section the designed-flow row closing its group equals that total.
            Assert.Equal(summe.Volumenstrom.InLtrProSek, ausl.Volumenstrom.InLtrProSek, 6);
        }
    }
}
