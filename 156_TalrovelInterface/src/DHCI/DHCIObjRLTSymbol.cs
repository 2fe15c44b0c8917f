/*
 * Holds one symbol's volume flow in m³/h, temperature in °C, adjacent room number and a flag
 * marking the flow as manually set, and writes them to a binary stream right after the base class
 * data. For a property grid it implements ICustomTypeDescriptor: both GetProperties overloads
 * rebuild a descriptor list from SymType. Every type shows T and V, the overflow types (RLT_ÜS,
 * RLT_ÜS_UP, RLT_ÜS_DOWN) also show the room number and the manual flag, and RLT_ALD also shows
 * the manual flag. Setting V to a clearly new value turns the manual flag on, and for overflow
 * symbols that flag changes one argument of V's descriptor.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Runtime.InteropServices;
using Talrovel.Common;

namespace Talrovel.Interface.DHCI
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(false)]
    internal class DHCIObjRLTSymbol : DHCIObjSymbolBase, IDHCIObjRLTSymbol, ICustomTypeDescriptor
    {
        /// <summary>
        /// Store and Load read and write these fields directly, so assigning v here bypasses the V
        /// setter and does not touch the manual flag.
        /// </summary>
        internal double v, t;
        internal string lnkranr = "";
        /// <summary>
        /// Starts false and is set true only by the V setter or by direct assignment; nothing in
        /// this class clears it.
        /// </summary>
        internal bool isVolFixed = false;

        /// <summary>
        /// Cached descriptor collection, created on the first GetCustomProperties call and cleared
        /// and refilled on each later call.
        /// </summary>
        private PropertyDescriptorCollection pdc;

        [Category("Eigenschaften")]
        [Description("Volumenstrom in (m³/h)")]
        public double V
        {
            get
            {
                return this.v;
            }

            set
            {
                // A write marks the flow as manual only if it differs from the old value by more
                // than 0.1 and is itself above 0.1. With v = 50, setting 50.05 or 0 leaves the
                // flag alone, while setting 80 sets it. The flag is never reset here.
                if (Math.Abs(this.v - value) > 0.1 && value > 0.1)
                    this.IsVolFixed = true;

                this.v = value;
            }
        }

        [Category("Eigenschaften")]
        [Description("Temperatur in (°C)")]
        [ReadOnly(true)]
        public double T
        {
            get
            {
                return this.t;
            }

            set
            {
                this.t = value;
            }
        }

        [Category("Eigenschaften")]
        [Description("Raum-Nr. des angrenzenden Raumes")]
        public string LnkRaNr
        {
            get
            {
                return this.lnkranr;
            }

            set
            {
                this.lnkranr = value;
            }
        }

        [Category("Eigenschaften")]
        [Description("Volumenstrom manuell festgelegt")]
        public bool IsVolFixed
        {
            get
            {
                return this.isVolFixed;
            }

            set
            {
                this.isVolFixed = value;
            }
        }

        public override void Store(BinaryWriter bw)
        {
            // Base data come first, then the four fields in the order Load reads them back, so
            // changing either order breaks reading existing streams; lnkranr must not be null,
            // since BinaryWriter.Write(string) throws on null.
            base.Store(bw);

            bw.Write(this.v);
            bw.Write(this.t);
            bw.Write(this.lnkranr);
            bw.Write(this.isVolFixed);
        }

        public override void Load(BinaryReader br)
        {
            base.Load(br);

            // The fields are set directly rather than through V, so the stored isVolFixed value is
            // kept exactly as read.
            this.v = br.ReadDouble();
            this.t = br.ReadDouble();
            this.lnkranr = br.ReadString();
            this.isVolFixed = br.ReadBoolean();
        }

        #region ICustomTypeDescriptor-Implementation

        private PropertyDescriptorCollection GetCustomProperties()
        {
            if (this.pdc == null)
            {
                this.pdc = new PropertyDescriptorCollection(new PropertyDescriptor[] { });
            }
            else
            {
                // Because the same instance is cleared, a caller still holding an earlier result
                // sees it refilled with the current descriptors.
                this.pdc.Clear();
            }

            string longdesc = "";
            string shortdesc = "";
            // Stays true unless the symbol is an overflow type, where it follows isVolFixed. V's
            // descriptor receives its negation, which is false for non-overflow types and false
            // for overflow types once the flow is marked manual.
            bool isROVol = true;
            // An unmatched SymType leaves both texts empty, so V gets a blank display name and
            // description, and only T and V are listed.
            switch (this.SymType)
            {
                case "RLT_ÜS":
                case "RLT_ÜS_UP":
                case "RLT_ÜS_DOWN":
                    longdesc = "Überströmvolumenstrom";
                    shortdesc = "Wenn Sie <Überströmung automatisch ermitteln> in der Heizlastberechnung für die Lüftungszone deaktivieren, können Sie den überströmenden Volumenstrom des Nachbarraums aus dem Lüftungskonzept eintragen. Andernfalls wird die Überströmung überschlägig automatisch ermittelt.";
                    isROVol = this.isVolFixed;
                    break;

                case "RLT_ALD":
                    longdesc = "Außenluftvolumenstrom";
                    shortdesc = "Der Außenluftvolumenstrom in (m³/h)";
                    break;

                case "RLT_AB":
                    longdesc = "Abluftvolumenstrom";
                    shortdesc = "Der Abluftvolumenstrom in (m³/h)";
                    break;

                case "RLT_ZU":
                    longdesc = "Zuluftvolumenstrom";
                    shortdesc = "Der Zuluftvolumenstrom in (m³/h)";
                    break;
            }

            // T is added for every symbol type, before V.
            this.pdc.Add(new RLTSymbolDescriptor("T", "Temperatur", "Eigenschaften", "Die Temperatur in (°C)", typeof(double), false, true, null, null));

            // A new converter is created on each rebuild and is given only to V.
            var vsc = new VolStrConverter();

            this.pdc.Add(new RLTSymbolDescriptor("V", longdesc, "Eigenschaften", shortdesc, typeof(double), false, !isROVol, vsc, null));

            // Only the three overflow types get the room-number entry; according to its
            // description, a room entered here replaces the graphically adjacent one.
            if (this.SymType == "RLT_ÜS" || this.SymType == "RLT_ÜS_UP" || this.SymType == "RLT_ÜS_DOWN")
            {
                this.pdc.Add(new RLTSymbolDescriptor("LnkRaNr", "Raumnummer", "Eigenschaften", "Die Raumnummer des angrenzenden Raumes. Wenn hier ein Raum angegeben wird, wird dieser statt des graphisch angrenzenden Raumes genommen.", typeof(string), false, false, null, null));
            }

            // The display name of the manual flag is the long text of the type plus " manuell".
            // The overflow entry and the RLT_ALD entry differ in their description and in the
            // seventh argument, which is true here and false for RLT_ALD.
            if (this.SymType == "RLT_ÜS" || this.SymType == "RLT_ÜS_UP" || this.SymType == "RLT_ÜS_DOWN")
            {
                this.pdc.Add(new RLTSymbolDescriptor("IsVolFixed", longdesc + " manuell", "Eigenschaften", "Wenn Sie <Überströmung automatisch ermitteln> in der Heizlastberechnung für die Lüftungszone deaktivieren, können Sie den überströmenden Volumenstrom des Nachbarraums aus dem Lüftungskonzept eintragen. Andernfalls wird die Überströmung überschlägig automatisch ermittelt.", typeof(bool), false, true, null, null));
            }

            if (this.SymType == "RLT_ALD")
            {
                this.pdc.Add(new RLTSymbolDescriptor("IsVolFixed", longdesc + " manuell", "Eigenschaften", "Bei <true> wird der einströmende Außenluftvolumenstrom manuell angegeben (Werte aus der Lüftungsplanung). Bei <false> wird der einströmende Außenluftvolumenstrom nach Abschnitt 4.13, DIN/TS 12831-1:2020-04, Tabelle 14 überschlägig ermittelt.", typeof(bool), false, false, null, null));
            }

            return this.pdc;
        }

        #region ICustomTypeDescriptor explicit interface definitions

        /// <summary>
        /// Like the other delegating members, this passes true so that TypeDescriptor uses its
        /// reflection defaults and does not call back into this ICustomTypeDescriptor, which would
        /// recurse.
        /// </summary>
        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        /// <summary>
        /// Returns no events whatever the filter, while the parameterless overload asks
        /// TypeDescriptor.
        /// </summary>
        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return new EventDescriptorCollection(new EventDescriptor[] { });
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        /// <summary>
        /// The owner of every descriptor is this object.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        /// <summary>
        /// The attribute filter is ignored, and both overloads return the same rebuilt collection.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return this.GetCustomProperties();
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
        {
            return this.GetCustomProperties();
        }

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }
        #endregion

        #endregion ICustomTypeDescriptor-Implementation
    }
}
