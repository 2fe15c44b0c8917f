/*
 * Turns the individual connection result into collection line paths. The last points of one side's
 * individual paths are linked into one chain using the derived type's layer priorities. The chain
 * is then extended toward the side connection, either horizontally or with a 45° chamfer of
 * FaseLength. Only the first centre point is carried over. A side whose chamfer does not fit gets
 * a warning and no path.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Rbz.Cnt;
using Talrovel.Core.Rbz.CntStrategies.Results;
using Talrovel.Core.Rbz.Services.Configuration;

namespace Talrovel.Core.Rbz.CntStrategies.Base
{
    public abstract class SammelAnschlussStrategyBase : CntStrategy, ISammelAnschlussStrategy
    {
        protected double FaseLength { get; set; }
        protected abstract string[] LayerPriorities { get; }
        public abstract bool IsValidStrategy { get; }

        protected SammelAnschlussStrategyBase(RbzConfig rbzConfigNew, List<RbzMessage> messages) : base(rbzConfigNew, messages) { }

        /// <summary>
        /// Returns null for a null input, for a strategy whose IsValidStrategy is false, or when no
        /// side connection yields any path.
        /// </summary>
        public SammelAnschlussErgebnis TryGetSammelAnschlussErgebnis(EinzelAnschlussErgebnis einzelAnschlussErgebnis)
        {
            if (einzelAnschlussErgebnis == null) return null;
            if (!IsValidStrategy) return null;

            var result = new SammelAnschlussErgebnis();

            var anyResult = false;

            foreach (var info in einzelAnschlussErgebnis.Result)
            {
                var cntSideConnection = info.SideConnection;
                var infoset = new SammelAnschlussResultInfo(cntSideConnection);

                var cntLeftConnectionPaths = info.LeftConnectionPaths;
                if (cntLeftConnectionPaths.Any())
                {
                    infoset.LeftConnectionPath = GetSammelanschlussleitungsPath(cntSideConnection, cntLeftConnectionPaths, CntDirection.Left);
                }

                var cntRightConnectionPaths = info.RightConnectionPaths;
                if (cntRightConnectionPaths.Any())
                {
                    infoset.RightConnectionPath = GetSammelanschlussleitungsPath(cntSideConnection, cntRightConnectionPaths, CntDirection.Right);
                }

                // Only the first centre point is used; any others are ignored.
                var cntCenterConnectionPaths = info.CenterConnectionPaths.FirstOrDefault();
                if (cntCenterConnectionPaths != null)
                {
                    infoset.CenterConnectionPath = cntCenterConnectionPaths;
                    anyResult = true;
                }

                if (!infoset.HasAnyResult()) continue;

                result.Result.Add(infoset);
                anyResult = true;
            }


            if (anyResult) return result;

            return null;
        }

        private CntPathPoint GetSammelanschlussleitungsPath(CntSideConnection cntSideConnection, List<CntPathPoint> einzelAnschlussPaths, CntDirection direction)
        {
            // Only each individual path's final point is joined, and points marked as stop points
            // are left out.
            var pointsToLink = einzelAnschlussPaths
                .Select(e => e.GetLastPathPoint())
                .Where(p => !p.IsStopPoint)
                .ToList();

            // A null result means nothing could be linked, so this side gets no path.
            var firstSelectedSammelanschlussleitungsPoint = CntPathPoint.LinkPointList(pointsToLink, LayerPriorities);

            if (firstSelectedSammelanschlussleitungsPoint == null)
            {
                return null;
            }

            var lastPoint = firstSelectedSammelanschlussleitungsPoint.GetLastPathPoint();

            // With a chamfer length of zero, the chain ends in a plain horizontal point at the
            // side connection's X. That point keeps the last point's Y and takes the side
            // connection's Z.
            if (Math.Abs(FaseLength) > CntBase.Tolerance)
            {
                if (!GeneriereFase(cntSideConnection, direction, lastPoint))
                {
                    return null;
                }
            }
            else
            {
                lastPoint.NextPathPoint = new CntPathPoint(
                    new Teigha.Geometry.Point3d(cntSideConnection.Position.X, lastPoint.Position.Y, cntSideConnection.Position.Z),
                    lastPoint.Layer);
            }

            return firstSelectedSammelanschlussleitungsPoint;
        }

        /// <summary>
        /// Appends the chamfer after lastPoint and reports whether it fit. A false result makes the
        /// caller drop the whole path.
        /// </summary>
        private bool GeneriereFase(CntSideConnection cntSideConnection, CntDirection direction, CntPathPoint lastPoint)
        {
            if (direction == CntDirection.Left)
            {
                // For example, side X 3.0 and FaseLength 0.05 give 2.95. A last point at 2.95 is
                // chamfered directly. A last point at 2.8 first gets a horizontal point at 2.95
                // and then the chamfer to X 3.0. A last point at 2.97 is past the start and raises
                // a warning.
                var xPoint = cntSideConnection.Position.X - FaseLength;
                if (Math.Abs(xPoint - lastPoint.Position.X) < CntBase.Tolerance)
                {
                    lastPoint.LinkMovedBy(FaseLength, -FaseLength);
                }
                else if (xPoint < lastPoint.Position.X)
                {
                    var faseLengthCent = Math.Round(FaseLength * 100, 0).ToString(CultureInfo.InvariantCulture);
                    Messages.Add(new RbzMessage(DitaText.RBZ_SammelleitungFase(faseLengthCent), cntSideConnection.LineHandle, MessageLevel.Warning));
                    return false;
                }
                else
                {
                    lastPoint.NextPathPoint = new CntPathPoint(
                        new Teigha.Geometry.Point3d(xPoint, lastPoint.Position.Y, lastPoint.Position.Z),
                        lastPoint.Layer);
                    lastPoint.NextPathPoint.LinkMovedBy(FaseLength, -FaseLength);
                }
            }
            else if (direction == CntDirection.Right)
            {
                // This mirrors the left side: the chamfer starts FaseLength right of the side
                // connection and runs toward smaller X.
                var xPoint = cntSideConnection.Position.X + FaseLength;
                if (Math.Abs(xPoint - lastPoint.Position.X) < CntBase.Tolerance)
                {
                    lastPoint.LinkMovedBy(-FaseLength, -FaseLength);
                }
                else if (xPoint > lastPoint.Position.X)
                {
                    var faseLengthCent = Math.Round(FaseLength * 100, 0).ToString(CultureInfo.InvariantCulture);
                    Messages.Add(new RbzMessage(DitaText.RBZ_SammelleitungFase(faseLengthCent), cntSideConnection.LineHandle, MessageLevel.Warning));
                    return false;
                }
                else
                {
                    lastPoint.NextPathPoint = new CntPathPoint(
                        new Teigha.Geometry.Point3d(xPoint, lastPoint.Position.Y, lastPoint.Position.Z),
                        lastPoint.Layer);
                    lastPoint.NextPathPoint.LinkMovedBy(-FaseLength, -FaseLength);
                }
            }
            else
            {
                // Any direction other than Left or Right yields no chamfer, so the path is
                // dropped.
                return false;
            }

            return true;
        }
    }
}
