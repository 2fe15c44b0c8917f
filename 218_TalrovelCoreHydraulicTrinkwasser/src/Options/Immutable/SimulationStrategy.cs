/*
 * Immutable description of one simulation strategy by its id and two flags, optional and active,
 * all set once in the constructor.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable
{
    public class SimulationStrategy
    {
        public SimulationStrategy(string strategyId, bool isOptional, bool isActive)
        {
            StrategyId = strategyId;
            IsOptional = isOptional;
            IsActive = isActive;
        }

        public string StrategyId { get; }
        public bool IsOptional { get; }
        public bool IsActive { get; }
    }
}
