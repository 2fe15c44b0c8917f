/*
 * Collects intersection points between line segments during a sweep-line pass and reports each
 * crossing pair of lines once. Whenever the base algorithm pairs an IntersectionSweepLineItem with
 * another item, it stores the first intersection point of the two segments together with both line
 * handles. GetCrossingItems flattens these records and drops every record whose handle pair, in
 * either order, was already seen. A crossing found from both sides is therefore returned once.
 */
using Talrovel.Core.EntityModel.Pipework.SweepLine.SweepLine;

using System.Collections.Generic;
using System.Linq;

using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.Rules
{
   public class IntersectionSweepLineAlgorithmus : SweepLineAlgorithm<IntersectionSweepLineItem>
   {
      private List<IntersectionItem> _processedItems;

      public System.Collections.ObjectModel.Collection<IntersectionSweepLineItem> Items
      {
         get
         {
            return _items;
         }

      }

      public IEnumerable<IntersectionItem> GetCrossingItems()
      {
         _processedItems = new List<IntersectionItem>();

         var unfilteredItems = _items.SelectMany(n => n.IntersectionItems).ToList();
         // IsDuplicateComparison adds to _processedItems as it goes, and ToList forces one ordered
         // pass: for records (A,B) then (B,A), the first is kept and the second is flagged.
         var duplicateComparisons = unfilteredItems.Where(intersectionItem => IsDuplicateComparison(intersectionItem)).ToList();
         return unfilteredItems.Except(duplicateComparisons).ToArray();

      }

      private bool IsDuplicateComparison(IntersectionItem item1)
      {
         var isDuplicate = _processedItems
             .Any(item2 => item1.IntersectionHandle1 == item2.IntersectionHandle1 && item1.IntersectionHandle2 == item2.IntersectionHandle2
             || item1.IntersectionHandle1 == item2.IntersectionHandle2 && item1.IntersectionHandle2 == item2.IntersectionHandle1);

         _processedItems.Add(item1);

         return isDuplicate;
      }

      public void Reset()
      {
         _processedItems?.Clear();
         Items.Clear();
      }
   }

   public class IntersectionItem
   {
      public Point3d IntersectionPoint { get; set; }
      public string IntersectionHandle1 { get; set; }
      public string IntersectionHandle2 { get; set; }
   }

   public class IntersectionSweepLineItem : SweepLineItem
   {
      public List<IntersectionItem> IntersectionItems;

      public IntersectionSweepLineItem()
      {
         IntersectionItems = new List<IntersectionItem>();
      }

      public override void ProcessItem(SweepLineItem item)
      {
         // A null result means the segments do not meet; when they do, only the first point of the
         // result is kept.
         var intersections = Line.LineSegment3d.IntersectWith(item.Line.LineSegment3d);
         if (intersections != null)
         {
            IntersectionItems.Add(new IntersectionItem()
            {
               IntersectionPoint = intersections[0],
               IntersectionHandle1 = Line.Handle,
               IntersectionHandle2 = item.Line.Handle
            });
         }
      }
   }
}
