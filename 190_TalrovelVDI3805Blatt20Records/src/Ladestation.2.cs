/*
 * Models the Ladestation record 710.14 of VDI 3805 sheet 20, a sibling of Frischwasserstation
 * under parent record 700, so ParentRecord is typed Kenngrößen as it is there. Fields 3 to 19
 * first cover a primary side, for which the description gives the collector side as an example.
 * They then cover a secondary, storage side, each side with its own temperature limit, pressure
 * limit in MPa and Kvs value. Pump power figures and coded options follow. The codes in the
 * Description attributes are the only documented guide to valid integer values.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt20.Records
{
	[VdiRecord(20, "710.14", "Ladestation (710.14)", "700", false, false)]
	public class Ladestation : Vdi3805RecordIndexed
	{
		/// <summary>
		/// Kept out of property grids like the other parent links in these records.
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
		/// Nennweite here is a nullable int with no unit, whereas the nominal diameters on
		/// Frischwasserstation are DN doubles.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(3, "Nennweite", false)]
		public int? Nennweite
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
		/// The primary and secondary limits come in pairs: fields 4 and 5 cover the primary side,
		/// and fields 6 and 7 cover the secondary side.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(4, "max. Temperatur primär", "°C", false)]
		[Description("z.B. Kollektorseite")]
		public double? MaxTemperaturPrimär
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
		[VdiDisplayName(5, "max. Betriebsdruck Primär", "MPa", false)]
		public double? MaxBetriebsdruckPrimär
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
		[Description("Speicherseite")]
		[VdiDisplayName(6, "max. Temperatur sekundär", "°C", false)]
		public double? MaxTemperaturSekundär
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
		[VdiDisplayName(7, "max. Betriebsdruck sekundär", "MPa", false)]
		public double? MaxBetriebsdruckSekundär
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
		/// The transfer power shares its label and kW unit with the Übertragungsleistung field on
		/// Betriebspunkt.
		/// </summary>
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
		/// The display label for field 9 is Zahl der Ladeschichten, a count held as a nullable int.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(9, "Zahl der Ladeschichten", false)]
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

		/// <summary>
		/// Both Kvs values, fields 10 and 11, are given in m³/h.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(10, "Kvs-Wert primärseitig", "m³/h", false)]
		public double? KvsWertPrimärseitig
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
		[VdiDisplayName(11, "Kvs-Wert sekundärseitig", "m³/h", false)]
		public int? KvsWertSekundärseitig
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
		/// Uses the same mounting codes 1 to 4 as Frischwasserstation.
		/// </summary>
		[Category("Satzdaten")]
		[Description("1 = freistehend, 2 = am Speicher montiert, 3 = wandhängend, 4 = universell")]
		[VdiDisplayName(12, "Montageart", false)]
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

		/// <summary>
		/// Fields 13 to 15 are flags coded 0 for no and 1 for yes.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(13, "mit integrierter Regelung", false)]
		[Description("0 = nein, 1 = ja")]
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

		[VdiDisplayName(14, "Wärmemengenerfassung", false)]
		[Description("0 = nein, 1 = ja")]
		[Category("Satzdaten")]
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

		/// <summary>
		/// This flag is set to 1 when the primary pump is also the solar pump.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(15, "Primärpumpe gleich Solarpumpe", false)]
		[Description("0 = nein, 1 = ja")]
		public int? PrimärpumpeGleichSolarpumpe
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
		/// Fields 16 to 18 give electrical power in W for the primary pump, the secondary pump and
		/// standby, in that order.
		/// </summary>
		[Category("Satzdaten")]
		[VdiDisplayName(16, "elektr. Leistungsaufnahme Primärpumpe", "W", false)]
		public double? ÉlektrLeistungsaufnahmePrimärpumpe
		{
			get
            {
                return null;
            }
			set
            {
            }
		}

		[VdiDisplayName(17, "Elektr. Leistungsaufnahme Sekundärpumpe", "W", false)]
		[Category("Satzdaten")]
		public double? ElektrLeistungsaufnahmeSekundärpumpe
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
		[VdiDisplayName(18, "elektr. Leistungsaufnahme Standby", "W", false)]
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
		/// Uses the material code list 1 to 5 that Frischwasserstation also uses, stored here as a
		/// nullable double.
		/// </summary>
		[VdiDisplayName(19, "Werkstoff-Wärmetauscher", false)]
		[Category("Satzdaten")]
		[Description("1 = Edelstahl – kupfergelötet, 2 = Edelstahl - nickelgelötet, 3 = Edelstahl - geschweißt, 4 = Edelstahl – geschraubt, 5 = sonstiges")]
		public double? WerkstoffWärmetauscher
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
