/*
 * Defines the 700 characteristic record of sheet 20, placed under a 110 record. It extends the
 * common Bauteildaten fields with positions 4 to 9: product name, mass and ErP energy data. Its
 * ToString puts the product name in front of the base text.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt20.Records
{
    [VdiRecord(20, "700", "Kenngrößen (700)", "110", true)]
    public class Kenngrößen : Bauteildaten
    {
        [VdiDisplayName(4, "Produktname")]
        [Category("Satzdaten")]
        public string Produktname { get; set; }
        [VdiDisplayName(5, "Netto-Masse", "kg")]
        [Category("Satzdaten")]
        public double? NettoMasse { get; set; }
        /// <summary>
        /// The class is stored as an integer code following the mapping in the description, so 7
        /// means A and 9 means A++.
        /// </summary>
        [VdiDisplayName(6, "Klasse Warmwasserbereitungs-Energieeffizienz")]
        [Category("Satzdaten")]
        [Description("Nach ErP-/Labelling Richtlinie 1 = G, 2 = F, 3 = E, 4 = D, 5 = C, 6 = B, 7 = A, 8 = A +, 9 = A++")]
        public int? KlasseWarmwasserbereitungsEnergieeffizienz { get; set; }
        [VdiDisplayName(7, "Warmhalteverlust S", "W")]
        [Category("Satzdaten")]
        [Description("Nach Erp-Richtlinie LOT 2.")]
        public double? WarmhalteverlustS { get; set; }
        [VdiDisplayName(8, "Nichtsolares Volumen (Vbu)", "l")]
        [Category("Satzdaten")]
        [Description("Nach ErP-Richtlinie LOT 2 für Solarspeicher")]
        public double? NichtsolaresVolumen { get; set; }
        [VdiDisplayName(9, "Spez. Warmhalteverlust (psbsol)", "W/K")]
        [Category("Satzdaten")]
        [Description("Nach ErP-Richtlinie LOT 2.")]
        public double? SpezWarmhalteverlust { get; set; }
        public override string ToString()
        {
            // A null or empty name adds nothing. Otherwise a space follows the name, so the name
            // "X" gives "X " followed by the base text.
            return (string.IsNullOrEmpty(Produktname) ? "" : Produktname + " ") + base.ToString();
        }
    }
}
