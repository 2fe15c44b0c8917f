/*
 * Adds PwhTemperatur and a Vorrangschaltung flag to the thermal consumer values, each raising
 * OnPropertyChanged with its name only when its value changes.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher
{
	[System.Serializable]
	public class TrinkwasserErwärmerHeizungMerkmale : ThermischerVerbraucherMerkmale
	{
		private bool _isVorrangschaltung;
		private Temperatur? _pwhTemperatur;

		public Temperatur? PwhTemperatur
		{
			get { return _pwhTemperatur; }
			set
			{
				if (value != _pwhTemperatur)
				{
					_pwhTemperatur = value;
					OnPropertyChanged("PwhTemperatur");
				}
			}
		}

		public bool IsVorrangschaltung
		{
			get { return _isVorrangschaltung; }
			set
			{
				if (value != _isVorrangschaltung)
				{
					_isVorrangschaltung = value;
					OnPropertyChanged("IsVorrangschaltung");
				}
			}
		}
	}
}
