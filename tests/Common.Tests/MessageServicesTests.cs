/*
 * Checks how exceptions and success checks become messages. MessageFactory.CreateMessage takes the
 * message id and text from the exception's text object and the level from its caller.
 * SuccessMessageFactory adds a success message only when no message with the checked id is already
 * in the list. For the overload without text, the "_Success" id must also be known to the group
 * provider. The second test reuses one list throughout, so each step depends on what the earlier
 * steps left in it.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;
using Xunit;

namespace Common.Tests
{
    public class MessageServicesTests
    {
        [Fact]
        public void ExceptionBecomesAMessageUnderItsTextId()
        {
            var message = MessageFactory.CreateMessage(new TalrovelException(DitaText.Create("RohrFehlt", "Rohr fehlt", "")), MessageLevel.Error);

            Assert.Equal("RohrFehlt", message.MessageId);
            Assert.Equal("Rohr fehlt", message.Text);
            Assert.Equal(MessageLevel.Error, message.Level);
            // An exception built without a text still yields a message, with the id "Unbekannt".
            Assert.Equal("Unbekannt", MessageFactory.CreateMessage(new TalrovelException(), MessageLevel.Warning).MessageId);
        }

        /// <summary>
        /// Stub provider: it returns a group only for ids added to Bekannt and null for any other
        /// id, with a sort key of 0 every time.
        /// </summary>
        private class Gruppen : IMessageGroupProvider
        {
            public readonly HashSet<string> Bekannt = new HashSet<string>();

            public IMessageGroup GetMessageGroupAndSortKey(IMessage message, out int sortKey)
            {
                sortKey = 0;
                return TryGetMessageGroup(message.MessageId);
            }

            public IMessageGroup TryGetMessageGroup(string messageId) => Bekannt.Contains(messageId) ? new Gruppe() : null;

            private class Gruppe : IMessageGroup
            {
                public string DisplayName => "Abwasser";

                /// <summary>
                /// All stub groups compare as equal, so group ordering plays no part in these
                /// tests.
                /// </summary>
                public int CompareTo(object obj) => 0;
            }
        }

        [Fact]
        public void SuccessIsReportedOnlyWhenTheFailureIsAbsentAndTheTextExists()
        {
            var gruppen = new Gruppen();
            var factory = new SuccessMessageFactory(gruppen);
            var messages = new List<IMessage>();

            // Bekannt is still empty, so "FallleitungenAnschlussfrei_Success" is unknown and
            // nothing is added.
            factory.TryAddSuccessMessage(messages, "FallleitungenAnschlussfrei");
            Assert.Empty(messages);

            // Registering the suffixed id is what lets the same call add a message next time.
            gruppen.Bekannt.Add("FallleitungenAnschlussfrei_Success");
            factory.TryAddSuccessMessage(messages, "FallleitungenAnschlussfrei");
            var success = Assert.Single(messages);
            Assert.Equal("FallleitungenAnschlussfrei_Success", success.MessageId);
            Assert.Equal(MessageLevel.Success, success.Level);
            // The generated text carries a bracketed norm reference, not only the plain success
            // wording.
            Assert.Contains("[DIN 1986-100 | Paragraphe 6.2.2]", success.Text);

            messages.Clear();
            // An error whose id equals the checked id stands for a failure that is present, and it
            // blocks both overloads.
            messages.Add(MessageFactory.CreateMessage(new TalrovelException(DitaText.Create("FallleitungenAnschlussfrei", "Anschluss in Fallleitung", "")), MessageLevel.Error));
            factory.TryAddSuccessMessage(messages, "FallleitungenAnschlussfrei");
            factory.TryAddSuccessMessage(messages, DitaText.Create("Ok_Success", "Alles gut", ""), "FallleitungenAnschlussfrei");
            // "Ok_Success" is not in Bekannt either, but the next call shows that this overload
            // does not need it, so the present failure alone blocked it.
            Assert.Single(messages);

            factory.TryAddSuccessMessage(messages, DitaText.Create("Ok_Success", "Alles gut", ""), "Anderes");
            // With a different checked id the explicit success text is added, and it is appended
            // after the existing error.
            Assert.Equal(new[] { "FallleitungenAnschlussfrei", "Ok_Success" }, messages.Select(m => m.MessageId));
        }
    }
}
