using System.ComponentModel;

namespace Talrovel.Core.EntityModel.Pipework.BauteilAnbindung
{
    /// <summary>
    /// Anbindungstypen für TW.
    /// </summary>
    public enum SpAnbindeTypTrinkwasser
    {
        /// <summary>
        /// Stichleitung
        /// </summary>
        [Description("Stichleitung")]
        Stichleitung,
        /// <summary>
        /// T-Stück Durchgang
        /// </summary>
        [Description("T-Stück Durchgang")]
        TstückDurchgang,
        /// <summary>
        /// T-Stück Abgang
        /// </summary>
        [Description("T-Stück Abgang")]
        TstückAbgang,
        /// <summary>
        /// Doppelwandscheibe
        /// </summary>
        [Description("Doppelwandscheibe")]
        Doppelwandscheibe,
        /// <summary>
        /// Thermotrenner
        /// </summary>
        [Description("Thermotrenner")]
        Thermotrenner,
        /// <summary>
        /// Keine Anbindung an Sanitär.
        /// </summary>
        [Description("Keine Anbindung")]
        KeineAnbindung
    }
}
