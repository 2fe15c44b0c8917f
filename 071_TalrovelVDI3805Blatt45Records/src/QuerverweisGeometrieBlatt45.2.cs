/*
 * Specializes the Blatt01 geometry cross-reference record (720) for sheet 45. It replaces the
 * property initialization and adds field 18, a RecordLink to record type 710.14 that only this
 * class can assign.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records.RecordLinks;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.VDI3805.Blatt45.Records
{
    /// <summary>
    /// Querverweis Geometrie (720)
    /// </summary>
    [VdiRecord(45, "720", "Querverweis Geometrie (720)", "700", true, false)]
    public class QuerverweisGeometrieBlatt45 : Blatt01.QuerverweisGeometrie
    {
        /// <summary>
        /// The body is empty and does not call base.InitializeProperties, so whatever the base
        /// method sets up is skipped for this type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InitializeProperties()
        {
        }

        /// <summary>
        /// Wasserbevorratung, Geruchsabsaugungsanschluss 
        /// </summary>
        [Category("Satzdaten")]
        [Description("Wasserbevorratung, Geruchsabsaugungsanschluss ")]
        [VdiDisplayName(18, "Indexzeiger auf Satzart 710.14", false)]
        public RecordLink Index710_14
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            // The setter is private: outside code can read the link but cannot replace it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { }
        }
    }
}
