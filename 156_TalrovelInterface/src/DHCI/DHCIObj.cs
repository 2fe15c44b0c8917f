/*
 * Gives every exchanged object a binary round trip. Subclasses write their fields with Store and
 * read them back in the same order with Load. Clone reuses that pair to copy an object through a
 * memory stream. The string object stores one string, so its Load reads exactly what its Store
 * wrote.
 */
using System.IO;
using System.Text;

namespace Talrovel.Interface.DHCI
{
    public abstract class DHCIObj : IDHCIObj
    {
        #region DHCIObj Implementierung

        #region Properties

        private IDHCIPlan owner;

        public IDHCIPlan Owner
        {
            get => owner;

            set => owner = value;
        }

        #endregion

        #region Methoden

        #region Store

        public abstract void Store(BinaryWriter bw);    //Daten schreiben

        #endregion

        #region Load

        public abstract void Load(BinaryReader br);    //Daten lesen

        #endregion

        public IDHCIObj Clone()
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms, Encoding.Default);
            Store(bw);
            BinaryReader br = new BinaryReader(ms, Encoding.Default);
            // Rewinds the stream after writing, so Load starts from the first byte that Store
            // wrote.
            ms.Position = 0;
            // The copy is created from the runtime type's full name, so every subclass needs a
            // public parameterless constructor; Load then fills it.
            DHCIObj result = (DHCIObj)GetType().Assembly.CreateInstance(GetType().FullName);
            result.Load(br);
            result.Owner = Owner;
            return result;
        }
        #endregion

        #endregion
    }

    //-------------------------------------------------------------

    //für Texte und ähnliches
    internal class DHCIObjStrings : DHCIObjsBase<IDHCIObjString>, IDHCIObjStrings
    { }

    internal class DHCIObjString : DHCIObj, IDHCIObjString
    {
        private string data;

        internal DHCIObjString(string data) => this.data = data;

        public DHCIObjString() => data = "";

        public string Data
        {
            get => data;
            set => data = value;
        }


        #region Interfacemethoden

        public override void Store(BinaryWriter bw) => bw.Write(data);

        public override void Load(BinaryReader br) => data = br.ReadString();

        #endregion
    }
}
