/*
 * Maps the dimension record 710.11 onto nullable properties, each read and written through the
 * inherited key-indexed store under the key given in its VdiDisplayName attribute. ParentRecord
 * returns the owning Kenngrößen record.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20.Records
{
	[VdiRecord(20, 
				  "710.11", 
				  "Einbringmaße (710.11)", 
				  "700", 
				  false, 
				  false)]
	public class Einbringmaße : Vdi3805RecordIndexed
	{
	    [Browsable(false)]
	    public Kenngrößen ParentRecord => base.GetParentRecordInternal<Kenngrößen>();
	
	
	    /// <summary>
	    /// The code, 1 or 2 per the Description, tells whether Länge, Breite and Höhe at keys 4 to
	    /// 6 are delivery or installation dimensions; nothing here rejects other integers.
	    /// </summary>
	    [Description("1 = Einbringmaße; 2 = Aufstellmaße")]
	    [VdiDisplayName(3, "Art der Maße", false)]
	    [Category("Satzdaten")]
	    public int? ArtDerMaße { get => (int?)base.GetByKeyInternal(3); set => base.SetByKeyInternal(3, value); }
	
	    [VdiDisplayName(4, "Länge", "mm")]
	    [Category("Satzdaten")]
	    public double? Länge { get => (double?)base.GetByKeyInternal(4); set => base.SetByKeyInternal(4, value); }
	
	    [VdiDisplayName(5, "Breite", "mm")]
	    [Category("Satzdaten")]
	    public double? Breite { get => (double?)base.GetByKeyInternal(5); set => base.SetByKeyInternal(5, value); }
	
	    [VdiDisplayName(6, "Höhe", "mm")]
	    [Category("Satzdaten")]
	    public double? Höhe { get => (double?)base.GetByKeyInternal(6); set => base.SetByKeyInternal(6, value); }
	
	    [VdiDisplayName(7, "Beschreibung", false)]
	    [Category("Satzdaten")]
	    public string Beschreibung { get => (string)base.GetByKeyInternal(7); set => base.SetByKeyInternal(7, value); }


	}
}
