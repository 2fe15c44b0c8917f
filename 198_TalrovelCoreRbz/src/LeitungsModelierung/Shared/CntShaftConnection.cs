/*
 * Pairs two side connections, flagged as horizontal or not, and derives the rectangle spanned by
 * their positions.
 */
using System.Collections.Generic;
using System.Linq;

using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Shared
{
    public class CntShaftConnection
    {

        public CntShaftConnection(CntSideConnection cntSideConnection1, CntSideConnection cntSideConnection2, bool isHorizontal)
        {
            this.CntSideConnection1 = cntSideConnection1;
            this.CntSideConnection2 = cntSideConnection2;
            this.IsHorizontal = isHorizontal;
        }

        public CntSideConnection CntSideConnection1 { get; }

        public CntSideConnection CntSideConnection2 { get; }

        public bool IsHorizontal { get; }

        /// <summary>
        /// Uses only the two XY positions; IsHorizontal does not affect the result. Positions (3,1)
        /// and (1,4) give X 1 to 3 and Y 1 to 4. Points that share a coordinate give zero width or
        /// height, and a null side connection throws.
        /// </summary>
        public CntBoundingBox GetCntBoundingBox()
        {
            var sideConnections = new List<CntSideConnection>()
                                  {
                                      this.CntSideConnection1,
                                      this.CntSideConnection2,
                                  };

            var numX = sideConnections.Min(s => s.Position.X);
            var maxX = sideConnections.Max(s => s.Position.X);
            var minY = sideConnections.Min(s => s.Position.Y);
            var maxY = sideConnections.Max(s => s.Position.Y);

            return new CntBoundingBox(numX, maxX, minY, maxY);
        }
    }
}
