/*
 * Exposes the fields of the flow-heater record as typed, nullable properties over the key-indexed
 * value store inherited from Vdi3805RecordIndexed. Each getter casts the object returned by
 * GetByKeyInternal to the property's type, and each setter hands the value to SetByKeyInternal
 * under the same key number that the property's VdiDisplayName attribute carries. Keeping those
 * two numbers equal is what pairs display metadata with the storage slot. ParentRecord reaches the
 * owning Kenngrößen record, and the ComponentModel attributes shape how the fields appear in a
 * property grid.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20.Records
{
	/// <summary>
	/// The record code "710.09" is repeated inside the display string, so changing one means
	/// changing the other to match.
	/// </summary>
	[VdiRecord(20, 
				  "710.09", 
				  "Durchlauferhitzer (710.09)", 
				  "700", 
				  false, 
				  false)]
	public class Durchlauferhitzer : Vdi3805RecordIndexed
	{
	    /// <summary>
	    /// Browsable(false) hides the parent link from a PropertyGrid; being expression-bodied, it
	    /// asks the base helper for the Kenngrößen record on every access.
	    /// </summary>
	    [Browsable(false)]
	    public Kenngrößen ParentRecord => base.GetParentRecordInternal<Kenngrößen>();
	
	
	    /// <summary>
	    /// The getter unboxes to double?, so a null slot reads as null, while a value stored under
	    /// key 3 as another boxed type, such as an int, throws InvalidCastException instead of
	    /// converting.
	    /// </summary>
	    [VdiDisplayName(3, "Trinkwasserzapfmenge von", "l/min")]
	    [Description("bei einer Temperaturerhöhung von 28 K")]
	    [Category("Satzdaten")]
	    public double? TrinkwasserzapfmengeVon { get => (double?)base.GetByKeyInternal(3); set => base.SetByKeyInternal(3, value); }
	
	    [VdiDisplayName(4, "Trinkwasserzapfmenge bis", "l/min")]
	    [Description("bei einer Temperaturerhöhung von 28 K")]
	    [Category("Satzdaten")]
	    public double? TrinkwasserzapfmengeBis { get => (double?)base.GetByKeyInternal(4); set => base.SetByKeyInternal(4, value); }
	
	    [VdiDisplayName(5, "Einschaltzapfmenge", "l/min")]
	    [Description("DIN 44851")]
	    [Category("Satzdaten")]
	    public double? Einschaltzapfmenge { get => (double?)base.GetByKeyInternal(5); set => base.SetByKeyInternal(5, value); }
	
	    [VdiDisplayName(6, "Maximale Entnahmemenge", "l/min")]
	    [Description("bei einer Temperaturerhöhung von 28 K")]
	    [Category("Satzdaten")]
	    public double? MaximaleEntnahmemenge { get => (double?)base.GetByKeyInternal(6); set => base.SetByKeyInternal(6, value); }
	
	    /// <summary>
	    /// Unitless fields use the VdiDisplayName overload that takes a bool where other fields
	    /// pass a unit string.
	    /// </summary>
	    [VdiDisplayName(7, "Kennziffer Leistungssteuerung(-regelung)", false)]
	    [Category("Satzdaten")]
	    public int? KennzifferLeistungssteuerung { get => (int?)base.GetByKeyInternal(7); set => base.SetByKeyInternal(7, value); }
	
	    /// <summary>
	    /// A cast to string yields null for a null slot, and throws InvalidCastException for a
	    /// non-string value under key 8.
	    /// </summary>
	    [VdiDisplayName(8, "Bezeichnung der Leistungssteuerung", false)]
	    [Category("Satzdaten")]
	    public string BezeichnungDerLeistungssteuerung { get => (string)base.GetByKeyInternal(8); set => base.SetByKeyInternal(8, value); }
	
	    [VdiDisplayName(9, "Leistungsaufnahme Volllast", "kW")]
	    [Category("Satzdaten")]
	    public double? LeistungsaufnahmeVolllast { get => (double?)base.GetByKeyInternal(9); set => base.SetByKeyInternal(9, value); }
	
	    [VdiDisplayName(10, "Leistungsaufnahme von", "kW")]
	    [Category("Satzdaten")]
	    public double? LeistungsaufnahmeVon { get => (double?)base.GetByKeyInternal(10); set => base.SetByKeyInternal(10, value); }
	
	    [VdiDisplayName(11, "Leistungsaufnahme bis", "kW")]
	    [Category("Satzdaten")]
	    public double? LeistungsaufnahmeBis { get => (double?)base.GetByKeyInternal(11); set => base.SetByKeyInternal(11, value); }
	
	    [VdiDisplayName(12, "Zulässiger Betrierbsüberdruck Heizwasserseite", "bar")]
	    [Category("Satzdaten")]
	    public double? ZulässigerBetrierbsüberdruckHeizwasserseite { get => (double?)base.GetByKeyInternal(12); set => base.SetByKeyInternal(12, value); }
	
	    [VdiDisplayName(13, "Differenzdruck trinkwasserseitig", "mbar")]
	    [Description("bei Einschaltzapfmenge")]
	    [Category("Satzdaten")]
	    public double? DifferenzdruckTrinkwasserseitig { get => (double?)base.GetByKeyInternal(13); set => base.SetByKeyInternal(13, value); }
	
	    /// <summary>
	    /// Holds the load-profile class as an integer code from 1 to 10, listed only in the
	    /// Description; this property does not restrict the value, so 0 or 11 reach
	    /// SetByKeyInternal unchanged.
	    /// </summary>
	    [Description("Nach ErP-Richtlinie 1 = 3XS, 2 = XXS, 3 = XS, 4 = S, 5 = M, 6 = L, 7 = XL, 8 = XXL, 9 = 3XL, 10 = 4XL")]
	    [VdiDisplayName(14, "Max. Lastprofil", false)]
	    [Category("Satzdaten")]
	    public int? MaxLastprofil { get => (int?)base.GetByKeyInternal(14); set => base.SetByKeyInternal(14, value); }


	}
}
