/*
 * Wraps a pipe-network entity that lies inside a room. It remembers the symbol id that was used to
 * look the entity up and whether the library flags that component as built-in. It can erase the
 * entity's CAD object or draw the entity's bounding box for debugging.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;

namespace Talrovel.Core.Rbz.RbzComponents
{
    public class RbzComponent:RbzBase
    {
        public readonly RohrnetzEntity RohrnetzEntity;
        public bool IsBuildInBauteil { get; }
        public string SymolId { get; }
        public RbzComponent(RohrnetzEntity rohrnetzEntity, bool isBuildInBauteil, string symbolId)
        {
            RohrnetzEntity = rohrnetzEntity;
            IsBuildInBauteil = isBuildInBauteil;
            SymolId = symbolId;
        }
        public override void RemoveFromDrawing(IDrawing cadDocument)
        {
            CadGraphicObject go = RohrnetzEntity.GetCadObject();
            cadDocument.CadObjects.Erase(go);
        }

        public override void DebugVisualize(IDrawing cadDocument)
        {
            // Only block references get a debug outline; any other CAD object makes this method
            // draw nothing.
            var rohrnetzBauteil = RohrnetzEntity.GetCadObject() as CadBlockReference;
            if (rohrnetzBauteil!=null)
            {
                CadPolyLine bbPolyLine = rohrnetzBauteil.GetBoundingBox().AsPolyLine();
                // Built-in components use the shared cyan format. The others keep the same line
                // type and weight but switch to light orange, so the two kinds can be told apart
                // on the temporary layer.
                if (IsBuildInBauteil)
                {
                    bbPolyLine.Format = DebugVisualizeFormat;
                }
                else
                {
                    var lineType = DebugVisualizeFormat.LineType;
                    var format = new CadFormat(Core.CadApi.CadFormat.CadColors.LightOrange,
                        lineType,
                        DebugVisualizeFormat.LineWeight);
                    bbPolyLine.Format = format;
                }
                bbPolyLine.LayerID = "TalrovelTemporaryLayerId";
                cadDocument.CadObjects.Add(bbPolyLine);
            }
        }
    }
}
