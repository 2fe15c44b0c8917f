/*
 * Stores one U-value entry made of a component type, a short label, a description, the U-value, a
 * width, a height, a thickness and an ID. Each value is a plain field behind a property with no
 * checks. Store and Load move the eight fields through a binary stream in one fixed order and
 * write no base data. ToString returns the short label, so lists of entries display it.
 */
using System.IO;
using Talrovel.Common;

namespace Talrovel.Interface.DHCI
{
    internal class DHCIObjUValue : DHCIObj, IDHCIObjUValue
    {
        private string btltype;
        private string kbez;
        private string beschreibung;
        private double u_value;
        private double breite;
        private double hoehe;
        private double dicke;
        /// <summary>
        /// All four string fields start as null. Store gets an ArgumentNullException from
        /// BinaryWriter for any of them that is still null, so each needs a value before saving.
        /// </summary>
        private string id;

        public string BtlType
        {
            get
            {
                return this.btltype;
            }

            set
            {
                this.btltype = value;
            }
        }

        public string KBez
        {
            get
            {
                return this.kbez;
            }

            set
            {
                this.kbez = value;
            }
        }

        public string Beschreibung
        {
            get
            {
                return this.beschreibung;
            }

            set
            {
                this.beschreibung = value;
            }
        }

        public double U_Value
        {
            get
            {
                return this.u_value;
            }

            set
            {
                this.u_value = value;
            }
        }

        public double Breite
        {
            get
            {
                return this.breite;
            }

            set
            {
                this.breite = value;
            }
        }

        public double Hoehe
        {
            get
            {
                return this.hoehe;
            }

            set
            {
                this.hoehe = value;
            }
        }

        public double Dicke
        {
            get
            {
                return this.dicke;
            }

            set
            {
                this.dicke = value;
            }
        }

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

        public override void Store(BinaryWriter bw)
        {
            // Four strings and four doubles are written in this exact order, which Load mirrors;
            // reordering, adding or removing a field breaks reading earlier streams.
            bw.Write(this.btltype);
            bw.Write(this.kbez);
            bw.Write(this.beschreibung);
            bw.Write(this.u_value);
            bw.Write(this.breite);
            bw.Write(this.hoehe);
            bw.Write(this.dicke);
            bw.Write(this.id);
        }

        public override void Load(BinaryReader br)
        {
            this.btltype = br.ReadString();
            this.kbez = br.ReadString();
            this.beschreibung = br.ReadString();
            this.u_value = br.ReadDouble();
            this.breite = br.ReadDouble();
            this.hoehe = br.ReadDouble();
            this.dicke = br.ReadDouble();
            this.id = br.ReadString();
        }

        public override string ToString()
        {
            // Returns null when no label has been assigned.
            return this.kbez;
        }
    }
}
