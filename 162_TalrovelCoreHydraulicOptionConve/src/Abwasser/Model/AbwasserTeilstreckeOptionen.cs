/*
 * Holds the fill level, velocity and slope for one pipe section type.
 */
namespace Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model
{
	#region using

	using System.Diagnostics;

	using Talrovel.Common.Domaintypes;
	using Talrovel.Common.Domaintypes.Hydraulik;

	using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;

	#endregion

	/// <summary>
	/// The slope shown as a percentage is labelled cm/m, because one percent of slope is one
	/// centimetre per metre; for example, 2 % reads as 2 cm/m.
	/// </summary>
	[System.Serializable]
    [DebuggerDisplay( "{TeilstreckenTyp.Medium}-{TeilstreckenTyp.ToString()}: {Gefälle.InProzent}cm/m, {Geschwindigkeit.InMeterProSec}m/s, {Füllungsgrad.Value}" )]
	public class AbwasserTeilstreckeOptionen
	{
		#region constructors

		/// <summary>
		/// Only the type is set here; slope, velocity and fill level keep their type defaults until
		/// assigned.
		/// </summary>
		public AbwasserTeilstreckeOptionen( BelüftbarerAbwasserTeilstreckenTyp teilstreckenTyp )
		{
			TeilstreckenTyp = teilstreckenTyp;
		}

		#endregion

		#region Public Properties

		public Verhältnis Gefälle { get; set; }

		public StrömungsGeschwindigkeit Geschwindigkeit { get; set; }

		public Verhältnis Füllungsgrad { get; set; }

		public BelüftbarerAbwasserTeilstreckenTyp TeilstreckenTyp { get; set; }
		#endregion
	}
}
