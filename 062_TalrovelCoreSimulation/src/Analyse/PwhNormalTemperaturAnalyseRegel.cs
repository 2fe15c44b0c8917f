/*
 * Colours sections fed by non-cooler boilers that are not disinfecting, using the Pwh colour scale
 * with its band set from 55 to 60. CanExecute only needs a finished simulation.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.Simulation.Flushing;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Properties;

namespace Talrovel.Core.Simulation.Analyse
{
	internal class PwhNormalTemperaturAnalyseRegel : PwhTemperaturAnalyseRegel
	{
		private readonly Func<SimulationCore> _simulationCoreGetter;

		public PwhNormalTemperaturAnalyseRegel(Func<SimulationCore> simulationCoreGetter, Func<IDictionary<string, string[]>> sectionHandlesDictionaryGetter)
            : base(simulationCoreGetter, sectionHandlesDictionaryGetter, Resources.PwhNormalTemperaturAnalyseRegel_Temperaturverläufe, Resources.PwhNormalTemperaturAnalyseRegel_Description)
		{
			_simulationCoreGetter = simulationCoreGetter;
		}

		public override bool CanExecute
		{
			get
			{
				return _simulationCoreGetter.Invoke()?.IsSimulated ?? false;
			}
		}

		protected override int MaximumTemperature
		{
			get { return 60; }
		}

		protected override int MinimumTemperature
		{
			get { return 55; }
		}

		/// <summary>
		/// Complement of PwhDesinfectTemperaturAnalyseRegel among non-cooler sections: every mode
		/// other than Disinfect counts, so any further SimulationMode value would be coloured by
		/// this rule.
		/// </summary>
		protected override bool IsRelevantTeilstrecke(Section teilstrecke)
		{
			if (teilstrecke.Boiler.IsCooler)
			{
				return false;
			}
			if (teilstrecke.Boiler.Mode == SimulationMode.Disinfect)
			{
				return false;
			}
			return true;
		}
	}
}
