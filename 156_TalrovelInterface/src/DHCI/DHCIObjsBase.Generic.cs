/*
 * Serializes a list of exchanged objects as a count, then each element's short type name followed
 * by its own data. Load rebuilds each element by creating the named type in this class's namespace
 * and assembly, then reads that element's data. Clone copies the whole list through the same round
 * trip.
 */
using System.IO;
using System;
using System.Collections.Generic;
using System.Text;

namespace Talrovel.Interface.DHCI
{
    internal class DHCIObjsBase<T> : List<T>, IDHCIObj, IDHCIObjsBase<T> where T : IDHCIObj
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
        public virtual void Store(BinaryWriter bw)
        {
            bw.Write(Count); //Anzahl Punkte der PC

            for (int i = 0; i < Count; i++)
            {
                bw.Write(this[i].GetType().Name);
                this[i].Store(bw);
            }
        }

        //Load
        public virtual void Load(BinaryReader br)
        {
            int ptcount = br.ReadInt32();
            // Load appends to any elements already in the list; it does not clear them first.
            for (int i = 0; i < ptcount; i++)
            {
                string type = br.ReadString();
                // Only types in the same assembly and namespace as the list class can be read
                // back, since the stored name is only the short type name.
                T obj = (T)GetType().Assembly.CreateInstance($"{GetType().Namespace}.{type}");
                obj.Load(br);
                Add(obj);
            }
        }

        public IDHCIObj Clone()
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms, Encoding.Default);
            Store(bw);
            BinaryReader br = new BinaryReader(ms, Encoding.Default);
            ms.Position = 0;
            DHCIObjsBase<T> result = (DHCIObjsBase<T>)Activator.CreateInstance(GetType());
            result.Load(br);
            result.Owner = Owner;
            return result;
        }
        #endregion

        #endregion
    }
}
