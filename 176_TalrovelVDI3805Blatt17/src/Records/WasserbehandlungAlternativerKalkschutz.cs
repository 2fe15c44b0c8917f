/*
 * Holds the fields of record type 710.15, alternative scale protection, as nullable properties at
 * positions 3 to 7. ParentRecord gives a VentilGrunddaten view of the parent, or null. The
 * constructor only forwards to Vdi3805RecordIndexed.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt17.Records
{
		[VdiRecord(17, "710.15", "Wasserbehandlung/alternativer Kalkschutz (710.15)", "700", false, false)]
	public class WasserbehandlungAlternativerKalkschutz : Vdi3805RecordIndexed
	{
		public WasserbehandlungAlternativerKalkschutz(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
		{
		}

		[Browsable(false)]
		public VentilGrunddaten ParentRecord => base.ParentRecord as VentilGrunddaten;

		/// <summary>
		/// The property name is shorter than its label. The VdiDisplayName text and its unit °KH
		/// describe the field.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(3, "Max. Karbonathärte des Wasser", "°KH")]
		[Description("24")]
		public double? Max { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(4, "Elektr. Energieverbrauch je m³ behandeltes Wasser", "Wh")]
		[Description("1")]
		public double? Elektr { get; set; }

		/// <summary>
		/// Like Wirksamkeitsnachweis, this allows only 0 and 1. Störmeldung below also allows 2.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(5, "integrierter Wasserzähler")]
		[Description("0= Nein, 1= Ja")]
		public int? IntegrierterWasserzähler { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(6, "Wirksamkeitsnachweis")]
		[Description("0= Nein, 1= Ja Anmerkung: nach DVGW W510")]
		public int? Wirksamkeitsnachweis { get; set; }

		[Category("Satzdaten")]
		[VdiDisplayName(7, "Störmeldung")]
		[Description("0= Nein, 1= Ja, 2 = optional")]
		public int? Störmeldung { get; set; }


	}
}
