namespace Talrovel.KTS.Kennlinien
{
    using System;
    using Talrovel.DomainTypes;
    using Talrovel.Physics.Kennlinien;

    public class RohrnetzKennlinie : Kennlinie
    {
        private readonly Volumenstrom _referenzVolumenstrom;
        private readonly Druck _referenzDruckverlust;
        
        public RohrnetzKennlinie(Volumenstrom rohrnetzVolumenstrom, Druck rohrnetzDruckverlust, Volumenstrom minVolumenstrom, Volumenstrom maxVolumenstrom)
        {
            this._referenzVolumenstrom = rohrnetzVolumenstrom;
            this._referenzDruckverlust = rohrnetzDruckverlust;
            this.XMin = minVolumenstrom.Value;
            this.XMax = maxVolumenstrom.Value;
            this.ErzeugendeFunktion = (x) => (_referenzDruckverlust.Value * Math.Pow(x / _referenzVolumenstrom.Value, 2));
        }

        public Druck BerechneDruckverlust(Volumenstrom volumenstrom)
        {
            return new Druck(this.ErzeugendeFunktion(volumenstrom.Value));
        }
    }
}
