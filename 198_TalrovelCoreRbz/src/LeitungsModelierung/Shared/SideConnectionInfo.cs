/*
 * Holds one reference side connection together with the neighbours assigned to it, split into
 * left, center and right lists. CntConnectionAssignmentService fills the component lists in one
 * method and the side-connection lists in the other.
 */
using System.Collections.Generic;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Shared
{
    public class SideConnectionInfo
    {
        /// <summary>
        /// All six lists start empty and non-null, so the assignment code can add to them directly.
        /// The reference connection is stored as given, without a null check.
        /// </summary>
        public SideConnectionInfo(CntSideConnection cntSideConnection)
        {
            CntSideConnection = cntSideConnection;
            CntLeftComponentConnections = new List<CntComponentConnection>();
            CntRightComponentConnections = new List<CntComponentConnection>();
            CntCenterComponentConnection = new List<CntComponentConnection>();
            CntLeftSideConnections = new List<CntSideConnection>();
            CntCenterSideConnections = new List<CntSideConnection>();
            CntRightSideConnections = new List<CntSideConnection>();
        }

        public CntSideConnection CntSideConnection { get; set; }
        public List<CntComponentConnection> CntLeftComponentConnections { get; set; }
        public List<CntComponentConnection> CntCenterComponentConnection { get; set; }
        public List<CntComponentConnection> CntRightComponentConnections { get; set; }
        public List<CntSideConnection> CntLeftSideConnections { get; set; }
        public List<CntSideConnection> CntCenterSideConnections { get; set; }
        public List<CntSideConnection> CntRightSideConnections { get; set; }
    }
}
