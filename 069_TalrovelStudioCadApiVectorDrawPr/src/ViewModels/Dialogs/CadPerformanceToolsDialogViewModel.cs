/*
 * View model for a dialog that picks a drawing-optimisation preset, building on the generic preset
 * picker. Its options property turns the current selection into a file path and back. Setting
 * options looks up the matching available configuration and otherwise falls back to the first
 * entry.
 */
using System.IO;
using System.Linq;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung;
using Talrovel.Studio.UI.WPF.ViewModels;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.ViewModels.Dialogs
{
  public class CadPerformanceToolsDialogViewModel : StudioPresetPickerViewModel<ZeichnungsOptimierungsPreset>
  {
    internal CadPerformanceToolsOptionen CadPerformanceToolsOptionen
    {
      // Each read builds a new options object, so changing the returned object does not change the
      // selection unless it is assigned back.
      get => new CadPerformanceToolsOptionen { SelectedKonfiguration = this.SelectedKonfigurationFilename };
      set
      {
        // A null value clears the selection and returns early, before the notification below.
        if (value == null)
        {
          SelectedKonfiguration = null;
          return;
        }
        else
        {
          // Matching is case-insensitive on the folder and on the file name without its extension,
          // so "C:\cfg\Fast.xml" matches an item with Path "C:\cfg" and name "Fast". If nothing
          // matches, the first available configuration is used, or null when the list is empty.
          SelectedKonfiguration = AvailableKonfigurationen.FirstOrDefault(configurationFileItem => 
                                  string.Equals(configurationFileItem.Path, 
                                    Path.GetDirectoryName(value.SelectedKonfiguration), 
                                    System.StringComparison.InvariantCultureIgnoreCase) &&
                                     string.Equals(configurationFileItem.FilenameWithoutExtension, 
                                       Path.GetFileNameWithoutExtension(value.SelectedKonfiguration), 
                                       System.StringComparison.InvariantCultureIgnoreCase)) ??
                                  AvailableKonfigurationen.FirstOrDefault();
        }

        // An empty property name is the WPF convention for "all properties changed", so every
        // binding refreshes.
        OnPropertyChanged(string.Empty);
      }
    }
    
    /// <summary>
    /// The constructor only forwards the services to the base class, in a different order.
    /// </summary>
    public CadPerformanceToolsDialogViewModel(IPresetsRepository<ZeichnungsOptimierungsPreset> optionenRepository, 
                                              IInputBoxDialog inputBox, IApplicationFolders applicationInfo) 
      : base(applicationInfo, optionenRepository, inputBox)
    {

    }
  }
}
