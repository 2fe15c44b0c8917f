/*
 * Holds one length-related pipe record of type 710.11 beneath a cross-section record. Each field
 * is a nullable property tagged with its field ordinal and a unit, metres or kg/m, and both
 * lengths are marked as required. Image supplies the record's icon through the inherited GetImage.
 */
using System.Windows.Media;

namespace Talrovel.VDI3805.Blatt29.Records
{
	/// <summary>
	/// The fourth argument, 710.01, is the record code declared on QuerschnittsbezogeneRohrdaten,
	/// which is also the type ParentRecord casts to.
	/// </summary>
	[Attributes.VdiRecordAttribute(29, "710.11", "Längenbezogene Rohrdaten (710.11)", "710.01", false, false)]
	public class LängenbezogeneRohrdaten : VDI3805.Records.Vdi3805RecordIndexed
	{
		/// <summary>
		/// The as-cast gives null, rather than throwing, when Parent is missing or belongs to
		/// another record type.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public QuerschnittsbezogeneRohrdaten ParentRecord { get { return Parent as QuerschnittsbezogeneRohrdaten; } }

		[System.ComponentModel.Category("Satzdaten")]
		[Attributes.VdiDisplayNameAttribute(3, "Lieferform", false)]
		[System.ComponentModel.Description("1 = Stange; 2 = Ring; 3 = Stück")]
		public int? Lieferform { get; set; }

		[System.ComponentModel.Category("Satzdaten")]
		[Attributes.VdiRequiredValueAttribute]
		[Attributes.VdiDisplayNameAttribute(4, "Lieferlänge", "m", false)]
		[System.ComponentModel.Description("Bestelllänge bzw. Lieferlänge")]
		public double? Lieferlänge { get; set; }

		[System.ComponentModel.Category("Satzdaten")]
		[Attributes.VdiRequiredValueAttribute]
		[Attributes.VdiDisplayNameAttribute(5, "Nutzbare Rohrlänge", "m", false)]
		[System.ComponentModel.Description("ohne Muffen o.ä.")]
		public double? NutzbareRohrlänge { get; set; }

		/// <summary>
		/// Nullable because empty and zero differ here: null allows any cut, 0 forbids cutting, and
		/// 0.5 means no piece shorter than 0.5 m may be cut off.
		/// </summary>
		[System.ComponentModel.Category("Satzdaten")]
		[Attributes.VdiDisplayNameAttribute(6, "Längenstufung", "m", false)]
		[System.ComponentModel.Description("leer: belibig kürzbar; =0: nicht kürzbar; >0: minimale abtrennbare Länge")]
		public double? Längenstufung { get; set; }

		[System.ComponentModel.Category("Satzdaten")]
		[Attributes.VdiDisplayNameAttribute(7, "Rohrgewicht pro Meter (leer)", "kg/m", false)]
		public double? Rohrgewicht { get; set; }

		[System.ComponentModel.Category("Satzdaten")]
		[Attributes.VdiDisplayNameAttribute(8, "Restlänge", "m", false)]
		[System.ComponentModel.Description("Diese Länge muss mindestens bleiben")]
		public double? Restlänge { get; set; }

		public override ImageSource Image { get { return GetImage(); } }
	}
}
