namespace Talrovel.Core.Pipework.Drawing.Ui.ViewModels.CadConfiguration
{
    /// <summary>
    /// Data context of the CAD configuration dialog; the dialog edits the configuration sections it is handed in its own
    /// property grid, so nothing is bound to this model.
    /// </summary>
    public class CadConfigurationEditorViewModel
    {
    }
}
