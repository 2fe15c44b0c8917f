using System;
using System.Collections.Generic;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;

namespace Talrovel.Core.Hydraulic.Lorrivan.Analyse
{
    /// <summary>
    /// Analyse rules on the results of the LORRIVAN flushing simulations: the results of one flushing
    /// strategy (by its id) and the component handles of each section (by section name) are read
    /// through getters when the rules are evaluated.
    /// </summary>
    public class LorrivanSimulationAnalyseRuleRepository : IAnalyseRuleRepository
    {
        private readonly Func<string, IEnumerable<ISimulationResult>> _getSimulationResults;
        private readonly Func<IDictionary<string, string[]>> _sectionHandlesDictionaryGetter;

        public LorrivanSimulationAnalyseRuleRepository(Func<string, IEnumerable<ISimulationResult>> getSimulationResults, Func<IDictionary<string, string[]>> sectionHandlesDictionaryGetter)
        {
            _getSimulationResults = getSimulationResults;
            _sectionHandlesDictionaryGetter = sectionHandlesDictionaryGetter;
        }

        // No part holds a LORRIVAN analyse rule, so there is none to hand out.
        public IEnumerable<IAnalyseRegel> GetRules() => Array.Empty<IAnalyseRegel>();
    }
}
