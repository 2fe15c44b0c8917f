/*
 * Declares the characteristics record of Blatt 20 as a Bauteildaten subtype. Its nullable fields
 * sit at VdiDisplayName positions 4 to 9 and are grouped under the Satzdaten category, and
 * ToString renders exactly that category as text through the shared field-listing helper.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Interfaces;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20.Records
{
    [VdiRecord(20, "700", "Kenngrößen (700)", "110", true, false)]
    public class Kenngrößen : Bauteildaten
    {
        #region PropertiesSatzdaten
        [VdiDisplayName(4, "Produktname", indexed: false)]
        [Category("Satzdaten")]
        public string Produktname { get; set; }

        [VdiDisplayName(5, "Netto-Masse", "kg", indexed: false)]
        [Category("Satzdaten")]
        public double? NettoMasse { get; set; }

        /// <summary>
        /// The class is held as a bare integer code, so a stored 7 reads as class A on the scale
        /// below; no setter checks that the value lies between 1 and 9.
        /// </summary>
        [VdiDisplayName(6, "Klasse Warmwasserbereitungs-Energieeffizienz", indexed: false)]
        [Category("Satzdaten")]
        [Description("Nach ErP-/Labelling Richtlinie 1 = G, 2 = F, 3 = E, 4 = D, 5 = C, 6 = B, 7 = A, 8 = A +, 9 = A++")]
        public int? KlasseWarmwasserbereitungsEnergieeffizienz { get; set; }

        [VdiDisplayName(7, "Warmhalteverlust S", "W", indexed: false)]
        [Category("Satzdaten")]
        [Description("Nach Erp-Richtlinie LOT 2.")]
        public double? WarmhalteverlustS { get; set; }

        [VdiDisplayName(8, "Nichtsolares Volumen (Vbu)", "l", indexed: false)]
        [Description("Nach ErP-Richtlinie LOT 2 für Solarspeicher")]
        [Category("Satzdaten")]
        public double? NichtsolaresVolumen { get; set; }

        [VdiDisplayName(9, "Spez. Warmhalteverlust (psbsol)", "W/K", indexed: false)]
        [Category("Satzdaten")]
        [Description("Nach ErP-Richtlinie LOT 2.")]
        public double? SpezWarmhalteverlust { get; set; }

        #endregion PropertiesSatzdaten

        public override string ToString()
        {
            // Only members in the Satzdaten category are listed, and for each one the lambda joins
            // the attribute's Name, the member name and the value with ": ".
            return Vdi3805FieldAttribute.ListStringRecordOrFields(this, "Satzdaten", (attribute, name, value) => attribute.Name + ": " + name + ": " + value);
        }

    }
}
