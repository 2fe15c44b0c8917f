/*
 * A walk through the network as a start node plus steps, where each step crosses one pipe in its
 * own direction or against it.
 */
using System;
using System.Linq;

namespace Talrovel.Common.HardyCross.Model
{
    public class NodePath
    {
        public Node StartNode { get; }
        public NodeStep[] Steps { get; }

        public NodePath(Node startNode, NodeStep[] steps)
        {
            // A path needs at least one step.
            if (steps == null || steps.Length == 0)
            {
                throw new ArgumentException();
            }
            this.StartNode = startNode;
            this.Steps = steps;
        }

        public override string ToString()
        {
            // Example output: "A -> B -> C", built from the start node and each step's NextNode.
            return StartNode.Id + " -> " + string.Join(" -> ", Steps.Select((s) => s.NextNode.Id));
        }
    }

    public class NodeStep
    {
        private readonly bool _flipped;

        public Pipe Pipe { get; }

        /// <summary>
        /// Flipped means the pipe is walked from EndNode to StartNode.
        /// </summary>
        public Node FirstNode => _flipped ? Pipe.EndNode : Pipe.StartNode;

        public Node NextNode => _flipped ? Pipe.StartNode : Pipe.EndNode;

        public NodeStep(Pipe pipe, bool flipped)
        {
            _flipped = flipped;
            Pipe = pipe;
        }

        public override string ToString()
        {
            return $"{FirstNode}->{NextNode}";
        }
    }
}
