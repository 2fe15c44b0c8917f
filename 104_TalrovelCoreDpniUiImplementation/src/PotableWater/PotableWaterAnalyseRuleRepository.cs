/*
 * Collects the analysis rules of three repositories behind one IAnalyseRuleRepository for a
 * potable-water network. The constructor wires each repository with delegates over the
 * DpniPotableWater instance and the container supplier, so design results, options and simulation
 * data are read when a rule asks for them. Both simulation repositories share
 * GetSectionHandlesDictionary to map each pipe section to the object IDs of its components. The
 * LORRIVAN repository receives GetSimulationResults, which picks results by flushing strategy.
 */
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Dpni.Implementation.PotableWater;
using Talrovel.Core.Dpni.Implementation.PotableWater.CirculationSimulation;
using Talrovel.Core.Dpni.Implementation.PotableWater.EntnahmeSimulation;
using Talrovel.Core.Hydraulic.Lorrivan.Analyse;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Thermisch;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Adapters;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Simulation.Analyse;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Strategies.FlushingStrategies;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Dpni.Ui.Implementation.PotableWater
{
    class PotableWaterAnalyseRuleRepository : IAnalyseRuleRepository
    {
        /// <summary>
        /// Invoked afresh on every GetSimulationResults call, so containers added after
        /// construction are seen.
        /// </summary>
        private readonly Func<LorrivanStrategyNetworkContainer[]> _getLorrivanStrategyNetworkContainers;

        private readonly TrinkwasserAnalyseRuleRepository _trinkwasserAnalyseRuleRepository;
        private readonly SimulationAnalyseRuleRepository _simulationAnalyseRuleRepository;

        private readonly LorrivanSimulationAnalyseRuleRepository _lorrivanSimulationAnalyseRuleRepository;

        public PotableWaterAnalyseRuleRepository(DpniPotableWater dpni, Func<LorrivanStrategyNetworkContainer[]> getLorrivanStrategyNetworkContainers)
        {
            _getLorrivanStrategyNetworkContainers = getLorrivanStrategyNetworkContainers;
            // The lambdas over dpni defer reading the design result, picker data, default values
            // and product data until a rule uses them. The cast to TrinkwasserOptionen throws
            // InvalidCastException when the calculation options are of another type.
            _trinkwasserAnalyseRuleRepository = new TrinkwasserAnalyseRuleRepository(dpni.GetAlleTeilstrecken, () => dpni.AuslegungsErgebnis, dpni.GetCalculationOptions, dpni.GetRohrfolgeProvider,
                new AusstoßzeitErmittlungsService(new WärmeVerlusteBerechnungsService(), dpni.NormVolumenstromRepository), () => dpni.GefiltertesPickerDataRepository(),
                () => new DefaultValueAdapter(((TrinkwasserOptionen)dpni.GetCalculationOptions()).BauteilEigenschaftenOptionen), () => dpni.ProductData, dpni.NormVolumenstromRepository);
            // The section map comes through a lambda, so it is rebuilt from the current design
            // result on each request.
            _simulationAnalyseRuleRepository = new SimulationAnalyseRuleRepository(() => dpni.Simulation.SimulationCore, () => GetSectionHandlesDictionary(dpni));
            _lorrivanSimulationAnalyseRuleRepository = new LorrivanSimulationAnalyseRuleRepository(GetSimulationResults, () => GetSectionHandlesDictionary(dpni));
        }

        /// <summary>
        /// The container array is fetched at call time, but the filter runs only when the result is
        /// enumerated. If the supplier returns null, the result is null, not an empty sequence.
        /// </summary>
        private IEnumerable<ISimulationResult> GetSimulationResults(string strategyId)
        {
            var containers = _getLorrivanStrategyNetworkContainers();
            return containers?.Where(c => c.FlushingStrategy.Id == strategyId).Select(r => r.SimulationResult);
        }

        public IEnumerable<IAnalyseRegel> GetRules()
        {
            // ToArray evaluates the chain at once, so later callers get a fixed array and the
            // three repositories are asked once per call. The rule order is Trinkwasser first,
            // then simulation, then LORRIVAN.
            return _trinkwasserAnalyseRuleRepository.GetRules()
                .Concat(_simulationAnalyseRuleRepository.GetRules())
                .Concat(_lorrivanSimulationAnalyseRuleRepository.GetRules())
                .ToArray();
        }

        /// <summary>
        /// Returns an empty map while no design result exists. Otherwise each section name maps to
        /// its components' non-null ObjectIds, in component order. For example, section "TS1" with
        /// components "A", null, "B" becomes "TS1" → ["A", "B"]. ToDictionary throws
        /// ArgumentException if two sections share a name.
        /// </summary>
        private IDictionary<string, string[]> GetSectionHandlesDictionary(DpniPotableWater dpni)
        {
            var auslegungsergebnis = dpni.AuslegungsErgebnis;
            if (auslegungsergebnis == null)
            {
                return new Dictionary<string, string[]>();
            }

            var teilstreckenHandles = auslegungsergebnis.AlleTeilstrecken.ToDictionary(ts => ts.Name, ts => ts.Bauteile.Select(bt => bt.ObjectId).Where(id => id != null).ToArray());
            return teilstreckenHandles;
        }
    }
}
