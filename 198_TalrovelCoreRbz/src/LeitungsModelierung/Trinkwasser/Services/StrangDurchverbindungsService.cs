/*
 * Links unconnected side connections of a room that face each other across it, and returns the new
 * connection paths. The horizontal pass pairs left with right connections, then the vertical pass
 * pairs top with bottom connections. Both passes append to one list that is reset at the start of
 * each call. Each pair is marked as connected, so a side connection joins at most one path. When
 * labelling symbols are requested, a TS_OBEN symbol is inserted into each path.
 */
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Ergebnisse;
using System;
using System.Collections.Generic;
using System.Linq;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Services
{
    internal class StrangDurchverbindungsService
    {
        /// <summary>
        /// Vertical offset from the bottom connection to the symbol's insertion point.
        /// </summary>
        private readonly double _beschriftungsDistance = 0.4;
        /// <summary>
        /// Length of the short pipe piece that the symbol spans, in the X direction for horizontal
        /// paths and the Y direction for vertical ones.
        /// </summary>
        private readonly double _beschriftungsPipeLength = 0.2;
        /// <summary>
        /// Instance state is overwritten by every call, so one service instance should not serve
        /// overlapping calls.
        /// </summary>
        private List<CntPathPoint> _strangConnectionPaths; 

        public StrangDurchverbindungsErgebnis TryGetStrangDurchverbindungsResultInfo(CntRoom cntRoom, bool hasBeschriftungsSymbole)
        {
            this._strangConnectionPaths = new List<CntPathPoint>();
            var result = new StrangDurchverbindungsErgebnis();
            CreatePathsForUnconnectedHorizontalSideConnections(cntRoom, hasBeschriftungsSymbole);
            CreatePathsForUnconnectedVerticalSideConnections(cntRoom, hasBeschriftungsSymbole);
            result.ConnectionPaths = this._strangConnectionPaths;
            return result;
        }

        /// <summary>
        /// Any layer is paired here, with no TwAllLayers check. The two connections must be on the
        /// same layer and at the same Y within CntBase.Tolerance.
        /// </summary>
        private void CreatePathsForUnconnectedHorizontalSideConnections(CntRoom cntRoom, bool hasBeschriftungsSymbole)
        {
            foreach (var leftSideConnection in cntRoom.CntLeftSideConnections)
            {
                foreach (var rightSideConnection in cntRoom.CntRightSideConnections)
                {
                    if (leftSideConnection.Layer != rightSideConnection.Layer)
                        continue;
                    if (leftSideConnection.IsConnected || rightSideConnection.IsConnected)
                        continue;
                    // The negated less-than test also skips the pair when a coordinate is NaN.
                    if (!(Math.Abs(rightSideConnection.Position.Y - leftSideConnection.Position.Y) < CntBase.Tolerance))
                        continue;
                    // Every path starts at the left connection, and the returned object is this
                    // head of the chain.
                    var connectionPath = new CntPathPoint(leftSideConnection.Position, leftSideConnection.Layer, null, null);
                    CntPathPoint lastConnectonPart;
                    if (hasBeschriftungsSymbole)
                    {
                        var layer = leftSideConnection.Layer;
                        var p1 = leftSideConnection.Position;
                        var p2 = rightSideConnection.Position;
                        var yPos = rightSideConnection.Position.Y;
                        // For example, left (0,5) and right (10,5) give a symbol at (5,5,0) ending
                        // at (5.2,5,0), with rotation 0. Z is forced to 0 here.
                        var middleX = (p1.X + p2.X) / 2d;
                        var p3 = new Point3d(middleX, p1.Y, 0);
                        var p4 = p3;
                        var p5 = new Point3d(middleX + _beschriftungsPipeLength, yPos, 0);
                        var symbol = new CntPathSymbol(p3, p4, p5, "TS_OBEN", layer, layer, 0);
                        connectionPath.NextPathPoint = symbol;
                        lastConnectonPart = symbol;
                    }
                    else
                    {
                        lastConnectonPart = connectionPath;
                    }

                    // The extension is called on the symbol when one exists, otherwise on the
                    // head. It is given only the right connection's X, because the Y values
                    // already agree within tolerance.
                    lastConnectonPart.LinkHorizontalMovedTo(rightSideConnection.Position.X);
                    // Marking both connections stops them from being paired again by later
                    // iterations of the nested loops.
                    rightSideConnection.IsConnected = true;
                    leftSideConnection.IsConnected = true;
                    this._strangConnectionPaths.Add(connectionPath);
                }
            }

        }

        private void CreatePathsForUnconnectedVerticalSideConnections(CntRoom cntRoom, bool hasBeschriftungsSymbole)
        {
            foreach (var topSideConnection in cntRoom.CntTopSideConnections)
            {
                foreach (var bottomSideConnection in cntRoom.CntBottomSideConnections)
                {
                    // Only top connections on a drinking-water layer are considered. Because the
                    // layers must also be equal, this filters both sides.
                    if (!CntLayers.TwAllLayers.Contains(topSideConnection.Layer))
                        continue;
                    if (topSideConnection.Layer != bottomSideConnection.Layer)
                        continue;
                    if (topSideConnection.IsConnected || bottomSideConnection.IsConnected)
                        continue;
                    // Pairs must line up in X within CntBase.Tolerance.
                    if (!(Math.Abs(topSideConnection.Position.X - bottomSideConnection.Position.X) < CntBase.Tolerance))
                        continue;
                    // Vertical paths start at the bottom connection and run upward toward the top
                    // one.
                    var connectionPath = new CntPathPoint(bottomSideConnection.Position, bottomSideConnection.Layer, null, null);
                    CntPathPoint lastConnectonPart;
                    if (hasBeschriftungsSymbole)
                    {
                        var layer = bottomSideConnection.Layer;
                        var p1 = bottomSideConnection.Position;
                        // For example, a bottom connection at (3,1,0) gives a symbol at (3,1.4,0)
                        // ending at (3,1.6,0), rotated 90. Here the Z of the bottom connection is
                        // kept.
                        var p2 = new Point3d(p1.X, p1.Y + _beschriftungsDistance, p1.Z);
                        var p3 = new Point3d(p1.X, p1.Y + _beschriftungsDistance + _beschriftungsPipeLength, p1.Z);
                        var symbole = new CntPathSymbol(p2, p2, p3, "TS_OBEN", layer, layer, 90);
                        connectionPath.NextPathPoint = symbole;
                        lastConnectonPart = symbole;
                    }
                    else
                    {
                        lastConnectonPart = connectionPath;
                    }

                    // The extension is given only the top connection's Y, from the symbol or from
                    // the head.
                    lastConnectonPart.LinkVerticalMovedTo(topSideConnection.Position.Y);
                    topSideConnection.IsConnected = true;
                    bottomSideConnection.IsConnected = true;
                    this._strangConnectionPaths.Add(connectionPath);
                }
            }
        }
    }
}
