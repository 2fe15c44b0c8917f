/*
 * Holds one backflow stop product: its nominal size, whether it suits wastewater containing
 * sewage, its flap count and its inlet and outlet connections.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt35
{
    using System;

    [Serializable]
    public class RückstauverschlussDaten : ProduktDaten
    {
        public int Nennweite { get; set; }

        public bool Fäkalienhaltig { get; set; }

        public int AnzahlKlappen { get; set; }

        /// <summary>
        /// Both connections default to null, since neither has an initializer.
        /// </summary>
        public AnschlussDaten Eingang { get; set; }

        public AnschlussDaten Ausgang { get; set; }
    }
}
