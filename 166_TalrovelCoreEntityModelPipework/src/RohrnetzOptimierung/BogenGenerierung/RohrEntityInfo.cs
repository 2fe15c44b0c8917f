/*
 * Tracks one pipe line through the bend pass: its CAD handle, the untouched original segment and a
 * working copy that each corner shortens from the matching end. Matching uses the original
 * endpoints, so cuts at both ends add up on ChangedLineSegment. ZeichneVerkürzteLinie later writes
 * that result back or erases the line, using IsZeroLine and MarkAsErased.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Pipework.Entities;

using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.BogenGenerierung
{
    internal class RohrEntityInfo
    {
        private readonly Point3dComparer _pointComparer = new Point3dComparer();

        internal RohrEntityInfo(CadHandle handle, LineSegment3d originalLineSegment)
        {
            Handle = handle;
            OriginalLineSegment = originalLineSegment;
            // A separate copy, so shortening never alters OriginalLineSegment, which is still used
            // to recognise the ends.
            ChangedLineSegment = new LineSegment3d(OriginalLineSegment.StartPoint, OriginalLineSegment.EndPoint);
        }

        public CadHandle Handle { get; }

        public LineSegment3d OriginalLineSegment { get; }

        public LineSegment3d ChangedLineSegment { get; private set; }

        public bool IsErased { get; private set; }

        /// <summary>
        /// Moves the end lying at verbindungsPosition toward the other end by verkürzungsLänge and
        /// returns the new point. For example, a line (0,0)-(1,0) cut by 0.1 at (0,0) becomes
        /// (0.1,0)-(1,0). Returns the default point when the position is neither original end.
        /// </summary>
        public Point3d KürzeRohrVonVerbindungsPunktAus(Point3d verbindungsPosition, double verkürzungsLänge)
        {
            if (_pointComparer.Equals(OriginalLineSegment.StartPoint, verbindungsPosition))
            {
                var verbindungsDirection = new LineSegment3d(OriginalLineSegment.StartPoint, OriginalLineSegment.EndPoint).AsVector().GetNormal() * verkürzungsLänge;
                var newStartPoint = ChangedLineSegment.StartPoint + verbindungsDirection;
                ChangedLineSegment = new LineSegment3d(newStartPoint, ChangedLineSegment.EndPoint);
                return newStartPoint;
            }

            if (_pointComparer.Equals(OriginalLineSegment.EndPoint, verbindungsPosition))
            {
                var verbindungsDirection = new LineSegment3d(ChangedLineSegment.EndPoint, OriginalLineSegment.StartPoint).AsVector().GetNormal() * verkürzungsLänge;
                var newEndPoint = ChangedLineSegment.EndPoint + verbindungsDirection;
                ChangedLineSegment = new LineSegment3d(ChangedLineSegment.StartPoint, newEndPoint);
                return newEndPoint;
            }

            return new Point3d();
        }


        public bool IsZeroLine()
        {
            // For example, a 0.2 AW pipe cut by 0.1 at both ends ends up with length 0 and is
            // erased.
            return ChangedLineSegment.Length < 0.01;
        }

        public void MarkAsErased()
        {
            IsErased = true;
        }
    }
}
