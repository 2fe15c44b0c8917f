/*
 * Describes a shut-off and meter connection unit attached under Grunddaten. It keeps the count,
 * the design text and the insulation code as nullable fields with no checks on their ranges.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt21.Records
{
    public class AnschlusseinheitFürAbsperrMessUndZähleinrichtungI : Vdi3805RecordIndexed
    {
        public AnschlusseinheitFürAbsperrMessUndZähleinrichtungI(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Browsable(false)]
        public Grunddaten ParentRecord
        {
            // Returns null when the parent is not a Grunddaten, so callers must test the result
            // before use.
            get { return base.ParentRecord as Grunddaten; }
        }

        [Category("Satzdaten")]
        [Description("z. B. 2 für Kalt- und Warmwasser")]
        public int? AnzahlAbsperr { get; set; }

        [Category("Satzdaten")]
        [Description("z. B. UP-Armatur, AP-Armatur")]
        public string AusführungDerAbsperrarmatur { get; set; }

        [Category("Satzdaten")]
        [Description("1 = nachrüstbar; 2 = enthalten")]
        public int? Wärmedämmung { get; set; }
    }
}
