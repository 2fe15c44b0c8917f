/*
 * Builds the KTS report options editor over a temp folder split into Konfiguration, Benutzer and
 * Vorlagen, with one options repository shared by the preset picker and the editor. A preset saved
 * under the name returned by the mocked input box is written as a .ktsprint file in the user
 * folder. A second editor built over the same folders starts with that preset selected and its
 * options applied, and switches back to full options when the first preset is chosen. The two
 * editors share no objects, so only files on disk carry the state from one to the other.
 */
using System;
using System.IO;
using System.Linq;
using Moq;
using Talrovel.Common.Services.Persistence;
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Common.WPF;
using Talrovel.Core.KTS.Report.UI.Configuration;
using Talrovel.Core.KTS.Report.UI.ViewModels;
using Talrovel.KTS.Reporting.ReportModels;
using Talrovel.KTS.Reporting.ReportOptions;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Xunit;

namespace Kts.Tests
{
    /// <summary>
    /// The KTS report options of a print preview, built as the KTS print service builds its options
    /// editor: one preset store shared by the preset picker and the editor, the user data beside it.
    /// </summary>
    public class KtsReportPresetTests : IDisposable
    {
        private readonly string _ordner = Path.Combine(Path.GetTempPath(), "KtsPresets" + Guid.NewGuid().ToString("N"));

        public void Dispose() => Directory.Delete(_ordner, true);

        /// <summary>
        /// Builds one editor over the folders beneath the test folder. presetName is what the
        /// mocked input box returns, meaning the name typed into Save As; null is passed for an
        /// editor that never saves.
        /// </summary>
        private KtsReportOptionsEditorViewModel CreateEditor(string presetName)
        {
            var config = Path.Combine(_ordner, "Konfiguration");
            var user = Path.Combine(_ordner, "Benutzer");
            var repository = new KtsReportOptionsRepository(config, user);
            var inputBox = new Mock<IInputBoxDialog>();
            // SetReturnsDefault makes every member of the input box that returns a string return
            // presetName.
            inputBox.SetReturnsDefault(presetName);
            var picker = new PresetPickerViewModel<KtsReportOptions>(config, user, Path.Combine(_ordner, "Vorlagen"), repository, inputBox.Object);
            // The picker and the editor get the same repository instance, and the user data file
            // lies in the user folder.
            return new KtsReportOptionsEditorViewModel(picker, new UserDataRepository(Path.Combine(user, "UserDataRepository.xml")), repository);
        }

        private static KtsReportOptions CreateOptionen()
        {
            var optionen = KtsReportOptions.CreateDefault();
            // An empty report model (no fields, no tables) named "kts" is attached to the default
            // options.
            optionen.ReportModel = new KtsReportDataModel(new Field[0], new Table[0], "kts", optionen);
            return optionen;
        }

        [Fact]
        public void Options_saved_as_a_preset_are_applied_to_the_next_preview_until_another_preset_is_chosen()
        {
            var editor = CreateEditor("Ohne Inhaltsverzeichnis");
            editor.Model = CreateOptionen();
            // Unchecks the table of contents variable; the second editor must then find it
            // unchecked.
            editor.Optionen.Variables.Single(v => v.Id == "Inhaltsverzeichnis").IsChecked = false;

            // Save As takes its name from the input box and writes the preset into the user
            // folder.
            editor.PresetPickerViewModel.SaveAsCommand.Execute(null);

            Assert.True(File.Exists(Path.Combine(_ordner, "Benutzer", "Ohne Inhaltsverzeichnis.ktsprint")));
            // The built-in "01 - komplett" preset stays first, followed by the new one.
            Assert.Equal(new[] { "01 - komplett", "Ohne Inhaltsverzeichnis" }, editor.PresetPickerViewModel.Presets.Select(p => p.Name));

            // A new editor with new view models and a new repository over the same folders stands
            // for the next print preview.
            var nächsteVorschau = CreateEditor(null);
            nächsteVorschau.Model = CreateOptionen();
            var geändert = 0;
            // The handler is attached after Model is set, so only the preset switch below is
            // counted.
            nächsteVorschau.ReportSettingsChanged += (s, e) => geändert++;

            Assert.Equal("Ohne Inhaltsverzeichnis", nächsteVorschau.PresetPickerViewModel.SelectedPresetData.Name);
            Assert.False(nächsteVorschau.Optionen.Variables.Single(v => v.Id == "Inhaltsverzeichnis").IsChecked);
            Assert.True(nächsteVorschau.PresetPickerViewModel.SelectedPresetData.IsEditable);

            // Selecting the first preset ("01 - komplett") applies its options again.
            nächsteVorschau.PresetPickerViewModel.SelectedPresetData = nächsteVorschau.PresetPickerViewModel.Presets.First();

            Assert.True(nächsteVorschau.Optionen.Variables.Single(v => v.Id == "Inhaltsverzeichnis").IsChecked);
            Assert.False(nächsteVorschau.PresetPickerViewModel.SaveCommand.CanExecute(null));
            // The switch raised ReportSettingsChanged exactly once.
            Assert.Equal(1, geändert);
        }
    }
}
