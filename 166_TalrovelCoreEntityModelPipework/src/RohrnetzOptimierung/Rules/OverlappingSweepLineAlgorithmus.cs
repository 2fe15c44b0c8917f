/*
 * Matches pipe network connection points to the pipe segment lines that end at them, using the
 * sweep line base class. AddRohrsegmentEntity adds a segment's line with rounded endpoints and
 * tags both endpoint items with the segment. AddRohrnetzEntity adds one rounded point item per
 * connection of a network entity. ProcessItem links a connection item to a line item when they sit
 * at the same point and the connection accepts that segment, storing the match in the line item's
 * ConnectedItems. FilterItem and ShouldContinue are the overrides the base class calls to select
 * items and bound the comparison range on X.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.SweepLine.SweepLine;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.Rules
{
    public class OverlappingSweepLineAlgorithmus : SweepLineAlgorithm<OverlappingSweepLineItem>
    {
        /// <summary>
        /// Decimal places used when rounding both line endpoints and connection points, so points
        /// that coincide end up equal.
        /// </summary>
        private const int NachkommaStellen = 3;

        private readonly Point3dToleranceComparer _comparer = new Point3dToleranceComparer();

        public Collection<OverlappingSweepLineItem> Items => _items;

        public OverlappingSweepLineItem AddRohrsegmentEntity(RohrsegmentEntity rohrsegmentEntity)
        {
            var line = rohrsegmentEntity.GetCadObject()as CadLine;
            var item = AddLineWithRoundedPoints(NachkommaStellen, line);
            // Both endpoint items carry the segment, so a match at either end knows its pipe.
            item.RohrsegmentEntity = rohrsegmentEntity;
            (item.AssociatedItem as OverlappingSweepLineItem).RohrsegmentEntity = rohrsegmentEntity;
            return item;
        }

        public void AddRohrnetzEntity(RohrnetzEntity rohrnetzEntity)
        {
            foreach (var connection in rohrnetzEntity.Connections)
            {
                // One item is added per connection, so an entity with several connections adds
                // several points.
                var item = AddRoundedPoint(NachkommaStellen, connection.VerbindungsPunkt);
                item.RohrnetzEntity = rohrnetzEntity;
                item.CadEntityConnection = connection;
            }
        }

        protected override bool FilterItem(OverlappingSweepLineItem sweepLineItem)
        {
            // True only for a line item that is not its line's start point, that is, an end point
            // item.
            return !sweepLineItem.IsConnectionItem && !sweepLineItem.IsLineStartPoint;
        }

        protected override bool ShouldContinue(OverlappingSweepLineItem sweepLineItem, OverlappingSweepLineItem[] sweepLineItems, int index)
        {
            // A connection item reaches only to its own X, and a line item reaches to the X of its
            // line's end point; the result stays true while the item at index starts at or before
            // that X. Example: for a line from X 2 to X 5, an item at X 5 continues and one at X 6
            // stops.
            var x = sweepLineItem.IsConnectionItem ? sweepLineItem.Point.X : sweepLineItem.LineEndPoint.X;
            return (x.IsEqualOrBigger(sweepLineItems[index].Point.X));
        }
    }

    public class RohrnetzEntityConnection
    {
        public CadEntityConnection CadEntityConnection { get; set; }
        public RohrsegmentEntity RohrsegmentEntity { get; set; }
    }

    /// <summary>
    /// Either a connection point (Line null) or one endpoint of a segment line.
    /// </summary>
    public class OverlappingSweepLineItem : SweepLineItem
    {
        public CadEntityConnection CadEntityConnection { get; set; }

        public List<OverlappingSweepLineItem> ConnectedItems { get; set; }

        public bool IsConnectionItem => Line == null;

        public RohrnetzEntity RohrnetzEntity { get; set; }

        public RohrsegmentEntity RohrsegmentEntity { get; set; }

        public OverlappingSweepLineItem() { ConnectedItems = new List<OverlappingSweepLineItem>(); }

        public override void ProcessItem(SweepLineItem item)
        {
            var otherSweeplineItem = item as OverlappingSweepLineItem;
            OverlappingSweepLineItem connectionSweepLineItem = null;
            OverlappingSweepLineItem lineSweepLineItem = null;
            // Sorting the pair into roles lets the match work whichever of the two is this item.
            if (IsConnectionItem)
            {
                connectionSweepLineItem = this;

            }
            else
            {
                lineSweepLineItem = this;
            }

            if (otherSweeplineItem.IsConnectionItem)
            {
                connectionSweepLineItem = otherSweeplineItem;
            }
            else
            {
                lineSweepLineItem = otherSweeplineItem;
            }

            // Two connection items, or two line items, never match.
            if (connectionSweepLineItem == null || lineSweepLineItem == null)
            {
                return;
            }

            // The connection must sit at the line item's own endpoint, not merely somewhere on the
            // line.
            if (ComparePoints(connectionSweepLineItem.Point, lineSweepLineItem.Point) != 0)
            {
                return;
            }

            if (!connectionSweepLineItem.CadEntityConnection.CanConnectToRohr(lineSweepLineItem.RohrsegmentEntity))
            {
                return;
            }

            // A connection is stored once per endpoint item even if the pair is processed again;
            // the start and end items of one line keep separate lists.
            if (lineSweepLineItem.ConnectedItems.Contains(connectionSweepLineItem))
            {
                return;
            }

            lineSweepLineItem.ConnectedItems.Add(connectionSweepLineItem);
        }
    }
}
