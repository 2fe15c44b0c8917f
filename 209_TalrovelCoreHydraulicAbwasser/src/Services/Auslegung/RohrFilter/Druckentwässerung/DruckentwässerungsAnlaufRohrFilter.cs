/*
 * Removes pipes that cannot meet the start-up condition on fall pipes and offsets of pressure
 * drainage sections. The filter runs only when the arguments enable the start-up condition as a
 * pipe filter; other sections, and runs where it is disabled, get the list back unchanged. For
 * each candidate, AnlaufDruckCalculator derives a minimum flow plus 20 percent from the pipe and
 * the fall pipe's inlet type. A pipe is kept if any pressure drainage flow path through this
 * section meets the condition at the section's target flow. Removals are recorded as design
 * reasons, and an empty result raises a RohrFilterException.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Services;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter.Exceptions;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.RohrFilter.Druckentwässerung
{
    public class DruckentwässerungsAnlaufRohrFilter :
        IAbwasserTeilstreckenRohrFilter
    {
        #region IAbwasserTeilstreckenRohrFilter Members

        /// <inheritdoc/>
        public string Id => "DruckentwässerungsAnlaufRohrFilter";


        /// <inheritdoc/>
        public int Priority => 10;

        /// <inheritdoc/>
        public IRohr[] FiltereZulässigeAbwasserRohre(IRohr[] verfügbareRohre, Teilstrecke teilstrecke, IAbwasserRohrFilterArgs rohrFilterArgs)
        {
            if (!rohrFilterArgs.AnlaufBedingungAlsRohrFilter)
                return verfügbareRohre;

            if (!(teilstrecke is DruckentwässerungsTeilstrecke druckentwässerungsTeilstrecke) || !teilstrecke.Merkmale.TeilstreckenTyp.IstFallleitungOderVerzug())
                return verfügbareRohre;

            var zulässigeVerfügbareRohre = new List<IRohr>();
            var sollDaten = druckentwässerungsTeilstrecke.AuslegungsFall.GetDruckentwässerungsSollDaten();
            // Only flow paths that contain this section are checked. If there are none, Any is
            // false for every pipe and nothing survives, so the error branch is reached unless the
            // input list was empty.
            var fallleitungsFließwege = rohrFilterArgs.Fließwege.OfType<IDruckentwässerungsFließweg>()
                .Where(fw => fw.TeilstreckenInFließrichtung.Contains(teilstrecke)).ToArray();
            var einleitungsTyp = AnlaufDruckCalculator.BestimmeEinleitungsTypVonFallleitung(teilstrecke);

            var volumenstromQr = sollDaten.Volumenstrom.Value;

            foreach (var verfügbaresRohr in verfügbareRohre)
            {
                var mindestVolumenstromPlus20Prozent = AnlaufDruckCalculator.BerechneMindestVolumenstromPlus20Prozent(verfügbaresRohr, einleitungsTyp);

                if (fallleitungsFließwege.Any(fw => AnlaufDruckCalculator.IstAnlaufBedingungErfüllt(fw, volumenstromQr, mindestVolumenstromPlus20Prozent)))
                {
                    zulässigeVerfügbareRohre.Add(verfügbaresRohr);
                }
            }

            var anzahlRohre = zulässigeVerfügbareRohre.Count;
            // No reason is written when every pipe passes. With an empty input this comparison is
            // also false, so an empty array is returned without an exception.
            if (anzahlRohre < verfügbareRohre.Length)
            {
                if (anzahlRohre > 1)
                {
                    // The message names the Nennweite of the first and last kept pipes, so the
                    // range it shows follows the order of the incoming array.
                    teilstrecke.AuslegungsGründe
                               .AddGrundFürReduzierungAuf1Rohr(
                                                               DimensionierungsGrundlagen.Abwasser.GetAnlaufBedingungDruckentwässerungMulti(zulässigeVerfügbareRohre.First().Nennweite.ToString(), zulässigeVerfügbareRohre.Last().Nennweite.ToString()));
                }
                else if (anzahlRohre == 1)
                {
                    teilstrecke.AuslegungsGründe
                               .AddGrundFürReduzierungAuf1Rohr(
                                                               DimensionierungsGrundlagen.Abwasser.GetAnlaufBedingungDruckentwässerung1(zulässigeVerfügbareRohre.Single().Nennweite.ToString()));
                }
                else
                {
                    // The first input pipe is named in both the reason and the exception. The
                    // reason is added before the throw so that it stays on the section.
                    var kleinstesRohr = verfügbareRohre.First();

                    teilstrecke.AuslegungsGründe
                               .AddGrundFürReduzierungAuf1Rohr(
                                                               DimensionierungsGrundlagen.Abwasser
                                                                                   .GetGrundKeinRohrHältAnlaufBedingungEin(kleinstesRohr.Nennweite.ToString()));

                    throw new RohrFilterException(
                                           teilstrecke,
                                           kleinstesRohr,
                                           DitaTextFactory.AW_KeinRohrGenuegtAnlaufbedingung(
                                                                       kleinstesRohr.Nennweite.ToString()))
                          {
                              MessageLevel = Messages.Contracts.MessageLevel.Error
                          };
                }
            }

            return zulässigeVerfügbareRohre.ToArray();
        }
        #endregion
    }
}
