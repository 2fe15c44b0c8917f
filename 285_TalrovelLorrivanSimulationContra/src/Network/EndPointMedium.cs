/*
 * Lists the media an outlet can have, read through INetworkEndpoint.EndPointMedium.
 */
namespace Talrovel.Lorrivan.Simulation.Contract.Network
{
    public enum EndPointMedium
    {
        PWC,
        PWH,
        PHC_PWH
    }
}
