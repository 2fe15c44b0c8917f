/*
 * Maps the electric storage water heater record 710.10 onto nullable properties backed by the
 * inherited key-indexed store. Every getter casts the object from GetByKeyInternal to the declared
 * type, and every setter passes the value to SetByKeyInternal with the key also named in the
 * property's VdiDisplayName attribute. Units such as l, kW and bar live only in the attributes;
 * the stored values are plain numbers. ParentRecord links the record to its Kenngrößen parent.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20.Records
{
	[VdiRecord(20, 
				  "710.10", 
				  "Elektro-Warmwasserspeicher (710.10)", 
				  "700", 
				  false, 
				  false)]
	public class ElektroWarmwasserspeicher : Vdi3805RecordIndexed
	{
	    [Browsable(false)]
	    public Kenngrößen ParentRecord => base.GetParentRecordInternal<Kenngrößen>();
	
	
	    [VdiDisplayName(3, "Speicher-Nenninhalt", "l")]
	    [Category("Satzdaten")]
	    public double? SpeicherNenninhalt { get => (double?)base.GetByKeyInternal(3); set => base.SetByKeyInternal(3, value); }
	
	    [VdiDisplayName(4, "Elektrische Anschlussleistung (max.)", "kW")]
	    [Category("Satzdaten")]
	    public double? ElektrischeAnschlussleistung { get => (double?)base.GetByKeyInternal(4); set => base.SetByKeyInternal(4, value); }
	
	    /// <summary>
	    /// The Description records the 40/65/15 °C test conditions from DIN 44532 that the volume
	    /// refers to; they are metadata only and no code here uses them.
	    /// </summary>
	    [Description("(40/65/15°C - DIN 44532)")]
	    [VdiDisplayName(5, "Mischwassermenge", "l")]
	    [Category("Satzdaten")]
	    public double? Mischwassermenge { get => (double?)base.GetByKeyInternal(5); set => base.SetByKeyInternal(5, value); }
	
	    /// <summary>
	    /// The value is daily standby consumption in kWh/d, not a power, so 1.2 means 1.2 kWh per
	    /// day.
	    /// </summary>
	    [Description("DIN 44532")]
	    [VdiDisplayName(6, "Bereitschaftsstromverbrauch", "kWh/d")]
	    [Category("Satzdaten")]
	    public double? Bereitschaftsstromverbrauch { get => (double?)base.GetByKeyInternal(6); set => base.SetByKeyInternal(6, value); }
	
	    [VdiDisplayName(7, "Maximaler Betriebsüberdruck Warmwasser", "bar")]
	    [Category("Satzdaten")]
	    public double? MaximalerBetriebsüberdruckWarmwasser { get => (double?)base.GetByKeyInternal(7); set => base.SetByKeyInternal(7, value); }
	
	    [VdiDisplayName(8, "Maximale Durchflussmenge", "l/min")]
	    [Category("Satzdaten")]
	    public double? MaximaleDurchflussmenge { get => (double?)base.GetByKeyInternal(8); set => base.SetByKeyInternal(8, value); }
	
	    [VdiDisplayName(9, "Maximale Speicherwassertemperatur", "°C")]
	    [Category("Satzdaten")]
	    public double? MaximaleSpeicherwassertemperatur { get => (double?)base.GetByKeyInternal(9); set => base.SetByKeyInternal(9, value); }
	
	    /// <summary>
	    /// Kept as a string because EN 60529 ratings are codes such as IP24 rather than quantities;
	    /// a null slot reads back as null.
	    /// </summary>
	    [VdiDisplayName(10, "Schutzart nach EN 60529", false)]
	    [Category("Satzdaten")]
	    public string Schutzart { get => (string)base.GetByKeyInternal(10); set => base.SetByKeyInternal(10, value); }


	}
}
