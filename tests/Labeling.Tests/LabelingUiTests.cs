/*
 * Tests the labelling UI's key translation and its template manager view model without opening a
 * window. One test passes type and feature keys to the translator and compares the display names
 * it returns. The other writes two template files to a temporary folder and loads them as the
 * user's templates. It then drives the manager's restore, delete and save-as-standard commands
 * against a drawing list that starts with a clone of one of them. The commands run in sequence, so
 * each assertion sees the lists as the step before left them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Labeling.Data;
using Talrovel.Labeling.Data.Persistence;
using Talrovel.Labeling.Data.Types;
using Talrovel.Labeling.Data.Ui;
using Talrovel.Labeling.Data.Ui.ViewModels;
using Xunit;

namespace Labeling.Tests
{
    /// <summary>
    /// The labeling UI (067): the translation of type and feature keys, and the template manager's view model driven
    /// from code (its message boxes answer OK under Mono).
    /// </summary>
    public class LabelingUiTests
    {
        [Fact]
        public void TypeAndFeatureKeysBecomeDisplayNames()
        {
            // For this type the whole key comes back unchanged. For the filter type only the last
            // dot segment is compared, so the rest of its display name is not pinned.
            Assert.Equal("Trinkwasser.Teilstrecken.PWC.Verteilungsleitung",
                LabelingTypeTranslator.GetDisplayName4Type("Trinkwasser.Teilstrecken.PWC.Verteilungsleitung"));
            Assert.Equal("Filter", LabelingTypeTranslator.GetDisplayName4Type("Heizung.Armaturen.Filter").Split('.').Last());
            // A segment without a translation keeps its key.
            Assert.Equal("Trinkwasser.Teilstrecken.Unbekannt", LabelingTypeTranslator.GetDisplayName4Type("Trinkwasser.Teilstrecken.Unbekannt"));

            // Feature keys are tried with several type keys, including an unknown one, and in each
            // case shown the feature key itself is the display name.
            Assert.Equal("Raumnummer", LabelingTypeTranslator.GetDisplayName4Feature("Abwasser.Teilstrecken.RW.Fallleitung", "Raumnummer"));
            Assert.Equal("Kurztext1", LabelingTypeTranslator.GetDisplayName4Feature("Heizung.Armaturen.Filter", "Kurztext1"));
            Assert.Equal("Farbe", LabelingTypeTranslator.GetDisplayName4Feature("Heizung.Armaturen.Filter", "Farbe"));
            Assert.Equal("Farbe", LabelingTypeTranslator.GetDisplayName4Feature("Unbekannt.Typ", "Farbe"));
        }

        [Fact]
        public void TheTemplateManagerAddsMissingUserTemplatesDeletesAllButTheLastAndSavesTheDrawingsAsTheUsers()
        {
            var directory = Path.Combine(Path.GetTempPath(), "templates-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            try
            {
                foreach (var name in new[] { "Standard", "Kompakt" })
                {
                    File.WriteAllText(Path.Combine(directory, name + ".beschriftungsvorlage"),
                        "<?xml version=\"1.0\" standalone=\"yes\"?><BeschriftungsVorlageDataSet xmlns=\"http://tempuri.org/BeschriftungDataSet.xsd\">" +
                        "<BeschriftungsSettings><ObjectTypeId>Heizung.Armaturen.Filter</ObjectTypeId><Merkmale>Nennweite</Merkmale>" +
                        "<MerkmalFormat>DN{0}</MerkmalFormat></BeschriftungsSettings></BeschriftungsVorlageDataSet>");
                }
                // Sorting by display name descending makes user[0] "Standard" and user[1]
                // "Kompakt". The drawing list starts with a clone of "Standard" only.
                var user = TemplateDataPersistence.LoadTemplateDataFromDirectory<LabelingSetting>(directory).Templates.OrderByDescending(t => t.DisplayName).ToList();
                var drawing = new List<ILabelingTemplate> { user[0].Clone() };
                var manager = new BeschriftungsVorlagenManagerViewModel(drawing, user, new List<ILabelingTemplate>(), null);

                // Restore appends the user template missing from the drawing, as an object of its
                // own rather than the user's instance, hence the NotSame check.
                manager.RestoreStandardVorlagenCommand.Execute(null);
                Assert.Equal(new[] { "Standard", "Kompakt" }, drawing.Select(t => t.DisplayName));
                Assert.NotSame(user[1], drawing[1]);

                // Deleting the selected first template moves the selection to the one that
                // remains.
                manager.SelectedVorlage = drawing[0];
                manager.DeleteVorlageCommand.Execute(null);
                Assert.Equal(new[] { "Kompakt" }, drawing.Select(t => t.DisplayName));
                Assert.Same(drawing[0], manager.SelectedVorlage);
                // The last template is kept: the user is told so, nothing is thrown.
                manager.DeleteVorlageCommand.Execute(null);
                Assert.Equal(new[] { "Kompakt" }, drawing.Select(t => t.DisplayName));

                // Saving as standard makes the user list match the drawing's, so "Standard" drops
                // out of it, and the entries are not the drawing's own instances.
                manager.SaveAsStandardVorlagenCommand.Execute(null);
                Assert.Equal(new[] { "Kompakt" }, user.Select(t => t.DisplayName));
                Assert.NotSame(drawing[0], user[0]);
            }
            finally
            {
                Directory.Delete(directory, true);
            }
        }
    }
}
