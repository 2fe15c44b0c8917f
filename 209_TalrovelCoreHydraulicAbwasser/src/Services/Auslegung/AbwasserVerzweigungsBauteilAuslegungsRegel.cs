/*
 * Refines the branch-fitting sizing rule for wastewater before falling back to the base
 * calculation. A through segment qualifies when it is a zero-length stack run whose pipe has a
 * SuperTube stack nominal size and is recognised as SuperTube, and when the branch is at least 70
 * and narrower than the stack. In that case the stack's nominal size becomes the minimum branch
 * size. The static check is internal so other classes in the assembly can reuse it.
 */
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Products;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung
{
    internal class AbwasserVerzweigungsBauteilAuslegungsRegel : VerzweigungsBauteilAuslegungsRegel
    {
        /// <summary>
        /// Injected recognition service, passed on to the static check for both through segments.
        /// </summary>
        private readonly ISuperTubeRohrfolgenErkennung _superTubeRohrfolgenErkennung;

        public AbwasserVerzweigungsBauteilAuslegungsRegel(IProductServices productServices, IMessageCollection messageCollection, 
            ISuperTubeRohrfolgenErkennung superTubeRohrfolgenErkennung)
            : base(productServices, messageCollection)
        {
            _superTubeRohrfolgenErkennung = superTubeRohrfolgenErkennung;
        }

        protected override double? TryGetMinimalerAbzweigDurchmesserInMillimeter(VerzweigungMit3Anschlüssen verzweigungsBauteil,
            VerzweigungsSegmentDetails segment1, VerzweigungsSegmentDetails segment2, VerzweigungsSegmentDetails segmentAbzweig)
        {
            var abzweigNennweite = segmentAbzweig.Teilstrecke.Rohr?.Nennweite;
            // Segment 2 is tried first; segment 1 is consulted only when segment 2 yields null.
            var minimalerAbzweigNennweite = TryGetMinimalenAbzweig(abzweigNennweite, segment2.Teilstrecke, _superTubeRohrfolgenErkennung)
                                            ?? TryGetMinimalenAbzweig(abzweigNennweite, segment1.Teilstrecke, _superTubeRohrfolgenErkennung);

            // The base calculation runs only when neither through segment qualifies.
            return minimalerAbzweigNennweite ?? base.TryGetMinimalerAbzweigDurchmesserInMillimeter(verzweigungsBauteil, segment1, segment2, segmentAbzweig);
        }

        /// <summary>
        /// Returns null unless every condition holds; a run without a pipe or a null branch size
        /// fails the pattern match at once.
        /// </summary>
        internal static double? TryGetMinimalenAbzweig(int? abzweigNennweite, Teilstrecke letzteFallleitung,
            ISuperTubeRohrfolgenErkennung superTubeRohrfolgenErkennung)
        {
            if (letzteFallleitung is
                {
                    Rohr: { } fallleitung
                }
                && letzteFallleitung.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Fallleitung
                && letzteFallleitung.Länge == Länge.Zero
                && fallleitung.HatSuperTubeFallleitungsNennweite()
                && abzweigNennweite is >= 70 and var abzweigNennweiteValue
                && abzweigNennweiteValue < fallleitung.Nennweite
                && superTubeRohrfolgenErkennung.IsSuperTubeTeilstrecke(letzteFallleitung)
                && letzteFallleitung.Bauteile.OfType<BottomTurnBackFlip>().FirstOrDefault()?.IsBackFlip == false)
            {
                return fallleitung.Nennweite;
            }

            return null;
        }
    }
}
