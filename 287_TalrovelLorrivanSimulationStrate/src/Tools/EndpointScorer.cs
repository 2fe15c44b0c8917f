/*
 * Ranks an endpoint by type: boiling water taps, swimming pools and Other score 0, sprinklers and
 * kitchen sinks score 1, and all other types score 2.
 */
using Talrovel.Lorrivan.Simulation.Network;

namespace Talrovel.Lorrivan.Simulation.Strategies.Tools;

internal static class EndpointScorer
{
	public static Int32 GetScore(this NetworkEndpoint endPoint)
	{
		return endPoint.EndpointType switch
		{
			EndpointType.BoilingWaterTap or EndpointType.Swimmingpool or EndpointType.Other => 0,
			EndpointType.Sprinkler or EndpointType.KitchenSink                              => 1,
			_                                                                               => 2
		};
	}
}
