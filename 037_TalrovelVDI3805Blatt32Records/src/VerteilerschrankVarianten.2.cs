/*
 * Models a sheet-32 record of type 710.52, registered under parent type 710.05 and typed with a
 * Verteilerschränke parent. Fields 3 and 4 are links to records of types 300 and 350. Fields 5 and
 * 6 give the lower and upper end of an outlet count as nullable integers.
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
    [VdiRecord(32,"710.52","Verteilerschrank-Varianten (710.52)", "710.05")]
    public class VerteilerschrankVarianten :   Vdi3805RecordIndexed
    {

        #region VDI 3805 metadata

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InitializeProperties() {}

        #endregion

        #region Parent 

        [Browsable(false)]
        public Verteilerschränke ParentRecord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default(Verteilerschränke); }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The setter is private, so the link can be assigned only inside this class. Field 4 has
        /// the same shape for type 350.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Index Satzart 300", false)]
        [Description("0, wenn kein Index Satzart 300 gewählt sein darf, sonst > 1 oder leer, wenn nicht sinnvoll")]
        public RecordLink IndexSatzart300 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]    
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]    
            private set;
        }


        [Category("Satzdaten")]
        [VdiDisplayName(4, "Index Satzart 350", false)]
        [Description("0, wenn kein Index Satzart 350 gewählt sein darf, sonst > 1 oder leer, wenn nicht sinnvoll")]
        public RecordLink IndexSatzart350 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]    
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]    
            private set;
        }

        /// <summary>
        /// Nullable so that an empty field can be held as null, apart from a count of 0, which the
        /// description allows. Together with field 6 it bounds the number of outlets from below.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Anzahl Abgänge von", false)]
        [Description(">=0")]
        public Nullable<Int32> AnzahlAbgängeVon 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]    
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]    
            set;
        }

        /// <summary>
        /// Upper end of the outlet count started by field 5, with the same null handling.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Anzahl Abgänge bis", false)]
        [Description(">=0")]
        public Nullable<Int32> AnzahlAbgängeBis 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]    
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]    
            set;
        }

       #endregion

    }
}
