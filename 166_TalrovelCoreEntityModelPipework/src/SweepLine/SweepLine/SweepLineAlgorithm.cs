/*
 * Generic sweep over points and line end points. Items are added as single points or as start/end
 * pairs per line. Execute sorts them by SweepLineItem.CompareTo and, for each line start item,
 * hands every later item up to the line's end X to ProcessItem. Subclasses steer the pass through
 * FilterItem, ShouldContinue and CanBeRunParallel, while PreExecute runs the same scan with
 * PreProcessItem and ignores those overrides. Items stay in the collection until Clear, so
 * repeated runs see everything added so far.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.SweepLine.SweepLine
{
    public class SweepLineAlgorithm<T> where T : SweepLineItem, new()
    {
        protected readonly Collection<T> _items = new Collection<T>();

        public void Clear()
        {
            _items.Clear();
        }

        public void AddPoints(params Point3d[] points)
        {
            foreach (Point3d point in points)
            {
                AddPoint(point);
            }
        }

        /// <summary>
        /// A point item has no Line, so IsLineStartPoint stays false and the default FilterItem
        /// skips it as an outer item; it is still visited by lines whose range reaches its X.
        /// </summary>
        public T AddPoint(Point3d point)
        {
            T item = new T();
            item.Point = point;
            _items.Add(item);
            return item;
        }

        /// <summary>
        /// Each coordinate is rounded with Math.Round, which rounds midpoints to even by default:
        /// 0.125 with 2 decimals becomes 0.12.
        /// </summary>
        public T AddRoundedPoint(int nachkommastellen, Point3d point)
        {
            Point3d roundedPoint = new Point3d(Math.Round(point.X, nachkommastellen), Math.Round(point.Y, nachkommastellen), Math.Round(point.Z, nachkommastellen));
            T item = new T();            
            item.Point = roundedPoint;
            _items.Add(item);
            return item;
        }

        /// <summary>
        /// Point is set before Line because the Line setter computes IsLineStartPoint from the
        /// current Point. The two items reference each other through AssociatedItem.
        /// </summary>
        public void AddLines(params CadLine[] lines)
        {
            foreach (CadLine line in lines)
            {
                T startItem = new T();
                startItem.Point = line.StartPoint;
                startItem.Line = line;

                T endItem = new T();
                endItem.Point = line.EndPoint;
                endItem.Line = line;

                startItem.AssociatedItem = endItem;
                endItem.AssociatedItem = startItem;

                _items.Add(startItem);
                _items.Add(endItem);
            }
        }

        public void AddLinesWithRoundedPoints(int nachkommastellen, params CadLine[] lines)
        {
            foreach (CadLine line in lines)
            {
                AddLineWithRoundedPoints(nachkommastellen, line);
            }
        }

        /// <summary>
        /// Only the item points are rounded. Line keeps the original geometry, so LineStartPoint,
        /// LineEndPoint and the IsLineStartPoint test against them use the unrounded end points.
        /// Returns the start item; its partner is reachable through AssociatedItem.
        /// </summary>
        public T AddLineWithRoundedPoints(int nachkommastellen, CadLine line)
        {
            Point3d point1 = new Point3d(Math.Round(line.StartPoint.X, nachkommastellen), Math.Round(line.StartPoint.Y, nachkommastellen), Math.Round(line.StartPoint.Z, nachkommastellen));
            Point3d point2 = new Point3d(Math.Round(line.EndPoint.X, nachkommastellen), Math.Round(line.EndPoint.Y, nachkommastellen), Math.Round(line.EndPoint.Z, nachkommastellen));

            T startItem = new T();
            startItem.Point = point1;
            startItem.Line = line;

            T endItem = new T();
            endItem.Point = point2;
            endItem.Line = line;

            startItem.AssociatedItem = endItem;
            endItem.AssociatedItem = startItem;

            _items.Add(startItem);
            _items.Add(endItem);

            return startItem;
        }

        /// <summary>
        /// Worked case: for a start item of a line from (0,0) to (5,0), the inner loop visits the
        /// following sorted items and stops at the first with X above 5, so an item at X 5 is
        /// processed and one at X 6 ends the loop. The early stop assumes the sort places items in
        /// ascending X.
        /// </summary>
        public virtual void Execute()
        {
            T[] sweepLineItems = GetSweepLineItems().ToArray();
            // With parallel execution, ProcessItem calls for different outer items run
            // concurrently and can reach the same inner item.
            ForLoop(0, sweepLineItems.Length, i =>
            {
                T sweepLineItem1 = sweepLineItems[i];
                if (FilterItem(sweepLineItem1))
                    return;
                for (var j = i + 1; j < sweepLineItems.Length && ShouldContinue(sweepLineItem1, sweepLineItems, j); j++)
                {
                    sweepLineItem1.ProcessItem(sweepLineItems[j]);
                }
            }, CanBeRunParallel());
        }


        public virtual bool CanBeRunParallel()
        {
            return true;
        }

        private void ForLoop(int start, int length, Action<Int32> action, bool runParallel)
        {
            if (runParallel)
            {
                Parallel.For(start, length, action);
                return;
            }
            SequentialFor(start, length, action);
        }

        private void SequentialFor(int start, int length, Action<int> action)
        {
            for (int i = start; i < length; i++)
            {
                action(i);
            }
        }

        /// <summary>
        /// By default only line start items drive the inner loop.
        /// </summary>
        protected virtual bool FilterItem(T sweepLineItem)
        {
            return (!sweepLineItem.IsLineStartPoint);
        }

        protected virtual bool ShouldContinue(T sweepLineItem, T[] sweepLineItems, int index)
        {
            return (sweepLineItem.LineEndPoint.X.IsEqualOrBigger(sweepLineItems[index].Point.X));
        }

        private IOrderedEnumerable<T> GetSweepLineItems()
        {
            return _items.OrderBy(c => c);
        }

        /// <summary>
        /// Always runs in parallel and uses the fixed start-item and end-X conditions rather than
        /// FilterItem and ShouldContinue.
        /// </summary>
        public virtual void PreExecute()
        {

            //work with two nested loops to prevent unnecessary processing of the inner loop
            T[] sweepLineItems = _items.OrderBy(c => c).ToArray();

            Parallel.For(0, sweepLineItems.Length, i =>
            {
                T sweepLineItem1 = sweepLineItems[i];
                if (!sweepLineItem1.IsLineStartPoint)
                    return;

                int j = i + 1;
                while (j < sweepLineItems.Length && sweepLineItem1.LineEndPoint.X.IsEqualOrBigger(sweepLineItems[j].Point.X))
                {
                    sweepLineItem1.PreProcessItem(sweepLineItems[j]);
                    j++;
                }
            });

        }
    }
}
