/*
 * Drinking-water pipe section built on FluidTeilstrecke. It passes its built-in parts, medium,
 * boundary connections and predecessor id to the base along with a new TeilstreckenMerkmale. On
 * top of that it sums the pressure loss of its flow-divider passages, carries a pressure-zone id,
 * and picks its design operating case from the medium.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse.Marker;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken
{
    [Serializable]
    public class TrinkwasserTeilstrecke : FluidTeilstrecke
    {
        public TrinkwasserTeilstrecke(Einbauteil[] einbauteile, Medium medium, Anschluss eingangVonBauteilAnStartNode, Anschluss ausgangVonBauteilAnStartNode, Anschluss eingangVonBauteilAnEndNode, Anschluss ausgangVonBauteilAnEndNode, string idVonVorgängerTeilstrecke) :
            base(einbauteile, medium, eingangVonBauteilAnStartNode, ausgangVonBauteilAnStartNode, eingangVonBauteilAnEndNode, ausgangVonBauteilAnEndNode, idVonVorgängerTeilstrecke, new TeilstreckenMerkmale())
        { }

        /// <summary>
        /// Only null is rejected, and any non-null TeilstreckenMerkmale passes this check.
        /// </summary>
        protected override void CheckMerkmaleType(TeilstreckenMerkmale merkmale)
        {
            if (merkmale == null)
                throw new ArgumentException("Der Typ der TeilstreckenMerkmale passt nicht zur TrinkwasserTeilstrecke.", "merkmale");
        }

        public DruckVerlust GetDruckVerlustAusStrömungsteilern(IFluid fluid, Temperatur temperatur, Volumenstrom volumenstrom, Fließrichtung fließrichtung)
        {
            // Each IStrömungsteilerDurchgang part is cast to IEinzelWiderstand, which throws if it
            // does not implement that interface, and is evaluated at the pipe's inner diameter.
            // For example, passages with losses of 50 Pa and 30 Pa give 80 Pa.
            return Einbauteile.OfType<IStrömungsteilerDurchgang>().Select(b => ((Hydraulic.Bauteile.Einbauteile.IEinzelWiderstand)b).BerechneDruckverlust(fluid, volumenstrom, temperatur, Rohr.Innendurchmesser, fließrichtung)).Sum();
        }

        /// <summary>
        /// This is a plain settable id, and the section itself never assigns or checks it.
        /// </summary>
        public string DruckstufenId { get; set; }

        /// <summary>
        /// A circulation return is sized for the circulation it carries, so its design case is
        /// that circulation case; every other section keeps the draw-off design case.
        /// </summary>
        public override BetriebsFall AuslegungsBetriebsFall => Medium switch
        {
            Common.Domaintypes.Hydraulik.Medium.PWH_C => BetriebsFall.PwhZirkulation,
            Common.Domaintypes.Hydraulik.Medium.KaltwasserZirkulation => BetriebsFall.PwcZirkulation,
            _ => base.AuslegungsBetriebsFall
        };
    }
}
