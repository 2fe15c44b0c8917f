/*
 * Delegate that supplies the project cover sheet data on demand.
 */
using Talrovel.Common.ProjectData.Model;

namespace Talrovel.Core.Hydraulic.Reporting
{
    public delegate ProjektDeckblatt GetProjectData();
}
