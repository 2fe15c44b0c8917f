using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.VDIErweiterungen.Model.Blatt29;

namespace Talrovel.Material.TechnicalData.Model.Blatt29
{
    /// <summary>
    /// Formstück-Daten
    /// </summary>
    public class FormstückDaten : ProduktDaten
    {
        /// <summary>
        /// One-side connection point 
        /// </summary>
        public AnschlussDaten Anschluss1 { get; set; }

        /// <summary>
        /// Other-side connection point
        /// </summary>
        public AnschlussDaten Anschluss2 { get; set; }

        /// <summary>
        /// Kurzzeichen nach DIN 3805 Blatt 29
        /// </summary>
        public string KurzZeichen { get; set; }

        /// <summary>
        /// Zetawert
        /// </summary>
        public ZetaWert ZetaWert { get; set; }

        /// <summary>
        /// Formstück-Typ
        /// </summary>
        public int? Typ { get; set; }

        /// <summary>
        /// Formstück-Zusatzinformation
        /// </summary>
        public FormstückZusatz? FormstückZusatz { get; set; }

        /// <summary>
        /// Kraftschlüssige Verbindung möglich?
        /// </summary>
        public bool? Kraftschlüssig { get; set; }

        /// <summary>
        /// True only when KurzZeichen is neither null nor empty; a whitespace-only value still
        /// counts as having VDI data.
        /// </summary>
        public bool WithVdiData => !string.IsNullOrEmpty(KurzZeichen);

        /// <summary>
        /// Gibt an, ob das Formstück eine Verbindung mit den vordefinierten Erweiterungsdaten hat
        /// </summary>
        public bool WidthErweiterungsDaten =>
            FormstückZusatz != null
            || Kraftschlüssig != null;
    }
}
