using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.Rules;

namespace Talrovel.Core.EntityModel.Pipework.DrawingValidation.ValidationRules
{
    /// <summary>
    /// Entity with additional information about sweep line items
    /// (Entity is a pipe which is represented in two sweep line items)
    /// </summary>
    class RohrsegmentEntityItem
    {
        /// <summary>
        /// Sweepline item
        /// </summary>
        public OverlappingSweepLineItem EndItem => StartItem.AssociatedItem as OverlappingSweepLineItem;

        /// <summary>
        /// Rohrsegment
        /// </summary>
        public RohrsegmentEntity RohrsegmentEntity { get; set; }

        /// <summary>
        /// Sweepline item
        /// </summary>
        public OverlappingSweepLineItem StartItem { get; set; }

        /// <summary>
        /// The end item is always derived from the start item's associated item, so only the start
        /// item is stored; if that associated item is not an OverlappingSweepLineItem, EndItem is
        /// null.
        /// </summary>
        public RohrsegmentEntityItem(RohrsegmentEntity rohrsegmentEntity, OverlappingSweepLineItem startItem)
        {
            RohrsegmentEntity = rohrsegmentEntity;
            StartItem = startItem;
        }
    }
}
