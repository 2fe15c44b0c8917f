/*
 * A shaft made of shaft connections. Adding a connection links both of its side connections back
 * to this shaft, and the shaft's extent is the union of its connections' boxes.
 */
using System.Collections.Generic;
using System.Linq;
using Teigha.Geometry;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.Rbz.BlockReferenceInfos;

namespace Talrovel.Core.Rbz.Cnt
{
    public class CntShaft
    {
        private readonly List<CntShaftConnection> _cntShaftConnections;

        public CntShaft()
        {
            this._cntShaftConnections = new List<CntShaftConnection>();
        }

        /// <summary>
        /// A read-only view over the private list, so connections can only be added through
        /// AddCntShaftConnection.
        /// </summary>
        public IReadOnlyList<CntShaftConnection> CntShaftConnections => this._cntShaftConnections.AsReadOnly();
        
        /// <summary>
        /// Returns null when there are no connections. Otherwise it takes the smallest minimums and
        /// largest maximums: boxes X 0..2, Y 0..1 and X 1..3, Y -1..0.5 give X 0..3, Y -1..1.
        /// </summary>
        public CntBoundingBox TryGetBoundingBox()
        {
            if (!this._cntShaftConnections.Any()) return null;

            double minXPos = this._cntShaftConnections.Min(s => s.GetCntBoundingBox().MinXPos);
            double maxXPos = this._cntShaftConnections.Max(s => s.GetCntBoundingBox().MaxXPos);
            double minYPos = this._cntShaftConnections.Min(s => s.GetCntBoundingBox().MinYPos);
            double maxYPos = this._cntShaftConnections.Max(s => s.GetCntBoundingBox().MaxYPos);

            return new CntBoundingBox(minXPos, maxXPos, minYPos, maxYPos);
        }

        public void AddCntShaftConnection(CntShaftConnection cntShaftConnection)
        {
            this._cntShaftConnections.Add(cntShaftConnection);
            cntShaftConnection.CntSideConnection1.CntShaft = this;
            cntShaftConnection.CntSideConnection2.CntShaft = this;
        }
    }
}
