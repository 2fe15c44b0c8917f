/*
 * Finds which loops share pipes: it maps every pipe to the set of loops containing it, keeps pipes
 * that belong to more than one loop, and merges those single-pipe results so each distinct set of
 * loops appears once with all its common pipes. A null input or fewer than two loops gives an
 * empty array.
 */
namespace Talrovel.Common.HardyCross.Services {
    using System.Collections.Generic;
    using System.Linq;
    using Model;

    public class LoopAnalyzer {
        public LoopAnalyzer() { }

        public LoopAnalyzerResult[] AnalyzeLoops(IEnumerable<Loop> loops) {
            var pipes = loops?.SelectMany(l => l.Pipes).Distinct();

            if (pipes == null) return new LoopAnalyzerResult[0];
            if (loops == null) return new LoopAnalyzerResult[0];
            if (loops.Count() < 2) return new LoopAnalyzerResult[0];

            // First create mapping between pipe and matching loops.
            var dict = pipes.ToDictionary(p => p, _ => new HashSet<Loop>());
            // Every pipe of every loop is already a key here, since dict was built from the same
            // distinct pipe sequence.
            foreach (var l in loops) {
                foreach (var p in l.Pipes) {
                    dict[p].Add(l);
                }
            }

            // Take only pipes with more than one loop. They are duplicates.
            var loopsSharingSinglePipe = dict
                                         .Where(kvp => kvp.Value.Count() > 1)
                                         .Select(x => new LoopAnalyzerResult(
                                             loops: x.Value.ToArray(), // Loops matching a single pipe.
                                             commonPipes: new[] { x.Key } // There is only one pipe, always.
                                         ));

            // Example: if loops A and B both contain pipes p1 and p2, the two single-pipe results
            // become one result for A and B with common pipes p1 and p2.
            var mergedResults =  MergeLoopResults(loopsSharingSinglePipe);

            return mergedResults.ToArray();
        }

        private IEnumerable<LoopAnalyzerResult> MergeLoopResults(IEnumerable<LoopAnalyzerResult> r) {
            // Keeps the first Loop array seen for each id, so the merged result reuses that
            // array's loop order.
            var loops = new Dictionary<string, Loop[]>();
            foreach (var lpr in r) {
                string id = CreateId(lpr.Loops);
                if (!loops.ContainsKey(id)) loops.Add(id, lpr.Loops);
            }

            var grouped = r.GroupBy(x => CreateId(x.Loops));

            foreach (var group in grouped) {
                yield return new LoopAnalyzerResult(
                    loops[group.Key],
                    group.SelectMany(l => l.CommonPipes).ToArray()
                    );
            }
        }

        /// <summary>
        /// Sorting by Id makes the key independent of order, so {A,B} and {B,A} group together.
        /// </summary>
        private string CreateId(IEnumerable<Loop> value) {
            var sorted = value.OrderBy(x => x.Id);
            return string.Join("|", sorted);
        }
    }

    public class LoopAnalyzerResult {
        public Loop[] Loops { get; }
        public Pipe[] CommonPipes { get; }

        public LoopAnalyzerResult(Loop[] loops, params Pipe[] commonPipes) {
            Loops = loops;
            CommonPipes = commonPipes;
        }
    }
}
