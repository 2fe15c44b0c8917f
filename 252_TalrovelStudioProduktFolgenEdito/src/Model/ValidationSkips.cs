/*
 * Serializable container for the skip lists (contours, contour combinations, Datanorm links and
 * Rohrfolge ids) that the repository below reads and writes as XML.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;

namespace Talrovel.Studio.ProduktFolgenEditor.Model
{
    [System.Serializable]
    public class ValidationSkips
    {
        public List<SkippedContour> Contours { get; set; }
        public List<SkippedContourCombination> ContourCombinations { get; set; }
        public List<DatanormLink> DatanormLinks { get; set; }
        public List<string> RohrfolgeIds { get; set; }
    }
}
