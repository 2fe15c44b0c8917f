using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.HardyCross.Model;

namespace Talrovel.Common.HardyCross.Services
{
  public class PathFinder
  {
    /// <summary>
    /// Findet den einfachen Weg vom angegebenen Start- zu Zielknoten.
    /// </summary>
    /// <param name="network"></param>
    /// <param name="startNode"></param>
    /// <param name="targetNode"></param>
    /// <returns></returns>
    public NodePath FindPath(Network network, Node startNode, Node targetNode)
    {
      return FindPath(network, startNode, new[] {targetNode});
    }

    /// <summary>
    /// Findet den einfachen Weg vom angegebenen Start- zu einem Zielknoten.
    /// </summary>
    /// <param name="network"></param>
    /// <param name="startNode"></param>
    /// <param name="targetNodes"></param>
    /// <returns></returns>
    public NodePath FindPath(Network network, Node startNode, Node[] targetNodes)
    {
      var visitedNodes = new HashSet<Node>();
      var currentPath = new Stack<NodeStep>();

      var path = FindSteps(visitedNodes, currentPath, network, startNode, targetNodes);

      if (path == null)
        return null;

      return new NodePath(startNode, path.Reverse().ToArray());
    }

    /// <summary>
    /// Findet den einfachen Weg vom angegebenen Start- zu einem Zielknoten.
    /// </summary>
    /// <param name="visitedNodes"></param>
    /// <param name="currentPath"></param>
    /// <param name="network"></param>
    /// <param name="currentNode"></param>
    /// <param name="targetNodes"></param>
    /// <returns></returns>
    private NodeStep[] FindSteps(HashSet<Node> visitedNodes, Stack<NodeStep> currentPath, Network network,
      Node currentNode, Node[] targetNodes)
    {
      // noch nicht gefunden
      if (visitedNodes.Contains(currentNode)) return null;

      var neighbors = GetNeighbors(network, currentNode);
      NodeStep targetSolution = neighbors.FirstOrDefault(nn => targetNodes.Any(tn => nn.NextNode.Equals(tn)));
      if (targetSolution != null)
      {
        currentPath.Push(targetSolution);
        return currentPath.ToArray();
      }

      // dann tiefer rein

      visitedNodes.Add(currentNode); // das habe ich aber auch schon untersucht

      foreach (var neighbor in neighbors)
      {
        currentPath.Push(neighbor);

        var path = FindSteps(visitedNodes, currentPath, network, neighbor.NextNode, targetNodes);
        if (path != null)
        {
          return path;
        }

        currentPath.Pop();
      }

      return null; // wenn nichts gefunden wurde, das in Frage kommt.
    }

    private static NodeStep[] GetNeighbors(Network network, Node n)
    {
      var pipes = n.Pipes.Where(p => CanFlowThrough(n, p));

      return pipes
        .Select(p => new NodeStep(p, !n.Equals(p.StartNode)))
        .ToArray();
    }

    private static bool CanFlowThrough(Node node, Pipe pipe)
    {
      var fluidDirection = pipe.FluidDirection;
      switch (fluidDirection)
      {
        case FluidDirection.Blocked:
          return false;
        case FluidDirection.ForwardOnly:
          return Equals(pipe.StartNode, node);
        case FluidDirection.BackwardOnly:
          return Equals(pipe.EndNode, node);
        case FluidDirection.TwoWay:
          return true;
        default:
          throw new ArgumentException(string.Format("Unknown fluid direction '{0}'.", fluidDirection));
      }
    }
  }
}
