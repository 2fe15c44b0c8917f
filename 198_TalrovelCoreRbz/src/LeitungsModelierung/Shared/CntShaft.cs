/*
 * Groups shaft connections, keeps each member's side connections pointing back to the shaft, and
 * computes the box that spans all members.
 */
using System.Collections.Generic;
using System.Linq;

using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Shared
{
    public class CntShaft
    {
        private readonly List<CntShaftConnection> _cntShaftConnections;

        public CntShaft()
        {
            this._cntShaftConnections = new List<CntShaftConnection>();
        }

        /// <summary>
        /// Read-only view, so connections enter only through AddCntShaftConnection, which sets the
        /// back references.
        /// </summary>
        public IReadOnlyList<CntShaftConnection> CntShaftConnections => this._cntShaftConnections.AsReadOnly();

        /// <summary>
        /// Returns null when there are no members; otherwise it returns the union of the members'
        /// boxes. Members spanning (0,0)-(2,0) and (2,0)-(2,5) give X 0 to 2 and Y 0 to 5.
        /// </summary>
        public CntBoundingBox TryGetBoundingBox()
        {
            if (this._cntShaftConnections.Any() == false)
                return null;

            var minXPosCsc = this._cntShaftConnections.Min(s => s.GetCntBoundingBox().MinXPos);
            var maxXPosCsc = this._cntShaftConnections.Max(s => s.GetCntBoundingBox().MaxXPos);
            var minYPosCsc = this._cntShaftConnections.Min(s => s.GetCntBoundingBox().MinYPos);
            var maxYPosCsc = this._cntShaftConnections.Max(s => s.GetCntBoundingBox().MaxYPos);

            return new CntBoundingBox(minXPosCsc, maxXPosCsc, minYPosCsc, maxYPosCsc);
        }

        /// <summary>
        /// A side connection already tied to another shaft is re-pointed to this one.
        /// </summary>
        public void AddCntShaftConnection(CntShaftConnection cntShaftConnection)
        {
            this._cntShaftConnections.Add(cntShaftConnection);
            cntShaftConnection.CntSideConnection1.CntShaft = this;
            cntShaftConnection.CntSideConnection2.CntShaft = this;
        }
    }
}
