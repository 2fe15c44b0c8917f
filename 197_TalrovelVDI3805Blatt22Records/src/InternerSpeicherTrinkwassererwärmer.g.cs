#pragma warning disable
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt22.Records
{
    public class InternerSpeicherTrinkwassererwärmer : Vdi3805RecordIndexed
    {
        public InternerSpeicherTrinkwassererwärmer(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        [Category("Satzdaten")]
		[Description("Kennziffern siehe Tabelle 2")]
		public int? KennzifferSpeicherbauart { get; set; }
        [Category("Satzdaten")]
		public string BeschreibungSpeicherbauart { get; set; }
        [Category("Satzdaten")]
		[Description("z. B. liegend, stehend usw.")]
		public string Aufstellung { get; set; }
        [Category("Satzdaten")]
		[Description("Kennziffern siehe Tabelle 3")]
		public int? KennzifferSpeichermaterial { get; set; }
        [Category("Satzdaten")]
		public string BezeichnungDesSpeichermaterials { get; set; }
        [Category("Satzdaten")]
		[Description("falls kein bivalenter Speicher, Speichernenninhalt des Speichers")]
		public double? SpeicherBereitschaftsteil { get; set; }
        [Category("Satzdaten")]
		[Description("nur bei bivalentem Solarspeicher")]
		public double? SpeicherSolarteil { get; set; }
        [Category("Satzdaten")]
		public double? HeizwasserinhaltWärmepumpenseitig { get; set; }
        [Category("Satzdaten")]
		public double? HeizwasserinhaltSolar { get; set; }
        [Category("Satzdaten")]
		public double? WärmeübertragerflächeWärmepumpenseitig { get; set; }
        [Category("Satzdaten")]
		public double? WärmeübertragerflächeSolar { get; set; }
        [Category("Satzdaten")]
		public double? MaximalerBetriebsüberdruckWärmepumpenseitig { get; set; }
        [Category("Satzdaten")]
		public double? MaximalerBetriebsüberdruckSolar { get; set; }
        [Category("Satzdaten")]
		public double? LeistungskennzahlNl { get; set; }
        [Category("Satzdaten")]
		public double? MaximaleHeizwasservorlauftemperatur { get; set; }
        [Category("Satzdaten")]
		public double? MaximaleSpeicherwassertemperatur { get; set; }
        [Category("Satzdaten")]
		[Description("Bei internen Solarspeichern erfolgt hier nur die Angabe des Bereitschaftsteils.")]
		public double? Bereitschafts { get; set; }
        [Category("Satzdaten")]
		public double? AufheizzeitVon10Auf45c { get; set; }
        [Category("Satzdaten")]
		[Description("bei 100 % Belastung")]
		public double? ElektrischeLeistungsaufnahmeSpeicherladepumpe { get; set; }
        [Category("Satzdaten")]
		[Description("0 = nein, 1 = ja")]
		public int? SpeicherladepumpeGeregelt { get; set; }
        [Category("Satzdaten")]
		public double? ElektrischeLeistungsaufnahmeZirkulationspumpe { get; set; }
        [Category("Satzdaten")]
		[Description("0 = nein, 1 = ja")]
		public int? ZirkulationspumpeEingebaut { get; set; }
        [Category("Satzdaten")]
		[Description("0 = nein, 1 = ja")]
		public int? ZirkulationspumpeGeregelt { get; set; }
        [Category("Satzdaten")]
		public double? MasseDesSpeicher { get; set; }
        [Category("Satzdaten")]
		[Description("nach DIN V 18599")]
		public double? WärmeverlustrateSpeicher { get; set; }
        [Category("Satzdaten")]
		public double? MaximaleTrinkwassertemperatur { get; set; }
        [Category("Satzdaten")]
		[Description("1 = Trinkwasserspeicher; 2 = Solarspeicher; 3 = Energiespeicher")]
		public int? Speichertyp { get; set; }
        [Category("Satzdaten")]
		[Description("0 = kein Anschluss; 1 = über Wärmeaustauscher; 2 = direkt")]
		public int? Solaranschluss { get; set; }
        [Category("Satzdaten")]
		[Description("0 = kein Anschluss; 1 = über Wärmeaustauscher; 2 = direkt")]
		public int? Heizungsanschluss { get; set; }
        [Category("Satzdaten")]
		[Description("1 = über Wärmeaustauscher;2 = direkt")]
		public int? Trinkwasseranschluss { get; set; }
        [Category("Satzdaten")]
		public double? HeizwasserinhaltHeizungsseitig { get; set; }
        [Category("Satzdaten")]
		public double? WärmeübertragerflächeHeizungsseitig { get; set; }
        [Category("Satzdaten")]
		public double? MaximalerBetriebsüberdruckHeizungsseitig { get; set; }

	}
}
