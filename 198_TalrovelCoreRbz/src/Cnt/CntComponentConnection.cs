/*
 * Connection point of a component, with a position, the layers it accepts, a link back to its
 * component, its symbol's bounding box and a connected flag; it can draw itself for debugging.
 */
using System.Linq;
using Teigha.Geometry;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.Rbz.Exceptions;

namespace Talrovel.Core.Rbz.Cnt
{
    public class CntComponentConnection : CntBase
    {
        public Point3d Position { get; set; }

        /// <summary>
        /// Can only be set from outside. IsAcceptedLayer and DebugVisualize read it, so it must be
        /// set before either is called.
        /// </summary>
        public string[] AcceptedLayers { private get; set; }

        public bool IsAcceptedLayer(string layer)
        {
            // Exact, case-sensitive string match against the array.
            return AcceptedLayers.Contains(layer);
        }


        public double DistanceFromSideConnection { get; set; }


        public CntComponent ParentCntComponent { get; set; }

        public string SymbolId { get; set; }
        public CntBoundingBox SymbolBoundingBox { get; set; }
        public bool IsConnected { get; set; }


        /// <summary>
        /// Draws a circle of radius 0.025 and, at the same spot, the accepted layers joined by
        /// commas; no redraw is requested here.
        /// </summary>
        public override void DebugVisualize()
        {
            CadCircle circle = new(this.Position, 0.025)
            {
                Format = DebugVisualizeFormat,
                LayerID = "TalrovelTemporaryLayerId"
            };

            CadApiDebug.Drawing.CadObjects.Add(circle, true);

            CadText cadText = new(string.Join(",",AcceptedLayers), this.Position, 0.05)
            {
                Format = DebugVisualizeFormat,
                LayerID = "TalrovelTemporaryLayerId"
            };
            CadApiDebug.Drawing.CadObjects.Add(cadText, true);
        }
    }
}
