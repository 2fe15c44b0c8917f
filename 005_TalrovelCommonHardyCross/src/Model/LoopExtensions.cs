/*
 * Extension methods on a Loop that support the Hardy Cross iteration. They sum directed head
 * losses around the loop, sign pipe volume flows relative to a node, and turn the loop into a
 * NodePath. They also work out which loop corrections keep one-way pipes valid. GetMinMax and
 * GetPipesWithZeroFlow sign a correction per pipe in the same way: +1 when the loop runs as the
 * pipe does, otherwise -1.
 */
using System;

using System.Collections.Generic;

using System.Linq;

using Talrovel.Common.Domaintypes.Hydraulik;

using Talrovel.Common.Domaintypes.Thermodynamik;

using Talrovel.Common.HardyCross.Exceptions;

using Talrovel.Common.Physics;



namespace Talrovel.Common.HardyCross.Model
{
    public static class LoopExtensions
    {
        /// <summary>
        /// Adds up the loop's directed head loss for every pipe, so each term carries the sign that
        /// Loop.GetGerichteterDruckverlust gives it.
        /// </summary>
        public static DruckVerlust CalculateSumOfHeadLosses(this Loop loop)
        {
            return DruckVerlustExtensions.Sum(loop.Pipes, p => loop.GetGerichteterDruckverlust(p));
        }

        public static Volumenstrom GetVolumeFlowAt(this Loop loop, Node n, int i)
        {
            var pipe = loop.Pipes[i];
            // Flow counts as positive when n is the pipe's StartNode and negative otherwise, even
            // when n is not on the pipe at all.
            var dir = n.Equals(pipe.StartNode) ? 1d : -1d;
            return pipe.Volumenstrom * dir;
        }

        public static Volumenstrom GetExternalVolumeFlowAt(this Loop loop, Node n, int i)
        {
            var pipe = loop.Pipes[i];
            // Except removes the node's pipes that belong to the loop; each remaining pipe adds
            // its flow under the same start-node sign rule, so a node with only loop pipes gives
            // the same value as GetVolumeFlowAt.
            var externalThermPipes = n.Pipes.Except(loop.Pipes);
            var dir = n.Equals(pipe.StartNode) ? 1d : -1d;
            return pipe.Volumenstrom * dir + externalThermPipes.Select(ep => ep.Volumenstrom * (n.Equals(ep.StartNode) ? 1d : -1d)).Sum();
        }

        public static NodePath ToNodePath(this Loop loop)
        {
            // Assumes OrderedNodes and Pipes line up, so that pipe i is the step leaving node i; a
            // loop with fewer pipes than nodes fails on the index.
            var nodesArray = loop.OrderedNodes.ToArray();
            var stepsList = new List<NodeStep>();
            var rootNode = nodesArray[0];

            for (int i = 0; i < nodesArray.Length; i++)
            {
                var pipe = loop.Pipes[i];
                // The flag is set when node i is the pipe's EndNode, which means the step runs
                // against the pipe's own direction.
                stepsList.Add(new NodeStep(pipe, nodesArray[i].Equals(pipe.EndNode)));
            }

            return new NodePath(rootNode, stepsList.ToArray());
        }

        public static Interval GetRangeRestriction(this Loop loop)
        {
            // Starts from the same default Interval that a TwoWay pipe returns and narrows it once
            // per pipe.
            var interval = new Interval();

            foreach (var pipe in loop.Pipes)
            {
                var minmax = GetMinMax(loop, pipe);
                interval = interval.IntersectWith(minmax);
            }

            return interval;
        }

        private static Interval GetMinMax(Loop loop, Pipe pipe)
        {
            var dir = loop.GetDirection(pipe) == Loop.Direction.AsInPipe ? 1.0 : -1.0;
            var vsmRegel = loop.GetGerichteterVolumenstrom(pipe) * dir;

            switch (pipe.FluidDirection)
            {
                case FluidDirection.TwoWay:
                    return new Interval();
                // For a ForwardOnly pipe with a signed flow of 2 l/s, the interval is built from
                // -2 and null, the lowest correction before the flow would turn negative; a flow
                // that is already negative throws instead.
                case FluidDirection.ForwardOnly:
                    if (vsmRegel < Volumenstrom.Zero) throw new HardyCrossException($"Volume flow shall not be negative in a forward only pipe. [{pipe}]");
                    return new Interval(-vsmRegel.InLtrProSek, null);
                case FluidDirection.BackwardOnly:
                    if (vsmRegel > Volumenstrom.Zero) throw new HardyCrossException($"Volume flow shall not be positive in a backward only pipe. [{pipe}]");
                    return new Interval(null, -vsmRegel.InLtrProSek);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Intersects two optional ranges: the larger lower bound and the smaller upper bound win,
        /// and a bound missing on one side takes the other side's value.
        /// </summary>
        private static Tuple<Volumenstrom?, Volumenstrom?> CombineRanges(Tuple<Volumenstrom?, Volumenstrom?> range1, Tuple<Volumenstrom?, Volumenstrom?> range2)
        {
            return Tuple.Create(
                Combine(range1.Item1, range2.Item1, Math.Max),
                Combine(range1.Item2, range2.Item2, Math.Min));
        }

        private static Volumenstrom? Combine(Volumenstrom? a, Volumenstrom? b,
            Func<double, double, double> func)
        {
            return a is null
                ? b
                : (b is null
                    ? a
                    : Volumenstrom.FromLtrProSek(func(a.Value.InLtrProSek,
                        b.Value.InLtrProSek)));
        }

        /// <summary>
        /// Findet alle Leitungen in der Schleife, die eine Nulldurchfluss haben würden, wenn der Vorschlag deltaQ angewendet würde.
        /// </summary>
        public static IEnumerable<Pipe> GetPipesWithZeroFlow(this Loop loop, double deltaInLtrProSek)
        {
            return loop.Pipes.Where(p =>
            {
                // Worked example: with a pipe flow of 1.5 l/s, a pipe running against the loop and
                // a delta of 1.5, the sum is 1.5 - 1.5 = 0, below the 0.0001 l/s tolerance, so the
                // pipe is returned; the query is evaluated lazily.
                var dir = loop.GetDirection(p) == Loop.Direction.AsInPipe ? 1 : -1;
                var vsmDelta = deltaInLtrProSek * dir;
                return Math.Abs(p.Volumenstrom.InLtrProSek + vsmDelta) < 0.0001;
            });
        }
    }
}
