/*
 * Names three features; FeatureAllowedEventArgs carries one of these to ask about it.
 */
namespace Talrovel.Core.Dpni.Contracts
{
	public enum DpniFeatures
	{
		PressurePipeCalculation,

		VacuumCalculation,

		MultiThermalGenerators
	}
}
