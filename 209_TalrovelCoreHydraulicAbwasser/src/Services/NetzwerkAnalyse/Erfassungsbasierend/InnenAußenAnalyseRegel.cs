/*
 * Splits waste water collection sections into inside and outside groups for a capture-based
 * analysis. TryGetGruppe reads the outside-buildings-or-sewer flag from the section's waste water
 * design data and returns one of two fixed groups.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;

using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Properties;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.NetzwerkAnalyse.Erfassungsbasierend
{
	internal class InnenAußenAnalyseRegel : TeilstreckenErfassungsRegel
	{
		public InnenAußenAnalyseRegel(
			Func<IEnumerable<Teilstrecke>> getTeilstrecken,
			Func<Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable.IImmutableOptions> optionsGetter)
			: base(
				  Resources.InnenAußenAnalyseRegel_Innen_oder_Außen,
				  Resources.InnenAußenAnalyseRegel_Innen_oder_Außen_ToolTip,
				  getTeilstrecken,
				  optionsGetter)
		{
		}

		protected override AnalyseGruppe TryGetGruppe(
			Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable.IImmutableOptions options,
			Teilstrecke teilstrecke)
		{
			// Only collecting media pass, and plain Abwasser is excluded even then; null leaves
			// the section out.
			if (!teilstrecke.Medium.IstAbwasserSammelMedium() || teilstrecke.Medium == Talrovel.Common.Domaintypes.Hydraulik.Medium.Abwasser)
			{
				return null;
			}

			var abwasserDaten = teilstrecke.AuslegungsFall.GetAbwasserDaten();
			var aussen = abwasserDaten.IstAußerhalbVonGebäudenOderKanalleitung;

			// Inside gets sort value 0 and outside gets 1, and each has a fixed colour. This lets
			// the two groups be ordered by these values and keep the same colours whatever
			// sections are present.
			return new AnalyseGruppe(aussen ?
				Resources.InnenAußenAnalyseRegel_Außen :
				Resources.InnenAußenAnalyseRegel_Innen)
			{

				SortableValue = aussen ? 1d : 0,
				Color = aussen ? Colors.DeepSkyBlue : Colors.OrangeRed
			};
		}
	}
}
