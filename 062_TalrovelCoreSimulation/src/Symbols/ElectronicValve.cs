/*
 * Thermostatic valve variant whose Save writes an electronicvalve model, filling the base fields
 * plus temp from TempSoll in °C and kv_ist from Kv in m³/h.
 */
using Talrovel.Core.Simulation.Contracts.Model;
using Talrovel.Core.Simulation.Network;

namespace Talrovel.Core.Simulation.Symbols
{
	public class ElectronicValve : ThermValve
	{
		public ElectronicValve(Section section) : base(section)
		{
		}

		public ElectronicValve(Section section, thermvalve model) : base(section, model)
		{
		}

		public override thermvalve Save()
		{
			thermvalve model = Save<electronicvalve>();
			model.temp = TempSoll.InGradC;
			model.kv_ist = Kv.InM3ProH;
			return model;
		}
	}
}
