/*
 * Exercises message grouping, sorting and quick fixes. Sorting is checked first with the default
 * group provider, which puts every message that has a known text into one "System" group. It is
 * then checked with a test provider that groups by the id prefix and takes the sort key from the
 * number after the underscore. The quick-fix tests register a creator per fix type in a
 * repository. The ApplyQuickfixTo attribute of each type decides which exception or message type
 * it serves. A matching fix is left out if it declines or if setting its target throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Xunit;

namespace Messages.Tests
{
    public class MessageDisplayTests
    {
        [Fact]
        public void MessagesAreShownInTheSystemGroupSortedByText()
        {
            var service = new MessagesGroupingAndSortingService();
            var messages = new IMessage[]
            {
                DitaTextFactory.RohrlaengeKleiner0().ToIMessage(MessageLevel.Error),
                MessageFactory.CreateMessage(new InvalidOperationException("Bauteil fehlt"), "BauteilFehlt", MessageLevel.Warning),
                new Message("Alles gut", "AllesGut", MessageLevel.Success),
            };

            var sorted = service.Sort(messages).ToArray();

            // All three messages land in the one default group, so the text decides the order; the
            // ids are checked in that order.
            Assert.Equal(new[] { "AllesGut", "BauteilFehlt", "RohrlaengeKleiner0" }, sorted.Select(m => m.MessageId));
            Assert.All(messages, m => Assert.Equal("System", service.GetMessageGroup(m).DisplayName));
        }

        [Fact]
        public void OnlyMessageIdsWithATextHaveAGroupSoOnlyTheirSuccessIsReported()
        {
            var provider = new MessageGroupProvider();
            Assert.Equal("System", provider.TryGetMessageGroup("LeitungenKollidieren_Success").DisplayName);
            // The default provider finds a group only for ids that have a text, and
            // "GibtEsNicht_Success" has none.
            Assert.Null(provider.TryGetMessageGroup("GibtEsNicht_Success"));

            var factory = new SuccessMessageFactory(provider);
            var messages = new List<IMessage>();
            // The factory appends "_Success" to the id and adds a message only if that id has a
            // group, so this call adds nothing and the list ends up with one entry.
            factory.TryAddSuccessMessage(messages, "GibtEsNicht");
            factory.TryAddSuccessMessage(messages, "LeitungenKollidieren");

            var success = Assert.Single(messages);
            Assert.Equal("LeitungenKollidieren_Success", success.MessageId);
            Assert.Equal(MessageLevel.Success, success.Level);
        }

        /// <summary>
        /// Test group ordered by ordinal comparison of display names, so "Abwasser" sorts before
        /// "Trinkwasser" and two instances with one name compare as equal.
        /// </summary>
        private class Gruppe : IMessageGroup
        {
            public Gruppe(string displayName) => DisplayName = displayName;

            public string DisplayName { get; }

            public int CompareTo(object obj) => string.CompareOrdinal(DisplayName, ((IMessageGroup)obj).DisplayName);
        }

        private class GruppeNachPräfix : IMessageGroupProvider
        {
            private readonly Dictionary<string, IMessageGroup> _gruppen = new Dictionary<string, IMessageGroup>
            {
                { "AW", new Gruppe("Abwasser") }, { "TW", new Gruppe("Trinkwasser") }, { "TW2", new Gruppe("Trinkwasser") },
            };

            /// <summary>
            /// Expects ids of the form prefix_number: the prefix picks the group and the number
            /// becomes the sort key. An id without an underscore, or with a non-numeric second
            /// part, throws here.
            /// </summary>
            public IMessageGroup GetMessageGroupAndSortKey(IMessage message, out int sortKey)
            {
                var teile = message.MessageId.Split('_');
                sortKey = int.Parse(teile[1]);
                return TryGetMessageGroup(teile[0]);
            }

            /// <summary>
            /// Prefixes not in the table, such as "XX", give no group.
            /// </summary>
            public IMessageGroup TryGetMessageGroup(string messageId) => _gruppen.TryGetValue(messageId, out var gruppe) ? gruppe : null;
        }

        [Fact]
        public void GroupComesFirstThenTheSortKeyThenTheText()
        {
            var service = new MessagesGroupingAndSortingService(new GruppeNachPräfix());
            var messages = new IMessage[]
            {
                new Message("a", "TW_1", MessageLevel.Error),
                new Message("c", "AW_2", MessageLevel.Error),
                new Message("b", "AW_2", MessageLevel.Error),
                new Message("z", "AW_1", MessageLevel.Error),
            };
            // Trace: both AW messages go to "Abwasser", ahead of "Trinkwasser". Within it, "z" has
            // key 1 and comes before the two key-2 messages, which are then ordered by text as
            // "b", "c". "a" (TW) ends the list.
            Assert.Equal(new[] { "z", "b", "c", "a" }, service.Sort(messages).Select(m => m.Text));

            // Two group objects of one name are equal by the group's CompareTo, so neither sort key
            // nor text is asked and they keep their order; a message without a group is ordered
            // by its text alone.
            var ohneGruppe = new[] { new Message("y", "TW2_9", MessageLevel.Error), new Message("x", "TW_1", MessageLevel.Error), new Message("w", "XX_0", MessageLevel.Error) };
            // The groupless "w" comes first here, and "y" stays ahead of "x" although its key 9 is
            // larger.
            Assert.Equal(new[] { "w", "y", "x" }, service.Sort(ohneGruppe).Select(m => m.Text));
        }

        private class RohrException : IOException
        {
            public RohrException(string message) : base(message)
            {
            }
        }

        /// <summary>
        /// Bound to IOException and marked default; the tests show that default holds only when the
        /// exception is exactly that type.
        /// </summary>
        [ApplyQuickfixTo(typeof(IOException), isDefault: true)]
        private class DateiQuickFix : QuickFix
        {
            public DateiQuickFix() : base("Datei", "Datei prüfen", null)
            {
            }

            public object Target { get; private set; }

            public override void SetTargetFromObject(object obj) => Target = obj;
        }

        [ApplyQuickfixTo(typeof(Exception))]
        private class ErsterQuickFix : QuickFix
        {
            /// <summary>
            /// SortId 0 puts this fix ahead of "Datei" in every list the tests check.
            /// </summary>
            public ErsterQuickFix() : base("Erster", "zuerst", null) => SortId = 0;
        }

        [ApplyQuickfixTo(typeof(RohrException))]
        private class NichtPassenderQuickFix : QuickFix
        {
            public NichtPassenderQuickFix() : base("Nicht", "passt nicht", null)
            {
            }

            /// <summary>
            /// Bound to RohrException but always declines, so it never shows up, not even for a
            /// RohrException.
            /// </summary>
            public override bool IsQuickfixApplicable(object obj) => false;
        }

        [ApplyQuickfixTo(typeof(Message))]
        private class MeldungsQuickFix : QuickFix
        {
            /// <summary>
            /// Its action is empty; DeletesMessage makes executing it raise the message's Deleted
            /// event.
            /// </summary>
            public MeldungsQuickFix() : base("Meldung", "löscht", () => { }) => DeletesMessage = true;
        }

        /// <summary>
        /// Each call builds a fresh repository with one creator per fix type; the type's attribute
        /// decides where that fix applies.
        /// </summary>
        private static QuickFixRepository CreateRepository()
        {
            var repository = new QuickFixRepository();
            repository.RegisterQuickFixCreator(typeof(DateiQuickFix), () => new DateiQuickFix());
            repository.RegisterQuickFixCreator(typeof(ErsterQuickFix), () => new ErsterQuickFix());
            repository.RegisterQuickFixCreator(typeof(NichtPassenderQuickFix), () => new NichtPassenderQuickFix());
            repository.RegisterQuickFixCreator(typeof(MeldungsQuickFix), () => new MeldungsQuickFix());
            return repository;
        }

        [Fact]
        public void QuickFixesAreFoundThroughTheExceptionOfTheMessage()
        {
            var exception = new IOException("Datei fehlt");
            var message = MessageFactory.CreateMessage(exception, "DateiFehlt", MessageLevel.Error);

            // TryGetExceptionOfType matches by assignability: asking for Exception finds the
            // IOException, but asking for the derived RohrException does not.
            Assert.Same(exception, message.TryGetExceptionOfType<Exception>());
            Assert.Null(message.TryGetExceptionOfType<RohrException>());

            // When the message carries an exception, the exception's type is matched, so
            // MeldungsQuickFix (bound to Message) is not offered here.
            var quickFixes = CreateRepository().GetQuickFixes(message).ToArray();

            Assert.Equal(new[] { "Erster", "Datei" }, quickFixes.Select(q => q.Text));
            var dateiFix = (DateiQuickFix)quickFixes[1];
            Assert.True(dateiFix.IsDefaultQuickFix);
            // The fix receives the exception as its target and keeps the message it was found for.
            Assert.Same(exception, dateiFix.Target);
            Assert.Same(message, dateiFix.Message);
        }

        [Fact]
        public void ExceptionFixesMatchBaseTypesAreDefaultOnlyForTheExactTypeAndCanDeclineAndMessagesWithoutExceptionUseTheirType()
        {
            var repository = CreateRepository();

            // Found through the base type IOException, but not its default; the fix for
            // RohrException declines.
            var rohrFixes = repository.GetQuickFixes(new Message(new RohrException("Rohr fehlt"), "RohrFehlt", MessageLevel.Error)).ToArray();
            Assert.Equal(new[] { "Erster", "Datei" }, rohrFixes.Select(q => q.Text));
            Assert.False(rohrFixes[1].IsDefaultQuickFix);

            // Without an exception, the type of the message is matched, and the fix deletes it.
            var message = new Message("ohne Ausnahme", "OhneAusnahme", MessageLevel.Warning);
            var deleted = false;
            message.Deleted += (s, e) => deleted = true;
            var fix = Assert.Single(repository.GetQuickFixes(message));
            Assert.Equal("Meldung", fix.Text);
            fix.Execute(null);
            Assert.True(deleted);

            Assert.Empty(new QuickFixRepository().GetQuickFixes(message));
        }

        [ApplyQuickfixTo(typeof(IOException))]
        private class ZielloserQuickFix : QuickFix
        {
            public ZielloserQuickFix() : base("Ziellos", "findet sein Ziel nicht", null)
            {
            }

            /// <summary>
            /// Setting the target throws; the test below expects such a fix to be left out without
            /// the lookup failing.
            /// </summary>
            public override void SetTargetFromObject(object obj) => throw new InvalidOperationException("kein Ziel");
        }

        [Fact]
        public void AFixWhoseTargetCannotBeSetIsNotOffered()
        {
            var repository = CreateRepository();
            repository.RegisterQuickFixCreator(typeof(ZielloserQuickFix), () => new ZielloserQuickFix());

            var quickFixes = repository.GetQuickFixes(MessageFactory.CreateMessage(new IOException("Datei fehlt"), "DateiFehlt", MessageLevel.Error));

            Assert.Equal(new[] { "Erster", "Datei" }, quickFixes.Select(q => q.Text));
        }
    }
}
