/*
 * Implements IDHCIPlan as a message exchange with a host reached through HHInstance. The Add
 * methods first queue geometry and symbols in a DHCIRecordList, and RecordData or the register
 * methods then send them. A typical request posts an HCMessage with PostDataAndGetHCReply, calls
 * DoDhciEvents when the post succeeds, and returns an internal field filled meanwhile, such as
 * symbol, btl, uvalues or _verbraucherList. Many public methods marshal onto the DHCIMasterWin
 * form with Invoke and wrap the exchange in a DhciObserver scope. The editing methods open
 * SymbolEditor, BauteilEditor or UValuesEditor dialogs, remember the last confirmed values as
 * proposals for new objects, and write the edited objects back.
 */
using Talrovel.Interface;
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections.Generic;





namespace Talrovel.Interface.DHCI
{
	#region IDHCIPlan

	/// <summary>
	/// Hidden from COM and given no generated class interface, so outside callers work with it
	/// through IDHCIPlan.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisibleAttribute(false)]
	internal class DHCIPlan : IDHCIPlan
	{
		/// <summary>
		/// Every message is posted through this instance and the dialogs receive it. It must be
		/// assigned through the HHInstance property before other members are used, because most
		/// methods, including DHCIMasterWin, dereference it.
		/// </summary>
		private HHInstance hhInstance;

		/// <summary>
		/// Form whose thread runs the Invoke-based work. Control.Invoke blocks the caller until the
		/// delegate has finished on that thread and hands back its return value.
		/// </summary>
		private Form DHCIMasterWin
		{
			get { return hhInstance.DHCIMasterWin;  }
		}

		internal HHInstance HHInstance
		{
			get { return hhInstance; }
			set { hhInstance = value; }
		}

		// wird false, wenn eine Verbindung zu DHCI aufgrund einer Protokollverietzung abgebrochen wurde
		public bool IsLoggedIn
		{
			get { return isLoggedIn; }
		}

		/// <summary>
		/// Queue built up by the Add methods and sent as a whole by RecordData, RegisterAllBtls and
		/// the single-part record and register calls. PrepareForRecording also stores the per-run
		/// options on it.
		/// </summary>
		private DHCIRecordList recordList = new DHCIRecordList();

		/// <summary>
		/// Symbol type strings. EditSymbol and EditSymbols compare SymType against the literals
		/// "RLT_ZU" and "RLT_AB", which equal SymbRLT_ZU and SymbRLT_AB.
		/// </summary>
		internal const string SymbRS = "RS";
		internal const string SymbRLT_ALD = "RLT_ALD";

		internal const string SymbRLT_ZU = "RLT_ZU";
		internal const string SymbRLT_AB = "RLT_AB";
		internal const string SymbRLT_ÜS = "RLT_ÜS";
		internal const string SymbRLT_ÜS_UP = "RLT_ÜS_UP";
		internal const string SymbRLT_ÜS_DOWN = "RLT_ÜS_DOWN";

		/// <summary>
		/// Result slots. Methods here post a request, run DoDhciEvents and then read one of these
		/// fields, so the value has to be assigned from outside this class by the time DoDhciEvents
		/// returns. splittedbtls, objectlist and uvalues are set to null here before a request.
		/// </summary>
		internal IDHCIObjs cadObjects;
		internal IDHCIObjSplBtls splittedbtls;
		internal IDHCIObjUValues uvalues;
		internal IDHCIObjs objectlist;

		/// <summary>
		/// btl and symbol also serve as inputs. SetSymbolInternal stores its argument in symbol,
		/// and EditBauteile(string) uses btl as the out target of GetBtl.
		/// </summary>
		internal IDHCIObjBtlBase btl;
		internal IDHCIObjSymbolBase symbol;
		internal IDHCIObjs _3dData;
		internal IDHCIObjs _rltData;
		internal IDHCIObjStrings lookuplist;
		internal IDHCIObjs _verbraucherList;
		/// <summary>
		/// Untyped slot that GetUmrisse, GetUmrissDefekterGaube and
		/// TesteObSichRaumnummernUeberlappen set to null just before DoDhciEvents, then cast to the
		/// type each expects.
		/// </summary>
		internal object _Result;
		internal double _Area;

		// neue Raumnummer per DHCI Callback
		internal string ranr = "";
		// RaumIDs per DHCI Callback
		internal string ids = "";
		internal bool ranr_exists = false;
		internal bool isLoggedIn = false;

		#region states for proposals

		/// <summary>
		/// Proposal state taken from the last confirmed single-symbol edit and applied by
		/// EditSymbol when Init is true; lastEH also fills an empty Einheit in GetNextRoomNr.
		/// ResetProposals clears only lastbeheizung, lastTI_Norm and lastEH.
		/// </summary>
		private TI_Norm lastTI_Norm = new TI_Norm();
		private MinLW lastMinLW = new MinLW();
		private int lastbeheizung = 0; //0==kein vorschlag
		/// <summary>
		/// Assigned as etnr to each object queued by AddSymbol, AddVerticalBtl and
		/// AddHorizontalBtl, and exposed through InvalidEtNr. AddEtage stores its own EtNr argument
		/// instead.
		/// </summary>
		internal const int invalidEtNr = -10; // ung³ltiger Etagennummer
		/// <summary>
		/// True only while RecordDataInternal runs. Its finally block resets it even when a step
		/// throws.
		/// </summary>
		internal bool isRecording;
		private string lastEH = ""; //kein Vorschlag
		private double last_V_Zu;
		private double last_V_Ab;
		private string lastTypRaum = "";
		/// <summary>
		/// Remembered part values, keyed by BtlType plus a suffix: type "AF" uses the keys
		/// "AFlhöhe", "AFbruesthöhe" and "AFÜberströmung". SaveLastBtlData writes them,
		/// SetLastBtlData reads them back, and EditBauteile checks for the flow key.
		/// </summary>
		private System.Collections.SortedList last_btls = new SortedList();

		#endregion states

		/// <summary>
		/// Carries the new-object flag from SetSymbolInternal, which runs on the form thread, back
		/// to SetSymbol's out parameter.
		/// </summary>
		private bool _NewObjectCreated;

		#region Talrovel.Interface.DHCI.IDHCIPlan Members

		/// <summary>
		/// Finds the BtlType member whose enum name equals the text, so "AW" gives BtlType.AW. An
		/// unknown, null, empty or differently cased name matches nothing and yields BtlType.NO.
		/// </summary>
		internal BtlType GetBtlType(string btltypename)
		{
			BtlType Type = BtlType.NO;
			foreach (BtlType btltype in Enum.GetValues(typeof(BtlType)))
			{
				if (Enum.GetName(typeof(BtlType), btltype) == btltypename)
				{
					Type = btltype;
					break;
				}
			}
			return (Type);
		}

		/// <summary>
		/// Returns the first BtlGroup whose type table contains Type. The tables below do not
		/// overlap, so at most one group matches and enum order does not matter. GW gives Waende,
		/// DE gives Decken, and a type in no table, such as NO, gives BtlGroup.No.
		/// </summary>
		internal BtlGroup GetBtlGroup(BtlType Type)
		{
			BtlGroup Group=BtlGroup.No;
			foreach (BtlGroup group in Enum.GetValues(typeof(BtlGroup)))
			{
				if (IsValidBtlType(group, Type))
				{
					Group = group;
					break;
				}
			}
			return (Group);
		}

		/// <summary>
		/// Chains both lookups: "IT" gives BtlType.IT and then Tueren, while an unknown name
		/// becomes NO and then BtlGroup.No.
		/// </summary>
		internal BtlGroup GetBtlGroup(string btltypename)
		{
			BtlType Type = GetBtlType(btltypename);
			return (GetBtlGroup(Type));
		}

		/// <summary>
		/// Membership tables used by GetBtlTypes, IsValidBtlType and therefore GetBtlGroup. No type
		/// appears in two tables.
		/// </summary>
		internal static BtlType[] FensterTypes = new BtlType[] { BtlType.AF, BtlType.IF, BtlType.DF };
		internal static BtlType[] TuerenTypes = new BtlType[] { BtlType.AT, BtlType.IT };
		internal static BtlType[] WDTypes = new BtlType[] { BtlType.AW, BtlType.GW, BtlType.IW, BtlType.WD };
		internal static BtlType[] DachTypes = new BtlType[] { BtlType.DA, BtlType.GA };
		internal static BtlType[] DeckenTypes = new BtlType[] { BtlType.DE, BtlType.DD };
		internal static BtlType[] BodenTypes = new BtlType[] { BtlType.FB, BtlType.BA, BtlType.BD, BtlType.AB };

		/// <summary>
		/// Returns the shared static array itself, not a copy, so writing to its elements changes
		/// what IsValidBtlType accepts. Groups without a case, such as No, give null.
		/// </summary>
		internal static BtlType[] GetBtlTypes(BtlGroup Group)
		{
			BtlType[] types=null;
			switch (Group)
			{
				case BtlGroup.Boeden: 		types = BodenTypes;		break;
				case BtlGroup.Decken: 		types = DeckenTypes;	break;
				case BtlGroup.Daecher: 		types = DachTypes;		break;
				case BtlGroup.Fenster: 		types = FensterTypes;	break;
				case BtlGroup.Tueren: 		types = TuerenTypes;	break;
				case BtlGroup.Waende: 		types = WDTypes;		break;
			}
			return (types);
		}

		/// <summary>
		/// Membership test behind GetBtlGroup. A group without a case returns false for every type.
		/// </summary>
		internal bool IsValidBtlType(BtlGroup Group, BtlType Type)
		{
			bool isvalid=false;

			switch (Group)
			{
				case BtlGroup.Fenster:
					isvalid = FensterTypes.Contains(Type);
					break;
				case BtlGroup.Tueren:
					isvalid = TuerenTypes.Contains(Type);
					break;
				case BtlGroup.Waende:
					isvalid = WDTypes.Contains(Type);
					break;
				case BtlGroup.Boeden:
					isvalid = BodenTypes.Contains(Type);
					break;
				case BtlGroup.Daecher:
					isvalid = DachTypes.Contains(Type);
					break;
				case BtlGroup.Decken:
					isvalid = DeckenTypes.Contains(Type);
					break;
			}
			return (isvalid);
		}

		/// <summary>
		/// Counts AB, AT, AW, DA, BA, GA, GW and DF as outer types. Every other type, such as IW or
		/// DE, gives false.
		/// </summary>
		internal static bool IsAussen(BtlType type)
		{
			return (type == BtlType.AB || type == BtlType.AT || type == BtlType.AW || 
					type == BtlType.DA || type == BtlType.BA || type == BtlType.GA || type == BtlType.GW || type == BtlType.DF);
		}

		/// <summary>
		/// liefert die Gebäudeeinheiten
		/// DHCIAccess Implementierung
		/// </summary>
		public string[] GetGebaeudeeinheiten()
		{
			// Runs the lookup through Invoke when called from another thread, otherwise directly.
			// The DhciObserver scope covers both paths.
			using (new DhciObserver(hhInstance))
			{
				if (DHCIMasterWin.InvokeRequired)
				{
					return (string[]) DHCIMasterWin.Invoke(new GetGebaeudeeinheitenDelegate(GetGebaeudeeinheitenInternal));
				}
				else
				{
					return (GetGebaeudeeinheitenInternal());
				}
			}
		}

		private delegate string[] GetGebaeudeeinheitenDelegate();
		/// <summary>
		/// Creates a temporary room symbol only so that FillLookUpLists loads its lookup lists from
		/// hhInstance, then converts its Einheiten to a string array.
		/// </summary>
		public string[] GetGebaeudeeinheitenInternal()
		{
			DHCIObjRoomSymbol s = new DHCIObjRoomSymbol();
			s.FillLookUpLists(hhInstance);
			return (s.Einheiten.ToArray(typeof(string)) as string[]);
		}

		/// <summary>
		/// Adds new symbol to the recordlist.
		/// DHCIAccess Implementierung
		/// </summary>
		/// <param name="ID">empty or null force new createion of an Object</param>
		/// <param name="X">Model coords in m</param>
		/// <param name="Y">Model coords in m</param>
		/// <param name="Z">Model coords in m</param>
		public void AddSymbol(string ID, string SymType, double X, double Y, double Z)
		{
			// Only queues the symbol in recordList; nothing is sent until a record or register
			// call. The ID is stored exactly as given, including null or empty.
			DHCIObjSymbolBase symbolbase = new DHCIObjSymbolBase();
			symbolbase.ID = ID;
			symbolbase.etnr = invalidEtNr;
			symbolbase.SymType = SymType;
			symbolbase.X = X;
			symbolbase.Y = Y;
			symbolbase.Z = Z;
			recordList.Add(symbolbase);
		}

		/// <summary>
		/// ung³ltige EtagenNr
		/// </summary>
		public int InvalidEtNr { get { return (invalidEtNr); } }
		
		/// <summary>
		/// Adds a vertical Building Component (Wall, Window, Door) to the recordlist.
		/// DHCIAccess Implementierung
		/// </summary>
		/// <param name="ID">empty or null force new createion of an Object</param>
		public void AddVerticalBtl(string ID, string BtlType, string Abz)
		{
			// Null and empty BtlType and Abz are both stored as "", so later checks can compare
			// with "" alone. The part is queued, not sent.
			DHCIObjBtl ng = new DHCIObjBtl();

			ng.ID = ID;
			ng.etnr = invalidEtNr;
			ng.BtlType = (BtlType == null || BtlType == "") ? "" : BtlType;
			ng.abz = (Abz == null || Abz == "") ? "" : Abz;
			recordList.Add(ng);
		}

		/// <summary>
		/// Bauteil ohne Dimension erstellen
		/// DHCIAccess Implementierung
		/// </summary>
		/// <param name="RoomID">Raumsymbol nur bei angrenzenden Bauteilen (horizontale+vertikale) übergeben, sonst empty oder null</param>
		/// <param name="IsPrimary">nur bei angrenzenden Bauteilen (horizontale+vertikale)</param>
		/// <param name="PrimaryID">Symbol des Hauptbauteils nur bei Unterbauteilen, sonst empty oder null</param>
		public void AddHorizontalBtl(string ID, string BtlType, string Abz,
										string RoomID, bool IsPrimary, string PrimaryID)
		{
			// Queues a horizontal part with the same "" normalisation for type, Abz, RoomID and
			// PrimaryID. IsPrimary is stored as given.
			DHCIObjDFBtl ng = new DHCIObjDFBtl();

			ng.ID = ID;
			ng.etnr = invalidEtNr;
			ng.BtlType = (BtlType == null || BtlType == "") ? "" : BtlType;

			if(Abz == null || Abz == "")
				ng.abz = "";
			else
				ng.Abz = Abz;
			
			if (RoomID == null || RoomID == "")
				ng.roomid = "";
			else
				ng.roomid = RoomID;

			ng.isprimary = IsPrimary;

			if (PrimaryID == null || PrimaryID == "")
				ng.primaryid = String.Empty;
			else
				ng.primaryid = PrimaryID;
			recordList.Add(ng);
		}

		/// <summary>
		/// DHCIAccess Implementierung
		/// </summary>
		/// <param name="ID">empty or null force new createion of an Object</param>
		/// <param name="X">Model coords in m</param>
		/// <param name="Y">Model coords in m</param>
		/// <param name="Z">Model coords in m</param>
		public void AddPoint(string ID, double X, double Y, double Z)
		{
			// Builds the point and hands it to the internal AddPoint overload, which queues it in
			// recordList.
			DHCIObjPoint pnt = new DHCIObjPoint();
			pnt.ID = ID;
			pnt.X = X;
			pnt.Y = Y;
			pnt.Z = Z;
			AddPoint(pnt);
		}

		/// <summary>
		/// DHCIAccess Implementierung
		/// </summary>
		/// <param name="X">Model coords in m</param>
		/// <param name="Y">Model coords in m</param>
		/// <param name="Z">Model coords in m</param>
		public void AddEtage(string ID, int EtNr, string Beschreibung, double EtHoe, 
								double DeSt, double HoeOkFb, double X, double Y, double Z)
		{
			// Unlike the other Add methods, the floor keeps the caller's EtNr. A null description
			// becomes String.Empty before it is stored.
			DHCIObjEtage ng = new DHCIObjEtage();
			ng.ID			= ID;
			if (Beschreibung == null)
				Beschreibung	= String.Empty;
			ng.etnr			= EtNr;				
			ng.Beschreibung	= Beschreibung;		
			ng.EtHoe		= EtHoe;				
			ng.DeSt			= DeSt;				
			ng.HoeOkFb		= HoeOkFb;				
			ng.X			= X;					
			ng.Y			= Y;					
			ng.Z			= Z;					
			recordList.Add(ng);
		}

		/// <summary>
		/// DHCIAccess Implementierung
		/// </summary>
		public bool GetNextRoomNr(ref string RaNr)
		{
			// Asks the host for the next free room number. The request uses the floor number and
			// unit of a room symbol built from RaNr, and an empty unit is replaced by the last
			// confirmed one. RaNr is then overwritten from the ranr field.
			using (new DhciObserver(hhInstance))
			{
				DHCIObjRoomSymbol rs = new DHCIObjRoomSymbol();
				rs.Owner = this; // nicht schön, aber klappt (ist besser als selber eine set_RaNr durchzuführen)
				rs.RaNr = RaNr;
				if (rs.Einheit == "")
					rs.Einheit = lastEH;

				DHCIObjs list = new DHCIObjs();

				list.Add(new DHCIObjString(rs.GeschossNr.ToString()));
				list.Add(new DHCIObjString(rs.Einheit));

				bool isok;
				// The request is a list of two strings, the floor number first and the unit
				// second. DoDhciEvents runs only when the host accepted the post.
				isok = hhInstance.PostDataAndGetHCReply(HCMessage.hcGetNextRoomNr, list);
				if (isok)
					hhInstance.DoDhciEvents();
				RaNr = this.ranr;
				return (isok);
			}
		}

		/// <summary>
		/// DHCIAccess Implementierung
		/// </summary>
		public bool IsRaumSortierungNumerisch()
		{
			// The answer is the success flag of the post itself; no reply data is read.
			using (new DhciObserver(hhInstance))
			{
				bool isok;
				isok = hhInstance.PostDataAndGetHCReply(HCMessage.hcGetRaumSortierungNumerisch);
				return (isok);
			}
		}

		/// <summary>
		/// DHCIAccess Implementierung
		/// </summary>
		public bool RoomNrExists(string raNr)
		{
			using (new DhciObserver(hhInstance))
			{
				// Posts a room symbol that carries only RaNr. The answer is read from ranr_exists
				// after DoDhciEvents.
				DHCIObjRoomSymbol rs = new DHCIObjRoomSymbol();
				rs.RaNr = raNr;
				if (hhInstance.PostDataAndGetHCReply(HCMessage.hcRoomNrExists, rs))
					hhInstance.DoDhciEvents();
				return (this.ranr_exists);
			}
		}

		/// <summary>
		/// DHCIAccess Implementierung
		/// </summary>
		internal void AddPoint(DHCIObjPoint pnt)
		{
			recordList.Add(pnt);
		}

		/// <summary>
		/// Clears the recordlist.
		/// DHCIAccess Implementierung
		/// </summary>
		public void Clear()
		{
			// Discards the queued objects without sending anything.
			recordList.Clear();
		}

		/// <summary>
		/// Resets per-run results and copies the options onto recordList. A null ID string turns
		/// the matching creation step off, while an empty string turns it on with no IDs.
		/// CreateDE_IDs null gives do_createde false and createde_ids "", and CreateDE_IDs "" gives
		/// do_createde true and createde_ids "".
		/// </summary>
		private bool PrepareForRecording(string CreateDE_IDs, string CreateFB_IDs, bool ClipDF)
		{
			// return-Wert initialisieren
			splittedbtls = null;
			objectlist = null;
			// Empties hhInstance.DHCIMessages at the start of every record and register run.
			hhInstance.DHCIMessages.Clear();
			recordList.do_createde = (CreateDE_IDs != null);
			if (CreateDE_IDs != null)
				recordList.createde_ids = CreateDE_IDs;
			else
				recordList.createde_ids = "";
			recordList.do_createfb = (CreateFB_IDs != null);
			if (CreateFB_IDs != null)
				recordList.createfb_ids	= CreateFB_IDs;
			else
				recordList.createfb_ids = "";
			recordList.clipdf = ClipDF;
			return (true);
		}

		/// <summary>
		/// Sends recordList once and handles a split. If bit 0 of the info byte is set, the split
		/// parts are fetched with GetSplittedBtls and passed to OnDHCI_SplitBtls; info 3 has that
		/// bit, info 2 does not. A rejected split returns false. An accepted split sets again, so
		/// the next pass sends hcRecordAgain, and sets repeatRecord when the handler asks to record
		/// everything again.
		/// </summary>
		private bool InternalRecording(ref bool again, ref bool repeatRecord)
		{
			byte info;
			// The first pass sends hcRecordData. A pass that runs after split components were
			// handled sends hcRecordAgain instead. The caller's flag decides which one is
			// used.
			HCMessage msg = again ? HCMessage.hcRecordAgain : HCMessage.hcRecordData;
			bool isok = hhInstance.PostDataAndGetHCReply(msg, recordList, out info);
			if ((info & 1) == 1)
			{
				IDHCIObjSplBtls btls;
				GetSplittedBtls(out btls);

				bool OK;
				bool recordAgain;
				hhInstance.OnDHCI_SplitBtls(btls, out OK, out recordAgain);
				if (!OK)
					return (false);

				again = true;
				if (recordAgain)
					repeatRecord = true;
			}
			return (isok);
		}

		/// <summary>
		/// Carries both outcomes of RecordDataInternal in one object, because Control.Invoke hands
		/// back a single return value and out parameters cannot cross it.
		/// </summary>
		internal class RecordResult
		{
			public RecordResult(bool success, bool repeat)
			{
				Success = success;
				Repeat = repeat;
			}

			public bool Success { get; }

			public bool Repeat { get; }
		}

		private delegate RecordResult RecordDataDelegate(string CreateDE_IDs, string CreateFB_IDs, bool ClipDF);

		/// <summary>
		/// Sends the recordlist to DHCI for processing.
		/// Returns True if sending succeeded (does not say anything about the data)
		/// DHCIAccess Implementierung
		/// </summary>
		/// <param name="ClipDF">DHCIAccess: Dachflächen an Räume clippen</param>
		public bool RecordData(string CreateDE_IDs, string CreateFB_IDs, bool ClipDF, out bool repeatRecord)
		{
			// Goes through Invoke on every call. On the form's own thread, Control.Invoke runs the
			// delegate directly.
			var result = (RecordResult)DHCIMasterWin.Invoke(new RecordDataDelegate(RecordDataInternal), CreateDE_IDs, CreateFB_IDs, ClipDF);
			
			repeatRecord = result.Repeat;
			return result.Success;
		}
		
		/// <summary>
		/// One record run: prepare, send the queue (twice after an accepted split), fetch the CAD
		/// objects and apply them, report changed IDs, fetch messages, then signal changed
		/// consumers. The returned success flag belongs to the final hcGetMessages post, not to the
		/// record passes.
		/// </summary>
		private RecordResult RecordDataInternal(string CreateDE_IDs, string CreateFB_IDs, bool ClipDF)
		{
			bool isok = false;
			bool repeatRecord = false;

			using (new DhciObserver(hhInstance))
			{
				isRecording = true;
				try
				{
					if (!PrepareForRecording(CreateDE_IDs, CreateFB_IDs, ClipDF))
					{
						return new RecordResult(false, false);
					}

					// register all changed objects
					bool msgbox = false;
					// msgbox starts false, so this first pass sends hcRecordData.
					// InternalRecording sets it to true once a split was accepted, which selects
					// the empty second pass below.
					InternalRecording(ref msgbox, ref repeatRecord);

					// After an accepted split, a second pass is sent with an empty record list and
					// hcRecordAgain, unless the host asked for a full re-recording. In that
					// case the caller must record again, which repeatRecord signals.
					if (msgbox && !repeatRecord)
					{
						// nun interne Lösung
						recordList.Clear();
						InternalRecording(ref msgbox, ref repeatRecord);
					}

					// GeometricObjects entgegennehmen
					isok = hhInstance.PostDataAndGetHCReply(HCMessage.hcGetCadObjects);

					if (isok)
					{
						hhInstance.DoDhciEvents();
					}

					if (cadObjects != null && cadObjects.Count > 0)
					{
						// es sind Geometrische Objekte zurückgekommen
						DHCIObjStrings newidstrings = new DHCIObjStrings(); // neue IDS in CAD

						// Each room symbol is handed to OnDHCI_CreateCADObject. For DF parts, New
						// takes precedence over Changed and Changed over Delete, so at most one
						// callback runs per part. When creation gives an object another ID, the
						// pair is recorded as "old|new", for example "17|42".
						foreach (IDHCIObj obj in cadObjects)
						{
							string oldid;
							if (obj is DHCIObjRoomSymbol)
							{
								DHCIObjRoomSymbol r = obj as DHCIObjRoomSymbol;
								oldid = r.ID;
								//	gibt Callback "OnDHCI_CreateCADObject(objstr)"
								hhInstance.OnDHCI_CreateCADObject(r);
								if (r.ID != oldid)
									newidstrings.Add(new DHCIObjString(string.Format("{0}|{1}", oldid, r.ID)));
							}
							else if (obj is DHCIObjDFBtl)
							{
								DHCIObjDFBtl b = obj as DHCIObjDFBtl;
								if (b.New)
								{
									oldid = b.ID;
									hhInstance.OnDHCI_CreateCADObject(b);
									if (b.id != oldid)
										newidstrings.Add(new DHCIObjString(string.Format("{0}|{1}", oldid, b.ID)));
								}
								else if (b.Changed)
								{
									hhInstance.OnDHCI_ChangeCADObject(b);
								}
								else if (b.Delete)
								{
									hhInstance.OnDHCI_DeleteCADObject(b.ID);
								}
							}
						}

						// jetzt manuelle Dach- und Deckenflächen (DF) zuruückgeben für Schnittbildung
						if (newidstrings.Count > 0 && CreateDE_IDs != "INTERSECT") // Flag mit "INTERSECT" gibt die generierte Intersect-Decke (DE) bzw. die Raum TI an die IFC-Writerseit zurück, falls keine Decken-Ist-Flächen gefunden wurde
							hhInstance.PostDataAndGetHCReply(HCMessage.hcSetNewIDs, newidstrings);
					}

					// Messages entgegennehmen
					isok = hhInstance.PostDataAndGetHCReply(HCMessage.hcGetMessages);

					if (isok)
						hhInstance.DoDhciEvents();
				}
				finally
				{
					isRecording = false;
				}
			}

			// Runs after the observer scope has closed, on every path that reaches the end,
			// whatever isok is.
			hhInstance.OnDHCI_VerbraucherChanged();

			return new RecordResult(isok, repeatRecord);
		}

		/// <summary>
		/// True as soon as at least one object is queued.
		/// </summary>
		public bool CanRecordData()
		{
			return (recordList.Count > 0);
		}


		/// <summary>
		/// get List of SplitBtls
		/// DHCIAccess Implementierung
		/// </summary>
		/// <returns>Returns True if receiving succeeded (does not say anything about the Data)</returns>
		private bool GetSplittedBtls(out IDHCIObjSplBtls SplBtls)
		{
			// Returns the splittedbtls field after DoDhciEvents. PrepareForRecording set it to
			// null at the start of the run, so null means nothing was delivered in this run.
			bool isok;

			isok = hhInstance.PostDataAndGetHCReply(HCMessage.hcGetSplittedBtls);

			if (isok)
				hhInstance.DoDhciEvents();

			SplBtls = splittedbtls;

			return (isok);
		}

		private delegate IDHCIObjs Get3DDataDelegate(string id);
		/// <summary>
		/// hanlde=ID der er. 3D-Darstellungsetage
		/// DHCIAccess Implementierung
		/// </summary>
		public IDHCIObjs Get3DData(string ID)
		{
			using (new DhciObserver(hhInstance))
			{
				// The observer scope is opened on the calling thread and stays open while Invoke
				// blocks for the form thread.
				return DHCIMasterWin.Invoke(new Get3DDataDelegate(Get3DDataInternal), ID) as IDHCIObjs;
			}
		}
		private IDHCIObjs Get3DDataInternal(string ID)
		{
			// Returns null when the post fails, otherwise _3dData as left after DoDhciEvents.
			if (!hhInstance.PostDataAndGetHCReply(HCMessage.hcGet3DData, ID))
				return null;

			hhInstance.DoDhciEvents();
			return (this._3dData);
		}

		private delegate IDHCIObjs GetUeberstroemungsDatenDelegate();
		public IDHCIObjs GetUeberstroemungsDaten()
		{
			using (new DhciObserver(hhInstance))
			{
				return DHCIMasterWin.Invoke(new GetUeberstroemungsDatenDelegate(GetUeberstroemungsDatenInternal)) as IDHCIObjs;
			}
		}

		private IDHCIObjs GetUeberstroemungsDatenInternal()
		{
			// Same pattern as Get3DData, with the result read from _rltData.
			if (!hhInstance.PostDataAndGetHCReply(HCMessage.hcGetUeberstroemungsDaten))
				return null;

			hhInstance.DoDhciEvents();
			return _rltData;

		}

		/// <summary>
		/// Berechnet die Unbetrittene Fläche zwischen poly2 und poly1.
		/// </summary>
		public double GetPolygonIntersectionArea(IDHCIObj3D poly1, IDHCIObj3D poly2)
		{
			using (new DhciObserver(hhInstance))
			{
				// Sends both polygons in one list, poly1 first. A failed post gives 0, otherwise
				// the value left in _Area is returned.
				DHCIObj3Ds polys = new DHCIObj3Ds();
				polys.Add(poly1);
				polys.Add(poly2);

				if (!hhInstance.PostDataAndGetHCReply(HCMessage.hcGetIntersectionArea, polys))
					return 0;

				hhInstance.DoDhciEvents();
				return (this._Area);
			}
		}

		/// <summary>
		/// returns List of Verbraucher
		/// DHCIAccess Implementierung
		/// </summary>
		public IDHCIObjs GetVerbraucherList(bool onlyChangedVerbraucher, bool onlyDhciRooms, double abstandWandCm)
		{
			// Marshals to the form thread; the observer scope is opened inside the internal method
			// instead.
			return DHCIMasterWin.Invoke(new GetVerbraucherListDelegate(GetVerbraucherListInternal), 
				                                    onlyChangedVerbraucher, onlyDhciRooms, abstandWandCm) as IDHCIObjs;
		}
		private delegate IDHCIObjs GetVerbraucherListDelegate(bool onlyChangedVerbraucher, bool onlyDhciRooms, double abstandWandCm);
		private IDHCIObjs GetVerbraucherListInternal(bool onlyChangedVerbraucher, bool onlyDhciRooms, double abstandWandCm)
		{
			using (new DhciObserver(hhInstance))
			{
				// Packs the options as "changed|dhciRooms|distance", each flag "1" or "", with the
				// distance rounded to whole centimetres. true, false, 12.6 gives "1||13".
				string param = string.Format("{0}|{1}|{2:F0}", onlyChangedVerbraucher ? "1" : "", onlyDhciRooms ? "1" : "", abstandWandCm);

				if (hhInstance.PostDataAndGetHCReply(HCMessage.hcGetVerbraucherDaten, param))
					hhInstance.DoDhciEvents();

				// A second request fetches messages. _verbraucherList is returned whatever the two
				// posts reported.
				if (hhInstance.PostDataAndGetHCReply(HCMessage.hcGetMessages)) // Liste der nicht verwendeten Räume
					hhInstance.DoDhciEvents();

				return _verbraucherList;
			}
		}

		private delegate void ResetZuordnungDelegate(string handle);
		public void ResetHeizflaechenZuordnung(string handle)
		{
			using (new DhciObserver(hhInstance))
			{
				// The handle is posted unchanged; DoDhciEvents runs only if the host accepted it,
				// and nothing is reported to the caller.
				DHCIMasterWin.Invoke(new ResetZuordnungDelegate(ResetHeizflaechenZuordnungInternal), handle);
			}
		}
		private void ResetHeizflaechenZuordnungInternal(string handle)
		{
			if (hhInstance.PostDataAndGetHCReply(HCMessage.hcResetHeizflaechenZuordnung, handle))
				hhInstance.DoDhciEvents();
		}

		public void ResetHeizflaechenZuordnungByNumber(string verbraucherNummer)
		{
			using (new DhciObserver(hhInstance))
			{
				// Same pattern as ResetHeizflaechenZuordnung, but the consumer is selected by its
				// number.
				DHCIMasterWin.Invoke((Action)(() => ResetHeizflaechenZuordnungByNumberInternal(verbraucherNummer)));
			}
		}
		private void ResetHeizflaechenZuordnungByNumberInternal(string verbraucherNummer)
		{
			if (hhInstance.PostDataAndGetHCReply(HCMessage.hcResetHeizflaechenZuordnungByNumber, verbraucherNummer))
				hhInstance.DoDhciEvents();
		}

		public void ResetAllHeizflaechenZuordnungenToExternalDocuments()
		{
			using (new DhciObserver(hhInstance))
			{
				DHCIMasterWin.Invoke((Action)(ResetAllHeizflaechenZuordnungenToExternalDocumentsInternal));
			}
		}
		private void ResetAllHeizflaechenZuordnungenToExternalDocumentsInternal()
		{
			if (hhInstance.PostDataAndGetHCReply(HCMessage.hcResetAllHeizflaechenZuordnungenToExternalDocuments))
				hhInstance.DoDhciEvents();
		}


		public IDHCIObjs GetVerbraucherList(double abstandWandCm)
		{
			return GetVerbraucherList(false, false, abstandWandCm);
		}

		/// <summary>
		/// DHCIAccess Implementierung
		/// </summary>
		public IDHCIObjHeizflaechenBasisDaten GetVerbraucher(string handle)
		{
			using (new DhciObserver(hhInstance))
			{
				return (IDHCIObjHeizflaechenBasisDaten)
					DHCIMasterWin.Invoke(new Func<string, IDHCIObjHeizflaechenBasisDaten>(GetVerbraucherInternal), handle);
			}
		}
		private IDHCIObjHeizflaechenBasisDaten GetVerbraucherInternal(string handle)
		{
			// Returns the first entry of _verbraucherList as IDHCIObjHeizflaechenBasisDaten. It
			// gives null when the post fails, when the list is empty, or when that entry has
			// another type.
			if (!hhInstance.PostDataAndGetHCReply(HCMessage.hcGetVerbraucher, handle))
				return null;

			hhInstance.DoDhciEvents();
			return (_verbraucherList.Count > 0) ? _verbraucherList[0] as IDHCIObjHeizflaechenBasisDaten : null;
		}

		/// <summary>
		/// Consumers collected by CollectVerbraucherWithNewId.
		/// CommitVerbraucherWithNewIDsCollection sends them in one hcSetVerbraucherDaten post and
		/// then empties the list.
		/// </summary>
		DHCIObjs verbraucherWithNewId = new DHCIObjs();
		public void CollectVerbraucherWithNewId(IDHCIObjHeizflaechenBasisDaten heizflaeche)
		{
			verbraucherWithNewId.Add(heizflaeche);
		}

		public void CommitVerbraucherWithNewIDsCollection()
		{
			using (new DhciObserver(hhInstance))
			{
				DHCIMasterWin.Invoke((Action)(() => CommitVerbraucherWithNewIDsCollectionInternal()));
			}
		}
		private void CommitVerbraucherWithNewIDsCollectionInternal()
		{
			// DoDhciEvents and the Clear below run after this post whatever its result.
			hhInstance.PostDataAndGetHCReply(HCMessage.hcSetVerbraucherDaten, verbraucherWithNewId);
			hhInstance.DoDhciEvents();
			verbraucherWithNewId.Clear();
		}

		private delegate IDHCIObjs GetUmrissDelegate(string handle);
		public IDHCIObjs GetUmrisse(string etagenId)
		{
			return DHCIMasterWin.Invoke(new GetUmrissDelegate(GetUmrisseInternal), etagenId) as IDHCIObjs;
		}
		private IDHCIObjs GetUmrisseInternal(string etagenId)
		{
			using (new DhciObserver(hhInstance))
			{
				if (!hhInstance.PostDataAndGetHCReply(HCMessage.hcGetUmrisse, etagenId))
					return null;

                // Cleared just before DoDhciEvents so that no value from an earlier request can be
                // returned. A missing result, or one that is not IDHCIObjs, gives null.
                _Result = null;
				hhInstance.DoDhciEvents();
				return _Result as IDHCIObjs;
			}
		}

		private delegate IDHCIObjs GetUmrissDefekterGaubeDelegate(string messageId);
		public IDHCIObjs GetUmrissDefekterGaube(string messageId)
		{
			return DHCIMasterWin.Invoke(new GetUmrissDefekterGaubeDelegate(GetUmrissDefekterGaubeInternal), messageId) as IDHCIObjs;
		}
		private IDHCIObjs GetUmrissDefekterGaubeInternal(string messageId)
		{
			using (new DhciObserver(hhInstance))
			{
				if (!hhInstance.PostDataAndGetHCReply(HCMessage.hcGetUmrissDefekterGaube, messageId))
					return null;

                // Same reset-then-read pattern as GetUmrisseInternal, with the message ID as the
                // request.
                _Result = null;
				hhInstance.DoDhciEvents();
				return _Result as IDHCIObjs;
			}
		}

		private delegate void CopyObjectsDelegate(string handles, string gebaeudeEinheit, int erhoeheRaumNummer, string uValueBoden, string uValueDecke);
		public void CopyObjects(string handles, string gebaeudeEinheit, int erhoeheRaumNummer, string uValueBoden, string uValueDecke)
		{
			// Runs directly on the form thread, otherwise through Invoke, so callers on either
			// thread can use it.
			if (DHCIMasterWin.InvokeRequired)
			{
				DHCIMasterWin.Invoke(new CopyObjectsDelegate(CopyObjectsInternal), handles, gebaeudeEinheit, erhoeheRaumNummer, uValueBoden, uValueDecke);
			}
			else
			{
				CopyObjectsInternal(handles, gebaeudeEinheit, erhoeheRaumNummer, uValueBoden, uValueDecke);
			}
		}
		private void CopyObjectsInternal(string handles, string gebaeudeEinheit, int erhoeheRaumNummer, string uValueBoden, string uValueDecke)
		{
			using (new DhciObserver(hhInstance))
			{
				// Null arguments become the marker "@NICHTERSETZEN@", and the handles come last
				// after four fixed fields. "E1", 100, null, "U2", "a|b" gives
				// "E1|100|@NICHTERSETZEN@|U2|a|b".
				gebaeudeEinheit = gebaeudeEinheit ?? "@NICHTERSETZEN@";
				uValueBoden = uValueBoden ?? "@NICHTERSETZEN@";
				uValueDecke = uValueDecke ?? "@NICHTERSETZEN@";
				hhInstance.PostDataAndGetHCReply(HCMessage.hcCopyObjects, string.Format("{0}|{1}|{2}|{3}|{4}", gebaeudeEinheit, erhoeheRaumNummer.ToString(), uValueBoden, uValueDecke, handles));
			}
		}

		private delegate int TesteObSichRaumnummernUeberlappenDelegate(string handles, int etagenNummer, int erhoeheRaumNummerUm);
		/// <summary>
		/// Testet ob sich Raumnummern ergeben, die es in einer Etage schon gibt bzw. die mehrfach vorhanden sind.
		/// </summary>
		public int TesteObSichRaumnummernUeberlappen(string handles, int etagenNummer, int erhoeheRaumNummerUm)
		{
			if (DHCIMasterWin.InvokeRequired)
			{
				return (int)DHCIMasterWin.Invoke(new TesteObSichRaumnummernUeberlappenDelegate(TesteObSichRaumnummernUeberlappenInternal), handles, etagenNummer, erhoeheRaumNummerUm);
			}

			return TesteObSichRaumnummernUeberlappenInternal(handles, etagenNummer, erhoeheRaumNummerUm);
		}
		private int TesteObSichRaumnummernUeberlappenInternal(string handles, int etagenNummer, int erhoeheRaumNummerUm)
		{
			using (new DhciObserver(hhInstance))
			{
				// Posts "floor|increment|handles", so 2, 100, "a|b" gives "2|100|a|b". The count
				// is unboxed from _Result after DoDhciEvents, and -1 means the post failed.
				if (hhInstance.PostDataAndGetHCReply(HCMessage.hcTesteRaumnummernForCopy, string.Format("{0}|{1}|{2}", etagenNummer.ToString(), erhoeheRaumNummerUm.ToString(), handles)))
				{
                    _Result = null;
                    hhInstance.DoDhciEvents();
                    return (int)_Result;
                }
				return -1;
			}
		}

		/// <summary>
		/// get UValues-structure for a building part group
		/// DHCIAccess Implementierung
		/// </summary>
		/// <param name="BtlType">type of building part group (DE, FB or BA)</param>
		/// <param name="UValues">values-structure to receive data</param>
		/// <returns>Returns True if receiving succeeded (does not say anything about the data)</returns>
		private delegate IDHCIObjUValues GetUValuesDelegate(string BtlType);
		/// <summary>
		/// True when a values structure came back. A failed group selection and an empty reply both
		/// give false with UValues null.
		/// </summary>
		public bool GetUValues(string BtlType, out IDHCIObjUValues UValues)
		{
			UValues = DHCIMasterWin.Invoke(new GetUValuesDelegate(GetUValuesInternal), BtlType) as IDHCIObjUValues;

			return UValues != null;
		}
		/// <summary>
		/// Two-step exchange: hcSetUValueGroup selects the group named by BtlType, then
		/// hcGetUValues fetches it. uvalues is set to null between the two, so only data delivered
		/// during this DoDhciEvents is returned.
		/// </summary>
		internal IDHCIObjUValues GetUValuesInternal(string BtlType)
		{
			using (new DhciObserver(hhInstance))
			{
				IDHCIObjUValues res = null;
				if (hhInstance.PostDataAndGetHCReply(HCMessage.hcSetUValueGroup, BtlType))
				{
					uvalues = null;
					if (hhInstance.PostDataAndGetHCReply(HCMessage.hcGetUValues))
						hhInstance.DoDhciEvents();
					res = uvalues;
				}
				return (res);
			}
		}
		
		/// <summary>
		/// set uvaluegroup of building part group
		/// DHCIAccess Implementierung
		/// </summary>
		/// <param name="BtlType">type of building part group (DE, FB or BA)</param>
		/// <param name="KBez">keyword of uvaluegroup</param>
		public void SetUValue(string BtlType, string KBez)
		{
			using (new DhciObserver(hhInstance))
			{
				DHCIMasterWin.Invoke((Action)(() =>	{
					SetUValueInternal(BtlType, KBez);
				}));
			}
		}
		/// <summary>
		/// A null keyword is sent as String.Empty. The keyword is posted only after the group
		/// selection succeeded.
		/// </summary>
		private void SetUValueInternal(string btlType, string kBez)
		{
			if (kBez == null)
			{
				kBez = String.Empty;
			}
			if (hhInstance.PostDataAndGetHCReply(HCMessage.hcSetUValueGroup, btlType))
			{
				hhInstance.PostDataAndGetHCReply(HCMessage.hcSetUValueKBez, kBez);
			}
		}
		
		// 3-Dimensional Objects

		public IDHCIObjRoomSymbol CreateDHCIObjRoomSymbol()
		{
			// Only room symbols get Owner set to this plan; the other factories below return bare
			// objects.
			DHCIObjRoomSymbol rs = new DHCIObjRoomSymbol();
			rs.Owner = this;
			return (rs);
		}

		public IDHCIObjRLTSymbol CreateDHCIObjRLTSymbol()
		{
			DHCIObjRLTSymbol rs = new DHCIObjRLTSymbol();
			return (rs);
		}

		public IDHCIObjBtl CreateDHCIObjBtl()
		{
			DHCIObjBtl btl = new DHCIObjBtl();
			return (btl);
		}

		public IDHCIObjBtl CreateDHCIObjBtl(string ID, string Type, string KBez, string Abz,
													double LHoehe, double Bruesthoehe, bool hasÜberströmung, double? überströmungVolumenstrom,
													double X1, double Y1, double X2, double Y2, 
													double X3, double Y3, double X4, double Y4, double Z)
		{
			DHCIObjBtl btl = new DHCIObjBtl(ID, Type, KBez, Abz, LHoehe, Bruesthoehe, hasÜberströmung, überströmungVolumenstrom, X1, Y1, X2, Y2, X3, Y3, X4, Y4, Z);
			return (btl);
		}

		public IDHCIObjDFBtl CreateDHCIObjDFBtl()
		{
			DHCIObjDFBtl df = new DHCIObjDFBtl();
			return (df);
		}

		public IDHCIObjDFBtl CreateDHCIObjDFBtl(string ID, string Type, string KBez, string Abz,
														string RoomID, bool IsPrimary, string PrimaryID)
		{
			DHCIObjDFBtl df = new DHCIObjDFBtl(ID, Type, KBez, Abz, RoomID, IsPrimary, PrimaryID);
			return (df);
		}

		public IDHCIObjSymbolStrings CreateDHCIObjSymbolStrings()
		{
			DHCIObjSymbolStrings strs = new DHCIObjSymbolStrings();
			return (strs);
		}

		public IDHCIObjSymbolString CreateDHCIObjSymbolString()
		{
			DHCIObjSymbolString str = new DHCIObjSymbolString();
			return (str);
		}

		private delegate bool SetSymbolInternalDelegate(IDHCIObjSymbolBase Symbol);

		public void SetBtl(IDHCIObjBtlBase Btl)
		{
			using (new DhciObserver(hhInstance))
			{
				// Posts the part without DoDhciEvents and without reporting the post's success to
				// the caller.
				DHCIMasterWin.Invoke((Action)(() => SetBtlInternal(Btl)));
			}
		}
		private void SetBtlInternal(IDHCIObjBtlBase Btl)
		{
			hhInstance.PostDataAndGetHCReply(HCMessage.hcSetBtl, Btl);
		}

		/// <summary>
		/// read Btl-struct fro DHCI
		/// DHCIAccess Implementierung
		/// </summary>
		private delegate IDHCIObjBtlBase GetBtlInternalDelegate(string ID);
		/// <summary>
		/// True when a part came back. The internal method returns the btl field after
		/// DoDhciEvents, or null when the post fails.
		/// </summary>
		public bool GetBtl(string ID, out IDHCIObjBtlBase Btl)
		{
			Btl = (IDHCIObjBtlBase)DHCIMasterWin.Invoke(new GetBtlInternalDelegate(GetBtlInternal), ID);
			return (Btl != null);
		}
		private IDHCIObjBtlBase GetBtlInternal(string ID)
		{
			using (new DhciObserver(hhInstance))
			{
				bool isok = hhInstance.PostDataAndGetHCReply(HCMessage.hcGetBtl, ID);
				if (isok)
					hhInstance.DoDhciEvents();
				return (isok ? btl : null); // btl befindet sich im Callback OnDHCI_GetBtl() gesetzt
			}
		}

		/// <summary>
		/// zeigt den counterpart des Bauteils mit der ID am Bildschirm
		/// </summary>
		private delegate bool ShowCounterpartDelegate(string ID);
		public bool ShowCounterpart(string ID)
		{
			// The result is the post's success flag, unboxed from Invoke.
			return (bool)DHCIMasterWin.Invoke(new ShowCounterpartDelegate(ShowCounterpartInternal), ID);
		}
		public bool ShowCounterpartInternal(string ID)
		{
			using (new DhciObserver(hhInstance))
			{
				return (hhInstance.PostDataAndGetHCReply(HCMessage.hcShowCounterpart, ID));
			}
		}


		private delegate bool TauscheSymbolIdDelegate(string OldId, string newId);
		public void TauscheSymbolId(string oldId, string newId)
		{
			// Sends "old|new" as one string, so "A1" and "B2" give "A1|B2". The bool returned by
			// the internal method is not passed on.
			DHCIMasterWin.Invoke(new TauscheSymbolIdDelegate(TauscheSymbolIdInternal), oldId, newId);
		}
		public bool TauscheSymbolIdInternal(string oldId, string newId)
		{
			using (new DhciObserver(hhInstance))
			{
				return (hhInstance.PostDataAndGetHCReply(HCMessage.hcTauscheSymbolId, oldId + "|" + newId));
			}
		}


		/// <summary>
		/// DHCIAccess Implementierung
		/// </summary>
		public IDHCIObjSymbolBase GetSymbol(string ID)
		{
			using (new DhciObserver(hhInstance))
			{
				return (IDHCIObjSymbolBase)DHCIMasterWin.Invoke(new Func<string, IDHCIObjSymbolBase>(GetSymbolInternal), ID);
			}
		}
		private IDHCIObjSymbolBase GetSymbolInternal(string id)
		{
			// Returns null when the post fails, otherwise the symbol field as left after
			// DoDhciEvents.
			if (!hhInstance.PostDataAndGetHCReply(HCMessage.hcGetSymbol, id))
				return null;

			hhInstance.DoDhciEvents();
			return (this.symbol); // this.symbol befindet sich im Callback OnDHCI_GetSymbol() gesetzt
		}


		public IDHCIObjDeckblattDaten CreateDeckblattDaten()
		{
			DHCIObjDeckblattDaten deckblatt = new DHCIObjDeckblattDaten();
			return deckblatt;
		}

		private delegate void SetDeckblattDatenDelegate(IDHCIObjDeckblattDaten dhciObjDeckblattDaten);
		public void SetDeckblattDaten(IDHCIObjDeckblattDaten dhciObjDeckblattDaten)
		{
			// Marshals to the form thread; the observer scope is opened inside the internal
			// method.
			DHCIMasterWin.Invoke(new SetDeckblattDatenDelegate(SetDeckblattDatenInternal), dhciObjDeckblattDaten);
		}
		public void SetDeckblattDatenInternal(IDHCIObjDeckblattDaten dhciObjDeckblattDaten)
		{
			using (new DhciObserver(hhInstance))
			{
				hhInstance.PostDataAndGetHCReply(HCMessage.hcSetDeckblattDaten, dhciObjDeckblattDaten);
			}
		}

		/// <summary>
		/// write Symbol-struct to DHCI
		/// DHCIAccess Implementierung
		/// </summary>
		public bool SetSymbol(IDHCIObjSymbolBase Symbol, out bool NewObjCreated)
		{
			// Cleared first, then set on the form thread from bit 0 of the info byte: info 1 makes
			// NewObjCreated true, info 0 leaves it false.
			_NewObjectCreated = false;
			bool ok = (bool)DHCIMasterWin.Invoke(new SetSymbolInternalDelegate(SetSymbolInternal), Symbol);
			NewObjCreated = _NewObjectCreated;
			return ok; 
		}
		private bool SetSymbolInternal(IDHCIObjSymbolBase Symbol)
		{
			using (new DhciObserver(hhInstance))
			{
				// Stores the argument in the shared symbol field before posting, so later readers
				// of symbol see this object until something else replaces it.
				this.symbol = Symbol;
				byte info;
				bool isok = hhInstance.PostDataAndGetHCReply(HCMessage.hcSetSymbol, symbol, out info);
				_NewObjectCreated = ((info & 1) == 1);
				return (isok);
			}
		}

		/// <summary>
		/// starts symboleditor for a list of DHCI Symbols
		/// DHCIAccess Implementierung
		/// </summary>
		public bool EditSymbols(string IDs)
		{
			// Loads each '|'-separated ID with GetSymbol, so "S1|S2" opens one editor for two
			// symbols. The first missing symbol shows an error and aborts before any dialog opens.
			bool ok = false;
			string[] idslist = IDs.Split('|');
			IDHCIObjSymbolBase[] syms = new IDHCIObjSymbolBase[idslist.GetLength(0)];
			for (int i=0; i<idslist.GetLength(0); i++)
			{
				IDHCIObjSymbolBase sym = GetSymbol(idslist[i]);
				if (sym == null)
				{
					MessageBox.Show("Symbol nicht gefunden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return (false);
				}
				syms[i] = sym;
			}
			if (syms.GetLength(0)==0)
			{
				MessageBox.Show("Kein Symbol angegeben!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return (false);
			}
			bool multiple = (syms.GetLength(0) > 1);
			IDHCIObjSymbolBase sym0 = syms[0];
			// When the first entry is a room symbol, its lookup lists are filled. With several
			// symbols, EnableRaumnummer(false) is also called on each room symbol.
			if ((sym0 is DHCIObjRoomSymbol))
			{
				DHCIObjRoomSymbol rs = (DHCIObjRoomSymbol)sym0;
				rs.FillLookUpLists(hhInstance);
				rs.EnableRaumTypAbhängigeProperties();
				if (multiple)
				{
					foreach (DHCIObjSymbolBase symbase in syms)
					{
						if (symbase is DHCIObjRoomSymbol)
						{
							((DHCIObjRoomSymbol) symbase).EnableRaumnummer(false);
							((DHCIObjRoomSymbol) symbase).EnableRaumTypAbhängigeProperties();
						}
					}
				}
			}
			SymbolEditor cted = new SymbolEditor(this.hhInstance, syms);
			// Proposals are remembered only for a single symbol, and the room name is posted as
			// "Raumbezeichnungen|<name>". Each symbol is then written with SetSymbol; one failure
			// makes the result false but the loop continues with the rest.
			if (cted.ShowDialog() == DialogResult.OK)
			{
				if (!multiple)
				{
					if ((sym0 is DHCIObjRoomSymbol))
					{
						this.lastbeheizung = ((DHCIObjRoomSymbol) sym0).beheizung.Value;
						this.lastTI_Norm = ((DHCIObjRoomSymbol) sym0).TI_Norm;
						this.lastMinLW = ((DHCIObjRoomSymbol) sym0).MinLW;
						this.lastEH = ((DHCIObjRoomSymbol) sym0).Einheit;
						this.lastTypRaum = ((DHCIObjRoomSymbol) sym0).typraum;
						this.hhInstance.PostDataAndGetHCReply(HCMessage.hcActualizeLookUpList, "Raumbezeichnungen|" + ((DHCIObjRoomSymbol) sym0).bezeichnung);
					}
						
					else if ((sym0 is DHCIObjRLTSymbol))
					{
						DHCIObjRLTSymbol lsym = (DHCIObjRLTSymbol) sym0;
						if (lsym.SymType == "RLT_ZU")
						{
							this.last_V_Zu = lsym.V;
						}

						if (lsym.SymType == "RLT_AB")
						{
							this.last_V_Ab = lsym.V;
						}
					}
				}
				ok = true;
				for (int i = 0; i < syms.GetLength(0); i++)
				{
					bool newObjCreated = false;
					if (!SetSymbol(syms[i], out newObjCreated))
						ok = false;
				}
			}
			return (ok);
		}

		/// <summary>
		/// edits symbols via property dialog
		/// DHCIAccess Implementierung
		/// </summary>
		/// <param name="Init">true creates symbol with proposals</param>
		public bool EditSymbol(IDHCIObjSymbolBase Symbol, bool HideEditor, bool Init)
		{
			// With Init, the remembered proposals are copied in: unit, heating, TI_Norm, MinLW and
			// room type for room symbols, and the last V for RLT_ZU or RLT_AB. Any other symbol
			// type returns false without writing anything.
			bool ok = false;
			if ((Symbol is DHCIObjRoomSymbol))
			{
				if (Init)
				{
					((DHCIObjRoomSymbol) Symbol).Einheit = this.lastEH;
					((DHCIObjRoomSymbol) Symbol).beheizung.Value = this.lastbeheizung;
					((DHCIObjRoomSymbol) Symbol).TI_Norm = this.lastTI_Norm;
					((DHCIObjRoomSymbol) Symbol).MinLW = this.lastMinLW;
					((DHCIObjRoomSymbol) Symbol).typraum = this.lastTypRaum;
					((DHCIObjRoomSymbol) Symbol).FillLookUpLists(this.hhInstance);
				}
			}
			else if ((Symbol is DHCIObjRLTSymbol))
			{
				if (Init)
				{
					DHCIObjRLTSymbol crltSym = (DHCIObjRLTSymbol) Symbol;
					if (crltSym.SymType == "RLT_ZU")
					{
						crltSym.V = this.last_V_Zu;
					}

					if (crltSym.SymType == "RLT_AB")
					{
						crltSym.V = this.last_V_Ab;
					}
				}
			}
			else
			{
				return (ok);
			}
			// With HideEditor, the symbol is written at once and no proposals are updated.
			bool NewObjCreated = false;
			// editor oder nicht
			if (HideEditor)
			{
				return (this.SetSymbol(Symbol, out NewObjCreated));
			}

			SymbolEditor symboleditor = new SymbolEditor(this.hhInstance, new IDHCIObjSymbolBase[] {Symbol});
			try
			{
				// On OK, the confirmed values become the new proposals before the symbol is
				// written. On cancel nothing is written and false is returned. The editor is
				// disposed in both cases.
				if (symboleditor.ShowDialog() == DialogResult.OK)
				{
					if ((Symbol is DHCIObjRoomSymbol))
					{
						this.lastbeheizung = ((DHCIObjRoomSymbol) Symbol).beheizung.Value;
						this.lastTI_Norm = ((DHCIObjRoomSymbol) Symbol).TI_Norm;
						this.lastMinLW = ((DHCIObjRoomSymbol) Symbol).MinLW;
						this.lastEH = ((DHCIObjRoomSymbol) Symbol).Einheit;
						this.lastTypRaum = ((DHCIObjRoomSymbol) Symbol).typraum;
						this.hhInstance.PostDataAndGetHCReply(HCMessage.hcActualizeLookUpList, "Raumbezeichnungen|" + ((DHCIObjRoomSymbol) Symbol).bezeichnung);
					}
					else if ((Symbol is DHCIObjRLTSymbol))
					{
						DHCIObjRLTSymbol rltsym = (DHCIObjRLTSymbol) Symbol;
						if (rltsym.SymType == "RLT_ZU")
						{
							this.last_V_Zu = rltsym.V;
						}

						if (rltsym.SymType == "RLT_AB")
						{
							this.last_V_Ab = rltsym.V;
						}
					}

					ok = this.SetSymbol(Symbol, out NewObjCreated);
				}
			}
			finally
			{
				if (symboleditor != null)
				{
					((IDisposable)symboleditor).Dispose();
				}
			}
			return ok;
		}

		/// <summary>
		/// lets the user edit Btls
		/// DHCIAccess Implementierung
		/// </summary>
		public bool EditBauteile(string IDs, out string NewType, out double newbreite)
		{
			// Loads each '|'-separated ID through GetBtl, whose out target is the btl field, and
			// copies it into the array. Unlike EditSymbols, all IDs are loaded first and one error
			// covers any that were missing.
			bool ok = false;
			NewType = null;
			newbreite = 0;
			string[] ida = IDs.Split('|');
			bool error = false;
			IDHCIObjBtlBase[] btls = new IDHCIObjBtlBase[ida.GetLength(0)];
			for (int i=0; i<ida.GetLength(0); i++)
			{
				if (GetBtl(ida[i], out btl))
					btls[i] = btl;
				else
					error = true;
			}
			if (error)
			{
				MessageBox.Show("Mindestens ein Objekt wurde nicht gefunden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			ok = EditBauteile(btls, out NewType, out newbreite, false);
			if (ok)
			{
				// After OK, each edited part is written back with SetBtl, one post per part.
				for (int i=0; i<btls.GetLength(0); i++)
					hhInstance.DHCIPlan.SetBtl(btls[i]);
			}
			return ok;
		}

		/// <summary>
		/// Overload that drops the new width.
		/// </summary>
		public bool EditNewBauteil(IDHCIObjBtlBase Btl, bool HideEditor, bool Init)
		{
			double breite;
			return EditNewBauteil(Btl, HideEditor, Init, out breite);
		}

		/// <summary>
		/// For a vertical part, Init first applies the values remembered for its type. The editor
		/// is skipped when HideEditor is set. The part's values are remembered afterwards in every
		/// case, whether or not the dialog was confirmed.
		/// </summary>
		public bool EditNewBauteil(IDHCIObjBtlBase Btl, bool HideEditor, bool Init, out double newbreite)
		{
			string newtype = null;
			newbreite = 0;
			if (Init && (Btl is IDHCIObjBtl))
			{
				SetLastBtlData(Btl);
			}
			IDHCIObjBtlBase[] btls = new IDHCIObjBtlBase[] {Btl};
			bool ok = true;
			if (!HideEditor)
			{
				ok = EditBauteile(btls, out newtype, out newbreite, true);
			}
			if (Btl is IDHCIObjBtl)
			{
				SaveLastBtlData(Btl);
			}
			return (ok);
		}

		private void SaveLastBtlData(IDHCIObjBtlBase Btl)
		{
			if (!(Btl is IDHCIObjBtl))
				return;
			
			// Stores LHoehe, BruestHoehe and HasÜberströmung under type-specific keys, replacing
			// earlier entries. A part of type "IT" with LHoehe 2.01 sets last_btls["ITlhöhe"] to
			// 2.01.
			string key = Btl.BtlType + "lhöhe";
			if (last_btls.ContainsKey(key))
			{
				last_btls[key] = ((IDHCIObjBtl) Btl).LHoehe;
			}
			else
				last_btls.Add(key, ((IDHCIObjBtl) Btl).LHoehe);
			
			key = Btl.BtlType + "bruesthöhe";
			if (last_btls.ContainsKey(key))
			{
				last_btls[key] = ((IDHCIObjBtl) Btl).BruestHoehe;
			}
			else
				last_btls.Add(key, ((IDHCIObjBtl) Btl).BruestHoehe);

			key = Btl.BtlType + "Überströmung";
			if (last_btls.ContainsKey(key))
			{
				last_btls[key] = ((IDHCIObjBtl)Btl).HasÜberströmung;
			}
			else
				last_btls.Add(key, ((IDHCIObjBtl)Btl).HasÜberströmung);
		}
		
		private void SetLastBtlData(IDHCIObjBtlBase Btl)
		{
			if (!(Btl is IDHCIObjBtl))
				return;
			
			string key;

			// Applies only keys that exist, so a type with nothing saved keeps its own values. The
			// casts rely on SaveLastBtlData having stored doubles for the height keys and a bool
			// for the flow key.
			key = Btl.BtlType + "lhöhe";
			if (last_btls.ContainsKey(key))
			{
				((IDHCIObjBtl) Btl).LHoehe = (double) last_btls[key];
			}
			
			key = Btl.BtlType + "bruesthöhe";
			if (last_btls.ContainsKey(key))
			{
				((IDHCIObjBtl) Btl).BruestHoehe = (double) last_btls[key];
			}

			key = Btl.BtlType + "Überströmung";
			if (last_btls.ContainsKey(key))
			{
				((IDHCIObjBtl)Btl).HasÜberströmung = (bool)last_btls[key];
			}
		}

		/// <summary>
		/// Builds one set of dialog values for all parts. The first part seeds each value, and any
		/// later part that differs blanks it: "" for text, Indeterminate for check boxes, null or
		/// NotDefined otherwise. After OK, only values that are still set or were filled in by the
		/// user are applied.
		/// </summary>
		private bool EditBauteile(IDHCIObjBtlBase[] Btls, out string NewType, out double newbreite, bool New)
		{
			bool ok = false;
			NewType = null;
			newbreite = 0;

			DHCIObjBtlBase btlbasestruct = null;
			string btltype = null;
			string kbez = null;
			double flaeche = 0;

			string btlAttic = "";
			string brbreite = "";
			string brhoehe = "";
			string lhoehe = "";
			string ag_beheizung = "";
			string ag_tin = "";
			// checkstates der Checkboxen
			CheckState geshoehe = CheckState.Indeterminate;
			CheckState isTrennwand = CheckState.Indeterminate;
			CheckState trennwanddachdecke = CheckState.Indeterminate;
			CheckState manuell = CheckState.Indeterminate;
			CheckState manuellVsTI = CheckState.Indeterminate;
			double? überströmungsVolumenstrom = null;
			CheckState überströmungManuell = CheckState.Indeterminate;
			WallLimitTypeTop limitedByTop = WallLimitTypeTop.NotDefined;
			WallLimitTypeBottom limitedByBottom = WallLimitTypeBottom.NotDefined;
			string limitingBtlsTop = "";
			string limitingBtlsBottom = "";
			DHCIObjRoomSymbol overrideRoom = null;

			BtlGroup btlgroup = BtlGroup.No;
			bool btlIsAttic = false;
			// btltype becomes "" when parts of one group differ in type, as AF and IF do within
			// Fenster. Parts from different groups, such as AW and AF, abort with an error. kbez
			// is blanked the same way, and btlgroup comes from the first part only.
			foreach(DHCIObjBtlBase obj in Btls)
			{
				btlbasestruct = obj as DHCIObjBtlBase;
				if (btltype == null)
				{
					btltype = btlbasestruct.BtlType;
					btlgroup = GetBtlGroup(btltype);
				}
				else if (btltype != "" && btltype != btlbasestruct.BtlType)
				{

					if (GetBtlGroup(btltype) != GetBtlGroup(btlbasestruct.BtlType)) 
					{
						MessageBox.Show("Objekte unterschiedlicher Bauteilgruppen können nicht zusammen editiert werden. Bitte editieren Sie Wände, Fenster/Türen und Decken jeweils separat.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					btltype = "";
				}
				if (kbez == null)
				{
					kbez = btlbasestruct.KBez;
				}
				else if (kbez != "" && kbez != btlbasestruct.KBez)
				{
					kbez = "";
				}
				// Only the first part fills the remaining fields; whether its Abz is empty decides
				// the starting manual state.
				if (obj == Btls[0])
				{
					if (btlbasestruct.Abz != "")
						manuell = CheckState.Checked;
					else 
						manuell = CheckState.Unchecked;

					flaeche = btlbasestruct.Flaeche;

					if (btlbasestruct.angrRaumManuell)
						manuellVsTI = CheckState.Checked;
					else
						manuellVsTI = CheckState.Unchecked;

					ag_beheizung = btlbasestruct.ag_beheizung.ToString();
					// The temperature is formatted without decimals for the text box, so 20.4
					// gives "20" and -5 gives "-5".
					ag_tin = btlbasestruct.Temperature.ToString("###;-###");

					if (btlbasestruct is DHCIObjDFBtl)
					{
						DHCIObjDFBtl btldf = (btlbasestruct as DHCIObjDFBtl);
						isTrennwand = CheckState.Unchecked;
						trennwanddachdecke = CheckState.Unchecked;
						überströmungManuell = CheckState.Unchecked;
						überströmungsVolumenstrom = null;
						btlAttic = btldf.Neigung.ToString("#,#0.0;-#,#0.0");

						// A DA or GA part without a primaryid sets btlIsAttic. Neigung is shown
						// with one decimal.
						if (btldf.BtlType == BtlType.DA.ToString() || btldf.BtlType == BtlType.GA.ToString())
						{
							if (btldf.primaryid == "")
								btlIsAttic = true;
						}

						// The adjacent room symbol is loaded for the dialog; for any later DF
						// part, the else branch below resets overrideRoom to null.
						IDHCIObj objsymb = GetSymbol(((DHCIObjDFBtl) btlbasestruct).roomidangr);
						if (objsymb is DHCIObjRoomSymbol)
						{
							overrideRoom = (DHCIObjRoomSymbol) objsymb;
						}
					}
					if (btlbasestruct is DHCIObjBtl)
					{
						DHCIObjBtl btlwall = btlbasestruct as DHCIObjBtl;
						// Widths and heights get three decimals, so 2.5 gives "2.500". Later parts
						// are compared against these strings parsed back to numbers.
						brbreite = btlwall.BrBreite.ToString("#,###0.000;-#,###0.000");
						brhoehe = btlwall.BruestHoehe.ToString("#,###0.000;-#,###0.000");
						lhoehe = btlwall.LHoehe.ToString("#,###0.000;-#,###0.000");
						if (btlwall.Geschosshoehe)
							geshoehe = CheckState.Checked;
						else
							geshoehe = CheckState.Unchecked;

						if (btlwall.IsGebaeudetrennwand)
							isTrennwand = CheckState.Checked;
						else
							isTrennwand = CheckState.Unchecked;

						trennwanddachdecke = (btlwall.HasÜberströmung ? CheckState.Checked : CheckState.Unchecked);
						überströmungManuell = (btlwall.ÜberströmungManuell ? CheckState.Checked : CheckState.Unchecked);
						überströmungsVolumenstrom = btlwall.ÜberströmungVolumenstrom;

						limitedByTop = btlwall.LimitedByTop;
						limitedByBottom = btlwall.LimitedByBottom;
						limitingBtlsTop = btlwall.LimitingBtlsTop;
						limitingBtlsBottom = btlwall.LimitingBtlsBottom;
					}
				}
				else
				{
					// A mix of set and empty Abz turns manuell Indeterminate. Once Indeterminate
					// it stays so, because both branches require Checked or Unchecked.
					if (btlbasestruct.Abz != "" && manuell == CheckState.Unchecked)
						manuell = CheckState.Indeterminate;
					else if (btlbasestruct.Abz == "" && manuell == CheckState.Checked)
						manuell = CheckState.Indeterminate;

					// ag_beheizung and ag_tin are blanked as soon as one part differs; a blank
					// value is not compared again.
					if (ag_beheizung != "" && btlbasestruct.ag_beheizung != int.Parse(ag_beheizung))
						ag_beheizung = "";
					if (ag_tin != "" && (!Basics.Equal(btlbasestruct.Temperature, double.Parse(ag_tin), 0)))
						ag_tin = "";

					if (btlbasestruct.angrRaumManuell && manuellVsTI == CheckState.Unchecked)
						manuellVsTI = CheckState.Indeterminate;
					else if (!btlbasestruct.angrRaumManuell && manuellVsTI == CheckState.Checked)
						manuellVsTI = CheckState.Indeterminate;

					if (btlbasestruct is DHCIObjDFBtl)
					{
						overrideRoom = null;
						if (btlAttic != "" && !Basics.Equal(((DHCIObjDFBtl) btlbasestruct).Neigung, double.Parse(btlAttic), 1))
							btlAttic = "";
					}
					if (btlbasestruct is DHCIObjBtl)
					{
						DHCIObjBtl btlwall = btlbasestruct as DHCIObjBtl;
						if (brbreite != "" && (!Basics.Equal(btlwall.BrBreite, double.Parse(brbreite), 3) ))
							brbreite = "";
						if (brhoehe != "" && (!Basics.Equal(btlwall.BruestHoehe, double.Parse(brhoehe), 3) ))
							brhoehe = "";
						if (lhoehe != "" && (!Basics.Equal(btlwall.LHoehe, double.Parse(lhoehe), 3) ))
							lhoehe = "";
						if (btlwall.Geschosshoehe &&  geshoehe == CheckState.Unchecked)
							geshoehe = CheckState.Indeterminate;
						else if (!btlwall.Geschosshoehe &&  geshoehe == CheckState.Checked)
							geshoehe = CheckState.Indeterminate;
						if (btlwall.LimitedByTop != limitedByTop)
							limitedByTop = WallLimitTypeTop.NotDefined;
						if (btlwall.LimitedByBottom != limitedByBottom)
							limitedByBottom = WallLimitTypeBottom.NotDefined;
						if (btlwall.IsGebaeudetrennwand && isTrennwand == CheckState.Unchecked)
							isTrennwand = CheckState.Indeterminate;
						else if (!btlwall.IsGebaeudetrennwand && isTrennwand == CheckState.Checked)
							isTrennwand = CheckState.Indeterminate;

						if (btlwall.HasÜberströmung && trennwanddachdecke == CheckState.Unchecked)
							trennwanddachdecke = CheckState.Indeterminate;
						else if (!btlwall.HasÜberströmung && trennwanddachdecke == CheckState.Checked)
							trennwanddachdecke = CheckState.Indeterminate;

						if (btlwall.ÜberströmungManuell && überströmungManuell == CheckState.Unchecked)
							überströmungManuell = CheckState.Indeterminate;
						else if (!btlwall.ÜberströmungManuell && überströmungManuell == CheckState.Checked)
							überströmungManuell = CheckState.Indeterminate;

						// A nullable comparison: a different flow, or null against a value, blanks
						// the shared flow to null.
						if (btlwall.ÜberströmungVolumenstrom != überströmungsVolumenstrom)
							überströmungsVolumenstrom = null;
					}
				}
			}

			// With several parts, the area is shown as -1 and both limiting part lists are
			// emptied.
			if (Btls.GetLength(0) > 1)
			{
				flaeche = -1;
				limitingBtlsTop = "";
				limitingBtlsBottom = "";
			}

			bool isTiNormRelevant = false;
			// Chooses the template object for the dialog. Horizontal and DF types get a
			// DHCIObjDFBtl. Every other type gets a DHCIObjBtl, including the blank mixed type,
			// which GetBtlType maps to NO. KBez stays unset for BD, DD and WD.
			switch(GetBtlType(btltype))
			{
				case BtlType.DA:
				case BtlType.BA:
				case BtlType.DE:
				case BtlType.FB:
				case BtlType.BD:
				case BtlType.DD:
				case BtlType.AB:
				case BtlType.GA:
				case BtlType.DF:
					btlbasestruct = new DHCIObjDFBtl();
					btlbasestruct.BtlType = btltype;
					if (btltype != BtlType.BD.ToString() && btltype != BtlType.DD.ToString())
						btlbasestruct.KBez = kbez;
					((DHCIObjDFBtl) btlbasestruct).Flaeche = flaeche;
					break;
				default:
					btlbasestruct = new DHCIObjBtl();
					btlbasestruct.BtlType = btltype;
					if (btltype != BtlType.WD.ToString())
						btlbasestruct.KBez = kbez;
					((DHCIObjBtl) btlbasestruct).Flaeche = flaeche;
					// isTiNormRelevant is true only for type IT when no flow flag has been
					// remembered for IT yet.
					if (btltype == BtlType.IT.ToString() && !last_btls.ContainsKey(btlbasestruct.BtlType + "Überströmung"))
						isTiNormRelevant = true;
					break;
			}

			BauteilEditor b = new BauteilEditor(hhInstance, Btls, btlgroup, btlbasestruct, brbreite,
				lhoehe, brhoehe, geshoehe, limitedByTop, limitedByBottom, manuell, New, manuellVsTI,
				isTrennwand, trennwanddachdecke, überströmungManuell, überströmungsVolumenstrom, overrideRoom,
				ag_beheizung, ag_tin, btlAttic, btlIsAttic, limitingBtlsTop, limitingBtlsBottom, isTiNormRelevant);
			if (Btls.GetLength(0) > 1)
			{
				// The dialog title comes from resources, with a plural text for several parts.
				b.Text = Talrovel_Interface_DHCI.EditBtls;
			}
			else
			{
				b.Text = Talrovel_Interface_DHCI.EditBtl;
			}
			// The dialog's values replace the merged ones. Blank text or Indeterminate leaves each
			// part's own value untouched.
			if (b.ShowDialog() == DialogResult.OK)
			{
				//Werte anpassen, falls geändert
				ok = true;
                DHCIObjBtlBase btl = null;
				brbreite = b.BrBreite;
				brhoehe = b.BrHoehe;
				lhoehe = b.LHoehe;
				geshoehe = b.geschosshoehe;
				limitedByTop = b.limitedByTop;
				limitedByBottom = b.limitedByBottom;
				manuellVsTI = b.manuell;
				isTrennwand = b.trennwand;
				trennwanddachdecke = b.überströumngCheckState;
				überströmungsVolumenstrom = b.überströmungVolumenstrom;
				überströmungManuell = b.überströmungVolumenstromManuellCheckState;
				ag_beheizung = b.beheizung;
				ag_tin = b.tin;

				for (int i=0; i<Btls.GetLength(0); i++)
				{
					btl = Btls[i] as DHCIObjBtlBase;
					if (btlgroup == BtlGroup.Waende || btlgroup == BtlGroup.No || btlgroup == BtlGroup.Tueren)
					{
						if (btl is DHCIObjBtl)
						{
							if (btlgroup == BtlGroup.No || btlgroup == BtlGroup.Tueren)
							{
								// The width is written only for groups No and Tueren, and only
								// when positive; "0.885" sets BrBreite to 0.885 and reports it
								// through newbreite. The parapet height accepts 0, while the clear
								// height must be above 0.
								if (brbreite != "" && double.Parse(brbreite) > 0)
								{
									((DHCIObjBtl) btl).BrBreite = double.Parse(brbreite);
									newbreite = ((DHCIObjBtl) btl).BrBreite;
								}
							}

							if (brhoehe != "" && double.Parse(brhoehe) >= 0)
									((DHCIObjBtl) btl).BruestHoehe = double.Parse(brhoehe);
							if (lhoehe != "" && double.Parse(lhoehe) > 0)
								((DHCIObjBtl) btl).LHoehe = double.Parse(lhoehe);
							if (limitedByTop != WallLimitTypeTop.NotDefined)
								((DHCIObjBtl) btl).LimitedByTop = limitedByTop;
							if (limitedByBottom != WallLimitTypeBottom.NotDefined)
								((DHCIObjBtl) btl).LimitedByBottom = limitedByBottom;
							// The limiting lists are emptied only when the dialog's
							// limitingByBtlTop or limitingByBtlBottom is null; otherwise they stay
							// as they are.
							if (b.limitingByBtlTop == null)
								((DHCIObjBtl) btl).LimitingBtlsTop = "";
							if (b.limitingByBtlBottom == null)
								((DHCIObjBtl) btl).LimitingBtlsBottom = "";
							if (isTrennwand != CheckState.Indeterminate)
								((DHCIObjBtl) btl).IsGebaeudetrennwand = (isTrennwand == CheckState.Checked);

							if(trennwanddachdecke != CheckState.Indeterminate)
								((DHCIObjBtl)btl).HasÜberströmung = (trennwanddachdecke == CheckState.Checked);

							// The flow value, which may be null, is written whenever the manual
							// state is decided. The overflow flag and the flow value are applied
							// independently of each other.
							if(überströmungManuell != CheckState.Indeterminate)
								((DHCIObjBtl)btl).ÜberströmungVolumenstrom = überströmungsVolumenstrom;

						}
					}

					// Checked turns manual neighbouring-room data on and copies heating and
					// temperature when given. Unchecked turns it off and leaves those values as
					// they were. Indeterminate leaves each part alone.
					if (manuellVsTI != CheckState.Indeterminate)
					{
						if (manuellVsTI == CheckState.Checked)
						{
							btl.angrRaumManuell = true;
							if (ag_beheizung != "")
								btl.ag_beheizung = int.Parse(ag_beheizung);
							if (ag_tin != "")
								btl.Temperature = Double.Parse(ag_tin);
						}
						else
						{
							btl.angrRaumManuell = false;
						}
					}

					// The template's type and KBez are copied to every part when set; "" in either
					// one keeps each part's own value.
					if (btlbasestruct.BtlType != "")
					{
						btl.BtlType = btlbasestruct.BtlType;
						if (btlbasestruct.KBez != "")
							btl.KBez = btlbasestruct.KBez;
					}
				}

				// NewType is reported only when the confirmed type is not blank and differs from
				// the merged starting type.
				if (btltype != btlbasestruct.BtlType && btlbasestruct.BtlType != "")
					NewType = btlbasestruct.BtlType;
				btltype = btlbasestruct.BtlType;

				if (btltype != "")
				{
					// The keyword is stored through SetUValue for every non-blank type except DF,
					// AB and BA. For a single part, its values are also remembered as proposals.
					if (GetBtlType(btltype) != BtlType.DF && GetBtlType(btltype) != BtlType.AB && GetBtlType(btltype) != BtlType.BA)
					{
						this.SetUValue(btltype, btlbasestruct.KBez);
						if (Btls.GetLength(0) == 1)
							SaveLastBtlData(Btls[0]);
					}
				}
			}
			return ok;
		}

		/// <summary>
		/// delete an object
		/// DHCIAccess Implementierung
		/// </summary>
		public bool DeleteObject(string ID)
		{
			using (new DhciObserver(hhInstance))
			{
				return (hhInstance.PostDataAndGetHCReply(HCMessage.hcDeleteObject, ID));
			}
		}

		/// <summary>
		/// Holt alle EingabestringsPaare (HCMessage.hcGetSymbolStrings) zu einem bestimmten Item aus DHCI.
		/// DHCIAccess Implementierung
		/// </summary>
		public bool GetSymbolStrings(string ID, out IDHCIObjSymbolStrings symbolstrings)
		{
			// Fetches the symbol into the shared symbol field and turns it into display pairs: NR,
			// BEZ, TI, A and QN for a room, V for an RLT symbol. Any other symbol, or a failed
			// post, gives false with symbolstrings null.
			using (new DhciObserver(hhInstance))
			{
				bool ok = false;
				symbolstrings = null;
				if (!hhInstance.PostDataAndGetHCReply(HCMessage.hcGetSymbol, ID))
					return (ok);
				hhInstance.DoDhciEvents();
				if (symbol is DHCIObjRoomSymbol)
				{
					symbolstrings = new DHCIObjSymbolStrings();
					DHCIObjSymbolString s;
					s = new DHCIObjSymbolString();
					s.ID = "NR";
					s.Str = ((DHCIObjRoomSymbol) symbol).RaNr;
					symbolstrings.Add(s);
					s = new DHCIObjSymbolString();
					s.ID = "BEZ";
					s.Str = ((DHCIObjRoomSymbol) symbol).bezeichnung;
					symbolstrings.Add(s);
					s = new DHCIObjSymbolString();
					s.ID = "TI";
					// When TI_Norm.index is -2, the temperature is shown as "- °C"; otherwise ti
					// is rounded to whole degrees, so 20.4 gives "20 °C".
					if (((DHCIObjRoomSymbol) symbol).TI_Norm.index == -2)
						s.Str = "- °C";
					else
						s.Str = ((DHCIObjRoomSymbol) symbol).ti.value.ToString("#,0;-#,0;#,0") + " °C";
					symbolstrings.Add(s);
					s = new DHCIObjSymbolString();
					s.ID = "A";
					// A zero area or zero load uses the third format section and shows "-", so
					// area 12.5 gives "12.50 m²" and qn 0 gives "- W".
					s.Str = ((DHCIObjRoomSymbol) symbol).flaeche.ToString("#,##0.00;-#,##0.00;-") + " m²";
					symbolstrings.Add(s);
					s = new DHCIObjSymbolString();
					s.ID = "QN";
					s.Str = ((DHCIObjRoomSymbol) symbol).qn.ToString("#,##0;-#,##0;-") + " W";
					symbolstrings.Add(s);
					ok = true;
				}
				else if (symbol is DHCIObjRLTSymbol)
				{
					symbolstrings = new DHCIObjSymbolStrings();
					DHCIObjSymbolString s = new DHCIObjSymbolString();
					s.ID = "V";
					// The volume flow is rounded to whole m³/h, and zero is shown as "-".
					s.Str = ((DHCIObjRLTSymbol) symbol).v.ToString("#,##0;-#,##0;-") + " m³/h";
					symbolstrings.Add(s);
					ok = true;
				}
				return (ok);
			}
		}

		/// <summary>
		/// Carries the dialog option into and out of EditUValuesInternal on the form thread, as
		/// _EditUValuesReturnValue does for the result.
		/// </summary>
		private bool _ShowDialogBevoreCreatingHorizontaleBauteile = false;
		/// <summary>
		/// call DHCI-Dialog for defining UValue-Groups
		/// DHCIAccess Implementierung
		/// </summary>
		public bool EditUValues(ref bool showDialogBevoreCreatingHorizontaleBauteile)
		{
			// The ref flag is copied in before and out after the blocking Invoke; it changes only
			// when the dialog was confirmed.
			_ShowDialogBevoreCreatingHorizontaleBauteile = showDialogBevoreCreatingHorizontaleBauteile;
			DHCIMasterWin.Invoke((Action)EditUValuesInternal);
			showDialogBevoreCreatingHorizontaleBauteile = _ShowDialogBevoreCreatingHorizontaleBauteile;
			return _EditUValuesReturnValue;
		}
		private bool _EditUValuesReturnValue = false;
		private void EditUValuesInternal()
		{
			UValuesAuswahl uv = new UValuesAuswahl();

			uv.hhInstance = hhInstance;

			// Preloads the default keywords of the DE, FB and BA groups. A group with no reply
			// keeps the dialog's initial value.
			IDHCIObjUValues u = GetUValuesInternal(BtlType.DE.ToString());
			if (u != null)
				uv.UVDE.KBez = u.DefaultKBez;
			u = GetUValuesInternal(BtlType.FB.ToString());
			if (u != null)
				uv.UVFB.KBez = u.DefaultKBez;
			u = GetUValuesInternal(BtlType.BA.ToString());
			if (u != null)
				uv.UVBA.KBez = u.DefaultKBez;

			UValuesEditor UVE = new UValuesEditor(hhInstance, uv, _ShowDialogBevoreCreatingHorizontaleBauteile);

			_EditUValuesReturnValue = UVE.ShowDialog() == DialogResult.OK;

			// On OK, each of the three groups receives its chosen keyword through SetUValue, in
			// the order DE, FB, BA.
			if (_EditUValuesReturnValue)
			{
				SetUValue(BtlType.DE.ToString(), uv.UVDE.KBez);
				SetUValue(BtlType.FB.ToString(), uv.UVFB.KBez);
				SetUValue(BtlType.BA.ToString(), uv.UVBA.KBez);
				_ShowDialogBevoreCreatingHorizontaleBauteile = UVE.ShowDialogBevoreCreatingHorizontaleBauteile;
			}
		}

		/// <summary>
		/// returns the handles of formwalls (und auch Gauben???) at a specific point
		/// DHCIAccess Implementierung
		/// </summary>
		public string GetConnectedBtls(string ID, double X, double Y, double Z, int FlNr, bool searchGauben)
		{
			using (new DhciObserver(hhInstance))
			{
				// The query is packed into a symbol: FlNr goes into etnr, and SymType is "GW" when
				// searchGauben is set, otherwise "". ids is emptied first, so a reply that sets
				// nothing returns "". A failed post also returns "".
				DHCIObjSymbolBase sym = new DHCIObjSymbolBase();

				sym.ID = ID;
				sym.etnr = FlNr;
				sym.X = X;
				sym.Y = Y;
				sym.Z = Z;
				if (searchGauben)
					sym.SymType = "GW";
				else
					sym.SymType = "";

				ids = "";

				if (!hhInstance.PostDataAndGetHCReply(HCMessage.hcGetConnectedBtls, sym))
					return ("");

				hhInstance.DoDhciEvents();
				return (ids);
			}
		}

		public bool AddAndRecordSingleBtl(string ID, string Type, string KBez, string Abz,
						double LHoehe, double Bruesthöhe,
						double X1, double Y1,
						double X2, double Y2,
						double X3, double Y3,
						double X4, double Y4,
						double Z)
		{
			// Builds a vertical part whose overflow flag is on only for type "IT", with flow 0,
			// and records it at once.
			DHCIObjBtl btl = new DHCIObjBtl(ID, Type, KBez, Abz, LHoehe, Bruesthöhe, Type == "IT", 0, X1, Y1, X2, Y2, X3, Y3, X4, Y4, Z);
			return AddAndRecordSingleBtl(btl);
		}
		
		public bool AddAndRecordSingleBtl(IDHCIObj Btl)
		{
			using (new DhciObserver(hhInstance))
			{
				// While hhInstance reports splitting, this throws ApplicationException instead of
				// returning false.
				if (hhInstance._issplitting)
				{
					throw new ApplicationException("Das DHCI befindet sich im Splitting-Modus!");
				}

				if (!PrepareForRecording(null, null, false))
					return false;

				// The part is appended to whatever recordList already holds, and the whole list
				// goes out with hcRecordSingleBtl.
				recordList.Add(Btl);

				byte info;

				bool ok = hhInstance.PostDataAndGetHCReply(HCMessage.hcRecordSingleBtl, recordList, out info);
				// Messages are fetched before the split is handled. A split reported in bit 0 goes
				// to OnDHCI_SplitBtls, and its rejection makes the result false.
				bool splitok = ((info & 1)==1);
				if (hhInstance.PostDataAndGetHCReply(HCMessage.hcGetMessages))
					hhInstance.DoDhciEvents();
				if (splitok)
				{
					IDHCIObjSplBtls btls;
					GetSplittedBtls(out btls);

					bool OK;	
					bool recordAgain;
					hhInstance.OnDHCI_SplitBtls(btls, out OK, out recordAgain);
					if (!OK)
						return (false);
				}
				else
				{
					hhInstance.DoDhciEvents();
				}
				return ok;
			}
		}

		private delegate bool RegisterAllBtlsDelegate();
		public bool RegisterAllBtls()
		{
			if (DHCIMasterWin.InvokeRequired)
			{
				return (bool)DHCIMasterWin.Invoke(new RegisterAllBtlsDelegate(RegisterAllBtlsInternal));
			}
			else
			{
				return (RegisterAllBtlsInternal());
			}
		}
		private bool RegisterAllBtlsInternal()
		{
			using (new DhciObserver(hhInstance))
			{
				// Sends the queued list with hcRegisterBtls. The returned result belongs to the
				// following hcGetMessages post, not to the registration.
				if (!PrepareForRecording(null, null, false))
					return false;

				hhInstance.PostDataAndGetHCReply(HCMessage.hcRegisterBtls, recordList);

				bool isok = hhInstance.PostDataAndGetHCReply(HCMessage.hcGetMessages);

				if (isok)
					hhInstance.DoDhciEvents();

				return (isok);
			}
		}

		private delegate bool RegisterBtlDelegate(IDHCIObj Btl);
		public bool RegisterBtl(IDHCIObj Btl)
		{
			if (DHCIMasterWin.InvokeRequired)
			{
				return (bool)DHCIMasterWin.Invoke(new RegisterBtlDelegate(RegisterBtlInternal), Btl);
			}
			else
			{
				return (RegisterBtlInternal(Btl));
			}
		}
		private bool RegisterBtlInternal(IDHCIObj Btl)
		{
			using (new DhciObserver(hhInstance))
			{
				if (!PrepareForRecording(null, null, false))
					return false;

				// Unlike RegisterAllBtls, this empties the queue first, so only this one part is
				// sent and the previously queued objects are removed.
				recordList.Clear();
				recordList.Add(Btl);

				return (hhInstance.PostDataAndGetHCReply(HCMessage.hcAddSingleBtl, recordList));

			}
		}

		/// <summary>
		/// DF parts use the same single-part recording path.
		/// </summary>
		public bool RecordSingleDF(IDHCIObjDFBtl DF)
		{
			return (AddAndRecordSingleBtl(DF));
		}

		internal void ResetProposals()
		{
			lastbeheizung = 0;
			lastTI_Norm.Reset();
			lastEH = "";
		}

		public bool Reset()
		{
			using (new DhciObserver(hhInstance))
			{
				// Posts hcReset with an empty string as payload and returns the post's success.
				return hhInstance.PostDataAndGetHCReply(HCMessage.hcReset, "");
			}
		}

		public string GetLimitingBtls(string ID, bool Top)
		{
			using (new DhciObserver(hhInstance))
			{
				// Top selects the top or bottom request. The result comes back in ids, the same
				// field GetConnectedBtls uses, and "" is returned when the post fails.
				HCMessage msg = Top ? HCMessage.hcGetLimitingBtlsTop : HCMessage.hcGetLimitingBtlsBottom;
				if (!hhInstance.PostDataAndGetHCReply(msg, ID))
					return ("");

				hhInstance.DoDhciEvents();
				return this.ids;
			}
		}

		public bool SetLimitingBtls(string ID, string IDs, bool Top)
		{
			using (new DhciObserver(hhInstance))
			{
				// Sends "ID|IDs" as one string, so "W1" and "D1|D2" give "W1|D1|D2".
				string parms = ID + "|" + IDs;
				HCMessage msg = Top ? HCMessage.hcSetLimitingBtlsTop : HCMessage.hcSetLimitingBtlsBottom;
				return (hhInstance.PostDataAndGetHCReply(msg, parms));
			}
		}
		#endregion
	}
	#endregion
}
