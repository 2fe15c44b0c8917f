/*
 * Hands out the three temperature analysis rules, built anew on each GetRules call around the same
 * two getters, so every rule reads whatever simulation core and section handle map the getters
 * return when it is used. The rules' section filters split sections by the cooler flag and
 * Disinfect mode without overlap.
 */
using Talrovel.Common.Services.Contracts.Analyse;
using System;
using System.Collections.Generic;

namespace Talrovel.Core.Simulation.Analyse;
public class SimulationAnalyseRuleRepository : IAnalyseRuleRepository
{
	private readonly Func<SimulationCore> _simulationCoreGetter;
	private readonly Func<IDictionary<string, string[]>> _sectionHandlesDictionaryGetter;

	public SimulationAnalyseRuleRepository(Func<SimulationCore> simulationCoreGetter, Func<IDictionary<string, string[]>> sectionHandlesDictionaryGetter)
	{
		_simulationCoreGetter = simulationCoreGetter;
		_sectionHandlesDictionaryGetter = sectionHandlesDictionaryGetter;
	}

	public IEnumerable<IAnalyseRegel> GetRules()
	{
		return new IAnalyseRegel[]
			       {
				       new PwhNormalTemperaturAnalyseRegel(_simulationCoreGetter, _sectionHandlesDictionaryGetter), new PwhDesinfectTemperaturAnalyseRegel(_simulationCoreGetter, _sectionHandlesDictionaryGetter)
				       , new PwcTemperaturAnalyseRegel(_simulationCoreGetter, _sectionHandlesDictionaryGetter)
			       };
	}
}
