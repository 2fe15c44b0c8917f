/*
 * Pairs an integer key with a string value as two plain settable properties.
 */
namespace Talrovel.Common.ProjectData.Model
{
    public class EnumHelper
    {
        public int Key { get; set; }
        public string Value { get; set; }
    }
}
