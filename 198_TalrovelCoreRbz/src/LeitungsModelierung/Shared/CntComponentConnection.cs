/*
 * Describes one connection point of a component and checks whether a layer name is among the
 * layers it accepts.
 */
using System.Linq;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Shared
{
    public class CntComponentConnection : CntBase
    {
        public Point3d Position { get; set; }

        public string[] AcceptedLayers { private get; set; }

        public double DistanceFromSideConnection { get; set; }

        public CntComponent ParentCntComponent { get; set; }

        public string SymbolId { get; set; }

        public CntBoundingBox SymbolBoundingBox { get; set; }

        public bool IsConnected { get; set; }

        /// <summary>
        /// Exact, case-sensitive match; AcceptedLayers must be assigned first, because Contains
        /// throws on a null array.
        /// </summary>
        public bool IsAcceptedLayer(string layer)
        {
            return this.AcceptedLayers.Contains(layer);
        }
    }
}
