namespace Talrovel.VDI3805.Blatt45.Records
{
    using Attributes;
    using Talrovel.VDI3805.Enums;
    using Talrovel.VDI3805.Records;
    using System.ComponentModel;

    /// <summary>
    /// Satzart 710.08
    /// </summary>
    [VdiRecord(45, "710.08", "Badewanne (710.08)", "700")]
    public class Badewanne : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Eindeutige Identifikation der Wannenart
        /// <para>Werte: "1 = Freistehend Badewanne; 2 = Einbauwanne; 3 = Schürzenwanne; 4 = Stufenwanne" </para>
        /// </summary>
        [VdiDisplayName(3, "Wannenart")]
        [Category("Satzdaten")]
        [Description("1 = Freistehend Badewanne; 2 = Einbauwanne; 3 = Schürzenwanne; 4 = Stufenwanne")]
        public int? Wannenart
        {
            get;
            set;
        }

        /// <summary>
        /// Anzahl der zulässigen Personen
        /// <para>Werte: "1 = Einsitzer; 2 = Zweisitzer; Unbesetzt, falls nicht zutreffend" </para>
        /// </summary>

        [VdiDisplayName(4, "Wanne Anzahl Person", "cm")]
        [Category("Satzdaten")]
        [Description("1 = Einsitzer; 2 = Zweisitzer; Unbesetzt, falls nicht zutreffend")]
        public double? WanneAnzahlPerson
        {
            get;
            set;
        }

        /// <summary>
        /// Länge der Schürze
        /// <para>Einheit: cm</para>
        /// </summary>

        [VdiDisplayName(5, "Schenkellänge", "cm")]
        [Category("Satzdaten")]
        public double? Schenkellänge
        {
            get;
            set;
        }

        /// <summary>
        /// Höhe (z-Richtung) des Körpers ab, Boden der Badewanne
        /// <para>Einheit: cm</para>
        /// </summary>

        [VdiDisplayName(6, "Wannentiefe", "cm")]
        [Category("Satzdaten")]
        public double? Wannentiefe
        {
            get;
            set;
        }

        /// <summary>
        /// Breite des Randes
        /// <para>Einheit: cm</para>
        /// </summary>

        [VdiDisplayName(7, "Randbreite", "cm")]
        [Category("Satzdaten")]
        public double? Randbreite
        {
            get;
            set;
        }

        /// <summary>
        /// Angegebener Inhalt der Wanne bis zum Überlauf
        /// <para>Einheit: l</para>
        /// </summary>

        [VdiDisplayName(8, "Nutzinhalt", "l")]
        [Category("Satzdaten")]
        public double? Nutzinhalt
        {
            get;
            set;
        }

        /// <summary>
        /// Inhalt für Haltbarkeitsprüfung
        /// <para>Einheit: l</para>
        /// </summary>

        [VdiDisplayName(9, "Wasserinhalt", "l")]
        [Category("Satzdaten")]
        public double? Wasserinhalt
        {
            get;
            set;
        }

        /// <summary>
        /// Eindeutige Identifikation ob ein Wasseranschluss verfügbar ist 
        /// <para>Werte: "1 = mit Wasseranschluss; 2 = ohne Wasseranschluss; Unbesetzt, falls nicht zutreffend" </para>
        /// </summary>

        [VdiDisplayName(10, "Ab- und Überlaufgarnitur")]
        [Category("Satzdaten")]
        [Description("1 = mit Wasseranschluss; 2 = ohne Wasseranschluss; Unbesetzt, falls nicht zutreffend")]
        public int? Ab
        {
            get;
            set;
        }

        /// <summary>
        /// Eindeutige Identifikation ob ein  Ventilstopfen  ein Exzenter der Öffnungsvariante des Ablaufventils vorliegt
        /// <para>Werte: "1 = Ventilstopfen; 2 = Exzenter; Unbesetzt, falls nicht zutreffend" </para>
        /// </summary>

        [VdiDisplayName(11, "Öffnungsvariante Ablaufventil")]
        [Category("Satzdaten")]
        [Description("1 = Ventilstopfen; 2 = Exzenter; Unbesetzt, falls nicht zutreffend")]
        public int? ÖffnungsvarianteAblaufventil
        {
            get;
            set;
        }

        /// <summary>
        /// Eindeutige Identifikation ob eine Schürze am Produkt montierbar ist
        /// <para>Werte: "0 = nein; 1 = ja" </para>
        /// </summary>

        [VdiDisplayName(12, "mit Schürze")]
        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? MitSchürze
        {
            get;
            set;
        }

        /// <summary>
        /// "Eindeutige Identifikation, ob eine Vollintegrale Befahrbarkeit (Duschzone) verfügbar ist"
        /// <para>Werte: "0 = nein;1 = ja" </para>
        /// </summary>

        [VdiDisplayName(13, "mit Duschzone")]
        [Category("Satzdaten")]
        [Description("0 = nein;1 = ja")]
        public int? MitDuschzone
        {
            get;
            set;
        }
    }
}
