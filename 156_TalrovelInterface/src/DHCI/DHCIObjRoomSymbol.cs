/*
 * Holds the data of one room symbol in a building plan (unit, floor number, room number, name,
 * room type, temperatures, minimum air change and heating), along with area and heat load, which
 * are only loaded here and never set, and an owned polygon. Property setters check lengths and
 * ranges, and the setters that change the room number warn with a message box when the owning plan
 * already holds that number. Store and Load handle the fields in one fixed order after the base
 * data and finish with the polygon. For the property grid, FillLookUpLists fetches drop-down lists
 * from the host. A cached set of custom descriptors is handed out through ICustomTypeDescriptor,
 * and the Enable methods switch its read-only flags from the room type and heating.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Talrovel.Interface.DHCI;
//-----------------------------------------------------------------
[System.Runtime.InteropServices.ClassInterface
(System.Runtime.InteropServices.ClassInterfaceType.None),
System.Runtime.InteropServices.ComVisible(false)]

internal class DHCIObjRoomSymbol : DHCIObjSymbolBase, IDHCIObjRoomSymbol, ICustomTypeDescriptor 
{
	internal string		einheit = "";
	private int			geschossnr = 0;
	private bool		geschossNrAuto = false;  // wird das geschoss manuell ausgewählt oder automatisch zugeordnet
	internal string		zone = "";
	internal string		kbez = "";
	internal string		bezeichnung = "";
	internal string		typraum = "";
	internal double		flaeche = 0;
	/// <summary>
	/// Heat load and restricted temperature; Teb only reports teb while heating has value 1.
	/// </summary>
	internal double		qn = 0, teb = 0;
	/// <summary>
	/// Norm indoor temperature as a value plus a list index; TI reports 0 while the index is -2.
	/// </summary>
	internal TI_Norm	ti = new TI_Norm(); 
	internal MinLW		minlw = new MinLW();
	/// <summary>
	/// Heating selection as an integer value; its string list is attached at the end of
	/// FillLookUpLists.
	/// </summary>
	internal IListIndex beheizung = new ListIndex(null);
	internal bool		newcreated = false;
	/// <summary>
	/// Created in the constructor and never replaced, so Store and Load can call it without a null
	/// check.
	/// </summary>
	private DHCIObj3D	polygon;
	private double		_tZuschlag = 0;  // Komfort-Zuschlag auf die Normtemperatur
	/// <summary>
	/// Descriptor cache built once by GetCustomProperties; the Enable methods change flags on these
	/// same descriptor objects.
	/// </summary>
	private PropertyDescriptorCollection pdc;

	/// <summary>
	/// Drop-down lists filled by FillLookUpLists; each is cleared just before its own host request,
	/// and none of them is stored.
	/// </summary>
	private ArrayList raumbezeichnungen = new ArrayList(); // für DropDown-List der Bezeichnungsauswahl
	private System.Collections.Generic.List<TypRaum> typraeume = new ();
	private ArrayList einheiten= new ArrayList();
	private ArrayList zonen= new ArrayList();
	private ArrayList tinorms= new ArrayList();
	private ArrayList minlws= new ArrayList();
	private ArrayList beheizungen= new ArrayList();

	public DHCIObjRoomSymbol()
	{
		polygon = new DHCIObj3D();
	}
	//---------------------------------------------------------------------
	#region Zustände
	//---------------------------------------------------------------------
	[Category("Raumbuch"), Description("Nutzungseinheit")]
	public string Einheit
	{
		// Null becomes empty; longer than 20 characters or containing '.' is rejected, because '.'
		// separates the parts of RaNr.
		get { return this.einheit; }
		set {
			if(value== null)
				value= string.Empty;

			if(value.Length > 20)
				throw new ArgumentException ("Es sind maximal 20 Zeichen möglich.");

			if(value.Contains("."))
				throw new ArgumentException ("'.' nicht erlabubt.");

			einheit = value; 

			// Runs after the assignment, so the duplicate check sees the new RaNr.
			this.MsgIfRommSymbolExists();
		}
	}
	[Category("Raumbuch"), Description("Lüftungszone")]
	public string Zone
	{
		get { return this.zone; }
		set {
			// Same length rule as Einheit, but a dot is allowed and there is no duplicate check,
			// since the zone is not part of RaNr.
			if(value== null)
				value= string.Empty;

			if(value.Length > 20)
				throw new ArgumentException ("Es sind maximal 20 Zeichen möglich.");

			zone = value; 
		}
	}

	public int GeschossNr
	{
		get { return this.geschossnr; }
		set {
			// An unchanged value neither warns nor clears the automatic flag.
			if(value != geschossnr)
			{
				DHCIObjSymbolBase.Validate_EtNr(value);
				this.geschossnr = value; 

				MsgIfRommSymbolExists();

				// A floor number set manually turns automatic floor assignment off.
				geschossNrAuto = false;
			}

		}
	}

	public bool GeschossNrAuto
	{
		get { return geschossNrAuto; }
		set { geschossNrAuto = value; }
	}

	/// <summary>
	/// Checks the raw text before Raumnummer processes it: more than 10 characters or an empty
	/// string throws ArgumentException, and the returned text comes from GetValidatedRaumnummer.
	/// </summary>
	private static string GetValidatedKBez(string value)
	{
		if(value.Length > 10)
			throw new ArgumentException ("Es sind maximal 10 Zeichen für die Raumnummer möglich.");

		if(value == "")
			throw new ArgumentException ("Bitte geben Sie eine Raumnummer an.");

		Raumnummer raNr = new Raumnummer(false);
		return raNr.GetValidatedRaumnummer(value);
	}
	[Category("Raumbuch"), Description("Raumnummer (ohne Geschossnummer/Nutzungseinheit)")]
	public string KBez
	{
		get { return this.kbez; }
		set {
            // The validated text is stored, not necessarily the text that was entered.
            kbez = GetValidatedKBez(value);

			MsgIfRommSymbolExists();
		}
	}
	/// <summary>
	/// Non-numeric text such as "E" throws ArgumentException; a number is then passed to
	/// Validate_EtNr before it is returned.
	/// </summary>
	private static int Parse_GNr(string gnr)
	{
		int val;
		
		if(!int.TryParse(gnr, out val))
			throw new ArgumentException("Bitte geben Sie eine gültige Geschossnummer zwischen -9 und 99 ein.");
		
		Validate_EtNr(val);
		return val;
	}
	//------------------------------------------------------------------
	private static DHCIObjRoomSymbol Parse_RaNr(string value)
	{
		// Parses into a temporary symbol so that a bad part throws before any field of this symbol
		// changes. With three or more parts the first is the unit: "A.2.101" gives unit A, floor
		// 2, room 101. Otherwise "2.101" gives floor 2 and room 101 and leaves the unit empty, and
		// "2" sets only the floor. Parts after the room number are ignored.
		DHCIObjRoomSymbol ro = new DHCIObjRoomSymbol();
		string[] items = value.Split('.');

		bool hasValueMoreSeparators = items.Length > 2;
		// erster parameter ist der Einheit
		if(hasValueMoreSeparators)
			ro.einheit = items[0];

		int currentIndex = hasValueMoreSeparators ? 1 : 0; 
		// zweiter parameter ist die GeschossNr;
		if(items.Length > currentIndex)
			ro.geschossnr = Parse_GNr(items[currentIndex]);

		// dritter parameter ist die KBEz / Raumnummer
		int kbezIndex = currentIndex + 1;
		if(items.Length > kbezIndex)
			ro.kbez = GetValidatedKBez(items[kbezIndex]);

		return ro;
	}

	private void MsgIfRommSymbolExists()
	{
		// Owner is cast to DHCIPlan, so any owner set on this symbol must be a DHCIPlan; with no
		// owner nothing is shown.
		if(Owner != null && ((DHCIPlan)Owner).RoomNrExists(RaNr))
			MessageBox.Show($"Ein Raumsymbol mit der Raumnummer {RaNr} existiert bereits. Die Raumsymbole werden zu einem Raum zusammengelegt. Hinweis: Dies ist nur zulässig, wenn sich die Raumsymbole in unterschiedlichen Etagen befinden! Die Zusammenlegung bleibt solange bestehen, bis das Raumsymbol gelöscht wird.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	}
	[Category("Raumbuch"), Description("Raumnummer")]
	public string RaNr
	{
		// Unit "A", floor 2 and room "101" give "A.2.101"; with an empty unit the result is
		// "2.101", which the setter parses back to the same fields.
		get { return (Einheit == "" ? "" : Einheit + ".") + geschossnr.ToString() + "." + kbez; }
		set {
			// Unlike the GeschossNr setter, this leaves geschossNrAuto unchanged and writes
			// einheit directly, skipping the Einheit checks.
			var valueNew = Parse_RaNr(value);
			einheit = valueNew.einheit;
			geschossnr = valueNew.geschossnr;
			kbez = valueNew.kbez;

			MsgIfRommSymbolExists();
		}
	}

	[Category("Raumbuch"), Description("Raumbezeichnung")]
	public string Bezeichnung
	{
		get { return this.bezeichnung; }
		set {
			if(value.Length > 80)
				throw new System.ArgumentException("Es sind maximal 80 Zeichen möglich.");

			bezeichnung = value;
		}
	}

	[Category("Eigenschaften"), Description("Typ-Raum")]
	public string TypRaum
	{
		get { return typraum; }
		set {
			if(value.Length > 80)
				throw new System.ArgumentException("Es sind maximal 80 Zeichen möglich.");
			// Editability is only recomputed when the type actually changes.
			if(typraum != value)
			{
				typraum = value;
				EnableRaumTypAbhängigeProperties();
			}
		}
	}

	[Browsable(false)]
	public double TI 
	{
		// Index -2 makes the temperature read as 0 whatever value is held.
		get { return this.TI_Norm.index == -2 ? 0 : this.ti.value;}
		set {
			if(value <-99 | value >50)
				throw new ArgumentException ("Die Temperatur muss zwischen -99 und 50 °C liegen.");

			// A directly entered value always sets the index to -1, so it is never reported as 0
			// afterwards.
			ti.value = value;
			ti.index = -1;
		}
	}
	[Category("Eigenschaften"), ReadOnly(true), Description("Lichte Raumfläche in (m²)")]
	public double Flaeche { get { return this.flaeche; } }

	[Category("Ergebnisse"), ReadOnly(true), Description("Norm-Heizlast in (W)")]
	public double QN { get { return this.qn; } }

	/// <summary>
	/// Design temperature: TI 20 and surcharge 2 give 22; with TI index -2 the result is 0 + 2 = 2.
	/// </summary>
	public double TAusleg {get { return this.TI + this._tZuschlag; }}

	[Category("Eigenschaften"), Description("Norminnentemperatur in (°C)")]
	public TI_Norm TI_Norm { 
		get { return this.ti; }
		set { this.ti = value; }
	}

	[Category("Eigenschaften"), Description("Zuschlag Norminnentemperatur in (K)")]
	public double T_Zuschlag
	{
		get { return _tZuschlag; }
		set {
			// Allowed range is 0 to 3 K inclusive, so 3.5 throws and the old value stays.
			if(value < 0 || value > 3)
				throw new System.ArgumentException("Der Zuschlag muss zwischen 0 und 3 K liegen.");

			_tZuschlag = value;
		}
	}

	public double Teb {
		// The stored teb is kept but reads as 0 unless heating value is 1.
		get { return beheizung.Value==1 ? this.teb : 0; }
		set {
			if(value <-99 | value >50)
				throw new ArgumentException ("Die Temperatur muss zwischen -99 und 50 °C liegen.");

			teb = value;
		}
	}
	[Browsable(false)]
	public double LW {
		get { return this.minlw.value; }
		set {
			// Accepts 0 to 99.99 1/h; as with TI, a direct value sets the index to -1.
			if(value < 0 | value > 99.99)
				throw new ArgumentException ("Der Mindestluftwechsel muss zwischen 0,00 und 99,99 1/h liegen.");

			minlw.value = value;
			minlw.index = -1;
		}
	}
	//---------------------------------------------------------------------
	[Category("Eigenschaften"), Description("Mindestluftwechsel in (1/h)")]
	public MinLW MinLW {get { return minlw; } set { minlw = value; } }

	/// <summary>
	/// Replacing this object drops the string list attached by FillLookUpLists until that method
	/// runs again.
	/// </summary>
	[Category("Eigenschaften"), Description("Die Beheizung des Raumes")]
	public IListIndex Beheizung {get { return beheizung; } set { beheizung = value; } }
	//---------------------------------------------------------------------
	[Browsable(false)]
	public bool NewCreated { get { return newcreated; } set { newcreated = value; } }
	//---------------------------------------------------------------------
	[Browsable(false)]
	public ArrayList RaumBezeichnungen{
		get { return raumbezeichnungen; }
	}
	[Browsable(false)]
	public System.Collections.Generic.List<TypRaum> TypRaeume{
		get { return typraeume; }
	}
	[Browsable(false)]
	public System.Collections.ArrayList	Einheiten {
		get { return einheiten; }
	}
	[Browsable(false)]
	public System.Collections.ArrayList	Zonen {
		get { return zonen; }
	}
	[Browsable(false)]
	public System.Collections.ArrayList TINorms {
		get { return tinorms; }
	}
	[Browsable(false)]
	public System.Collections.ArrayList MinLWs {
		get { return minlws; }
	}
	[Browsable(false)]
	public System.Collections.ArrayList Beheizungen{
		get { return beheizungen; }
	}
	//---------------------------------------------------------------------
	public IDHCIObj3D Polygon{  get { return polygon; }	}
	//---------------------------------------------------------------------
	#endregion
	//---------------------------------------------------------------------
	#region Serialisation
	//---------------------------------------------------------------------

	public override void Store(BinaryWriter bw)
	{
		// Base data is written first and the polygon last; Load must read the same fields in
		// exactly this order and with the same types.
		base.Store(bw);

		bw.Write(einheit);
		bw.Write(geschossnr);
		bw.Write(geschossNrAuto);
		bw.Write(kbez);
		bw.Write(bezeichnung);
		bw.Write(typraum	);
		bw.Write(zone	);
		bw.Write(flaeche);
		bw.Write(qn);
		bw.Write(ti.value);
		bw.Write(ti.index);
		bw.Write(_tZuschlag);
		bw.Write(teb);
		// Only the heating value is written; its string list is rebuilt from the host by
		// FillLookUpLists.
		bw.Write(beheizung.Value);
		bw.Write(minlw.value);
		bw.Write(minlw.index);
		bw.Write(newcreated);

		polygon.Store(bw);
	}

	public override void Load(BinaryReader br)
	{
		// Mirrors Store field by field and assigns the fields directly, so no setter checks or
		// duplicate messages run while loading.
		base.Load(br);

		einheit =		br.ReadString();
		geschossnr=	br.ReadInt32();
		geschossNrAuto = br.ReadBoolean();
		kbez =			br.ReadString();
		bezeichnung =	br.ReadString();
		typraum =		br.ReadString();
		zone =			br.ReadString();
		flaeche=		br.ReadDouble();
		qn =			br.ReadDouble();
		ti.value =		br.ReadDouble();
		ti.index =		br.ReadInt32();
		_tZuschlag =	br.ReadDouble();
		teb =			br.ReadDouble();
		beheizung.Value=br.ReadInt32();
		minlw.value =	br.ReadDouble();
		minlw.index =	br.ReadInt32();
		newcreated =	br.ReadBoolean();

		polygon.Load(br);

	}
	//---------------------------------------------------------------------
	#endregion
	//---------------------------------------------------------------------
	#region Properties Grid
	//---------------------------------------------------------------------
	//---------------------------------------------------------------------
	internal void FillLookUpLists(HHInstance hhInstance)
	{
		// Requests seven host lists in a fixed order, and each one is read from the same
		// DHCIPlan.lookuplist after DoDhciEvents, so each must be copied before the next request.
		// A failed reply returns at once, which leaves later lists with their old contents and
		// skips attaching the heating list.
		this.RaumBezeichnungen.Clear();
		if(!hhInstance.PostDataAndGetHCReply(HCMessage.hcGetLookUpList, "Raumbezeichnungen"))
			return;

		// Pumps host events before the reply is read from lookuplist.
		hhInstance.DoDhciEvents();

		IDHCIObjStrings dhciObjectList = hhInstance.DHCIPlan.lookuplist as IDHCIObjStrings;
		if (dhciObjectList != null)
		{
			int index = 0;
			while (index < dhciObjectList.Count)
			{
				DHCIObjString dhciObjectItem = dhciObjectList[index] as DHCIObjString;
				this.RaumBezeichnungen.Add(dhciObjectItem.Data);
				++index;
			}
		}

		this.TypRaeume.Clear();
		if(!hhInstance.PostDataAndGetHCReply(HCMessage.hcGetLookUpList, "TypRaeume"))
			return;

		hhInstance.DoDhciEvents();

		dhciObjectList = hhInstance.DHCIPlan.lookuplist as IDHCIObjStrings;
		if (dhciObjectList != null)
		{
			int index = 0;
			while (index < dhciObjectList.Count)
			{
				DHCIObjString dhciObjectItem = dhciObjectList[index] as DHCIObjString;
				// Each entry is "name|heating flag|air change flag" with "1" meaning set, so
				// "Büro|1|0" gives heating defined and minimum air change not defined.
				var splitted = dhciObjectItem.Data.Split('|');
				var typRaum = new TypRaum() { Bezeichnung = splitted[0], IsBeheizungDefiniert = splitted[1] =="1", IsMindestLuftwechselDefiniert = splitted[2]=="1" };
				this.TypRaeume.Add(typRaum);
				++index;
			}
		}

		this.Einheiten.Clear();
		if(!hhInstance.PostDataAndGetHCReply(HCMessage.hcGetLookUpList, "Einheiten"))
			return;

		hhInstance.DoDhciEvents();

		dhciObjectList = hhInstance.DHCIPlan.lookuplist as IDHCIObjStrings;
		if (dhciObjectList != null)
		{
			int index = 0;
			while (index < dhciObjectList.Count)
			{
				DHCIObjString dhciObjectItem = dhciObjectList[index] as DHCIObjString;
				this.Einheiten.Add(dhciObjectItem.Data);
				++index;
			}
		}

		this.Zonen.Clear();
		if(!hhInstance.PostDataAndGetHCReply(HCMessage.hcGetLookUpList, "Zonen"))
			return;

		hhInstance.DoDhciEvents();

		dhciObjectList = hhInstance.DHCIPlan.lookuplist as IDHCIObjStrings;
		if (dhciObjectList != null)
		{
			// Same copying as the other lists, written as a foreach.
			foreach (IDHCIObjString dHCIObjItem in dhciObjectList)
			{
				var testItem = dHCIObjItem as DHCIObjString;
				this.Zonen.Add(testItem.Data);
			}
		}

		this.tinorms.Clear();
		if(!hhInstance.PostDataAndGetHCReply(HCMessage.hcGetLookUpList, "TINorms"))
			return;

		hhInstance.DoDhciEvents();

		dhciObjectList = hhInstance.DHCIPlan.lookuplist as IDHCIObjStrings;
		if (dhciObjectList != null)
		{
			int index = 0;
			while (index < dhciObjectList.Count)
			{
				DHCIObjString dhciObjectItem = dhciObjectList[index] as DHCIObjString;
				this.tinorms.Add(dhciObjectItem.Data);
				++index;
			}
		}

		this.minlws.Clear();
		if(!hhInstance.PostDataAndGetHCReply(HCMessage.hcGetLookUpList, "MinLWs"))
			return;

		hhInstance.DoDhciEvents();
		dhciObjectList = hhInstance.DHCIPlan.lookuplist as IDHCIObjStrings;
		if (dhciObjectList != null)
		{
			int index = 0;
			while (index < dhciObjectList.Count)
			{
				DHCIObjString dhciObjectItem = dhciObjectList[index] as DHCIObjString;
				this.minlws.Add(dhciObjectItem.Data);
				++index;
			}
		}

		this.Beheizungen.Clear();
		if(!hhInstance.PostDataAndGetHCReply(HCMessage.hcGetLookUpList, "Beheizungen"))
			return;

		hhInstance.DoDhciEvents();

		dhciObjectList = hhInstance.DHCIPlan.lookuplist as IDHCIObjStrings;
		if (dhciObjectList != null)
		{
			var index = 0;
			while (index < dhciObjectList.Count)
			{
				var dhciObjectItem = dhciObjectList[index] as DHCIObjString;
				this.Beheizungen.Add(dhciObjectItem.Data);
				++index;
			}
		}
		((ListIndex)this.beheizung).strs = this.Beheizungen;
	}

	private PropertyDescriptorCollection GetPropertyDescriptorCollection()
	{
		// The attribute array is built only to call GetProperties, which ignores it and returns
		// the cached collection.
		AttributeCollection ac = this.GetAttributes();
		Attribute[] attr = new Attribute[ac.Count];
		ac.CopyTo(attr,0);

		return GetProperties(attr);
	}
	internal void EnableRaumnummer(bool Enable)
	{
		// Descriptors are found by the texts passed as their second constructor argument
		// ("Raumnummer" is the KBez entry), so those texts and the keys here must stay in step.
		var pdc = GetPropertyDescriptorCollection();
		((RoomSymbolDescriptor)pdc["Raumnummer"]).pdIsReadOny = !Enable;
	}
	internal void EnableRaumTypAbhängigeProperties()
	{
		// Each step reads the current room type and heating independently.
		EnableBeheizung();
		EnableTINorm();
		EnableTeb();
		EnableMindestLuftwechsel();
	}
	internal void EnableBeheizung()
	{
		// Read-only when the room type defines heating.
		var pdc = GetPropertyDescriptorCollection();
		((RoomSymbolDescriptor)pdc["Beheizung"]).pdIsReadOny =GetTypRaum(this.TypRaum).IsBeheizungDefiniert;
	}

	internal void EnableTINorm()
	{
		var pdc = GetPropertyDescriptorCollection();
		((RoomSymbolDescriptor)pdc["Norminnentemperatur"]).pdIsReadOny = !IsTInnenEditable();
	}

	internal void EnableTeb()
	{
		// Read-only unless heating value is 1, or when the room type defines heating.
		var pdc = GetPropertyDescriptorCollection();
		((RoomSymbolDescriptor)pdc["Eingeschränkte Temperatur"]).pdIsReadOny = beheizung.Value != 1 || GetTypRaum(this.TypRaum).IsBeheizungDefiniert;
	}
	internal void EnableMindestLuftwechsel()
	{
		// Read-only when the room type defines minimum air change.
		var pdc = GetPropertyDescriptorCollection();
		((RoomSymbolDescriptor)pdc["Mindestluftwechsel"]).pdIsReadOny = GetTypRaum(this.TypRaum).IsMindestLuftwechselDefiniert;
	}

	internal bool IsTInnenEditable()
	{
		// Editable only for heating values 0, 1 or 2, and never when the room type defines
		// heating.
		var istEditierbar = beheizung.Value == 0 || beheizung.Value == 1 || beheizung.Value == 2;

		if (GetTypRaum(this.TypRaum).IsBeheizungDefiniert)
			istEditierbar = false;

		return istEditierbar;
	}

	/// <summary>
	/// With no room types loaded, nothing counts as defined. The name match ignores case, and a
	/// non-empty type name that is not in the list counts as defining both values.
	/// </summary>
	private TypRaum GetTypRaum(string typRaum)
	{
		if(typraeume.Count==0)
		{
			return new TypRaum() { IsBeheizungDefiniert = false, IsMindestLuftwechselDefiniert = false};
		}
		
		var item = typraeume.FirstOrDefault(item => item.Bezeichnung.ToUpper()==typRaum.ToUpper());

		if(item==null && !string.IsNullOrEmpty(this.TypRaum))
		{
			item = new TypRaum() { IsBeheizungDefiniert = true, IsMindestLuftwechselDefiniert = true };
		}
		return item ?? new TypRaum() { IsBeheizungDefiniert = false, IsMindestLuftwechselDefiniert = false };
	}

	/// <summary>
	/// Built on the first call and returned unchanged afterwards, so converters and editors are
	/// created once per symbol.
	/// </summary>
	private PropertyDescriptorCollection GetCustomProperties()
	{
		if(pdc == null)
		{
			pdc = new PropertyDescriptorCollection( null );
		}
		else
			return pdc;
		

		// Bezeichnung
		{
			RaumBezeichnungsConverter bezconv = new RaumBezeichnungsConverter();
			
			// Name converters are created here; drop-down values come from the symbol's lookup
			// lists.
			pdc.Add(new RoomSymbolDescriptor("Bezeichnung", "Bezeichnung", 
				"Raumbuch", "Die Raumbezeichnung", typeof(string), false, false, 
				bezconv, null));
		}
		// Typ-Raum
		{
			TypRaumConverter tpconv = new TypRaumConverter();

			pdc.Add(new RoomSymbolDescriptor("TypRaum", "Typ-Raum", 
				"Eigenschaften", "Je nach dem, ob im Typ-Raum der Heizlastberechnung die Beheizung oder Mindestluftwechsel markiert wurden, werden die zugehörigen Werte aus dem Typ-Raum übernommen und sind hier dann nicht editierbar. Wird ein Typ-Raum angegeben, der noch nicht definiert wurde, wird dieser bei der Erfassung angelegt.", typeof(string),false, false, 
				tpconv, null));
		}
		// Raumnummer
		{
			// Full room number entry for RaNr, combining unit, floor and room number.
			pdc.Add(new RoomSymbolDescriptor("RaNr", "Raumnummer lang", 
				"Raumbuch", "Die Raumnummer inkl. Nutzungseinheit und Geschoss-Nr.", typeof(string), false, true,
				null, null));
		}
		// Einheit
		{
			EinheitenConverter econv = new EinheitenConverter();
			
			pdc.Add(new RoomSymbolDescriptor("Einheit", "Nutzungseinheit", "Raumbuch", "Die Nutzungseinheit", typeof(string),
				false, false, econv, null));
		}
		// Zone
		{
			ZoneConverter zconv = new ZoneConverter();
			
			pdc.Add(new RoomSymbolDescriptor("Zone", "Lüftungszone", 
				"Raumbuch", "Die Lüftungszone", typeof(string),false, false, 
				zconv, null));
		}
		// Geschossnr
		{
			pdc.Add(new RoomSymbolDescriptor("GeschossNr", "Geschoss-Nr.", 
				"Raumbuch", "Die Geschossnummer (-9..99)", typeof(int),false, false, 
				null, null));

			// Grid entry for the flag that GeschossNr's setter clears.
			pdc.Add(new RoomSymbolDescriptor("GeschossNrAuto", "Geschoss-Nr. automatisch", 
				"Raumbuch", "Geschossnummer des Etagenrahmens zuordnen", typeof(bool),false, false, 
				null, null));
		}
		// Raumnummer
		{
			pdc.Add(new RoomSymbolDescriptor("KBez", "Raumnummer", 
				"Raumbuch", "Die Raumnummer ohne Nutzungseinheit und Geschoss-Nr.", typeof(string),false, false, 
				null, null));
		}
		// TIN
		{
			TINormConverter tinconv = new TINormConverter();

			// Norm indoor temperature uses its own converter plus an editor type.
			pdc.Add(new RoomSymbolDescriptor("TI_Norm", "Norminnentemperatur", 
				"Eigenschaften", "Die Norminnentemperatur in (°C). Bei unbeheizten Räumen, die unbeheizte Raumtemperatur.", typeof(TI_Norm), false, false, 
				tinconv, typeof(TINormEditor)));
		}
		// T Zuschlag
		{
			NullAbleDoubleConverter addconv = new NullAbleDoubleConverter();

			// Both temperature entries use NullAbleDoubleConverter.
			pdc.Add(new RoomSymbolDescriptor("T_Zuschlag", "Komfortzuschlag", 
				"Eigenschaften", "Zuschlag auf Norminnentemperatur in (K). Bis 3 K sind erlaubt. Damit die Eingabe übernommen wird, muss in den Gebäudevorgaben 'Innentemperaturen raumweise festlegen' ausgewählt sein.",typeof(double),false, false,
				addconv, null));
		}
		// T Eb
		{
			NullAbleDoubleConverter tebconv = new NullAbleDoubleConverter();

			pdc.Add(new RoomSymbolDescriptor("Teb", "Eingeschränkte Temperatur", 
				"Eigenschaften", "Die eingeschränkte Temperatur in (°C)", typeof(double),false, false, 
				tebconv, null));
		}
		// Mindestluftwechsel
		{
			MinLWConverter lwconv = new MinLWConverter();

			pdc.Add(new RoomSymbolDescriptor("MinLW", "Mindestluftwechsel", "Eigenschaften", "Der Mindestluftwechsel in (1/h)", typeof(MinLW),false, 
				false, lwconv, typeof(MinLWEditor)));
		}
		// QN
		{
			var qnconv = new QNConverter();

			// Heat load uses its own converter and is set apart from the input fields by its sixth
			// argument.
			pdc.Add(new RoomSymbolDescriptor("QN", "Norm-Heizlast", 
				"Ergebnisse", "Die Norm-Heizlast in (W)", typeof(double),false, true, 
				qnconv, null));
		}
		{
			IndexListConverter ti_nrmconv = new IndexListConverter();
			// Shown under the name "Beheizung", which EnableBeheizung uses as its lookup key.
			RoomSymbolDescriptor rdesc = new RoomSymbolDescriptor("Beheizung", "Beheizung", 
				"Eigenschaften", "Die Beheizung des Raumes", typeof(string),false, false, 
				ti_nrmconv, typeof(IndexListEditor));
			pdc.Add(rdesc);
		}
		return pdc;
	}

	#region ICustomTypeDescriptor Members
	public TypeConverter GetConverter()
	{
		// Passing true makes TypeDescriptor skip this custom descriptor, which avoids recursing
		// back into these methods.
		return TypeDescriptor.GetConverter(this, true);
	}

	public EventDescriptorCollection GetEvents(Attribute[] attributes)
	{
		// The filtered overload always returns an empty collection, while the parameterless one
		// below returns the default events.
		return new EventDescriptorCollection(null);
	}

	EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
	{
		return TypeDescriptor.GetEvents(this, true);
	}

	public string GetComponentName()
	{
		return TypeDescriptor.GetComponentName(this, true);
	}

	public object GetPropertyOwner(PropertyDescriptor pd)
	{
		// All descriptors act on this symbol itself.
		return this;
	}

	public AttributeCollection GetAttributes()
	{
		return TypeDescriptor.GetAttributes(this, true);
	}

	public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
	{
		// The filter is ignored; every caller gets the same cached descriptors.
		return GetCustomProperties();
	}

	PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
	{
		return GetCustomProperties();
	}

	public object GetEditor(Type editorBaseType)
	{
		return TypeDescriptor.GetEditor(this, editorBaseType, true);
	}

	public PropertyDescriptor GetDefaultProperty()
	{
		return TypeDescriptor.GetDefaultProperty(this, true);
	}

	public EventDescriptor GetDefaultEvent()
	{
		return TypeDescriptor.GetDefaultEvent(this, true);
	}

	public string GetClassName()
	{
		return TypeDescriptor.GetClassName(this, true);
	}
	#endregion
	//---------------------------------------------------------------------
	#endregion
	//---------------------------------------------------------------------
}

/// <summary>
/// Room type entry from the host list: a name plus flags telling whether the type fixes heating and
/// minimum air change.
/// </summary>
internal class TypRaum
{
	public string Bezeichnung{get;set;}
	public bool IsBeheizungDefiniert {get;set;}
	public bool IsMindestLuftwechselDefiniert {get;set;}
}
