/*
 * Holds record type 710.11, one drainage capacity entry for a drain: a flow rate in l/s paired
 * with the water level difference in mm at which it is measured, both referring to DIN EN 1253.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt38.Records
{
    [VdiRecord(38, "710.11", "Ablaufleistung (710.11)", "710.01")]
    public class Ablaufleistung : Vdi3805RecordIndexed
    {
        [Browsable(false)]
        public Ablaufdaten ParentRecord { [MethodImpl(MethodImplOptions.NoInlining)] get => default; }
        
        /// <summary>
        /// The property differs from its class name only by a capital L, because C# does not allow
        /// a member to share the name of its enclosing type.
        /// </summary>
        [Category("Satzdaten"), VdiDisplayName(3, "Ablaufleistung", "l/s")]
        [Description("DIN EN 1253")]
        public double? AblaufLeistung { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        [Category("Satzdaten"), VdiDisplayName(4, "Wasserspiegeldifferenz (Anstauhöhe)", "mm")]
        [Description("DIN EN 1253")]
        public double? Wasserspiegeldifferenz { [MethodImpl(MethodImplOptions.NoInlining)] get => default; [MethodImpl(MethodImplOptions.NoInlining)] set { } }
    }
}
