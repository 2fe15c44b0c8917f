/*
 * Exposes the user-defined project data block for editing; unlike the contact view models it
 * derives directly from ProjektDatenContainerViewModel and declares its own non-override Model.
 */
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels;
using Talrovel.Core.ProjectAndApplicationData.UI.Properties;

namespace Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ProjectData;

[TreeViewEditorItem(typeof(Resources), "TreeViewEditorItem_Projektdaten", "TreeViewEditorItem_Bemerkungen", "TreeViewEditorItem_BemerkungenzumProjektbearbeiten", 8)]
class BenutzerDefinierteDatenViewModel : ProjektDatenContainerViewModel
{
    // Properties
    public BenutzerDefiniert Model => ProjektDaten.BenutzerDefiniert;
}
