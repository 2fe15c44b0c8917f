/*
 * Three indexed record types of VDI 3805 sheet 29 describe pipes below the cross-section data:
 * shells (710.12), layers of a shell (710.13) and connection data (710.14). Each ParentRecord asks
 * the base class for a typed parent, which gives the chain QuerschnittsbezogeneRohrdaten →
 * SchalenbezogeneRohrdaten → SchichtbezogeneRohrdaten. The connection data hangs directly off the
 * cross-section record. Fields are nullable properties numbered from 3, so empty VDI fields stay
 * null, and a few are flagged VdiRequiredValue. None of the types supplies an icon.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Attributes;

namespace Talrovel.VDI3805.Blatt29.Records
{
	/// <summary>
	/// The fourth argument, "710.01", matches the type of ParentRecord below, just as "710.12" on
	/// SchichtbezogeneRohrdaten matches SchalenbezogeneRohrdaten.
	/// </summary>
	[VdiRecord(29, "710.12", "Schalenbezogene Rohrdaten (710.12)", "710.01", false, false)]
	public class SchalenbezogeneRohrdaten 
		: Vdi3805RecordIndexed
	{
		#region Navigationsproperties

		[Browsable(false)]
		public QuerschnittsbezogeneRohrdaten ParentRecord
		{
			get { return GetParentRecord<QuerschnittsbezogeneRohrdaten>(); }
		}

		#endregion

		#region VDI Properties

		/// <summary>
		/// Round shells use this diameter, while other shells use AussenHöhe and AussenBreite; the
		/// fields that do not apply stay null.
		/// </summary>
		[VdiDisplayName(3, "Außendurchmesser Schale")]
		[Description("Bei runden Querschnitten, sonst leer")]
		[Category("Satzdaten")]
		public double? AußendurchmesserSchale
		{
			get;
			set;
		}

		/// <summary>
		/// Backing field for WanddickeSchale; the property adds no logic, so assigning null leaves
		/// the thickness empty.
		/// </summary>
		private double? fWanddickeSchale;

		[VdiDisplayName(4, "Wanddicke Schale")]
		[Description("leer, falls nicht vorhanden")]
		[Category("Satzdaten")]
		public double? WanddickeSchale
		{
			get { return fWanddickeSchale; }
			set { fWanddickeSchale = value; }
		}

		#region Rauhigkeitsbeiwert (k) innen

		/// <summary>
		/// This is the only field of the shell record marked required, but its type still accepts
		/// null, and this class does not reject null.
		/// </summary>
		[VdiDisplayName(5, "Rauhigkeitsbeiwert (k) innen")]
		[Category("Satzdaten")]
		[VdiRequiredValue]
		public double? RauhigkeitsbeiwertInnen
		{
			get;
			set;
		}

		#endregion

		#region Rauhigkeitsbeiwert (k) außen

		[VdiDisplayName(6, "Rauhigkeitsbeiwert (k) außen")]
		[Category("Satzdaten")]
		public double? RauhigkeitsbeiwertAußen
		{
			get;
			set;
		}

		#endregion

		#region Hydraulischer Durchmesser des Strömungsquerschnitts innerhalb der Schale

		[VdiDisplayName(7, "Hydraulischer Durchmesser des Strömungsquerschnitts innerhalb der Schale")]
		[Category("Satzdaten")]
		[Description("nur bei nicht kreisrunden Querschnitten angeben")]
		public double? HydraulischerDurchmesser
		{
			get;
			set;
		}

		#endregion

		#region Längenbezogener Medieninhalt innerhalb der Schale

		[VdiDisplayName(8, "Längenbezogener Medieninhalt innerhalb der Schale")]
		[Category("Satzdaten")]
		public double? LängenbezogenerMedieninhalt
		{
			get;
			set;
		}

		#endregion

		#region Außenhöhe der Schale

		/// <summary>
		/// Height and width describe a non-round shell; together with HydraulischerDurchmesser they
		/// take the place of the diameter for such cross-sections.
		/// </summary>
		[VdiDisplayName(9, "Außenhöhe der Schale")]
		[Category("Satzdaten")]
		[Description("Bleibt leer bei runden Querschnitten")]
		public double? AussenHöhe
		{
			get;
			set;
		}

		#endregion

		#region Außenbreite der Schale

		[VdiDisplayName(10, "Außenbreite der Schale")]
		[Category("Satzdaten")]
		[Description("Bleibt leer bei runden Querschnitten")]
		public double? AussenBreite
		{
			get;
			set;
		}

		#endregion

		#endregion

		/// <summary>
		/// No icon is provided for shell records.
		/// </summary>
		public override ImageSource Image
		{
			get { return null; }
		}
	}

	/// <summary>
	/// The parent type "710.12" is the shell record, which puts layers at the third level under the
	/// cross-section data.
	/// </summary>
	[VdiRecord(29, "710.13", "Schichtbezogene Rohrdaten (710.13)", "710.12", false, false)]
	public class SchichtbezogeneRohrdaten
		: Vdi3805RecordIndexed
	{
		#region Navigationsproperties

		[Browsable(false)]
		public SchalenbezogeneRohrdaten ParentRecord
		{
			get { return GetParentRecord<SchalenbezogeneRohrdaten>(); }
		}

		#endregion

		#region VDI Properties

		#region Außendurchmesser der Schicht

		[VdiDisplayName(3, "Außendurchmesser der Schicht")]
		[Category("Satzdaten")]
		[Description("Bei runden Querschnitten sonst leer")]
		public double? AußendurchmesserSchicht
		{
			get;
			set;
		}
		#endregion

		#region Material der Schicht

		/// <summary>
		/// The material is stored as free text, and no check against a material list happens in
		/// this class.
		/// </summary>
		[VdiDisplayName(4, "Material der Schicht")]
		[Category("Satzdaten")]
		[Description("z.B. Normenklatur nach DIN EN 10088 z.B. \"1.4401\" oder \"1.4404\" oder spezielle Bezeichnung")]
		public string MaterialSchale
		{
			get;
			set;
		}

		#endregion

		#region Wanddicke der Schicht

		/// <summary>
		/// Thickness and thermal conductivity are the two fields of a layer marked required; both
		/// still accept null at the property level.
		/// </summary>
		[VdiDisplayName(5, "Wanddicke der Schicht")]
		[Category("Satzdaten")]
		[VdiRequiredValue]
		public double? WanddickeSchicht
		{
			get;
			set;
		}

		#endregion

		#region Wärmeleitfähigkeit der Schicht

		[VdiDisplayName(6, "Wärmeleitfähigkeit der Schicht")]
		[Category("Satzdaten")]
		[VdiRequiredValue]
		public double? WärmeleitfähigkeitSchicht
		{
			get;
			set;

		}

		#endregion

		#region Außenhöhe der Schicht

		[VdiDisplayName(7, "Außenhöhe der Schicht")]
		[Category("Satzdaten")]
		[Description("Bleibt leer bei runden Querschnitten")]
		public double? AussenHöhe
		{
			get;
			set;
		}

		#endregion

		#region Außenbreite der Schicht

		[VdiDisplayName(8, "Außenbreite der Schicht")]
		[Category("Satzdaten")]
		[Description("Bleibt leer bei runden Querschnitten")]
		public double? AussenBreite
		{
			get;
			set;
		}

		#endregion

		#endregion

		public override ImageSource Image
		{
			get { return null; }
		}
	}

	/// <summary>
	/// This record hangs directly off the cross-section record 710.01, beside the shell records
	/// rather than under them.
	/// </summary>
	[VdiRecord(29, "710.14", "Abmessungsbezogene Rohr-Anschlussdaten (710.14)", "710.01", false, false)]
	public class AbmessungsbezogeneRohrAnschlussdaten
		: Vdi3805RecordIndexed
	{
		#region Navigationsproperties

		[Browsable(false)]
		public QuerschnittsbezogeneRohrdaten ParentRecord
		{
			get { return GetParentRecord<QuerschnittsbezogeneRohrdaten>(); }
		}

		#endregion

		#region VDI Properties


		#region Index Satzart 970 aller beteiligten Anschlüsse

		/// <summary>
		/// One 970 link covers all connections of this record; the two private helpers at the end
		/// of the class both return it.
		/// </summary>
		[VdiDisplayName(3, "Index Satzart 970 aller beteiligten Anschlüsse")]
		[Category("Satzdaten")]
		[Description("Identisch mit dem in der Satzart 720 ausgewählten Index der Satzart 970")]
		public RecordLinks.RecordLink Index970
		{
			get;
			set;
		}
		#endregion

		#region Index Anschluss1 - Satzart 970.01

		/// <summary>
		/// The private setter lets only this class assign the link, while other code can only read
		/// it.
		/// </summary>
		[VdiDisplayName(4, "Index Satzart 970.01 des Anschlusses 1")]
		[Category("Satzdaten")]
		[Description("1 bis 2147483647 (daraus kann Anschlussnummer und Anschlussform ermittelt werden)")]
		public RecordLinks.SubRecordLink IndexAnschluss1
		{
			get;
			private set;
		}

		#endregion

		#region Rohrverlust Anschluss1

		/// <summary>
		/// This field is nullable like the other numeric fields, so a missing loss value stays null
		/// rather than becoming 0.
		/// </summary>
		[VdiDisplayName(5, "Rohrverlust an Anschluss 1 bei Schweißverbindungen")]
		[Category("Satzdaten")]
		public double? RohrverlustAnschluss1
		{
			get;
			set;
		}
		#endregion

		#region IndexAnschluss2 - Satzart 970.01

		[VdiDisplayName(6, "Index Satzart 970.01 des Anschlusses 2")]
		[Category("Satzdaten")]
		[Description("1 bis 2147483647 (daraus kann Anschlussnummer und Anschlussform ermittelt werden)")]
		public RecordLinks.SubRecordLink IndexAnschluss2
		{
			get;
			private set;
		}

		#endregion

		#region RohrverlustAnschluss2

		[VdiDisplayName(7, "Rohrverlust an Anschluss 2 bei Schweißverbindungen")]
		[Category("Satzdaten")]
		public double? RohrverlustAnschluss2
		{
			get;
			set;
		}

		#endregion
		#endregion

		public override ImageSource Image
		{
			get { return null; }
		}

		/// <summary>
		/// Overrides the base initialisation with no steps, so no property receives a start value
		/// here.
		/// </summary>
		protected override void InitializeProperties()
		{
		}

		/// <summary>
		/// Both helpers return the same Index970, since one 970 link stands for every connection of
		/// this record.
		/// </summary>
		private RecordLinks.RecordLink GetIndex970Anschluss1()
		{
			return Index970;
		}

		private RecordLinks.RecordLink GetIndex970Anschluss2()
		{
			return Index970;
		}
	}
}
