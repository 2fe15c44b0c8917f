/*
 * Registers _zoomToObject, which lets the user pick an entity and zooms onto a vdFigures list
 * built around it. The picked entity's owner figure decides the list's database or owner. An
 * attribute definition is replaced by its insert, and a block figure with ZoomToObjectMetodType 1
 * also zooms its insert. Each Zoom call gets true only when that setting is 0.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.CadAnsicht.Zoom
{
    using Talrovel.Studio.CadApi.Properties;
    using Talrovel.Studio.Engine.CommandModel;
    using Talrovel.Studio.Engine.UiModel.MessageService;
    using VectorCad.Helper;
    using VectorDraw.Geometry;
    using VectorDraw.Professional.vdCollections;
    using VectorDraw.Professional.vdPrimaries;

    /// <summary>
    /// Describes Button Zoom To Object.
    /// </summary>
    [CommandRegistration("_zoomToObject")]
    public class ZoomToObjectCommand : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
            if (CadCommandsHelper.VdView == null)
            {
                MessageBox.Show("NoActiveVdView");
                return;
            }

            vdDimension dimension;
            // GetEntity2 also returns a vdDimension, whose ParentBlock is used below when the
            // picked entity is a dimension.
            Entity entityXY = VectorCadHelper.GetEntity2(Settings.Default.SelectPrompt, out dimension);
            vdFigure ownerFigure = entityXY.ownerFigure;
            // Entities with no owner figure, or owned directly by a vdBlock, end the command
            // without zooming.
            if (ownerFigure == null || ownerFigure as vdBlock != null)
            {
                return;
            }

            vdFigures list = new vdFigures();
            vdFigures insertList = new vdFigures();
            if (ownerFigure is vdBlockFigure)
            {
                // Inside a block figure the list is tied to the owning insert's document; for a
                // dimension that document is reached through its parent block.
                list.VdDatabase = ((entityXY is vdDimension) ? dimension.ParentBlock.ownerInsert.ownerDocument : ownerFigure.ownerInsert.ownerDocument);
            }
            else if (ownerFigure != null)
            {
                list.Owner = ((entityXY is vdDimension) ? dimension.ParentBlock : entityXY.ownerFigure);
            }

            list.Add(entityXY);
            // For an attribute definition the list is rebuilt, so the zoom targets only the insert
            // that owns it and not the picked entity.
            if (ownerFigure is vdAttDef)
            {
                vdAttDef attDef = (vdAttDef)ownerFigure;
                if (attDef != null)
                {
                    list = new vdFigures();
                    list.Add(attDef.ownerInsert);
                }
            }
            else if (ownerFigure is vdBlockFigure blockFigure && Settings.Default.ZoomToObjectMetodType == 1)
            {
                // This branch runs only when the setting is 1, so insertList.Zoom gets false here
                // and list.Zoom below gets false too.
                list.Add_NoOwnerSet(blockFigure);
                list.Owner = ownerFigure.ownerInsert.ownerList;
                insertList.Add(blockFigure.ownerInsert);
                insertList.Owner = ownerFigure.ownerInsert.ownerList;
                insertList.Zoom(Settings.Default.ZoomToObjectMetodType == 0);
            }

            list.Zoom(Settings.Default.ZoomToObjectMetodType == 0);
            CadCommandsHelper.VdView.Redraw(redrawBackGround: true);
        }
    }
}
