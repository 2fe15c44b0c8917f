/*
 * Describes a pipe or shaft end on a room side: its position, layer, line handle and connection
 * state, plus the shaft it belongs to.
 */
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Shared
{
    public class CntSideConnection : CntBase
    {
        public CntSideConnection(Point3d position, string layer, string lineHandle, bool hasThroughoutLine = false)
        {
            this.Position = position;
            this.Layer = layer;
            this.LineHandle = lineHandle;
            this.HasThroughoutLine = hasThroughoutLine;
        }

        public Point3d Position { get; set; }

        public string LineHandle { get; set; }

        public string Layer { get; set; }

        public double DistanceFromOtherSideConnection { get; set; }

        public bool IsConnected { get; set; }

        public bool HasThroughoutLine { get; set; }

        public bool? IsDoubleSided { get; set; }

        /// <summary>
        /// Set by CntShaft.AddCntShaftConnection and null until then.
        /// </summary>
        public CntShaft CntShaft { get; set; }

        /// <summary>
        /// True for every layer other than SchachtLayer, including a null layer.
        /// </summary>
        public bool IsPipeConnection => this.Layer != CntBase.SchachtLayer;
    }
}
