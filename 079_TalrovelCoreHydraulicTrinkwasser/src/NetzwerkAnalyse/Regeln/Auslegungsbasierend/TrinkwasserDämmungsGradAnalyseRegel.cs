/*
 * Excludes drinking-water segments from the insulation-grade analysis: a segment whose type
 * reports IsTrinkwasser gets no group, and every other segment is grouped by the base rule.
 */
using System;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Auslegungsbasierend
{
	/// <inheritdoc />
	internal class TrinkwasserDämmungsGradAnalyseRegel : DämmungsGradAnalyseRegel
	{
		/// <inheritdoc />
		public TrinkwasserDämmungsGradAnalyseRegel(IAuslegungsErgebnis auslegungsErgebnis, Func<IImmutableOptions> optionsGetter) : base(auslegungsErgebnis, optionsGetter)
		{
		}

		/// <inheritdoc />
		protected override AnalyseGruppe TryGetGruppe(IImmutableOptions options, Teilstrecke teilstrecke)
		{
			var firstOrDefault = teilstrecke.Merkmale.TeilstreckenTyp;
			// The comparison with true also sends segments without a type to the base rule instead
			// of dropping them.
			return firstOrDefault?.IsTrinkwasser() == true
				? null
				: base.TryGetGruppe(options, teilstrecke);
		}
	}
}
