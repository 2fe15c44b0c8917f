using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.KTS.Contracts.Options.Bedarfsermittlung;
using Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Din4708;
using Xunit;

namespace Labeling.Tests
{
    /// <summary>
    /// What the KTS contracts (054) compute themselves: the DIN 4708 draw-off profile and the circulation profile.
    /// </summary>
    public class KtsContractsTests
    {
        [Fact]
        public void Din4708ProfileOfADemandFigureGivesMirroredDurationsAndFlows()
        {
            var profil = new BedarfsprofilNachDin4708();

            var bedarf = profil.Entnahmen;
            Assert.Equal(new[] { 2.0, 82, 2, 19, 10, 19, 2, 82, 2 }, new[]
            {
                bedarf.Z1.TotalMinutes, bedarf.Z2.TotalMinutes, bedarf.Z3.TotalMinutes, bedarf.Z4.TotalMinutes, bedarf.Z5.TotalMinutes,
                bedarf.Z6.TotalMinutes, bedarf.Z7.TotalMinutes, bedarf.Z8.TotalMinutes, bedarf.Z9.TotalMinutes,
            });
            Assert.Equal(14.32, bedarf.R1.InLtrProMin, 2);
            Assert.Equal(14.33, bedarf.R2.InLtrProMin, 2);
            Assert.Equal(14.32, bedarf.R3.InLtrProMin, 2);
        }

        [Fact]
        public void OnlyAChangedDemandFigureRecomputesTheProfile()
        {
            var profil = new BedarfsprofilNachDin4708();
            var first = profil.Entnahmen;

            profil.Bedarfskennzahl = 1.0;
            Assert.Same(first, profil.Entnahmen);

            profil.Bedarfskennzahl = 4.0;
            var bedarf = profil.Entnahmen;
            Assert.Equal(new[] { 9.0, 105, 6, 23 },
                new[] { bedarf.Z1.TotalMinutes, bedarf.Z2.TotalMinutes, bedarf.Z3.TotalMinutes, bedarf.Z4.TotalMinutes });
            Assert.Equal(26.72, bedarf.R3.InLtrProMin, 2);
            Assert.Equal(45.0, new BedarfsprofilNachDin4708Adapter().WarmwasserTemperatur.InGradC, 6);
        }

        [Fact]
        public void Din4708DrawStartingJustBeforeMidnightIsSplitAtMidnight()
        {
            // The first draw (2 min) starts 105 min before the peak: 1:44 puts it at 23:59 to 0:01.
            var adapter = new BedarfsprofilNachDin4708Adapter { BedarfsspitzeUhrzeit = TimeSpan.FromMinutes(104) };

            Assert.Equal((TimeSpan.FromMinutes(23 * 60 + 59), TimeSpan.FromDays(1)), (adapter.Entnahmen[0].UhrzeitVon, adapter.Entnahmen[0].UhrzeitBis));
            Assert.Equal((TimeSpan.Zero, TimeSpan.FromMinutes(1)), (adapter.Entnahmen[1].UhrzeitVon, adapter.Entnahmen[1].UhrzeitBis));
            Assert.All(adapter.Entnahmen, e => Assert.True(e.UhrzeitBis > e.UhrzeitVon));
        }

        [Fact]
        public void CirculationFlowIsWrittenIntoEveryDrawOffOnlyWhenItChanges()
        {
            var profil = new ZirkulationsProfil();
            profil.Entnahmen.Add(new Entnahme { UhrzeitVon = TimeSpan.FromHours(6), UhrzeitBis = TimeSpan.FromHours(7) });
            profil.Entnahmen.Add(new Entnahme { UhrzeitVon = TimeSpan.FromHours(18), UhrzeitBis = TimeSpan.FromHours(19) });

            profil.ZirkulationsVolumenstrom = Volumenstrom.FromLtrProMin(3);
            Assert.All(profil.Entnahmen, e => Assert.Equal(3, e.Volumenstrom.InLtrProMin, 6));

            // Clearing the flow leaves the draw-offs as they are.
            profil.ZirkulationsVolumenstrom = null;
            Assert.Null(profil.ZirkulationsVolumenstrom);
            Assert.All(profil.Entnahmen, e => Assert.Equal(3, e.Volumenstrom.InLtrProMin, 6));
            Assert.Equal(60.0, profil.WarmwasserTemperatur.InGradC, 6);
        }
    }
}
