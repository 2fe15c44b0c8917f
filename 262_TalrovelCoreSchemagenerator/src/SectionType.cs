/*
 * Section kinds; SC_NONE (0) is the default of an unassigned field.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum SectionType
    {
        SC_NONE = 0,
        SC_NORMAL = 1,
        SC_LASTKNOT = 2,
        SC_EMPTY = 3,
    }
}
