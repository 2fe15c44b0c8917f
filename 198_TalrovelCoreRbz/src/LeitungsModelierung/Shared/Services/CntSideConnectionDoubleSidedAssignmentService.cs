/*
 * Marks a room's side connections as double-sided when a connection on the same layer sits
 * directly opposite. For top and bottom that means the same X, and for left and right the same Y,
 * within CntBase.Tolerance. The four passes mirror each other and change only the IsDoubleSided
 * flag.
 */
using System;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Shared.Services
{
    public class CntSideConnectionDoubleSidedAssignmentService
    {
        public void AssignDoubleSidedSideConnections(CntRoom cntRoom)
        {
            foreach (var bottomSideConnection in cntRoom.CntBottomSideConnections)
            {
                // Each flag is reset before the search, so repeated calls reflect the room's
                // current connections instead of keeping stale true values.
                bottomSideConnection.IsDoubleSided = false;

                foreach (var topSideConnection in cntRoom.CntTopSideConnections)
                {
                    if (topSideConnection.Layer != bottomSideConnection.Layer)
                    {
                        continue;
                    }

                    // Only the X positions are compared. Y, which separates the bottom and top
                    // edges, plays no part.
                    if (Math.Abs(bottomSideConnection.Position.X - topSideConnection.Position.X) < CntBase.Tolerance)
                    {
                        bottomSideConnection.IsDoubleSided = true;
                        // One matching partner is enough, so the search stops at the first hit.
                        // The number of opposite partners is not recorded.
                        break;
                    }
                }
            }

            foreach (var topSideConnection in cntRoom.CntTopSideConnections)
            {
                topSideConnection.IsDoubleSided = false;

                foreach (var bottomSideConnection in cntRoom.CntBottomSideConnections)
                {
                    if (topSideConnection.Layer != bottomSideConnection.Layer)
                    {
                        continue;
                    }

                    if (Math.Abs(bottomSideConnection.Position.X - topSideConnection.Position.X) < CntBase.Tolerance)
                    {
                        topSideConnection.IsDoubleSided = true;
                        break;
                    }
                }
            }

            // For left and right connections the alignment is tested on Y, since they face each
            // other across the room's width.
            foreach (var leftSideConnection in cntRoom.CntLeftSideConnections)
            {
                leftSideConnection.IsDoubleSided = false;

                foreach (var rightSideConnection in cntRoom.CntRightSideConnections)
                {
                    if (leftSideConnection.Layer != rightSideConnection.Layer)
                    {
                        continue;
                    }

                    if (Math.Abs(rightSideConnection.Position.Y - leftSideConnection.Position.Y) < CntBase.Tolerance)
                    {
                        leftSideConnection.IsDoubleSided = true;
                        break;
                    }
                }
            }

            foreach (var rightSideConnection in cntRoom.CntRightSideConnections)
            {
                rightSideConnection.IsDoubleSided = false;

                foreach (var leftSideConnection in cntRoom.CntLeftSideConnections)
                {
                    if (rightSideConnection.Layer != leftSideConnection.Layer)
                    {
                        continue;
                    }

                    if (Math.Abs(rightSideConnection.Position.Y - leftSideConnection.Position.Y) < CntBase.Tolerance)
                    {
                        rightSideConnection.IsDoubleSided = true;
                        break;
                    }
                }
            }
        }
    }
}
