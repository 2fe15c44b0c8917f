/*
 * Serializable data classes that list what validation should leave out: single contours matched by
 * three string fields, pairs of such contours, Datanorm links and product series ids, plus a
 * separate id list. ValidationInfos is the root object that the repository reads and writes as
 * XML.
 */
using Talrovel.Common.Domaintypes;
using System;
using System.Collections.Generic;

namespace Talrovel.Studio.ProduktFolgenEditor.Model
{
    [Serializable]
    public class SkippedContour
    {
        public string Verbindungsart { get; set; }
        public string AnschlussFormKennung { get; set; }
        public string Dn { get; set; }

        /// <summary>
        /// Joins the three fields with hyphens, so the fields "A", "B" and "50" give "A-B-50"; a
        /// null field becomes empty text.
        /// </summary>
        public override string ToString()
        {
            return Verbindungsart + "-" + AnschlussFormKennung + "-" + Dn;
        }
    }

    [Serializable]
    public class SkippedContourCombination
    {
        public SkippedContour Contour1 { get; set; }
        public SkippedContour Contour2 { get; set; }
    }

    [Serializable]
    public class ValidationInfos
    {
        public List<SkippedContour> SkippedContours { get; set; }
        public List<SkippedContourCombination> SkippedContourCombinations { get; set; }
        public List<DatanormLink> SkippedDatanormLinks { get; set; }
        public List<string> SkippedRohrfolgeIds { get; set; }
        public List<string> RohrfolgeIdsMitVerjüngung { get; set; }
    }
}
