using Talrovel.Core.Rbz.Services.Configuration;
using System.Collections.Generic;
using Talrovel.Core.Rbz.Cnt;
using Talrovel.Core.Rbz.Services;
using Talrovel.Core.Rbz.CntStrategies.Results;

namespace Talrovel.Core.Rbz.CntStrategies.Base
{

    #region Basisklasse der Verzugsanschlussstrategien

    #region Basisklasse der Verzugsanschlussstrategien

    /// <summary>
    /// Basisklasse der Klassen, die im RBZ-Programm zum Verzug der ZoneteCnts eingesetzt 
    /// </summary>
    public abstract class VerzugsAnschlussStrategyBase : CntStrategy, IVerzugStrategy
    {
        protected abstract Dictionary<string, string[]> AcceptedLayerMatrix { get; }
        public abstract string[] Layers { get; }
        public abstract bool IsValidStrategy { get; }

        protected VerzugsAnschlussStrategyBase(RbzConfig rbzConfigNew, List<RbzMessage> messages) : base(rbzConfigNew, messages)
        {
            CntConnectionAssignmentService = new CntConnectionAssignmentService();
        }

        internal CntConnectionAssignmentService CntConnectionAssignmentService { get; private set; }

        public virtual EinzelAnschlussErgebnis TryGetVerzugsAnschlussErgebnis(CntRoom cntRoom)
        {
            if (!IsValidStrategy) return null;

            var sideConnectionInfos = CntConnectionAssignmentService.FindRelatedSideConnections(cntRoom.CntBottomSideConnections,
                    cntRoom.CntTopSideConnections,
                    AcceptedLayerMatrix);

            var einzelAnschlussErgebnis = new EinzelAnschlussErgebnis();
            foreach (var layer in Layers)
            {
                foreach (var sideConnectionInfo in sideConnectionInfos)
                {
                    var sideConnection = sideConnectionInfo.CntSideConnection;
                    var bottomYposition = sideConnection.Position.Y;

                    var ergebnis = new EinzelAnschlussResultInfo(sideConnection);
                    ergebnis.LeftConnectionPaths = GetLeftEinzelAnschlussPaths(sideConnectionInfo, bottomYposition, layer, cntRoom) ?? new List<CntPathPoint>();
                    ergebnis.RightConnectionPaths = GetRightEinzelAnschlussPaths(sideConnectionInfo, bottomYposition, layer, cntRoom) ?? new List<CntPathPoint>();
                    ergebnis.CenterConnectionPaths = GetCenterEinzelAnschlussPaths(sideConnectionInfo, bottomYposition, layer, cntRoom) ?? new List<CntPathPoint>();

                    if (ergebnis.HasAnyResult())
                    {
                        einzelAnschlussErgebnis.Result.Add(ergebnis);
                    }
                }
            }

            if (einzelAnschlussErgebnis.Result.Count > 0) return einzelAnschlussErgebnis;
            return null;
        }

        /// <summary>
        /// Erzeugt die Anschlüsse in der Mitte der SideConnection.
        /// Gibt null zurück, wen hier kein Anschluss gefunden wird, oder gar kein CenterPunkt erzeugt werden soll
        /// </summary>
        public abstract List<CntPathPoint> GetCenterEinzelAnschlussPaths(SideConnectionInfo sideConnectionInfo, double bottomYposition, string layer, CntRoom cntRoom);


        /// <summary>
        /// Erzeugt die Anschlüsse rechts von der Mitte der SideConnection.
        /// Gibt null zurück, wen hier kein Anschluss gefunden wird
        /// </summary>
        public abstract List<CntPathPoint> GetRightEinzelAnschlussPaths(SideConnectionInfo sideConnectionInfo, double bottomYposition, string layer, CntRoom cntRoom);

        /// <summary>
        /// Erzeugt die Anschlüsse links von der Mitte der SideConnection.
        /// Gibt null zurück, wen hier kein Anschluss gefunden wird
        /// </summary>
        public abstract List<CntPathPoint> GetLeftEinzelAnschlussPaths(SideConnectionInfo sideConnectionInfo, double bottomYposition, string layer, CntRoom cntRoom);
    }





    #endregion
    #endregion
}
