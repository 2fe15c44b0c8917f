namespace Talrovel.VDI3805.Blatt45
{
    using System.ComponentModel;

    /// <summary>
    /// Typen von Sanitärobjekten.
    /// <see href="https://gs1.de/files/datenstandards/vdi_3805/Dokumentation%20Teil%204_5.pdf">Seite 3</see>
    /// </summary>
    public enum SanitärObjektTyp
    {
        /// <summary>
        /// Waschtisch.
        /// </summary>
        [Description("Waschtisch")]
        Waschtisch = 1,

        /// <summary>
        /// Handwaschbecken.
        /// </summary>
        [Description("Handwaschbecken")]
        Handwaschbecken = 2,

        /// <summary>
        /// Waschrinnen (Reihenwaschanlage).
        /// </summary>
        [Description("Waschrinnen (Reihenwaschanlage)")]
        Waschrinnen = 3,

        /// <summary>
        /// Ausgussbecken.
        /// </summary>
        [Description("Ausgussbecken")]
        Ausgussbecken = 4,

        /// <summary>
        /// WC (Wasserklosett).
        /// </summary>
        [Description("WC")]
        WC = 5,

        /// <summary>
        /// Urinal.
        /// </summary>
        [Description("Urinal")]
        Urinal = 6,

        /// <summary>
        /// Bidet.
        /// </summary>
        [Description("Bidet")]
        Bidet = 7,

        /// <summary>
        /// Duschwanne.
        /// </summary>
        [Description("Duschwanne")]
        Duschwanne = 8,

        /// <summary>
        /// Ablauf (Punktablauf), Rinne (Linienablauf).
        /// </summary>
        [Description("Ablauf (Punktablauf), Rinne (Linienablauf)")]
        AblaufRinne = 9,

        /// <summary>
        /// Badewanne.
        /// </summary>
        [Description("Badewanne")]
        Badewanne = 10,

        /// <summary>
        /// Spülstein.
        /// </summary>
        [Description("Spülstein")]
        Spülstein = 11,

        /// <summary>
        /// Ablage (Ablagetyp).
        /// </summary>
        [Description("Ablage")]
        Ablage = 12,

        /// <summary>
        /// Sondermodell (Fußbadewanne, Waschbütte, Speibecken usw.).
        /// </summary>
        [Description("Sondermodell (Fußbadewanne, Waschbütte, Speibecken)")]
        Sondermodell = 13,

        /// <summary>
        /// sonstige produktspezifische Ausführungen.
        /// </summary>
        [Description("sonstige produktspezifische Ausführungen")]
        Sonstige = 100,
    }
}
