/*
 * Removes pressure drainage pipes whose Nennweite is below a fixed minimum of 32; other section
 * types pass through unchanged. If pipes are removed, the result is a note when several remain, a
 * reduction reason when one remains, and a RohrFilterException when none do.
 */
using System.Linq;

using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Services;

using Talrovel.Core.Hydraulic.Shared;
namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.RohrFilter.Druckentwässerung
{
    public class MindestNennweitenRohrFilter :
        IAbwasserTeilstreckenRohrFilter
    {
        /// <summary>
        /// This single fixed minimum is used both by the filter test and by all three message
        /// texts.
        /// </summary>
        private readonly int _mindestNennweite = 32;

        #region IAbwasserTeilstreckenRohrFilter Members

        /// <inheritdoc/>
        public string Id => "MindestNennweitenRohrFilter";


        /// <inheritdoc/>
        public int Priority => 5;

        /// <inheritdoc/>
        public IRohr[] FiltereZulässigeAbwasserRohre(IRohr[] verfügbareRohre, Teilstrecke teilstrecke, IAbwasserRohrFilterArgs rohrFilterArgs)
        {
            if (!(teilstrecke is DruckentwässerungsTeilstrecke))
                return verfügbareRohre;

            // The test is inclusive. With sizes 25, 32 and 40, the pipes 32 and 40 stay and a note
            // is added; with sizes 20 and 25, none stay and the filter throws.
            var zulässigeVerfügbareRohre = verfügbareRohre
                .Where(verfügbaresRohr => verfügbaresRohr.Nennweite >= _mindestNennweite).ToArray();

            var anzahlRohre = zulässigeVerfügbareRohre.Length;
            // An empty input gives an empty result with no message or exception, because 0 is not
            // less than 0.
            if (anzahlRohre < verfügbareRohre.Length)
            {
                if (anzahlRohre > 1)
                {
                    teilstrecke.AuslegungsGründe
                               .AddHinweis(DimensionierungsGrundlagen.Abwasser.GetMindestNennweiteDruckentwässerung(_mindestNennweite.ToString()));
                }
                else if (anzahlRohre == 1)
                {
                    teilstrecke.AuslegungsGründe
                               .AddGrundFürReduzierungAuf1Rohr(DimensionierungsGrundlagen.Abwasser.GetMindestNennweiteDruckentwässerung(_mindestNennweite.ToString()));
                }
                else
                {
                    // The last input pipe's Nennweite is named in both the reason and the
                    // exception message, and that pipe is attached to the exception. The reason is
                    // added before the throw so that it remains on the section.
                    var grössteNennweite = verfügbareRohre.Last();

                    teilstrecke.AuslegungsGründe
                               .AddGrundFürReduzierungAuf1Rohr(DimensionierungsGrundlagen.Abwasser.GetKeinRohrMitMindestNennweite(
                                                                                                                                  _mindestNennweite.ToString(), grössteNennweite.Nennweite.ToString()));

                    throw new RohrFilterException(
                                           teilstrecke,
                                           grössteNennweite,
                                           DitaTextFactory.AW_KeinRohrMitNennweiteGroßGenug(_mindestNennweite.ToString(), grössteNennweite.Nennweite.ToString()));
                }
            }

            return zulässigeVerfügbareRohre;
        }
        #endregion
    }
}
