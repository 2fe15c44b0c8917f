/*
 * Declares a callback that returns the current project's cover sheet.
 */
using Talrovel.Common.ProjectData.Model;

namespace Talrovel.Core.Hydraulic.Reporting.Heating;

public delegate ProjektDeckblatt GetProjectData();
