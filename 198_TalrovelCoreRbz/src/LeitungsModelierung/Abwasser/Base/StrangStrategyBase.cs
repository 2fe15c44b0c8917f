/*
 * Builds the strang connection result for a room from the collector results of earlier steps.
 * TryGetStrangAnschlussErgebnis groups all collector results by their side connection, builds one
 * linked path per side connection, and then adds direct bottom-to-top links on an extra layer that
 * derived classes may name. Derived classes decide whether the strategy applies and which layers
 * rank first when points are merged. The result is null unless at least one path was produced.
 */
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using System;

using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Base
{
    public abstract class StrangStrategyBase : CntStrategy, IStrangStrategy
    {
        protected StrangStrategyBase(RbzConfig rbzConfig, List<RbzMessage> messages) : base(rbzConfig, messages)
        {

        }

        public abstract bool IsValidStrategy { get; }


        /// <summary>
        /// Derived strategies override this to name the layer whose free bottom and top side
        /// connections are linked straight up by AddAdditionalLayerPaths.
        /// </summary>
        public virtual string AdditionalLayerToConnect => string.Empty;


        /// <summary>
        /// The first entry decides the layer passed when duplicate points are removed; the whole
        /// array is handed to LinkPointList when points are chained.
        /// </summary>
        public abstract string[] LayerPriorities { get; }

        public StrangAnschlussRenderPaths TryGetStrangAnschlussErgebnis(List<SammelAnschlussRenderPaths> sammelAnschlussErgebnisse, CntRoom cntRoom)
        {
            // The single | evaluates both operands; either an invalid strategy or a set Ignore
            // flag yields null.
            if (!IsValidStrategy | Ignore)
            {
                return null;
            }

            var result = new StrangAnschlussRenderPaths();

            // Collector results that share a side connection fall into one group, so each side
            // connection gets at most one strang result, built from the paths of all its results.
            var connections = sammelAnschlussErgebnisse
                .SelectMany(s => s.Ergebnisse)
                .ToList()
                .GroupBy(s => s.SideConnection);

            var validPathIsFound = false;

            foreach (var connection in connections)
            {
                var sideConnection = connection.Key;

                //durchgehende Leitungen werden von hintern behandelt
                if (sideConnection.HasThroughoutLine)
                {
                    continue;
                }

                var strangAnschlussErgebnis = new StrangAnschlussErgebnis(sideConnection);

                var connectionPaths = connection.SelectMany(g => g.GetAllPaths()).ToList();

                strangAnschlussErgebnis.StrangPath = GetStrangConnectionPath(sideConnection, connectionPaths);

                if (strangAnschlussErgebnis.HasAnyResult())
                {
                    result.Ergebnisse.Add(strangAnschlussErgebnis);
                    validPathIsFound = true;
                }
            }

            // Extra-layer links are added whether or not regular paths were found, and either kind
            // alone makes the result non-null.
            var additionalLayerToConnectFound= AddAdditionalLayerPaths(cntRoom, result);

            if(!validPathIsFound && additionalLayerToConnectFound)
            {
                validPathIsFound = true;
            }

            return validPathIsFound ? result : null;

        }


        /// <summary>
        /// Pairs every unconnected bottom side connection on the extra layer with every unconnected
        /// top one whose X lies within CntBase.Tolerance, and adds a two-point path from bottom to
        /// top for each pair. A bottom at X 100 with tops at X 100 and 250 gives one path; two tops
        /// within tolerance would give two paths. IsConnected is not changed here, so the same top
        /// can pair with several bottoms. Returns true if any pair was found.
        /// </summary>
        private bool AddAdditionalLayerPaths(CntRoom cntRoom, StrangAnschlussRenderPaths strangAnschlussRenderPaths)
        {
            var result = false;

            var topCntSideConnections = cntRoom.CntTopSideConnections.Where(c => c.Layer == AdditionalLayerToConnect).ToList();


            var bottomSideConnections = cntRoom.CntBottomSideConnections.Where(c => c.Layer == AdditionalLayerToConnect).ToList();

            foreach (var bottomSideConnection in bottomSideConnections.Where(c => !c.IsConnected).ToList())
            {
                foreach (var topSideConnection in topCntSideConnections.Where(c => !c.IsConnected))
                {
                    if (Math.Abs(bottomSideConnection.Position.X - topSideConnection.Position.X) < CntBase.Tolerance)
                    {
                        result = true;
                        var strangAnschlussErgebnis = new StrangAnschlussErgebnis(bottomSideConnection);

                        strangAnschlussErgebnis.StrangPath = new CntPathPoint(bottomSideConnection.Position,
                            AdditionalLayerToConnect);

                        strangAnschlussErgebnis.StrangPath.NextPathPoint =
                            new CntPathPoint(topSideConnection.Position, AdditionalLayerToConnect);


                        strangAnschlussRenderPaths.Ergebnisse.Add(strangAnschlussErgebnis);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Collects the side connection's own point, every center point as it is, and the last
        /// point of every other path chain, sorts them by Y from high to low, removes duplicates
        /// and links them into one chain whose head is returned. With the side connection at Y 0, a
        /// center point at Y 50 and a chain ending at Y 120, the order is 120, 50, 0.
        /// </summary>
        private CntPathPoint GetStrangConnectionPath(CntSideConnection cntSideConnection,
                  List<CntPathPoint> connectionPaths)
        {

            var result = new List<CntPathPoint>
            {
                new CntPathPoint(cntSideConnection.Position, cntSideConnection.Layer)
            };

            foreach (var cntPathPoint in connectionPaths)
            {
                if (cntPathPoint.IsCenterPoint)
                {
                    result.Add(cntPathPoint);
                }
                else
                {
                    // Chains without a last point add nothing.
                    var power5Path = cntPathPoint.GetLastPathPoint();
                    if (power5Path != null)
                    {
                        result.Add(power5Path);
                    }
                }
            }

            var newList = result.OrderByDescending(m => m.Position.Y).ToList();

            //einzigartig machen
            newList = CntPathPoint.RemoveDuplicatePathPoints(newList, LayerPriorities.FirstOrDefault());

            var power1 = CntPathPoint.LinkPointList(newList, LayerPriorities);

            return power1;
        }
    }
}
