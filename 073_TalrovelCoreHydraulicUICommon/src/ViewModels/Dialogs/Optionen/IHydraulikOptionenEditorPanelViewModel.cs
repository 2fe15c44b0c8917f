using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen
{
  /// <summary>
  /// One panel of the options dialog; the methods give its model lifecycle: migrate, load, save,
  /// cancel and reset.
  /// </summary>
  public interface IHydraulikOptionenEditorPanelViewModel : IValidatable
  {
    string Category { get; }
    string ContentHeader { get; }
    string LocalizedName { get; }
    string Priority { get; }
    /// <summary>
    /// Settable, so the host can mark a panel optional after it is created.
    /// </summary>
    bool IstOptionalesPanel { get; set; }
    /// <summary>
    /// Identifies which dialog panel this is; Undefined is the default value.
    /// </summary>
    OptionsDialogPanel OptionsDialogPanel { get; }

    /// <summary>
    /// Migrates to the new options models and stores them in the global viewmodel/service
    /// </summary>
    void MigrateModel();

    /// <summary>
    /// Stores the model in the viewmodel
    /// </summary>
    void LoadModel();

    /// <summary>
    /// Stores the viewmodel in its model, but does not store the model in the service, as it must be cancelable
    /// </summary>
    void SaveModel();

    /// <summary>
    /// Does not receive the model back from the viewmodel (cancel)
    /// </summary>
    void CancelModel();

    /// <summary>
    /// Resets the hydraulic model to default values
    /// </summary>
    /// <param name="resetToCodeDefaults">If true, reset to defaults from places in code.</param>
    void ResetModel(bool resetToCodeDefaults);
  }
}
