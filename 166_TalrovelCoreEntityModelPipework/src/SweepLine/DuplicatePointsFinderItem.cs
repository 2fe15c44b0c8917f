/*
 * Sweep item that carries one entity's point. When acting as an anchor, it marks later items
 * within its Tolerance as duplicates and collects them in DuplicatePoints.
 */
using System.Collections.Generic;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.SweepLine.SweepLine;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.SweepLine
{
    public class DuplicatePointsFinderItem : SweepLineItem
    {
        public DuplicatePointsFinderItem()
        {
            DuplicatePoints = new List<DuplicatePointsFinderItem>();
        }

        public RohrnetzEntity RohrnetzEntity { get; set; }

        public bool IsDuplicate { get; private set; }

        /// <summary>
        /// Stays 0 unless set. With 0 no item ever matches, because a distance is never below 0.
        /// </summary>
        public double Tolerance { get; set; }

        public double Distance { get; private set; }

        public List<DuplicatePointsFinderItem> DuplicatePoints;


        /// <summary>
        /// Expects the other item to be a DuplicatePointsFinderItem.
        /// </summary>
        public override void ProcessItem(SweepLineItem item)
        {
            var cpItem = item as DuplicatePointsFinderItem;

            // An item already marked keeps the distance to the first anchor that claimed it.
            if (cpItem.IsDuplicate)
            {
                return;
            }

            var length = System.Math.Abs((Point - item.Point).Length);

            // Uses the full 3D distance, while the sweep window only bounds X.
            if (length < Tolerance)
            {
                cpItem.IsDuplicate = true;
                cpItem.Distance = length;
                DuplicatePoints.Add(cpItem);
            }
        }
    }
}
