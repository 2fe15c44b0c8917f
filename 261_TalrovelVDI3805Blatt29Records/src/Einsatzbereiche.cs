namespace Talrovel.VDI3805.Blatt29.Records
{
    using Talrovel.VDI3805.Attributes;
    using Talrovel.VDI3805.Records;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Neutrale Beschreibung der Einsatzbereiche: 710.03
    /// </summary>
    [VdiRecord(29, "710.03", "Einsatzbereiche (710.03)", "700")]
    public class Einsatzbereiche : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Gets the parent record.
        /// </summary>
        /// <value>
        /// The parent record.
        /// </value>
        [Browsable(false)]
        public Produktelemetdaten ParentRecord { get; }

        /// <summary>
        /// Index Einsatzbereich
        /// </summary>
        [Category("Satzdaten")]
        [Description("s. Tabelle 5 (VDI 3805 Blatzt 29)")]
        [VdiDisplayName(3, "Index Einsatzbereich")]
        [VdiRequiredValue]
        public int? IndexEinsatzbereich { get; set; }

        /// <summary>
        /// Beschreibung Einsatzbereich
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Beschreibung Einsatzbereich")]
        public string BeschreibungEinsatzbereich { get; set; }

        /// <summary>
        /// Gibt eine Zeichenfolge zurück, die dieses Objekt darstellt.
        /// </summary>
        /// <returns>
        /// Eine Zeichenfolge, die dieses Objekt darstellt.
        /// </returns>
        public override string ToString()
        {
            return $"Einsatzbereiche {this.IndexEinsatzbereich}";
        }
    }
}
