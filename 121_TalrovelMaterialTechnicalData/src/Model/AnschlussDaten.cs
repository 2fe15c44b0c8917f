namespace Talrovel.Material.TechnicalData.Model
{
    public class AnschlussDaten
    {
        public string FormKennung { get; set; }

        public string Verbindungsart { get; set; }

        /// <summary>
        /// A plain int with no nullable form, so a connection whose size was never set reads as 0.
        /// </summary>
        public int Nennweite { get; set; }

        public string Funktion { get; set; }

        /// <summary>
        /// Null means no Z measure was given.
        /// </summary>
        public double? ZMass { get; set; }
    }
}
