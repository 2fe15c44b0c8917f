/*
 * Specializes the preset picker by feeding it the application's folders: the configuration
 * directory, the user configuration directory and the Templates\Configuration folder under the
 * application directory, together with the repository and an input box dialog.
 */
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Common.WPF;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Input;
using Talrovel.Ui.Wpf.Commands;
namespace Talrovel.Studio.UI.WPF.ViewModels
{
    public class StudioPresetPickerViewModel<TPreset> : PresetPickerViewModel<TPreset>
    {
        #region Constructors and Destructors

        /// <summary>
        /// Path.Combine keeps the trailing backslash of the template part, so that path always ends
        /// in a separator.
        /// </summary>
        public StudioPresetPickerViewModel(IApplicationFolders applicationFolders, 
                                           IPresetsRepository<TPreset> optionenRepository,
                                           IInputBoxDialog inputBox)
            : base(applicationFolders.ConfigDirectory,
                   applicationFolders.UserConfigDirectory,
                   Path.Combine(applicationFolders.ApplicationDirectory, @"Templates\Configuration\"), 
                   optionenRepository, inputBox)
        {
            EditCommand = new DelegateCommand(() => EditingKonfiguration?.Invoke(this, EventArgs.Empty));
        }

        #endregion

        #region Properties

        // The names the drawing optimisation's tools dialog reads (CadPerformanceToolsDialogViewModel, OptimizeDrawingCommand).
        public IEnumerable<PresetData> AvailableKonfigurationen => Presets;

        public PresetData SelectedKonfiguration
        {
            get => SelectedPresetData;
            set => SelectedPresetData = value;
        }

        public string SelectedKonfigurationFilename => SelectedKonfiguration?.FileName;

        public ICommand EditCommand { get; }

        public event EventHandler EditingKonfiguration;

        #endregion
    }
}
