/*
 * Models record 710.10 under parent 700 as nullable properties for a storage water heater's
 * volume, power, pressure, flow and temperature limits, plus its protection class. Each property
 * carries its field number, label and unit through VdiDisplayName and sits in the "Satzdaten"
 * category. The class only holds values.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20.Records
{
    [VdiRecordAttribute(recordTypeId: 20, recordId: "710.10", recordName: "Elektro-Warmwasserspeicher (710.10)", parentRecordId: "700")]
    public class ElektroWarmwasserspeicher : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Browsable(false) keeps this out of property grids. The getter yields default(Kenngrößen)
        /// rather than a loaded parent.
        /// </summary>
        [Browsable(false)]
        public Kenngrößen ParentRecord => default(Kenngrößen);

        [VdiDisplayName(number: 3, displayName: "Speicher-Nenninhalt", units: "l")]
        [Category("Satzdaten")]
        
        public double? SpeicherNenninhalt { get; set; }

        [VdiDisplayName(number: 4, displayName: "Elektrische Anschlussleistung (max.)", units: "kW")]
        [Category("Satzdaten")]
        
        public double? ElektrischeAnschlussleistung { get; set; }

        /// <summary>
        /// This is litres of mixed water under the 40/65/15 °C conditions named in the description,
        /// not the nominal tank volume at field 3.
        /// </summary>
        [VdiDisplayName(number: 5, displayName: "Mischwassermenge", units: "l")]
        [Category("Satzdaten")]
        [Description("(40/65/15°C - DIN 44532)")]
        public double? Mischwassermenge { get; set; }

        [VdiDisplayName(number: 6, displayName: "Bereitschaftsstromverbrauch", units: "kWh/d")]
        [Category("Satzdaten")]
        [Description("DIN 44532")]
        public double? Bereitschaftsstromverbrauch { get; set; }

        [VdiDisplayName(number: 7, displayName: "Maximaler Betriebsüberdruck Warmwasser", units: "bar")]
        [Category("Satzdaten")]
        
        public double? MaximalerBetriebsüberdruckWarmwasser { get; set; }

        [VdiDisplayName(number: 8, displayName: "Maximale Durchflussmenge", units: "l/min")]
        [Category("Satzdaten")]
        
        public double? MaximaleDurchflussmenge { get; set; }

        [VdiDisplayName(number: 9, displayName: "Maximale Speicherwassertemperatur", units: "°C")]
        [Category("Satzdaten")]
        
        public double? MaximaleSpeicherwassertemperatur { get; set; }

        /// <summary>
        /// This is the only text field in this record, so the EN 60529 code is kept as given rather
        /// than parsed as a number.
        /// </summary>
        [VdiDisplayName(number: 10, displayName: "Schutzart nach EN 60529")]
        [Category("Satzdaten")]
        
        public string Schutzart { get; set; }
    }
}
