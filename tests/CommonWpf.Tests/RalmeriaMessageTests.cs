/*
 * Checks that RalmeriaMessageConverter.TryReadFromString turns a JSON page message into a typed
 * event-args object chosen by its messageId, and reports the id it recognised and any error
 * through out parameters. Known ids yield their own event-args class with the JSON fields copied
 * over. Unknown ids or malformed JSON yield null, Unknown and an error.
 */
using Talrovel.Common.BrowserControl.ralmeria;
using Xunit;

namespace CommonWpf.Tests
{
    public class RalmeriaMessageTests
    {
        [Fact]
        public void PageMessagesBecomeTypedEvents()
        {
            // Version and date are present in the message but not asserted; only the context and
            // the four article fields are checked.
            var selection = RalmeriaMessageConverter.TryReadFromString(
                "{\"messageId\":\"articleSelectionChanged\",\"contextId\":\"productassignmentContext\",\"version\":1,\"date\":1700000000000," +
                "\"manufacturerId\":\"HERST\",\"articleNumber\":\"4711\",\"assortmentId\":\"S-1\",\"locale\":\"de-DE\"}",
                out var messageId, out var error);

            Assert.Null(error);
            Assert.Equal(RalmeriaMessageIdEnum.ArticleSelectionChanged, messageId);
            var article = Assert.IsType<RalmeriaArticleSelectionChangedEventArgs>(selection);
            Assert.Equal(RalmeriaContextIdEnum.ProductassignmentContext, article.ContextId);
            Assert.Equal("HERST", article.Manufacturer);
            Assert.Equal("4711", article.ArticleNumber);
            Assert.Equal("S-1", article.AssortmentId);
            Assert.Equal("de-DE", article.Locale);

            // A contextId outside the known set does not fail the read: the message still becomes
            // a KeyEvent and its ContextId falls back to Unknown.
            var key = Assert.IsType<RalmeriaKeyEventEventArgs>(RalmeriaMessageConverter.TryReadFromString(
                "{\"messageId\":\"KeyEvent\",\"contextId\":\"somethingElse\",\"key\":\"Enter\"}", out messageId, out error));
            Assert.Equal(RalmeriaMessageIdEnum.KeyEvent, messageId);
            Assert.Equal(RalmeriaContextIdEnum.Unknown, key.ContextId);
            Assert.Equal("Enter", key.Key);
        }

        [Fact]
        public void UnknownOrBrokenMessagesGiveNothingAndTheReason()
        {
            // An id the converter does not know returns null with messageId Unknown, and the error
            // text names the id it saw.
            Assert.Null(RalmeriaMessageConverter.TryReadFromString("{\"messageId\":\"Scroll\"}", out var messageId, out var error));
            Assert.Equal(RalmeriaMessageIdEnum.Unknown, messageId);
            Assert.Contains("Scroll", error.Message);

            // Truncated JSON is reported through error rather than thrown, and messageId stays
            // Unknown.
            Assert.Null(RalmeriaMessageConverter.TryReadFromString("{\"messageId\":", out messageId, out error));
            Assert.Equal(RalmeriaMessageIdEnum.Unknown, messageId);
            Assert.NotNull(error);
        }
    }
}
