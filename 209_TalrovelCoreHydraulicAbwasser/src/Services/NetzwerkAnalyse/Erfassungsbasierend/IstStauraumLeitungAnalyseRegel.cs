/*
 * Marks rainwater storage pipes. TryGetGruppe puts every waste water section flagged as a storage
 * pipe into one blue group and leaves all other sections out by returning null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Properties;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;
using AbwasserTeilstrecke = Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken.AbwasserTeilstrecke;
using AnalyseGruppe = Talrovel.Common.Services.Contracts.Analyse.AnalyseGruppe;
using IImmutableOptions = Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable.IImmutableOptions;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.NetzwerkAnalyse.Erfassungsbasierend
{
	internal class IstStauraumLeitungAnalyseRegel : TeilstreckenErfassungsRegel
	{
		public IstStauraumLeitungAnalyseRegel(
			Func<IEnumerable<Teilstrecke>> getTeilstrecken,
			Func<IImmutableOptions> optionsGetter)
			: base(
				  Resources.IstStauraumLeitungAnalyseRegel_Regenwasser_Stauraum,
				  Resources.IstStauraumLeitungAnalyseRegel_Regenwasser_Stauraum_ToolTip,
				  getTeilstrecken,
				  optionsGetter)
		{
		}

		protected override AnalyseGruppe TryGetGruppe(IImmutableOptions options, Teilstrecke teilstrecke)
		{
			// Sections that are not AbwasserTeilstrecke have no storage flag to read, so they are
			// skipped.
			if (!(teilstrecke is AbwasserTeilstrecke abwasserTeilstrecke))
			{
				return null;
			}

			// Only a flag equal to true passes. False, and an unset value where the property
			// allows one, both leave the section out.
			if (abwasserTeilstrecke.Merkmale.IstStauraumLeitung != true)
			{
				return null;
			}

			// Only this one group is ever produced, and it gets a fixed colour but no sort value.
			return new AnalyseGruppe(Resources.IstStauraumLeitungAnalyseRegel_Stauraum)
			{
				Color = System.Windows.Media.Colors.Blue
			};
		}
	}
}
