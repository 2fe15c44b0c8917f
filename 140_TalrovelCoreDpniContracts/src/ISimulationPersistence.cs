/*
 * Declares a single-method contract for writing the simulation network to a named file.
 */
namespace Talrovel.Core.Dpni.Contracts
{
    public interface ISimulationPersistence
    {
        void SaveNetwork(string filename);
    }
}
