/*
 * Checks the exception types built on DitaText message texts. A TalrovelException takes its
 * message from the text and wraps a foreign cause. DitaText factories fill their arguments into
 * the text and the HTML description under their own ids. Texts compare by wording alone, and an
 * aggregate exception keeps every cause.
 */
using System;
using System.Linq;
using Talrovel.Common.Exceptions;
using Xunit;

namespace Common.Tests
{
    public class ExceptionTests
    {
        [Fact]
        public void TalrovelExceptionCarriesTheMessageTextAndWrapsTheCause()
        {
            var text = DitaText.AbsperrungVorMag("Kugelhahn");
            var exception = new TalrovelException(text, new InvalidOperationException("Ventil fehlt"));

            Assert.Equal("In der Zuleitung zu einem Membranausdehnungsgefäß darf kein Bauteil vom Typ 'Kugelhahn' enthalten sein.", exception.Message);
            Assert.Equal("AbsperrungVorMag", exception.DitaText.MessageId);
            Assert.Contains("<p class=\"p\">In der Zuleitung", text.HtmlDescription);
            // The foreign cause is wrapped in a TalrovelException with the same message and the id
            // "MSG_" plus the cause's type name.
            var inner = Assert.IsType<TalrovelException>(exception.InnerException);
            Assert.Equal("Ventil fehlt", inner.Message);
            Assert.Equal("MSG_InvalidOperationException", inner.DitaText.MessageId);
            // Without a cause there is no inner exception.
            Assert.Null(new TalrovelException(text, null).InnerException);
        }

        [Fact]
        public void FactoriesCalledWithNamedArgumentsKeepTheirIds()
        {
            // The arguments go into the text as given, so the decimal commas come from the caller.
            var mag = DitaText.HZ_MAG_paMaxkleinerpaMin("2,5", "3,0");
            Assert.Equal("HZ_MAG_paMaxkleinerpaMin", mag.MessageId);
            Assert.StartsWith("Der maximale Fülldruck 2,5 bar des MAG muss größer als der minimale Fülldruck 3,0 bar sein.", mag.Text);
            Assert.Contains("<li>Auswahl eines MAG-Produkts mit größerem Nennvolumen</li>", mag.HtmlDescription);

            var trinkwasser = DitaText.TW_AbsperrungVorMag("Schieber");
            Assert.Equal("TW_AbsperrungVorMag", trinkwasser.MessageId);
            Assert.Contains("Schieber", trinkwasser.Text);
        }

        [Fact]
        public void DitaTextsAreEqualByTheirTextAlone()
        {
            var first = DitaText.Create("A", "Rohr fehlt", "<p>1</p>");
            var second = DitaText.Create_Deprecated("Rohr fehlt", "B");

            // The two are equal although their ids and HTML differ, because only the text is
            // compared; matching hash codes let them act as one dictionary key.
            Assert.Equal(first, second);
            Assert.Equal(first.GetHashCode(), second.GetHashCode());
            Assert.NotEqual(first, DitaText.Create("A", "Rohr zu klein", "<p>1</p>"));
            Assert.Equal(DitaText.Empty, DitaText.Create_Deprecated(string.Empty, "X"));
            // A plain string never equals a DitaText, even with the same wording.
            Assert.False(first.Equals("Rohr fehlt"));
            // The deprecated factory gives no HTML description.
            Assert.Equal(string.Empty, second.HtmlDescription);
        }

        [Fact]
        public void AggregateExceptionKeepsAllCollectedCauses()
        {
            var causes = new Exception[] { new ArgumentException("a"), new AggregateException(new InvalidOperationException("b")) };
            var exception = new TalrovelAggregateException(DitaText.Create_Deprecated("Zirkulation fehlerhaft", "Zirkulation"), causes);

            Assert.Equal("Zirkulation fehlerhaft", exception.Message);
            // After flattening, the nested AggregateException's cause "b" appears beside "a".
            Assert.Equal(new[] { "a", "b" }, exception.AggregateException.Flatten().InnerExceptions.Select(e => e.Message));
            // Built without causes, the wrapped aggregate has no inner exceptions.
            Assert.Empty(new TalrovelAggregateException(DitaText.Empty).AggregateException.InnerExceptions);
        }
    }
}
