/*
 * An immutable record of a nominal-width step between two sections. The "1" members describe the
 * earlier section and the "2" members describe the following one. ToString renders both sections
 * as "id [width]" joined by an arrow.
 */
using Talrovel.Api.Hydraulic.Identifiers;

namespace Talrovel.Core.Isometric
{
    public class DimensionChange
    {
        public DimensionChange(SectionId sectionId1, int nominalWidth1, SectionId sectionId2, int nominalWidth2)
        {
            SectionId1 = sectionId1;
            NominalWidth1 = nominalWidth1;
            SectionId2 = sectionId2;
            NominalWidth2 = nominalWidth2;
        }
        public int NominalWidth1 { get; }
        public int NominalWidth2 { get; }
        public SectionId SectionId1 { get; }
        public SectionId SectionId2 { get; }
        public override string ToString()
        {
            return $"{SectionId1} [{NominalWidth1}] -> {SectionId2} [{NominalWidth2}] ";
        }
    }
}
