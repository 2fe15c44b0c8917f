/*
 * Describes record type 710.02, storage data given after ENV 12977-3, attached below a Kenngrößen
 * record. It holds the heights of the water space and connections in mm, the effective volume and
 * capacity, the daily heat loss and three stratification values. Blatt20TgaNummer retrieves it
 * through its SpeicherNachEnv property with the code "710.02".
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20.Records
{
    [VdiRecord(20, "710.02", "Speicher (nach ENV 12977-3) (710.02)", "700")]
    public class SpeicherNachEnv : Vdi3805RecordIndexed
    {
        public SpeicherNachEnv(Vdi3805Library vdi3805Library,
            string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Uses the same cast as the other 710 records, so it is null unless the parent is a
        /// Kenngrößen.
        /// </summary>
        [Browsable(false)]
        public Kenngrößen ParentRecord => base.ParentRecord as Kenngrößen;

        /// <summary>
        /// Heights here are in mm while EffektivesVolumen is in m³, so any derived quantity has to
        /// convert between them; for example, 1200 mm is 1.2 m.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(03, "Höhe Wasserraum", "mm")]
        [Description("gemessen ab Unterkannte Wasserraum")]
        public double? HöheWasserraum { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(04, "Effektives Volumen", "m³")]
        public double? EffektivesVolumen { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(05, "Effektive Wasserkapazität", "kWh/m³")]
        public double? EffektiveWasserkapazität { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(06, "Höhe Anschluss Einlass", "mm")]
        public double? HöheAnschlussEinlass { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(07, "Höhe Anschluss Auslass", "mm")]
        public double? HöheAnschlussAuslass { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(08, "Wärmeverlust des Speichers", "kWh/d")]
        public double? WärmeverlustDesSpeichers { get; set; }

        /// <summary>
        /// Numbers 9 and 10 share the same display label and differ only by their descriptions,
        /// stand-by versus direct discharge. Only the property names tell them apart in code.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(9, "Kennwert für thermische Schichtung")]
        [Description("während Stand-by")]
        public double? KennwertFürThermischeSchichtungStandBy { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(10, "Kennwert für thermische Schichtung")]
        [Description("während der direkten Entladung")]
        public double? KennwertFürThermischeSchichtungEntladung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(11, "Zusatzkennwert in Abhängigkeit vom Entnahmevolumenstrom für thermische Schichtung")]
        public double? ZusatzkennwertInAbhängigkeitVomEntnahmevolumenstromFürThermischeSchichtung { get; set; }
    }
}
