/*
 * Queues pipe edits that shift a connection by a translation vector. One pipe segment is moved as
 * a whole. A second, horizontal segment is lengthened or shortened only at the end that touches
 * StretchPoint. StretchAnbindung only adds ChangePipeEntityAction entries to the caller's list,
 * and the caller applies them. Each of the two segments is optional and is handled on its own.
 */
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Pipework.WorkingModel.Actions;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;

namespace Talrovel.Core.QuickFixes.CadApi.QuickFixes.CreateBypass
{
    public class AnbindungToStretch
    {
        /// <summary>
        /// Shared comparer that decides which end of LineToStretch coincides with StretchPoint.
        /// </summary>
        private static readonly Point3dComparer PointComparer = new Point3dComparer();

        private PipeSegment _lineToStretch;

        public PipeSegment LineToMove { get; set; }

        public PipeSegment LineToStretch
        {
            get => _lineToStretch;
            set
            {
                // Throws on assignment of a non-horizontal segment, so such a line is never
                // stored.
                if (!value.IsHorizontal)
                {
                    throw new UmgehungsLüftungsGenerierungsException("Eine zu stretchende Line darf immer nur horizontal verlaufen");
                }
                _lineToStretch = value;
            }
        }

        public Point3D StretchPoint { get; set; }

        public Point3D OriginalFalleitungsCrossingPoint { get; set; }

        public void StretchAnbindung(List<EntityAction> actions, Vector3D translationVector, double überbogenLength)
        {
            if (LineToMove != null)
            {
                // Both ends get the same vector, so the segment keeps its length and direction;
                // e.g. (0,0,0)-(2,0,0) moved by (0,1,0) becomes (0,1,0)-(2,1,0).
                var startPoint = LineToMove.StartPoint() + translationVector;
                var endPoint = LineToMove.EndPoint() + translationVector;

                actions.Add(new ChangePipeEntityAction(LineToMove.ObjectId, startPoint.AsPoint3d(), endPoint.AsPoint3d()));
            }

            if (LineToStretch != null)
            {
                // Only the end matching StretchPoint moves and the other stays fixed; if neither
                // end matches, no action is added for this segment.
                if (PointComparer.Equals(LineToStretch.StartPoint().AsPoint3d(), StretchPoint.AsPoint3d()))
                {
                    var startPoint = LineToStretch.StartPoint() + translationVector;
                    actions.Add(new ChangePipeEntityAction(LineToStretch.ObjectId, startPoint.AsPoint3d(), LineToStretch.EndPoint().AsPoint3d()));
                }

                else if (PointComparer.Equals(LineToStretch.EndPoint().AsPoint3d(), StretchPoint.AsPoint3d()))
                {
                    var endPoint = LineToStretch.EndPoint() + translationVector;
                    actions.Add(new ChangePipeEntityAction(LineToStretch.ObjectId, LineToStretch.StartPoint().AsPoint3d(), endPoint.AsPoint3d()));
                }
            }
        }
    }
}
