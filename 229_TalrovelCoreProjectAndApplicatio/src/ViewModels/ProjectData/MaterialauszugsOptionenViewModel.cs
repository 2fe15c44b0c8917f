/*
 * Tree-editor page for the project's Materialauszug options. Model returns
 * ProjektDaten.Materialauszug on each access, so edits go straight into the shared
 * ProjektDeckblatt, and a newly assigned ProjektDaten is picked up without extra work.
 */
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels;
using Talrovel.Core.ProjectAndApplicationData.UI.Properties;

namespace Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ProjectData
{
    [TreeViewEditorItem(typeof(Resources), nameof(Resources.TreeViewEditorItem_Projektdaten), nameof(Resources.TreeViewEditorItem_Materialauszug),
        nameof(Resources.TreeViewEditorItem_MaterialauszugsoptionenBearbeiten), 7)]
    public class MaterialauszugsOptionenViewModel : ProjektDatenContainerViewModel
    {
        public MaterialOptionen Model => ProjektDaten.Materialauszug;
    }
}
