/*
 * Provides the common symbol record: an ID, a floor number checked against -9..99, a symbol type,
 * X, Y and Z coordinates and a room ID. Its binary layout is written and read first by derived
 * symbols, which then append their own data.
 */
using System;
using System.ComponentModel;

namespace Talrovel.Interface.DHCI
{
	internal class DHCIObjSymbolBase : DHCIObj, IDHCIObj , IDHCIObjSymbolBase
	{
    private string id = "";
    public string ID
    {
      get
      {
        return id;
      }
      set
      {
        id = value;
      }
    }
		/// <summary>
		/// Accepts -9 through 99 inclusive. For example, -9 and 99 pass, while -10 and 100 throw an
		/// ArgumentException with a German message asking for numbers in that range.
		/// </summary>
		internal static void Validate_EtNr(int value)
		{
			if (value < -9 || value > 99)
			{
				throw new System.ArgumentException("Bitte geben Sie nur Zahlen zwischen -9 und 99 ein.");
			}
		}
		internal int etnr = 0;
    [Category("Raumbuch"), Description("Etagennummer (-9..99)")]
		public int EtNr
		{
			get
			{
				return etnr;
			}
			set
			{
				// The check runs before the assignment, so a rejected value leaves the previous
				// floor number in place.
				Validate_EtNr(value);
				etnr = value;
			}
		}
    private string symtype = "";
    public string SymType
    {
      get
      {
        return symtype;
      }
      set
      {
        symtype = value;
      }
    }
    private double x;
    public double X
    {
      get
      {
        return x;
      }
      set
      {
        x = value;
      }
    }
    private double y;
    public double Y
    {
      get
      {
        return y;
      }
      set
      {
        y = value;
      }
    }
    private double z;
    public double Z
    {
      get
      {
        return z;
      }
      set
      {
        z = value;
      }
    }
    private string roomid = "";
    public string RoomID
    {
      get
      {
        return roomid;
      }
      set
      {
        roomid = value;
      }
    }

    /// <summary>
    /// This field order is the stream layout that derived classes rely on when they call base.Store
    /// before writing their own data.
    /// </summary>
    public override void Store(System.IO.BinaryWriter bw)
		{
			bw.Write(this.id);
			bw.Write(this.etnr);
			bw.Write(this.symtype);
			bw.Write(this.x);
			bw.Write(this.y);
			bw.Write(this.z);
			bw.Write(this.roomid);
		}
    public override void Load(System.IO.BinaryReader br)
    {
      this.id = br.ReadString();
      // Load assigns the field directly and skips Validate_EtNr, so a stored number outside -9..99
      // is accepted as it is.
      this.etnr = br.ReadInt32();
      this.symtype = br.ReadString();
      this.x = br.ReadDouble();
      this.y = br.ReadDouble();
      this.z = br.ReadDouble();
      this.roomid = br.ReadString();
    }

  };
}
