/*
 * Holds record type 710.04 of sheet 17 under parent type "700". Pressures and flow limits are
 * nullable numbers, and two further fields link to records of type 160 and 160.01.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml.Schema;

using Talrovel.VDI3805;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Datatypes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.ChangeTracking;
using Talrovel.VDI3805.Records.RecordLinks;
using Talrovel.VDI3805.Records.Vdi3805Tables;

using Blatt17Record = Talrovel.VDI3805.Blatt17.Records.VentilGrunddaten;

namespace Talrovel.VDI3805.Blatt17.Records
{
	[VdiRecord(17, "710.04", "Daten D / Ansprechdruck, Eingangsdruck (710.04)", "700")]
	public class TypspezifischeDatenD : Vdi3805RecordIndexed
	{
		/// <summary>
		/// Overrides the base initialisation hook with an empty body, so no property gets a default
		/// value here.
		/// </summary>
		protected override void InitializeProperties()
		{ 
		}

		#region Eigenschaften
		/// <summary>
		/// Null when the internal parent is missing or of another type, because the as-cast does
		/// not throw.
		/// </summary>
		[Browsable(false)]
		public Blatt17Record ParentRecord
		{
			get
			{
				return this.ParentRecordIntern as Blatt17Record;
			}
		}
		#endregion


		#region Konstruktoren und initialisierung
		#endregion

		#region Vdi3805 - Datensätze (Records)
		
		#region Satzdaten
		[VdiDisplayName(3, "Ansprechdruck", "bar")]
		[Category("Satzdaten")]
		[Description("für Ausführung der Trennstellung, entsprechend der Gebäudehöhe")]
		public Double? Ansprechdruck { get; set; }
		

		[VdiDisplayName(4, "min. Eingangsdruck", "bar")]
		[Category("Satzdaten")]
		public Double? MinEingangsdruck { get; set; }
		

		[VdiDisplayName(5, "min. Durchfluss", "m³/h")]
		[Category("Satzdaten")]
		public Double? MinDurchfluss { get; set; }
		

		[VdiDisplayName(6, "max. Durchfluss", "m³/h")]
		[Category("Satzdaten")]
		public Double? MaxDurchfluss { get; set; }
		

		/// <summary>
		/// The private setter means only this class can replace the link object; outside code works
		/// with whatever link it returns. The described range is 1 to 999.
		/// </summary>
		[VdiDisplayName(7, "Index Antriebe aus Satzart 160")]
		[Category("Satzdaten")]
		[Description("1 bis 999")]
		public RecordLink Index160 { get; private set; }
		

		/// <summary>
		/// The upper bound in the description, 2147483647, equals Int32.MaxValue, the full positive
		/// range of a 32-bit index.
		/// </summary>
		[VdiDisplayName(8, "Index Querverweis Zubehör aus Satzart 160.01")]
		[Category("Satzdaten")]
		[Description("1 bis 2147483647")]
		public RecordLink Index160_1 { get; private set; }
		#endregion
#endregion
	}
}
