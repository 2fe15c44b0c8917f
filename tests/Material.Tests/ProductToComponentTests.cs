/*
 * End-to-end tests of the ProductToComponent console program, run through Run on a copy of the
 * sample component library. One run writes a component info file per locale, and the French one is
 * checked for translated names, the one trade that has a product series group, the products in
 * order and the connections. The other test checks the exit codes for no arguments and for a
 * missing library folder.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Material.Tests
{
    public class ProductToComponentTests : TempFolder
    {
        private const string Exe = "Talrovel.ProductToComponent.exe";

        [Fact]
        public void WritesOneTranslatedComponentInfoFilePerLocale()
        {
            var library = CopyLibrary();

            // The second argument names the output file; the program writes each locale's file
            // beside it, with the locale as prefix, as in fr-ComponentInfos.xml.
            var (exitCode, output) = Run(Exe, $"\"{library}\" \"{Path.Combine(Dir, "out", "ComponentInfos.xml")}\"");

            Assert.Equal(0, exitCode);
            // Eleven locale files are expected, in line with the 11/11 text checked in the output
            // at the end.
            Assert.Equal(11, Directory.GetFiles(Path.Combine(Dir, "out"), "*-ComponentInfos.xml").Length);
            var french = XDocument.Load(Path.Combine(Dir, "out", "fr-ComponentInfos.xml")).Root;
            var ventil = french.Elements("Component").Single(c => (string)c.Attribute("Id") == "AbsperrVentil");
            Assert.Equal("Robinet d'arrêt", (string)ventil.Attribute("Name"));
            // Only the trade with a product series group is listed, with its products in order.
            var trade = ventil.Element("Trades").Elements("Trade").Single();
            Assert.Equal("Trinkwasser", (string)trade.Attribute("Id"));
            Assert.Equal("Robinetterie", (string)trade.Attribute("Category"));
            Assert.Equal(new[] { "AV-15", "AV-20" }, trade.Elements("Product").Select(p => (string)p.Attribute("ArticleId")));
            Assert.Equal(new[] { "Entrée", "Sortie" }, ventil.Descendants("Connection").Select(c => (string)c.Attribute("Name")));
            // The water meter has no group of its own for the trade: the component's group stands in.
            var zaehler = french.Elements("Component").Single(c => (string)c.Attribute("Id") == "Wasserzaehler");
            Assert.Equal("WZ-3", (string)zaehler.Descendants("Product").Single().Attribute("ArticleId"));
            Assert.Contains("11/11", output);
        }

        [Fact]
        public void ShowsItsUsageWithoutArgumentsAndFailsWithTwoForAMissingFolder()
        {
            var (usageExit, usage) = Run(Exe, "");
            Assert.Equal(1, usageExit);
            Assert.Contains("Usage", usage);

            // A missing library folder gives exit code 2 and a German message.
            var (missingExit, missing) = Run(Exe, $"\"{Path.Combine(Dir, "nowhere")}\" \"{Path.Combine(Dir, "x.xml")}\"");
            Assert.Equal(2, missingExit);
            Assert.Contains("existiert nicht", missing);
            // Dir was empty before the run and GetFiles looks only at its top level, so this shows
            // that no x.xml or other file was written there.
            Assert.Empty(Directory.GetFiles(Dir));
        }
    }
}
