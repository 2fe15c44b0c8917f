/*
 * Sorts connections by their position along X relative to reference side connections.
 * FindComponentConnectionsForSideConnections handles a component's connections against side
 * connections on one layer. FindRelatedSideConnections handles one set of side connections against
 * another, checking layer compatibility through a matrix. Both methods attach each candidate to
 * its nearest reference by absolute X difference and then file it as center, left or right. Each
 * writes the winning distance back onto the candidate. They return freshly built
 * SideConnectionInfo lists whose buckets end up sorted.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Shared.Services
{
    public class CntConnectionAssignmentService
    {
        /// <summary>
        /// Returns one SideConnectionInfo per side connection on connectionLayer. Any side
        /// connection on another layer is dropped and never receives candidates.
        /// </summary>
        public List<SideConnectionInfo> FindComponentConnectionsForSideConnections(List<CntComponent> cntComponents, List<CntSideConnection> cntSideConnections, string connectionLayer)
        {
            var sideConnectionInfos = cntSideConnections
                .Where(s => s.Layer == connectionLayer).Select(cntSideConnection =>
                    new SideConnectionInfo(cntSideConnection)).ToList();

            foreach (var cntComponent in cntComponents)
            {
                foreach (var cntConnection in cntComponent.ComponentConnections)
                {
                    // Connections whose layer check fails are left out of every bucket, and their
                    // DistanceFromSideConnection is not touched.
                    if (!cntConnection.IsAcceptedLayer(connectionLayer))
                    {
                        continue;
                    }

                    // minDistance starts at 0 only as a placeholder. The null check on
                    // nearestSideConnection decides the first assignment, so that 0 is never
                    // compared.
                    SideConnectionInfo nearestSideConnection = null;
                    double minDistance = 0;
                    foreach (var sideConnectionInfo in sideConnectionInfos)
                    {
                        // Only the X offset counts, so connections at any height above or below
                        // compete equally for the same side connection.
                        double currentDistance = Math.Abs(cntConnection.Position.X - sideConnectionInfo.CntSideConnection.Position.X);
                        // The first candidate always wins, and later ones replace it only when
                        // strictly closer. On a tie the side connection that appears earlier in
                        // the list keeps the connection.
                        if (nearestSideConnection == null)
                        {
                            minDistance = currentDistance;
                            nearestSideConnection = sideConnectionInfo;
                            // The running minimum is written onto the connection itself. After the
                            // loop it holds the distance to the chosen side connection, and the
                            // bucket test and the later sort both read it from there.
                            cntConnection.DistanceFromSideConnection = minDistance;
                        }
                        else if (currentDistance < minDistance)
                        {
                            minDistance = currentDistance;
                            nearestSideConnection = sideConnectionInfo;
                            cntConnection.DistanceFromSideConnection = minDistance;
                        }
                    }

                    // nearestSideConnection stays null only when no side connection is on the
                    // layer. The connection is then assigned nowhere, and its distance field keeps
                    // whatever value it had before.
                    if (nearestSideConnection != null)
                    {
                        // An offset below CntBase.Tolerance counts as directly in line. Otherwise
                        // the sign of the X difference picks left or right.
                        if (Math.Abs(cntConnection.DistanceFromSideConnection) < CntBase.Tolerance)
                        {
                            nearestSideConnection.CntCenterComponentConnection.Add(cntConnection);
                        }
                        else if (cntConnection.Position.X < nearestSideConnection.CntSideConnection.Position.X)
                        {
                            nearestSideConnection.CntLeftComponentConnections.Add(cntConnection);
                        }
                        else
                        {
                            nearestSideConnection.CntRightComponentConnections.Add(cntConnection);
                        }
                    }
                }
            }

            foreach (var sideConnectionInfo in sideConnectionInfos)
            {
                // Center connections are ordered by Y, highest first.
                var orderedEnumerable =
                    sideConnectionInfo.CntCenterComponentConnection.OrderByDescending(con => con.Position.Y);
                sideConnectionInfo.CntCenterComponentConnection = orderedEnumerable.ToList();

                // Left and right connections are ordered farthest first. With a side connection at
                // X 2.0 and left connections at 1.5 and 1.9, the order is 1.5 (distance 0.5) then
                // 1.9 (distance 0.1).
                orderedEnumerable = sideConnectionInfo.CntLeftComponentConnections.OrderByDescending(con => con.DistanceFromSideConnection);
                sideConnectionInfo.CntLeftComponentConnections = orderedEnumerable.ToList();

                orderedEnumerable = sideConnectionInfo.CntRightComponentConnections.OrderByDescending(con => con.DistanceFromSideConnection);
                sideConnectionInfo.CntRightComponentConnections = orderedEnumerable.ToList();
            }
            return sideConnectionInfos;
        }
        /// <summary>
        /// A layer counts as accepted when it appears as a key of the matrix. The arrays stored
        /// under the keys play no part here.
        /// </summary>
        private bool IsLayerAccepted(string layer,
            Dictionary<string, string[]> acceptedLayerMatrix)
        {
            return acceptedLayerMatrix.Keys.Contains(layer);
        }

        /// <summary>
        /// Looks up the allowed partner layers under the existing (root) layer and checks whether
        /// layerToConnect is among them. The direction matters: A listing B does not imply that B
        /// lists A. An existing layer that is not a key yields false.
        /// </summary>
        private bool CanConnectTo(string layerToConnect, string existingLayer,
            Dictionary<string, string[]> acceptedLayerMatrix)
        {
            if (!acceptedLayerMatrix.TryGetValue(existingLayer, out var acceptedLayers))
            {
                return false;
            }

            return acceptedLayers.Contains(layerToConnect);
        }

        /// <summary>
        /// Findet beziehungen der Seitenanschlüsse innerhalb eines baums der Branch-Connections
        /// Passiert indem alle Seitenanschlüsse des baums mit den Seitenanschlüssen enes anderen baums verglichen werden
        /// alle nähesten Seitenanschlüsse werden markiert als Gleicher Gang
        /// </summary>
        public List<SideConnectionInfo> FindRelatedSideConnections(List<CntSideConnection> rootSideConnections,
            List<CntSideConnection> treeSideConnections, Dictionary<string, string[]> acceptedLayerMatrix)
        {
            // Each root side connection gets a fresh info object with empty buckets, so the input
            // lists themselves are never changed apart from the distance field on the tree
            // connections.
            var resultSideConnections = rootSideConnections
                .Select(cntSideConnection => new SideConnectionInfo(cntSideConnection)).ToList();

            foreach (var treeSideConnection in treeSideConnections)
            {
                // Tree connections whose own layer is not a matrix key never take part.
                if (!IsLayerAccepted(treeSideConnection.Layer, acceptedLayerMatrix))
                {
                    continue;
                }

                SideConnectionInfo nearestSideConnection = null;
                double minDistance = 0;
                foreach (var resultSideConnection in resultSideConnections)
                {
                    // A root is skipped when its layer does not allow the tree connection's layer.
                    // If every root is skipped, nearestSideConnection stays null and the tree
                    // connection lands in no bucket.
                    if (!CanConnectTo(treeSideConnection.Layer,
                            resultSideConnection.CntSideConnection.Layer,
                            acceptedLayerMatrix))
                    {
                        continue;
                    }

                    double currentDistance =
                        Math.Abs(treeSideConnection.Position.X - resultSideConnection.CntSideConnection.Position.X);
                    if (nearestSideConnection == null)
                    {
                        minDistance = currentDistance;
                        nearestSideConnection = resultSideConnection;
                        treeSideConnection.DistanceFromOtherSideConnection = minDistance;
                    }
                    else if (currentDistance < minDistance)
                    {
                        minDistance = currentDistance;
                        nearestSideConnection = resultSideConnection;
                        treeSideConnection.DistanceFromOtherSideConnection = minDistance;
                    }
                }

                if (nearestSideConnection != null)
                {
                    // This uses the same tolerance rule and nearest-wins selection as the
                    // component variant, but the result goes into the SideConnection buckets and
                    // the value read is DistanceFromOtherSideConnection.
                    if (Math.Abs(treeSideConnection.DistanceFromOtherSideConnection) < CntBase.Tolerance)
                    {
                        nearestSideConnection.CntCenterSideConnections.Add(treeSideConnection);
                    }
                    else if (treeSideConnection.Position.X < nearestSideConnection.CntSideConnection.Position.X)
                    {
                        nearestSideConnection.CntLeftSideConnections.Add(treeSideConnection);
                    }
                    else
                    {
                        nearestSideConnection.CntRightSideConnections.Add(treeSideConnection);
                    }
                }
            }

            foreach (var resultSideConnection in resultSideConnections)
            {
                // The sort is the same as in the component variant: center by Y descending, left
                // and right by distance descending.
                var orderedEnumerable =
                    resultSideConnection.CntCenterSideConnections.OrderByDescending(con => con.Position.Y);
                resultSideConnection.CntCenterSideConnections = orderedEnumerable.ToList();

                orderedEnumerable = resultSideConnection.CntLeftSideConnections.OrderByDescending(con =>
                    con.DistanceFromOtherSideConnection);
                resultSideConnection.CntLeftSideConnections = orderedEnumerable.ToList();

                orderedEnumerable = resultSideConnection.CntRightSideConnections.OrderByDescending(con => con.DistanceFromOtherSideConnection);
                resultSideConnection.CntRightSideConnections = orderedEnumerable.ToList();
            }

            return resultSideConnections;
        }
    }
}
