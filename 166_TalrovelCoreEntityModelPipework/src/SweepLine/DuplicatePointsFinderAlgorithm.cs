/*
 * Finds RohrnetzEntities whose CAD centre point lies within Tolerance of an earlier point, using a
 * sweep along X. AddRohrnetzEntities registers each centre point as an item and attaches its
 * entity. Execute orders the items and lets each item that is not yet a duplicate act as an
 * anchor. The anchor marks the following items closer than Tolerance. DuplicateRohrnetzEntities
 * then reports the marked items and their distance to the anchor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.SweepLine.SweepLine;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.SweepLine
{
    public class DuplicatePointsFinderAlgorithm : SweepLineAlgorithm<DuplicatePointsFinderItem>
    {
        public DuplicatePointsFinderAlgorithm(double tolerance)
        {
            Tolerance = tolerance;
        }

        public double Tolerance { get; private set; }

        /// <summary>
        /// Each entity becomes one item positioned at its CAD object's CenterPoint.
        /// </summary>
        public void AddRohrnetzEntities(IEnumerable<RohrnetzEntity> rohrnetzEntities)
        {
            foreach (var rohrnetzEntity in rohrnetzEntities)
            {
                var point = rohrnetzEntity.GetCadObject().CenterPoint;
                var item = AddPoint(point);
                item.RohrnetzEntity = rohrnetzEntity;
            }
        }

        /// <summary>
        /// Lazy query: it reads the flags set by Execute and is re-evaluated on each enumeration.
        /// </summary>
        public IEnumerable<DuplicateRohrnetzEntityWithDistance> DuplicateRohrnetzEntities => from item in _items where item.IsDuplicate
                                                                                             select new DuplicateRohrnetzEntityWithDistance { RohrnetzEntity = item.RohrnetzEntity, Distance = item.Distance };


        public override void Execute()
        {
            // The inner loop stops on X distance, so it relies on this ordering being ascending by
            // X.
            var sortedItems = _items.OrderBy(c => c).ToArray();
            for (var i = 0; i < sortedItems.Length; i++)
            {
                var current = sortedItems[i];
                // Marked items never act as anchors, so matches do not chain. Example: with
                // tolerance 0.5 and points at X 0, 0.4 and 0.8 on one Y, the first marks the
                // second, and the third stays unmarked.
                if (!current.IsDuplicate)
                {
                    // ProcessItem compares against the anchor's own Tolerance, so it is copied
                    // here before any comparison.
                    current.Tolerance = Tolerance;
                    var j = i + 1;

                    // The window is strict: an item whose X differs by exactly Tolerance ends the
                    // scan for this anchor.
                    while (j < sortedItems.Length && Math.Abs(current.Point.X - sortedItems[j].Point.X) < Tolerance)
                    {
                        current.ProcessItem(sortedItems[j]);
                        j++;
                    }
                }
            }
        }
    }
}
