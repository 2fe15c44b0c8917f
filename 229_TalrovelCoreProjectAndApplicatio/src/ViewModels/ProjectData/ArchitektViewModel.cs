/*
 * Binds the shared contact-data editor to the architect record of the project data, reusing all
 * editing logic from KontaktDatenViewModel.
 */
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels;
using Talrovel.Core.ProjectAndApplicationData.UI.Properties;

namespace Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ProjectData;

/// <summary>
/// The attribute hands the tree view editor the Resources type and the keys of its strings.
/// </summary>
[TreeViewEditorItem(typeof(Resources), "TreeViewEditorItem_Projektdaten", "TreeViewEditorItem_ProjektdatenArchitekt", "TreeViewEditorItem_ArchitektDatenBearbeiten", 5)]
class ArchitektViewModel : KontaktDatenViewModel
{
    // Overrides
    public override Kontaktdaten Model => ProjektDaten.Architekt;
}
