using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Validation;
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20.Records
{
    /// <summary>
    /// VDI-Satztyp 710.21.
    /// </summary>
    [VdiRecord(20, "710.21", "Temperaturfühler Positionen (710.21)", "710.02", false, false)]
    public class TemperaturfühlerPositionen : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Gibt den übergeordneten Datensatz des Typs Talrovel.VDI3805.Blatt20.Records.SpeicherNachEnv zurück.
        /// </summary>
        [Browsable(false)]
        public SpeicherNachEnv ParentRecord { get; }

        /// <summary>
        /// Gibt die Kennung für Fühlerart zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die Kennung für Fühlerart.</returns>
        [VdiDisplayName(3, "Kennung für Fühlerart", false)]
        [Category("Satzdaten")]
        [Description("1 = Kollektorkreis; 2 = Austritt Warmwasser; 3 = Eintritt Kaltwasser")]
        public int? KennungFürFühlerart { get; set; }

        /// <summary>
        /// Gibt die Höhe in Millimeter zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die Höhe in Millimeter.</returns>
        [VdiDisplayName(4, "Höhe", "mm", false)]
        [Category("Satzdaten")]
        [Description("gemessen ab Aufstellniveau/Fußboden für horizontale Ausrichtung und Oberkante Wasserraum für vertikale Ausrichtung")]
        public double? Höhe { get; set; }
    }
}
