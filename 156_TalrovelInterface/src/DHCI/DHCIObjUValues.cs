/*
 * A collection of U-value entries that also keeps the label of the default entry, which is written
 * after the collection's own data.
 */
using System.IO;
using Talrovel.Common;

namespace Talrovel.Interface.DHCI
{
    internal class DHCIObjUValues : DHCIObjsBase<IDHCIObjUValue>, IDHCIObjUValues
    {
        /// <summary>
        /// Starts empty rather than null, so Store can write it even if it was never set.
        /// </summary>
        private string defaultkbez = string.Empty;

        public string DefaultKBez
        {
            get
            {
                return this.defaultkbez;
            }

            set
            {
                this.defaultkbez = value;
            }
        }

        public override void Store(BinaryWriter bw)
        {
            base.Store(bw);
            bw.Write(this.defaultkbez);
        }

        public override void Load(BinaryReader br)
        {
            // Must be read after base.Load, to match the write order in Store.
            base.Load(br);
            this.defaultkbez = br.ReadString();
        }
    }
}
