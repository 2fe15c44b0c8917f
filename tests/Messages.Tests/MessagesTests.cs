/*
 * Tests text lookup, exceptions that carry a text, and the path from message solutions to quick
 * fixes. DitaTextFactory methods build a text with an id and an HTML description, and the tests
 * expect French text. A message asks the global solution factory for its solutions. A quick-fix
 * factory composition then turns each solution into the fixes whose ApplyQuickfixTo names the
 * solution's id, sorted by SortId and skipping any whose creator throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Messages.Services.Solutions;
using Xunit;

namespace Messages.Tests
{
    public class MessagesTests
    {
        [Fact]
        public void FactoryMethodGivesTheTextOfTheBuiltLanguageAsMessage()
        {
            DitaText ditaText = DitaTextFactory.AbsperrungVorMag("Vanne 1");

            // The parameter "Vanne 1" is inserted into the French text in quotes.
            Assert.Equal("La conduite d'alimentation d'un vase d'expansion à membrane ne doit pas contenir de composant du type 'Vanne 1'.", ditaText.Text);
            Assert.Contains("<html>", ditaText.HtmlDescription);
            Assert.Equal("AbsperrungVorMag", ditaText.MessageId);

            IMessage message = ditaText.ToIMessage(MessageLevel.Error);
            Assert.Equal(ditaText.Text, message.Text);
            Assert.Equal("AbsperrungVorMag", message.GetMessageId());
            Assert.Equal(MessageLevel.Error, message.Level);
        }

        [Fact]
        public void LookupBindsParametersByNameAndFallsBackToTheIdForUnknownTexts()
        {
            // The factory of the texts declares (Druckdifferenz, VolumenstromMitEinheit), the
            // services' one (VolumenstromMitEinheit, Druckdifferenz).
            DitaText pumpe = DitaTextFactory.EsKonnteKeinePassendePumpeErmitteltWerden("2 m³/h", "300 hPa");
            // The pressure lands in the pressure slot and the flow in the flow slot, so values
            // follow parameter names, not positions.
            Assert.Contains("différence de pression de 300 hPa pour le débit volumétrique 2 m³/h", pumpe.Text);

            // An id without a text gives a text whose Text and MessageId are both that id.
            DitaText unknown = DitaTextLookup.GetDitaText("GibtEsNicht_Success");
            Assert.Equal("GibtEsNicht_Success", unknown.Text);
            Assert.Equal("GibtEsNicht_Success", unknown.MessageId);
        }

        [Fact]
        public void TalrovelExceptionKeepsItsTextAndWrapsTheInnerException()
        {
            var text = DitaTextFactory.RohrlaengeKleiner0();
            var exception = new TalrovelException(text, new InvalidOperationException("innen"));

            Assert.Equal(text.Text, exception.Message);
            // The inner exception is wrapped in a TalrovelException of its own. It keeps its
            // message and gets the id "MSG_" plus the exception's type name.
            var inner = Assert.IsType<TalrovelException>(exception.InnerException);
            Assert.Equal("innen", inner.Message);
            Assert.Equal("MSG_InvalidOperationException", inner.DitaText.MessageId);

            // A message built from the exception shows the exception's text.
            var fromException = new Message(exception, exception.DitaText.MessageId, MessageLevel.Warning);
            Assert.Equal(text.Text, fromException.Text);
            Assert.Equal("RohrlaengeKleiner0", fromException.MessageId);
        }

        [Fact]
        public void DitaTextsAreEqualByTheirTextOnly()
        {
            // Only Text counts for equality: the first pair differs in HTML description and id,
            // yet the two are equal.
            Assert.Equal(new DitaText("a", "x", "Id1"), new DitaText("a", "y", "Id2"));
            Assert.NotEqual(new DitaText("a", "x", "Id1"), new DitaText("b", "x", "Id1"));
        }

        /// <summary>
        /// Message subtype carrying handles; the solution registered below is keyed on this type.
        /// </summary>
        private class HandleMessage : Message
        {
            public HandleMessage(string[] handles) : base("Rohr fehlt", "TestRohrFehlt", MessageLevel.Error) => Handles = handles;

            public string[] Handles { get; }
        }

        [ApplyQuickfixTo("ZeigeRohre", isDefault: true)]
        private class ZeigeRohreQuickFix : QuickFix
        {
            /// <summary>
            /// Reads its solution's ids parameter, which holds the ids joined by ";", giving "Zeigt
            /// 1A;2B".
            /// </summary>
            public override string Description => "Zeigt " + GetSolutionParameter(IdListSolution.IdsParameter);

            public override void Execute(object parameter) => HasProblemBeenSolved = true;
        }

        [ApplyQuickfixTo("ZeigeRohre")]
        private class ZweiterQuickFix : QuickFix
        {
            public ZweiterQuickFix() => SortId = 0;

            public override string Description => "zweiter";

            public override void Execute(object parameter)
            {
            }
        }

        /// <summary>
        /// Its creator throws in the test below, and the composition then leaves it out instead of
        /// failing.
        /// </summary>
        [ApplyQuickfixTo("ZeigeRohre")]
        private class KaputterQuickFix : ZeigeRohreQuickFix
        {
        }

        [Fact]
        public void MessageSolutionsComeFromTheGlobalFactoryAndBecomeSortedQuickFixes()
        {
            var solutionFactory = new SolutionFactory();
            solutionFactory.RegisterSolution<HandleMessage>(m => new IdListSolution("ZeigeRohre", m.Handles));
            // GetSolutions looks solutions up through the global instance, so the registration
            // goes there.
            GlobalSolutionFactory.Instance.AddFactory(solutionFactory);

            ISolution[] solutions = new HandleMessage(new[] { "1A", "2B" }).GetSolutions();
            Assert.Empty(new Message("ohne", "Ohne", MessageLevel.Information).GetSolutions());
            var solution = Assert.Single(solutions);
            Assert.Equal(new[] { "1A", "2B" }, Converter.IdsFromString(solution.Parameters.Single(p => p.Id == IdListSolution.IdsParameter).Value));

            var quickFixFactory = new QuickFixFactory();
            quickFixFactory.RegisterQuickFixCreator(typeof(ZeigeRohreQuickFix), () => new ZeigeRohreQuickFix());
            quickFixFactory.RegisterQuickFixCreator(typeof(ZweiterQuickFix), () => new ZweiterQuickFix());
            quickFixFactory.RegisterQuickFixCreator(typeof(KaputterQuickFix), () => throw new InvalidOperationException());
            var composition = new QuickFixFactoryComposition();
            composition.AddFactory(quickFixFactory);

            // Only fixes whose attribute names "ZeigeRohre", the solution's id, are candidates.
            // ZweiterQuickFix has SortId 0 and so comes first.
            var quickFixes = composition.GetQuickFixes(solutions).ToArray();

            Assert.Equal(new[] { "zweiter", "Zeigt 1A;2B" }, quickFixes.Select(q => q.Description));
            Assert.False(quickFixes[0].IsDefaultQuickFix);
            Assert.True(quickFixes[1].IsDefaultQuickFix);
            // The fix sets no Text, yet its Text reads "Beheben".
            Assert.Equal("Beheben", quickFixes[1].Text);
        }

        [Fact]
        public void IdsWithASemicolonAreRejected()
        {
            // ";" separates the ids in the parameter string, so an id that holds one is refused.
            // Null converts to an empty array one way and to "" the other.
            Assert.Throws<ArgumentException>(() => new IdListSolution("ZeigeRohre", new[] { "1A;2B" }));
            Assert.Empty(Converter.IdsFromString(null));
            Assert.Equal("", Converter.IdsToString(null));
        }
    }
}
