/*
 * Finds overlaps in two ways. The first sweeps interval end points and reports the set of
 * intervals active after each event. The second checks every pair of cylinder disks present at
 * each given height. For each plan-view centre it returns the first overlap found there.
 */
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Validation;

public class OverlapDetector
{
    public IEnumerable<IEnumerable<Interval>> GetOverlaps(IEnumerable<Interval> intervals)
    {
        // At equal positions ends sort before starts, so touching intervals do not overlap. The sort
        // is stable, so a zero-length interval's start still comes before its own end.
        var eventPoints = intervals.SelectMany(CreateEventPoints).OrderBy(x => x.Position)
                                   .ThenBy(x => x.IsMin && !x.Interval.Min.Equals(x.Interval.Max))
                                   .ToArray();

        // Ein Satz, der Intervalle enthielt, die für das aktuelle
        // Ereignis im Bereich waren. Bei jedem Ereignis können wir das Set aktualisieren.
        // Beginnt das Intervall an diesem Ereignis, wird es in den Satz aufgenommen. Endet es,
        // wird es entfernt. Sind nach dem Aktualisieren des Satzes mehr als ein Intervall
        // enthalten, können wir melden, dass an diesem Punkt eine Überlappung besteht.
        var activeSet = new HashSet<Interval>();

        foreach (var ep in eventPoints)
        {
            if (ep.IsMin)
            {
                // Intervals equal to four decimals share one entry. A duplicate's start therefore
                // adds nothing, and the first of their ends removes the entry.
                activeSet.Add(ep.Interval);
            }
            else
            {
                activeSet.Remove(ep.Interval);
            }

            if (activeSet.Count > 1)
            {
                // A copy is yielded, so later changes to the set do not alter what the caller
                // already holds.
                yield return activeSet.ToArray();
            }
        }
    }

    private static IEnumerable<EventPoint> CreateEventPoints(Interval interval)
    {
        yield return new EventPoint(interval.Min, interval, true);
        yield return new EventPoint(interval.Max, interval, false);
    }

    public IEnumerable<Overlap> GetOverlaps(IEnumerable<VerticalCylinder> verticalCylinders,
                                            double[]                      zValues)
    {
        var cylinderArray = verticalCylinders as VerticalCylinder[] ?? verticalCylinders.ToArray();

        var list = new List<Overlap>();

        // Example: A at (0, 0) over [0, 3] and B at (0.1, 0) over [2, 5], each with radius 0.075.
        // At z = 2 both are present and 0.1 <= 0.15, giving one overlap keyed on each centre.
        foreach (var z in zValues)
        {
            var overlaps = GetOverlaps(cylinderArray
                                       .Where(c => c.ZInterval.Contains(z))
                                       .Select(cylinder =>
                                                   new DiskWithId(cylinder.Disk,
                                                                  cylinder.ClientId)));
            foreach (var overlap in overlaps)
            {
                list.Add(overlap);
            }
        }

        // Grouping uses Point2d equality and keeps the first overlap per centre. A pair found at
        // several heights is reported once per pipe, and a pipe hitting several others keeps only
        // its first partner.
        return list.GroupBy(o => o.Center)
                   .Select(x => x.First());
    }

    /// <summary>
    /// Each unordered pair is tested once, and a hit yields two records, each keyed on one disk's
    /// centre with that disk's id first.
    /// </summary>
    private static IEnumerable<Overlap> GetOverlaps(IEnumerable<DiskWithId> disks)
    {
        var disksArray = disks as DiskWithId[] ?? disks.ToArray();

        for (var i = 0; i < disksArray.Length - 1; i++)
        {
            for (var j = i + 1; j < disksArray.Length; j++)
            {
                var disk1 = disksArray[i];
                var disk2 = disksArray[j];


                if (DiskIntersection.DoDisksIntersect(disk1, disk2))
                {
                    yield return new Overlap(disk1.Center,
                                             [disk1.ClientId, disk2.ClientId]);
                    yield return new Overlap(disk2.Center,
                                             [disk2.ClientId, disk1.ClientId]);
                }
            }
        }
    }

    public class Overlap
    {
        public Point2d Center { get; }
        public string[] Id { get; }

        public Overlap(Point2d center,
                       string[]   id)
        {
            Center = center;
            Id = id;
        }
    }
}
