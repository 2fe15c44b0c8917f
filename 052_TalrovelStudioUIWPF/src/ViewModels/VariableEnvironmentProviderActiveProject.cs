/*
 * Builds a variable environment for the active project. The ProjektDeckblatt is read through a
 * delegate each time it is needed. The application version, the active document's file name and
 * the project file name are captured once at construction, and the file names are null when no
 * project or document is active at that moment.
 */
using Talrovel.Common.ProjectData.Model;
using Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ApplicationData;
using Talrovel.Studio.Engine.Infos;
using Talrovel.Studio.Services;
using System;

namespace Talrovel.Studio.UI.WPF.ViewModels
{
    public class VariableEnvironmentProviderActiveProject : VariableEnvironmentProvider
    {
        public VariableEnvironmentProviderActiveProject(IProjectServices projectServices, IApplicationInfo applicationInfo)
            : base(() => projectServices.ActiveProject?.ProjektDeckblatt,
                   applicationInfo.Version.ToString(),
                   projectServices.ActiveProject?.ActiveDocument?.FileName,
                   projectServices.ActiveProject?.FileName)

        { }
    }
}
