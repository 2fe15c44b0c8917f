/*
 * Models the Betriebspunkt record 710.13 of VDI 3805 sheet 20 as a class of nullable values, one
 * per data field, each tagged with a field number, German label and unit. The class attribute
 * names 710.12 as the parent record, which matches the Frischwasserstation type of ParentRecord,
 * so each operating point belongs to a fresh-water station.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt20.Records
{
	[VdiRecord(20, "710.13", "Betriebspunkt (710.13)", "710.12", false, false)]
	public class Betriebspunkt : Vdi3805RecordIndexed
    {
		/// <summary>
		/// Browsable(false) keeps the parent link out of property grids, so only the data fields
		/// below are shown there.
		/// </summary>
		[Browsable(false)]
		public Frischwasserstation ParentRecord
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// The fields are numbered 3 to 10 in declaration order and grouped under the Satzdaten
		/// category. Using nullable doubles lets a field stay empty instead of defaulting to zero.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(3, "WW-Bezugstemperatur", "°C", false)]
		public double? WwBezugstemperatur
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
		[VdiDisplayName(4, "Kaltwassertemperatur", "°C", false)]
		[Description("Zulauftemperatur")]
		public double? Kaltwassertemperatur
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
		[VdiDisplayName(5, "Temperatur Vorlauf (Heizung)", "°C", false)]
		public double? TemperaturVorlauf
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
		[VdiDisplayName(6, "WW-Menge (Zapfmenge)", "l/min", false)]
		public double? WwMenge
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
		[VdiDisplayName(7, "Volumenstrom (Heizungsseite)", "m³/h", false)]
		public double? VolumenstromHeizungsseite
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
		[VdiDisplayName(8, "Übertragungsleistung", "kW", false)]
		public double? Übertragungsleistung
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
		/// This pressure loss is given in hPa, while the pressure limits on Frischwasserstation use
		/// MPa, so any conversion must follow each field's own unit.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(9, "Druckverlust (TW-Seite)", "hPa", false)]
		public double? DruckverlustTrinkwasser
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
		/// The description states that this rated-load power figure excludes the circulation pump.
		/// </summary>
		[Category("Satzdaten")]
		[Description("ohne Zirkulationspumpe")]
		[VdiDisplayName(10, "elektr. Leistungsaufnahme Nennlast", "W", false)]
		public double? ElektrLeistungsaufnahmeNennlast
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
