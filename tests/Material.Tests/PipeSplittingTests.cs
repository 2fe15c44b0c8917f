/*
 * Tests of the pipe splitting repository, which reads XML splitting files whose pieces give a
 * size, a manufacturer and an article id. One test checks that the article of any piece finds its
 * whole list, with pieces sorted by size from longest down, and that an unknown article gives
 * null. The other checks that the faults of all files are gathered into one exception, with one
 * message line per fault.
 */
using System;
using System.Linq;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.PipeSplitting;
using Xunit;

namespace Material.Tests
{
    public class PipeSplittingTests : TempFolder
    {
        [Fact]
        public void FindsTheSplittingListOfAPipeWithTheLongestPiecesFirst()
        {
            // The pieces are written out of order (2, 6, 3), so the expected result 6, 3, 2 shows
            // the repository sorts them itself.
            var file = Write("Kupfer.xml",
                "<SplittingFile><SplittingList Description=\"Kupferrohr 15\">" +
                "<Splitting Size=\"2\" ManufacturerId=\"neutral\" ArticleId=\"CU15-2\" />" +
                "<Splitting Size=\"6\" ManufacturerId=\"neutral\" ArticleId=\"CU15-6\" />" +
                "<Splitting Size=\"3\" ManufacturerId=\"neutral\" ArticleId=\"CU15-3\" />" +
                "</SplittingList></SplittingFile>");

            var repository = new PipeSplittingRepository(new[] { file });

            // The lookup uses the middle piece CU15-3, not the first one, showing that any article
            // of a list leads to that list.
            var list = repository.TryGetStückelungsListe(new ArticleLink("neutral", "CU15-3"));
            Assert.Equal("Kupferrohr 15", list.Description);
            Assert.Equal(new[] { 6m, 3m, 2m }, list.Splitting.Select(s => s.Size));
            Assert.Null(repository.TryGetStückelungsListe(new ArticleLink("neutral", "CU18-3")));
        }

        [Fact]
        public void ReportsEveryFaultyEntryOfAllFilesAtOnce()
        {
            var first = Write("a.xml", "<SplittingFile><SplittingList><Splitting Size=\"6\" ManufacturerId=\"neutral\" ArticleId=\"CU15-6\" /></SplittingList></SplittingFile>");
            var second = Write("b.xml", "<SplittingFile><SplittingList>" +
                                        "<Splitting Size=\"6\" ManufacturerId=\"neutral\" ArticleId=\"CU15-6\" />" +
                                        "<Splitting Size=\"3\" ManufacturerId=\"neutral\" />" +
                                        "<Splitting Size=\"2\" ArticleId=\"CU15-2\" />" +
                                        "</SplittingList></SplittingFile>");

            // CU15-6 appears in both files, and b.xml also has one entry without ArticleId and one
            // without ManufacturerId: three faults in all, reported together from the constructor.
            var error = Assert.Throws<Exception>(() => new PipeSplittingRepository(new[] { first, second }));

            // The faults are joined by newlines, so splitting gives one message per fault. The
            // duplicate comes first and names the path of the second file.
            var messages = error.Message.Split('\n');
            Assert.Equal(3, messages.Length);
            Assert.Contains("mehr als einer Stückelungsliste", messages[0]);
            Assert.Contains(second, messages[0]);
            Assert.Contains("ArticleId-Angabe fehlt", messages[1]);
            Assert.Contains("ManufacturerId-Angabe fehlt", messages[2]);
        }
    }
}
