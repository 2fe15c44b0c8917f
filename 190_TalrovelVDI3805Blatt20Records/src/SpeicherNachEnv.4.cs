/*
 * Models record 710.02 under parent 700, holding a tank's water-space height, effective volume and
 * capacity, connection heights, heat loss and stratification values as nullable properties. Record
 * 710.21 names 710.02 as its parent, so its temperature sensor positions sit below this record.
 * The attributes supply field numbers, labels, units and notes. No value is computed or checked
 * here.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20.Records
{
    [VdiRecordAttribute(recordTypeId: 20, recordId: "710.02", recordName: "Speicher (nach ENV 12977-3) (710.02)", parentRecordId: "700")]
    public class SpeicherNachEnv : Vdi3805RecordIndexed
    {
        [Browsable(false)]
        public Kenngrößen ParentRecord => default(Kenngrößen);

        /// <summary>
        /// The height is in millimetres, measured from the lower edge of the water space according
        /// to the description. The connection heights at fields 6 and 7 use the same unit.
        /// </summary>
        [VdiDisplayName(number: 3, displayName: "Höhe Wasserraum", units: "mm")]
        [Category("Satzdaten")]
        [Description("gemessen ab Unterkannte Wasserraum")]
        public double? HöheWasserraum { get; set; }

        [VdiDisplayName(number: 4, displayName: "Effektives Volumen", units: "m³")]
        [Category("Satzdaten")]
        
        public double? EffektivesVolumen { get; set; }

        /// <summary>
        /// Multiplying this by the effective volume gives energy; for example, 0.3 m³ at 50 kWh/m³
        /// is 15 kWh.
        /// </summary>
        [VdiDisplayName(number: 5, displayName: "Effektive Wasserkapazität", units: "kWh/m³")]
        [Category("Satzdaten")]
        
        public double? EffektiveWasserkapazität { get; set; }

        [VdiDisplayName(number: 6, displayName: "Höhe Anschluss Einlass", units: "mm")]
        [Category("Satzdaten")]
        
        public double? HöheAnschlussEinlass { get; set; }

        [VdiDisplayName(number: 7, displayName: "Höhe Anschluss Auslass", units: "mm")]
        [Category("Satzdaten")]
        
        public double? HöheAnschlussAuslass { get; set; }

        [VdiDisplayName(number: 8, displayName: "Wärmeverlust des Speichers", units: "kWh/d")]
        [Category("Satzdaten")]
        
        public double? WärmeverlustDesSpeichers { get; set; }

        /// <summary>
        /// Fields 9 and 10 share one display label. Only the property names and descriptions tell
        /// stand-by apart from direct discharge.
        /// </summary>
        [VdiDisplayName(number: 9, displayName: "Kennwert für thermische Schichtung")]
        [Category("Satzdaten")]
        [Description("während Stand-by")]
        public double? KennwertFürThermischeSchichtungStandBy { get; set; }

        [VdiDisplayName(number: 10, displayName: "Kennwert für thermische Schichtung")]
        [Category("Satzdaten")]
        [Description("während der direkten Entladung")]
        public double? KennwertFürThermischeSchichtungEntladung { get; set; }

        [VdiDisplayName(number: 11, displayName: "Zusatzkennwert in Abhängigkeit vom Entnahmevolumenstrom für thermische Schichtung")]
        [Category("Satzdaten")]
        
        public double? ZusatzkennwertInAbhängigkeitVomEntnahmevolumenstromFürThermischeSchichtung { get; set; }
    }
}
