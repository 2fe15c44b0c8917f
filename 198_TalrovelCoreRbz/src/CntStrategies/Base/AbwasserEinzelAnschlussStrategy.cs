/*
 * Builds drawing paths that join each unconnected wastewater component connection on the left or
 * right of a stack to the collector line, and can add a vent-valve or loop-vent branch. The left
 * side is processed first, and its out flag tells the right side whether a loop vent was already
 * placed, which doubles the right side's bevel length. Each path starts at a base point and grows
 * by chained Link calls down to the collector height with a 45-degree bevel. Invalid geometry
 * never throws: a path is dropped and an RbzMessage is added to the shared Messages list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Exceptions.ExitCodes;
using Talrovel.Common.Extensions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.CadApi.Dwg;
using Talrovel.Core.EntityModel.Pipework;
using Talrovel.Core.Rbz.Cnt;
using Talrovel.Core.Rbz.Services.Configuration;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.CntStrategies.Base
{
    /// <summary>
    /// Abstract base for single-connection wastewater strategies; derived classes can override
    /// SammelAnschlussHeight and AllowUmlüftung to change collector height or turn off loop
    /// venting.
    /// </summary>
    public abstract class AbwasserEinzelAnschlussStrategy : EinzelAnschlussStrategyBase
    {
        /// <summary>
        /// Records which kind of vent stack was chosen as the tie-in; None is only the start value
        /// before any candidate is accepted in AddUmlüftungsConnectionPath.
        /// </summary>
        public enum LüftungsArt
        {
            None,
            Umlüftung,
            IndirekteNebenlüftung
        }

        /// <summary>
        /// The layer value is used both as the layer of generated vent points and as the filter
        /// that finds vent stacks among the room's side connections.
        /// </summary>
        private const string BelüftungsVentilSymbol = "BELUEFTUNGSVENTIL";
        private const string BelüftungsVentilLayer = "DEND_LT";

        /// <summary>
        /// All lengths and heights are read from configuration and divided by 100 here; messages
        /// multiply them by 100 again and round, so users see the configured numbers. gewerklayerId
        /// is not used in this constructor.
        /// </summary>
        protected AbwasserEinzelAnschlussStrategy(RbzConfig rbzConfigNew, string gewerklayerId, List<RbzMessage> messages) : base(rbzConfigNew, messages)
        {
            SammelAnschlussHeight = rbzConfigNew.Abwasser.Leitungsführung.SammelAnschlussHeightSw / 100d;
            FaseLength = rbzConfigNew.Abwasser.Allgemein.FaseLength / 100d;
            BelüftungsventilConnectionHeight = rbzConfigNew.Abwasser.Belüftung.BelüftungsventilConnectionHeight / 100d;
            BelüftungsTyp = rbzConfigNew.Abwasser.Belüftung.BelüftungsTyp;
            DirekteNebenlüftung = rbzConfigNew.Abwasser.Belüftung.DirekteNebenlüftung;
            BelüftungsventilMinRange = rbzConfigNew.Abwasser.Belüftung.BelüftungsventilMinRange / 100d;
            UmlüftungConnectionHeight = rbzConfigNew.Abwasser.Belüftung.UmlüftungConnectionHeight / 100d;
        }

        public BelüftungsTyp BelüftungsTyp { get; }

        public bool DirekteNebenlüftung { get; }

        public double FaseLength { get; }

        public double BelüftungsventilMinRange { get; }

        public double BelüftungsventilConnectionHeight { get; }

        /// <summary>
        /// Height of the collector above bottomYposition; every single-connection path ends at this
        /// height after its final bevel.
        /// </summary>
        public virtual double SammelAnschlussHeight { get; }

        /// <summary>
        /// When false, BelüftungsTyp.ÜberDach produces no loop-vent path at all.
        /// </summary>
        public virtual bool AllowUmlüftung => true;

        public double UmlüftungConnectionHeight { get; }

        /// <summary>
        /// Accepts every component connection regardless of the bottom position.
        /// </summary>
        public override bool IsMatchingComponentConnection(CntComponentConnection componentConnection, double bottomYposition)
        {
            return true;
        }

        /// <summary>
        /// Paths for components left of the stack: one path per unconnected connection, then at
        /// most one vent path. The out flag is true only when a loop-vent path was built and lies
        /// inside the room.
        /// </summary>
        public override List<CntPathPoint> GetLeftEinzelAnschlussPaths(SideConnectionInfo sideConnectionInfo, double bottomYposition, string layer, CntRoom cntRoom, out bool hasUmlüftungsConnectionPath)
        {
            // Set first so every return leaves a defined value, including when nothing is
            // unconnected.
            hasUmlüftungsConnectionPath = false;
            var connectionPaths = new List<CntPathPoint>();
            var unconnectedComponentConnections = GetUnconnectedComponentConnections(sideConnectionInfo.CntLeftComponentConnections, bottomYposition, layer);
            if (unconnectedComponentConnections.Any())
            {
                var strangPosition = sideConnectionInfo.CntSideConnection.Position;
                var strangLayer = sideConnectionInfo.CntSideConnection.Layer;

                foreach (var bauteilConnection in unconnectedComponentConnections)
                {
                    AddEinzelAnschlussConnectionPath(bottomYposition, layer, bauteilConnection, connectionPaths, strangPosition, CntDirection.Left);
                }

                // Stays null when BelüftungsTyp is neither type or loop venting is disallowed, so
                // only component paths are returned.
                CntPathPoint connectionPath = null;

                if (BelüftungsTyp == BelüftungsTyp.Belüftungsventil)
                {
                    // Vent valves do not set the out flag, because only loop vents make the right
                    // side use a doubled bevel length.
                    connectionPath = AddBelüftungsVentilConnectionPath(bottomYposition, unconnectedComponentConnections, CntDirection.Left);
                }
                else if (BelüftungsTyp == BelüftungsTyp.ÜberDach && AllowUmlüftung)
                {
                    connectionPath = AddUmlüftungsConnectionPath(bottomYposition, unconnectedComponentConnections, cntRoom, CntDirection.Left, FaseLength);
                    if (connectionPath != null)
                    {
                        hasUmlüftungsConnectionPath = true;
                    }
                }

                if (connectionPath != null)
                {
                    // A vent path with any point outside the room bounding box is rejected as a
                    // whole, reported against the stack line.
                    if (connectionPath.GetAllPositions().Any(p => !cntRoom.BoundingBox.IsPointInside(p)))
                    {
                        Messages.Add(new RbzMessage(DitaText.RBZ_UmlueftungRaumgrenze(), sideConnectionInfo.CntSideConnection.LineHandle));
                        // Reset because the loop vent was not kept, so the right side must not
                        // double its bevel length.
                        hasUmlüftungsConnectionPath = false;
                    }
                    else
                    {
                        connectionPaths.Add(connectionPath);
                    }
                }
            }

            return connectionPaths;
        }

        /// <summary>
        /// Mirror of the left-side method, except that the bevel length for a loop vent depends on
        /// whether the left side already placed one.
        /// </summary>
        public override List<CntPathPoint> GetRightEinzelAnschlussPaths(SideConnectionInfo sideConnectionInfo, double bottomYposition, string layer, CntRoom cntRoom, bool hasLeftUmlüftungsConnectionPath)
        {
            var connectionPaths = new List<CntPathPoint>();
            var unconnectedComponentConnections = GetUnconnectedComponentConnections(sideConnectionInfo.CntRightComponentConnections, bottomYposition, layer);
            if (unconnectedComponentConnections.Any())
            {
                CntPathPoint connectionPath = null;
                var strangPosition = sideConnectionInfo.CntSideConnection.Position;
                var strangLayer = sideConnectionInfo.CntSideConnection.Layer;

                foreach (var bauteilConnection in unconnectedComponentConnections)
                {
                    AddEinzelAnschlussConnectionPath(bottomYposition, layer, bauteilConnection, connectionPaths, strangPosition, CntDirection.Right);
                }

                if (BelüftungsTyp == BelüftungsTyp.Belüftungsventil)
                {
                    connectionPath = AddBelüftungsVentilConnectionPath(bottomYposition, unconnectedComponentConnections, CntDirection.Right);
                }
                else if (BelüftungsTyp == BelüftungsTyp.ÜberDach && AllowUmlüftung)
                {
                    // Doubling keeps the right loop vent clear of a left one. Example: FaseLength
                    // 0.05 becomes 0.10, so the vertical and horizontal minimum spacing rises from
                    // 0.15 to 0.30.
                    var variableFaseLength = hasLeftUmlüftungsConnectionPath
                        ? FaseLength * 2
                        : FaseLength;
                    connectionPath = AddUmlüftungsConnectionPath(bottomYposition, unconnectedComponentConnections, cntRoom, CntDirection.Right, variableFaseLength);
                }

                if (connectionPath != null)
                {
                    // Unlike the left side there is no flag to reset; the rejected path is only
                    // reported.
                    if (connectionPath.GetAllPositions().Any(p => !cntRoom.BoundingBox.IsPointInside(p)))
                    {
                        Messages.Add(new RbzMessage(DitaText.RBZ_UmlueftungRaumgrenze(), sideConnectionInfo.CntSideConnection.LineHandle));
                    }
                    else
                    {
                        connectionPaths.Add(connectionPath);
                    }
                }
            }

            return connectionPaths;
        }

        /// <summary>
        /// Appends one path from the component connection to the collector height, ending in a
        /// bevel toward the stack. On any geometry conflict it adds a message and removes the base
        /// point again, leaving connectionPaths unchanged.
        /// </summary>
        private void AddEinzelAnschlussConnectionPath(double bottomYposition, string layer, CntComponentConnection bauteilConnection, List<CntPathPoint> connectionPaths, Point3d strangPosition, CntDirection direction)
        {
            var connectionBasePoint = new CntPathPoint(bauteilConnection.Position, layer, null, null);
            connectionPaths.Add(connectionBasePoint);
            // The connection is flagged even if the path is removed below.
            bauteilConnection.IsConnected = true;

            // The vertical run stops one FaseLength above the collector, because the bevel then
            // drops exactly FaseLength to reach SammelAnschlussHeight + bottomYposition.
            var verticalPosition = SammelAnschlussHeight + bottomYposition + FaseLength;
            CntPathPoint connectionMiddlePoint;
            // If the component already sits at the bevel start height, no vertical segment is
            // added and the bevel starts from the base point.
            if (Math.Abs(verticalPosition - connectionBasePoint.Position.Y) < CntBase.Tolerance)
            {
                connectionMiddlePoint = connectionBasePoint;
            }
            else
            {
                // The component connection lies at or below the bevel start, so no downward run is
                // possible. Example: collector 0.30, Fase 0.05, bottom 0, connection at Y 0.30:
                // 0.35 >= 0.30, so the message reports the height 30.
                if (verticalPosition >= connectionBasePoint.Position.Y)
                {
                    var sammelAnschlussHeight = Math.Round(SammelAnschlussHeight * 100, 0).ToString(CultureInfo.InvariantCulture);
                    Messages.Add(new RbzMessage(DitaText.RBZ_BauteilAnschlussleitungHoehe(sammelAnschlussHeight), bauteilConnection.ParentCntComponent.Handle));

                    connectionPaths.Remove(connectionBasePoint);
                    return;
                }

                // Adds a vertical segment down to the bevel start and continues the chain from its
                // end point.
                connectionMiddlePoint = connectionBasePoint.LinkVerticalMovedTo(verticalPosition);
            }

            if (direction == CntDirection.Right)
            {
                // Right-side components drain toward smaller X. The bevel end must lie strictly
                // right of the stack. Example: middle X 2.00, Fase 0.05, stack X 1.95 gives an
                // equal position, which counts as a conflict through the tolerance check.
                if (connectionMiddlePoint.Position.X - FaseLength < strangPosition.X || Math.Abs(connectionMiddlePoint.Position.X - FaseLength - strangPosition.X) < CntBase.Tolerance)
                {
                    var faseLength = Math.Round(FaseLength * 100, 0).ToString(CultureInfo.InvariantCulture);
                    Messages.Add(new RbzMessage(DitaText.RBZ_BauteilAnschlussFase(faseLength), bauteilConnection.ParentCntComponent.Handle));
                    connectionPaths.Remove(connectionBasePoint);
                    return;
                }

                // 45-degree bevel: one FaseLength toward the stack and one FaseLength down onto
                // the collector height.
                connectionMiddlePoint.LinkMovedBy(-FaseLength, -FaseLength);
            }
            else if (direction == CntDirection.Left)
            {
                // Left-side components drain toward larger X; the bevel end must lie strictly left
                // of the stack.
                if (connectionMiddlePoint.Position.X + FaseLength > strangPosition.X || Math.Abs(connectionMiddlePoint.Position.X + FaseLength - strangPosition.X) < CntBase.Tolerance)
                {
                    var faseLength = Math.Round(FaseLength * 100, 0).ToString(CultureInfo.InvariantCulture);

                    Messages.Add(new RbzMessage(DitaText.RBZ_BauteilAnschlussFase(faseLength), bauteilConnection.ParentCntComponent.Handle));
                    connectionPaths.Remove(connectionBasePoint);
                    return;
                }

                connectionMiddlePoint.LinkMovedBy(FaseLength, -FaseLength);
            }
        }

        /// <summary>
        /// Finds the X midway between the facing symbol edges of the first two connections in list
        /// order. It returns null if there are fewer than two connections, the direction is neither
        /// Left nor Right, or the gap is below minRange, which also adds ditaText as a message.
        /// </summary>
        private double? TryGetMiddleXpositionOfLastComponentConnections(List<CntComponentConnection> unconnectedComponentConnections, double minRange, CntDirection flowDirection, DitaText ditaText)
        {
            if (unconnectedComponentConnections.Count < 2)
            {
                return null;
            }

            var firstConnection = unconnectedComponentConnections.First();
            var secondConnection = unconnectedComponentConnections[1];

            double farPositionLeft;
            double nearPositionRight;
            // For Left flow it uses the first symbol's right edge and the second symbol's left
            // edge; for Right flow it uses the opposite edges.
            if (flowDirection == CntDirection.Left)
            {
                farPositionLeft = firstConnection.SymbolBoundingBox.MaxXPos;
                nearPositionRight = secondConnection.SymbolBoundingBox.MinXPos;
            }
            else if (flowDirection == CntDirection.Right)
            {
                farPositionLeft = firstConnection.SymbolBoundingBox.MinXPos;
                nearPositionRight = secondConnection.SymbolBoundingBox.MaxXPos;
            }
            else
            {
                return null;
            }

            // The gap is compared as an absolute value, so edge order does not matter here.
            if (Math.Abs(farPositionLeft - nearPositionRight) < minRange)
            {
                Messages.Add(new RbzMessage(ditaText, firstConnection.ParentCntComponent.Handle));
                return null;
            }

            // Equals the average of both edges. Example: edges at 3.0 and 2.0 give 0.5 + 2.0 =
            // 2.5; with minRange 0.5 the gap 1.0 passes.
            return (farPositionLeft - nearPositionRight) / 2 + nearPositionRight;
        }

        /// <summary>
        /// Places a vent valve between the first two connections and runs a path from it down to
        /// the collector with the same final bevel as component paths. It returns the chain's base
        /// point, or null after a message or when no position is found.
        /// </summary>
        private CntPathPoint AddBelüftungsVentilConnectionPath(double bottomYposition, List<CntComponentConnection> unconnectedComponentConnections, CntDirection flowDirection)
        {
            if (!unconnectedComponentConnections.Any())
            {
                return null;
            }

            // The valve must be at least one bevel length above the bottom, otherwise the check
            // reports it on the last component.
            if (BelüftungsventilConnectionHeight < FaseLength)
            {
                Messages.Add(new RbzMessage(DitaText.RBZ_FaseBelueftungsVentil(), unconnectedComponentConnections.Last().ParentCntComponent.Handle));
                return null;
            }

            var middleXpositionBetweenBauteilConnections = TryGetMiddleXpositionOfLastComponentConnections(unconnectedComponentConnections, BelüftungsventilMinRange, flowDirection, DitaText.RBZ_BeluefungsventilZwischenVerbraucher());
            if (!middleXpositionBetweenBauteilConnections.HasValue)
            {
                return null;
            }

            // The valve point carries the vent layer and symbol name, so it is drawn as a valve
            // symbol.
            var belüftungsventilPositionY = bottomYposition + BelüftungsventilConnectionHeight;
            var belüftungsventilPointPosition = new Point3d(middleXpositionBetweenBauteilConnections.Value, belüftungsventilPositionY, 0);
            var connectionBasePoint = new CntPathPoint(belüftungsventilPointPosition, BelüftungsVentilLayer, BelüftungsVentilSymbol, null);
            // Drops to one FaseLength above the collector, matching the bevel start of the
            // component paths.
            var connectionMiddlePoint = connectionBasePoint.LinkVerticalMovedTo(SammelAnschlussHeight + bottomYposition + FaseLength);
            // Left flow bevels toward +X and Right flow toward -X, the same directions used in
            // AddEinzelAnschlussConnectionPath.
            var factor = flowDirection == CntDirection.Left ? 1 : -1;
            connectionMiddlePoint.LinkMovedBy(FaseLength * factor, -FaseLength).IsStopPoint = true;
            return connectionBasePoint;
        }

        /// <summary>
        /// Keeps a running nearest candidate through the ref arguments. A null candidate changes
        /// nothing. The first non-null candidate is always taken, and later ones only if strictly
        /// closer in X, so on ties the earlier call wins. It returns the candidate when accepted,
        /// otherwise null.
        /// </summary>
        private CntSideConnection TryGetNearestLüftungsAnbindeStrang(CntSideConnection sideConnection, LüftungsArt sideConnectionLüftungsart, double sammelleitungsAnschlussXPosition, ref double? minDistanceFromSammelleitungsAnschlussXPosition, ref LüftungsArt lüftungsart)
        {
            if (sideConnection != null)
            {
                var xDiff = Math.Abs(sammelleitungsAnschlussXPosition - sideConnection.Position.X);
                var setCondition = false;
                if (minDistanceFromSammelleitungsAnschlussXPosition.HasValue)
                {
                    if (xDiff < minDistanceFromSammelleitungsAnschlussXPosition)
                    {
                        setCondition = true;
                    }
                }
                else
                {
                    setCondition = true;
                }

                // Updating both refs together keeps lüftungsart consistent with the stack last
                // accepted.
                if (setCondition)
                {
                    lüftungsart = sideConnectionLüftungsart;
                    minDistanceFromSammelleitungsAnschlussXPosition = xDiff;
                    return sideConnection;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds a loop-vent path from a vent stack in the room to the point between the first two
        /// connections, then down to the collector. variableFaseLength sizes the spacing checks and
        /// first bevel, while the later bevels use FaseLength.
        /// </summary>
        private CntPathPoint AddUmlüftungsConnectionPath(double bottomYposition, List<CntComponentConnection> unconnectedComponentConnections, CntRoom cntRoom, CntDirection flowDirection, double variableFaseLength)
        {
            if (!unconnectedComponentConnections.Any())
            {
                return null;
            }

            // Both heights are made absolute with bottomYposition. The loop-vent height must be at
            // least three bevel lengths from the collector height, otherwise the message is
            // reported and null is returned.
            var umlüftungConnectionHeight = UmlüftungConnectionHeight + bottomYposition;
            var shortestVerticalDistance = SammelAnschlussHeight + bottomYposition;
            if (Math.Abs(umlüftungConnectionHeight - shortestVerticalDistance) < 3 * variableFaseLength)
            {
                Messages.Add(new RbzMessage(DitaText.RBZ_UmlueftungAbstand(), unconnectedComponentConnections.Last().ParentCntComponent.Handle));
                return null;
            }

            // Uses the vent-valve minimum range for the spacing between the two components.
            var sammelleitungsAnschlussXPosition = TryGetMiddleXpositionOfLastComponentConnections(unconnectedComponentConnections, BelüftungsventilMinRange, flowDirection, DitaText.RBZ_UmlueftungZwischenVerbraucher());
            if (!sammelleitungsAnschlussXPosition.HasValue)
            {
                return null;
            }

            // Splits the room's top and bottom side connections into vent-layer stacks and stacks
            // on this strategy's layer.
            var ltBottomConnections = cntRoom.CntBottomSideConnections.Where(b => b.Layer == BelüftungsVentilLayer).ToArray();
            var abwasserBottomConnections = cntRoom.CntBottomSideConnections.Where(b => b.Layer == StrategyLayer).ToArray();
            var ltTopConnections = cntRoom.CntTopSideConnections.Where(b => b.Layer == BelüftungsVentilLayer).ToArray();
            var swTopConnections = cntRoom.CntTopSideConnections.Where(b => b.Layer == StrategyLayer).ToArray();

            CntSideConnection anbindeStrang = null;
            var lüftungsart = LüftungsArt.None;
            double? distanceFromSammelleitungsAnschlussXPosition = null;

            // A wastewater stack counts only if a top connection lines up vertically with a bottom
            // one within EqualPoint; the closest to the target X is chosen.
            var swTopConnection = swTopConnections
                .Where(c => abwasserBottomConnections.Any(b => (Math.Abs(b.Position.X - c.Position.X)) < CntBase.PointTolerance.EqualPoint))
                .OrderBy(s => Math.Abs(s.Position.X - sammelleitungsAnschlussXPosition.Value))
                .FirstOrDefault();

            // Candidates are tried in a fixed order, and each later one replaces anbindeStrang
            // only when strictly nearer, so the order decides ties.
            var swSideConnection = TryGetNearestLüftungsAnbindeStrang(swTopConnection, LüftungsArt.Umlüftung, sammelleitungsAnschlussXPosition.Value, ref distanceFromSammelleitungsAnschlussXPosition, ref lüftungsart);
            if (swSideConnection != null)
            {
                anbindeStrang = swSideConnection;
            }

            var ltTopConnection = ltTopConnections
                .Where(c => ltBottomConnections.Any(b => (Math.Abs(b.Position.X - c.Position.X)) < CntBase.PointTolerance.EqualPoint))
                .OrderBy(s => Math.Abs(s.Position.X - sammelleitungsAnschlussXPosition.Value))
                .FirstOrDefault();
            // A vent stack running through the room vertically gives indirect secondary venting.
            var ltSideConnection = TryGetNearestLüftungsAnbindeStrang(ltTopConnection, LüftungsArt.IndirekteNebenlüftung, sammelleitungsAnschlussXPosition.Value, ref distanceFromSammelleitungsAnschlussXPosition, ref lüftungsart);
            if (ltSideConnection != null)
            {
                anbindeStrang = ltSideConnection;
            }

            // A vent-layer top connection above a wastewater bottom connection is also treated as
            // indirect secondary venting.
            var ltTopConnectionAbwasser = ltTopConnections
                .Where(c => abwasserBottomConnections.Any(b => (Math.Abs(b.Position.X - c.Position.X)) < CntBase.PointTolerance.EqualPoint))
                .OrderBy(s => Math.Abs(s.Position.X - sammelleitungsAnschlussXPosition.Value))
                .FirstOrDefault();
            var ltSideConnectionAbwasser = TryGetNearestLüftungsAnbindeStrang(ltTopConnectionAbwasser, LüftungsArt.IndirekteNebenlüftung, sammelleitungsAnschlussXPosition.Value, ref distanceFromSammelleitungsAnschlussXPosition, ref lüftungsart);
            if (ltSideConnectionAbwasser != null)
            {
                anbindeStrang = ltSideConnectionAbwasser;
            }

            if (abwasserBottomConnections.Length == 1 && swTopConnections.Length == 1)
            {
                // Abwasseranschluss getrennt
                var swBottomConnectionSeparated = abwasserBottomConnections
                    .SingleOrDefault(c => swTopConnections.Any(b => (Math.Abs(b.Position.X - c.Position.X)) > CntBase.PointTolerance.EqualPoint));

                // With one bottom and one top wastewater connection at different X, the bottom one
                // is a further loop-vent candidate; if both share X, SingleOrDefault yields null
                // and nothing changes.
                var swSideConnectionSeparated = TryGetNearestLüftungsAnbindeStrang(swBottomConnectionSeparated, LüftungsArt.Umlüftung, sammelleitungsAnschlussXPosition.Value, ref distanceFromSammelleitungsAnschlussXPosition, ref lüftungsart);
                if (swSideConnectionSeparated != null)
                {
                    anbindeStrang = swSideConnectionSeparated;
                }
            }

            // Same check for a vent stack whose bottom and top connections are offset.
            if (ltBottomConnections.Length == 1 && ltTopConnections.Length == 1)
            {
                // Belüftungsanschluss getrennt
                var ltBottomConnectionSeparated = ltBottomConnections
                    .SingleOrDefault(c => ltTopConnections.Any(b => (Math.Abs(b.Position.X - c.Position.X)) > CntBase.PointTolerance.EqualPoint));

                var ltSideConnectionSeparated = TryGetNearestLüftungsAnbindeStrang(ltBottomConnectionSeparated, LüftungsArt.IndirekteNebenlüftung, sammelleitungsAnschlussXPosition.Value, ref distanceFromSammelleitungsAnschlussXPosition, ref lüftungsart);
                if (ltSideConnectionSeparated != null)
                {
                    anbindeStrang = ltSideConnectionSeparated;
                }
            }

            // Direkte Verbindung
            if (abwasserBottomConnections.Length == 1 && ltTopConnections.Length == 1 && swTopConnections.Length < 2 && swTopConnections.Any())
            {
                // Needs one wastewater bottom connection, one vent top connection and exactly one
                // wastewater top connection; the check then requires the wastewater bottom and top
                // to be horizontally offset.
                if (Math.Abs(abwasserBottomConnections.First().Position.X - swTopConnections.First().Position.X) > CntBase.Tolerance)
                {
                    // nur wenn nicht senkrecht
                    var abwasserBottomConnectionDirect = abwasserBottomConnections
                        .SingleOrDefault(c => ltTopConnections.Any(b => (Math.Abs(b.Position.X - c.Position.X)) > CntBase.PointTolerance.EqualPoint));

                    // The wastewater bottom connection is taken as an indirect secondary venting
                    // candidate when it is offset from the vent top.
                    var ltSideConnectionDirect = TryGetNearestLüftungsAnbindeStrang(abwasserBottomConnectionDirect, LüftungsArt.IndirekteNebenlüftung, sammelleitungsAnschlussXPosition.Value, ref distanceFromSammelleitungsAnschlussXPosition, ref lüftungsart);
                    if (ltSideConnectionDirect != null)
                    {
                        anbindeStrang = ltSideConnectionDirect;
                    }
                }
            }

            // No candidate in the room means no loop vent, without a message.
            if (anbindeStrang == null)
            {
                return null;
            }


            // Positive when the target X is right of the chosen stack; the sign later sets the run
            // direction.
            var horizontalDistance = sammelleitungsAnschlussXPosition.Value - anbindeStrang.Position.X;

            // The run needs room for the starting bevel and both ending bevels, hence three bevel
            // lengths.
            if (Math.Abs(horizontalDistance) < 3 * variableFaseLength)
            {
                Messages.Add(new RbzMessage("Umlüftung wegen zu geringem horizontalen Abstand nicht konstruierbar", unconnectedComponentConnections.Last().ParentCntComponent.Handle));
                return null;
            }

            // Sets where the path leaves the stack. After the first bevel of variableFaseLength,
            // both cases reach exactly umlüftungConnectionHeight: indirect starts above it and
            // bevels down, loop vent starts below it and bevels up.
            var umlüftungsVentilPositionY = 0d;
            var factorRightDown = 0;

            if (lüftungsart == LüftungsArt.IndirekteNebenlüftung)
            {
                umlüftungsVentilPositionY = umlüftungConnectionHeight + variableFaseLength;
                factorRightDown = -1;
            }
            else
            {
                umlüftungsVentilPositionY = umlüftungConnectionHeight - variableFaseLength;
                factorRightDown = 1;
            }

            // The path starts on the stack's X on the vent layer, without a symbol.
            var belüftungsventilPointPosition = new Point3d(anbindeStrang.Position.X, umlüftungsVentilPositionY, 0);
            var connectionBasePoint = new CntPathPoint(belüftungsventilPointPosition, BelüftungsVentilLayer, null, null);
            // Example: target X 2.5, stack X 1.0 gives distance 1.5, factor +1, so the path runs
            // toward +X.
            var factorNearFar = horizontalDistance > 0 ? 1 : -1;

            // Chain: bevel off the stack, horizontal run to one FaseLength before the target,
            // bevel down onto the target X, vertical drop to one FaseLength above the collector.
            var connectionMiddlePoint = connectionBasePoint
                .LinkMovedBy(factorNearFar * variableFaseLength, factorRightDown * variableFaseLength)
                .LinkHorizontalMovedTo(sammelleitungsAnschlussXPosition.Value - factorNearFar * FaseLength)
                .LinkMovedBy(factorNearFar * FaseLength, -FaseLength)
                .LinkVerticalMovedTo(shortestVerticalDistance + FaseLength);
            // Final bevel toward the drain side marks the stop point at collector height, as in
            // the vent-valve path.
            var factor = flowDirection == CntDirection.Left ? 1 : -1;
            connectionMiddlePoint.LinkMovedBy(FaseLength * factor, -FaseLength).IsStopPoint = true;
            return connectionBasePoint;
        }
    }
}
