/*
 * Builds single-connection paths for a room from its bottom and top side connections.
 * TryGetVerzugsAnschlussErgebnis asks the assignment service to pair side connections using the
 * layer matrix of the derived class, then for each layer and each pairing asks the derived class
 * for left, right and center paths. Pairings with any path are collected, and the method returns
 * null when the strategy is invalid or ignored, or when nothing was found.
 */
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared.Services;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;


using System.Collections.Generic;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Base
{
    public abstract class VerzugsAnschlussStrategyBase : CntStrategy, IVerzugStrategy
    {
        protected VerzugsAnschlussStrategyBase(RbzConfig rbzConfig, List<RbzMessage> messages) : base(rbzConfig, messages)
        {
            // Each strategy instance gets its own assignment service, created before any call can
            // use it.
            CntConnectionAssignmentService = new CntConnectionAssignmentService();
        }

        /// <summary>
        /// Passed unchanged to FindRelatedSideConnections, which decides from it which bottom and
        /// top layers may be paired.
        /// </summary>
        protected abstract Dictionary<string, string[]> AcceptedLayerMatrix { get; }

        public abstract string[] Layers { get; }

        public abstract bool IsValidStrategy { get; }

        #region Services

        internal CntConnectionAssignmentService CntConnectionAssignmentService { get; }

        #endregion

        public virtual EinzelAnschlussRenderPaths TryGetVerzugsAnschlussErgebnis(CntRoom cntRoom)
        {
            if (!IsValidStrategy || Ignore)
            {
                return null;
            }

            // Pairings are computed once and reused for every layer in the loop below.
            var sideConnectionInfos = CntConnectionAssignmentService.FindRelatedSideConnections(
                cntRoom.CntBottomSideConnections,
                cntRoom.CntTopSideConnections, AcceptedLayerMatrix);

            var einzelAnschlussErgebnis = new EinzelAnschlussRenderPaths();

            var validPathIsFound = false;
            // Layers form the outer loop, so one side connection can yield one result per layer:
            // two layers and three pairings give up to six results.
            foreach (var layer in Layers)
            {
                foreach (var sideConnectionInfo in sideConnectionInfos)
                {
                    var cntSideConnection = sideConnectionInfo.CntSideConnection;
                    // The Y of the side connection is the base height handed to all three path
                    // builders.
                    var bottomYposition = cntSideConnection.Position.Y;

                    // The initializer calls the builders in order: left, right, then center.
                    var ergLeft = new EinzelAnschlussErgebnis(cntSideConnection)
                    {
                        LeftConnectionPaths = GetLeftEinzelAnschlussPaths(sideConnectionInfo,
                            bottomYposition,
                            layer, cntRoom),
                        RightConnectionPaths = GetRightEinzelAnschlussPaths(sideConnectionInfo, bottomYposition,
                            layer, cntRoom),
                        CenterConnectionPaths = GetCenterEinzelAnschlussPaths(sideConnectionInfo, bottomYposition, layer, cntRoom)
                    };

                    if (ergLeft.HasAnyResult())
                    {
                        einzelAnschlussErgebnis.Ergebnisse.Add(ergLeft);
                        validPathIsFound = true;
                    }
                }
            }

            return validPathIsFound ? einzelAnschlussErgebnis : null;
        }


        public abstract List<CntPathPoint> GetCenterEinzelAnschlussPaths(SideConnectionInfo sideConnectionInfo,
            double bottomYposition,
            string layer, CntRoom cntRoom);


        public abstract List<CntPathPoint> GetRightEinzelAnschlussPaths(SideConnectionInfo sideConnectionInfo,
            double bottomYposition,
            string layer, CntRoom cntRoom);


        public abstract List<CntPathPoint> GetLeftEinzelAnschlussPaths(SideConnectionInfo sideConnectionInfo,
            double bottomYposition,
            string layer, CntRoom cntRoom);


    }
}
