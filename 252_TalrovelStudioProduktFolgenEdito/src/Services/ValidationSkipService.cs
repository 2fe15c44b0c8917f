/*
 * Decides whether a connection, a pair of connections, a Datanorm link or a Rohrfolge id is listed
 * as skipped for validation. The XML file is read only on first use, through the lazy
 * ValidationSkips property. The link and id lists are then copied once into hash sets for lookup.
 * In contour rules, "*" matches any value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Studio.ProduktFolgenEditor.Model;
using Talrovel.Studio.ProduktFolgenEditor.Repositories;

namespace Talrovel.Studio.ProduktFolgenEditor.Services
{
    public class ValidationSkipService
    {
        private readonly string _filename;
        /// <summary>
        /// Stays null until first access and is then kept, so later changes to the file are not
        /// seen by this instance.
        /// </summary>
        private ValidationSkips _validationSkips;
        private HashSet<DatanormLink> _skippedDatanormLinks;
        private HashSet<string> _skippedRohrfolgeIds;

        public string GewerkId { get; }

        private ValidationSkips ValidationSkips => _validationSkips ??= ValidationSkipsRepository.Load(_filename);

        /// <summary>
        /// Built once from the loaded list, so lookups use DatanormLink's own equality.
        /// </summary>
        private HashSet<DatanormLink> SkippedDatanormLinks =>
            _skippedDatanormLinks ??= new HashSet<DatanormLink>(ValidationSkips.DatanormLinks);

        private HashSet<string> SkippedRohrfolgeIds => _skippedRohrfolgeIds ??= new HashSet<string>(ValidationSkips.RohrfolgeIds);

        /// <summary>
        /// Only stores the arguments, and no file access happens until the first IsSkipped call.
        /// </summary>
        public ValidationSkipService(string filename, string gewerkId)
        {
            GewerkId = gewerkId;
            _filename = filename;
        }

        public bool IsSkipped(IGeometrieAnschlussDaten anschluss) => SkipContour(anschluss);

        public bool IsSkipped(DatanormLink datanormLink) => SkippedDatanormLinks.Contains(datanormLink);

        private bool SkipContour(IGeometrieAnschlussDaten anschluss) => ValidationSkips.Contours.Any(contour =>
            SkipContour(contour, anschluss));

        private static bool SkipContour(SkippedContour contour, IGeometrieAnschlussDaten anschluss)
        {
            // All three fields must match. For example, a contour with "*", "*" and "50" matches
            // any connection whose diameter becomes 50 after the int cast. The string comparisons
            // are case-sensitive, and Dn is parsed on every call.
            return (contour.AnschlussFormKennung == "*" ||
                    string.Equals(anschluss.AnschlussFormKennung.ToString(), contour.AnschlussFormKennung, StringComparison.InvariantCulture))
                   && (contour.Verbindungsart == "*" ||
                       string.Equals(anschluss.VerbindungsArt, contour.Verbindungsart, StringComparison.InvariantCulture))
                   && (contour.Dn == "*" || (int)anschluss.MinimalerVerbindungsdurchmesserInMillimeter ==
                       int.Parse(contour.Dn));
        }

        /// <summary>
        /// Exact lookup in the set built from RohrfolgeIds.
        /// </summary>
        public bool IsSkipped(string rohrfolgeId)
        {
            return SkippedRohrfolgeIds.Contains(rohrfolgeId);
        }

        public bool IsSkipped(IGeometrieAnschlussDaten anschluss1, IGeometrieAnschlussDaten anschluss2)
        {
            // Order does not matter: a combination matches if its two contours fit the connections
            // either way round, so (A, B) and (B, A) give the same answer.
            return ValidationSkips.ContourCombinations.Any(cc =>
                (SkipContour(cc.Contour1, anschluss1) && SkipContour(cc.Contour2, anschluss2)) ||
                (SkipContour(cc.Contour1, anschluss2) && SkipContour(cc.Contour2, anschluss1)));
        }
    }
}
