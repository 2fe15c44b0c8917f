/*
 * Holds one connection entry of a product as nullable fields, one per value of the record, built
 * by passing the library, the raw text and the record information to the base constructor. The
 * ParentRecord getter narrows the base parent to Grunddaten. The ComponentModel attributes group
 * the fields under one category with their code lists for property-grid display.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt21.Records
{
    public class Anschlussdaten : Vdi3805RecordIndexed
    {
        public Anschlussdaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Browsable(false)]
        public Grunddaten ParentRecord
        {
            // The as-cast yields null rather than throwing when the parent is absent or is not a
            // Grunddaten record.
            get { return base.ParentRecord as Grunddaten; }
        }

        [Category("Satzdaten")]
        [Description("1 = Zulauf; 2 = Entwässerung; 3 = Geruchsabsaugung (Abluft); 4 = Geruchsabsaugung (Umluft); 5 = Geruchsabsaugung (Abluft/Umluft)")]
        public int? Anschluss { get; set; }

        [Category("Satzdaten")]
        [Description("0 = nein; 1 = ja (verdeckt); 2 = ja (sichtbar) bezogen auf lfd. Nr. 3")]
        public int? AnschlussVorhanden { get; set; }

        [Category("Satzdaten")]
        [Description("„DN“ bzw. „NPS“")]
        public string Nennweitensystem { get; set; }

        [Category("Satzdaten")]
        [Description("z. B. „15“")]
        public string Nennmaß { get; set; }

        [Category("Satzdaten")]
        [Description("„ISO PN“ nach ISO, „Class“ nach ANSI, „PN“ nach DIN")]
        public string Nenndrucksystem { get; set; }

        [Category("Satzdaten")]
        [Description("z. B. „16“")]
        public string Nenndruck { get; set; }
    }
}
