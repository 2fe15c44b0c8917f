/*
 * Models one segment of a distributor or hydraulic switch as a two-port component whose pressure
 * loss and content come from its parent. BerechneDruckverlust must run before GetZetaWert, since
 * it stores the zeta value that GetZetaWert returns.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile
{
    using System;
    using System.Linq;
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Common.Physics.Fluids;
    using Talrovel.Common.Physics.Hydraulics;
    using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;

    [Serializable]
    public abstract class VerteilerOderWeichenSegment
        : BauteilMitZweiAnschlüssen, IEinzelWiderstandMitZetaWert, IEinbauteilMitInhalt
    {
        /// <summary>
        /// Null until BerechneDruckverlust first runs.
        /// </summary>
        private ZetaWert? _zetaWert;

        public VerteilerOderWeichenSegment(
            IBauteilMitVerteilerProdukt parent,
            AnschlussCollection anschlüsse)
        {
            Anschlüsse = anschlüsse;
            ParentBauteil = parent;
        }

        public IBauteilMitVerteilerProdukt ParentBauteil { get; }

        /// <summary>
        /// False when either end is an external port whose node is missing or carries a medium
        /// other than heating water; internal ports never block the loss.
        /// </summary>
        public bool IstSegmentMitDruckverlust(Fließrichtung teilstreckenFließrichtung)
        {
            var eingangsAnschluss = GetEingangsAnschluss(teilstreckenFließrichtung);
            var ausgangsAnschluss = GetAnderenAnschluss(eingangsAnschluss);

            if (eingangsAnschluss.IstExternerAnschluss &&
                eingangsAnschluss.Node?.Medium != Talrovel.Common.Domaintypes.Hydraulik.Medium.Heizungswasser)
            {
                return false;
            }

            if (ausgangsAnschluss.IstExternerAnschluss &&
                ausgangsAnschluss.Node?.Medium != Talrovel.Common.Domaintypes.Hydraulik.Medium.Heizungswasser)
            {
                return false;
            }

            return true;
        }

        public DruckVerlust BerechneDruckverlust(
            IFluid fluid,
            Volumenstrom auslegungsVolumenstrom,
            Temperatur temperatur,
            Durchmesser innenDurchMesser,
            Fließrichtung teilstreckenFließrichtung)
        {
            // Reset first so a skipped segment reports zero zeta, not a value from an earlier
            // call.
            _zetaWert = ZetaWert.Zero;

            if (!IstSegmentMitDruckverlust(teilstreckenFließrichtung))
            {
                return DruckVerlust.Zero;
            }

            var kvWert = ParentBauteil.KvWert;

            if (kvWert == null)
            {
                return DruckVerlust.Zero;
            }

            // Zeta comes from Kv and inner diameter; the pressure loss comes from Kv and design
            // flow alone.
            _zetaWert = HydraulicCalculator.BerechneZetaWert(kvWert.Value, innenDurchMesser); 
        
            return HydraulicCalculator.BerechneDruckverlust(
                kvWert.Value,
                auslegungsVolumenstrom);
        }

        public ZetaWert GetZetaWert(Fließrichtung teilstreckenFließrichtung)
        {
            // Ignores the direction and returns what the last BerechneDruckverlust call stored.
            return _zetaWert!.Value;
        }

        /// <summary>
        /// Splits the product's content evenly across the parent's sub-components, e.g. 4 over 2
        /// gives 2 each; no product gives zero.
        /// </summary>
        public virtual Volumen Inhalt
            => (ParentBauteil.Produkt?.Inhalt / ParentBauteil.Unterbauteile.Count()) ?? Volumen.Zero;
    }
}
