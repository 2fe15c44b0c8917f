/*
 * Extends the symbol base with a description string and three doubles. Both Store and Load handle
 * the base fields first and then these four values in the same order, so the two methods stay in
 * step.
 */
namespace Talrovel.Interface.DHCI
{
	internal class DHCIObjEtage : DHCIObjSymbolBase
	{
		internal string Beschreibung;
		internal double EtHoe;
		internal double DeSt;
		internal double HoeOkFb;
		public override void Store(System.IO.BinaryWriter bw)
		{
			base.Store(bw);
			bw.Write(Beschreibung);
			bw.Write(EtHoe);
			bw.Write(DeSt);
			bw.Write(HoeOkFb);
		}
		public override void Load(System.IO.BinaryReader br)
		{
			base.Load(br);
			Beschreibung = br.ReadString();
			EtHoe = br.ReadDouble();
			DeSt = br.ReadDouble();
			HoeOkFb = br.ReadDouble();
		}
	}
}
