/*
 * Contact-data page for the Planer entry. It reuses KontaktDatenViewModel and overrides Model to
 * return ProjektDaten.Planer, read afresh on each access, so edits land in the shared
 * ProjektDeckblatt.
 */
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels;
using Talrovel.Core.ProjectAndApplicationData.UI.Properties;

namespace Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ProjectData
{
    [TreeViewEditorItem(typeof(Resources), nameof(Resources.TreeViewEditorItem_Projektdaten), nameof(Resources.TreeViewEditorItem_Planer),
        nameof(Resources.TreeViewEditorItem_PlanerDatenBearbeiten), 6)]
    internal class PlanerViewModel : KontaktDatenViewModel
    {
        public override Kontaktdaten Model => ProjektDaten.Planer;
    }
}
