/*
 * The flow situation at a section's start or end tee, passed to the pressure-loss methods; None is
 * the default.
 */
namespace Talrovel.Lorrivan.Simulation.Contract.Network
{
    public enum TeeFlowSituation
    {
        None, 
        AbgangStromtrennung,
        DurchgangStromtrennung,
        GegenlaufStromtrennung,
        AbgangStromvereinigung,
        DurchgangStromvereinigung,
        GegenlaufStromvereinigung
    }
}
