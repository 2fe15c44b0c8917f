/*
 * Valves expose their characteristic line as a key-value list per adjustment.
 */
using Talrovel.Core.Simulation.Contracts.Model;


namespace Talrovel.Core.Simulation.Contracts
{
    public interface IValve
    {

        KeyValueList GetCharacteristicLine(double adjustment);
    }

}
