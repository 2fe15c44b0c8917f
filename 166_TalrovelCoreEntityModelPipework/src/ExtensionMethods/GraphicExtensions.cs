/*
 * Turns a symbol graphic into a CAD block, reusing one already in the drawing when it can. A
 * non-blank name is rebuilt as prefix, name and the graphic's Id, so "Pump" with an Id printing as
 * 7 becomes "$STUDIO_Pump7", and that name is looked up first; a block is filled and registered
 * only when the lookup finds nothing.
 */
using System;

using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.BauteilLibrary.Model;

namespace Talrovel.Core.EntityModel.Pipework.ExtensionMethods
{
    public static class GraphicExtensions
    {
        private const string Studio_Block_Prefix = "$STUDIO_";

        public static CadBlock GetOrCreateCadBlock(this Talrovel.Core.BauteilLibrary.Model.Graphic symbolGraphic, IDrawing cadDocument, string blockname, string layerID)
        {
            CadBlock block = null;

            var isNotNameIsNull = !String.IsNullOrWhiteSpace(blockname);
            if (isNotNameIsNull)
            {
                blockname = $"{Studio_Block_Prefix}{blockname}{symbolGraphic.Id}";

                block = cadDocument.Blocks[blockname];
            }

            if (block == null)
            {
                // A blank name skips the lookup, so each such call builds and adds another unnamed
                // block.
                block = isNotNameIsNull ? new CadBlock(blockname) : new CadBlock();

                foreach (var symbolElement in symbolGraphic.Elements)
                {
                    var cadObject = symbolElement.ToCadObject();

                    // Elements that carry their own layer keep it; only those with an empty layer
                    // fall back to layerID.
                    if (string.IsNullOrEmpty(cadObject.LayerID))
                        cadObject.LayerID = layerID;

                    block.Add(cadObject);
                }

                cadDocument.Blocks.Add(block);
            }

            return block;
        }
    }
}
