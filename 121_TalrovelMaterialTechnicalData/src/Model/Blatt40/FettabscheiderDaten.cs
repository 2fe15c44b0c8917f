/*
 * Holds one grease separator product: its nominal size, installation and material text, sludge
 * trap, grease store and total volumes, and its inlet, outlet and ventilation connections.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt40
{
    using Talrovel.Common.Domaintypes.Geometrie;

    public class FettabscheiderDaten : ProduktDaten
    {
        public double NenngrößeNs { get; set; }

        public string Aufstellung { get; set; }

        public string Material { get; set; }

        /// <summary>
        /// The partial volumes here and below are nullable, while GesamtInhalt is not, so the total
        /// always has a value.
        /// </summary>
        public Volumen? SchlammfangInhalt { get; set; }

        public Volumen? FettspeicherInhalt { get; set; }

        public Volumen GesamtInhalt { get; set; }

        /// <summary>
        /// Inlet and outlet both start as empty connection objects that can be filled in place.
        /// Ventilation has no initializer and stays null when a product has none.
        /// </summary>
        public AnschlussDaten Zulauf { get; set; } = new AnschlussDaten();

        public AnschlussDaten Ablauf { get; set; } = new AnschlussDaten();

        public AnschlussDaten Lüftung { get; set; }
    }
}
