/*
 * Tests of two message collections. The first checks that a composite enumerates the messages of
 * its added observable collections in the order they were added. It also checks that it finds a
 * member by reference, passes a member's Add on with itself as sender, and on Clear raises Reset
 * and stops listening to its former members. The second checks that reopening a logging block
 * removes earlier messages of exactly its own key.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Xunit;

namespace Dpni.Tests
{
    public class CompositeMessageCollectionTests
    {
        [Fact]
        public void TheMessagesOfSeveralCollectionsAreShownAsOneAndTheirChangesArePassedOn()
        {
            var zeichnung = new ObservableCollection<IMessage> { new Message("Leitung ohne Anschluss", "A", MessageLevel.Warning) };
            var gewerk = new ObservableCollection<IMessage> { new Message("Rohrlänge kleiner 0", "B", MessageLevel.Error) };
            var composite = new CompositeMessageCollection();
            var changes = new List<NotifyCollectionChangedEventArgs>();
            // The handler asserts the sender on every event, so an event passed on with the inner
            // collection as sender fails the test.
            composite.CollectionChanged += (s, e) => { Assert.Same(composite, s); changes.Add(e); };

            composite.AddMessageCollection(zeichnung);
            composite.AddMessageCollection(gewerk);
            Assert.Equal(new[] { "A", "B" }, composite.Select(m => m.MessageId));
            Assert.True(composite.Contains(gewerk));
            // A new list holding the same messages is not contained, so Contains compares the
            // collections themselves, not their items.
            Assert.False(composite.Contains(new List<IMessage>(gewerk)));

            gewerk.Add(new Message("Bauteil fehlt", "C", MessageLevel.Error));
            // The member's Add reaches the composite's listeners as an Add, not as a Reset.
            Assert.Equal(NotifyCollectionChangedAction.Add, changes.Last().Action);
            Assert.Equal(new[] { "A", "B", "C" }, composite.Select(m => m.MessageId));

            composite.Clear();
            Assert.Empty(composite);
            Assert.Equal(NotifyCollectionChangedAction.Reset, changes.Last().Action);
            // The event count is taken after Clear so that any event caused by a former member
            // afterwards would raise it.
            var count = changes.Count;
            zeichnung.Add(new Message("später", "D", MessageLevel.Information));
            Assert.Equal(count, changes.Count);
        }

        [Fact]
        public void ABlockClearsOnlyItsOwnEarlierMessagesNotThoseOfABlockWhoseIdEndsTheSame()
        {
            // The design stamps a taper check with the ids of both sections: "12" + "3" and "2" + "3".
            var messages = new MessageCollection();
            using (messages.CreateLoggingBlock("123NennweitenVerjüngung"))
                messages.Add(new Message("Verjüngung 12/3", "A", MessageLevel.Warning));
            using (messages.CreateLoggingBlock("23NennweitenVerjüngung"))
                messages.Add(new Message("Verjüngung 2/3", "B", MessageLevel.Warning));
            // The message of the later block is enumerated first.
            Assert.Equal(new[] { "B", "A" }, messages.Select(m => m.MessageId));

            // Reopening "23…" with no messages leaves only "A": the "123…" block is kept although
            // its key ends with the same characters.
            using (messages.CreateLoggingBlock("23NennweitenVerjüngung"))
            {
            }
            Assert.Equal(new[] { "A" }, messages.Select(m => m.MessageId));
        }
    }
}
