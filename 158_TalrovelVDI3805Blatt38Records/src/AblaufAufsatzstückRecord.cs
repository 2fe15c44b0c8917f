/*
 * Models record 710.12, the top section set onto a drain body, as a child of Ablaufdaten (710.01).
 * It follows the same pattern as the other sheet 38 child records: the base class receives the
 * library, the raw text and the record information, and each property maps one numbered field from
 * 3 to 12.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt38.Records
{
    [VdiRecord(38, "710.12", "Ablauf Aufsatzstück (710.12)", "710.01", false, false)]
    public class AblaufAufsatzstück : Vdi3805RecordIndexed
    {
        public AblaufAufsatzstück(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) 
            : base(vdi3805Library, originalData, recordInformation)
        { }

        [Browsable(false)]
        public Ablaufdaten ParentRecord => base.ParentRecord as Ablaufdaten;

        [Category("Satzdaten"), VdiDisplayName(3, "Produktbezeichnung")]
        public string Produktbezeichnung { get; set; }

        [Category("Satzdaten"), VdiDisplayName(4, "max. Höhenverstellung", "mm")]
        public double? Max { get; set; }

        [Category("Satzdaten"), VdiDisplayName(5, "min. Höhenverstellung", "mm")]
        public double? Min { get; set; }

        [Category("Satzdaten"), VdiDisplayName(6, "Werkstoff des Aufsatzstücke")]
        [Description("1 = nicht rostender Stahl, 2 = Gusseisen, 3 = Kunststoff, 4 = Aluminium, 5 = Mineralwerkstoff, 6= Verbundwerkstoff , 7 = Glas")]
        public int? WerkstoffDesAufsatzstücke { get; set; }

        [Category("Satzdaten"), VdiDisplayName(7, "Form")]
        [Description("1 = rechteckig, 2 = rund")]
        public int? Form { get; set; }

        [Category("Satzdaten"), VdiDisplayName(8, "Länge Rahmen", "mm")]
        [Description("Außenmaße")]
        public double? LängeRahmen { get; set; }

        [Category("Satzdaten"), VdiDisplayName(9, "Breite Rahmen", "mm")]
        [Description("Außenmaße")]
        public double? BreiteRahmen { get; set; }

        [Category("Satzdaten"), VdiDisplayName(10, "Durchmesser Rahmen", "mm")]
        [Description("Außenmaße (bei Form = rund)")]
        public double? DurchmesserRahmen { get; set; }

        [Category("Satzdaten"), VdiDisplayName(11, "Abdichtung Rahmen")]
        [Description("1 = ohne, 2 = Klebeflansch, 3 = Klemmflansch, 4 = Flansch mit angeflanschter Manschette")]
        public int? AbdichtungRahmen { get; set; }

        [Category("Satzdaten"), VdiDisplayName(12, "Rost im Lieferumfang enthalten")]
        [Description("0 = Nein, 1 = ja")]
        public int? RostImLieferumfangEnthalten { get; set; }

    }
}
