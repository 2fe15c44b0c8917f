/*
 * Describes water storage and the odour-extraction connection of a product under Grunddaten:
 * maximum content, partial-flush code, flush volume range and a 0/1 flag. Blatt21TgaNummer
 * resolves this record through its indexed lookup and adds it to its technical data.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt21.Records
{
    public class WasserbevorratungGeruchsabsaugungsanschluss : Vdi3805RecordIndexed
    {
        public WasserbevorratungGeruchsabsaugungsanschluss(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Browsable(false)]
        public Grunddaten ParentRecord
        {
            get { return base.ParentRecord as Grunddaten; }
        }

        [Category("Satzdaten")]
        [Description("z. B. 9")]
        public double? MaximalerWasserinhalt { get; set; }

        [Category("Satzdaten")]
        [Description("1 = 1-Mengenspülung (Spül-Stopp); 2 = 2-Mengenspülung")]
        public int? Teilmengenspülung { get; set; }

        /// <summary>
        /// MinimaleSpülmenge and MaximaleSpülmenge form the flush range, but no check relates them
        /// to each other or to MaximalerWasserinhalt.
        /// </summary>
        [Category("Satzdaten")]
        [Description("z. B. 4,5")]
        public double? MinimaleSpülmenge { get; set; }

        [Category("Satzdaten")]
        [Description("z. B. 6")]
        public double? MaximaleSpülmenge { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja")]
        public int? Stütz { get; set; }
    }
}
