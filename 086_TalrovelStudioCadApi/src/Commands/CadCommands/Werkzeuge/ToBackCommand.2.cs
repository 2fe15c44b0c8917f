/*
 * Registers MoveBack, which removes figures from their list and appends copies at its end. If the
 * picked entity's owner is not a block, block figure or attribute definition, every figure in the
 * selection set is handled this way in the active layout's entities. Otherwise the owner is copied
 * within its owner list while the owning insert's BlockRef is detached. Its transform is then
 * inverted and the BlockRef restored. For block figures, the parent figure is also re-appended to
 * the layout.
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
    /// Moves the selected objects to the back.
    /// </summary>
    [CommandRegistration("MoveBack")]
    public class ToBackCommand : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
            // Nothing happens without an active document.
            vdDocument activeDocument = CadCommandsHelper.GetActiveDocument();
            if (activeDocument == null)
            {
                return;
            }

            // A cancelled mouse state or a failed pick ends the command before anything changes.
            if (CadCommandsHelper.VdView.mouse.Cancel || !VectorCadHelper.GetEntity2(Settings.Default.SelectPrompt, out Entity entityXY, 0.0))
            {
                return;
            }

            vdFigure ownerFigure = entityXY.ownerFigure;
            vdBlock block = ownerFigure as vdBlock;
            vdBlockFigure blockFigure = ownerFigure as vdBlockFigure;
            vdAttDef attDef = ownerFigure as vdAttDef;
            // A block figure owned by an attribute definition is handled as that attribute
            // definition: it becomes ownerFigure and the block-figure path is dropped.
            if (blockFigure != null)
            {
                attDef = blockFigure.ownerFigure as vdAttDef;
                if (attDef != null)
                {
                    ownerFigure = attDef;
                    blockFigure = null;
                }
            }

            // For plain entities every figure in the current selection set is moved, not only the
            // picked one.
            if (block == null && attDef == null && blockFigure == null)
            {
                vdFigures list = new vdFigures();
                // Stops if the selection set cannot be copied into the list.
                if (!CadCommandsHelper.VdView.gSelectionSet.GetList(ref list))
                {
                    return;
                }

                // The selection is cleared before its figures are removed and replaced by copies.
                CadCommandsHelper.VdView.gSelectionSet.RemoveAll();
                using vdFigures.Displacer displacer = list.GetDisplacer();
                for (int i = 0; i < displacer.Length; i++)
                {
                    vdFigure figure = (vdFigure)displacer[i];
                    // The original is flagged as erased and updated before it is looked up and
                    // copied.
                    figure.eraseFlag = true;
                    figure.Update();
                    int index = activeDocument.ActiveLayOut.Entities.FindByHandle(figure.Handle);
                    // Figures whose handle is not found in the active layout are skipped and keep
                    // their erase flag.
                    if (index <= -1)
                    {
                        continue;
                    }

                    vdFigure original = (vdFigure)activeDocument.ActiveLayOut.Entities[index];
                    // The copy is made with CopyTo before the original is removed, so its data
                    // does not depend on the removed entry.
                    vdFigure copy = new vdFigure(activeDocument);
                    ((vdEntity)original).CopyTo((vdEntity)copy, false);
                    if (index < activeDocument.ActiveLayOut.Entities.Count)
                    {
                        activeDocument.ActiveLayOut.Entities.RemoveAt(index);
                    }

                    // Looks up the position FindHandle reports for the current count. If that slot
                    // is not free, RemoveAt is called with it and the number of entries from it to
                    // the end, before the copy is added.
                    index = activeDocument.ActiveLayOut.Entities.FindHandle(activeDocument.ActiveLayOut.Entities.Count);
                    if (!activeDocument.ActiveLayOut.Entities.IsFree(index))
                    {
                        activeDocument.ActiveLayOut.Entities.RemoveAt(index, activeDocument.ActiveLayOut.Entities.Count - index);
                    }

                    // The copy goes to the end of the list, has its erase flag cleared and is
                    // updated. The renderer is then told that entities changed.
                    activeDocument.ActiveLayOut.Entities.AddItem(copy);
                    copy.eraseFlag = false;
                    copy.Update();
                    activeDocument.Renderer.entityChanged = true;
                }
            }
            else
            {
                // When more than one of block, blockFigure and attDef is set, later checks
                // overwrite handle, so attDef wins over blockFigure and blockFigure wins over
                // block.
                uint handle = 0u;
                // The owning insert's BlockRef is cleared here and set back only after the list
                // edit and the inversion below.
                if (block != null)
                {
                    handle = ((vdFigure)block).Handle;
                    ((vdFigure)block).ownerInsert.BlockRef = null;
                }

                if (blockFigure != null)
                {
                    handle = ((vdFigure)blockFigure).Handle;
                    blockFigure.ownerInsert.BlockRef = null;
                }

                if (attDef != null)
                {
                    handle = ((vdFigure)attDef).Handle;
                    attDef.ownerInsert.BlockRef = null;
                }

                // The owner is located in its own owner list by the handle chosen above.
                int index = ownerFigure.ownerList.FindByHandle(handle);
                vdFigure original = (vdFigure)ownerFigure.ownerList[index];
                vdFigure copy = new vdFigure(activeDocument);
                ((vdEntity)original).CopyTo((vdEntity)copy, false);
                // After CopyTo, CopyAttributes also copies the original's attributes onto the
                // copy.
                bool IgnoreRecursion = false;
                ((vdEntity)copy).CopyAttributes((vdEntity)original, false, ref IgnoreRecursion);
                // This is the same remove-and-trim step as in the selection branch, applied to the
                // owner list.
                if (index < ownerFigure.ownerList.Count)
                {
                    ownerFigure.ownerList.RemoveAt(index);
                }

                index = ownerFigure.ownerList.FindHandle(ownerFigure.ownerList.Count);
                if (!ownerFigure.ownerList.IsFree(index))
                {
                    ownerFigure.ownerList.RemoveAt(index, ownerFigure.ownerList.Count - index);
                }

                ownerFigure.ownerList.AddItem(copy);
                // Each owner figure is inverted with the matrix MTransformBy returns for
                // vdInsert._FastMatrix while its insert's BlockRef is still cleared.
                if (block != null)
                {
                    ((vdFigure)block).Invert(block.MTransformBy(vdInsert._FastMatrix));
                }

                if (blockFigure != null)
                {
                    blockFigure.Invert(blockFigure.MTransformBy(vdInsert._FastMatrix));
                }

                if (attDef != null)
                {
                    ((vdFigure)attDef).Invert(attDef.MTransformBy(vdInsert._FastMatrix));
                }

                // BlockRef is set back to the figure itself only after the inversion.
                if (block != null)
                {
                    block.ownerInsert.BlockRef = block;
                }

                if (blockFigure != null)
                {
                    blockFigure.ownerInsert.BlockRef = blockFigure;
                }

                if (attDef != null)
                {
                    attDef.ownerInsert.BlockRef = attDef;
                }

                // The figure owning a block figure is also erased, copied and re-appended in the
                // active layout, with the same steps as the selection branch. If its handle is not
                // found, it is not moved and keeps its erase flag.
                if (blockFigure != null)
                {
                    vdFigure parentFigure = blockFigure.ownerFigure;
                    parentFigure.eraseFlag = true;
                    parentFigure.Update();
                    index = activeDocument.ActiveLayOut.Entities.FindByHandle(parentFigure.Handle);
                    if (index > -1)
                    {
                        vdFigure parentOriginal = (vdFigure)activeDocument.ActiveLayOut.Entities[index];
                        vdFigure parentCopy = new vdFigure(activeDocument);
                        ((vdEntity)parentOriginal).CopyTo((vdEntity)parentCopy, false);
                        if (index < activeDocument.ActiveLayOut.Entities.Count)
                        {
                            activeDocument.ActiveLayOut.Entities.RemoveAt(index);
                        }

                        index = activeDocument.ActiveLayOut.Entities.FindHandle(activeDocument.ActiveLayOut.Entities.Count);
                        if (!activeDocument.ActiveLayOut.Entities.IsFree(index))
                        {
                            activeDocument.ActiveLayOut.Entities.RemoveAt(index, activeDocument.ActiveLayOut.Entities.Count - index);
                        }

                        activeDocument.ActiveLayOut.Entities.AddItem(parentCopy);
                        parentCopy.eraseFlag = false;
                        parentCopy.Update();
                    }
                }

                // The owning insert is updated last, after every list edit and BlockRef restore.
                ownerFigure.ownerInsert.Update();
                activeDocument.Renderer.entityChanged = true;
            }
        }
    }
}
