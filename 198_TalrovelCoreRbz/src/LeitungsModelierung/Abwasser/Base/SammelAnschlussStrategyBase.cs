/*
 * Turns an individual connection result into collector paths, one per side connection. On each
 * side, the last points of the individual paths, excluding stop points, are chained by
 * CntPathPoint.LinkPointList using LayerPriorities. The chain is then finished toward the side
 * connection. With a non-zero FaseLength it gets a horizontal run to a socket point and a bevel;
 * with no FaseLength it gets a straight run to the side connection X. If the bevel does not fit, a
 * warning is added to Messages and that side gets no path. The first center path is carried over
 * unchanged.
 */
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Geometrie;
using Point3d = Teigha.Geometry.Point3d;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Base
{

    public abstract class SammelAnschlussStrategyBase : CntStrategy, ISammelAnschlussStrategy
    {
        /// <summary>
        /// Stays 0 unless a subclass sets it, which selects the straight finish instead of the
        /// bevel.
        /// </summary>
        protected double FaseLength { get; set; }

        protected abstract string[] LayerPriorities { get; }

        public abstract bool IsValidStrategy { get; }

        protected SammelAnschlussStrategyBase(RbzConfig rbzConfig, List<RbzMessage> messages) : base(rbzConfig, messages)
        {
        }

        public SammelAnschlussRenderPaths TryGetSammelAnschlussErgebnis(EinzelAnschlussRenderPaths einzelAnschlussRenderPaths)
        {
            if (einzelAnschlussRenderPaths == null)
            {
                return null;
            }

            // The non-short-circuit | evaluates both operands; either an invalid strategy or
            // Ignore yields null.
            if (!IsValidStrategy | Ignore)
            {
                return null;
            }

            var ergebnis = new SammelAnschlussRenderPaths();

            var expectedPathIsResult = false;

            foreach (var einzelAnschlussErgebnis in einzelAnschlussRenderPaths.Ergebnisse)
            {
                var cntSideConnection = einzelAnschlussErgebnis.SideConnection;

                var sammelAnschlussErgebnis = new SammelAnschlussErgebnis(cntSideConnection);

                var leftEinzelAnschlussPaths = einzelAnschlussErgebnis.LeftConnectionPaths;
                if (leftEinzelAnschlussPaths.Any())
                {
                    var leftConnectionPath = GetSammelanschlussleitungsPath(
                        cntSideConnection,
                        leftEinzelAnschlussPaths,
                        CntDirection.Left);

                    sammelAnschlussErgebnis.LeftConnectionPath = leftConnectionPath;
                }

                var rightEinzelAnschlussPaths = einzelAnschlussErgebnis.RightConnectionPaths;
                if (rightEinzelAnschlussPaths.Any())
                {
                    var rightConnectionPath = GetSammelanschlussleitungsPath(
                        cntSideConnection,
                        rightEinzelAnschlussPaths,
                        CntDirection.Right);

                    sammelAnschlussErgebnis.RightConnectionPath = rightConnectionPath;
                }

                // Only the first center path is used; any further center paths are ignored.
                var leftEinzelAnschlussPathInCenter = einzelAnschlussErgebnis.CenterConnectionPaths.FirstOrDefault();
                if (leftEinzelAnschlussPathInCenter != null)
                {
                    sammelAnschlussErgebnis.CenterConnectionPath = leftEinzelAnschlussPathInCenter;
                    expectedPathIsResult = true;
                }

                if (!sammelAnschlussErgebnis.HasAnyResult())
                {
                    continue;
                }

                ergebnis.Ergebnisse.Add(sammelAnschlussErgebnis);
                expectedPathIsResult = true;
            }

            return expectedPathIsResult ? ergebnis : null;
        }

        private CntPathPoint GetSammelanschlussleitungsPath(CntSideConnection cntSideConnection, List<CntPathPoint> einzelAnschlussPaths, CntDirection direction)
        {
            // GetLastPathPoint gives the end of each individual path's chain, and those ends are
            // what gets linked.
            var leanschlussEndpunkte = einzelAnschlussPaths.Select(e => e.GetLastPathPoint()).Where(p => !p.IsStopPoint);

            var linkedPath = CntPathPoint.LinkPointList(leanschlussEndpunkte.ToList(), LayerPriorities);

            // When LinkPointList returns null, this side gets no collector path.
            if (linkedPath == null)
            {
                return null;
            }

            var lastPoint = linkedPath.GetLastPathPoint();

            // Any FaseLength beyond tolerance means a bevel; a failed bevel drops the whole side.
            if (Math.Abs(FaseLength) > CntBase.Tolerance)
            {
                var faseGeneriert = GeneriereFase(cntSideConnection, direction, lastPoint);

                if (!faseGeneriert)
                {
                    return null;
                }
            }
            else
            {
                // Straight finish: a point at the side connection's X and Z that keeps the chain's
                // last Y, giving a horizontal run.
                lastPoint.NextPathPoint = new CntPathPoint(new Point3d(cntSideConnection.Position.X, lastPoint.Position.Y, cntSideConnection.Position.Z), lastPoint.PipeLayer);
            }

            
            return linkedPath;
        }

        /// <summary>
        /// Returns true after adding a horizontal run to the socket point FaseLength short of the
        /// side connection, then a 45-degree bevel that ends at the side connection X and
        /// FaseLength lower. Example left: side X 2.0 and FaseLength 0.1 give a socket at 1.9. A
        /// last point at 1.5 gets a run to 1.9 and a bevel to 2.0; a last point at 1.95 is past the
        /// socket and is reported.
        /// </summary>
        private bool GeneriereFase(CntSideConnection cntSideConnection, CntDirection direction, CntPathPoint lastPoint)
        {
            if (direction == CntDirection.Left)
            {
                var posXSocket = cntSideConnection.Position.X - this.FaseLength;

                // A last point already at the socket gets only the bevel.
                if (Math.Abs(posXSocket - lastPoint.Position.X) < CntBase.Tolerance)
                {
                    lastPoint.LinkMovedBy(this.FaseLength, -1 * FaseLength);
                }
                else
                {
                    // A last point right of the socket leaves no room for the bevel.
                    if (posXSocket < lastPoint.Position.X)
                    {
                        var formattedFase = Math.Round(this.FaseLength * 100, 0);

                        Messages.Add(
                            new RbzMessage(
                                DitaTextFactory.RBZ_SammelleitungFase(
                                    Länge.FromCm(formattedFase).GetGlobalDisplayStringInCm()
                                    ),
                                cntSideConnection.LineHandle, MessageLevel.Warning)
                                );

                        return false;
                    }

                    lastPoint.NextPathPoint = new CntPathPoint(new Point3d(posXSocket, lastPoint.Position.Y, lastPoint.Position.Z), lastPoint.PipeLayer);
                    lastPoint.NextPathPoint.LinkMovedBy(this.FaseLength, -1 * FaseLength);
                }

                return true;
            }

            if (direction == CntDirection.Right)
            {
                // Mirror for the right side: the socket lies FaseLength right of the side
                // connection and the bevel runs in negative X.
                var posXSocket = cntSideConnection.Position.X + this.FaseLength;

                if (Math.Abs(posXSocket - lastPoint.Position.X) < CntBase.Tolerance)
                {
                    lastPoint.LinkMovedBy(-this.FaseLength, -1 * FaseLength);
                }
                else
                {
                    // A last point left of the socket leaves no room, since the chain must
                    // approach from the right.
                    if (posXSocket > lastPoint.Position.X)
                    {
                        var formattedFase = Math.Round(this.FaseLength * 100, 0);

                        Messages.Add(
                            new RbzMessage(
                                DitaTextFactory.RBZ_SammelleitungFase(
                                    Länge.FromCm(formattedFase).GetGlobalDisplayStringInCm()),
                                cntSideConnection.LineHandle, MessageLevel.Warning)
                                );

                        return false;
                    }

                    lastPoint.NextPathPoint = new CntPathPoint(new Point3d(posXSocket, lastPoint.Position.Y, lastPoint.Position.Z), lastPoint.PipeLayer);
                    lastPoint.NextPathPoint.LinkMovedBy(-this.FaseLength, -1 * FaseLength);
                }

                return true;
            }

            // Any other direction produces no finish, so GetSammelanschlussleitungsPath returns
            // null for it.
            return false;
        }
    }
}
