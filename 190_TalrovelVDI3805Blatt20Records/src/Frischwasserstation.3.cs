/*
 * Models the Frischwasserstation record 710.12 of VDI 3805 sheet 20. Its parent is record 700,
 * typed here as Kenngrößen, and Betriebspunkt records name 710.12 as their parent. Limits, sizes
 * and power figures are nullable doubles whose units come from the display attribute. Yes/no flags
 * and choice lists are nullable ints whose allowed codes appear only in the Description text. The
 * fields run from 3 to 17 under the Satzdaten category.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt20.Records
{
	[VdiRecord(20, "710.12", "Frischwasserstation (710.12)", "700", false, false)]
	public class Frischwasserstation : Vdi3805RecordIndexed
    {
		/// <summary>
		/// Hidden from property grids so the parent link is not shown or edited alongside the
		/// station's data.
		/// </summary>
		[Browsable(false)]
		public Kenngrößen ParentRecord
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// The two attributes are listed in a different order than on most properties, which has no
		/// effect, since attribute order is irrelevant to reflection lookups.
		/// </summary>
		[VdiDisplayName(3, "Max. Übertragungsleistung", "kW", false)]
		[Category("Satzdaten")]
		public double? MaxÜbertragungsleistung
		{
			get
            {
                return null;
            }
			set
            {
            }
		}

		[Category("Satzdaten")]
		[VdiDisplayName(4, "max. Temp. Vorlauf (Heizungsseite)", "°C", false)]
		public double? MaxTempVorlauf
		{
			get
            {
                return null;
            }
			set
            {
            }
		}

		/// <summary>
		/// Both operating pressure limits on this record, fields 5 and 8, are stated in MPa.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(5, "Max. Betriebsdruck (Heizungsseite)", "MPa", false)]
		public double? MaxBetriebsdruckHeizung
		{
			get
            {
                return null;
            }
			set
            {
            }
		}

		[VdiDisplayName(6, "Max. WW-Temp.", "°C", false)]
		[Category("Satzdaten")]
		public double? MaxWwTemp
		{
			get
            {
                return null;
            }
			set
            {
            }
		}

		/// <summary>
		/// This is a minimum draw-off flow in l/min, the same unit as the WwMenge field on
		/// Betriebspunkt.
		/// </summary>
		[VdiDisplayName(7, "mindest-WW-Menge (Zapfmenge)", "l/min", false)]
		[Category("Satzdaten")]
		public double? MindestWwMenge
		{
			get
            {
                return null;
            }
			set
            {
            }
		}

		[VdiDisplayName(8, "max. Betriebsdruck (TW-Seite)", "MPa", false)]
		[Category("Satzdaten")]
		public double? MaxBetriebsdruckTrinkwasser
		{
			get
            {
                return null;
            }
			set
            {
            }
		}

		/// <summary>
		/// Fields 9 to 12 are flags coded 0 for no and 1 for yes, and no other integer value is
		/// listed for them.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(9, "Zirkulationspumpe", false)]
		[Description("0 = nein, 1 = Ja")]
		public int? Zirkulationspumpe
		{
			get
            {
                return null;
            }
			set
            {
            }
		}

		[Category("Satzdaten")]
		[VdiDisplayName(10, "Wärmemengenerfassung", false)]
		[Description("0 = nein, 1 = Ja")]
		public int? Wärmemengenerfassung
		{
			get
            {
                return null;
            }
			set
            {
            }
		}

		[Category("Satzdaten")]
		[Description("0 = nein, 1 = Ja")]
		[VdiDisplayName(11, "mit integrierter Regelung", false)]
		public int? MitIntegrierterRegelung
		{
			get
            {
                return null;
            }
			set
            {
            }
		}

		[Description("0 = nein, 1 = Ja")]
		[VdiDisplayName(12, "Kaskadenfunktion", false)]
		[Category("Satzdaten")]
		public int? Kaskadenfunktion
		{
			get
            {
                return null;
            }
			set
            {
            }
		}

		/// <summary>
		/// The standby electrical power is given in W, the same unit as the rated-load power on
		/// Betriebspunkt.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(13, "elektr. Leistungsaufnahme Standby", "W", false)]
		public double? ElektrLeistungsaufnahmeStandby
		{
			get
            {
                return null;
            }
			set
            {
            }
		}

		/// <summary>
		/// Nominal diameters are given as DN values and are stored as doubles.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(14, "Nennweite TW-Seite", "DN", false)]
		public double? NennweiteTWSeite
		{
			get
            {
                return null;
            }
			set
            {
            }
		}

		[Category("Satzdaten")]
		[VdiDisplayName(15, "Nennweite Heizungsseite", "DN", false)]
		public double? NennweiteHeizungsseite
		{
			get
            {
                return null;
            }
			set
            {
            }
		}

		/// <summary>
		/// Material codes run from 1 to 5, with 5 used for any other material.
		/// </summary>
		[VdiDisplayName(16, "Werkstoff-Wärmetauscher", false)]
		[Category("Satzdaten")]
		[Description("1 = Edelstahl – kupfergelötet, 2 = Edelstahl - nickelgelötet, 3 = Edelstahl - geschweißt, 4 = Edelstahl – geschraubt, 5 = sonstiges")]
		public int? WerkstoffWärmetauscher
		{
			get
            {
                return null;
            }
			set
            {
            }
		}

		/// <summary>
		/// The mounting codes run from 1 to 4, the same list that Ladestation uses for its field
		/// 12.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(17, "Montageart", false)]
		[Description("1 = freistehend, 2 = am Speicher montiert, 3 = wandhängend, 4 = universell")]
		public int? Montageart
		{
			get
            {
                return null;
            }
			set
            {
            }
		}
	}
}
