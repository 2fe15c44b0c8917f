/*
 * Overrides the section factory of the fluid flow-path split rule so that sections created when a
 * flow path is split are TrinkwasserTeilstrecke instances, which the drinking-water services cast
 * to.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Fluid.Services.TeilstreckenErkennung.Split;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Teilstrecken.Split
{
    public class TrinkwasserFließwegSplitRegel : FluidFließwegSplitRegel
    {
        public override Teilstrecke CreateTeilstrecke(
            Einbauteil[] einbauteile, 
            Medium medium, 
            Anschluss eingangVonBauteilAnStartNode, 
            Anschluss ausgangVonBauteilAnStartNode, 
            Anschluss eingangVonBauteilAnEndNode, 
            Anschluss ausgangVonBauteilAnEndNode, 
            string idVonVorgängerTeilstrecke)
        {
            // All arguments are passed through unchanged and in the same order, including the id
            // of the preceding section.
            return new TrinkwasserTeilstrecke(
                einbauteile,
                medium,
                eingangVonBauteilAnStartNode,
                ausgangVonBauteilAnStartNode,
                eingangVonBauteilAnEndNode,
                ausgangVonBauteilAnEndNode,
                idVonVorgängerTeilstrecke);
        }
    }
}
