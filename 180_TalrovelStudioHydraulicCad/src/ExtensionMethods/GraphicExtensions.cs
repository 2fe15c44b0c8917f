/*
 * Turns a symbol graphic into a CAD block in the drawing, reusing a named block when one already
 * exists. Elements that have no layer are placed on the given layer.
 */
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Model.Elements;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.ExtensionMethods;
using Talrovel.Core.SymbolIds;
using Talrovel.Studio.Hydraulic.Cad.Layermodel;
using Talrovel.Studio.Hydraulic.Shared.Layermodel;

namespace Talrovel.Studio.Hydraulic.Cad.ExtensionMethods
{
    public static class GraphicExtensions
    {
        private const string Studio_Block_Prefix = "$STUDIO_";

        public static CadBlock GetOrCreateCadBlock(this Graphic symbolGraphic, IDrawing cadDocument, string blockname, string layerID)
        {
            CadBlock graphicBlock = null;
            bool noBlockname = string.IsNullOrWhiteSpace(blockname);
            if (!noBlockname)
            {
                // For example, blockname "Valve" with Id 42 gives "$STUDIO_Valve42", so each
                // graphic id gets its own block per name.
                blockname = $"{Studio_Block_Prefix}{blockname}{symbolGraphic.Id}";
                graphicBlock = cadDocument.Blocks[blockname];
            }

            // An existing block is returned as is, so a different layerID on later calls has no
            // effect on it.
            if (graphicBlock == null)
            {
                // With no name, an unnamed block is built and added on every call.
                graphicBlock = noBlockname ? new CadBlock() : new CadBlock(blockname);
                foreach (GraphicElement g in symbolGraphic.Elements)
                {
                    var cadObject = g.ToCadObject();
                    if (string.IsNullOrEmpty(cadObject.LayerID))
                        cadObject.LayerID = layerID;

                    graphicBlock.Add(cadObject);
                }

                cadDocument.Blocks.Add(graphicBlock);
            }

            return graphicBlock;
        }
    }
}
