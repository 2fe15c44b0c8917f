/*
 * Describes the sheet-32 form of the 720 geometry cross-reference record, registered with parent
 * type 700. It extends QuerverweisGeometrie from sheet 1 with field 18, a link to a 710.01 record.
 */
using Talrovel.VDI3805;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using Talrovel.VDI3805.Blatt01;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.VDI3805.Blatt32.Records
{
    [VdiRecord(32,"720","Querverweis Geometrie (720)", "700")]
    public class Blatt32QuerverweisGeometrie :  QuerverweisGeometrie
    {

        #region VDI 3805 metadata

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InitializeProperties() {}

        #endregion

        #region Parent 

        [Browsable(false)]
        public VerteilerGrunddaten ParentRecord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default(VerteilerGrunddaten); }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The private setter means that only this class can assign the link.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(18, "Index auf Satzart 710.01", false)]
        public RecordLink Index710_01 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]    
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]    
            private set;
        }

        #endregion

    }
}
