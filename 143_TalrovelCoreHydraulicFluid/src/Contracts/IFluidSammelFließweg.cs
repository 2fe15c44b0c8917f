namespace Talrovel.Core.Hydraulic.Fluid.Contracts
{
    /// <summary>
    /// A fluid flow path that collects the flow back to its source (a return path of a circulation).
    /// </summary>
    public interface IFluidSammelFließweg : IFluidFließweg
    {
    }
}
