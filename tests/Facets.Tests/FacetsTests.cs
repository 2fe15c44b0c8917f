/*
 * Tests FacetedSearch. Each facet gets a display name and a property-path expression over the
 * items, takes its values from those items, and narrows FilteredItems once one of its values is
 * active. A configuration file holds named sets of facets that can be selected by name.
 * InsertSmartBlockViewModel lists the block descriptions of the chosen trade from the block and
 * custom directories, and deletes a custom block only when the message box answers Yes. Each test
 * writes its files under a temporary name made from a new GUID and removes them in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common.Text;
using Talrovel.Core.CadApi.Ui.ViewModels.SmartBlock;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Talrovel.Utils.FacetedSearch;
using Talrovel.Utils.FacetedSearch.Facets;
using Talrovel.Utils.FacetedSearch.Interfaces;
using Xunit;

namespace Facets.Tests
{
    /// <summary>The faceted search (014) as the smart block dialog (030) and the product selector (242) use it; their WPF views do not run here.</summary>
    public class FacetsTests
    {
        /// <summary>
        /// The file name is set, but no file is written; the description carries the name, author
        /// and tags.
        /// </summary>
        private static CadBlockDescriptionFileHelper Block(string name, string autor, params string[] tags) => new CadBlockDescriptionFileHelper
        {
            XmlFullFileName = name + ".xml",
            CadBlockDescription = new CadBlockDescription { Name = name, Autor = autor, Tags = new HashSet<Tag>(tags.Select(t => new Tag(t))) }
        };

        [Fact]
        public void StringFacetsOfTheSmartBlockDialogFilterByAuthorAndByTag()
        {
            // The four blocks cover author with tag, author without tag, another author with tag,
            // and no author with tag.
            var blocks = new[] { Block("a", "Meier", "PWC"), Block("b", "Meier"), Block("c", "Schulz", "PWC"), Block("d", null, "PWC") };
            var search = new FacetedSearch { Items = blocks };
            var autor = new StringFacet { DisplayName = "Autor", Expression = "CadBlockDescription.Autor" };
            // The expression indexes the description by the tag name, and Converter turns the bool
            // result into "Ja" or "Nein".
            var pwc = new StringFacet { DisplayName = "PWC", Expression = @"CadBlockDescription[""PWC""]", Converter = b => (bool)b ? "Ja" : "Nein" };
            search.AddFacet(autor);
            search.AddFacet(pwc);

            // A block without an author is in no author item.
            Assert.Equal(new[] { "Meier", "Schulz" }, autor.Values.Select(v => v.ToString()));
            // The tag is present on a, c and d and missing on b, which gives both values.
            Assert.Equal(new[] { "Ja", "Nein" }, pwc.Values.Select(v => v.ToString()));

            // Active items of two facets combine: the first author matches a and b, and "Ja"
            // matches a, c and d, so only a is left.
            autor.ActiveItem = autor.Values.First();
            pwc.ActiveItem = pwc.Values.First();
            Assert.Equal(new[] { "a" }, search.FilteredItems.Cast<CadBlockDescriptionFileHelper>().Select(b => b.CadBlockDescription.Name));

            // A new trade clears the facets and with them the filters.
            int changes = 0;
            // The handler is added after the filtering, so only the change made by Clear is
            // counted.
            search.FilterChanged += (s, e) => changes++;
            search.Clear();
            Assert.Empty(search.Facets);
            Assert.Equal(4, search.FilteredItems.Cast<object>().Count());
            Assert.Equal(1, changes);
        }

        [Fact]
        public void TheConfigurationOfASheetGivesItsFacets()
        {
            var file = Path.Combine(Path.GetTempPath(), "facets-" + Guid.NewGuid().ToString("N") + ".xml");
            // Two configurations are named "17" and "2"; the type attribute decides the facet
            // class.
            File.WriteAllText(file, @"<facetedSearch>
  <configuration name=""17""><facet type=""String"" displayName=""Autor"" expression=""CadBlockDescription.Autor"" /></configuration>
  <configuration name=""2""><facet type=""DoubleRange"" displayName=""Länge"" expression=""Länge"" step=""5"" /></configuration>
</facetedSearch>");
            try
            {
                var search = new FacetedSearch { Items = new[] { Block("a", "Meier"), Block("b", "Schulz") } };
                // The file has to be loaded before a configuration can be selected.
                search.LoadFromFile(file);

                search.SelectConfiguration("17");
                IFacet facet = search.Facets.Single();
                Assert.IsType<StringFacet>(facet);
                Assert.Equal("Autor", facet.DisplayName);
                // The two items, with different authors, give a Count of 2.
                Assert.Equal(2, facet.Count);

                search.SelectConfiguration("2");
                Assert.IsType<DoubleRangeFacet>(search.Facets.Single());
                // An unknown configuration name leaves the search without facets and throws
                // nothing.
                search.SelectConfiguration("99");
                Assert.Empty(search.Facets);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Returns Answer for every Show call whatever its text or buttons, so each test sets the
        /// reply to a confirmation itself.
        /// </summary>
        private class AnsweringMessageBox : IMessageBox
        {
            public TalrovelMessageBoxResult Answer { get; set; }

            public TalrovelMessageBoxResult Show(string messageBoxText, string caption = "Hinweis", TalrovelMessageBoxButton button = TalrovelMessageBoxButton.OK,
                TalrovelMessageBoxImage icon = TalrovelMessageBoxImage.None, TalrovelMessageBoxResult defaultResult = TalrovelMessageBoxResult.OK) => Answer;
        }

        [Fact]
        public void TheInsertDialogListsTheBlocksOfTheSelectedTradeAndDeletesTheSelectedOneOnConfirmation()
        {
            var directory = Path.Combine(Path.GetTempPath(), "smartblock-" + Guid.NewGuid().ToString("N"));
            var blocks = Path.Combine(directory, "Blöcke");
            var custom = Path.Combine(directory, "Custom");
            var trinkwasser = new TradeData("Trinkwasser", "Trinkwasser", new[] { new Tag("PWC") });
            var heizung = new TradeData("Heizung", "Heizung", new[] { new Tag("VL") });
            try
            {
                Directory.CreateDirectory(blocks);
                Directory.CreateDirectory(custom);
                CadBlockDescriptionIo.Save(new CadBlockDescription { Name = "Waschtisch", GewerkId = "Trinkwasser" }, Path.Combine(blocks, "Waschtisch.xml"));
                CadBlockDescriptionIo.Save(new CadBlockDescription { Name = "Verteiler", GewerkId = "Heizung" }, Path.Combine(blocks, "Verteiler.xml"));
                CadBlockDescriptionIo.Save(new CadBlockDescription { Name = "Spüle", GewerkId = "Trinkwasser" }, Path.Combine(custom, "Spüle.xml"));
                // An empty drawing file is placed next to the custom description so that the
                // deletion can be seen to remove both files.
                File.WriteAllText(Path.Combine(custom, "Spüle.dwg"), "");
                var messageBox = new AnsweringMessageBox { Answer = TalrovelMessageBoxResult.No };

                var viewModel = new InsertSmartBlockViewModel(new[] { trinkwasser, heizung }, trinkwasser, blocks, custom, messageBox, null, directory, null);
                // The selected trade lists matching blocks from both directories; the names are
                // sorted because their order is not fixed.
                Assert.Equal(new[] { "Spüle", "Waschtisch" }, viewModel.SearchResults.Select(b => b.CadBlockDescription.Name).OrderBy(n => n));
                Assert.Equal(SmartBlockAction.Einfügen, viewModel.SelectedAktion.Key);

                viewModel.SelectedGewerk = heizung;
                Assert.Equal(new[] { "Verteiler" }, viewModel.SearchResults.Select(b => b.CadBlockDescription.Name));

                viewModel.SelectedGewerk = trinkwasser;
                viewModel.SelectedSearchResult = viewModel.SearchResults.Single(b => b.CadBlockDescription.Name == "Spüle");
                // With the answer No nothing is deleted, and both blocks of the trade stay listed.
                viewModel.DeleteBlock();
                Assert.Equal(2, viewModel.SearchResults.Count());

                messageBox.Answer = TalrovelMessageBoxResult.Yes;
                // With Yes the custom block is deleted, its files are gone, and the selection is
                // cleared.
                viewModel.DeleteBlock();
                Assert.Equal(new[] { "Waschtisch" }, viewModel.SearchResults.Select(b => b.CadBlockDescription.Name));
                Assert.Empty(Directory.GetFiles(custom));
                Assert.Null(viewModel.SelectedSearchResult);
            }
            finally
            {
                // The directory may not exist if the test failed before creating it.
                if (Directory.Exists(directory))
                    Directory.Delete(directory, true);
            }
        }
    }
}
