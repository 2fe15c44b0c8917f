/*
 * Delegate that returns a project cover sheet each time it is invoked.
 */
using Talrovel.Common.ProjectData.Model;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater;

public delegate ProjektDeckblatt GetProjectData();
