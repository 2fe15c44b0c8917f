using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.VDI3805.Blatt20.Records
{
    /// <summary>
    /// Der Datensatz mit Satznummer 700 ist ein Kennsatz wie in VDI 3805, Blatt 1 definiert. Alle Datensätze aus VDI 3805, Blatt 20 werden mit dem Datensatz mit Satznummer 700 abgeschlossen.
    /// </summary>
    [VdiRecord(20, "700", "Kenngrößen (700)", "110", true, false)]
    public class Kenngrößen : Bauteildaten
    {
        /// <summary>
        /// Produktbezeichnung 
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(4, "Produktname", false)]
        public new string Produktname { get; set; }

        /// <summary>
        /// Netto-Masse. 
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(5, "Netto-Masse", false)]
        public double? NettoMasse { get; set; }

        /// <summary>
        /// Gibt eine Zeichenfolge zurück, anhand derer sich das Element identifizieren lässt.
        /// </summary>
        /// <returns>Element Identifizierungstext</returns>
        public override string ToString()
        {
            return $"{base.ToString()}-{this.Produktname}-{this.NettoMasse}";
        }
    }
}
