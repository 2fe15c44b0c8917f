/*
 * Declares a parameterless delegate type that returns a ProjektDeckblatt.
 */
using Talrovel.Common.ProjectData.Model;

namespace Talrovel.Studio.UI.WPF.Commands
{
    public delegate ProjektDeckblatt GetProjectData();
}
