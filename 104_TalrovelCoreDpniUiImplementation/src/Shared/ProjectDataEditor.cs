/*
 * Forwards to the ProjectDataEditor.Show in the ProjectAndApplicationData UI views with the same
 * arguments, moving canEditPostleitzahl to the last position, and returns that call's Boolean
 * result.
 */
namespace Talrovel.Core.Dpni.Ui.Implementation.Shared
{
    using System;
    using Talrovel.Common.ProjectData.Model;

    public static class ProjectDataEditor
    {
        public static Boolean Show(ProjektDeckblatt projectData, Boolean canEditPostleitzahl, String[] verfügbareSortimente, String programDataPath)
        {
            return global::Talrovel.Core.ProjectAndApplicationData.UI.Views.ProjectData.ProjectDataEditor.Show(projectData, verfügbareSortimente, programDataPath, canEditPostleitzahl);
        }
    }
}
