/*
 * Describes one dimension-related fitting record of VDI 3805 sheet 29 as a plain property bag.
 * Each field is an auto-property tagged with its position, display name and the "Satzdaten" group,
 * and is nullable so that an empty field stays null. The record reaches its owner through
 * ParentRecord, which asks the indexed base class for a Produktelemetdaten parent. It shows itself
 * by its name, or by its Id when the name is null.
 */
using System.ComponentModel;
using System.Windows.Media;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Attributes;

namespace Talrovel.VDI3805.Blatt29.Records
{
	/// <summary>
	/// The record type "710.02" belongs to sheet 29, and the VdiDisplayName numbers below run from
	/// 3 to 17, one per field.
	/// </summary>
	[VdiRecord(29, "710.02", "Abmessungsbezogene Formstückdaten (710.02)", "700", false, false)]
	public class AbmessungsbezogeneFormstückdaten
		: Vdi3805RecordIndexed
	{
		#region Navigationsproperties

		/// <summary>
		/// Hidden from property grids so that only the data fields are listed; the parent is
		/// fetched from the base class on each read rather than stored in this class.
		/// </summary>
		[Browsable(false)]
		public Produktelemetdaten ParentRecord
		{
			get { return GetParentRecord<Produktelemetdaten>(); }
		}

		#endregion

		#region VDI Properties

		/// <summary>
		/// Bennenung and Nenndruck are kept as text, so a pressure stage such as '16' is neither
		/// parsed nor checked here.
		/// </summary>
		[VdiDisplayName(3, "Bennenung")]
		[Description("z.B. 'Bogen', 'Reduzierung', 'T-Stück'")]
		[Category("Satzdaten")]
		public string Bennenung
		{
			get;
			set;
		}

		[VdiDisplayName(4, "Nenndruck")]
		[Description("z.B. '16'")]
		[Category("Satzdaten")]
		public string Nenndruck
		{
			get;
			set;
		}

		[VdiDisplayName(5, "max. zul. Überdruck")]
		[Category("Satzdaten")]
		[Description(">0, auf den Normaldruck zu addieren")]
		public double? MaxÜberdruck
		{
			get;
			set;
		}

		[VdiDisplayName(6, "max. zul. Unterdruck")]
		[Category("Satzdaten")]
		[Description(">0 bis 1013,25, vom Normaldruck abzuziehen")]
		public double? MaxUnterdruck
		{
			get;
			set;
		}

		[VdiDisplayName(7, "max. zul. Dauer-Betriebsdruck")]
		[Category("Satzdaten")]
		[Description(">0, auf den Normaldruck zu addieren")]
		public double? MaxBetriebsdruck
		{
			get;
			set;
		}

		[VdiDisplayName(8, "min. zul. Dauer-Betriebstemperatur")]
		[Category("Satzdaten")]
		public double? MinBetriebstemperatur
		{
			get;
			set;
		}

		[VdiDisplayName(9, "max. zul. Dauer-Betriebstemperatur")]
		[Category("Satzdaten")]
		public double? MaxBetriebstemperatur
		{
			get;
			set;
		}

		[VdiDisplayName(10, "Formstück-Gewicht")]
		[Category("Satzdaten")]
		public double? Gewicht
		{
			get;
			set;
		}

		/// <summary>
		/// The construction code is held as a double, so the type does not limit it to the values 1
		/// to 3 named in the description.
		/// </summary>
		[VdiDisplayName(11, "Aufbau des Formstücks")]
		[Category("Satzdaten")]
		[Description("1= einschalig; 2= mehrschalig (koaxial); 3= mehrschalig (neben-/übereinander)")]
		public double? AufbauDesFormstücks
		{
			get;
			set;
		}

		[VdiDisplayName(12, "Außenbreite des Formstücks")]
		[Category("Satzdaten")]
		public double? AußenbreiteDesFormstücks
		{
			get;
			set;
		}

		[VdiDisplayName(13, "Außenlänge des Formstücks")]
		[Category("Satzdaten")]
		public double? AußenlängeDesFormstücks
		{
			get;
			set;
		}

		[VdiDisplayName(14, "Außenhöhe des Formstücks")]
		[Category("Satzdaten")]
		public double? AußenhöheDesFormstücks
		{
			get;
			set;
		}

		/// <summary>
		/// Null, zero and positive values mean different things here, so null must not be turned
		/// into 0 when this field is read or written.
		/// </summary>
		[VdiDisplayName(15, "Längenstufung")]
		[Category("Satzdaten")]
		[Description("leer: nicht kürzbar; =0: beliebig kürzbar; >0: minimale abtrennbare Länge")]
		public double? Längenstufung
		{
			get;
			set;
		}

		[VdiDisplayName(16, "Restlänge")]
		[Category("Satzdaten")]
		[Description("diese Länge muss mindestens bleiben")]
		public double? Restlänge
		{
			get;
			set;
		}

		[VdiDisplayName(17, "Typ")]
		[Category("Satzdaten")]
		[Description("Siehe Tabelle 8 (VDI 3805 - Blatt 29")]
		public double? Typ
		{
			get;
			set;
		}

		#endregion

		/// <summary>
		/// Falls back to the Id only when Bennenung is null; an empty name is returned as an empty
		/// string.
		/// </summary>
		public override string ToString()
		{
			return this.Bennenung ?? this.Id.ToString();
		}

		/// <summary>
		/// No icon is provided for this record type.
		/// </summary>
		public override ImageSource Image
		{
			get { return null; }
		}
	}
}
