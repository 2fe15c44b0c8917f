using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;

namespace Talrovel.Lorrivan.Simulation.Ui.Model.Contracts
{
    /// <summary>
    /// An endpoint's simulation result with its component of the hydraulic map.
    /// </summary>
    public interface IUiEndpointResult
    {
        IEndpointResult EndpointResult { get; }

        Component Component { get; }
    }
}
