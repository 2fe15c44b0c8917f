/*
 * Declares a parameterless callback type that returns a ProjektDeckblatt when invoked.
 */
using Talrovel.Common.ProjectData.Model;

namespace Talrovel.Core.Hydraulic.Reporting.Simulation
{
    public delegate ProjektDeckblatt GetLorrivanProjectData();
}
