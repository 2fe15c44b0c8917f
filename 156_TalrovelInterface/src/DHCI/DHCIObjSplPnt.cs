
/*
 * Holds X, Y and Z coordinates that are written and read as three consecutive eight-byte doubles
 * through the backing fields. The stream carries no ID or header for this object.
 */
namespace Talrovel.Interface.DHCI
{
	internal class DHCIObjSplPnt :DHCIObj , IDHCIObjSplPnt
	{
  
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

    public override void Store(System.IO.BinaryWriter bw)
		{
			bw.Write(this.x);
			bw.Write(this.y);
			bw.Write(this.z);
		}
    /// <summary>
    /// The reads must follow the x, y, z order used by Store; any other order would silently swap
    /// coordinates.
    /// </summary>
    public override void Load(System.IO.BinaryReader br)
    {
      x = br.ReadDouble();
      y = br.ReadDouble();
      z = br.ReadDouble();
    }

  };
}
