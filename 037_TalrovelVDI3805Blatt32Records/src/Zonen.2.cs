/*
 * Models a sheet-32 record of type 710.42, registered under parent type 710.04. It holds a zone
 * name in field 3 and a nullable actuator count in field 4, and it adds a typed ParentRecord on
 * top of Vdi3805RecordIndexed.
 */
using Talrovel.VDI3805;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.VDI3805.Blatt32.Records
{
    [VdiRecord(32,"710.42","Zonen (710.42)", "710.04")]
    public class Zonen :   Vdi3805RecordIndexed
    {

        #region Parent 

        /// <summary>
        /// The parent record, as an Abgänge.
        /// </summary>
        [Browsable(false)]
        public Abgänge ParentRecord
        {
            // Casting to Vdi3805Record selects the inherited ParentRecord instead of this one, so
            // the getter does not call itself. The as cast gives null for any other parent type or
            // no parent.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ((Vdi3805Record)this).ParentRecord as Abgänge; }
        }

        #endregion

        #region Properties

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Bezeichnung der Zone", false)]
        public string BezeichnungDerZone 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]    
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]    
            set;
        }

        /// <summary>
        /// Nullable so that an empty field stays null; a set value is expected above 0.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Anzahl Stellantriebe", false)]
        [Description("> 0")]
        public Nullable<Int32> AnzahlStellantriebe 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]    
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]    
            set;
        }

        #endregion


    }
}
