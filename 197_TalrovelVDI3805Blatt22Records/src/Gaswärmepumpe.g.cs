#pragma warning disable
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt22.Records
{
    public class Gaswärmepumpe : Vdi3805RecordIndexed
    {
        public Gaswärmepumpe(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Category("Satzdaten")]
		[Description("1 = Erdgas E; 2 = Erdgas LL; 3 = Flüssiggas P")]
		public int? Gasart { get; set; }
        [Category("Satzdaten")]
		[Description("Volllast")]
		public double? NennwärmebelastungHeizung { get; set; }
        [Category("Satzdaten")]
		[Description("Volllast")]
		public double? NennwärmebelastungWarmwasser { get; set; }
        [Category("Satzdaten")]
		[Description("auch maximale Nennwärmeleistung")]
		public double? MaximaleNennwärmebelastung { get; set; }
        [Category("Satzdaten")]
		[Description("Teillast (auch minimale Nennwärmeleistung)")]
		public double? MinimaleNennwärmebelastung { get; set; }
        [Category("Satzdaten")]
		[Description("Volllast")]
		public double? MaximaleFeuerungswärmeleistung { get; set; }
        [Category("Satzdaten")]
		[Description("Teillast")]
		public double? MinimaleFeuerungswärmeleistung { get; set; }
        [Category("Satzdaten")]
		public double? Gas { get; set; }
        [Category("Satzdaten")]
		public double? ZulässigerGas { get; set; }
        [Category("Satzdaten")]
		[Description("DIN EN 13384")]
		public double? AbgasmassenstromBeiMaximalerNenn { get; set; }
        [Category("Satzdaten")]
		[Description("DIN EN 13384")]
		public double? AbgasmassenstromBeiMinimalerNennwärmeleistung { get; set; }
        [Category("Satzdaten")]
		[Description("für die lfd. Nr. 15 und lfd. Nr. 16")]
		public double? Rücklauftemperatur { get; set; }
        [Category("Satzdaten")]
		[Description("DIN EN 13384")]
		public double? AbgastemperaturBeiMaximalerNennwärmeleistung { get; set; }
        [Category("Satzdaten")]
		[Description("DIN EN 13384")]
		public double? AbgastemperaturBeiMinimalerNennwärmeleistung { get; set; }
        [Category("Satzdaten")]
		[Description("DIN EN 13384")]
		public double? VerfügbarerFörderdruck { get; set; }
        [Category("Satzdaten")]
		[Description("DIN EN 13384")]
		public double? Co2BeiMaximalerNennwärmeleistung { get; set; }
        [Category("Satzdaten")]
		[Description("DIN EN 13384")]
		public double? Co2BeiMinimalerNennwärmeleistung { get; set; }
        [Category("Satzdaten")]
		public double? Co { get; set; }
        [Category("Satzdaten")]
		[Description("DIN EN 483")]
		public double? NoxKlasse { get; set; }
        [Category("Satzdaten")]
		public double? Nox { get; set; }
        [Category("Satzdaten")]
		public double? DurchmesserAbgasrohr { get; set; }
        [Category("Satzdaten")]
		public double? MaximaleKondensatmenge { get; set; }
        [Category("Satzdaten")]
		public double? Ph { get; set; }
        [Category("Satzdaten")]
		[Description("nach VDI 4650 Blatt 2")]
		public double? JahresnutzungsgradHeizung { get; set; }
        [Category("Satzdaten")]
		[Description("nach VDI 4650 Blatt 2")]
		public double? JahresnutzungsgradWarmwasser { get; set; }
        [Category("Satzdaten")]
		[Description("nach VDI 4650 Blatt 2 und für Berechnungen nach DIN V 18599")]
		public double? JahresheizzahlHeizung_35_28 { get; set; }
        [Category("Satzdaten")]
		[Description("nach VDI 4650 Blatt 2 und für Berechnungen nach DIN V 18599")]
		public double? JahresheizzahlHeizung_55_45 { get; set; }
        [Category("Satzdaten")]
		[Description("nach VDI 4650 Blatt 2 und für Berechnungen nach DIN V 18599")]
		public double? JahresheizzahlWarmwasser { get; set; }

	}
}
