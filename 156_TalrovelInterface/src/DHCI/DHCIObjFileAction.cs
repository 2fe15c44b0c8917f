/*
 * Carries a file action: an attribute enum, a file name, a Guid kept as a string and an answer
 * flag. They are written and read in that order, with the enum as a 32-bit int.
 */
using System;
using System.Runtime.InteropServices;

namespace Talrovel.Interface.DHCI
{
	public class DHCIObjFileAction : DHCIObj
	{
        /// <summary>
        /// The defaults keep every field non-null, so Store can write the strings without a null
        /// check.
        /// </summary>
        public DHCIFileActionAttribute FileActionAttribute = DHCIFileActionAttribute.faNo;
        public string Filename = "";
        public string Guid = "";
        public bool Answer = false;

        public override void Store(System.IO.BinaryWriter bw)
        {
            bw.Write((int)FileActionAttribute);
            bw.Write(Filename);
            bw.Write(Guid);
            bw.Write(Answer);
        }

		public override void Load(System.IO.BinaryReader br)
		{
            // The int is cast back without a range check, so a stored number that matches no enum
            // member still loads as that raw value.
            FileActionAttribute = (DHCIFileActionAttribute)br.ReadInt32();
            Filename = br.ReadString();
            Guid = br.ReadString();
            Answer = br.ReadBoolean();
		}
	}
}
