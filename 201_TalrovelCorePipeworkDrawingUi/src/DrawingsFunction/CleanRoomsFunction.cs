/*
 * Runs the shared room clean-up as one undoable step. ExecuteBase runs between BeginUndoBlock and
 * EndUndoBlock, inside a block-cache section that is disposed before the undo block closes.
 * Afterwards the editor regenerates the view and the function returns Success.
 */
using System.Collections.Generic;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.Rbz.RaumErfassung;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Talrovel.Core.Rbz.RaumErfassung.RbzEntity;
using Talrovel.Core.Rbz.RaumErfassung.Services;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public class CleanRoomsFunction : CleanRoomsBaseFunction
    {
        public CleanRoomsFunction(ICadEditor cadEditor, IEnumerable<RbzRoomInfo> selectedRoomInfos, GewerkId gewerkId) : base(cadEditor, selectedRoomInfos, gewerkId)
        {
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            Drawing.BeginUndoBlock();

            // The cache section covers only the clean-up and ends before EndUndoBlock.
            using (new BlockCacheSection(Drawing.Blocks))
            {
                ExecuteBase();
            }

            Drawing.EndUndoBlock();

            CadEditor.Regen();
            return DrawingFunctionReturnValue.Success;
        }
    }
}
