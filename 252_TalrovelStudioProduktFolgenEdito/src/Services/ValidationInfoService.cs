/*
 * Answers whether connections, pairs of connections, Datanorm links or product series ids are left
 * out of validation, using rules loaded from an XML file. The file is read lazily on the first
 * query and then cached. Lookups based on plain lists are copied once into hash sets for
 * membership tests. A contour rule matches a connection when each of its three fields is "*" or
 * equals the connection's value.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Studio.ProduktFolgenEditor.Model;
using Talrovel.Studio.ProduktFolgenEditor.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Studio.ProduktFolgenEditor.Services
{
    public class ValidationInfoService
    {
        private readonly string _filename;
        private ValidationInfos _validationInfos;
        private HashSet<DatanormLink> _skippedDatanormLinks;
        private HashSet<string> _skippedRohrfolgeIds;
        private HashSet<string> _rohrfolgeIdsMitVerjüngung;

        public string GewerkId { get; }

        /// <summary>
        /// The first access loads the file. If loading throws, nothing is cached, so a later access
        /// tries again.
        /// </summary>
        private ValidationInfos ValidationInfos => _validationInfos ?? ( _validationInfos = ValidationInfosRepository.Load( _filename ) );

        private HashSet<DatanormLink> SkippedDatanormLinks => _skippedDatanormLinks ?? ( _skippedDatanormLinks = new HashSet<DatanormLink>( ValidationInfos.SkippedDatanormLinks ) );

        private HashSet<string> SkippedRohrfolgeIds => _skippedRohrfolgeIds ?? ( _skippedRohrfolgeIds = new HashSet<string>( ValidationInfos.SkippedRohrfolgeIds ) );

        private HashSet<string> RohrfolgeIdsMitVerjüngung => _rohrfolgeIdsMitVerjüngung ?? ( _rohrfolgeIdsMitVerjüngung = new HashSet<string>( ValidationInfos.RohrfolgeIdsMitVerjüngung ) );

        /// <summary>
        /// Stores only the arguments; no file access happens until the first query.
        /// </summary>
        public ValidationInfoService( string filename, string gewerkId )
        {
            GewerkId = gewerkId;
            _filename = filename;
        }

        public bool IsSkipped( IGeometrieAnschlussDaten anschluss )
        {
            return SkipContour( anschluss );
        }

        public bool IsSkipped( DatanormLink datanormLink )
        {
            return SkippedDatanormLinks.Contains( datanormLink );
        }

        private bool SkipContour( IGeometrieAnschlussDaten anschluss )
        {
            return ValidationInfos.SkippedContours.Any( contour => SkipContour( contour, anschluss ) );
        }

        private bool SkipContour( SkippedContour contour, IGeometrieAnschlussDaten anschluss )
        {
            // A rule field of "*" acts as a wildcard; otherwise the comparison is exact and
            // case-sensitive. For example, rule Dn "50" matches a diameter of 50.9 mm, because the
            // diameter is truncated to an int before the comparison.
            if ( ( contour.AnschlussFormKennung == "*" || string.Equals( anschluss.AnschlussFormKennung.ToString(), contour.AnschlussFormKennung, StringComparison.InvariantCulture ) ) )
            {
                if ( ( contour.Verbindungsart == "*" || string.Equals( anschluss.VerbindungsArt, contour.Verbindungsart, StringComparison.InvariantCulture ) ) )
                {
                    return contour.Dn == "*" || ( int )anschluss.MinimalerVerbindungsdurchmesserInMillimeter == int.Parse( contour.Dn );
                }
            }

            return false;
        }

        public bool IsSkipped( string rohrfolgeId )
        {
            return SkippedRohrfolgeIds.Contains( rohrfolgeId );
        }

        public bool IsSkipped( IGeometrieAnschlussDaten anschluss1, IGeometrieAnschlussDaten anschluss2 )
        {
            // A pair is skipped in either order: the rule's first contour may match either
            // connection, as long as its second contour matches the other one.
            return ValidationInfos.SkippedContourCombinations.Any( cc => ( SkipContour( cc.Contour1, anschluss1 ) && SkipContour( cc.Contour2, anschluss2 ) )
                                                                         || ( SkipContour( cc.Contour1, anschluss2 ) && SkipContour( cc.Contour2, anschluss1 ) ) );
        }

        public bool IsRohrfolgeMitVerjüngung( string rohrfolgeId )
        {
            return RohrfolgeIdsMitVerjüngung.Contains( rohrfolgeId );
        }
    }
}
