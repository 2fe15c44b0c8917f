/*
 * Supplies display names for record properties, prefixing each name with a two-digit index and
 * optionally appending a unit in brackets. The composed text is passed to DisplayNameAttribute,
 * while Index and the flag are kept separately.
 */
using System;
using System.ComponentModel;

namespace Talrovel.VDI3805.Attributes
{
    /// <summary>
    /// Stellt einen anzeigbaren Namen für die Eigenschaft eines Datensatzes bereit
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Event | AttributeTargets.Method | AttributeTargets.Property)]
    public class VdiDisplayNameAttribute : DisplayNameAttribute
    {
        public int Index { get; private set; }

        public bool MulitlanguageProperty { get; private set; }

        /// <summary>
        /// Example: index 3 and "Kennung" give "03 - Kennung"; indexes above 99 print all their
        /// digits.
        /// </summary>
        public VdiDisplayNameAttribute(int index, string displayName, bool mulitlanguageProperty = false) : base(string.Format("{0:00} - {1}", index, displayName))
        {
            Index = index;
            MulitlanguageProperty = mulitlanguageProperty;
        }

        /// <summary>
        /// Example: index 5, "Position X", "mm" give "05 - Position X [mm]".
        /// </summary>
        public VdiDisplayNameAttribute(int index, string displayName, string unit, bool mulitlanguageProperty = false) : base(string.Format("{0:00} - {1} [{2}]", index, displayName, unit))
        {
            Index = index;
            MulitlanguageProperty = mulitlanguageProperty;
        }
    }
}
