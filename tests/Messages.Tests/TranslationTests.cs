/*
 * Writes a default resx and a French resx into a fresh temp folder and tests the translators built
 * on them. They cover replacing Translate$(key) tags in a file, filling in cultures that have no
 * file, and ResxUpdater adding a tagged file's keys to a resx. xUnit builds one instance per test,
 * so each test gets its own folder, which Dispose deletes again.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Talrovel.Translation.Explicit;
using Talrovel.Translation.Generic;
using Talrovel.Translation.ResX;
using Xunit;

namespace Messages.Tests
{
    public class TranslationTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "Messages.Tests." + Guid.NewGuid().ToString("N"));

        public TranslationTests()
        {
            Directory.CreateDirectory(_dir);
            // The default file has both keys but the French one only "Rohr", so "Pumpe" must fall
            // back.
            WriteResx("Translations.resx", ("Rohr", "pipe"), ("Pumpe", "pump"));
            WriteResx("Translations.fr.resx", ("Rohr", "tuyau"));
        }

        public void Dispose() => Directory.Delete(_dir, true);

        /// <summary>
        /// Base path without culture or extension, from which the culture files are found.
        /// </summary>
        private string BaseName => Path.Combine(_dir, "Translations");

        private void WriteResx(string name, params (string Key, string Value)[] items)
        {
            var data = string.Concat(items.Select(i => $"<data name=\"{i.Key}\" xml:space=\"preserve\"><value>{i.Value}</value></data>"));
            File.WriteAllText(Path.Combine(_dir, name),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><root>" +
                "<resheader name=\"resmimetype\"><value>text/microsoft-resx</value></resheader>" +
                "<resheader name=\"version\"><value>2.0</value></resheader>" +
                "<resheader name=\"reader\"><value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>" +
                "<resheader name=\"writer\"><value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>" +
                data + "</root>");
        }

        [Fact]
        public void TaggedFileIsTranslatedFromTheResxBesideIt()
        {
            var dataFile = Path.Combine(_dir, "Picker.xml");
            // The third key contains parentheses of its own and has no entry in either file.
            File.WriteAllText(dataFile, "<Items><Item>Translate$(Rohr)</Item><Item>Translate$(Pumpe)</Item><Item>Translate$(Ventil (DN 20))</Item></Items>");

            // French is the culture asked for; the stream is disposed at the end of the test.
            using var stream = new TaggedTextTranslator(BaseName, false, new CultureInfo("fr-FR")).LoadAndTranslate(dataFile);
            var text = new StreamReader(stream).ReadToEnd();

            // French where it has the key, else the default (English), else the key itself.
            Assert.Equal("<Items><Item>tuyau</Item><Item>pump</Item><Item>Ventil (DN 20)</Item></Items>", text);
        }

        [Fact]
        public void ALanguageWithoutFileGetsTheDefaultTranslations()
        {
            // No Italian file exists, so Italian gets the default file's texts.
            var translations = TranslationsCreator.CreateTranslations(BaseName, new CultureInfo("it-IT"), new CultureInfo("en"));

            Assert.Equal("pipe", translations[new CultureInfo("it-IT")].Translations["Rohr"]);
            Assert.Equal("pipe", new Translator(BaseName, new CultureInfo("it-IT")).GetTranslation("Rohr"));
        }

        [Fact]
        public void AQuotedTagIsReplacedWithItsClosingParenthesis()
        {
            // With the last argument true the key is written in quotes; the quotes and the closing
            // parenthesis are replaced together with the tag.
            Assert.Equal("<Item>pipe</Item>", TaggedTextTranslator.ParseText("<Item>Translate$(\"Rohr\")</Item>", k => "pipe", true));
        }

        [Fact]
        public void ATranslationHoldingATagIsRefused()
        {
            // A translation that itself contains a tag makes the parse throw.
            Assert.Throws<Exception>(() => TaggedTextTranslator.ParseText("Translate$(\"Rohr\")", k => "Translate$(\"x\")", true));
        }

        [Fact]
        public void ResxUpdaterAddsNewKeysAndKeepsTheTranslatedOnes()
        {
            var dataFile = Path.Combine(_dir, "Picker.xml");
            File.WriteAllText(dataFile, "<Items><Item>Translate$(Rohr)</Item><Item>Translate$(Ventil)</Item></Items>");
            var resx = Path.Combine(_dir, "Translations.resx");

            // Null means the update succeeded; errors come back as text, as the next test shows.
            Assert.Null(ResxUpdater.TryUpdate(dataFile, resx, false, true));

            var items = TranslationRepository.LoadResxItems(resx);
            // "Ventil" is new and gets its key as value, and "Rohr" keeps "pipe". "Pumpe" stays
            // although the data file no longer uses it.
            Assert.Equal(new[] { "Pumpe=pump", "Rohr=pipe", "Ventil=Ventil" }, items.Select(i => i.Key + "=" + i.Value));
        }

        [Fact]
        public void ResxUpdaterReportsFilesItCannotUse()
        {
            var resx = Path.Combine(_dir, "Translations.resx");
            var noTags = Path.Combine(_dir, "NoTags.xml");
            File.WriteAllText(noTags, "<Items/>");
            var caseDuplicates = Path.Combine(_dir, "Case.xml");
            // "Rohr" and "rohr" differ only in case, which the updater reports.
            File.WriteAllText(caseDuplicates, "Translate$(Rohr) Translate$(rohr)");

            Assert.StartsWith("Datei nicht gefunden", ResxUpdater.TryUpdate(Path.Combine(_dir, "fehlt.xml"), resx, false, true));
            Assert.EndsWith("enthält keine 'Translate$'-Tags!", ResxUpdater.TryUpdate(noTags, resx, false, true));
            Assert.Contains("nur durch Groß-/Kleinschreibung", ResxUpdater.TryUpdate(caseDuplicates, resx, false, true));
        }
    }
}
