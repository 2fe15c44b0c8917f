/*
 * Registers MoveForward, which moves the picked entity's owner figure to the end of its owner list
 * by replacing it with a copy. Owners that are vdBlock are ignored. Nothing changes if the owner
 * is not found or already sits where FindHandle reports the last position. After the edit the
 * owning insert is updated and the renderer is flagged.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.Werkzeuge
{
    using Talrovel.Studio.CadApi.Commands;
    using Talrovel.Studio.CadApi.Properties;
    using Talrovel.Studio.Engine.CommandModel;
    using VectorDraw.Professional.vdCollections;
    using VectorDraw.Professional.vdObjects;
    using VectorDraw.Professional.vdPrimaries;

    /// <summary>
    /// Moves the selected object to the front.
    /// </summary>
    [CommandRegistration("MoveForward")]
    public class ToFrontCommand : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
            vdDocument activeDocument = CadCommandsHelper.GetActiveDocument();
            if (activeDocument == null)
            {
                return;
            }

            if (CadCommandsHelper.VdView.mouse.Cancel || !VectorCadHelper.GetEntity2(Settings.Default.SelectPrompt, out Entity entityXY, 0.0))
            {
                return;
            }

            vdFigure ownerFigure = entityXY.ownerFigure;
            if (ownerFigure as vdBlock != null)
            {
                return;
            }
            
            // Called with a type and null before the handle lookups below.
            vdFigure.vdSortEntitiesByHandleArgs(typeof(vdFigure), null);
            int index = ownerFigure.ownerList.FindByHandle(ownerFigure.Handle);
            // Example: in a list of 5, the move is skipped when the owner's index equals
            // FindHandle(4) or is -1.
            if (index > -1 && index != ownerFigure.ownerList.FindHandle(ownerFigure.ownerList.Count - 1))
            {
                vdFigure original = (vdFigure)ownerFigure.ownerList[index];
                vdFigure copy = new vdFigure(activeDocument);
                ((vdEntity)original).CopyTo((vdEntity)copy, false);
                // Attributes are copied from the original as well, before the original is removed.
                bool IgnoreRecursion = false;
                ((vdEntity)copy).CopyAttributes((vdEntity)original, false, ref IgnoreRecursion);
                if (index < ownerFigure.ownerList.Count)
                {
                    ownerFigure.ownerList.RemoveAt(index);
                }

                // Trims the list from the position FindHandle reports for the count when that slot
                // is not free.
                index = ownerFigure.ownerList.FindHandle(ownerFigure.ownerList.Count);
                if (!ownerFigure.ownerList.IsFree(index))
                {
                    ownerFigure.ownerList.RemoveAt(index, ownerFigure.ownerList.Count - index);
                }

                // If the copy is already in the list, it is found by address and moved to index
                // Count - 1, but only when it sits before the FindHandle position for that last
                // index. Otherwise the copy is appended.
                if (ownerFigure.ownerList.Contains(copy))
                {
                    vdFigure.vdSortEntitiesByHandleArgs(typeof(vdFigure), null);
                    index = ownerFigure.ownerList.FindAddr((long)copy.Addr);
                    if (index > -1 && index < ownerFigure.ownerList.FindHandle(ownerFigure.ownerList.Count - 1))
                    {
                        ownerFigure.ownerList.Entities.MoveElement(index, ownerFigure.ownerList.Count - 1);
                    }
                }
                else
                {
                    ownerFigure.ownerList.AddItem(copy);
                }

                ownerFigure.ownerInsert.Update();
                activeDocument.Renderer.entityChanged = true;
            }
        }
    }
}
