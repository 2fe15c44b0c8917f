/*
 * Exercises several common helpers with small inputs. They are variable substitution, depth-first
 * tree ordering, a cache that only holds values inside a caching block, a task factory whose new
 * start cancels the running action, online-help base addresses by version and culture, and enum
 * descriptions. The two task tests use events with ten-second timeouts to force a known order
 * between the test thread and the background actions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Talrovel.Common;
using Talrovel.Common.Collections;
using Talrovel.Common.OnlineHelp;
using Talrovel.Common.Patterns;
using Talrovel.Common.Services;
using Talrovel.Common.Text;
using Xunit;

namespace Common.Tests
{
    public class CommonServicesTests
    {
        [Fact]
        public void SubstitutorFillsVariablesAndKeepsEscapedOnes()
        {
            var environment = new VariableEnvironment(new Dictionary<string, string> { { "Projekt", "Schule" }, { "Nr", "7" } });
            var substitutor = new Substitutor(environment);

            // $(Name) is replaced by the variable's value, so "$(Projekt)-$(Nr).pdf" becomes
            // "Schule-7.pdf".
            Assert.Equal("Schule-7.pdf", substitutor.Substitute("$(Projekt)-$(Nr).pdf"));
            // An unknown variable is replaced by nothing, leaving only the brackets.
            Assert.Equal("[]", substitutor.Substitute("[$(Unbekannt)]"));
            // A backslash before $( keeps that reference as text and is itself dropped, while the
            // later $(Nr) is still filled in.
            Assert.Equal("$(Projekt) ist 7", substitutor.Substitute(@"\$(Projekt) ist $(Nr)"));
            // Backslashes not followed by $( stay as they are, so paths pass through unchanged.
            Assert.Equal(@"C:\Daten\Schule.txt", substitutor.Substitute(@"C:\Daten\Schule.txt"));
            // Mappings come back ordered by key, Nr before Projekt, not in insertion order.
            Assert.Equal(new[] { "Nr", "Projekt" }, environment.Mappings.Select(m => m.Key));
        }

        [Fact]
        public void SubstitutorKeepsATrailingBackslash()
        {
            var substitutor = new Substitutor(new VariableEnvironment(new Dictionary<string, string> { { "Projekt", "Schule" } }));

            // A backslash at the very end has nothing to escape and stays in the result.
            Assert.Equal(@"Schule\", substitutor.Substitute(@"$(Projekt)\"));
        }

        private class Ast
        {
            public string Name;
            public Ast[] Abzweige = new Ast[0];
        }

        [Fact]
        public void TreeIsSortedDepthFirstFollowingTheFirstBranch()
        {
            var c = new Ast { Name = "C" };
            var d = new Ast { Name = "D" };
            var e = new Ast { Name = "E" };
            var b = new Ast { Name = "B", Abzweige = new[] { d } };
            var x = new Ast { Name = "X" };
            var a = new Ast { Name = "A", Abzweige = new[] { b, c, e, x } };
            var all = new[] { x, e, d, c, b, a };

            // The last argument filters nodes, which leaves X out of the sorted result.
            var sorted = new BaumSortierungsRegel<Ast>().CreateSortiertesVerzweigungsNetzwerk(all, a, ast => ast.Abzweige, ast => ast != x);

            // A comes first, then its first branch B with B's subtree D, then E and C; E comes
            // before C as in the input list, not as in A's branches.
            Assert.Equal("ABDEC", string.Concat(sorted.Select(ast => ast.Name)));
        }

        [Fact]
        public void CacheKeepsValuesOnlyInsideACachingBlock()
        {
            var cache = new Cache<string, int>();
            var computed = 0;

            // Outside a caching block the factory runs on every call and nothing is stored.
            Assert.Equal(1, cache.GetValue("k", () => ++computed));
            Assert.False(cache.ContainsKey("k"));
            using (cache.CreateCachingBlock())
            {
                // Inside the block the first call computes 2, and the second returns the stored 2
                // without calling the factory.
                Assert.Equal(2, cache.GetValue("k", () => ++computed));
                Assert.Equal(2, cache.GetValue("k", () => ++computed));
            }

            // Disposing the block drops the stored value, so the next call computes 3.
            Assert.False(cache.ContainsKey("k"));
            Assert.Equal(3, cache.GetValue("k", () => ++computed));
        }

        [Fact]
        public void RestartedTaskCancelsThePreviousOneAndRunsAfterIt()
        {
            var factory = new RestartableTaskFactory();
            var started = new ManualResetEventSlim();
            var order = new List<string>();
            var first = factory.StartTask(source =>
            {
                started.Set();
                // Wakes when the token is cancelled, which the second StartTask is expected to do
                // long before the timeout.
                source.Token.WaitHandle.WaitOne(TimeSpan.FromSeconds(10));
                lock (order) order.Add(source.IsCancellationRequested ? "erster abgebrochen" : "erster fertig");
            });
            // Waiting until the first action has started makes sure the restart hits a running
            // action.
            Assert.True(started.Wait(TimeSpan.FromSeconds(10)));

            var second = factory.StartTask(source => { lock (order) order.Add("zweiter"); });

            Assert.True(Task.WaitAll(new[] { first, second }, TimeSpan.FromSeconds(10)));
            // The first action saw its cancellation and finished before the second one ran.
            Assert.Equal(new[] { "erster abgebrochen", "zweiter" }, order);
        }

        [Fact]
        public void ThreeQuickRestartsNeverRunTwoActionsAtOnce()
        {
            var factory = new RestartableTaskFactory();
            var started = new ManualResetEventSlim();
            var release = new ManualResetEventSlim();
            var order = new List<string>();
            var first = factory.StartTask(source =>
            {
                started.Set();
                // Waits on its own event, not on the token, so it keeps running after being
                // cancelled.
                release.Wait(TimeSpan.FromSeconds(10));
                lock (order) order.Add("erster");
            });
            Assert.True(started.Wait(TimeSpan.FromSeconds(10)));

            // Started while the first action is still blocked; the third start replaces it before
            // it can run.
            factory.StartTask(source => { lock (order) order.Add("zweiter"); });
            var third = factory.StartTask(source => { lock (order) order.Add("dritter"); });
            // Gives a wrongly started second or third action time to show up in the list before
            // the first is released.
            Thread.Sleep(300);
            release.Set();

            Assert.True(Task.WaitAll(new[] { first, third }, TimeSpan.FromSeconds(10)));
            // The second action never ran, and the third ran only after the first ended.
            Assert.Equal(new[] { "erster", "dritter" }, order);
        }

        [Fact]
        public void OnlineHelpAddressTakesTheYearFromTheVersion()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // The German culture reads the comma in "2024,3" as the decimal separator.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                // "25.1" gives the year 2025 and "2024,3" gives 2024; "Beta" and the empty version
                // both give 2025 as well.
                Assert.Equal("https://help.docs.example/2025/DPNI/de/", OnlineHelpUtils.GetOnlineHelpBaseUrl("25.1", OnlineHelpProductId.DPNI));
                Assert.Equal("https://help.docs.example/2024/CalHydra/de/", OnlineHelpUtils.GetOnlineHelpBaseUrl("2024,3", OnlineHelpProductId.CalHydra));
                Assert.Equal("https://help.docs.example/2025/None/de/", OnlineHelpUtils.GetOnlineHelpBaseUrl("Beta", OnlineHelpProductId.None));
                Assert.Equal("https://help.docs.example/2025/None/de/", OnlineHelpUtils.GetOnlineHelpBaseUrl("", OnlineHelpProductId.None));
            }
            finally
            {
                // Restores the thread's culture so later tests on this thread aren't affected.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        private enum Medium
        {
            [System.ComponentModel.Description("Trinkwasser kalt")]
            Kalt = 1,
            Warm = 2
        }

        [Fact]
        public void EnumValuesAreShownByTheirDescription()
        {
            // Returns the Description attribute's text when there is one, and the member name
            // otherwise.
            Assert.Equal("Trinkwasser kalt", Medium.Kalt.GetDescription());
            Assert.Equal("Warm", Medium.Warm.GetDescription());
            // The pairs come in declaration order, with the descriptions as values.
            Assert.Equal(new[] { "Trinkwasser kalt", "Warm" }, EnumExtensions.GetAsKeyValuePairs<Medium>().Select(p => p.Value));
            Assert.Equal(Medium.Warm, EnumHelper.Parse<Medium>("Warm"));
        }

        [Fact]
        public void CombinedFlagsAreShownByTheirMembers()
        {
            // Combined flags are shown as their member names joined by "; ".
            Assert.Equal("ReadOnly; Hidden", (System.IO.FileAttributes.ReadOnly | System.IO.FileAttributes.Hidden).GetDescription());
        }
    }
}
