/*
 * Holds one endpoint's computed hydraulic state for a simulation result: part id, geodetic height,
 * pressure and volume flow are fixed at construction, while Volume can still be set afterwards.
 */
using System;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;

namespace Talrovel.Lorrivan.Simulation.Result
{
    [Serializable]
    public class EndpointResult : IEndpointResult
    {
        public EndpointResult(PartId id, Länge geodätischeHöhe, Druck druck, Volumenstrom volumenstrom)
        {
            Id = id;
            GeodätischeHöhe = geodätischeHöhe;
            Druck = druck;
            Volumenstrom = volumenstrom;
        }

        public PartId Id { get; }
        public Volumen Volume { get; set; }
        public Volumenstrom Volumenstrom { get; }
        public Länge GeodätischeHöhe { get; }
        public Druck Druck { get; }
        /// <summary>
        /// Flow pressure is the stored pressure minus the pressure equivalent of the geodetic
        /// height, recomputed on every read.
        /// </summary>
        public Druck Fließdruck => Druck - Druck.FromHeight(GeodätischeHöhe);

        public override string ToString()
        {
            // The summary shows height in metres to two decimals and pressure in hPa with no
            // decimals.
            return $"{nameof(EndpointResult)} Id='{Id}', " +
                   $"geod. Höhe={GeodätischeHöhe.InMeter:F2} m, " +
                   $"Druck={Druck.InHPa:F0} hPa";
        }
    }
}
