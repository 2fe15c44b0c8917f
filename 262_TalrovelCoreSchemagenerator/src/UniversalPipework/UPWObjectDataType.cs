/*
 * Mirrors PipeWork.ObjectDataType's names and values, so casting between them keeps each member's
 * name.
 */
namespace Talrovel.Core.Schemagenerator.UniversalPipework
{
    public enum UPWObjectDataType
    {
        AutoMeasuring = 0,
        ElementData = 1,
        SectionData = 2
    }
}
