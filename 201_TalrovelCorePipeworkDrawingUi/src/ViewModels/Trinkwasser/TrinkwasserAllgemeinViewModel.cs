/*
 * Registers a dialog view model as the "Allgemein" entry of the tree-view editor's "Trinkwaser"
 * group and holds a TrinkwasserAllgemein model, with no logic of its own.
 */
using Talrovel.Common.Models.Placements;
using Talrovel.Common.UI.ViewModels;
using Talrovel.Common.ViewModels;
using Talrovel.Common.WPF.Dialogs.TreeViewEditor.ViewModels;
using Talrovel.Core.CadApi.Entities;
using Talrovel.Core.EntityModel.Pipework.Models.Placements;
using Talrovel.Core.Rbz.Services.Configuration;
using Telerik.Windows.Controls.TreeView;

namespace Talrovel.Core.Pipework.Drawing.Ui.ViewModels.Trinkwasser
{
  [TreeViewEditorItem("Trinkwaser", "Allgemein", "Allgemeine RBZ-Trinkwasserkonfiguration bearbeiten", 100)]
  public class TrinkwasserAllgemeinViewModel : TalrovelDialogViewModel
  {
    /// <summary>
    /// Nothing in this class assigns or checks Model, so whoever opens the dialog must supply it.
    /// </summary>
    public TrinkwasserAllgemein Model { get; set; }

  }
}
