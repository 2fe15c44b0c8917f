/*
 * Pipe network curve whose pressure loss grows with the square of the flow, scaled from one
 * reference point.
 */
namespace Talrovel.KTS.Kennlinien
{
    using System;
    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Common.Physics.Kennlinien;

    public class RohrnetzKennlinie : Kennlinie
    {
        private readonly Volumenstrom _referenzVolumenstrom;
        private readonly Druck _referenzDruckverlust;
        
        public RohrnetzKennlinie(Volumenstrom rohrnetzVolumenstrom, Druck rohrnetzDruckverlust, Volumenstrom minVolumenstrom, Volumenstrom maxVolumenstrom)
        {
            this._referenzVolumenstrom = rohrnetzVolumenstrom;
            this._referenzDruckverlust = rohrnetzDruckverlust;
            // The range bounds are stored in SI base units, the same units the curve function
            // takes.
            this.XMin = minVolumenstrom.InSiBasisEinheiten;
            this.XMax = maxVolumenstrom.InSiBasisEinheiten;
            // Loss is the reference loss times (x / reference flow) squared. With 0.001 m³/s at
            // 10000 Pa, a flow of 0.002 m³/s gives 40000 Pa; a zero reference flow yields Infinity
            // or NaN.
            this.ErzeugendeFunktion = (x) => (_referenzDruckverlust.InSiBasisEinheiten * Math.Pow(x / _referenzVolumenstrom.InSiBasisEinheiten, 2));
        }

        public Druck BerechneDruckverlust(Volumenstrom volumenstrom)
        {
            return new Druck(this.ErzeugendeFunktion(volumenstrom.InSiBasisEinheiten));
        }
    }
}
