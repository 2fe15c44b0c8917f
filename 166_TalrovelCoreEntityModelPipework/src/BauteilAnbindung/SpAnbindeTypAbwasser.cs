using System.ComponentModel;

namespace Talrovel.Core.EntityModel.Pipework.BauteilAnbindung
{
    /// <summary>
    /// Anbindungstypen für AW
    /// </summary>
    public enum SpAnbindeTypAbwasser
    {
        /// <summary>
        /// Einfaches Fasen
        /// </summary>
        [Description("Fasen 45°")]
        Fasen45,
        /// <summary>
        /// Keine Anbindung am Sanitär
        /// </summary>
        [Description("Keine Anbindung")]
        KeineAnbindung,
    }
}
