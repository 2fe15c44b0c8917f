/*
 * Features of a three-way mixer: a valve flag, fixed supply and return temperatures and a drive
 * type. Each setter raises a change notification only when the value actually changes.
 * GetDynamicProperties appends the drive as an "Antrieb" text entry, using a static default when
 * no drive is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer
{
	[Serializable]
	public class DreiWegeMischerMerkmale : BauteilMerkmale
	{
		/// <summary>
		/// Public and not readonly, so changing it alters the text of every instance whose
		/// AntriebsArt is null.
		/// </summary>
		public static AntriebsArt DefaultAntriebsArt = Mischer.AntriebsArt.Antrieb230Volt;

		private Temperatur? _festgelegteVorlaufTemperatur;
		private Temperatur? _festgelegteRücklaufTemperatur;
		private AntriebsArt? _antriebsArt;

		[UserValueProperty]
		public virtual bool IstVentil { get; set; }

		[UserValueProperty]
		public Temperatur? FestgelegteVorlaufTemperatur
		{
			get { return _festgelegteVorlaufTemperatur; }
			set
			{
				// Comparing first keeps an unchanged assignment from raising a notification.
				if (_festgelegteVorlaufTemperatur != value)
				{
					_festgelegteVorlaufTemperatur = value;
					OnPropertyChanged(nameof(FestgelegteVorlaufTemperatur));
				}
			}
		}

		[UserValueProperty]
		public Temperatur? FestgelegteRücklaufTemperatur
		{
			get { return _festgelegteRücklaufTemperatur; }
			set
			{
				if (_festgelegteRücklaufTemperatur != value)
				{
					_festgelegteRücklaufTemperatur = value;
					OnPropertyChanged(nameof(FestgelegteRücklaufTemperatur));
				}
			}
		}

		[UserValueProperty]
		public AntriebsArt? AntriebsArt
		{
			get { return _antriebsArt; }
			set
			{
				if (_antriebsArt != value)
				{
					_antriebsArt = value;
					OnPropertyChanged(nameof(AntriebsArt));
				}
			}
		}

		public override IEnumerable<KeyValuePair<string, string>> GetDynamicProperties()
		{
			string Convert(AntriebsArt hk)
			{
				switch (hk)
				{
					case Mischer.AntriebsArt.Ohne:
						return "Ohne";
					case Mischer.AntriebsArt.Antrieb230Volt:
						return "230V";
					case Mischer.AntriebsArt.Antrieb24Volt:
						return "24V";
					case Mischer.AntriebsArt.Antrieb24VoltMit10VoltSteuerung:
						return "24V-010V";
				}

				// Any drive type missing from the switch above makes the call throw instead of
				// returning a text.
				throw new ArgumentOutOfRangeException(nameof(hk), hk, null);
			}

			// Example: with AntriebsArt null and the default unchanged, the appended entry is
			// ("Antrieb", "230V").
			return base.GetDynamicProperties().Concat(new[] {
				new KeyValuePair<string, string>("Antrieb", Convert(AntriebsArt ?? DefaultAntriebsArt)),
			});
		}
	}
}
