/*
 * Holds the design values of a thermal consumer as nullable fields: a content volume, return and
 * supply temperatures and a power, each paired with a bool flag that marks it as an external
 * value. Every setter stores the value and calls OnPropertyChanged with the property's name only
 * when the new value differs from the stored one, so assigning an unchanged value raises nothing.
 * Flags and values are separate fields: setting a flag never changes or clears its value, and
 * clearing a value leaves its flag as it is.
 */
using System;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher
{
	[Serializable]
	public abstract class ThermischerVerbraucherMerkmale : BauteilMerkmale, IThermischerVerbraucherMerkmale
	{
		private Volumen? _festgelegterInhalt;
		public Volumen? FestgelegterInhalt
		{
			get { return _festgelegterInhalt; }
			set
			{
				// The lifted != treats null and null as equal and null against any value as
				// different, so clearing an already empty value sends no notification while
				// clearing a set one does.
				if (value != _festgelegterInhalt)
				{
					_festgelegterInhalt = value;
					OnPropertyChanged("FestgelegterInhalt");
				}
			}
		}

		private Temperatur? _festgelegteRücklaufTemperatur;
		public Temperatur? FestgelegteRücklaufTemperatur
		{
			get { return _festgelegteRücklaufTemperatur; }
			set
			{
				if (value != _festgelegteRücklaufTemperatur)
				{
					_festgelegteRücklaufTemperatur = value;
					OnPropertyChanged("FestgelegteRücklaufTemperatur");
				}
			}
		}

		private Temperatur? _festgelegteVorlaufTemperatur;
		public Temperatur? FestgelegteVorlaufTemperatur
		{
			get { return _festgelegteVorlaufTemperatur; }
			set
			{
				if (value != _festgelegteVorlaufTemperatur)
				{
					_festgelegteVorlaufTemperatur = value;
					OnPropertyChanged("FestgelegteVorlaufTemperatur");
				}
			}
		}

		private bool _inhaltIstExternerWert;
		public bool InhaltIstExternerWert
		{
			get { return _inhaltIstExternerWert; }
			set
			{
				// The early return keeps unchanged assignments silent, the same rule the value
				// setters apply with their if blocks.
				if (value == _inhaltIstExternerWert)
					return;
				_inhaltIstExternerWert = value;
				OnPropertyChanged("InhaltIstExternerWert");
			}
		}

		private Leistung? _leistung;
		public Leistung? Leistung
		{
			get { return _leistung; }
			set
			{
				if (value != _leistung)
				{
					_leistung = value;
					OnPropertyChanged("Leistung");
				}
			}
		}

		private bool _leistungIstExternerWert;
		public bool LeistungIstExternerWert
		{
			get { return _leistungIstExternerWert; }
			set
			{
				if (value == _leistungIstExternerWert)
					return;
				_leistungIstExternerWert = value;
				OnPropertyChanged("LeistungIstExternerWert");
			}
		}

		private bool _rücklaufTemperaturIstExternerWert;
		public bool RücklaufTemperaturIstExternerWert
		{
			get { return _rücklaufTemperaturIstExternerWert; }
			set
			{
				if (value == _rücklaufTemperaturIstExternerWert)
					return;
				_rücklaufTemperaturIstExternerWert = value;
				OnPropertyChanged("RücklaufTemperaturIstExternerWert");
			}
		}

		private bool _vorlaufTemperaturIstExternerWert;
		public bool VorlaufTemperaturIstExternerWert
		{
			get { return _vorlaufTemperaturIstExternerWert; }
			set
			{
				if (value == _vorlaufTemperaturIstExternerWert)
					return;
				_vorlaufTemperaturIstExternerWert = value;
				OnPropertyChanged("VorlaufTemperaturIstExternerWert");
			}
		}
	}
}
