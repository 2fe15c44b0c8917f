/*
 * A DHCIObjsBase collection of IDHCIObjSplPnt items that also carries an ID. The base collection
 * data is stored and loaded first, then the ID string.
 */
using System.Xml.XPath;

namespace Talrovel.Interface.DHCI
{
	internal class DHCIObjSplBtl : DHCIObjsBase<IDHCIObjSplPnt>, IDHCIObjSplBtl
	{
    private string id;
    public  string ID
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
    public override void Store(System.IO.BinaryWriter bw)
    {
      base.Store(bw);
      // A null ID is written as an empty string, so after a reload the ID is never null.
      bw.Write(this.ID ?? string.Empty);
    }

		public override void Load(System.IO.BinaryReader br)
		{
			base.Load(br);
      this.ID = br.ReadString();
		}
  };
}
