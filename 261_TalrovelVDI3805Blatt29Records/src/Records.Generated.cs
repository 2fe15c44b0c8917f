/*
 * Declares the typed records of sheet 29 as a tree: a product element (700) owns cross-section
 * pipe data (710.01), fitting data (710.02) and fields of application (710.03); 710.01 owns length
 * data (710.11) and shell data (710.12), and 710.12 owns layer data (710.13). Each class is bound
 * to its record key and parent key by VdiRecord, and its allowed children are listed by
 * VdiRequiredSubRecord. Constructors pass the library, raw line and record information unchanged
 * to the base class. Each child exposes a ParentRecord typed to its parent class. Nullable
 * properties stay null when a field is empty.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Enums;
using System;
using System.ComponentModel;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt29.Records
{
    /// <summary>
    /// The fourth VdiRecord argument names the parent key, which here is "110". Both sub-record
    /// relations are ZeroOrMore, so a product element may have no cross-section or fitting children
    /// at all. VdiDisplayName numbering starts at 4 in this class but at 3 in the indexed records
    /// below.
    /// </summary>
    [VdiRecord(29, "700", "Produktelementdaten (700)", "110", true)]
	[VdiRequiredSubRecord(typeof(QuerschnittsbezogeneRohrdaten), RecordRelation.NoOrOneOrMore)]
	[VdiRequiredSubRecord(typeof(AbmessungsbezogeneFormstückdaten), RecordRelation.NoOrOneOrMore)]
	public class Produktelemetdaten : Bauteildaten
    {

        /// <summary>
        /// These constants are the two codes listed in the Produktkennung description, so compare
        /// that nullable property against them rather than against bare literals.
        /// </summary>
        public const int Rohr = 1;
        public const int Formstück = 2;

        /// <summary>
        /// The constructor adds nothing of its own; all parsing state is handled by Bauteildaten.
        /// </summary>
        public Produktelemetdaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

		/// <summary>
		/// This is the only property in the file with a backing field and change notification.
		/// Every other property is auto-implemented and raises nothing when set.
		/// </summary>
		[VdiDisplayName(4, "Produktname")]
		[Category("Satzdaten")]
		public string Produktname
		{
			get
			{
				return _produktname;
			} 
			set
			{
				// The guard uses string value equality, so assigning an equal string, or null over
				// null, raises no notification.
				if (_produktname != value)
				{
					_produktname = value;
					// This passes an empty name rather than "Produktname". Because ToString
					// returns this value, changing it also changes the record's display text.
					OnPropertyChanged(String.Empty);
				}
			}
		}

		private string _produktname;

		/// <summary>
		/// The value is null when the field is empty, so neither Rohr nor Formstück matches in that
		/// case.
		/// </summary>
		[Description("1 = Rohr; 2 = Formstück")]
		[VdiDisplayName(5, "Produktkennung")]
		[Category("Satzdaten")]
		public int? Produktkennung { get; set; }

		[Description("1 = rund; 2 = oval; 3 = rechteckig; 4 = Sonderform")]
		[VdiDisplayName(6, "Querschnitsform")]
		[Category("Satzdaten")]
		public int? Querschnittsform { get; set; }

		[Description("'DN' bzw. 'NPS'")]
		[VdiDisplayName(7, "Nennweitensystem")]
		[Category("Satzdaten")]
		public string Nennweitensystem { get; set; }

		[Description("'ISO PN' nach ISO, 'Class' nach ANSI, 'PN' nach DIN")]
		[VdiDisplayName(8, "Nenndrucksystem")]
		[Category("Satzdaten")]
		public string Nenndrucksystem { get; set; }

		/// <summary>
		/// This is a three-valued code, and 2 means the question does not apply. Do not treat it as
		/// a boolean; the next field uses the same codes.
		/// </summary>
		[Description("0 = nein; 1 = ja; 2 = nicht relevant")]
		[VdiDisplayName(9, "Für offene Systeme geeignet")]
		[Category("Satzdaten")]
		public int? FürOffeneSystemeGeeignet { get; set; }

		[Description("0 = nein; 1 = ja; 2 = nicht relevant")]
		[VdiDisplayName(10, "Für geschlossene Systeme geeignet")]
		[Category("Satzdaten")]
		public int? FürGeschlosseneSystemeGeeignet { get; set; }

		[Description("1 = trocken; 2 = nass; 3 = trocken und nass; 4 = nicht relevant")]
		[VdiDisplayName(11, "Trocken/Nass-Systeme")]
		[Category("Satzdaten")]
		public int? TrockenNassSysteme { get; set; }

		[VdiDisplayName(12, "Beschreibung")]
		[Category("Satzdaten")]
		public string Beschreibung { get; set; }

		/// <summary>
		/// The product name is used when it is non-empty. For example, both null and "" fall
		/// through to the base text.
		/// </summary>
		public override string ToString()
		{
			if (!String.IsNullOrEmpty(Produktname)) return Produktname;
			return base.ToString();
		}

	}

	/// <summary>
	/// This is the cross-section record under 700. Each instance needs at least one length, shell
	/// and connection child because all three relations are OneOrMore.
	/// </summary>
	[VdiRecord(29, "710.01", "Querschnittsbezogene Rohrdaten (710.01)", "700", false)]
	[VdiRequiredSubRecord(typeof(LängenbezogeneRohrdaten), RecordRelation.OneOrMore)]
	[VdiRequiredSubRecord(typeof(SchalenbezogeneRohrdaten), RecordRelation.OneOrMore)]
	[VdiRequiredSubRecord(typeof(AbmessungsbezogeneRohrAnschlussdaten), RecordRelation.OneOrMore)]
	public class QuerschnittsbezogeneRohrdaten : Vdi3805RecordIndexed
	{
		/// <summary>
		/// This hides the base property with a typed cast. It yields null when the parent is
		/// missing or is not a Produktelemetdaten, and code holding a base-typed reference still
		/// gets the untyped base property. Browsable(false) keeps it out of the property grid.
		/// </summary>
		[Browsable(false)]
		public new Produktelemetdaten ParentRecord => base.ParentRecord as Produktelemetdaten;

		public QuerschnittsbezogeneRohrdaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

		/// <summary>
		/// The nominal size is kept as text, not a number, because the description gives it as a
		/// quoted value such as '15'. It is one of the fields marked required.
		/// </summary>
		[VdiRequiredValue]
		[Description("z.B. '15'")]
		[VdiDisplayName(3, "Nennmaß")]
		[Category("Satzdaten")]
		public string Nennmaß { get; set; }

		[Description("z.B. '16'")]
		[VdiDisplayName(4, "Nenndruck")]
		[Category("Satzdaten")]
		public string Nenndruck { get; set; }

		[VdiRequiredValue]
		[VdiDisplayName(5, "Wanddicke")]
		[Category("Satzdaten")]
		public double? Wanddicke { get; set; }

		/// <summary>
		/// This field is meant for round cross-sections. For the other shapes, the outer size is
		/// carried by AussenHöhe and AussenBreite further down.
		/// </summary>
		[Description("Bei runden Querschnitten sonst leer")]
		[VdiDisplayName(6, "Außendurchmesser Rohr")]
		[Category("Satzdaten")]
		public double? Außendurchmesser { get; set; }

		/// <summary>
		/// A null radius means the pipe is not bendable, which is different from 0. The same rule
		/// applies to the minimum bending leg below, where 0 is an allowed value.
		/// </summary>
		[Description("leer, falls nicht biegbar")]
		[VdiDisplayName(7, "min. Biegeradius mit Biegekern")]
		[Category("Satzdaten")]
		public double? BiegeradiusMitKern { get; set; }

		[Description("leer, falls nicht biegbar")]
		[VdiDisplayName(8, "min. Biegeradius sonst")]
		[Category("Satzdaten")]
		public double? BiegeradiusSonst { get; set; }

		[Description("systembedingter Minimalabstand zwischen zwei Bögen - gegebenen falls 0. - leer falls nicht biegbar")]
		[VdiDisplayName(9, "min. Biegeschenkel")]
		[Category("Satzdaten")]
		public double? Biegeschenkel { get; set; }

		/// <summary>
		/// This and the next two pressures are positive amounts measured relative to normal
		/// pressure. Overpressure and operating pressure are added to it, and underpressure is
		/// subtracted from it.
		/// </summary>
		[Description(">0, auf den Normaldruck zu addieren")]
		[VdiDisplayName(10, "max. zul. Überdruck")]
		[Category("Satzdaten")]
		public double? MaxÜberdruck { get; set; }

		[Description(">0, vom Normaldruck zu abzuziehen")]
		[VdiDisplayName(11, "max. zul. Unterdruck")]
		[Category("Satzdaten")]
		public double? MaxUnterdruck { get; set; }

		[Description(">0, auf den Normaldruck zu addieren")]
		[VdiDisplayName(12, "max. zul. Dauer-Betriebsdruck")]
		[Category("Satzdaten")]
		public double? MaxBetriebsdruck { get; set; }

		[VdiDisplayName(13, "min. zul. Dauer-Betriebstemperatur")]
		[Category("Satzdaten")]
		public double? MinBetriebstemperatur { get; set; }

		[VdiDisplayName(14, "max. zul. Dauer-Betriebstemperatur")]
		[Category("Satzdaten")]
		public double? MaxBetriebstemperatur { get; set; }

		[VdiDisplayName(15, "min. zul. Dauer-Außentemperatur")]
		[Category("Satzdaten")]
		public double? MinAußentemperatur { get; set; }

		[VdiDisplayName(16, "max. zul. Dauer-Außentemperatur")]
		[Category("Satzdaten")]
		public double? MaxAußentemperatur { get; set; }

		[VdiDisplayName(17, "Wärmeausdehnungskoeffizient Rohr")]
		[Category("Satzdaten")]
		public double? Wärmeausdehnungskoeffizient { get; set; }

		[VdiDisplayName(18, "Druckfestigkeit der äußeren Schicht")]
		[Category("Satzdaten")]
		public double? Druckfestigkeit { get; set; }

		[VdiDisplayName(19, "Emissionsgrad der äußeren Oberfläche")]
		[Category("Satzdaten")]
		public double? Emissionsgrad { get; set; }

		[Description("Bleibt leer bei runden Querschnitten")]
		[VdiDisplayName(20, "Außenhöhe des Rohres")]
		[Category("Satzdaten")]
		public double? AussenHöhe { get; set; }

		[Description("Bleibt leer bei runden Querschnitten")]
		[VdiDisplayName(21, "Außenbreite des Rohres")]
		[Category("Satzdaten")]
		public double? AussenBreite { get; set; }

		/// <summary>
		/// This holds the construction codes 1 to 3 from the description as a nullable double.
		/// </summary>
		[Description("1= einschalig; 2= mehrschalig (koaxial); 3= mehrschalig (neben/übereinander)")]
		[VdiDisplayName(22, "Rohr/Kanal-Aufbau")]
		[Category("Satzdaten")]
		public double? RohrKanalAufbau { get; set; }

		/// <summary>
		/// When Nennmaß is non-empty, it is inserted into the resource format string. For example,
		/// "15" fills the format's placeholder. Otherwise the base text is used.
		/// </summary>
		public override string ToString()
		{
			if (!String.IsNullOrEmpty(Nennmaß))
				return String.Format(Properties.Resources.QuerschnittsbezogeneRohrdaten_ToString_Nennwaß, Nennmaß);
			return base.ToString();
		}

	}

	/// <summary>
	/// This is the fitting record under 700. It needs at least one fitting connection child.
	/// </summary>
	[VdiRecord(29, "710.02", "Abmessungsbezogene Formstückdaten (710.02)", "700", false)]
	[VdiRequiredSubRecord(typeof(AbmessungsbezogeneFormstückAnschlussdaten), RecordRelation.OneOrMore)]
	public class AbmessungsbezogeneFormstückdaten : Vdi3805RecordIndexed
	{
		[Browsable(false)]
		public new Produktelemetdaten ParentRecord => base.ParentRecord as Produktelemetdaten;

		public AbmessungsbezogeneFormstückdaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

		[Description("z.B. 'Bogen', 'Reduzierung', 'T-Stück'")]
		[VdiDisplayName(3, "Bennenung")]
		[Category("Satzdaten")]
		public string Bennenung { get; set; }

		[Description("z.B. '16'")]
		[VdiDisplayName(4, "Nenndruck")]
		[Category("Satzdaten")]
		public string Nenndruck { get; set; }

		[Description(">0, auf den Normaldruck zu addieren")]
		[VdiDisplayName(5, "max. zul. Überdruck")]
		[Category("Satzdaten")]
		public double? MaxÜberdruck { get; set; }

		/// <summary>
		/// Unlike the pipe record, the description caps the underpressure at 1013,25, written with
		/// a decimal comma.
		/// </summary>
		[Description(">0 bis 1013,25, vom Normaldruck abzuziehen")]
		[VdiDisplayName(6, "max. zul. Unterdruck")]
		[Category("Satzdaten")]
		public double? MaxUnterdruck { get; set; }

		[Description(">0, auf den Normaldruck zu addieren")]
		[VdiDisplayName(7, "max. zul. Dauer-Betriebsdruck")]
		[Category("Satzdaten")]
		public double? MaxBetriebsdruck { get; set; }

		[VdiDisplayName(8, "min. zul. Dauer-Betriebstemperatur")]
		[Category("Satzdaten")]
		public double? MinBetriebstemperatur { get; set; }

		[VdiDisplayName(9, "max. zul. Dauer-Betriebstemperatur")]
		[Category("Satzdaten")]
		public double? MaxBetriebstemperatur { get; set; }

		[VdiDisplayName(10, "Formstück-Gewicht")]
		[Category("Satzdaten")]
		public double? Gewicht { get; set; }

		[Description("1= einschalig; 2= mehrschalig (koaxial); 3= mehrschalig (neben-/übereinander)")]
		[VdiDisplayName(11, "Aufbau des Formstücks")]
		[Category("Satzdaten")]
		public double? AufbauDesFormstücks { get; set; }

		[VdiDisplayName(12, "Außenbreite des Formstücks")]
		[Category("Satzdaten")]
		public double? AußenbreiteDesFormstücks { get; set; }

		[VdiDisplayName(13, "Außenlänge des Formstücks")]
		[Category("Satzdaten")]
		public double? AußenlängeDesFormstücks { get; set; }

		[VdiDisplayName(14, "Außenhöhe des Formstücks")]
		[Category("Satzdaten")]
		public double? AußenhöheDesFormstücks { get; set; }

		/// <summary>
		/// Here an empty value means the fitting cannot be shortened and 0 means it can be
		/// shortened freely. The descriptions give null and 0 the opposite meanings in
		/// LängenbezogeneRohrdaten, so check each record's description before sharing any handling.
		/// </summary>
		[Description("leer: nicht kürzbar; =0: beliebig kürzbar; >0: minimale abtrennbare Länge")]
		[VdiDisplayName(15, "Längenstufung")]
		[Category("Satzdaten")]
		public double? Längenstufung { get; set; }

		[Description("diese Länge muss mindestens bleiben")]
		[VdiDisplayName(16, "Restlänge")]
		[Category("Satzdaten")]
		public double? Restlänge { get; set; }

		/// <summary>
		/// The type code refers to a table in the sheet and is held as a nullable double.
		/// </summary>
		[Description("Siehe Tabelle 8 (VDI 3805 - Blatt 29)")]
		[VdiDisplayName(17, "Typ")]
		[Category("Satzdaten")]
		public double? Typ { get; set; }

		/// <summary>
		/// The angle must lie strictly between 0 and 180 and is left null when it does not apply.
		/// </summary>
		[Description("0 < Winkel < 180; Leer wenn nicht zutreffend - s.Anmerkung")]
		[VdiDisplayName(18, "Winkel")]
		[Category("Satzdaten")]
		public double? Winkel { get; set; }

		[Description("0 = nein; 1 = ja; In Bezug auf DIN EN 12056 Teil 2")]
		[VdiDisplayName(19, "Formstück mit Innenradius")]
		[Category("Satzdaten")]
		public double? FormstückMitInnenradius { get; set; }

		/// <summary>
		/// The fitting's designation, such as 'Bogen', is used as display text when it is
		/// non-empty.
		/// </summary>
		public override string ToString()
		{
			if (!String.IsNullOrEmpty(Bennenung))
				return Bennenung;
			return base.ToString();
		}

	}

	/// <summary>
	/// This record's parent key is 700, but Produktelemetdaten does not list it among its required
	/// sub-records.
	/// </summary>
	[VdiRecord(29, "710.03", "Einsatzbereiche (710.03)", "700", false)]
	public class Einsatzbereiche : Vdi3805RecordIndexed
	{
		[Browsable(false)]
		public new Produktelemetdaten ParentRecord => base.ParentRecord as Produktelemetdaten;

		public Einsatzbereiche(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

		/// <summary>
		/// This is the record's only required field. It holds an index into a table of the sheet.
		/// </summary>
		[VdiRequiredValue]
		[Description("s. Tabelle 5 (VDI 3805 Blatzt 29)")]
		[VdiDisplayName(3, "Index Einsatzbereich")]
		[Category("Satzdaten")]
		public int? IndexEinsatzbereich { get; set; }

		[VdiDisplayName(4, "Beschreibung Einsatzbereich")]
		[Category("Satzdaten")]
		public string BeschreibungEinsatzbereich { get; set; }

		/// <summary>
		/// The free-text description is shown when present. Otherwise the base text is used.
		/// </summary>
		public override string ToString()
		{
			if (!String.IsNullOrEmpty(BeschreibungEinsatzbereich))
				return BeschreibungEinsatzbereich;
			return base.ToString();
		}

	}

	/// <summary>
	/// This is the only record in the file whose display names carry units, metres and kg/m.
	/// </summary>
	[VdiRecord(29, "710.11", "Längenbezogene Rohrdaten (710.11)", "710.01", false)]
	public class LängenbezogeneRohrdaten : Vdi3805RecordIndexed
	{
		[Browsable(false)]
		public new QuerschnittsbezogeneRohrdaten ParentRecord => base.ParentRecord as QuerschnittsbezogeneRohrdaten;

		public LängenbezogeneRohrdaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

		[Description("1 = Stange; 2 = Ring; 3 = Stück")]
		[VdiDisplayName(3, "Lieferform")]
		[Category("Satzdaten")]
		public int? Lieferform { get; set; }

		[VdiRequiredValue]
		[Description("Bestelllänge bzw. Lieferlänge")]
		[VdiDisplayName(4, "Lieferlänge", "m")]
		[Category("Satzdaten")]
		public double? Lieferlänge { get; set; }

		[VdiRequiredValue]
		[Description("ohne Muffen o.ä.")]
		[VdiDisplayName(5, "Nutzbare Rohrlänge", "m")]
		[Category("Satzdaten")]
		public double? NutzbareRohrlänge { get; set; }

		/// <summary>
		/// Here null means freely shortenable and 0 means not shortenable, which is the reverse of
		/// the fitting record.
		/// </summary>
		[Description("leer: belibig kürzbar; =0: nicht kürzbar; >0: minimale abtrennbare Länge")]
		[VdiDisplayName(6, "Längenstufung", "m")]
		[Category("Satzdaten")]
		public double? Längenstufung { get; set; }

		[VdiDisplayName(7, "Rohrgewicht pro Meter (leer)", "kg/m")]
		[Category("Satzdaten")]
		public double? Rohrgewicht { get; set; }

		[Description("Diese Länge muss mindestens bleiben")]
		[VdiDisplayName(8, "Restlänge", "m")]
		[Category("Satzdaten")]
		public double? Restlänge { get; set; }

	}

	/// <summary>
	/// Each shell needs at least one layer child.
	/// </summary>
	[VdiRecord(29, "710.12", "Schalenbezogene Rohrdaten (710.12)", "710.01", false)]
	[VdiRequiredSubRecord(typeof(SchichtbezogeneRohrdaten), RecordRelation.OneOrMore)]
	public class SchalenbezogeneRohrdaten : Vdi3805RecordIndexed
	{
		[Browsable(false)]
		public new QuerschnittsbezogeneRohrdaten ParentRecord => base.ParentRecord as QuerschnittsbezogeneRohrdaten;

		public SchalenbezogeneRohrdaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

		[Description("Bei runden Querschnitten, sonst leer")]
		[VdiDisplayName(3, "Außendurchmesser Schale")]
		[Category("Satzdaten")]
		public double? AußendurchmesserSchale { get; set; }

		[Description("leer, falls nicht vorhanden")]
		[VdiDisplayName(4, "Wanddicke Schale")]
		[Category("Satzdaten")]
		public double? WanddickeSchale { get; set; }

		/// <summary>
		/// The inner roughness is the only required shell field. The outer roughness may be left
		/// empty.
		/// </summary>
		[VdiRequiredValue]
		[VdiDisplayName(5, "Rauhigkeitsbeiwert (k) innen")]
		[Category("Satzdaten")]
		public double? RauhigkeitsbeiwertInnen { get; set; }

		[VdiDisplayName(6, "Rauhigkeitsbeiwert (k) außen")]
		[Category("Satzdaten")]
		public double? RauhigkeitsbeiwertAußen { get; set; }

		[VdiDisplayName(7, "Hydraulischer Durchmesser des Strömungsquerschnitts innerhalb der Schale")]
		[Category("Satzdaten")]
		public double? HydraulischerDurchmesser { get; set; }

		[VdiDisplayName(8, "Längenbezogener Medieninhalt innerhalb der Schale")]
		[Category("Satzdaten")]
		public double? LängenbezogenerMedieninhalt { get; set; }

		/// <summary>
		/// As with the pipe record, the outer height and width apply only to non-round
		/// cross-sections.
		/// </summary>
		[Description("Bleibt leer bei runden Querschnitten")]
		[VdiDisplayName(9, "Außenhöhe der Schale")]
		[Category("Satzdaten")]
		public double? AussenHöhe { get; set; }

		[Description("Bleibt leer bei runden Querschnitten")]
		[VdiDisplayName(10, "Außenbreite der Schale")]
		[Category("Satzdaten")]
		public double? AussenBreite { get; set; }

	}

	/// <summary>
	/// This layer record is a leaf of the tree. ParentRecord casts to the shell record.
	/// </summary>
	[VdiRecord(29, "710.13", "Schichtbezogene Rohrdaten (710.13)", "710.12", false)]
	public class SchichtbezogeneRohrdaten : Vdi3805RecordIndexed
	{
		[Browsable(false)]
		public new SchalenbezogeneRohrdaten ParentRecord => base.ParentRecord as SchalenbezogeneRohrdaten;

		public SchichtbezogeneRohrdaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }

		[Description("Bei runden Querschnitten sonst leer")]
		[VdiDisplayName(3, "Außendurchmesser der Schicht")]
		[Category("Satzdaten")]
		public double? AußendurchmesserSchicht { get; set; }

		/// <summary>
		/// The property is named MaterialSchale, but it holds the layer's material, either as a
		/// standard designation or as free text.
		/// </summary>
		[Description("z.B. Normenklatur nach DIN EN 10088 z.B. \"1.4401\" oder \"1.4404\" oder spezielle Bezeichnung")]
		[VdiDisplayName(4, "Material der Schicht")]
		[Category("Satzdaten")]
		public string MaterialSchale { get; set; }

		/// <summary>
		/// Wall thickness and thermal conductivity are both marked required for every layer.
		/// </summary>
		[VdiRequiredValue]
		[VdiDisplayName(5, "Wanddicke der Schicht")]
		[Category("Satzdaten")]
		public double? WanddickeSchicht { get; set; }

		[VdiRequiredValue]
		[VdiDisplayName(6, "Wärmeleitfähigkeit der Schicht")]
		[Category("Satzdaten")]
		public double? WärmeleitfähigkeitSchicht { get; set; }

		[Description("Bleibt leer bei runden Querschnitten")]
		[VdiDisplayName(7, "Außenhöhe der Schicht")]
		[Category("Satzdaten")]
		public double? AussenHöhe { get; set; }

		[Description("Bleibt leer bei runden Querschnitten")]
		[VdiDisplayName(8, "Außenbreite der Schicht")]
		[Category("Satzdaten")]
		public double? AussenBreite { get; set; }

	}
}
