using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Validation;
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20.Records
{
    /// <summary>
    /// VDI-Satztyp 710.10.
    /// </summary>
    [VdiRecord(20, "710.10", "Elektro-Warmwasserspeicher (710.10)", "700", false, false)]
    public class ElektroWarmwasserspeicher : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Gibt den übergeordneten Datensatz des Typs Talrovel.VDI3805.Blatt20.Records.Kenngrößen zurück.
        /// </summary>
        [Browsable(false)]
        public Kenngrößen ParentRecord { get; }

        /// <summary>
        /// Gibt die Speicher-Nenninhalt in Liter zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die Speicher-Nenninhalt in Liter.</returns>
        [VdiDisplayName(3, "Speicher-Nenninhalt", "l", false)]
        [Category("Satzdaten")]
        public double? SpeicherNenninhalt { get; set; }

        /// <summary>
        /// Gibt die elektrische Anschlussleistung in Kilowatt zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die elektrische Anschlussleistung in Kilowatt.</returns>
        [VdiDisplayName(4, "Elektrische Anschlussleistung (max.)", "kW", false)]
        [Category("Satzdaten")]
        public double? ElektrischeAnschlussleistung { get; set; }

        /// <summary>
        /// Gibt die Mischwassermenge in Liter zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die Mischwassermenge in Liter.</returns>
        [VdiDisplayName(5, "Mischwassermenge", "l", false)]
        [Category("Satzdaten")]
        [Description("(40/65/15°C - DIN 44532)")]
        public double? Mischwassermenge { get; set; }

        /// <summary>
        /// Gibt den Bereitschaftsstromverbrauch in Kilowattstunde pro Tag zurück oder legt diese fest.
        /// </summary>
        /// <returns>Den Bereitschaftsstromverbrauch in Kilowattstunde pro Tag.</returns>
        [VdiDisplayName(6, "Bereitschaftsstromverbrauch", "kWh/d", false)]
        [Category("Satzdaten")]
        [Description("DIN 44532")]
        public double? Bereitschaftsstromverbrauch { get; set; }

        /// <summary>
        /// Gibt den maximalen Betriebsüberdruck der Warmwasserseite in Bar zurück oder legt diesen fest.
        /// </summary>
        /// <returns>Der maximale Betriebsüberdruck der Warmwasserseite in Bar.</returns>
        [VdiDisplayName(7, "Maximaler Betriebsüberdruck Warmwasser", "bar", false)]
        [Category("Satzdaten")]
        public double? MaximalerBetriebsüberdruckWarmwasser { get; set; }

        /// <summary>
        /// Gibt die maximale Durchflussmenge in Liter pro Minute zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die maximale Durchflussmenge in Liter pro Minute.</returns>
        [VdiDisplayName(8, "Maximale Durchflussmenge", "l/min", false)]
        [Category("Satzdaten")]
        public double? MaximaleDurchflussmenge { get; set; }

        /// <summary>
        /// Gibt die maximale Speicherwassertemperatur in Grad Celsius zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die maximale Speicherwassertemperatur in Grad Celsius.</returns>
        [VdiDisplayName(9, "Maximale Speicherwassertemperatur", "°C", false)]
        [Category("Satzdaten")]
        public double? MaximaleSpeicherwassertemperatur { get; set; }

        /// <summary>
        /// Gibt die Schutzart nach EN 60529 zurück oder legt diese fest.
        /// </summary>
        /// <returns>Die Schutzart nach EN 60529.</returns>
        [VdiDisplayName(10, "Schutzart nach EN 60529", false)]
        [Category("Satzdaten")]
        public string Schutzart { get; set; }
    }
}
