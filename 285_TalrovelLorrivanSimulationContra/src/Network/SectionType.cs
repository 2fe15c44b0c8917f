/*
 * Names the two kinds of network section: default or consumer-internal.
 */
namespace Talrovel.Lorrivan.Simulation.Contract.Network;

public enum SectionType
{
    Default,
    ConsumerInternal,
}
