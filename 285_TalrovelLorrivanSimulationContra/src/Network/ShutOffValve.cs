/*
 * An immutable, serializable pairing of a shut-off valve type with an optional endpoint part id,
 * which stays null when omitted.
 */
using System;

namespace Talrovel.Lorrivan.Simulation.Contract.Network;

[Serializable]
public class ShutOffValve
{
	public ShutOffValveType Type { get; }
	public PartId CorrespondingEndpoint { get; }

	public ShutOffValve(ShutOffValveType type, PartId correspondingEndpoint = null)
	{
		Type = type;
		CorrespondingEndpoint = correspondingEndpoint;
	}
}
