/*
 * Covers three helpers. Globals exposes cache flags, and switching UseCache on raises all three
 * clear flags. Converter joins ids with semicolons and splits them back.
 * MessageCollection.AddMessage fills a default group and type id and attaches a ShowComponents
 * solution that carries the joined ids.
 */
using System;
using System.Linq;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Utils.Common;
using Talrovel.Utils.Common.Messages;
using Talrovel.Utils.Common.Messages.Solutions;
using Xunit;

namespace Common.Tests
{
    public class UtilsCommonTests
    {
        [Fact]
        public void SwitchingTheCacheOnAsksAllCachesToBeCleared()
        {
            // The test sets UseCache and all clear flags before asserting, so the outcome does not
            // depend on values left by other code.
            var globals = Globals.Instance;
            var notified = 0;
            // Across all the writes and calls below, PropertyChanged fires only once in total.
            globals.PropertyChanged += (s, e) => notified++;
            globals.UseCache = false;
            globals.ClearPipeSystemDict = globals.ClearFlexPipeSystemDict = globals.ClearFamilyInstanceDict = false;

            // While the cache is off, ForceClearCache leaves the clear flags false.
            globals.ForceClearCache();
            Assert.False(globals.ClearPipeSystemDict);

            globals.UseCache = true;
            Assert.True(globals.ClearPipeSystemDict && globals.ClearFlexPipeSystemDict && globals.ClearFamilyInstanceDict);
            Assert.Equal(1, notified);
        }

        [Fact]
        public void IdsTravelAsOneSemicolonSeparatedText()
        {
            Assert.Equal("A1;B2", Converter.IdsToString(new[] { "A1", "B2" }));
            Assert.Equal(new[] { "A1", "B2" }, Converter.IdsFromString("A1;B2"));
            // Null converts to an empty string and back to an empty list. An empty array
            // round-trips to no ids rather than to one empty id.
            Assert.Equal("", Converter.IdsToString(null));
            Assert.Empty(Converter.IdsFromString(null));
            Assert.Empty(Converter.IdsFromString(Converter.IdsToString(new string[0])));
            // An id containing the separator is refused, because it could not be split back
            // unchanged.
            Assert.Throws<ArgumentException>(() => Converter.IdsToString(new[] { "A;1" }));
        }

        [Fact]
        public void HydraulicMessagesGetDefaultsAndAShowComponentsSolution()
        {
            var messages = new MessageCollection();

            // With null group and type id, the group defaults to "Rohre-Dimensionierung" and the
            // type id defaults to the message text.
            messages.AddMessage("Rohr zu klein", MessageLevel.Error, new[] { "A1", "B2" }, null, null);
            messages.AddMessage("Hinweis", MessageLevel.Information, null, "Pumpen", "PumpeHinweis");

            var first = messages.Messages[0];
            Assert.Equal("Rohre-Dimensionierung", first.MessageGroup.Value);
            Assert.Equal("Rohr zu klein", first.MessageTypeId.Value);
            Assert.Equal(new[] { "A1", "B2" }, first.CadHandles.Select(h => h.Value));
            var solution = Assert.Single(first.Solutions);
            Assert.Equal(SolutionIds.ShowComponents, solution.SolutionId.Value);
            Assert.Equal("A1;B2", solution.SolutionParams.Single(p => p.Name == Talrovel.Utils.Common.Messages.Solutions.IdListSolution.IdsParameter).Value);

            var second = messages.Last();
            Assert.Equal("Pumpen", second.MessageGroup.Value);
            Assert.Equal("PumpeHinweis", second.MessageTypeId.Value);
            // A message without CAD handles gets no ShowComponents solution.
            Assert.Empty(second.Solutions);
            Assert.Empty(second.CadHandles);
            // The refused message is not added, so the count stays at two.
            Assert.Throws<ArgumentException>(() => messages.AddMessage("x", MessageLevel.Warning, new[] { "A;1" }, null, null));
            Assert.Equal(2, messages.Count());
        }
    }
}
