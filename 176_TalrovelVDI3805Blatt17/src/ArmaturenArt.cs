using System.ComponentModel.DataAnnotations;

namespace Talrovel.VDI3805.Blatt17
{
    /// <summary>
    /// Produktbeschreibung
    /// </summary>
    public enum ArmaturenArt
    {
        /// <summary>
        /// Absperrarmaturen
        /// </summary>
        [Display(Name = "Absperrarmaturen")]
        Absperrarmatur = 1,

        /// <summary>
        /// Regulierarmaturen (Drosselarmaturen)
        /// </summary>
        [Display(Name = "Regulierarmaturen (Drosselarmaturen)")]
        Drosselarmatur = 2,

        /// <summary>
        /// Entnahmearmaturen
        /// </summary>
        [Display(Name = "Entnahmearmaturen")]
        Entnahmearmatur = 3,

        /// <summary>
        /// Sicherungs- und Ringleitungsarmaturen
        /// </summary>
        [Display(Name = "Sicherungs- und Ringleitungsarmaturen")]
        Sicherungsarmatur = 4,

        /// <summary>
        /// Sicherheitsarmaturen
        /// </summary>
        [Display(Name = "Sicherheitsarmaturen")]
        Sicherheitsarmatur = 5,

        /// <summary>
        /// Stellarmaturen                
        /// </summary>
        [Display(Name = "Stellarmaturen")]
        Stellarmatur = 6,

        /// <summary>
        /// Mess- und Zähleinrichtungen
        /// </summary>
        [Display(Name = "Mess- und Zähleinrichtungen")]
        MessZaehleinrichtung = 7,

        /// <summary>
        /// Druckminderer
        /// </summary>
        [Display(Name = "Druckminderer")]
        Druckminderer = 8,

        /// <summary>
        /// Filterkombination, Filter und Schmutzfänger
        /// </summary>
        [Display(Name = "Filterkombination, Filter und Schmutzfänger")]
        Filter = 9,

        /// <summary>
        /// Wasseraufbereitungsarmaturen
        /// </summary>
        [Display(Name = "Wasseraufbereitungsarmaturen")]
        Wasseraufbereitungsarmaturen = 10,

        /// <summary>
        /// sonstige produktspezifische Ausführungen
        /// </summary>
        [Display(Name = "sonstige produktspezifische Ausführungen")]
        SonstigeAusführung = 999,
    }
}
