/*
 * Finds pipe network entities whose centre points lie within a tolerance of one another, using a
 * sweep over sorted points. AddRohrnetzEntities registers one item per entity through the base
 * class's AddPoint. Execute sorts the items and, for each one not yet claimed, compares it with
 * the items that follow while their X coordinates stay within the tolerance.
 * DublicateRohrnetzEntities then reports each claimed item with its distance, so Execute must run
 * before it is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.SweepLine.SweepLine;
using Teigha.Geometry;
using Point3d = Teigha.Geometry.Point3d;

namespace Talrovel.Core.EntityModel.Pipework.SweepLine
{
    public class DublicatePointsFinderAlgorithm : SweepLineAlgorithm<DublicatePointsFinderItem>
    {
        public DublicatePointsFinderAlgorithm(double tolerance)
        {
            Tolerance = tolerance;
        }

        public double Tolerance { get; private set; }
        public void AddRohrnetzEntities(IEnumerable<RohrnetzEntity> rohrnetzEntities)
        {
            foreach (var rohrnetzEntity in rohrnetzEntities)
            {
                Point3d point = rohrnetzEntity.GetCadObject().CenterPoint;

                AddPoint(point).RohrnetzEntity = rohrnetzEntity;
            }
        }

        /// <summary>
        /// A lazy query: every enumeration re-reads the items and creates new result objects.
        /// </summary>
        public IEnumerable<DublicateRohrnetzEntityWithDistance> DublicateRohrnetzEntities
        {
            get { return _items.Where(item => item.IsDublicate).Select(item => new DublicateRohrnetzEntityWithDistance() { RohrnetzEntity = item.RohrnetzEntity, Distance = item.Distance } ); }
        }
        public override void Execute()
        {
            // The scan below stops at the first item whose X differs by Tolerance or more, so it
            // depends on this ordering placing items with close X values next to each other.
            DublicatePointsFinderItem[] points = _items.OrderBy(c => c).ToArray();

            for (int i = 0; i < points.Length; i++)
            {
                DublicatePointsFinderItem leftPoint = points[i];

                // skip points already marked as duplicate
                if (leftPoint.IsDublicate)
                {
                    continue;
                }

                // Must be set before the inner loop because ProcessItem compares against this
                // item's own Tolerance.
                leftPoint.Tolerance = Tolerance;

                // search for other points
                int j = i + 1;
                // With a tolerance of 0.045, a left point at X 1.00 is compared with one at 1.02.
                // The scan stops at 1.10, since 0.10 is not below 0.045. The final check uses the
                // full 3D distance.
                while (j < points.Length && Math.Abs(leftPoint.Point.X - points[j].Point.X) < Tolerance)
                {
                    leftPoint.ProcessItem(points[j]);
                    j++;
                }
            }
        }
    }

    public class DublicatePointsFinderItem : SweepLineItem
    {
        public DublicatePointsFinderItem()
        {
            DublicatePoints = new List<DublicatePointsFinderItem>();
        }

        public RohrnetzEntity RohrnetzEntity { get; set; }

        public bool IsDublicate { get; private set; }

        public double Tolerance { get; set; }

        public double Distance { get; private set; }

        public List<DublicatePointsFinderItem> DublicatePoints;

        public override void ProcessItem(SweepLineItem item)
        {
            var findItem = (DublicatePointsFinderItem)item;
            // An item that is already claimed keeps the first claimer and its distance, so each
            // item is marked at most once.
            if (findItem.IsDublicate)
                return;
            // This is the length of the 3D difference vector between the two points.
            var distance = Math.Abs((Point - item.Point).Length);
            if (distance < Tolerance)
            {
                findItem.IsDublicate = true;
                findItem.Distance = distance;
                this.DublicatePoints.Add(findItem);
            }
        }
    }
    
    public class DublicateRohrnetzEntityWithDistance
    {
        public RohrnetzEntity RohrnetzEntity { get; set; }
        public double Distance { get; set; }
    }
}
