/*
 * Holds one runoff coefficient entry with its id, value and standard flag, as read from old files,
 * and converts it to the immutable form.
 */
namespace Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model
{
	#region using

	using Talrovel.Common.Domaintypes;

	using global::System;

	#endregion

	[Serializable]
	public class Abflussbeiwert
	{
		public Abflussbeiwert( string spitzenabflussbeiwertId, Verhältnis spitzenabflussbeiwert, bool istStandardAbflussbeiwert )
		{
			SpitzenabflussbeiwertId = spitzenabflussbeiwertId;
			Spitzenabflussbeiwert = spitzenabflussbeiwert;
			IstStandardAbflussbeiwert = istStandardAbflussbeiwert;
		}

		#region Public Properties

		public string SpitzenabflussbeiwertId { get; }

		public Verhältnis Spitzenabflussbeiwert { get; }

		public bool IstStandardAbflussbeiwert { get; }

		#endregion

		/// <summary>
		/// The immutable form has two more values than this model; Convert always passes false and
		/// an empty string for them.
		/// </summary>
		public Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbflussbeiwertOptionen Convert() =>
			new Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable.AbflussbeiwertOptionen(
				SpitzenabflussbeiwertId,
				Spitzenabflussbeiwert,
				IstStandardAbflussbeiwert,
				false,
				"" );
	}
}
