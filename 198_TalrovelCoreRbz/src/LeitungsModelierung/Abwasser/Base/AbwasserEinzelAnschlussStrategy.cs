/*
 * Builds, as chains of linked path points, the pipe routes that join individual fixture
 * connections to a wastewater stack from its left and its right side, plus one optional venting
 * route per side. For each unconnected component connection, the route drops vertically and then
 * runs a 45-degree fase toward the stack, ending at the collection-line height above the room
 * bottom. After that, BelüftungsTyp decides whether a route to a ventilation valve or an Umlüftung
 * route to a nearby stack is added. Problems are reported as RbzMessage entries in the shared
 * Messages list instead of exceptions. GetLeftEinzelAnschlussPaths reports through its out flag
 * whether it added an Umlüftung, and GetRightEinzelAnschlussPaths takes that flag to double the
 * fase of its own Umlüftung.
 */
namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Base
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.DomainTypes.Globalization;
    using Talrovel.Core.Rbz.Configuration;
    using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
    using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
    using Talrovel.Messages.Contracts;
    using Talrovel.Messages.Services;
    
    using Teigha.Geometry;
    using Point3d = Teigha.Geometry.Point3d;

    /// <summary>
    /// Base EinzelAnschluss-Strategy that handles Belüftung, Umlüftung and IndirekteNebenlüftung.
    /// </summary>
    public abstract class AbwasserEinzelAnschlussStrategy
        : EinzelAnschlussStrategyBase
    {
        /// <summary>
        /// Symbol name given to the valve path point, so that the valve symbol is placed at the top
        /// of the valve route.
        /// </summary>
        private const string BelüftungsVentilSymbol = "BELUEFTUNGSVENTIL";
        /// <summary>
        /// Layer used for valve routes, for the Umlüftung start point, and for matching room side
        /// connections that belong to vent stacks.
        /// </summary>
        private const string BelüftungsVentilLayer = "DEND_LT";
    
        /// <summary>
        /// Chooses how the Umlüftung route starts at the chosen stack: Umlüftung starts one fase
        /// below the Umlüftung height and rises to it, IndirekteNebenlüftung starts one fase above
        /// and falls to it; None is only the initial value.
        /// </summary>
        public enum LüftungsArt
        {
            None,
            Umlüftung,
            IndirekteNebenlüftung
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AbwasserEinzelAnschlussStrategy"/> class.
        /// </summary>
        /// <param name="rbzConfig">The <see cref="RbzConfig"/>.</param>
        /// <param name="gewerklayerId">The gewerk layer id.</param>
        /// <param name="messages">The result messages of the engineering.</param>
        protected AbwasserEinzelAnschlussStrategy(RbzConfig rbzConfig, string gewerklayerId, List<RbzMessage> messages)
            : base(rbzConfig, messages)
        {
            // Config values are in centimeters: dividing by 100 gives the coordinate unit used
            // here, and error messages multiply by 100 again to show centimeters (for example 20
            // cm becomes 0.2).
            this.SammelAnschlussHeight = rbzConfig.Abwasser.Leitungsführung.SammelAnschlussHeightSw / 100d;
            this.FaseLength = rbzConfig.Abwasser.Allgemein.FaseLength / 100d;
            this.BelüftungsventilConnectionHeight = rbzConfig.Abwasser.Belüftung.BelüftungsventilConnectionHeight / 100d;
            this.BelüftungsTyp = rbzConfig.Abwasser.Belüftung.BelüftungsTyp;
            this.DirekteNebenlüftung = rbzConfig.Abwasser.Belüftung.DirekteNebenlüftung;
            this.BelüftungsventilMinRange = rbzConfig.Abwasser.Belüftung.BelüftungsventilMinRange / 100d;
            this.UmlüftungConnectionHeight = rbzConfig.Abwasser.Belüftung.UmlüftungConnectionHeight / 100d;
        }

        /// <summary>
        /// Gets the Belüftungs <see cref="Configuration.BelüftungsTyp"/>.
        /// </summary>
        public BelüftungsTyp BelüftungsTyp { get; }
        
        /// <summary>
        /// Gets a value indicating whether to prefer a direct connection via the sewer trap - a branch after the sewer tap (false) or 
        /// to conntect via direct branch after a sewer trap (true). 
        /// </summary>
        public bool DirekteNebenlüftung { get; }

        /// <summary>
        /// Gets the fase length.
        /// </summary>
        /// <value>
        /// The fase length.
        /// </value>
        public double FaseLength { get; }

        /// <summary>
        /// Gets the minimal range for a <see cref="BelüftungsTyp.Belüftungsventil"/>.
        /// </summary>
        public double BelüftungsventilMinRange { get; }

        /// <summary>
        /// Gets the Belüftungsventil's connection height.
        /// </summary>
        /// <value>
        /// The Belüftungsventil's connection height.
        /// </value>
        public double BelüftungsventilConnectionHeight { get; }

        /// <summary>
        /// Gets the default sammel anschluss height.
        /// If SammelAnschlussHeight have to be calculated then this property must be hidden or overrided via public new property.
        /// </summary>
        /// <value>
        /// The sammel anschluss height.
        /// </value>
        public virtual double SammelAnschlussHeight { get; }

        /// <summary>
        /// Gets a value indicating whether umlüftungs are allowed for the current <see cref="EinzelAnschlussStrategyBase.StrategyLayer"/>.
        /// </summary>
        public virtual bool AllowUmlüftung => true;

        /// <summary>
        /// Gets the Umlüftung connection height.
        /// </summary>
        public double UmlüftungConnectionHeight { get; }
    
        /// <summary>
        /// Accepts every connection, whatever its height relative to the room bottom.
        /// </summary>
        public override bool IsMatchingComponentConnection(CntComponentConnection componentConnection, double bottomYposition)
        {
            return true;
        }

        /// <summary>
        /// Builds the left-side routes; the out flag is true only if an Umlüftung route was built
        /// and it lies fully inside the room's processing bounding box.
        /// </summary>
        public override List<CntPathPoint> GetLeftEinzelAnschlussPaths(
            SideConnectionInfo sideConnectionInfo, double bottomYposition, string layer, CntRoom cntRoom, out bool hasUmlüftungsConnectionPath)
        {
            hasUmlüftungsConnectionPath = false;
            var leftPaths = new List<CntPathPoint>();

            // Only connections not yet marked connected are used; an empty result returns an empty
            // list before any venting route is tried.
            var unconnectedComponentConnections = this.GetUnconnectedComponentConnections(
                sideConnectionInfo.CntLeftComponentConnections,
                bottomYposition,
                layer);

            if (!unconnectedComponentConnections.Any())
            {
                return leftPaths;
            }


            // Bauteil-Anschlüsse nach links
            var strangPosition = sideConnectionInfo.CntSideConnection.Position;
            var strangLayer = sideConnectionInfo.CntSideConnection.Layer;

            foreach (var unconnectedComponentConnection in unconnectedComponentConnections)
            {
                // Each call may add a route and marks the connection as connected, even when
                // validation then removes the route again.
                this.AddEinzelAnschlussConnectionPath(bottomYposition, layer, unconnectedComponentConnection, leftPaths, strangPosition, CntDirection.Left);
            }

            CntPathPoint connectionPath = null;
            // A valve route is tried whenever that type is configured; an Umlüftung route is tried
            // only for ÜberDach and only when AllowUmlüftung is true for this strategy.
            if (this.BelüftungsTyp == BelüftungsTyp.Belüftungsventil)
            {
                connectionPath = this.AddBelüftungsVentilConnectionPath(bottomYposition, unconnectedComponentConnections, CntDirection.Left);
            }
            else if (this.BelüftungsTyp == BelüftungsTyp.ÜberDach && this.AllowUmlüftung)
            {
                connectionPath = this.AddUmlüftungsConnectionPath(bottomYposition, unconnectedComponentConnections, cntRoom, CntDirection.Left, this.FaseLength);
            
                // The flag is cleared again below when the path is rejected at the room boundary.
                if (connectionPath != null)
                {
                    hasUmlüftungsConnectionPath = true;
                }
            }

            if (connectionPath != null)
            {
                // GetAllPositions covers the whole linked chain, so a single point outside the
                // room rejects the entire venting route; the component routes already added stay
                // in the list.
                if (connectionPath.GetAllPositions().Any(p => !cntRoom.ProcessingBoundingBox.IsPointInside(p)))
                {
                    this.Messages.Add(new RbzMessage(DitaTextFactory.RBZ_UmlueftungRaumgrenze(), sideConnectionInfo.CntSideConnection.LineHandle, MessageLevel.Error));
                    hasUmlüftungsConnectionPath = false;
                }
                else
                {
                    leftPaths.Add(connectionPath);
                }
            }

            return leftPaths;
        }

        /// <summary>
        /// Mirrors the left side but returns no flag; a left-side Umlüftung only widens the fase
        /// used here.
        /// </summary>
        public override List<CntPathPoint> GetRightEinzelAnschlussPaths(SideConnectionInfo sideConnectionInfo, double bottomYposition, string layer, CntRoom cntRoom, bool hasLeftUmlüftungsConnectionPath)
        {
            var rightPaths = new List<CntPathPoint>();

            var unconnectedComponentConnections = this.GetUnconnectedComponentConnections(
                sideConnectionInfo.CntRightComponentConnections,
                bottomYposition,
                layer);

            if (!unconnectedComponentConnections.Any())
            {
                return rightPaths;
            }

            CntPathPoint connectionPath = null;

            // Bauteil-Anschlüsse nach rechts
            var strangPosition = sideConnectionInfo.CntSideConnection.Position;
            var strangLayer = sideConnectionInfo.CntSideConnection.Layer;

            foreach (var unconnectedComponentConnection in unconnectedComponentConnections)
            {
                this.AddEinzelAnschlussConnectionPath(bottomYposition, layer, unconnectedComponentConnection, rightPaths, strangPosition, CntDirection.Right);
            }

            if (this.BelüftungsTyp == BelüftungsTyp.Belüftungsventil)
            {
                connectionPath = this.AddBelüftungsVentilConnectionPath(bottomYposition, unconnectedComponentConnections, CntDirection.Right);
            }
            else if (this.BelüftungsTyp == BelüftungsTyp.ÜberDach && this.AllowUmlüftung)
            {
                // With a left Umlüftung present, the right one uses a doubled fase, for example
                // 0.05 becomes 0.1, which also doubles the spacing that
                // AddUmlüftungsConnectionPath demands.
                var variableFaseLength = hasLeftUmlüftungsConnectionPath ? this.FaseLength * 2 : this.FaseLength;
                connectionPath = this.AddUmlüftungsConnectionPath(bottomYposition, unconnectedComponentConnections, cntRoom, CntDirection.Right, variableFaseLength);
            }

            if (connectionPath != null)
            {
                // Same room-boundary rule as the left side: an error message is logged and the
                // venting route is dropped.
                if (connectionPath.GetAllPositions().Any(p => !cntRoom.ProcessingBoundingBox.IsPointInside(p)))
                {
                    this.Messages.Add(new RbzMessage(DitaTextFactory.RBZ_UmlueftungRaumgrenze(), sideConnectionInfo.CntSideConnection.LineHandle, MessageLevel.Error));
                }
                else
                {
                    rightPaths.Add(connectionPath);
                }
            }

            return rightPaths;
        }

        /// <summary>
        /// Builds a route of up to three points: the component connection, an optional vertical
        /// drop to the fase start, and a 45-degree fase toward the stack. When a rule fails, the
        /// route is removed from the list again and an error is logged.
        /// </summary>
        private void AddEinzelAnschlussConnectionPath(
            double bottomYposition,
            string layer,
            CntComponentConnection bauteilConnection,
            List<CntPathPoint> connectionPaths,
            Point3d strangPosition,
            CntDirection direction)
        {
            // The route starts at the component connection on the given layer, with no symbol.
            var connectionPath = new CntPathPoint(bauteilConnection.Position, layer, null, null, 0);
            connectionPaths.Add(connectionPath);
            bauteilConnection.IsConnected = true;

            // Height where the vertical drop ends and the fase begins; the fase then ends exactly
            // at SammelAnschlussHeight above the room bottom.
            double faseBottomOffset = this.SammelAnschlussHeight + bottomYposition + this.FaseLength;
            CntPathPoint bauteilAnschlussPoint;
            // When the connection already sits at the fase start within tolerance, no vertical
            // segment is added.
            if (Math.Abs(faseBottomOffset - connectionPath.Position.Y) < CntBase.Tolerance)
            {
                bauteilAnschlussPoint = connectionPath;
            }
            else
            {
                // A connection at or below the fase start cannot drop to it; the message shows
                // SammelAnschlussHeight in centimeters, for example 0.2 becomes "20 cm".
                if (faseBottomOffset >= connectionPath.Position.Y)
                {
                    var minDistance = Math.Round(this.SammelAnschlussHeight * 100, 0);
                    this.Messages.Add(new RbzMessage(DitaTextFactory.RBZ_BauteilAnschlussleitungHoehe(Länge.FromCm(minDistance).GetGlobalDisplayStringInCm()), bauteilConnection.ParentCntComponent.Handle, MessageLevel.Error));

                    connectionPaths.Remove(connectionPath);
                    return;
                }

                // Adds a vertical segment down to the fase start and continues from its end.
                bauteilAnschlussPoint = connectionPath.LinkVerticalMovedTo(faseBottomOffset, false);
            }

            // Right means the component lies to the right of the stack, so its fase runs toward
            // smaller X.
            if (direction == CntDirection.Right)
            {
                // The fase end must stay strictly right of the stack position; landing on it
                // within tolerance also fails.
                if (bauteilAnschlussPoint.Position.X - this.FaseLength < strangPosition.X
                    || Math.Abs((bauteilAnschlussPoint.Position.X - this.FaseLength) - strangPosition.X) < CntBase.Tolerance)
                {
                    var faseLength = Math.Round(this.FaseLength * 100, 0);
                    this.Messages.Add(new RbzMessage(DitaTextFactory.RBZ_BauteilAnschlussFase(Länge.FromCm(faseLength).GetGlobalDisplayStringInCm()), bauteilConnection.ParentCntComponent.Handle, MessageLevel.Error));

                    connectionPaths.Remove(connectionPath);
                    return;
                }

                // Example: bottom 0, SammelAnschlussHeight 0.2, FaseLength 0.05, connection at
                // (3.0, 0.6) gives the drop (3.0, 0.25) and the fase end (2.95, 0.2).
                bauteilAnschlussPoint.LinkMovedBy(-this.FaseLength, -this.FaseLength);
            }
            else if (direction == CntDirection.Left)
            {
                // Mirror of the right case: the fase end must stay strictly left of the stack.
                if (bauteilAnschlussPoint.Position.X + this.FaseLength > strangPosition.X
                    || Math.Abs((bauteilAnschlussPoint.Position.X + this.FaseLength) - strangPosition.X) < CntBase.Tolerance)
                {
                    // Like the right branch, this branch passes a formatted length string.
                    var faseLength = Math.Round(this.FaseLength * 100, 0);
                    this.Messages.Add(new RbzMessage(DitaTextFactory.RBZ_BauteilAnschlussFase(Länge.FromCm(faseLength).GetGlobalDisplayStringInCm()), bauteilConnection.ParentCntComponent.Handle, MessageLevel.Error));

                    connectionPaths.Remove(connectionPath);
                    return;
                }

                // Fase toward larger X, ending one FaseLength lower at the collection-line height.
                bauteilAnschlussPoint.LinkMovedBy(this.FaseLength, -this.FaseLength);
            }
        }

        /// <summary>
        /// Returns the X midway between the facing symbol edges of the first two connections in
        /// list order, or null when there are fewer than two connections, when the direction is
        /// neither Left nor Right, or when the gap is too small.
        /// </summary>
        private double? TryGetMiddleXpositionOfLastComponentConnections(
            List<CntComponentConnection> unconnectedComponentConnections,
            double minRange,
            CntDirection flowDirection,
            DitaText ditaText)
        {
            // Fewer than two connections leave no space between fixtures, so null is returned
            // without a message.
            if (unconnectedComponentConnections.Count < 2)
            {
                return null;
            }

            var firstBauteilConnection = unconnectedComponentConnections.First();
            var secondBauteilConnection = unconnectedComponentConnections[1];

            double firstMaxXpos;
            double secondMinXpos;

            // Left uses the first symbol's right edge and the second symbol's left edge.
            if (flowDirection == CntDirection.Left)
            {
                firstMaxXpos = firstBauteilConnection.SymbolBoundingBox.MaxXPos;
                secondMinXpos = secondBauteilConnection.SymbolBoundingBox.MinXPos;
            }
            else if (flowDirection == CntDirection.Right)
            {
                // Right uses the opposite edges: the first symbol's left edge and the second
                // symbol's right edge.
                firstMaxXpos = firstBauteilConnection.SymbolBoundingBox.MinXPos;
                secondMinXpos = secondBauteilConnection.SymbolBoundingBox.MaxXPos;
            }
            else
            {
                return null;
            }

            // The absolute gap must be at least minRange; a smaller gap logs the given text
            // against the first component.
            if (Math.Abs(firstMaxXpos - secondMinXpos) < minRange)
            {
                this.Messages.Add(new RbzMessage(ditaText, firstBauteilConnection.ParentCntComponent.Handle, MessageLevel.Error));
                return null;
            }

            // Equivalent to the average of the two edges; for example edges 1.2 and 2.0 give 1.6.
            var xOffsetMiddle = ((firstMaxXpos - secondMinXpos) / 2) + secondMinXpos;
            return xOffsetMiddle;
        }
        
        /// <summary>
        /// Builds a valve route from the valve point straight down and then along a fase to the
        /// collection-line height, and returns its first point, the valve, or null after logging a
        /// reason.
        /// </summary>
        private CntPathPoint AddBelüftungsVentilConnectionPath(
            double bottomYposition,
            List<CntComponentConnection> unconnectedComponentConnections,
            CntDirection flowDirection)
        {
            if (!unconnectedComponentConnections.Any())
            {
                return null;
            }

            // The valve height must be at least one FaseLength.
            if (this.BelüftungsventilConnectionHeight < this.FaseLength)
            {
                this.Messages.Add(new RbzMessage(DitaTextFactory.RBZ_FaseBelueftungsVentil(), unconnectedComponentConnections.Last().ParentCntComponent.Handle, MessageLevel.Error));
                return null;
            }

            // The valve sits in the gap between the first two connections, which must be at least
            // BelüftungsventilMinRange wide.
            var xOffsetMiddle = this.TryGetMiddleXpositionOfLastComponentConnections(
                unconnectedComponentConnections,
                this.BelüftungsventilMinRange,
                flowDirection,
                DitaTextFactory.RBZ_BeluefungsventilZwischenVerbraucher());

            if (xOffsetMiddle == null)
            {
                return null;
            }

            // The valve point carries the valve symbol and layer; its height is measured from the
            // room bottom.
            var belüftungsVentilYposition = bottomYposition + this.BelüftungsventilConnectionHeight;
            var belüftungsVentilPosition = new Point3d(xOffsetMiddle.Value, belüftungsVentilYposition, 0);
            var belüftungsVentilLayer = BelüftungsVentilLayer;
            var belüftungsVentilPath = new CntPathPoint(belüftungsVentilPosition, belüftungsVentilLayer, BelüftungsVentilSymbol, null, 0);

            // Drops to the same fase start height that the component routes use.
            var topOffset = belüftungsVentilPath.LinkVerticalMovedTo(this.SammelAnschlussHeight + bottomYposition + this.FaseLength, false);

            // Left-side routes run toward larger X and right-side routes toward smaller X,
            // matching the component fases.
            var dir = (flowDirection == CntDirection.Left) ? 1 : -1;
            var stopPoint = topOffset.LinkMovedBy(this.FaseLength * dir, -this.FaseLength);
            // Example: bottom 0, height 0.8, SammelAnschlussHeight 0.2, FaseLength 0.05, midpoint
            // 1.6, Left gives (1.6, 0.8), (1.6, 0.25) and the stop point (1.65, 0.2).
            stopPoint.IsStopPoint = true;

            // Returning the head of the chain lets callers test every linked position against the
            // room bounds.
            return belüftungsVentilPath;
        }

        /// <summary>
        /// Running selection of the nearest candidate stack: it returns the candidate and updates
        /// both ref values only when the candidate is non-null and strictly closer in X than the
        /// best so far, otherwise it returns null and leaves the refs untouched.
        /// </summary>
        private CntSideConnection TryGetNearestLüftungsAnbindeStrang(
            CntSideConnection sideConnection,
            LüftungsArt sideConnectionLüftungsart,
            double sammelleitungsAnschlussXPosition,
            ref double? minDistanceFromSammelleitungsAnschlussXPosition,
            ref LüftungsArt lüftungsart)
        {
            if (sideConnection != null)
            {
                var distance = Math.Abs(sammelleitungsAnschlussXPosition - sideConnection.Position.X);
                var isNearest = false;

                // Ties keep the earlier candidate, so the order of the calls in
                // AddUmlüftungsConnectionPath decides equal distances.
                if (minDistanceFromSammelleitungsAnschlussXPosition.HasValue)
                {
                    if (distance < minDistanceFromSammelleitungsAnschlussXPosition)
                    {
                        isNearest = true;
                    }
                }
                else
                {
                    isNearest = true;
                }

                // The distance is stored so that later candidates must beat it.
                if (isNearest)
                {
                    lüftungsart = sideConnectionLüftungsart;
                    minDistanceFromSammelleitungsAnschlussXPosition = distance;
                    return sideConnection;
                }
            }

            return null;
        }
        
        /// <summary>
        /// Builds an Umlüftung route that starts at the nearest suitable stack, runs horizontally
        /// at the Umlüftung height to the midpoint between the first two fixtures, then drops to
        /// the collection-line height. It returns the head of the chain, or null when any rule
        /// fails or when no stack is found.
        /// </summary>
        private CntPathPoint AddUmlüftungsConnectionPath(
            double bottomYposition,
            List<CntComponentConnection> unconnectedComponentConnections,
            CntRoom cntRoom,
            CntDirection flowDirection,
            double variableFaseLength)
        {
            if (!unconnectedComponentConnections.Any())
            {
                return null;
            }

            // Both heights are measured from the room bottom: umlüftungYposition is the horizontal
            // run and bauteilAnschluss is the collection-line height.
            var umlüftungYposition = this.UmlüftungConnectionHeight + bottomYposition;
            var bauteilAnschluss = this.SammelAnschlussHeight + bottomYposition;
            // The vertical gap must be at least three variable fases; for example 0.5 and 0.2 give
            // 0.3, which passes with a fase of 0.05 and, because the test is strict, also with a
            // doubled fase of 0.1.
            if (Math.Abs(umlüftungYposition - bauteilAnschluss) < (3 * variableFaseLength))
            {
                this.Messages.Add(new RbzMessage(DitaTextFactory.RBZ_UmlueftungAbstand(), unconnectedComponentConnections.Last().ParentCntComponent.Handle, MessageLevel.Error));
                return null;
            }

            // Reuses the valve minimum range for the gap between fixtures, but reports the
            // Umlüftung-specific text.
            var sammelleitungsAnschlussXPosition = this.TryGetMiddleXpositionOfLastComponentConnections(
                unconnectedComponentConnections,
                this.BelüftungsventilMinRange,
                flowDirection,
                DitaTextFactory.RBZ_UmlueftungZwischenVerbraucher());

            if (sammelleitungsAnschlussXPosition == null)
            {
                return null;
            }

            // The room's side connections are split by layer: vent stacks on the valve layer and
            // wastewater stacks on the strategy layer, each at the bottom and at the top.
            var ltBottomConnections = cntRoom.CntBottomSideConnections.Where(b => b.Layer == BelüftungsVentilLayer).ToArray();
            var abwasserBottomConnections = cntRoom.CntBottomSideConnections.Where(b => b.Layer == this.StrategyLayer).ToArray();
            var ltTopConnections = cntRoom.CntTopSideConnections.Where(b => b.Layer == BelüftungsVentilLayer).ToArray();
            var swTopConnections = cntRoom.CntTopSideConnections.Where(b => b.Layer == this.StrategyLayer).ToArray();

            CntSideConnection connection = null;
            LüftungsArt conntectionLüftungsart = LüftungsArt.None;
            double? currentMinDistanceFromSammelleitungsAnschlussXPosition = null;

            // First candidate: the wastewater top connection closest to the midpoint that has a
            // wastewater bottom connection at the same X, meaning a stack passing through the
            // room, treated as Umlüftung.
            var nearestLüftungsAnbindeStrang =
                swTopConnections
                    .Where(c => abwasserBottomConnections.Any(b => Math.Abs(b.Position.X - c.Position.X) < CntBase.PointTolerance.EqualPoint))
                    .OrderBy(s => Math.Abs(s.Position.X - sammelleitungsAnschlussXPosition.Value))
                    .FirstOrDefault();
            // Because the current minimum is null at this point, any non-null candidate is
            // accepted here.
            var tempConnection1 = this.TryGetNearestLüftungsAnbindeStrang(
                nearestLüftungsAnbindeStrang,
                LüftungsArt.Umlüftung,
                sammelleitungsAnschlussXPosition.Value,
                ref currentMinDistanceFromSammelleitungsAnschlussXPosition,
                ref conntectionLüftungsart);

            if (tempConnection1 != null)
            {
                connection = tempConnection1;
            }

            // Second candidate: a vent stack that passes through, with top and bottom on the vent
            // layer, treated as IndirekteNebenlüftung.
            var nearestLüftungsAnbindeStrang1 =
                ltTopConnections
                    .Where(c => ltBottomConnections.Any(b => Math.Abs(b.Position.X - c.Position.X) < CntBase.PointTolerance.EqualPoint))
                    .OrderBy(s => Math.Abs(s.Position.X - sammelleitungsAnschlussXPosition.Value))
                    .FirstOrDefault();
            var tempConnection2 = this.TryGetNearestLüftungsAnbindeStrang(
                nearestLüftungsAnbindeStrang1,
                LüftungsArt.IndirekteNebenlüftung,
                sammelleitungsAnschlussXPosition.Value,
                ref currentMinDistanceFromSammelleitungsAnschlussXPosition,
                ref conntectionLüftungsart);

            if (tempConnection2 != null)
            {
                connection = tempConnection2;
            }

            // Third candidate: a vent top connection that lies above a wastewater bottom
            // connection, also treated as IndirekteNebenlüftung.
            var nearestLüftungsAnbindeStrang2 =
                ltTopConnections
                    .Where(c => abwasserBottomConnections.Any(b => Math.Abs(b.Position.X - c.Position.X) < CntBase.PointTolerance.EqualPoint))
                    .OrderBy(s => Math.Abs(s.Position.X - sammelleitungsAnschlussXPosition.Value))
                    .FirstOrDefault();
            var tempConnection3 = this.TryGetNearestLüftungsAnbindeStrang(
                nearestLüftungsAnbindeStrang2,
                LüftungsArt.IndirekteNebenlüftung,
                sammelleitungsAnschlussXPosition.Value,
                ref currentMinDistanceFromSammelleitungsAnschlussXPosition,
                ref conntectionLüftungsart);

            if (tempConnection3 != null)
            {
                connection = tempConnection3;
            }

            // With exactly one wastewater bottom and one top, the bottom one becomes a candidate
            // only if their X positions differ.
            if (abwasserBottomConnections.Length == 1 && swTopConnections.Length == 1)
            {
                var lüftungsAnbindeStrang3 = abwasserBottomConnections
                    .SingleOrDefault(c => swTopConnections.Any(b => Math.Abs(b.Position.X - c.Position.X) > CntBase.PointTolerance.EqualPoint));
                var tempConnection4 = this.TryGetNearestLüftungsAnbindeStrang(
                    lüftungsAnbindeStrang3,
                    LüftungsArt.Umlüftung,
                    sammelleitungsAnschlussXPosition.Value,
                    ref currentMinDistanceFromSammelleitungsAnschlussXPosition,
                    ref conntectionLüftungsart);

                if (tempConnection4 != null)
                {
                    connection = tempConnection4;
                }
            }

            // The same rule for a single vent bottom and top pair at different X.
            if (ltBottomConnections.Length == 1 && ltTopConnections.Length == 1)
            {
                var lüftungsAnbindeStrang4 = ltBottomConnections
                    .SingleOrDefault(c => ltTopConnections.Any(b => Math.Abs(b.Position.X - c.Position.X) > CntBase.PointTolerance.EqualPoint));
                var tempConnection6 = this.TryGetNearestLüftungsAnbindeStrang(
                    lüftungsAnbindeStrang4,
                    LüftungsArt.IndirekteNebenlüftung,
                    sammelleitungsAnschlussXPosition.Value,
                    ref currentMinDistanceFromSammelleitungsAnschlussXPosition,
                    ref conntectionLüftungsart);

                if (tempConnection6 != null)
                {
                    connection = tempConnection6;
                }
            }

            // Requires exactly one wastewater top connection as well as the single wastewater
            // bottom and vent top connections.
            if (abwasserBottomConnections.Length == 1 && ltTopConnections.Length == 1 && swTopConnections.Length < 2 && swTopConnections.Any())
            {
                // This test uses CntBase.Tolerance; the other X comparisons in this method use
                // PointTolerance.EqualPoint.
                if (Math.Abs(abwasserBottomConnections.First().Position.X - swTopConnections.First().Position.X) > CntBase.Tolerance)
                {
                    var lüftungsAnbindeStrang5 = abwasserBottomConnections
                        .SingleOrDefault(c => ltTopConnections.Any(b => Math.Abs(b.Position.X - c.Position.X) > CntBase.PointTolerance.EqualPoint));
                    var tempConnection5 = this.TryGetNearestLüftungsAnbindeStrang(
                        lüftungsAnbindeStrang5,
                        LüftungsArt.IndirekteNebenlüftung,
                        sammelleitungsAnschlussXPosition.Value,
                        ref currentMinDistanceFromSammelleitungsAnschlussXPosition,
                        ref conntectionLüftungsart);

                    if (tempConnection5 != null)
                    {
                        connection = tempConnection5;
                    }
                }
            }

            // When no candidate stack exists, null is returned without a message.
            if (connection == null)
            {
                return null;
            }

            // Positive when the midpoint lies right of the chosen stack; the sign decides the
            // direction of the horizontal run.
            var offsetXdifference = sammelleitungsAnschlussXPosition.Value - connection.Position.X;

            // The horizontal run must also span at least three variable fases, or it cannot be
            // built and an error is logged.
            if (Math.Abs(offsetXdifference) < (3 * variableFaseLength))
            {
                this.Messages.Add(new RbzMessage("Umlüftung wegen zu geringem horizontalen Abstand nicht konstruierbar", unconnectedComponentConnections.Last().ParentCntComponent.Handle, MessageLevel.Error));
                return null;
            }

            double umlüftungConnectionYAxis;
            int connectionTypeLüftung;

            // Offsetting the start by one fase above or below means the first diagonal lands
            // exactly on umlüftungYposition in both cases.
            if (conntectionLüftungsart == LüftungsArt.IndirekteNebenlüftung)
            {
                umlüftungConnectionYAxis = umlüftungYposition + variableFaseLength;
                connectionTypeLüftung = -1;
            }
            else
            {
                umlüftungConnectionYAxis = umlüftungYposition - variableFaseLength;
                connectionTypeLüftung = 1;
            }
        
            var umlüftungsAnbindeStrangPosition = new Point3d(connection.Position.X, umlüftungConnectionYAxis, 0);
            var umlüftungsAnbindeStrangLayer = BelüftungsVentilLayer;
            var umlüftungsAnbindeStrang = new CntPathPoint(umlüftungsAnbindeStrangPosition, umlüftungsAnbindeStrangLayer, null, null, 0);
            // Determine offsetXdifference to know necessary length of x-axis
            var connectionType = (offsetXdifference > 0) ? 1 : -1;
            // First diagonal, sized by variableFaseLength, toward the midpoint.
            var nextPathPoint = umlüftungsAnbindeStrang.LinkMovedBy(connectionType * variableFaseLength, connectionTypeLüftung * variableFaseLength);

            // Determine correct direction for x-axis fase as we are communicating with Leitungsführung-engineering
            var flowDir = flowDirection == CntDirection.Left ? 1 : -1;

            // Later segments use the plain FaseLength. Example: stack X 0, midpoint 1.6, heights
            // 0.5 and 0.2, fase 0.05, Umlüftung, Left gives (0,0.45), (0.05,0.5), (1.55,0.5),
            // (1.6,0.45), (1.6,0.25) and the stop point (1.65,0.2).
            nextPathPoint
                .LinkHorizontalMovedTo(sammelleitungsAnschlussXPosition.Value - connectionType * this.FaseLength, false)
                .LinkMovedBy(connectionType * this.FaseLength, -this.FaseLength)

                .LinkVerticalMovedTo(bauteilAnschluss + this.FaseLength, false)
                .LinkMovedBy(this.FaseLength * flowDir, -this.FaseLength).IsStopPoint = true;

            // The start point at the stack is returned, so the caller's bounds check sees the
            // whole chain.
            return umlüftungsAnbindeStrang;
        }
    }
}
