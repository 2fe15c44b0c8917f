/*
 * Drives three dialog view models from code through their properties, commands and methods, then
 * checks their state. The level test covers ordering, validation messages read through the view
 * model's string indexer, and which level is selected after a delete. The smart-block test writes
 * a block description into a fresh temp directory and reloads it into a second view model in edit
 * mode. It then saves again. The zoom test checks the offered modes and their display texts.
 * Commands are invoked with a null parameter throughout.
 */
using System;
using System.IO;
using System.Linq;
using Talrovel.Common.Text;
using Talrovel.Core.CadApi.Ui.ViewModels.SmartBlock;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.Ui.ViewModels;
using Talrovel.Core.CadCtrl;
using Xunit;

namespace CadVectorDraw.Tests
{
    /// <summary>The view models of the CAD dialogs (030), driven from code as WPF does not run here.</summary>
    public class CadApiUiTests
    {
        [Fact]
        public void LevelsAreAddedSortedFromTheTopAndDuplicatesOrOddValuesAreRefused()
        {
            // A new view model already holds the default levels named in the comment below. The
            // expected list is those levels plus the two added here.
            var viewModel = new LevelsManagerViewModel();

            // A new drawing offers the levels -5 cm to 120 cm.
            foreach (var cm in new[] { 300.0, -250.0 })
            {
                // Each value is committed through the command right after it is set, so the
                // selection follows the last level created, -250.
                viewModel.NewLevelInCm = cm;
                viewModel.CreateLevelCommand.Execute(null);
            }

            // Heights are rounded before comparing so small conversion errors in InCm cannot break
            // equality. The list runs from the highest level down to the lowest.
            Assert.Equal(new[] { 300.0, 120, 110, 30, 15, 10, 5, 0, -5, -250 }, viewModel.AvailableLevels.LevelsList.Select(l => Math.Round(l.Height.InCm)).ToArray());
            Assert.Equal(-250.0, viewModel.SelectedLevel.Height.InCm, 6);

            // 0 and 300 already exist, 12.5 is not a whole number, and 10000 is above the allowed
            // range. Each one leaves the command disabled, with a message available under the
            // property's name.
            viewModel.NewLevelInCm = 0;
            Assert.False(viewModel.CreateLevelCommand.CanExecute(null));
            viewModel.NewLevelInCm = 300;
            Assert.False(viewModel.CreateLevelCommand.CanExecute(null));
            viewModel.NewLevelInCm = 12.5;
            Assert.False(viewModel.CreateLevelCommand.CanExecute(null));
            Assert.Equal("Es wird ein ganzzahliger Wert erwartet.", viewModel["NewLevelInCm"]);
            viewModel.NewLevelInCm = 10000;
            Assert.False(viewModel.CreateLevelCommand.CanExecute(null));
            Assert.Contains("9999", viewModel["NewLevelInCm"]);

            // Deleting the lowest level selects the one above it.
            viewModel.DeleteLevelCommand.Execute(null);
            Assert.Equal(-5.0, viewModel.SelectedLevel.Height.InCm, 6);
            // Ten levels less the deleted one leaves nine.
            Assert.Equal(9, viewModel.AvailableLevels.LevelsList.Count);
        }

        [Fact]
        public void ASmartBlockDescriptionIsSavedBesideItsDrawingAndEditedLater()
        {
            // A unique directory per run keeps repeated or parallel runs apart. The finally block
            // removes it even when an assertion fails.
            var directory = Path.Combine(Path.GetTempPath(), "smartblock-" + Guid.NewGuid().ToString("N"));
            var trinkwasser = new TradeData("Trinkwasser", "Trinkwasser", new[] { new Tag("PWC"), new Tag("PWH") });
            var heizung = new TradeData("Heizung", "Heizung", new[] { new Tag("VL") });
            try
            {
                // The second path lies under the base directory and is where the saved files are
                // expected, as the checks after SaveBlock show.
                var create = new CreateSmartBlockViewModel(new[] { trinkwasser, heizung }, trinkwasser, directory, Path.Combine(directory, "Custom"), null)
                {
                    Autor = "Test",
                    Zeichnungsart = "Schema",
                    Netzabschnitt = Netzabschnitt.Stockwerk
                };
                // With no name and no selected tag the OK command stays disabled. The next two
                // lines supply both.
                Assert.False(create.OkCommand.CanExecute(null));
                // The surrounding spaces do not reach the file name or the loaded name, both of
                // which read Waschtisch.
                create.BlockName = " Waschtisch ";
                create.SelectedTags.Add(trinkwasser.Tags[0]);
                Assert.True(create.OkCommand.CanExecute(null));

                create.SaveBlock();

                // The description is named after the trimmed block name.
                // CadBlockDescriptionFileHelper derives the drawing's file name from it by
                // changing only the extension to .dwg.
                var xml = Path.Combine(directory, "Custom", "Waschtisch.xml");
                Assert.Equal(xml, create.FullPathXmlFileName);
                Assert.Equal(Path.Combine(directory, "Custom", "Waschtisch.dwg"), new CadBlockDescriptionFileHelper { XmlFullFileName = xml }.DwgFullFileName);

                // This view model is given heizung as its trade, so LoadBlock must replace it with
                // the trade stored in the file.
                var edit = new CreateSmartBlockViewModel(new[] { trinkwasser, heizung }, heizung, directory, Path.Combine(directory, "Custom"), null)
                {
                    FullPathXmlFileName = xml,
                    IsInEditMode = true
                };
                edit.LoadBlock();
                Assert.Equal("Waschtisch", edit.BlockName);
                Assert.Same(trinkwasser, edit.SelectedGewerk);
                Assert.Equal(Netzabschnitt.Stockwerk, edit.Netzabschnitt);
                Assert.Equal(new[] { "PWC" }, edit.SelectedTags.Select(t => t.ToString()));

                edit.Autor = "Zweiter";
                edit.SaveBlock();
                var saved = CadBlockDescriptionIo.Load(xml);
                Assert.Equal("Zweiter", saved.Autor);
                Assert.True(saved["PWC"]);
                Assert.False(saved["PWH"]);
                // Only one file exists after both saves, so the second save overwrote the
                // description rather than writing another file.
                Assert.Single(Directory.GetFiles(Path.Combine(directory, "Custom")));
            }
            finally
            {
                if (Directory.Exists(directory))
                    Directory.Delete(directory, true);
            }
        }

        [Fact]
        public void TheZoomModeIsOneOfTheThreeOffered()
        {
            // The mode passed to the constructor becomes the initial selection.
            var viewModel = new ZoomOptionsViewModel(ZoomMode.Center);

            Assert.Equal(new[] { ZoomMode.NoAction, ZoomMode.Center, ZoomMode.ZoomAndCenter }, viewModel.AvailableZoomModeItems.Select(i => i.ZoomMode).ToArray());
            Assert.Equal("Zentrieren", viewModel.SelectedZoomModeItem.Description);
            // Selecting by mode moves SelectedZoomModeItem to that mode's item.
            viewModel.SetSelectedZoomMode(ZoomMode.ZoomAndCenter);
            Assert.Equal("Zentrieren & Zoom", viewModel.SelectedZoomModeItem.Description);
        }
    }
}
