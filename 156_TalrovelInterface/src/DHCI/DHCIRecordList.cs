/*
 * Holds a list of objects and writes it to a binary stream: first the base list's data, then two
 * flag and ID-string pairs and a clip flag.
 */
namespace Talrovel.Interface.DHCI
{
    internal class DHCIRecordList:DHCIObjsBase<IDHCIObj>
    {
        internal bool do_createde=false;
        internal string createde_ids="";
        internal bool do_createfb=false;
        internal string createfb_ids="";
        internal bool clipdf=true;

        public DHCIRecordList() : base()
        {
        }

        public override void Store(System.IO.BinaryWriter bw)
        {
            // Base data comes first, so anything reading this stream must read the base fields
            // before these five values, in this exact order.
            base.Store(bw);
            bw.Write(do_createde);
            bw.Write(createde_ids);
            bw.Write(do_createfb);
            bw.Write(createfb_ids);
            bw.Write(clipdf);
        }

        public override void Load(System.IO.BinaryReader br)
        {
        }
    }
}
