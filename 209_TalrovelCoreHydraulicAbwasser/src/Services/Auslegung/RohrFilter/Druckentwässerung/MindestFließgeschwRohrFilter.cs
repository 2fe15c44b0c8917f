/*
 * Drops pipes whose mean flow velocity at the section's target flow falls below a minimum
 * velocity; only pressure drainage sections are filtered.
 * MindestFließgeschwindigkeitsOptionErmittlungsRegel, built from the section options in the filter
 * arguments, decides whether the section has a minimum velocity at all and supplies its value.
 * Each pipe's velocity comes from VolumenstromAbhängigeTeilstreckenDaten for water at the default
 * pressure drainage temperature and operating roughness. Removals are reported as notes or
 * reduction reasons, and an empty result throws a RohrFilterException.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Services;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Shared;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.RohrFilter.Druckentwässerung
{
    public class MindestFließgeschwRohrFilter :
        IAbwasserTeilstreckenRohrFilter
    {
        #region IAbwasserTeilstreckenRohrFilter Members

        /// <inheritdoc/>
        public string Id => "MindestFließgeschwRohrFilter";


        /// <inheritdoc/>
        public int Priority => 6;

        /// <inheritdoc/>
        public IRohr[] FiltereZulässigeAbwasserRohre(IRohr[] verfügbareRohre, Teilstrecke teilstrecke, IAbwasserRohrFilterArgs rohrFilterArgs)

        {
            if (!(teilstrecke is DruckentwässerungsTeilstrecke druckentwässerungsTeilstrecke))
                return verfügbareRohre;

            var mindestFließgeschwindigkeitOptionErmittlungsRegel = new MindestFließgeschwindigkeitsOptionErmittlungsRegel(rohrFilterArgs.AbwasserTeilstreckenOptionen);

            // Sections without a minimum velocity keep every pipe, and the flow and velocity
            // calculation is skipped for them.
            if (!mindestFließgeschwindigkeitOptionErmittlungsRegel.CanHaveMindestFließgeschwindigkeit(teilstrecke))
                return verfügbareRohre;

            var volumenstrom = druckentwässerungsTeilstrecke.AuslegungsFall.GetDruckentwässerungsSollDaten().Volumenstrom;

            var zulässigeVerfügbareRohre = new List<IRohr>();
            var mindestfließgeschwindigkeit = mindestFließgeschwindigkeitOptionErmittlungsRegel.GetMindestFließgeschwindigkeit(druckentwässerungsTeilstrecke);
            foreach (var verfügbaresRohr in verfügbareRohre)
            {
                // For a fixed flow, velocity falls as the bore grows, so this filter tends to
                // remove the larger sizes. For example, 2 l/s through a 50 mm bore gives about 1.0
                // m/s, but through an 80 mm bore only about 0.4 m/s.
                var geschwindigkeit = new VolumenstromAbhängigeTeilstreckenDaten(
                                                                                 Wasser.Fluid, teilstrecke, verfügbaresRohr, volumenstrom.Value,
                                                                                 DruckentwässerungsTeilstrecke.DefaultDruckentwässerungsWasserTemperatur,
                                                                                 DruckentwässerungsTeilstrecke.BetrieblicheDruckentwässerungsRohrRauheit)
                    .MittlereFließGeschwindigkeit;

                // The comparison is inclusive, so a pipe whose velocity exactly equals the minimum
                // is kept.
                if (geschwindigkeit >= mindestfließgeschwindigkeit)
                    zulässigeVerfügbareRohre.Add(verfügbaresRohr);
            }

            var anzahlRohre = zulässigeVerfügbareRohre.Count;
            if (anzahlRohre < verfügbareRohre.Length)
            {
                if (anzahlRohre >= 1)
                {
                    // The reason names the largest Nennweite among the kept pipes, together with
                    // the minimum velocity in m/s. Max is used, so the input order does not
                    // matter.
                    var größtesVerfügbaresRohr = zulässigeVerfügbareRohre.Max(r => r.Nennweite);

                    var grundMindestFließgeschwindigkeit = DimensionierungsGrundlagen.Abwasser
                                                                                     .GetMindestFließgDruckentwässerung(
                                                                                                                        größtesVerfügbaresRohr.ToString(), mindestfließgeschwindigkeit.GetGlobalDisplayStringInMs());

                    // Several kept pipes produce only a note, while a single kept pipe records the
                    // same text as the reason for reducing to one pipe.
                    if (zulässigeVerfügbareRohre.Count > 1)
                        teilstrecke.AuslegungsGründe
                                   .AddHinweis(grundMindestFließgeschwindigkeit);
                    else
                        teilstrecke.AuslegungsGründe
                                   .AddGrundFürReduzierungAuf1Rohr(
                                                                   grundMindestFließgeschwindigkeit);
                }
                else
                {
                    // When no pipe is fast enough, the first input pipe is attached to the
                    // exception, whose message carries the minimum velocity and the target flow in
                    // l/s. The reason text formats the minimum with one decimal place. An empty
                    // input never reaches this branch and simply returns an empty array.
                    var kleinstesRohr = verfügbareRohre.First();

                    teilstrecke.AuslegungsGründe
                               .AddGrundFürReduzierungAuf1Rohr(DimensionierungsGrundlagen.Abwasser.GetKeinRohrMitMindestFließgGroßGenug(mindestfließgeschwindigkeit.InMeterProSec.ToString("F1")));

                    throw new RohrFilterException(
                                           teilstrecke,
                                           kleinstesRohr,
                                           DitaTextFactory.AW_DruckEntwaesserungMinFliessgUnterschritten(
                                                                       mindestfließgeschwindigkeit.GetGlobalDisplayStringInMs(),
                                                                       volumenstrom.Value.GetGlobalDisplayStringInLs()));
                }
            }

            return zulässigeVerfügbareRohre.ToArray();
        }
        #endregion
    }
}
