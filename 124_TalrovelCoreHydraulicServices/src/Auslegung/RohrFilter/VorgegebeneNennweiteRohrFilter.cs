/*
 * Narrows a Teilstrecke's candidate pipes to the one whose Nennweite equals its
 * FestgelegteNennweite, when one is set. On a match the list shrinks to that single pipe and the
 * reason is recorded on the Teilstrecke. With no match, it records a reason naming the best pipe
 * of at least that Nennweite and throws RohrFilterException carrying that pipe. Without a fixed
 * Nennweite, or with an empty list, the input is returned unchanged.
 */
using System.Linq;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter.Exceptions;
using static Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter
{
    public class VorgegebeneNennweiteRohrFilter : TeilstreckenRohrFilter
    {
        public const string Id = "VorgegebeneNennweiteRohrFilter";

        public override int Priority
        {
            get
            {
                return 1;
            }
        }

        public VorgegebeneNennweiteRohrFilter() : base(Id)
        {
        }

        protected override IRohr[] FiltereZulässigeRohre(IRohr[] verfügbareRohre, Teilstrecke teilstrecke, IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args)
        {
            IRohr[] zulässigeRohre = verfügbareRohre;
            // The Any check keeps an empty list away from the fallback search, so an empty input
            // comes back as it is.
            if (teilstrecke.Merkmale.FestgelegteNennweite.HasValue && verfügbareRohre.Any())
            {
                // Only the first pipe with an exactly equal Nennweite is kept, even if several
                // match.
                IRohr gefundenesVorgegebenesRohr = verfügbareRohre.FirstOrDefault(rohr => rohr.Nennweite == teilstrecke.Merkmale.FestgelegteNennweite);
                if (gefundenesVorgegebenesRohr == null)
                {
                    IRohr bestPossibleRohr = WähleAmBestenPassendesRohrMitNennweiteGrößerGleich(verfügbareRohre, teilstrecke.Merkmale.FestgelegteNennweite.Value, args);
                    // The reason is recorded before the throw, so it stays on the Teilstrecke even
                    // though the exception ends the filtering.
                    teilstrecke.AuslegungsGründe.AddGrundFürReduzierungAuf1Rohr(Shared.DimensionierungsGrundlagen.Hydraulic.GetGrundKeinRohrInFestgelegterNennweite($"{teilstrecke.Merkmale.FestgelegteNennweite}", $"{bestPossibleRohr.Nennweite}"));
                    throw new RohrFilterException(teilstrecke, bestPossibleRohr, DitaTextFactory.KeinRohrVerfuegbarInManuellFestgelegterNennweite($"{teilstrecke.Merkmale.FestgelegteNennweite}", $"{bestPossibleRohr.Nennweite}"));
                }
                else
                {
                    zulässigeRohre = new[] { gefundenesVorgegebenesRohr };
                    teilstrecke.AuslegungsGründe.AddGrundFürReduzierungAuf1Rohr(Shared.DimensionierungsGrundlagen.Hydraulic.FestgelegteNennweite);
                }
            }
            return zulässigeRohre;
        }
    }
}
