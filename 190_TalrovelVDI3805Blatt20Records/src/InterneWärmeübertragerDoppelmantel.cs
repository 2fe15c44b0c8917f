/*
 * Holds one 710.05 record for an internal heat exchanger or double jacket of a tank under a
 * Kenngrößen parent. Values are nullable, and the constructor only forwards to
 * Vdi3805RecordIndexed.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt20.Records
{
    [VdiRecord(20, "710.05", "Interne W\u00e4rme\u00fcbertrager/Doppelmantel (710.05)", "700")]
    public class InterneWärmeübertragerDoppelmantel : Vdi3805RecordIndexed
    {
        public InterneWärmeübertragerDoppelmantel(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// The as cast yields null, not an exception, for a parent that is not a Kenngrößen.
        /// </summary>
        [Browsable(false)]
        public Kenngrößen ParentRecord => base.ParentRecord as Kenngrößen;

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Bezeichnung des W\u00e4rme\u00fcbertragers")]
        public string BezeichnungDesWärmeübertragers { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "H\u00f6he Anschluss Eintritt", "mm")]
        public double? HöheAnschlussEintritt { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(5, "H\u00f6he Anschluss Auslass", "mm")]
        public double? HöheAnschlussAuslass { get; set; }

        /// <summary>
        /// A volume in litres at field 6, kept apart from the heating-water content at field 8.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Volumen", "l")]
        public double? Volumen { get; set; }

        /// <summary>
        /// Per its description, only filled for jacket and external heat exchangers. For other
        /// exchanger types the field has no stated meaning.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "W\u00e4rmeverlustrate vom W\u00e4rme\u00fcbertrager zur Umgebung", "kWh/d")]
        [Description("nur bei Mantelw\u00e4rme\u00fcbertragern und externen W\u00e4rme\u00fcbertragern")]
        public double? WärmeverlustrateVomWärmeübertragerZurUmgebung { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(8, "Heizwasserinhalt", "l")]
        public double? Heizwasserinhalt { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(9, "W\u00e4rme\u00fcbertragerfl\u00e4che", "m\u00b2")]
        public double? Wärmeübertragerfläche { get; set; }
    }
}
