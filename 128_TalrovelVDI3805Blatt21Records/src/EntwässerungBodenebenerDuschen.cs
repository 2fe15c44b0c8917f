/*
 * Describes the drainage of a floor-level shower under Grunddaten, as codes, yes/no flags and
 * lengths held in nullable fields.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt21.Records
{
    public class EntwässerungBodenebenerDuschen : Vdi3805RecordIndexed
    {
        public EntwässerungBodenebenerDuschen(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Browsable(false)]
        public Grunddaten ParentRecord
        {
            get { return base.ParentRecord as Grunddaten; }
        }

        /// <summary>
        /// Codes 1 to 3 are listed, but any int is accepted, and null stands for a value never
        /// assigned.
        /// </summary>
        [Category("Satzdaten")]
        [Description("1 = Wand; 2 = Bodenrinne; 3 = Bodenablauf")]
        public int? Entwässerungsanschluss { get; set; }

        [Category("Satzdaten")]
        [Description("z. B. 70")]
        public double? MinimaleAufbauhöhe { get; set; }

        /// <summary>
        /// The channel shape, length and cut-to-length fields are not tied to the drainage code;
        /// the class stores them whether or not code 2 is set.
        /// </summary>
        [Category("Satzdaten")]
        [Description("1 = Geradeausführung; 2 = Winkelausführung")]
        public int? BauformEntwässerungsrinne { get; set; }

        [Category("Satzdaten")]
        [Description("z. B. 700")]
        public double? BaulängeEntwässerungsrinne { get; set; }

        /// <summary>
        /// The remaining flags use nullable ints rather than bools, so each has a third state,
        /// unset, besides 0 and 1.
        /// </summary>
        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? EntwässerungsrinneAblängbar { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? ElementSchallentkoppelt { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? Verbundabdichtung { get; set; }
    }
}
