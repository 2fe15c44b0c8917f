/*
 * Classifies graphic objects by their class string and maps their logical layer to a CAD layer.
 * The checks compare case-insensitively, so "rohr" and "ROHR" both match Pipe, and the layer
 * mapping goes through the shared LogicalLayers instance, indexed by the object's LayerID.
 */
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.Schemagenerator.UniversalPipework.PipeWork;

namespace Talrovel.Core.EntityModel.Pipework.ExtensionMethods
{
    public static class GraphicObjectExtensions
    {
        public const string Pipe = "ROHR";
        public const string GroundPipe = "ROHRERDVERLEGT";
        public const string Text = "TEXT";
        public const string RawFloorLine = "ROHDECKE_LINIE";
        public const string FloorLine = "GESCHOSSLINIE";
        public const string Unterbrechung = "Unterbrechung";

        public static string GetCadLayerID(this GraphicObject graphicObject)
        {
            return LogicalLayers.Instance[graphicObject.LayerID].CadLayerID;

        }

        /// <summary>
        /// Four classes count as lines: both pipe kinds and both floor-line kinds; Text and
        /// Unterbrechung do not.
        /// </summary>
        public static bool IsLineType(this GraphicObject graphicObject)
        {
            return string.Compare(graphicObject.Class, Pipe, true) == 0 ||
              string.Compare(graphicObject.Class, GroundPipe, true) == 0 ||
              string.Compare(graphicObject.Class, RawFloorLine, true) == 0 ||
              string.Compare(graphicObject.Class, FloorLine, true) == 0;
        }

        public static bool IsTextType(this GraphicObject graphicObject)
        {
            return string.Compare(graphicObject.Class, Text, true) == 0;
        }
    }
}
