/*
 * Builds the shaft routing for one pipe in ring systems that place a flow divider
 * (STROEMUNGSTEILER) symbol around a supply X position, and optionally a TS_OBEN label symbol at
 * the midpoint between both side connections. TryGetSchachtAusfädelungsErgebnis reads the pipe's
 * horizontal connection height and uses the room bounding box edges in place of a missing side. It
 * picks the variant without labels when labels are off or only one side exists. Otherwise both
 * sides are routed through both symbols, in an order set by which wall is nearer the supply X.
 * Each variant marks the sides it routes as connected and fills in the path, the end point and the
 * flags.
 */
using System;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungDecke
{
    public abstract class DeckeLorrivanStrategy : DeckeRingStrategy
    {
        protected SchachtAusfädelungsErgebnis TryGetSchachtAusfädelungsErgebnis(StrangPipeInfo twPipeInfo,
            double endPointVersorgungX, CntBoundingBox cntRoomBoundingBox,
            Versorgungsrichtung configVersorgungsRichtung, bool hasBeschriftungsSymbole)
        {
            // Without a horizontal connection height there is no level to route at, so the result
            // is null.
            var pipeConnectionYPosition = twPipeInfo.TryGetHorizontalConnectionHeight();
            if (!pipeConnectionYPosition.HasValue)
            {
                return null;
            }
            var schachtPipeConnectionYPosition = pipeConnectionYPosition.Value;
            var schachtAusfädelungsErgebnis = new SchachtAusfädelungsErgebnis(twPipeInfo.Layer)
            {
                AnbindungsDirection = CntDirection.Vertical
            };
            // A missing side falls back to the matching bounding box edge at the connection
            // height.
            var leftWallPosition = twPipeInfo.LeftConnection?.Position
                                   ?? new Point3d(cntRoomBoundingBox.MinXPos, schachtPipeConnectionYPosition, 0);
            var rightWallPosition = twPipeInfo.RightConnection?.Position
                                    ?? new Point3d(cntRoomBoundingBox.MaxXPos, schachtPipeConnectionYPosition, 0);
            // The label variant reads both side connections directly, so it is only chosen when
            // both exist.
            if (!hasBeschriftungsSymbole || IsEinseitig(twPipeInfo.RightConnection, twPipeInfo.LeftConnection))
            {
                TryGetSchachtAusfädelungsErgebnisOhneBeschriftungsSymbole(twPipeInfo, endPointVersorgungX,
                    leftWallPosition, schachtPipeConnectionYPosition, schachtAusfädelungsErgebnis, rightWallPosition);
            }
            else
            {
                TryGetSchachtAusfädelungsErgebnisMitBeschriftungsSymbolen(twPipeInfo, endPointVersorgungX,
                    leftWallPosition, schachtPipeConnectionYPosition, schachtAusfädelungsErgebnis, rightWallPosition);
            }
            return schachtAusfädelungsErgebnis;
        }
        private bool IsEinseitig(CntSideConnection rightConnection, CntSideConnection leftConnection)
        {
            return rightConnection == null || leftConnection == null;
        }
        private void TryGetSchachtAusfädelungsErgebnisOhneBeschriftungsSymbole(StrangPipeInfo twPipeInfo, double endPointVersorgungX, Point3d leftWallPosition, double schachtPipeConnectionYPosition, SchachtAusfädelungsErgebnis schachtAusfädelungsErgebnis, Point3d rightWallPosition)
        {
            // If neither side connection exists, neither branch runs and Path stays unset on the
            // returned result.
            if (twPipeInfo.LeftConnection != null)
            {
                var startPoint = new CntPathPoint(leftWallPosition, PipeLayer, null, null);
                // Example: endPointVersorgungX 2.0 gives a divider from 1.9 to 2.2, and 2.2
                // becomes the supply end point.
                var endStromungsteilerPos = new Point3d(endPointVersorgungX - 0.1, schachtPipeConnectionYPosition, 0);
                var versorgungsErgebnisPoint = new Point3d(endPointVersorgungX + 0.2, schachtPipeConnectionYPosition, 0);
                var endPoint = versorgungsErgebnisPoint;
                schachtAusfädelungsErgebnis.VersorgungsEndPoint = endPoint;

                var stromungsTeiler = new CntPathSymbol(endStromungsteilerPos, versorgungsErgebnisPoint, endPoint,
                    SymbolDefinition.STROEMUNGSTEILER.ToString(), this.PipeLayer, "DEND_OBJ_TW");
                startPoint.NextPathPoint = stromungsTeiler;
                schachtAusfädelungsErgebnis.IsArmaturenEndPoint = true;
                twPipeInfo.LeftConnection.IsConnected = true;
                // If the right side exists too, the run continues past the divider to the right
                // wall and circulation merging is skipped.
                if (twPipeInfo.RightConnection != null)
                {
                    stromungsTeiler.LinkHorizontalMovedTo(rightWallPosition.X, false);
                    twPipeInfo.RightConnection.IsConnected = true;
                    schachtAusfädelungsErgebnis.IgnoreZirkulationsZusammenführung = true;
                }
                schachtAusfädelungsErgebnis.Path = startPoint;
            }
            else if (twPipeInfo.RightConnection != null)
            {
                var startPoint = new CntPathPoint(rightWallPosition, PipeLayer, null, null);
                // Coming from the right wall, the divider runs the other way, from X+0.2 to X-0.1,
                // so X-0.1 is the supply end point.
                var versorgungsErgebnisPoint = new Point3d(endPointVersorgungX + 0.2, schachtPipeConnectionYPosition, 0);
                var endPoint = versorgungsErgebnisPoint;
                var endStromungsteilerPos = new Point3d(endPointVersorgungX - 0.1, schachtPipeConnectionYPosition, 0);
                schachtAusfädelungsErgebnis.VersorgungsEndPoint = endStromungsteilerPos;
                var stromungsTeiler = new CntPathSymbol(versorgungsErgebnisPoint, endStromungsteilerPos, endStromungsteilerPos,
                    SymbolDefinition.STROEMUNGSTEILER.ToString(), this.PipeLayer, "DEND_OBJ_TW");
                startPoint.NextPathPoint = stromungsTeiler;
                schachtAusfädelungsErgebnis.IsArmaturenEndPoint = true;
                twPipeInfo.RightConnection.IsConnected = true;
                schachtAusfädelungsErgebnis.Path = startPoint;
            }
        }
        private void TryGetSchachtAusfädelungsErgebnisMitBeschriftungsSymbolen(StrangPipeInfo twPipeInfo, double endPointVersorgungX, Point3d leftWallPosition, double schachtPipeConnectionYPosition, SchachtAusfädelungsErgebnis schachtAusfädelungsErgebnis, Point3d rightWallPosition)
        {
            // mit Bschriftungssymbolen
            var startPoint = new CntPathPoint(leftWallPosition, PipeLayer, null, null);
            // Decides whether the divider comes before the label symbol on the way from the left
            // wall.
            var isLeftLorrivan = IsLeftLorrivan(leftWallPosition.X, rightWallPosition.X, endPointVersorgungX);
            var endStromungsteilerPos = new Point3d(endPointVersorgungX - 0.1, schachtPipeConnectionYPosition, 0);
            var versorgungsErgebnisPoint = new Point3d(endPointVersorgungX + 0.2, schachtPipeConnectionYPosition, 0);
            var endPoint = versorgungsErgebnisPoint;
            CntPathSymbol nextToConnectToPoint;
            // The label symbol sits at the midpoint of the two wall positions and reaches
            // BeschriftungsPipeLength to the right.
            var centerX = (leftWallPosition.X + rightWallPosition.X) / 2;
            var cntPosition = new Point3d(centerX, schachtPipeConnectionYPosition, 0);
            var nextPipeXPosStart = cntPosition;
            var nextPipeXPosEnd = new Point3d((centerX + BeschriftungsPipeLength), schachtPipeConnectionYPosition, 0);
            var ts = new CntPathSymbol(cntPosition, nextPipeXPosStart, nextPipeXPosEnd,
                SymbolDefinition.TS_OBEN.ToString(),
                this.PipeLayer, this.PipeLayer);

            var stromungsTeiler = new CntPathSymbol(endStromungsteilerPos, versorgungsErgebnisPoint, endPoint,
                SymbolDefinition.STROEMUNGSTEILER.ToString(), this.PipeLayer, "DEND_OBJ_TW");
            // Nearer the left wall: left wall, divider, label, right wall. Otherwise: left wall,
            // label, divider, right wall.
            if (isLeftLorrivan)
            {
                startPoint.NextPathPoint = stromungsTeiler;
                stromungsTeiler.NextPathPoint = ts;
                nextToConnectToPoint = ts;
            }
            else
            {
                startPoint.NextPathPoint = ts;
                ts.NextPathPoint = stromungsTeiler;
                nextToConnectToPoint = stromungsTeiler;
            }
            schachtAusfädelungsErgebnis.VersorgungsEndPoint = endPoint;
            schachtAusfädelungsErgebnis.IsArmaturenEndPoint = true;
            twPipeInfo.LeftConnection.IsConnected = true;
            // Whichever symbol comes second is linked on to the right wall, closing the run across
            // both sides.
            nextToConnectToPoint.LinkHorizontalMovedTo(rightWallPosition.X, false);
            twPipeInfo.RightConnection.IsConnected = true;
            schachtAusfädelungsErgebnis.IgnoreZirkulationsZusammenführung = true;
            schachtAusfädelungsErgebnis.Path = startPoint;
        }

        /// <summary>
        /// Example: walls at 0 and 4 with supply X 1 give distances 1 and 3, so it is left; equal
        /// distances count as not left.
        /// </summary>
        private bool IsLeftLorrivan(double leftWallXPos, double rightWallXPos, double endPointVersorgungX)
        {
            return Math.Abs(endPointVersorgungX - leftWallXPos) < Math.Abs(endPointVersorgungX - rightWallXPos);

        }
    }
}
