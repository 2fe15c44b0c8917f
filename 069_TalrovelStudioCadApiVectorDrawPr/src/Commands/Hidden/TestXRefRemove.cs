/*
 * Registers the hidden "xrefremove" command. GetUserInput lets the user pick an entity and keeps
 * it only when it is a block insert whose block is an external reference. ExecuteNonInteractive
 * then removes that reference from the drawing by its path, so it depends on GetUserInput having
 * returned true first.
 */
#region Using directives

using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using Talrovel.Core.CadApi;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;

#endregion

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Commands.Hidden
{
    [CommandRegistration("xrefremove", Hidden = true)]
    public class TestXRefRemove
        : Studio.CadApi.Commands.CadApiCommand
    {
        /// <summary>
        /// This is set only on a successful pick. It stays null when GetUserInput returns false.
        /// </summary>
        private vdInsert _xRefInsert;

        public override bool GetUserInput()
        {
            // The cast requires the document to be a VectorDrawDocument and throws
            // InvalidCastException for any other CadDocument.
            var vdDocument = ((VectorDrawDocument) CadDocument).vdDocument;
            if (vdDocument == null)
            {
                return false;
            }

            vdDocument.ActionUtility.getUserEntity(out vdFigure entity, out gPoint point);
            var insert = entity as vdInsert;
            if (insert != null)
            {
                if (insert.Block.IsXref)
                {
                    _xRefInsert = insert;
                    return true;
                }
            }

            return false;
        }

        public override void ExecuteNonInteractive()
        {
            // Removal is keyed by the block's external reference path, not by the picked insert.
            CadDocument.Drawing.CadXrefs.Remove(_xRefInsert.Block.ExternalReferencePath);
        }
    }
}
