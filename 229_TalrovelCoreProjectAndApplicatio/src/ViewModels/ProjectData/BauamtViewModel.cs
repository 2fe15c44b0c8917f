/*
 * Binds the shared contact-data editor to the building authority record of the project data,
 * reusing all editing logic from KontaktDatenViewModel.
 */
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels;
using Talrovel.Core.ProjectAndApplicationData.UI.Properties;

namespace Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ProjectData;

/// <summary>
/// The attribute hands the tree view editor the Resources type and string keys.
/// </summary>
[TreeViewEditorItem(typeof(Resources), "TreeViewEditorItem_Projektdaten", "TreeViewEditorItem_Bauamt", "TreeViewEditorItem_BauamtsDatenbearbeiten", 4)]
class BauAmtViewModel : KontaktDatenViewModel
{
    // Overrides
    public override Kontaktdaten Model => ProjektDaten.BauAmt;
}
