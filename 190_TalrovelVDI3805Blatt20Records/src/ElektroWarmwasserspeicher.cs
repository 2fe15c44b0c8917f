/*
 * Holds one 710.10 record for an electric hot-water storage tank under a Kenngrößen parent. Every
 * field is nullable, and the constructor only hands its arguments to Vdi3805RecordIndexed.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt20.Records
{
    [VdiRecord(20, "710.10", "Elektro-Warmwasserspeicher (710.10)", "700")]
    public class ElektroWarmwasserspeicher : Vdi3805RecordIndexed
    {
        public ElektroWarmwasserspeicher(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Hidden from property grids. Null if the base parent is missing or is not a Kenngrößen.
        /// </summary>
        [Browsable(false)]
        public Kenngrößen ParentRecord => base.ParentRecord as Kenngrößen;

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Speicher-Nenninhalt", unit: "l")]
        public double? SpeicherNenninhalt { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "Elektrische Anschlussleistung (max.)", unit: "kW")]
        public double? ElektrischeAnschlussleistung { get; set; }

        /// <summary>
        /// A volume in litres, not a flow rate, taken at the 40/65/15 °C conditions of DIN 44532.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Mischwassermenge", "l")]
        [Description("(40/65/15\u00b0C - DIN 44532)")]
        public double? Mischwassermenge { get; set; }

        /// <summary>
        /// Daily standby consumption in kWh per day, taken under DIN 44532 like the mixed-water
        /// figure above.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Bereitschaftsstromverbrauch", "kWh/d")]
        [Description("DIN 44532")]
        public double? Bereitschaftsstromverbrauch { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(7, "Maximaler Betriebs\u00fcberdruck Warmwasser", "bar")]
        public double? MaximalerBetriebsüberdruckWarmwasser { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(8, "Maximale Durchflussmenge", "l/min")]
        public double? MaximaleDurchflussmenge { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(9, "Maximale Speicherwassertemperatur", "\u00b0C")]
        public double? MaximaleSpeicherwassertemperatur { get; set; }

        /// <summary>
        /// Kept as text, since an EN 60529 protection class is a code such as IP24 rather than a
        /// number.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(10, "Schutzart nach EN 60529")]
        public string Schutzart { get; set; }
    }
}
