/*
 * Carries a message from the calculation process in the same binary format as the components. The
 * fields are written as the type, the IDs of its selected objects joined by '|', the text and the
 * code, and Load reads them back in that order.
 */
using System.Linq;
using System.IO;
using Talrovel.Interface.Global;

namespace Talrovel.Interface.DHCI
{
    internal class DHCIMsg : Msg, IDHCIObj //Klasse verwendet Member wie type, text, code aus der Klasse IMsg
    {
        #region DHCIObj Implementierung

        private IDHCIPlan owner;

        public IDHCIPlan Owner
        {
            get => owner;

            set => owner = value;
        }

        #region Methoden

        //Store
        public void Store(BinaryWriter bw)
        {
            bw.Write((int)type);
            bw.Write(string.Join("|", selectedObjects.Select(item => item.ID)));
            bw.Write(text);
            bw.Write(code);
        }

        //Load
        public void Load(BinaryReader br)
        {
            type = (MsgTypes)br.ReadInt32();
            string idstring = br.ReadString();
            string[] idstrings = idstring.Length == 0 ? new string[0] : idstring.Split('|');

            // Appends one selected object per '|'-separated ID to the selections already present.
            foreach (string s in idstrings)
                selectedObjects.Add(new TalrovelSelectedObject(SelectionType.Object, s, 0, 0, 0, SelectionState.Selected, null));//id als selectedObject

            text = br.ReadString();
            code = br.ReadInt32();
        }

        public IDHCIObj Clone()
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            Store(bw);
            BinaryReader br = new BinaryReader(ms);
            ms.Position = 0;
            // The copy is built directly as a DHCIMsg rather than from the runtime type, so a
            // subclass is copied as a plain message.
            DHCIMsg result = new DHCIMsg();
            result.Load(br);
            result.Owner = Owner;
            return result;
        }

        #endregion

        #endregion
    }
}
