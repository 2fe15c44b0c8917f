/*
 * Couples a simulation endpoint result with a hydraulic map component; both references are set in
 * the constructor and exposed read-only afterwards.
 */
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Lorrivan.Simulation.Ui.Model.Contracts;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;

namespace Talrovel.Lorrivan.Simulation.Ui.Model.Implementation
{
    public class UiEndpointResult : IUiEndpointResult
    {
        public IEndpointResult EndpointResult { get; }

        public Component Component { get; }

        public UiEndpointResult(IEndpointResult endpointResult, Component component)
        {
            EndpointResult = endpointResult;
            Component = component;
        }
    }
}
