/*
 * Binds the shared contact-data editor to the building owner record of the project data, reusing
 * all editing logic from KontaktDatenViewModel.
 */
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels;
using Talrovel.Core.ProjectAndApplicationData.UI.Properties;

namespace Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ProjectData;

/// <summary>
/// The attribute hands the tree view editor the Resources type and string keys.
/// </summary>
[TreeViewEditorItem(typeof(Resources), "TreeViewEditorItem_Projektdaten", "TreeViewEditorItem_Bauherr", "TreeViewEditorItem_BauherrDatenbearbeiten", 3)]
class BauherrViewModel : KontaktDatenViewModel
{
    // Overrides
    public override Kontaktdaten Model => ProjektDaten.Bauherr;
}
