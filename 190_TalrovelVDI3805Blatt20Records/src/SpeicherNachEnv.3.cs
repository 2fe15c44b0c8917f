using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Validation;
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20.Records
{
    /// <summary>
    /// VDI-Satztyp 710.02.
    /// </summary>
    [VdiRecord(20, "710.02", "Speicher (nach ENV 12977-3) (710.02)", "700", false, false)]
    public class SpeicherNachEnv : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Gibt den übergeordneten Datensatz des Typs Talrovel.VDI3805.Blatt20.Records.Kenngrößen zurück.
        /// </summary>
        [Browsable(false)]
        public Kenngrößen ParentRecord { get; }

        /// <summary>
        /// Gibt die Höhe des Wasserraums in Millimeter zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die Höhe des Wasserraums in Millimeter.</returns>
        [VdiDisplayName(3, "Höhe Wasserraum", "mm", false)]
        [Category("Satzdaten")]
        [Description("gemessen ab Unterkannte Wasserraum")]
        public double? HöheWasserraum { get; set; }

        /// <summary>
        /// Gibt das effektive Volumen in Kubikmeter zurück oder legt diese fest.
        /// </summary>
        /// <returns>Das effektive Volumen in Kubikmeter.</returns>
        [VdiDisplayName(4, "Effektives Volumen", "m³", false)]
        [Category("Satzdaten")]
        public double? EffektivesVolumen { get; set; }

        /// <summary>
        /// Gibt die effektive Wasserkapazität in Kilowattstunde pro Kubikmeter zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die effektive Wasserkapazität in Kilowattstunde pro Kubikmeter.</returns>
        [VdiDisplayName(5, "Effektive Wasserkapazität", "kWh/m³", false)]
        [Category("Satzdaten")]
        public double? EffektiveWasserkapazität { get; set; }

        /// <summary>
        /// Gibt die Höhe des Anschlusses Einlass in Millimeter zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die Höhe des Anschlusses Einlass in Millimeter.</returns>
        [VdiDisplayName(6, "Höhe Anschluss Einlass", "mm", false)]
        [Category("Satzdaten")]
        public double? HöheAnschlussEinlass { get; set; }

        /// <summary>
        /// Gibt die Höhe des Anschluss Auslass in Millimeter zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die Höhe des Anschluss Auslass in Millimeter.</returns>
        [VdiDisplayName(7, "Höhe Anschluss Auslass", "mm", false)]
        [Category("Satzdaten")]
        public double? HöheAnschlussAuslass { get; set; }

        /// <summary>
        /// Gibt den Wärmeverlust des Speichers in Kilowattstunde pro Tag zurück oder legt diese fest.
        /// </summary>
        /// <returns>Den Wärmeverlust des Speichers in Kilowattstunde pro Tag.</returns>
        [VdiDisplayName(8, "Wärmeverlust des Speichers", "kWh/d", false)]
        [Category("Satzdaten")]
        public double? WärmeverlustDesSpeichers { get; set; }

        /// <summary>
        /// Gibt den Kennwert für thermische Schichtung während Stand-by zurück oder legt diesen fest.
        /// </summary>
        /// <returns>Den Kennwert für thermische Schichtung während Stand-by.</returns>
        [VdiDisplayName(9, "Kennwert für thermische Schichtung", false)]
        [Category("Satzdaten")]
        [Description("während Stand-by")]
        public double? KennwertFürThermischeSchichtungStandBy { get; set; }

        /// <summary>
        /// Gibt den Kennwert für thermische Schichtung während der direkten Entladung zurück oder legt diesen fest.
        /// </summary>
        /// <returns>Den Kennwert für thermische Schichtung während der direkten Entladung.</returns>
        [VdiDisplayName(10, "Kennwert für thermische Schichtung", false)]
        [Category("Satzdaten")]
        [Description("während der direkten Entladung")]
        public double? KennwertFürThermischeSchichtungEntladung { get; set; }

        /// <summary>
        /// Gibt den Zusatzkennwert in Abhängigkeit vom Entnahmevolumenstrom für thermische Schichtung zurück oder legt diesen fest.
        /// </summary>
        /// <returns>Der Zusatzkennwert in Abhängigkeit vom Entnahmevolumenstrom für thermische Schichtung.</returns>
        [VdiDisplayName(11, "Zusatzkennwert in Abhängigkeit vom Entnahmevolumenstrom für thermische Schichtung", false)]
        [Category("Satzdaten")]
        public double? ZusatzkennwertInAbhängigkeitVomEntnahmevolumenstromFürThermischeSchichtung { get; set; }
    }
}
