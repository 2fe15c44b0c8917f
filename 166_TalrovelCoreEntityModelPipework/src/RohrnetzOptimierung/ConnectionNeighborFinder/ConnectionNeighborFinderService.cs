/*
 * Builds a three-dimensional k-d tree over the connection points of every given entity and uses it
 * to find, for each connection, the other connections that lie within a radius. The constructor
 * wraps each entity's connections in per-entity neighbor holders, collects all of them in one
 * shared list and builds the tree from that list. CalculateAllNeighbors then runs a range search
 * for every wrapped connection and appends the hits, optionally only those that can connect, to
 * that connection's neighbor list. The tree is built once, so it reflects the coordinates read at
 * construction.
 */
using Talrovel.Core.EntityModel.Pipework.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.ConnectionNeighborFinder;

public class ConnectionNeighborFinderService
{
    /// <summary>
    /// Number of splitting dimensions; depth % K cycles the split axis through X, Y and Z, so
    /// GetCoordinate only ever receives 0, 1 or 2.
    /// </summary>
    private const int K = 3;
    /// <summary>
    /// Filled in entity and connection order, then sorted in place by X when Build receives it as
    /// the root list, so afterwards its order is not the input order.
    /// </summary>
    public List<KdConnection> AllkdConnections;
    public List<EntityWithKdConnections> EntitiesWithKdConnections;

    /// <summary>
    /// Null when the entities have no connections at all, in which case every range search returns
    /// an empty list.
    /// </summary>
    private readonly Node? _root;

    public ConnectionNeighborFinderService(IEnumerable<RohrnetzBaseEntity> rohrnetzBaseEntities)
    {
        EntitiesWithKdConnections = new List<EntityWithKdConnections>();
        AllkdConnections = new List<KdConnection>();
        foreach (RohrnetzBaseEntity rohrnetzBaseEntity in rohrnetzBaseEntities)
        {
            List<KdConnectionWithNeighbors> kdConnectionWithNeighbors = new List<KdConnectionWithNeighbors>();
            for (int i = 0; i < rohrnetzBaseEntity.Connections.Length; i++)
            {
                CadEntityConnection connection = rohrnetzBaseEntity.Connections[i];
                // The loop index is stored as Index, so each KdConnection records its position in
                // its entity's Connections array.
                KdConnection kdConnection = new KdConnection(connection, i);
                AllkdConnections.Add(kdConnection);
                kdConnectionWithNeighbors.Add(new KdConnectionWithNeighbors(kdConnection));
            }

            EntityWithKdConnections entityWithKdConnections =
                new EntityWithKdConnections(rohrnetzBaseEntity, kdConnectionWithNeighbors);
            EntitiesWithKdConnections.Add(entityWithKdConnections);
        }

        // Built last, after every entity has added its connections, so the tree covers connections
        // of all entities.
        _root = Build(AllkdConnections, depth: 0);
    }

    /// <summary>
    /// Appends rather than replaces neighbors, so calling this twice lists each hit twice.
    /// </summary>
    public void CalculateAllNeighbors(double radius, bool filterCanConnect = true)
    {
        foreach (EntityWithKdConnections entityWithKdConnection in EntitiesWithKdConnections)
        {
            foreach (KdConnectionWithNeighbors kcon in entityWithKdConnection.KdConnectionWithNeighbors)
            {
                CadEntityConnection con = kcon.KdConnection.CadEntityConnection;
                foreach (KdConnection connection in RangeSearch(kcon.KdConnection, radius))
                {
                    // The range search also finds the query connection itself at distance zero, so
                    // it is skipped here by comparing the underlying connections.
                    if (kcon.KdConnection.CadEntityConnection == connection.CadEntityConnection)
                    {
                        continue;
                    }

                    if (filterCanConnect)
                    {
                        // The candidate is asked whether it can connect to the query connection;
                        // with the filter off, every other connection in range is kept.
                        if (connection.CadEntityConnection.CanConnectToConnection(con))
                        {
                            kcon.AddNeighbor(connection);
                        }
                    }
                    else
                    {
                        kcon.AddNeighbor(connection);
                    }
                }
            }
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
            Left = null;
            Right = null;
        }
    }

    // Builds the KD-Tree from the list of connections
    private Node? Build(List<KdConnection> points, int depth)
    {
        // An empty range ends the recursion and becomes a missing child.
        if (points.Count == 0)
        {
            return null;
        }

        int axis = depth % K; // Determine splitting axis (0 = X, 1 = Y, 2 = Z)
        points.Sort((a, b) => a.GetCoordinate(axis).CompareTo(b.GetCoordinate(axis)));
        // The median element becomes the node and the elements on either side form the subtrees;
        // with 5 points the median is index 2, left gets indices 0–1 and right gets 3–4.
        int median = points.Count / 2;
        return new Node(points[median])
        {
            Left = Build(points.GetRange(0, median), depth + 1),
            Right = Build(points.GetRange(median + 1, points.Count - median - 1), depth + 1)
        };
    }

    // Range search: returns all connections within `radius` from `target`
    public List<KdConnection> RangeSearch(KdConnection target, double radius)
    {
        List<KdConnection> result = new List<KdConnection>();
        // The radius is squared once so all comparisons use squared distances and no square root
        // is needed; a radius of 0.5 is compared as 0.25.
        RangeSearch(_root, target, radius * radius, depth: 0, result);
        return result;
    }

    private void RangeSearch(Node? node, KdConnection target,
        double radiusSquared, int depth, List<KdConnection> result)
    {
        if (node == null)
        {
            return;
        }

        // Check if `node.Point` is within the radius (squared distance)
        if (node.Point.DistanceSquared(target) <= radiusSquared)
        {
            result.Add(node.Point);
        }

        // Splitting axis (0 = X, 1 = Y, 2 = Z)
        int axis = depth % K;
        double dx = target.GetCoordinate(axis) - node.Point.GetCoordinate(axis);
        double dx2 = dx * dx;

        // Descends first into the side of the split plane that holds the target; dx equal to zero
        // counts as the left side.
        if (dx <= 0)
        {
            RangeSearch(node.Left, target, radiusSquared, depth + 1, result);
            // The far side can only hold hits if the plane itself is within the radius; with
            // radiusSquared 0.25 and dx = -0.6, dx2 is 0.36 and the right subtree is skipped.
            if (dx2 <= radiusSquared)
            {
                RangeSearch(node.Right, target, radiusSquared, depth + 1, result);
            }
        }
        else
        {
            RangeSearch(node.Right, target, radiusSquared, depth + 1, result);
            if (dx2 <= radiusSquared)
            {
                RangeSearch(node.Left, target, radiusSquared, depth + 1, result);
            }
        }
    }
}

public class EntityWithKdConnections
{
    public EntityWithKdConnections(RohrnetzBaseEntity rohrnetzBaseEntity,
        List<KdConnectionWithNeighbors> kdConnectionWithNeighbors)
    {
        RohrnetzBaseEntity = rohrnetzBaseEntity;
        KdConnectionWithNeighbors = kdConnectionWithNeighbors;
    }

    public RohrnetzBaseEntity RohrnetzBaseEntity { get; set; }

    public List<KdConnectionWithNeighbors> KdConnectionWithNeighbors { get; set; }
}

public struct KdConnection
{
    public readonly CadEntityConnection CadEntityConnection;
    public readonly int Index;
    public double X;
    public double Y;
    public double Z;

    public KdConnection(CadEntityConnection cadEntityConnection, int index)
    {
        CadEntityConnection = cadEntityConnection;
        Index = index;
        // The coordinates are copied once here, so later changes to the connection point do not
        // move this KdConnection or its place in the tree.
        Teigha.Geometry.Point3d vp = CadEntityConnection.VerbindungsPunkt;
        X = vp.X;
        Y = vp.Y;
        Z = vp.Z;
    }

    public double GetCoordinate(int dimension)
    {
        return dimension switch
        {
            0 => X,
            1 => Y,
            2 => Z,
            _ => throw new ArgumentException("Dimension must be 0, 1, or 2.")
        };
    }

    // Squared Euclidean distance
    public double DistanceSquared(KdConnection other)
    {
        // Squared distance keeps the comparison against radiusSquared free of square roots;
        // (0,0,0) to (1,2,2) gives 1 + 4 + 4 = 9.
        return Math.Pow(X - other.X, 2) + Math.Pow(Y - other.Y, 2) + Math.Pow(Z - other.Z, 2);
    }

    public override string ToString()
    {
        return $"({X}, {Y}, {Z})";
    }
}

public class KdConnectionWithNeighbors
{
    private readonly List<KdConnection> _neighbors;

    public KdConnectionWithNeighbors(KdConnection kdConnection)
    {
        KdConnection = kdConnection;
        _neighbors = new List<KdConnection>();
    }

    public KdConnection KdConnection { get; set; }

    public IReadOnlyList<KdConnection> Neighbors => _neighbors;

    /// <summary>
    /// No duplicate check is made, so the same connection can appear more than once across repeated
    /// searches.
    /// </summary>
    public void AddNeighbor(KdConnection kdConnection)
    {
        _neighbors.Add(kdConnection);
    }
}
