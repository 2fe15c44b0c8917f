/*
 * Holds a point with an ID. Store writes the ID string and then X, Y and Z as doubles, and Load
 * reads them back in that same order.
 */
namespace Talrovel.Interface.DHCI
{
	internal class DHCIObjPoint : DHCIObj
	{
		internal string ID;
		internal double X;
		internal double Y;
		internal double Z;

		public override void Store(System.IO.BinaryWriter bw)
		{
			bw.Write(ID);
			bw.Write(X);
			bw.Write(Y);
			bw.Write(Z);
		}
		public override void Load(System.IO.BinaryReader br)
		{
			ID = br.ReadString();
			X = br.ReadDouble();
			Y = br.ReadDouble();
			Z = br.ReadDouble();
		}
	}
}
