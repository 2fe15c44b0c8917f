/*
 * Tests how manufacturers' document lists are read into articles, written back and described. The
 * loader test reads the sample folder "artikel" and checks which references each article gets and
 * in what order; the "artikel-defekt" folder checks that a list with a missing column is refused.
 * The write test and the type-info test go through the repositories directly. Tests that write
 * files use a per-instance folder under the temp path, and Dispose removes it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Persistence;
using Talrovel.Material.Articles.Persistence.Repositories;
using Xunit;

namespace Products.Tests
{
    /// <summary>The document lists (documents.csv) of the manufacturers, read into the articles.</summary>
    public class ArticleDocumentsTests : IDisposable
    {
        /// <summary>
        /// The GUID gives each test instance its own folder. Only the write test creates it, which
        /// is why Dispose checks that it exists before deleting.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "ArticleDocumentsTests_" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Resolves to "&lt;base directory&gt;/data/&lt;name&gt;/data", the sample set copied next
        /// to the test binaries.
        /// </summary>
        private static string DataPath(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name, "data");

        public void Dispose()
        {
            if (Directory.Exists(_folder))
            {
                // Recursive, so the written documents.csv goes with the folder.
                Directory.Delete(_folder, true);
            }
        }

        [Fact]
        public void Loader_gives_each_article_the_documents_of_its_manufacturer_lists()
        {
            var repository = ArticlesRepositoryLoader.Load(DataPath("artikel"));

            // ToDictionary throws on a repeated ArticleLink, so this step also requires each
            // article to be loaded once.
            var articles = repository.GetArticles(_ => true).ToDictionary(a => a.ArticleLink);
            Assert.Equal("Kugelhahn DN 20", articles[new ArticleLink("acme", "100")].ShortText1);
            // The repeated data sheet row is dropped; the list below the documents folder adds the drawing.
            var kugelhahn = articles[new ArticleLink("acme", "100")].FileReferences;
            // The order is checked, not just the set: data sheet, then assembly instruction, then
            // the drawing from the second list.
            Assert.Equal(new[] { ReferenceType.DataSheet, ReferenceType.AssemblyInstruction, ReferenceType.Dwg }, kugelhahn.Select(f => f.ReferenceType).ToArray());
            Assert.Equal(new LanguageId("de"), kugelhahn[0].LanguageId);
            // A row without a language gives a null LanguageId rather than a default language.
            Assert.Null(kugelhahn[1].LanguageId);
            // An unknown type code reads as Unspecified.
            Assert.Equal(ReferenceType.Unspecified, Assert.Single(articles[new ArticleLink("acme", "200")].FileReferences).ReferenceType);
            // An article without any list entry is expected to have null FileReferences, not an
            // empty array.
            Assert.Null(articles[new ArticleLink("acme", "300")].FileReferences);
        }

        [Fact]
        public void Document_list_without_a_type_column_is_refused_with_the_column_named()
        {
            var e = Assert.Throws<InvalidDataException>(() => ArticlesRepositoryLoader.Load(DataPath("artikel-defekt")));

            // The message must name the missing column so that the faulty file can be found.
            Assert.Contains("DocumentType", e.Message);
        }

        [Fact]
        public void Written_document_list_reads_back_every_type_with_its_code()
        {
            Directory.CreateDirectory(_folder);
            var file = Path.Combine(_folder, "documents.csv");
            var link = new ArticleLink("acme", "100");
            // One reference per enum value except Unspecified, with the file name "<type>.bin" and
            // the type's name as the fourth argument, for example "DataSheet.bin" for DataSheet.
            var references = Enum.GetValues(typeof(ReferenceType)).Cast<ReferenceType>()
                .Where(t => t != ReferenceType.Unspecified)
                .Select(t => new FileReference(link, t + ".bin", t, t.ToString(), null))
                .ToArray();

            var repository = new CsvFileReferenceRepository(file);
            // The key "100" is the article number, matching the link's second part.
            repository.WriteDocumentReferencesFile(new Dictionary<string, FileReference[]> { { "100", references } });

            // Reading back must give the same types in the written order, so each type's code has
            // to map back to the same value.
            Assert.Equal(references.Select(r => r.ReferenceType).ToArray(), repository.GetFileReferences().Select(r => r.ReferenceType).ToArray());
            // The data sheet is written as its code "DB" between separators, not as the enum name.
            Assert.Contains(";DB;", File.ReadAllText(file));
        }

        [Fact]
        public void Type_infos_name_every_type_in_the_language_with_its_code()
        {
            var infos = new FileReferenceTypeInfoRepository().GetFiletFileReferenceTypeInfos(new CultureInfo("de-DE"));

            // Unlike the write test, Unspecified is counted too: there is one info per enum value.
            Assert.Equal(Enum.GetValues(typeof(ReferenceType)).Length, infos.Length);
            var datenblatt = infos.Single(i => i.Id == ReferenceType.DataSheet);
            Assert.Equal("DB", datenblatt.Image);
            Assert.False(string.IsNullOrEmpty(datenblatt.Name));
            // Unspecified has the fixed image key "unspecified" instead of a short code.
            Assert.Equal("unspecified", infos.Single(i => i.Id == ReferenceType.Unspecified).Image);
        }

        [Fact]
        public void Manufacturer_document_lists_are_found_by_the_lower_case_folder_name()
        {
            var repository = new ByManufacturerFileReferenceRepository(DataPath("artikel"));

            Assert.NotNull(repository.TryGet("acme"));
            // An unknown manufacturer gives null rather than an exception.
            Assert.Null(repository.TryGet("other"));
        }
    }
}
