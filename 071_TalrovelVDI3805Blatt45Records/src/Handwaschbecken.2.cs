using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.VDI3805.Blatt45.Records
{
    /// <summary>
    /// Handwaschbecken (710.02)
    /// </summary>
    [VdiRecord(45, "710.02", "Handwaschbecken (710.02)", "700", false, false)]
    public class Handwaschbecken : Vdi3805RecordIndexed
    {
        /// <summary>
        /// 1= Handwaschbecken; 2= Eckhandwaschbecken; 3= Aufsatz; Unbesetzt, falls nicht zutreffend
        /// </summary>
        [Category("Satzdaten")]
        [Description("1= Handwaschbecken; 2= Eckhandwaschbecken; 3= Aufsatz; Unbesetzt, falls nicht zutreffend")]
        [VdiDisplayName(3, "Handwaschbeckentyp", false)]
        public int? Handwaschbeckentyp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// 1= mit Hahnloch und Überlauf; 2= mit Hahnloch ohne Überlauf; 3= ohne Hahnloch ohne Überlauf; 4= ohne Hahnloch und Überlauf; Unbesetzt, falls nicht zutreffend
        /// </summary>
        [Category("Satzdaten")]
        [Description("1= mit Hahnloch und Überlauf; 2= mit Hahnloch ohne Überlauf; 3= ohne Hahnloch ohne Überlauf; 4= ohne Hahnloch und Überlauf; Unbesetzt, falls nicht zutreffend")]
        [VdiDisplayName(4, "Bauvariante Handwaschbecken", false)]
        public int? BauvarianteHandwaschbecken
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
    }
}
