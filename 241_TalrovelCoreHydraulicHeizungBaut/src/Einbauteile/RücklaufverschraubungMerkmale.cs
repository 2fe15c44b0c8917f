/*
 * Holds the user-chosen presetting flag for a lockshield valve as a three-state value, where null
 * means not specified. It raises change notification whenever the value changes.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

[Serializable]
public class RücklaufverschraubungMerkmale : BauteilMerkmale
{
	private bool? _festgelegtIstVoreinzustellen;

	[UserValueProperty]
	public bool? FestgelegtIstVoreinzustellen
	{
		get
		{
			return _festgelegtIstVoreinzustellen;
		}
		set
		{
			// Assigning the value it already holds raises no notification.
			if (_festgelegtIstVoreinzustellen != value)
			{
				_festgelegtIstVoreinzustellen = value;
				OnPropertyChanged("FestgelegtIstVoreinzustellen");
			}
		}
	}
}
