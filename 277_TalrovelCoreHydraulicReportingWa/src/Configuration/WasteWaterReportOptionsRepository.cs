/*
 * Binds the generic presets repository to wastewater report options, passing an application and a
 * user configuration directory through unchanged.
 */
using System;

using Talrovel.Common.Services.Persistence;
using Talrovel.Core.Hydraulic.Reporting.WasteWater.ReportOptions;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater.Configuration
{
    public class WasteWaterReportOptionsRepository : PresetsRepository<WasteWaterReportOptions>
    {
        /// <summary>
        /// The base also receives the fixed strings ".awprint" and "01 - Standard (lang)", and
        /// WasteWaterReportOptions.CreateDefault as a delegate rather than a built instance.
        /// </summary>
        public WasteWaterReportOptionsRepository(String applicationConfigDirectory, String userConfigDirectory) : base(applicationConfigDirectory, userConfigDirectory, ".awprint", "01 - Standard (lang)", WasteWaterReportOptions.CreateDefault) { }
    }
}
