/*
 * Reopens a project's last documents unless that option is off in the UI configuration or Control
 * is held, then activates the docking view of the first reopened document, if there is one.
 */
using System.Windows.Forms;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.UI.WPF.Services.Docking;
using Talrovel.Studio.UI.WPF.Settings;

namespace Talrovel.Studio.UI.WPF.Extensions
{
    public static class ProjectExtensions
    {
        public static void RestoreDocuments(this Project project, IDockingManager dockingManager)
        {
            if (!UIConfigurationSection.DefaultSection.OpenLastDocuments || Control.ModifierKeys == Keys.Control)
            {
                return;
            }

            var firstDocument = project.EditLastDocuments();
            if (firstDocument != null)
            {
                dockingManager.ActivateViewOfDocument(firstDocument);
            }
        }
    }
}
