/*
 * Declares the record class for code 710.04. It holds the response pressure, the minimum inlet
 * pressure and a flow range in m³/h. Two RecordLink properties point into records of type 160 for
 * drives and accessories, followed by the setting as text, as a number and with its step count.
 * InitializeProperties creates both links before the base initialization runs; every other
 * property is a plain nullable value. ParentRecord narrows the parent to VentilGrunddaten.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt17.Records
{
    [VdiRecord(17, "710.04", "Daten D / Ansprechdruck, Eingangsdruck (710.04)", "700", false, false)]
    public class TypspezifischeDatenD : Vdi3805RecordIndexed
    {
        public TypspezifischeDatenD(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Both links are created with "160" and this record as owner. They are assigned before
        /// base.InitializeProperties is called, so they already exist while the base initialization
        /// runs. Assigning a new link later through a setter replaces the instance created here.
        /// </summary>
        protected override void InitializeProperties()
        {
            IndexAntriebeAusSatzart160 = new Talrovel.VDI3805.Records.RecordLinks.RecordLink("160", this);
            IndexQuerverweisZubehörAusSatzart160 = new Talrovel.VDI3805.Records.RecordLinks.RecordLink("160", this);

            base.InitializeProperties();
        }

        [System.ComponentModel.Browsable(false)]
        public new VentilGrunddaten ParentRecord
        {
            get
            {
                // Returns null when the parent is missing or of another type.
                return base.ParentRecord as VentilGrunddaten;
            }
        }

        /// <summary>
        /// Pressures here are in bar: 2.5 stands for 250 000 Pa. The 0.00 to 99.00 range is not
        /// checked by the property.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(3, "Ansprechdruck", @"1,0 · 10<sup>5</sup> Pa")]
        [System.ComponentModel.Description(@"0.00 bis 99.00 für Ausführung der Trennstellung, entsprechend der Gebäudehöhe")]
        public double? Ansprechdruck { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(4, "Minimaler Eingangsdruck", @"1,0 · 10<sup>5</sup> Pa")]
        [System.ComponentModel.Description(@"0.00 bis 99.00")]
        public double? MinimalerEingangsdruck { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(5, "Minimaler Durchfluss", "m<sup>3</sup>/h")]
        [System.ComponentModel.Description(@"≥ 0.0")]
        public double? MinimalerDurchfluss { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(6, "Maximaler Durchfluss", "m<sup>3</sup>/h")]
        [System.ComponentModel.Description(@"≥ 0.0")]
        public double? MaximalerDurchfluss { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(7, "Index Antriebe aus Satzart 160")]
        [System.ComponentModel.Description(@"1 bis 999")]
        public Talrovel.VDI3805.Records.RecordLinks.RecordLink IndexAntriebeAusSatzart160 { get; set; }

        /// <summary>
        /// The index ranges differ: 1 to 999 for drives, but up to 2 147 483 647, which is
        /// int.MaxValue, for the accessory cross-reference.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(8, "Index Querverweis Zubehör aus Satzart 160.01")]
        [System.ComponentModel.Description(@"1 bis 2 147 483 647")]
        public Talrovel.VDI3805.Records.RecordLinks.RecordLink IndexQuerverweisZubehörAusSatzart160 { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(9, "Einstellung D (alphanumerisch)")]
        [System.ComponentModel.Description(@"z. B. offen, N")]
        public string EinstellungDAlphanumerisch { get; set; }

        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(10, "Einstellung D (numerisch)")]
        public double? EinstellungDNumerisch { get; set; }

        /// <summary>
        /// An empty field, held as null, means continuous adjustment, while 0 marks the last
        /// setting.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(11, "Zahl der Schritte der Einstellung D")]
        [System.ComponentModel.Description(@"leer oder 0 bis 10 000 bis zur nächsten Einstellung, leer = kontinuierliche Einstellung, null = letzte Einstellung")]
        public int? ZahlDerSchritteDerEinstellungD { get; set; }
    }
}
