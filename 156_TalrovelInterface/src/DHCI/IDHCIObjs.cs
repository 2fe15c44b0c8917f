/*
 * The contracts of the exchanged objects that IDHCIObj.cs does not hold: the lists (each a list of
 * its element contract that stores and loads itself as a whole) and the single records, with the
 * members their classes expose; the plan (the members DHCIPlan implements for it).
 */
using System;
using System.Collections.Generic;

namespace Talrovel.Interface.DHCI
{
	/// <summary>
	/// The heat-load plan of a connection (DHCIPlan): records of the drawn building handed to the
	/// heat-load program, and what the CAD side asks of it.
	/// </summary>
	public interface IDHCIPlan
	{
		/// <summary>
		/// Read-only here; the contract gives the CAD side no way to set the login state.
		/// </summary>
		bool					IsLoggedIn			{get;}
		int						InvalidEtNr			{get;}
		string[]				GetGebaeudeeinheiten();
		void					AddSymbol			(string ID, string SymType, double X, double Y, double Z);
		void					AddVerticalBtl		(string ID, string BtlType, string Abz);
		void					AddHorizontalBtl	(string ID, string BtlType, string Abz, string RoomID, bool IsPrimary, string PrimaryID);
		void					AddPoint			(string ID, double X, double Y, double Z);
		void					AddEtage			(string ID, int EtNr, string Beschreibung, double EtHoe, double DeSt, double HoeOkFb, double X, double Y, double Z);
		/// <summary>
		/// RaNr is passed by ref, so the caller hands in a number and may get a different one back;
		/// the bool result is separate from that returned text.
		/// </summary>
		bool					GetNextRoomNr		(ref string RaNr);
		bool					IsRaumSortierungNumerisch();
		bool					RoomNrExists		(string raNr);
		void					Clear				();
		/// <summary>
		/// CreateDE_IDs and CreateFB_IDs pass several IDs in one string each; repeatRecord is an
		/// out parameter, so every implementation must assign it before returning, whatever the
		/// bool result.
		/// </summary>
		bool					RecordData			(string CreateDE_IDs, string CreateFB_IDs, bool ClipDF, out bool repeatRecord);
		bool					CanRecordData		();
		/// <summary>
		/// The result is an untyped IDHCIObjs list, so callers must cast each element to the record
		/// type they expect.
		/// </summary>
		IDHCIObjs				Get3DData			(string ID);
		IDHCIObjs				GetUeberstroemungsDaten();
		/// <summary>
		/// Both polygons are passed as IDHCIObj3D records, not as coordinate lists.
		/// </summary>
		double					GetPolygonIntersectionArea(IDHCIObj3D poly1, IDHCIObj3D poly2);
		/// <summary>
		/// Two overloads: this one also takes the two filters for changed consumers and DHCI rooms;
		/// the next takes only the wall distance.
		/// </summary>
		IDHCIObjs				GetVerbraucherList	(bool onlyChangedVerbraucher, bool onlyDhciRooms, double abstandWandCm);
		IDHCIObjs				GetVerbraucherList	(double abstandWandCm);
		void					ResetHeizflaechenZuordnung(string handle);
		void					ResetHeizflaechenZuordnungByNumber(string verbraucherNummer);
		void					ResetAllHeizflaechenZuordnungenToExternalDocuments();
		IDHCIObjHeizflaechenBasisDaten GetVerbraucher(string handle);
		/// <summary>
		/// This call and CommitVerbraucherWithNewIDsCollection are separate members; the interface
		/// itself enforces no order between them.
		/// </summary>
		void					CollectVerbraucherWithNewId(IDHCIObjHeizflaechenBasisDaten heizflaeche);
		void					CommitVerbraucherWithNewIDsCollection();
		IDHCIObjs				GetUmrisse			(string etagenId);
		IDHCIObjs				GetUmrissDefekterGaube(string messageId);
		/// <summary>
		/// handles is one string holding several handles; erhoeheRaumNummer is an int added to room
		/// numbers, and the U-values for floor and ceiling are passed as strings.
		/// </summary>
		void					CopyObjects			(string handles, string gebaeudeEinheit, int erhoeheRaumNummer, string uValueBoden, string uValueDecke);
		/// <summary>
		/// Takes the same handles string and increment as CopyObjects and returns an int instead of
		/// performing the copy.
		/// </summary>
		int						TesteObSichRaumnummernUeberlappen(string handles, int etagenNummer, int erhoeheRaumNummerUm);
		/// <summary>
		/// The bool result and the out parameter go together; UValues must be assigned even when
		/// false is returned.
		/// </summary>
		bool					GetUValues			(string BtlType, out IDHCIObjUValues UValues);
		void					SetUValue			(string BtlType, string KBez);
		IDHCIObjRoomSymbol		CreateDHCIObjRoomSymbol();
		IDHCIObjRLTSymbol		CreateDHCIObjRLTSymbol();
		IDHCIObjBtl				CreateDHCIObjBtl	();
		/// <summary>
		/// The four corners (X1,Y1 to X4,Y4) share a single Z; the overflow flow is a nullable
		/// double, so "no value" can be told apart from 0.
		/// </summary>
		IDHCIObjBtl				CreateDHCIObjBtl	(string ID, string Type, string KBez, string Abz, double LHoehe, double Bruesthoehe, bool hasÜberströmung, double? überströmungVolumenstrom,
													 double X1, double Y1, double X2, double Y2, double X3, double Y3, double X4, double Y4, double Z);
		IDHCIObjDFBtl			CreateDHCIObjDFBtl	();
		/// <summary>
		/// Same argument list as AddHorizontalBtl, but this returns the created object instead of
		/// adding it.
		/// </summary>
		IDHCIObjDFBtl			CreateDHCIObjDFBtl	(string ID, string Type, string KBez, string Abz, string RoomID, bool IsPrimary, string PrimaryID);
		IDHCIObjSymbolStrings	CreateDHCIObjSymbolStrings();
		IDHCIObjSymbolString	CreateDHCIObjSymbolString();
		void					SetBtl				(IDHCIObjBtlBase Btl);
		/// <summary>
		/// Out parameter Btl: implementations must assign it even when the lookup returns false.
		/// </summary>
		bool					GetBtl				(string ID, out IDHCIObjBtlBase Btl);
		bool					ShowCounterpart		(string ID);
		void					TauscheSymbolId		(string oldId, string newId);
		IDHCIObjSymbolBase		GetSymbol			(string ID);
		IDHCIObjDeckblattDaten	CreateDeckblattDaten();
		void					SetDeckblattDaten	(IDHCIObjDeckblattDaten dhciObjDeckblattDaten);
		/// <summary>
		/// NewObjCreated reports through an out parameter whether a new object was made, in
		/// addition to the bool result.
		/// </summary>
		bool					SetSymbol			(IDHCIObjSymbolBase Symbol, out bool NewObjCreated);
		bool					EditSymbols			(string IDs);
		bool					EditSymbol			(IDHCIObjSymbolBase Symbol, bool HideEditor, bool Init);
		/// <summary>
		/// Two out values come back together with the bool result: the new type text and the new
		/// width.
		/// </summary>
		bool					EditBauteile		(string IDs, out string NewType, out double newbreite);
		bool					EditNewBauteil		(IDHCIObjBtlBase Btl, bool HideEditor, bool Init);
		/// <summary>
		/// An overload of EditNewBauteil that additionally returns the width through an out
		/// parameter.
		/// </summary>
		bool					EditNewBauteil		(IDHCIObjBtlBase Btl, bool HideEditor, bool Init, out double newbreite);
		bool					DeleteObject		(string ID);
		bool					GetSymbolStrings	(string ID, out IDHCIObjSymbolStrings symbolstrings);
		/// <summary>
		/// The flag is passed by ref, so the call can change the caller's setting for later calls.
		/// </summary>
		bool					EditUValues			(ref bool showDialogBevoreCreatingHorizontaleBauteile);
		string					GetConnectedBtls	(string ID, double X, double Y, double Z, int FlNr, bool searchGauben);
		/// <summary>
		/// The overload with coordinates matches the corner-point signature of CreateDHCIObjBtl,
		/// without the overflow arguments.
		/// </summary>
		bool					AddAndRecordSingleBtl(string ID, string Type, string KBez, string Abz, double LHoehe, double Bruesthöhe,
													 double X1, double Y1, double X2, double Y2, double X3, double Y3, double X4, double Y4, double Z);
		bool					AddAndRecordSingleBtl(IDHCIObj Btl);
		bool					RegisterAllBtls		();
		bool					RegisterBtl			(IDHCIObj Btl);
		bool					RecordSingleDF		(IDHCIObjDFBtl DF);
		bool					Reset				();
		string					GetLimitingBtls		(string ID, bool Top);
		bool					SetLimitingBtls		(string ID, string IDs, bool Top);
	}

	/// <summary>The room symbol of the heat-load plan (DHCIObjRoomSymbol) as the CAD side reads and sets it.</summary>
	public interface IDHCIObjRoomSymbol : IDHCIObjSymbolBase
	{
		/// <summary>
		/// RaNr and Bezeichnung can be set; area, design temperature and heat load are read-only
		/// through this contract.
		/// </summary>
		string					RaNr				{get; set;}
		string					Bezeichnung			{get; set;}
		double					Flaeche				{get;}
		double					TAusleg				{get;}
		double					QN					{get;}
	}

	/// <summary>
	/// Each list is itself an IDHCIObj, so lists can be list elements; IDHCIObjSplBtls, for
	/// example, holds IDHCIObjSplBtl items, each of which is a list of points.
	/// </summary>
	public interface IDHCIObjsBase<T> : IDHCIObj, IList<T> where T : IDHCIObj
	{
	}

	/// <summary>
	/// The element type is the base IDHCIObj, so mixed record types can share one list.
	/// </summary>
	public interface IDHCIObjs : IDHCIObjsBase<IDHCIObj>
	{
	}

	public interface IDHCIObjString : IDHCIObj
	{
		string					Data				{get; set;}
	}

	public interface IDHCIObjStrings : IDHCIObjsBase<IDHCIObjString>
	{
	}

	public interface IDHCIObj3Ds : IDHCIObjsBase<IDHCIObj3D>
	{
	}

	public interface IDHCIObjLine : IDHCIObj
	{
		double					OriginX				{get; set;}
		double					OriginY				{get; set;}
		double					EndX				{get; set;}
		double					EndY				{get; set;}
	}

	/// <summary>
	/// The common base of the room and ventilation symbols; RoomID links a symbol to a room by ID
	/// text.
	/// </summary>
	public interface IDHCIObjSymbolBase : IDHCIObj
	{
		string					ID					{get; set;}
		int						EtNr				{get; set;}
		string					SymType				{get; set;}
		double					X					{get; set;}
		double					Y					{get; set;}
		double					Z					{get; set;}
		string					RoomID				{get; set;}
	}

	public interface IDHCIObjRLTSymbol : IDHCIObjSymbolBase
	{
		double					V					{get; set;}
		double					T					{get; set;}
		string					LnkRaNr				{get; set;}
		bool					IsVolFixed			{get; set;}
	}

	public interface IDHCIObjSymbolString : IDHCIObj
	{
		string					ID					{get; set;}
		string					Str					{get; set;}
	}

	public interface IDHCIObjSymbolStrings : IDHCIObjsBase<IDHCIObjSymbolString>
	{
	}

	public interface IDHCIObjUValue : IDHCIObj
	{
		string					BtlType				{get; set;}
		string					KBez				{get; set;}
		string					Beschreibung		{get; set;}
		double					U_Value				{get; set;}
		double					Breite				{get; set;}
		double					Hoehe				{get; set;}
		double					Dicke				{get; set;}
		string					ID					{get; set;}
	}

	/// <summary>
	/// A list of U-value records that also carries one default KBez alongside its elements.
	/// </summary>
	public interface IDHCIObjUValues : IDHCIObjsBase<IDHCIObjUValue>
	{
		string					DefaultKBez			{get; set;}
	}

	public interface IDHCIObjSplPnt : IDHCIObj
	{
		double					X					{get; set;}
		double					Y					{get; set;}
		double					Z					{get; set;}
	}

	/// <summary>
	/// A list of points that also carries its own ID.
	/// </summary>
	public interface IDHCIObjSplBtl : IDHCIObjsBase<IDHCIObjSplPnt>
	{
		string					ID					{get; set;}
	}

	public interface IDHCIObjSplBtls : IDHCIObjsBase<IDHCIObjSplBtl>
	{
	}

	/// <summary>
	/// Extends IDHCIObj3D, so every heating surface also carries the 3D members; Ids has no setter
	/// in this contract.
	/// </summary>
	public interface IDHCIObjHeizflaechenBasisDaten : IDHCIObj3D
	{
		string					Einheit				{get; set;}
		int						Etage				{get; set;}
		string					RaumNummer			{get; set;}
		string					RaumBezeichnung		{get; set;}
		int						HeizflaechenIndex	{get; set;}
		Guid					HLDocumentId		{get; set;}
		string					HLDocumentName		{get; set;}
		string					Ids					{get;}
		string					Beschreibung		{get; set;}
		int						HeizflaechenTyp		{get; set;}
		string					RoomId				{get; set;}
		string					Verteiler			{get; set;}
		int						AnschlussDN			{get; set;}
		double					Zeta				{get; set;}
		double					Druckverlust		{get; set;}
		double					Leistung			{get; set;}
		double					ReduzierteLeistung	{get; set;}
		double					Massenstrom			{get; set;}
		double					Vorlauftemperatur	{get; set;}
		double					Spreizung			{get; set;}
		double					Wasserinhalt		{get; set;}
		string					GraphischerTyp		{get; set;}
	}

	/// <summary>
	/// Radiators and surface heating (below) both extend the shared base, so code written against
	/// the base handles either kind.
	/// </summary>
	public interface IDHCIObjHeizkoerper : IDHCIObjHeizflaechenBasisDaten
	{
		string					IDAussenfenster		{get; set;}
		double					Massenstromanteil	{get; set;}
		string					BDHHersteller		{get; set;}
		string					BDHProdukt			{get; set;}
		string					BDHArtikelnummer	{get; set;}
		int						Hoehe				{get; set;}
		int						Laenge				{get; set;}
		int						Tiefe				{get; set;}
		int						Gliederanzahl		{get; set;}
		string					VentilManufacturer	{get; set;}
		string					VentilRefDate		{get; set;}
		string					VentilTgaNummer		{get; set;}
	}

	public interface IDHCIObjFlaechenheizung : IDHCIObjHeizflaechenBasisDaten
	{
		double					HeizkreisLaenge		{get; set;}
		int						Rohrart				{get; set;}
		int						FlaechenheizungsDN	{get; set;}
		bool					FlaechenheizungsDNVirtuell {get; set;}
		int						VerlegeartAufenthaltszone {get; set;}
		double					FlaecheAufenthaltszone {get; set;}
		int						TeilungAufenthaltszone {get; set;}
		double					LaengeRandzone		{get; set;}
		int						VerlegeartRandzone	{get; set;}
		double					BreiteRandzone		{get; set;}
		int						TeilungRandzone		{get; set;}
		double					Anbindelaenge		{get; set;}
		double					InnenDurchmesser	{get; set;}
	}

	/// <summary>
	/// Position and direction are read-only; only the flow in m³/h can be set.
	/// </summary>
	public interface IDHCIObjUeberstroemungsDaten : IDHCIObj
	{
		double					XPosition			{get;}
		double					YPosition			{get;}
		double					XRichtung			{get;}
		double					YRichtung			{get;}
		double					ÜberströmungInM3ProH {get; set;}
	}
}
