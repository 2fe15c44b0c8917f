/*
 * Holds the user-set data for a thermostatic valve: an optional regulation difference, plus an
 * optionally fixed thermostat head link and product sequence id. Each setter raises change
 * notification only when the value actually changes.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;
using System.Runtime.Serialization;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

[Serializable]
public class ThermostatventilMerkmale : BauteilMerkmale
{
	private double? _regelDifferenz;

	private DatanormLink? _festgelegterDatanormLinkThermostatKopf;

	private string? _festgelegteProduktfolgeIdThermostatKopf;

	[UserValueProperty]
	public double? RegelDifferenz
	{
		get
		{
			return _regelDifferenz;
		}
		set
		{
			// For nullable doubles, null to null counts as unchanged and null to a number counts
			// as a change.
			if (_regelDifferenz != value)
			{
				_regelDifferenz = value;
				OnPropertyChanged("RegelDifferenz");
			}
		}
	}

	[DataMember]
	public virtual DatanormLink? FestgelegterDatanormLinkThermostatKopf
	{
		get
		{
			return _festgelegterDatanormLinkThermostatKopf;
		}
		set
		{
			// The comparison uses the != defined for DatanormLink, so that type's equality decides
			// whether a change is raised.
			if (_festgelegterDatanormLinkThermostatKopf != value)
			{
				_festgelegterDatanormLinkThermostatKopf = value;
				OnPropertyChanged("FestgelegterDatanormLinkThermostatKopf");
			}
		}
	}

	[DataMember]
	public string? FestgelegteProduktfolgeIdThermostatKopf
	{
		get
		{
			return _festgelegteProduktfolgeIdThermostatKopf;
		}
		set
		{
			// Strings are compared by value and case-sensitively.
			if (_festgelegteProduktfolgeIdThermostatKopf != value)
			{
				_festgelegteProduktfolgeIdThermostatKopf = value;
				OnPropertyChanged("FestgelegteProduktfolgeIdThermostatKopf");
			}
		}
	}
}
