/*
 * Read-only description of one record property found by reflection: its field index from
 * VdiDisplayNameAttribute, its PropertyInfo, the multilanguage flag, and the display name and
 * description texts, which are empty when those attributes are absent.
 */
using System.Reflection;

namespace Talrovel.VDI3805
{
    public class VdiPropertyInformation
    {
        public int Index { get; private set; }
        public PropertyInfo PropertyInfo { get; private set; }
        public bool MulitlanguageProperty { get; private set; }
        public string DisplayName { get; private set; }
        public string Description { get; private set; }

        public VdiPropertyInformation(int index, PropertyInfo propertyInfo, bool mulitlanguageProperty, string displayName, string description)
        {
            Index = index;
            PropertyInfo = propertyInfo;
            MulitlanguageProperty = mulitlanguageProperty;
            DisplayName = displayName;
            Description = description;
        }
    }
}
