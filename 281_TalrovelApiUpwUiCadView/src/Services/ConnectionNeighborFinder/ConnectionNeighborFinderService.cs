/*
 * Indexes connections in a three-dimensional k-d tree built once in the constructor and answers
 * radius queries from it. Build splits on the three coordinates in turn by depth, placing the
 * median point at each node. RangeSearch squares the radius once, then compares squared distances,
 * descending the near side first.
 */
namespace Talrovel.Api.Upw.Ui.CadView.Services.ConnectionNeighborFinder;

/// <summary>
/// Puts the connections into a 3-D k-d tree, so the connections within a radius are found without comparing every
/// pair.
/// </summary>
internal class ConnectionNeighborFinderService
{
    private const int K = 3;

    private readonly Node? _root;

    public ConnectionNeighborFinderService(IEnumerable<KdConnection> kdConnections)
    {
        // An empty collection leaves the root null, so every search then returns an empty list.
        _root = Build(kdConnections.ToList(), depth: 0);
    }

    /// <summary>
    /// Returns all connections within radius of target, target itself included.
    /// </summary>
    public List<KdConnection> RangeSearch(KdConnection target, double radius)
    {
        var result = new List<KdConnection>();
        RangeSearch(_root, target, radius * radius, depth: 0, result);
        return result;
    }

    private static Node? Build(List<KdConnection> points, int depth)
    {
        if (points.Count == 0)
        {
            return null;
        }

        int axis = depth % K;
        points.Sort((a, b) => a.GetCoordinate(axis).CompareTo(b.GetCoordinate(axis)));
        // With five points sorted on the axis, median is 2: indices 0 and 1 go left, 3 and 4 go
        // right.
        int median = points.Count / 2;
        return new Node(points[median])
        {
            Left = Build(points.GetRange(0, median), depth + 1),
            Right = Build(points.GetRange(median + 1, points.Count - median - 1), depth + 1)
        };
    }

    private static void RangeSearch(Node? node, KdConnection target, double radiusSquared, int depth,
        List<KdConnection> result)
    {
        if (node == null)
        {
            return;
        }

        if (node.Point.DistanceSquared(target) <= radiusSquared)
        {
            result.Add(node.Point);
        }

        int axis = depth % K;
        double d = target.GetCoordinate(axis) - node.Point.GetCoordinate(axis);
        var near = d <= 0 ? node.Left : node.Right;
        var far = d <= 0 ? node.Right : node.Left;
        RangeSearch(near, target, radiusSquared, depth + 1, result);
        // The far side can hold a match only if the splitting plane lies within the radius; when d
        // is 0 both sides are always searched.
        if (d * d <= radiusSquared)
        {
            RangeSearch(far, target, radiusSquared, depth + 1, result);
        }
    }

    private class Node
    {
        public readonly KdConnection Point;
        public Node? Left;
        public Node? Right;

        public Node(KdConnection point)
        {
            Point = point;
        }
    }
}
