/*
 * Models the safety valve record 710.11 of sheet 2, an indexed child of ArmaturenGrunddaten. The
 * Einsatzbereich field selects where the valve is used. Each use has its own sizing field, for
 * heat output, blow-off capacity or collector area, so in one record usually only the matching one
 * is filled. The values are nullable auto-properties that are not checked here.
 */
using System.ComponentModel;

using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt02.Records
{
	[VdiRecord(2, "710.11", "Daten I/Sicherheitsventil (710.11)", "700")]
	public class Sicherheitsventil : Vdi3805RecordIndexed
	{
		public Sicherheitsventil(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation) { }

		[Browsable(false)]
		public ArmaturenGrunddaten ParentRecord => base.ParentRecord as ArmaturenGrunddaten;

		#region Satzdaten 

		[Category("Satzdaten")]
		[VdiDisplayName(3, "Einsatzbereich")]
		[Description("1 = Sicherheitsventil an Wärmeerzeuger; 2 = Sicherheitsventil in Solaranlagen; 3 = Sicherheitsventil in Kühlsystemen u. an Ausdehnungsgefäßen")]
		public int? Einsatzbereich { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(4, "SV Kennbuchstabe")]
		[Description("Beispiel: D/G/H")]
		public string SvKennbuchstabe { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(5, "Nennweitensystem (Anschlussgröße Austritt)")]
		[Description("'DN' bzw. 'NPS'")]
		public string Nennweitensystem { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(6, "Nennmaß (Anschlussgröße Austritt)")]
		[Description("z. B. '15'")]
		public string Nennmaß { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(7, "Ansprechdruck", "bar")]
		[Description("> 0.0")]
		public double? Ansprechdruck { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(8, "Maximale Heizleistung Wärmeerzeuger (Sicherheitsventil an Wärmeerzeuger)", "kW")]
		[Description("> 0.0")]
		public double? MaximaleHeizleistungWärmeerzeuger { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(9, "Maximale Abblaseleistung (Sicherheitsventil in Kühlsystemen u. an Ausdehnungsgefäßen)", "m³/h")]
		[Description("> 0.0")]
		public double? MaximaleAbblaseleistung { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(10, "Kollektor-Eintrittsfläche (Sicherheitsventil in Solaranlagen)", "m²")]
		[Description("> 0.0")]
		public double? Kollektor { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(11, "Einstellung I (alphanumerisch)")]
		[Description("z.B. offen, Werkseinstellung")]
		public string EinstellungIAlphanumerisch { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(12, "Einstellung I (numerisch)")]
		public double? EinstellungINumerisch { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(13, "Schrittweite der Einstellung I")]
		public double? SchrittweiteDerEinstellungI { get; set; }
		#endregion Satzdaten 
	}
}
