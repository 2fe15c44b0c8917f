#pragma warning disable
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt22.Records
{
    public class QuerverweisKomponenten : Vdi3805RecordIndexed
    {
        public QuerverweisKomponenten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Category("Satzdaten")]
		[Description("z. B. „4“ für Pumpen")]
		public int? NummerDerRichtlinie { get; set; }
        [Category("Satzdaten")]
		public string Herstellername { get; set; }
        [Category("Satzdaten")]
		[Description("JJJJMMTT")]
		public string RevisionsdatumDerDatei { get; set; }
        [Category("Satzdaten")]
		public int? IndexSatzart100 { get; set; }
        [Category("Satzdaten")]
		public int? IndexSatzart110 { get; set; }
        [Category("Satzdaten")]
		[Description("leer oder 1 bis 999")]
		public int? IndexzeigerAufSatzart160Zubehör { get; set; }
        [Category("Satzdaten")]
		[Description("leer oder 1 bis 999")]
		public int? IndexzeigerAufSatzart200ProduktvarianteA { get; set; }
        [Category("Satzdaten")]
		[Description("leer oder 1 bis 999")]
		public int? IndexzeigerAufSatzart250VariantenartA { get; set; }
        [Category("Satzdaten")]
		[Description("leer oder 1 bis 999")]
		public int? IndexzeigerAufSatzart260VariantenartA { get; set; }
        [Category("Satzdaten")]
		[Description("leer oder 1 bis 999")]
		public int? IndexzeigerAufSatzart300ProduktvarianteB { get; set; }
        [Category("Satzdaten")]
		[Description("leer oder 1 bis 999")]
		public int? IndexzeigerAufSatzart350VariantenartB { get; set; }
        [Category("Satzdaten")]
		[Description("leer oder 1 bis 999")]
		public int? IndexzeigerAufSatzart360VariantenartB { get; set; }
        [Category("Satzdaten")]
		[Description("leer oder 1 bis 999")]
		public int? IndexzeigerAufSatzart400ProduktvarianteC { get; set; }
        [Category("Satzdaten")]
		[Description("leer oder 1 bis 999")]
		public int? IndexzeigerAufSatzart450VariantenartC { get; set; }
        [Category("Satzdaten")]
		[Description("leer oder 1 bis 999")]
		public int? IndexzeigerAufSatzart460VariantenartC { get; set; }
        [Category("Satzdaten")]
		[Description("leer oder 1 bis 999")]
		public int? IndexzeigerAufSatzart500ProduktvarianteD { get; set; }
        [Category("Satzdaten")]
		[Description("leer oder 1 bis 999")]
		public int? IndexzeigerAufSatzart550VariantenartD { get; set; }
        [Category("Satzdaten")]
		[Description("leer oder 1 bis 999")]
		public int? IndexzeigerAufSatzart560VariantenartD { get; set; }
        [Category("Satzdaten")]
		[Description("1 bis 99999")]
		public int? IndexzeigerAufSatzart700Produktelementdaten { get; set; }
        [Category("Satzdaten")]
		[Description("leer oder 1 bis 999")]
		public int? IndexzeigerAufSatzart760GrößenabhängigesZubehör { get; set; }
        [Category("Satzdaten")]
		[Description("leer oder 1 bis 999 oder 99999 je nach Blatt")]
		public int? IndexzeigerInDerReihenfolgeWieFürDieErweiterungDerSatzart800ImJeweiligenBlattBeschrieben { get; set; }

	}
}
