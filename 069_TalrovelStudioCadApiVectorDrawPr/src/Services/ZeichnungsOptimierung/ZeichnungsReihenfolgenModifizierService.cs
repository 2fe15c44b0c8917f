/*
 * Moves figures of a chosen type to the end or the start of the active layout's entity list, and
 * recursively in the entity lists of blocks reached through inserts. Each public method resets the
 * set of processed block names and then calls ReorderFigures. ReorderFigures pulls the matching
 * figures out, descends into blocks, and puts the pulled figures back at the chosen end. The hatch
 * variants look at all figures but move only those with hatch properties. Because the name set is
 * a field shared between calls, reorders on one instance must not overlap.
 */
using System.Collections.Generic;
using System.Linq;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung
{
    internal class ZeichnungsReihenfolgenModifizierService : IZeichnungsReihenfolgenModifizierService
    {
        /// <summary>
        /// Holds the block names already reordered during the current call, so a block inserted
        /// many times is processed only once.
        /// </summary>
        private HashSet<string> _processedBlockNames;

        public void BringToBackground<T>(vdDocument document) where T : vdFigure
        {
            _processedBlockNames = new HashSet<string>();
            var entities = document.ActiveLayOut.Entities;
            ReorderFigures<T>(entities, false);
        }

        public void BringToForeground<T>(vdDocument document) where T : vdFigure
        {
            _processedBlockNames = new HashSet<string>();
            var entities = document.ActiveLayOut.Entities;
            ReorderFigures<T>(entities, true);
        }

        public void BringHatchToBackground(vdDocument document)
        {
            _processedBlockNames = new HashSet<string>();
            var entities = document.ActiveLayOut.Entities;
            ReorderFigures<vdFigure>(entities, false, true);
        }

        public void BringHatchToForeground(vdDocument document)
        {
            _processedBlockNames = new HashSet<string>();
            var entities = document.ActiveLayOut.Entities;
            ReorderFigures<vdFigure>(entities, true, true);
        }

        private void ReorderFigures<T>(vdEntities entities, bool setToForeground, bool isHatch = false) where T : vdFigure
        {
            // The list is built up front because matching items are removed from the same
            // collection inside the loop.
            var notDeletedEntities = entities.OfType<T>().Where(item => !item.Deleted).ToList();
            var entitiesInReverseOrder = new List<vdFigure>();
            foreach (var item in notDeletedEntities)
            {
                if (isHatch)
                {
                    var hatchFigure = item as IvdHatchFigure;
                    // In hatch mode, a figure without hatch properties stays where it is.
                    if (hatchFigure?.HatchProperties == null) continue;
                }

                entitiesInReverseOrder.Add(item);
                entities.RemoveItem(item);
            }

            // Inserts are visited after the pulled figures are gone, so only inserts that stayed
            // in this list are followed into their blocks.
            ReorderInserts<T>(entities, setToForeground, isHatch);

            // Foreground appends the figures in their original order. Background inserts each one
            // at index 0, which reverses them: A, B, C end up as C, B, A at the start.
            if (setToForeground)
                entities.AddItems(entitiesInReverseOrder.ToArray());
            else
                foreach (var item in entitiesInReverseOrder)
                    entities.InsertAt(0, item);
        }

        private void ReorderInserts<T>(vdEntities entities, bool setToForeground, bool isHatch) where T : vdFigure
        {
            var notDeletedInserts = entities.OfType<vdInsert>().Where(item => !item.Deleted);
            foreach (var vdInsert in notDeletedInserts)
            {
                var blockName = vdInsert.Block.Name;
                if (_processedBlockNames.Contains(blockName)) continue;
                var blockEntities = vdInsert.Block.Entities;
                ReorderFigures<T>(blockEntities, setToForeground, isHatch);
                _processedBlockNames.Add(blockName);
            }
        }
    }
}
