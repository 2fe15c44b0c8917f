/*
 * Pairs connection points with reference side connections by horizontal distance, then draws the
 * result for debugging. Both finder methods wrap each reference side connection in a
 * SideConnectionInfo and give every eligible candidate to the reference with the smallest absolute
 * X difference. The candidate goes into that reference's center, left or right list, depending on
 * whether the difference is within CntBase.Tolerance and on which side it lies. Both finders also
 * write the found distance back onto the candidate object, and the later sorting reads that stored
 * value. The two debug methods take the finders' returned lists and add labelled text, and in one
 * case lines, to CadApiDebug.Drawing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.Rbz.Cnt;

namespace Talrovel.Core.Rbz.Services
{
    public class CntConnectionAssignmentService
    {
        /// <summary>
        /// Only side connections on connectionLayer become targets, and only component connections
        /// whose IsAcceptedLayer returns true for it are assigned; each assigned component
        /// connection lands in exactly one list of one target. The returned list keeps the order of
        /// cntSideConnections.
        /// </summary>
        public List<SideConnectionInfo> FindComponentConnectionsForSideConnections(List<CntComponent> cntComponents, List<CntSideConnection> cntSideConnections, String connectionLayer)
        {
            // String == compares ordinally, so layer names must match exactly, including case.
            List<SideConnectionInfo> resultCntSideConnections = cntSideConnections.Where(s => s.Layer == connectionLayer).Select(cntSideConnection => new SideConnectionInfo(cntSideConnection)).ToList();

            foreach (CntComponent cntComponent in cntComponents)
            {
                foreach (CntComponentConnection componentConnection in cntComponent.ComponentConnections)
                {
                    if (componentConnection.IsAcceptedLayer(connectionLayer))
                    {
                        // minDistance only means something once minCntSideConnectionInfo is set;
                        // the null check below, not the 0.0 start value, marks the first
                        // candidate.
                        SideConnectionInfo minCntSideConnectionInfo = null;
                        double minDistance = 0.0;

                        foreach (SideConnectionInfo cntSideConnectionInfo in resultCntSideConnections)
                        {
                            // Only X is compared, so Y plays no part in picking the target.
                            // Because the test below is a strict less-than, ties go to the target
                            // met first: a component at X=5 with targets at X=3 and X=7 (both 2
                            // away) goes to the one at 3, into its right list.
                            var distance = Math.Abs(componentConnection.Position.X - cntSideConnectionInfo.CntSideConnection.Position.X);

                            if (minCntSideConnectionInfo == null)
                            {
                                minDistance = distance;
                                minCntSideConnectionInfo = cntSideConnectionInfo;
                                // The distance is stored on the component connection itself,
                                // overwriting any value from an earlier call. The tolerance check
                                // and the left/right sorting read it again.
                                componentConnection.DistanceFromSideConnection = minDistance;
                            }
                            else if (distance < minDistance)
                            {
                                minDistance = distance;
                                minCntSideConnectionInfo = cntSideConnectionInfo;
                                componentConnection.DistanceFromSideConnection = minDistance;
                            }
                        }

                        // Stays null only when no side connection is on connectionLayer; the
                        // component connection is then assigned nowhere and its stored distance is
                        // left unchanged.
                        if (minCntSideConnectionInfo != null)
                        {
                            if (Math.Abs(componentConnection.DistanceFromSideConnection) < CntBase.Tolerance)
                            {
                                minCntSideConnectionInfo.CntCenterComponentConnection.Add(componentConnection);
                            }
                            else if (componentConnection.Position.X < minCntSideConnectionInfo.CntSideConnection.Position.X)
                            {
                                minCntSideConnectionInfo.CntLeftComponentConnections.Add(componentConnection);
                            }
                            else
                            {
                                minCntSideConnectionInfo.CntRightComponentConnections.Add(componentConnection);
                            }
                        }
                    }
                }
            }

            // Sorting runs after all assignments so each list is complete; every list is replaced
            // by a new sorted list.
            foreach (SideConnectionInfo cntSideConnectionInfo in resultCntSideConnections)
            {
                // Center entries all have X differences near zero, so they are ordered by
                // descending Y instead.
                var cntComponentConnections = cntSideConnectionInfo.CntCenterComponentConnection.OrderByDescending(con => con.Position.Y);
                cntSideConnectionInfo.CntCenterComponentConnection = cntComponentConnections.ToList();

                // Side entries come out farthest first: stored distances 3.0, 0.5 and 1.2 become
                // 3.0, 1.2, 0.5. OrderByDescending is stable, so equal distances keep assignment
                // order, which follows cntComponents.
                cntComponentConnections = cntSideConnectionInfo.CntLeftComponentConnections.OrderByDescending(con => con.DistanceFromSideConnection);
                cntSideConnectionInfo.CntLeftComponentConnections = cntComponentConnections.ToList();

                cntComponentConnections = cntSideConnectionInfo.CntRightComponentConnections.OrderByDescending(con => con.DistanceFromSideConnection);
                cntSideConnectionInfo.CntRightComponentConnections = cntComponentConnections.ToList();
            }

            return resultCntSideConnections;
        }

        /// <summary>
        /// True only when the layer is a key of the matrix; the array it maps to is not looked at
        /// here.
        /// </summary>
        private bool IsLayerAccepted(string layer, Dictionary<string, string[]> acceptedLayerMatrix)
        {
            return acceptedLayerMatrix.Keys.Contains(layer);
        }

        /// <summary>
        /// The check is one-way: the entry of the existing (root) layer must list the layer being
        /// connected, and the connecting layer's own entry is not consulted.
        /// </summary>
        private bool CanConnectTo(string layerToConnect, string existingLayer, Dictionary<string, string[]> acceptedLayerMatrix)
        {
            // Wenn es den eigenliegenden Layer gibt, dann wird damit geprüft, ob die übergebene Layerbezeichruung akzeptiert wird.
            return acceptedLayerMatrix.TryGetValue(existingLayer, out string[] layerArray) && layerArray.Contains(layerToConnect);
        }

        /// <summary>
        /// Uses the same nearest-X assignment as FindComponentConnectionsForSideConnections, but
        /// between two sets of side connections. Layer compatibility comes from acceptedLayerMatrix
        /// instead of a single layer, and the root side connections themselves are not filtered by
        /// layer.
        /// </summary>
        public List<SideConnectionInfo> FindRelatedSideConnections(List<CntSideConnection> rootSideConnections, List<CntSideConnection> treeSideConnections, Dictionary<string, string[]> acceptedLayerMatrix)
        {
            List<SideConnectionInfo> resultCntSideConnections = rootSideConnections.Select(cntSideConnection => new SideConnectionInfo(cntSideConnection)).ToList();

            foreach (CntSideConnection treeSideConnection in treeSideConnections)
            {
                // A tree side connection's layer must itself be a matrix key before any root is
                // considered, on top of the per-root check below.
                if (IsLayerAccepted(treeSideConnection.Layer, acceptedLayerMatrix))
                {
                    SideConnectionInfo minSideConnectionInfo = null;
                    double minDistance = 0.0;

                    foreach (SideConnectionInfo sideConnectionInfo in resultCntSideConnections)
                    {
                        // Roots whose layer does not accept this tree layer are skipped entirely,
                        // so the nearest compatible root wins even if an incompatible one is
                        // closer.
                        if (CanConnectTo(treeSideConnection.Layer, sideConnectionInfo.CntSideConnection.Layer, acceptedLayerMatrix))
                        {
                            var distance = Math.Abs(treeSideConnection.Position.X - sideConnectionInfo.CntSideConnection.Position.X);

                            if (minSideConnectionInfo == null)
                            {
                                minDistance = distance;
                                minSideConnectionInfo = sideConnectionInfo;
                                // Stored on the tree side connection, like
                                // DistanceFromSideConnection in the component variant; the center
                                // test and the sorting below read it.
                                treeSideConnection.DistanceFromOtherSideConnection = minDistance;
                            }
                            else if (distance < minDistance)
                            {
                                minDistance = distance;
                                minSideConnectionInfo = sideConnectionInfo;
                                treeSideConnection.DistanceFromOtherSideConnection = minDistance;
                            }
                        }
                    }

                    // If no root accepts the layer, the tree side connection appears in no list of
                    // the result.
                    if (minSideConnectionInfo != null)
                    {
                        if (Math.Abs(treeSideConnection.DistanceFromOtherSideConnection) < CntBase.Tolerance)
                        {
                            minSideConnectionInfo.CntCenterSideConnections.Add(treeSideConnection);
                        }
                        else if (treeSideConnection.Position.X < minSideConnectionInfo.CntSideConnection.Position.X)
                        {
                            minSideConnectionInfo.CntLeftSideConnections.Add(treeSideConnection);
                        }
                        else
                        {
                            minSideConnectionInfo.CntRightSideConnections.Add(treeSideConnection);
                        }
                    }
                }
            }

            // Same ordering as for component connections: center by descending Y, left and right
            // farthest first.
            foreach (SideConnectionInfo cntSideConnectionInfo in resultCntSideConnections)
            {
                var cntSideConnections = cntSideConnectionInfo.CntCenterSideConnections.OrderByDescending(con => con.Position.Y);
                cntSideConnectionInfo.CntCenterSideConnections = cntSideConnections.ToList();

                cntSideConnections = cntSideConnectionInfo.CntLeftSideConnections.OrderByDescending(con => con.DistanceFromOtherSideConnection);
                cntSideConnectionInfo.CntLeftSideConnections = cntSideConnections.ToList();

                cntSideConnections = cntSideConnectionInfo.CntRightSideConnections.OrderByDescending(con => con.DistanceFromOtherSideConnection);
                cntSideConnectionInfo.CntRightSideConnections = cntSideConnections.ToList();
            }

            return resultCntSideConnections;
        }


        /// <summary>
        /// Draws the lists produced by FindComponentConnectionsForSideConnections. Each reference
        /// gets a letter, and each of its component connections gets a label letter.index: green
        /// for left, red for right, magenta for center, all at text height 0.25 on layer
        /// TalrovelTemporaryLayerId.
        /// </summary>
        public void DebugVisualizeComponentConnections(List<SideConnectionInfo> resultCntSideConnections)
        {
            // Advanced by char increment after each side connection, so the first three get A, B
            // and C.
            var letter = 'A';

            foreach (SideConnectionInfo cntSideConnectionInfo in resultCntSideConnections)
            {
                // Indices restart at 0 for each side connection and count separately per list, so
                // the second left entry of B is labelled B.1. Since the side lists are sorted
                // farthest first, index 0 marks the farthest one.
                var idxLeft = 0;
                var idxRight = 0;
                var idxCenter = 0;

                foreach (CntComponentConnection componentConnection in cntSideConnectionInfo.CntLeftComponentConnections)
                {
                    var cadText = new CadText(string.Format("{0}.{1}", letter, idxLeft++), componentConnection.Position, 0.25)
                    {
                        Format = new CadFormat(CadColors.Green, CadLineTypes.Continuous, CadLineWeights.LW_35),
                        LayerID = "TalrovelTemporaryLayerId",
                    };
                    CadApiDebug.Drawing.CadObjects.Add(cadText, true);
                }

                foreach (CntComponentConnection componentConnection in cntSideConnectionInfo.CntRightComponentConnections)
                {
                    var cadText = new CadText(string.Format("{0}.{1}", letter, idxRight++), componentConnection.Position, 0.25)
                    {
                        Format = new CadFormat(CadColors.Red, CadLineTypes.Continuous, CadLineWeights.LW_35),
                        LayerID = "TalrovelTemporaryLayerId",
                    };
                    CadApiDebug.Drawing.CadObjects.Add(cadText, true);
                }

                foreach (CntComponentConnection componentConnection in cntSideConnectionInfo.CntCenterComponentConnection)
                {
                    var cadText = new CadText(string.Format("{0}.{1}", letter, idxCenter++), componentConnection.Position, 0.25)
                    {
                        Format = new CadFormat(CadColors.Magenta, CadLineTypes.Continuous, CadLineWeights.LW_35),
                        LayerID = "TalrovelTemporaryLayerId",
                    };
                    CadApiDebug.Drawing.CadObjects.Add(cadText, true);
                }

                // The reference itself gets the bare letter, so its labelled entries can be
                // matched to it.
                CadText visibleText = new CadText(letter.ToString(), cntSideConnectionInfo.CntSideConnection.Position, 0.25)
                {
                    Format = new CadFormat(CadColors.WhiteBlack, CadLineTypes.Continuous, CadLineWeights.LW_35),
                    LayerID = "TalrovelTemporaryLayerId",
                };
                CadApiDebug.Drawing.CadObjects.Add(visibleText, true);

                letter++;
            }
        }

        /// <summary>
        /// Draws the lists produced by FindRelatedSideConnections with the same lettering and
        /// colours. It also draws a yellow line from each assigned tree side connection to its
        /// root. Unlike the component variant, it first calls CntPathPoint.DebugVisualizeErase.
        /// </summary>
        public void DebugVisualize(List<SideConnectionInfo> resultCntSideConnections)
        {
            CntPathPoint.DebugVisualizeErase();

            var letter = 'A';

            foreach (SideConnectionInfo cntSideConnectionInfo in resultCntSideConnections)
            {
                var idxLeft = 0;
                var idxRight = 0;
                var idxCenter = 0;

                foreach (CntSideConnection leftSideConnection in cntSideConnectionInfo.CntLeftSideConnections)
                {
                    var cadText = new CadText(string.Format("{0}.{1}", letter, idxLeft++), leftSideConnection.Position, 0.25)
                    {
                        Format = new CadFormat(CadColors.Green, CadLineTypes.Continuous, CadLineWeights.LW_35),
                        LayerID = "TalrovelTemporaryLayerId",
                    };
                    CadApiDebug.Drawing.CadObjects.Add(cadText, true);

                    // Runs from the assigned side connection to the root's position, drawn at
                    // LW_15, thinner than the LW_35 labels.
                    var cadLine = new CadLine(leftSideConnection.Position, cntSideConnectionInfo.CntSideConnection.Position)
                    {
                        Format = new CadFormat(CadColors.Yellow, CadLineTypes.Continuous, CadLineWeights.LW_15),
                        LayerID = "TalrovelTemporaryLayerId",
                    };
                    CadApiDebug.Drawing.CadObjects.Add(cadLine, true);
                }

                foreach (CntSideConnection rightSideConnection in cntSideConnectionInfo.CntRightSideConnections)
                {
                    var cadText = new CadText(string.Format("{0}.{1}", letter, idxRight++), rightSideConnection.Position, 0.25)
                    {
                        Format = new CadFormat(CadColors.Red, CadLineTypes.Continuous, CadLineWeights.LW_35),
                        LayerID = "TalrovelTemporaryLayerId",
                    };
                    CadApiDebug.Drawing.CadObjects.Add(cadText, true);

                    var cadLine = new CadLine(rightSideConnection.Position, cntSideConnectionInfo.CntSideConnection.Position)
                    {
                        Format = new CadFormat(CadColors.Yellow, CadLineTypes.Continuous, CadLineWeights.LW_15),
                        LayerID = "TalrovelTemporaryLayerId",
                    };
                    CadApiDebug.Drawing.CadObjects.Add(cadLine, true);
                }

                foreach (CntSideConnection centerSideConnection in cntSideConnectionInfo.CntCenterSideConnections)
                {
                    var cadText = new CadText(string.Format("{0}.{1}", letter, idxCenter++), centerSideConnection.Position, 0.25)
                    {
                        Format = new CadFormat(CadColors.Magenta, CadLineTypes.Continuous, CadLineWeights.LW_35),
                        LayerID = "TalrovelTemporaryLayerId",
                    };
                    CadApiDebug.Drawing.CadObjects.Add(cadText, true);

                    var cadLine = new CadLine(centerSideConnection.Position, cntSideConnectionInfo.CntSideConnection.Position)
                    {
                        Format = new CadFormat(CadColors.Yellow, CadLineTypes.Continuous, CadLineWeights.LW_15),
                        LayerID = "TalrovelTemporaryLayerId",
                    };
                    CadApiDebug.Drawing.CadObjects.Add(cadLine, true);
                }

                CadText visibleText = new CadText(letter.ToString(), cntSideConnectionInfo.CntSideConnection.Position, 0.25)
                {
                    Format = new CadFormat(CadColors.WhiteBlack, CadLineTypes.Continuous, CadLineWeights.LW_35),
                    LayerID = "TalrovelTemporaryLayerId",
                };
                CadApiDebug.Drawing.CadObjects.Add(visibleText, true);

                letter++;
            }
        }
    }
}
