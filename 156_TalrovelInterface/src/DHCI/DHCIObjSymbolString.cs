/*
 * Defines a collection type for symbol strings that adds nothing to its generic base, and its
 * element type: a pair of an ID and a text that can be written to and read from a binary stream.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Talrovel.Interface.DHCI
{
    internal class DHCIObjSymbolStrings : DHCIObjsBase<IDHCIObjSymbolString>, IDHCIObjSymbolStrings
    {
    }

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("6D0092F6-2840-4483-A36A-315A51E22C6F")]
    internal class DHCIObjSymbolString : DHCIObj, IDHCIObjSymbolString
    {
        internal string id;
        internal string str;

        public string ID
        {
            get
            {
                return this.id;
            }

            set
            {
                this.id = value;
            }
        }

        public string Str
        {
            get
            {
                return this.str;
            }

            set
            {
                this.str = value;
            }
        }

        public override void Store(BinaryWriter bw)
        {
            // Writes no base data, only the two strings, in the order Load reads them. Both must
            // be non-null, since BinaryWriter.Write(string) throws on null.
            bw.Write(this.id);
            bw.Write(this.str);
        }

        public override void Load(BinaryReader br)
        {
            this.id = br.ReadString();
            this.str = br.ReadString();
        }
    }
}
