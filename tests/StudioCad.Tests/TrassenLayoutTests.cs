/*
 * Checks that the route layout collection keeps its parent links, change events and leader correct
 * after a data-contract round trip and after Clear. It also checks the order and distances of its
 * lines after mirroring.
 */
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Talrovel.Studio.CadApi;
using Xunit;

namespace StudioCad.Tests
{
    /// <summary>
    /// The route layout of part 086: its lines, its leader and the layout the user keeps (stored as a data contract).
    /// </summary>
    public class TrassenLayoutTests
    {
        [Fact]
        public void AStoredLayoutReportsAndReleasesARemovedLine()
        {
            var layout = new TrassenLayout();
            layout.Add(0.2, "HZ_Vorlauf");
            layout.Add(0.5, "HZ_Ruecklauf");
            var serializer = new DataContractSerializer(typeof(TrassenLayout));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, layout);
            stream.Position = 0;
            // DataContractSerializer builds the instance without running its constructor, so this
            // checks that events and parent links work on a layout made that way.
            var loaded = (TrassenLayout)serializer.ReadObject(stream);
            int changes = 0;
            loaded.CollectionChanged += (s, e) => changes++;

            var removed = loaded.First();
            loaded.Remove(removed);

            Assert.Equal(1, changes);
            Assert.Null(removed.Parent);
            Assert.Equal("HZ_Ruecklauf", loaded.Single().LayerID);
        }

        [Fact]
        public void AfterClearTheNextAddedLineBecomesTheLeader()
        {
            var layout = new TrassenLayout();
            int leaderChanges = 0;
            layout.LeaderChanged += (s, e) => leaderChanges++;
            var first = new TrassenItem { Distance = 0.2, LayerID = "HZ_Vorlauf" };
            layout.Add(first);
            Assert.Same(first, layout.Leader);
            Assert.Equal(1, leaderChanges);

            // Clear detaches each line and drops the leader, so the next line added takes the
            // leader role as the first one did.
            layout.Clear();
            var next = new TrassenItem { Distance = 0.5, LayerID = "HZ_Ruecklauf" };
            layout.Add(next);

            Assert.Null(first.Parent);
            Assert.Same(next, layout.Leader);
            Assert.True(next.Leader);
        }

        [Fact]
        public void MirroringReversesTheLinesWithinTheirExtent()
        {
            var layout = new TrassenLayout();
            layout.Add(0, "A");
            layout.Add(0.2, "B");
            layout.Add(0.5, "C");

            layout.MirrorItems();

            Assert.Equal(new[] { "C", "B", "A" }, layout.Select(i => i.LayerID));
            // Each distance d becomes 0.5 − d within the 0 to 0.5 extent, so B at 0.2 moves to
            // 0.3. Rounding hides the floating-point rest of 0.5 − 0.2.
            Assert.Equal(new[] { 0, 0.3, 0.5 }, layout.Select(i => System.Math.Round(i.Distance, 9)));
        }
    }
}
