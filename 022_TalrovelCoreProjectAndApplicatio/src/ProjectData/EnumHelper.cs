/*
 * Holds one pairing of an integer Key with a string Value.
 */
using Talrovel.Common.WPF;

namespace Talrovel.Core.ProjectAndApplicationData.ProjectData
{
    public class EnumHelper
    {
        public string Value { get; set; }
        public int Key { get; set; }
    }
}
