/*
 * Declares the contracts for plan objects: each has a settable owning IDHCIPlan, writes itself to
 * and reads itself from a binary stream, and can clone itself. Derived interfaces add per-axis
 * coordinate access by index, component data such as ID, BtlType and Dicke, a set of string
 * properties, or one read-only double. Interfaces marked with a Guid and InterfaceIsDual are
 * exposed to COM callers for both late-bound dispatch and early-bound vtable calls.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Talrovel.Interface.DHCI
{
	public interface IDHCIObj
	{
		IDHCIPlan				Owner				{get; set;}
		
		/// <summary>
		/// Store and Load work as a pair: a binary stream carries no field names, so an
		/// implementation's Load must read values in exactly the order and types its Store wrote
		/// them.
		/// </summary>
		void					Store				(BinaryWriter bw);
		void					Load				(BinaryReader br);
		/// <summary>
		/// Clone is typed as the base interface, so callers holding a derived interface must cast
		/// the result back.
		/// </summary>
		IDHCIObj				Clone				();
	}

	/// <summary>
	/// The fixed Guid is this interface's COM identity; changing it breaks COM clients built
	/// against the old value.
	/// </summary>
	[Guid("990A2075-0D15-4d88-9FCF-AE876FAA98E0")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDHCIObj3D: IDHCIObj
	{
		double					GetCoordX			(int index);
		double					GetCoordY			(int index);
		double					GetCoordZ			(int index);

		/// <summary>
		/// Each setter changes one axis of one point; a full point takes three calls with the same
		/// index.
		/// </summary>
		void					SetCoordX			(int index, double X);
		void					SetCoordY			(int index, double Y);
		void					SetCoordZ			(int index, double Z);

		/// <summary>
		/// Count has no setter, so resizing the point list goes through SetCount.
		/// </summary>
		void					SetCount			(int c);

		int						Count				{get;}
	}

	[Guid("3835AA49-4E36-413C-85BE-01EF85219786")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDHCIObjBtl: IDHCIObj
	{
		string					ID					{set; get;}
		string					BtlType				{set; get;}
		int						EtNr				{get;}
		string					KBez				{get; set;}
		string 					Abz					{set; get;}
		double					Dicke				{set; get;}
		double					BrBreite			{set; get;}
		double					LHoehe				{get; set;}
		bool					Geschosshoehe		{get;}
		double					BruestHoehe			{get; set;}
		bool					HasÜberströmung		{get; set;}
		double					GetCoordX			(int index);
		double					GetCoordY			(int index);
		double					GetCoordZ			(int index);
		void					SetCoordX			(int index, double X);
		void					SetCoordY			(int index, double Y);
		void					SetCoordZ			(int index, double Z);
		int						Count				{get;}
	}

    /// <summary>
    /// IDHCIObj is already inherited through IDHCIObj3D, so naming it again adds no members; this
    /// interface carries no Guid attribute.
    /// </summary>
    public interface IDHCIObjBtl3D : IDHCIObj3D, IDHCIObj
    {
        string                  Id                  { get; }
        string                  UmgebId             { get; }
    }


    [Guid("2AE5835C-6884-4233-8AC5-A6AA8187817C")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDHCIObjBtlBase: IDHCIObj
	{
		string					ID					{set; get;}
		string					BtlType				{set; get;}
		int						EtNr				{get;}
		string					KBez				{set; get;}
		double					Flaeche				{get;}
		string					Abz					{set; get;}
		double					Dicke				{set; get;}
	}

	[Guid("83C07EF1-028A-4050-B784-C01BC8E77121")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDHCIObjDFBtl: IDHCIObj
	{
		string					ID					{set; get;}
		string					BtlType				{set; get;}
		int						EtNr				{get;}
		string					KBez				{set; get;}

		bool					IsDachBauteil		();
		
		int						Count				{get;}

		double					GetCoordX			(int index);
		double					GetCoordY			(int index);
		double					GetCoordZ			(int index);

		void					SetCoordX			(int index, double X);
		void					SetCoordY			(int index, double Y);
		void					SetCoordZ			(int index, double Z);

		string					RoomID				{get;}
		string					RoomIDAngr			{get;}
		bool					IsPrimary			{set; get;}
		string					PrimaryID			{set; get;}
		double					Flaeche				{get;}
		double					Neigung				{set; get;}
		double					Dicke				{set; get;}


		/// <summary>
		/// These flags have no setters here, so only the implementing object changes them.
		/// </summary>
		bool					New					{get;}
		bool					Changed				{get;}
		bool					Delete				{get;}

		void					SetCount			(int c);
	}

    public interface IDHCIObjDeckblattDaten : IDHCIObj
    {
        /// <summary>
        /// Every property, Datum included, is a plain string, so the interface imposes no format.
        /// </summary>
        string Datum { set; get; }
        string Bearbeiter { set; get; }
        string BauherrUnternehmen1 { set; get; }
        string BauherrUnternehmen2 { set; get; }
        string BauherrStraße { set; get; }
        string BauherrPostleitzahl { set; get; }
        string BauherrOrt { set; get; }
        string BauherrSachbearbeiter { set; get; }
        string BauherrTelefon { set; get; }
        string BauherrTelefax { set; get; }
        string LiegenschaftLand { set; get; }
        string LiegenschaftStraße { set; get; }
        string LiegenschaftPostleitzahl { set; get; }
        string LiegenschaftOrt { set; get; }
        string LiegenschaftGemarkung { set; get; }
        string LiegenschaftFlurstueckNummer { set; get; }
        string Bemerkung { set; get; }
        string ProjektBezeichnung { set; get; }
        string Sachbearbeiter { set; get; }
    }


    public interface IDHCIObjDouble : IDHCIObj
    {
        double  Value       { get; }
    }
}
