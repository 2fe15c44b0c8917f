/*
 * Segment of the one-pipe valve whose pressure loss comes from a Kv value supplied by a delegate;
 * the owning valve points that delegate at its bypass or heating-circuit Kv. BerechneDruckverlust
 * computes the loss from that Kv and the volume flow. It also caches the matching Zeta value,
 * which GetZetaWert returns afterwards.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Verteiler
{
    [Serializable]
    public class EinrohrVentilDruckverlustSegment : EinrohrVentilSegment, IEinzelWiderstandMitZetaWert
    {
        internal Func<KvWert> GetKvWert { get; set; }

        public EinrohrVentilDruckverlustSegment(Func<KvWert> getKvWert,
            AnschlussCollection anschlüsse) : base(anschlüsse)
        {
            GetKvWert = getKvWert;
        }

        private ZetaWert? _zetaWertVonKvWert;

        public DruckVerlust BerechneDruckverlust(IFluid fluid, Volumenstrom auslegungsVolumenstrom, Temperatur temperatur,
            Durchmesser innenDurchMesser,
            Fließrichtung teilstreckenFließrichtung)
        {
            // Cleared first so that a failed calculation leaves no Zeta value from an earlier
            // call.
            _zetaWertVonKvWert = null;
            var druckverlust = HydraulicCalculator.BerechneDruckverlust(GetKvWert(), auslegungsVolumenstrom);

            _zetaWertVonKvWert = HydraulicCalculator.BerechneZetaWert(GetKvWert(), innenDurchMesser);
            return druckverlust;
        }

        public ZetaWert GetZetaWert(Fließrichtung teilstreckenFließrichtung)
        {
            // Returns zero until BerechneDruckverlust has run at least once.
            return _zetaWertVonKvWert ?? ZetaWert.Zero;
        }
    }
}
