/*
 * Declares a simulation that can save itself under a given file name.
 */
namespace Talrovel.Core.Dpni.Contracts
{
	public interface ILorrivanSimulation
	{
		void Save(string filename);
	}
}
