/*
 * Holds a fluid with its density, viscosity, conductivity and heat capacity, as computed elsewhere
 * for one report table row.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;

namespace Talrovel.Core.Hydraulic.Reporting.Heating.ReportModels;

public class FluidReportModel
{
    public Dichte Dichte { get; set; }

    public KinematischeViskosität KinematischeViskosität { get; set; }

    public Wärmeleitfähigkeit Wärmeleitfähigkeit { get; set; }

    public SpezifischeWärmekapazität SpezifischeWärmekapazität { get; set; }

    public IFluid Fluid { get; set; }
}
