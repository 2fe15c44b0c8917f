/*
 * Holds one pipe's line segment under its CAD handle as two copies: the untouched original and a
 * working copy. The working copy is shortened from whichever end meets a connection point.
 * IsZeroLine reports when the shortening has left almost no length.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.TeighaExtensions;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.CreateBendsCommand
{
    internal class RohrEntityInfo
    {
        private readonly Point3dComparer _pointComparer = new Point3dComparer();

        internal RohrEntityInfo(
            CadHandle handle,
            LineSegment3d originalLineSegment)
        {
            Handle = handle;
            OriginalLineSegment = originalLineSegment;
            // A separate segment is built from the original end points so that shortening changes
            // only ChangedLineSegment.
            ChangedLineSegment =
                new LineSegment3d(OriginalLineSegment.StartPoint, OriginalLineSegment.EndPoint);
        }

        public CadHandle Handle { get; }
        public LineSegment3d OriginalLineSegment { get; }
        public LineSegment3d ChangedLineSegment { get; private set; }

        /// <summary>
        /// Picks the end by comparing the connection point with the original end points, and moves
        /// that end of the working segment inward by the given length. Example: for
        /// (0,0,0)-(10,0,0) with the connection at the start and length 2, the start becomes
        /// (2,0,0) and is returned. A point matching neither end returns new Point3d(), which is
        /// the origin.
        /// </summary>
        public Point3d KürzeRohrVonVerbindungsPunktAus(Point3d verbindungsPosition, double verkürzungsLänge)
        {
            if (_pointComparer.Equals(OriginalLineSegment.StartPoint, verbindungsPosition))
            {
                var dirv = new LineSegment3d(OriginalLineSegment.StartPoint, OriginalLineSegment.EndPoint)
                    .AsVector().GetNormal() * verkürzungsLänge;
                var gekürzterStartPunkt = ChangedLineSegment.StartPoint + dirv;
                ChangedLineSegment = new LineSegment3d(gekürzterStartPunkt, ChangedLineSegment.EndPoint);
                return gekürzterStartPunkt;
            }

            if (_pointComparer.Equals(OriginalLineSegment.EndPoint, verbindungsPosition))
            {
                // The direction runs from the current changed end back toward the original start,
                // so repeated calls keep shortening inward.
                var dirv = new LineSegment3d(ChangedLineSegment.EndPoint, OriginalLineSegment.StartPoint)
                    .AsVector().GetNormal() * verkürzungsLänge;
                var gekürzterEndPunkt = ChangedLineSegment.EndPoint + dirv;
                ChangedLineSegment = new LineSegment3d(ChangedLineSegment.StartPoint, gekürzterEndPunkt);
                return gekürzterEndPunkt;
            }

            return new Point3d();
        }

        /// <summary>
        /// True when less than 0.01 drawing units remain.
        /// </summary>
        public bool IsZeroLine()
        {
            return ChangedLineSegment.Length < .01;
        }
    }
}
