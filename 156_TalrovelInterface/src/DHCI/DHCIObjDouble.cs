/*
 * Wraps a single double that Store writes and Load reads back as eight bytes, so a value makes the
 * round trip unchanged.
 */
using System.Runtime.InteropServices;

namespace Talrovel.Interface.DHCI
{
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(false)]
	public class DHCIObjDouble : DHCIObj, IDHCIObjDouble
	{
		public double Value { get; set; }

		public override void Store(System.IO.BinaryWriter bw)
		{
			bw.Write(this.Value);
		}

		public override void Load(System.IO.BinaryReader br)
		{
			this.Value = br.ReadDouble();
		}
	}
}
