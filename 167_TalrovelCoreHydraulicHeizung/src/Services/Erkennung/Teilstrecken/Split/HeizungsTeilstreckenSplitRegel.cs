/*
 * Connects the heating split rules to the generic TeilstreckenSplitRegel. It supplies a
 * HeizungsFließwegSplitRegel and builds each GesamtFließweg with an id suffix derived from its own
 * Teilstrecken.
 */
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.Fließwege;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung.Split;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.Teilstrecken.Split
{
    public class HeizungsTeilstreckenSplitRegel : TeilstreckenSplitRegel<HeizungsFließwegSplitRegel>
    {
        /// <summary>
        /// Each instance creates its own HeizungsFließwegSplitRegel.
        /// </summary>
        public HeizungsTeilstreckenSplitRegel(IMessageCollection messageCollection)
            : base(new HeizungsFließwegSplitRegel(), messageCollection)
        {
        }

        public override GesamtFließweg ErzeugeGesamtFließweg(System.Collections.Generic.IEnumerable<Teilstrecke> teilstrecken, string suffix)
        {
            // Materialised once, so the suffix computation and the base call see the same array.
            // The suffix handed to the base comes from
            // HeizungsFließwegeErkennungsRegel.TryCreateFließwegIdSuffix.
            var teilstreckenArray = teilstrecken as Teilstrecke[] ?? teilstrecken.ToArray();
            var gesamtFließweg = base.ErzeugeGesamtFließweg(teilstreckenArray,
                HeizungsFließwegeErkennungsRegel.TryCreateFließwegIdSuffix(
                    teilstreckenArray));

            return gesamtFließweg;
        }
    }
}
