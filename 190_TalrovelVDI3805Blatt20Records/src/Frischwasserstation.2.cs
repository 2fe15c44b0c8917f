/*
 * Maps the fresh-water station record 710.12 onto nullable properties over the inherited
 * key-indexed store. The getter and setter of each property use one key number, the one in its
 * VdiDisplayName attribute, with keys 3 to 17 in sequence. Measurements are double?, and yes/no
 * flags and category codes are int? whose meanings appear only in Description text. ParentRecord
 * returns the owning Kenngrößen record.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt20.Records
{
	[VdiRecord(20, 
				  "710.12", 
				  "Frischwasserstation (710.12)", 
				  "700", 
				  false, 
				  false)]
	public class Frischwasserstation : Vdi3805RecordIndexed
	{
	    [Browsable(false)]
	    public Kenngrößen ParentRecord => base.GetParentRecordInternal<Kenngrößen>();
	
	
	    [VdiDisplayName(3, "Max. Übertragungsleistung", "kW")]
	    [Category("Satzdaten")]
	    public double? MaxÜbertragungsleistung { get => (double?)base.GetByKeyInternal(3); set => base.SetByKeyInternal(3, value); }
	
	    [VdiDisplayName(4, "max. Temp. Vorlauf (Heizungsseite)", "°C")]
	    [Category("Satzdaten")]
	    public double? MaxTempVorlauf { get => (double?)base.GetByKeyInternal(4); set => base.SetByKeyInternal(4, value); }
	
	    /// <summary>
	    /// Pressures here are in MPa, unlike the bar fields of Durchlauferhitzer and
	    /// ElektroWarmwasserspeicher; 1 MPa equals 10 bar, so 0.6 in this field matches 6 in those.
	    /// </summary>
	    [VdiDisplayName(5, "Max. Betriebsdruck (Heizungsseite)", "MPa")]
	    [Category("Satzdaten")]
	    public double? MaxBetriebsdruckHeizung { get => (double?)base.GetByKeyInternal(5); set => base.SetByKeyInternal(5, value); }
	
	    [VdiDisplayName(6, "Max. WW-Temp.", "°C")]
	    [Category("Satzdaten")]
	    public double? MaxWwTemp { get => (double?)base.GetByKeyInternal(6); set => base.SetByKeyInternal(6, value); }
	
	    [VdiDisplayName(7, "mindest-WW-Menge (Zapfmenge)", "l/min")]
	    [Category("Satzdaten")]
	    public double? MindestWwMenge { get => (double?)base.GetByKeyInternal(7); set => base.SetByKeyInternal(7, value); }
	
	    [VdiDisplayName(8, "max. Betriebsdruck (TW-Seite)", "MPa")]
	    [Category("Satzdaten")]
	    public double? MaxBetriebsdruckTrinkwasser { get => (double?)base.GetByKeyInternal(8); set => base.SetByKeyInternal(8, value); }
	
	    /// <summary>
	    /// Keys 9 to 12 are yes/no flags stored as int? codes 0 and 1 rather than bool. Null stays
	    /// a third state distinct from 0, and any other integer is passed through unchanged.
	    /// </summary>
	    [Description("0 = nein, 1 = Ja")]
	    [VdiDisplayName(9, "Zirkulationspumpe", false)]
	    [Category("Satzdaten")]
	    public int? Zirkulationspumpe { get => (int?)base.GetByKeyInternal(9); set => base.SetByKeyInternal(9, value); }
	
	    [Description("0 = nein, 1 = Ja")]
	    [VdiDisplayName(10, "Wärmemengenerfassung", false)]
	    [Category("Satzdaten")]
	    public int? Wärmemengenerfassung { get => (int?)base.GetByKeyInternal(10); set => base.SetByKeyInternal(10, value); }
	
	    [Description("0 = nein, 1 = Ja")]
	    [VdiDisplayName(11, "mit integrierter Regelung", false)]
	    [Category("Satzdaten")]
	    public int? MitIntegrierterRegelung { get => (int?)base.GetByKeyInternal(11); set => base.SetByKeyInternal(11, value); }
	
	    [Description("0 = nein, 1 = Ja")]
	    [VdiDisplayName(12, "Kaskadenfunktion", false)]
	    [Category("Satzdaten")]
	    public int? Kaskadenfunktion { get => (int?)base.GetByKeyInternal(12); set => base.SetByKeyInternal(12, value); }
	
	    [VdiDisplayName(13, "elektr. Leistungsaufnahme Standby", "W")]
	    [Category("Satzdaten")]
	    public double? ElektrLeistungsaufnahmeStandby { get => (double?)base.GetByKeyInternal(13); set => base.SetByKeyInternal(13, value); }
	
	    /// <summary>
	    /// Nominal sizes are typed double? although DN values are whole numbers, so DN 20 reads
	    /// back as 20.0.
	    /// </summary>
	    [VdiDisplayName(14, "Nennweite TW-Seite", "DN")]
	    [Category("Satzdaten")]
	    public double? NennweiteTWSeite { get => (double?)base.GetByKeyInternal(14); set => base.SetByKeyInternal(14, value); }
	
	    [VdiDisplayName(15, "Nennweite Heizungsseite", "DN")]
	    [Category("Satzdaten")]
	    public double? NennweiteHeizungsseite { get => (double?)base.GetByKeyInternal(15); set => base.SetByKeyInternal(15, value); }
	
	    /// <summary>
	    /// Material is coded 1 to 5 per the Description, with 5 covering every other construction;
	    /// as with the other coded fields, the range is not enforced here.
	    /// </summary>
	    [Description("1 = Edelstahl – kupfergelötet, 2 = Edelstahl - nickelgelötet, 3 = Edelstahl - geschweißt, 4 = Edelstahl – geschraubt, 5 = sonstiges")]
	    [VdiDisplayName(16, "Werkstoff-Wärmetauscher", false)]
	    [Category("Satzdaten")]
	    public int? WerkstoffWärmetauscher { get => (int?)base.GetByKeyInternal(16); set => base.SetByKeyInternal(16, value); }
	
	    /// <summary>
	    /// Code 4 means the station suits any of the mounting modes 1 to 3; reading code 4 requires
	    /// no separate check.
	    /// </summary>
	    [Description("1 = freistehend, 2 = am Speicher montiert, 3 = wandhängend, 4 = universell")]
	    [VdiDisplayName(17, "Montageart", false)]
	    [Category("Satzdaten")]
	    public int? Montageart { get => (int?)base.GetByKeyInternal(17); set => base.SetByKeyInternal(17, value); }


	}
}
