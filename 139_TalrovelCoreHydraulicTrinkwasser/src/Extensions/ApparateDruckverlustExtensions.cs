/*
 * Decides whether a pressure-loss component counts as a house connection line or a house water
 * meter; a connection line always counts, and the pipe section matters only for meters.
 */
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Hausanschluss;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Extensions
{
    public static class ApparateDruckverlustExtensions
    {
        public static bool IstHausanschlussZählerOderLeitung(this IApparateDruckverlust rohrnetzBauteil, Core.Hydraulic.Teilstrecken.Teilstrecke teilstrecke)
        {
            if (rohrnetzBauteil is HausanschlussLeitung)
            {
                return true;
            }
            if (rohrnetzBauteil is Wasserzähler)
            {
                // A meter counts only on a drinking-water section; a section with no type set
                // gives null here, which is not equal to true, so the result is false.
                return teilstrecke.Merkmale.TeilstreckenTyp?.IsTrinkwasser() == true;
            }

            return false;
        }
    }
}
