/*
 * Defines the type 700 record of Blatt 20. It extends the Blatt01.Bauteildaten record with product
 * name, mass, energy-efficiency class and loss values. The storage records 710.01 to 710.03 name
 * "700" as their fourth VdiRecord argument and reach this object through their ParentRecord casts.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;

namespace Talrovel.VDI3805.Blatt20.Records
{
    [VdiRecord(20, "700", "Kenngrößen (700)", "110", true, false)]
    public class Kenngrößen : Blatt01.Bauteildaten
    {
        public Kenngrößen(Vdi3805Library vdi3805Library,
            string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Category("Satzdaten")]
        [VdiDisplayName(04, "Produktname")]
        public string Produktname { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(05, "Netto-Masse", "kg")]
        public double? NettoMasse { get; set; }

        /// <summary>
        /// The class is stored as an integer code, not a letter. By the description, 7 reads as A
        /// and 1 as G, so the scale runs upward from worst to best.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(06, "Klasse Warmwasserbereitungs-Energieeffizienz")]
        [Description(
            "Nach ErP-/Labelling Richtlinie 1 = G, 2 = F, 3 = E," +
            " 4 = D, 5 = C, 6 = B, 7 = A, 8 = A +, 9 = A++")]
        public int? KlasseWarmwasserbereitungsEnergieeffizienz { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(07, "Warmhalteverlust S", "W")]
        [Description(
            "Nach Erp-Richtlinie LOT 2.")]
        public double? WarmhalteverlustS { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(08, "Nichtsolares Volumen (Vbu)", "l")]
        [Description(
            "Nach ErP-Richtlinie LOT 2 für Solarspeicher")]
        public double? NichtsolaresVolumen { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(09, "Spez. Warmhalteverlust (psbsol)", "W/K")]
        [Description(
            "Nach ErP-Richtlinie LOT 2.")]
        public double? SpezWarmhalteverlust { get; set; }

        /// <summary>
        /// Produktname is used only when it has text; a null or "" name falls back to the base
        /// text.
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrEmpty(Produktname))
                return Produktname;

            return base.ToString();
        }
    }
}
