/*
 * Restricts the Pwh temperature colouring to sections whose boiler runs in Disinfect mode, with
 * the band set from 70 to 75. The colour scale comes from PwhTemperaturAnalyseRegel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Simulation.Flushing;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Properties;

namespace Talrovel.Core.Simulation.Analyse
{
	internal class PwhDesinfectTemperaturAnalyseRegel : PwhTemperaturAnalyseRegel
	{
		private readonly Func<SimulationCore> _simulationCoreGetter;

		public PwhDesinfectTemperaturAnalyseRegel(Func<SimulationCore> simulationCoreGetter, Func<IDictionary<string, string[]>> sectionHandlesDictionaryGetter)
            : base(simulationCoreGetter, sectionHandlesDictionaryGetter, Resources.PwhDesinfectTemperaturAnalyseRegel_Temperaturverläufe, Resources.PwhDesinfectTemperaturAnalyseRegel_Description)
		{
			_simulationCoreGetter = simulationCoreGetter;
		}

		public override bool CanExecute
		{
			get
			{
				var simulationCore = _simulationCoreGetter.Invoke();
				// Besides a finished simulation, at least one non-cooler boiler must be in
				// Disinfect mode; a null core gives false before Boilers is read.
				return simulationCore?.IsSimulated == true && simulationCore.Boilers.Any(b => b.Mode == SimulationMode.Disinfect && !b.IsCooler);
			}
		}

		protected override int MaximumTemperature
		{
			get { return 75; }
		}

		protected override int MinimumTemperature
		{
			get { return 70; }
		}

		/// <summary>
		/// Non-cooler and in Disinfect mode, the exact opposite of the normal rule's mode test, so
		/// each non-cooler section falls to exactly one Pwh rule.
		/// </summary>
		protected override bool IsRelevantTeilstrecke(Section teilstrecke)
		{
			if (teilstrecke.Boiler.IsCooler)
			{
				return false;
			}
			if (teilstrecke.Boiler.Mode != SimulationMode.Disinfect)
			{
				return false;
			}
			return true;
		}
	}
}
