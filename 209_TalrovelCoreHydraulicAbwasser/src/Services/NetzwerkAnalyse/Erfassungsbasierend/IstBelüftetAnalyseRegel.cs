/*
 * Splits waste water collection sections into ventilated and unventilated groups. TryGetGruppe
 * filters by medium and reads IstBelüftet from the section's waste water design data. It returns a
 * group with a fixed sort value and colour for either state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;

using Talrovel.Api.Upw.Ui.CadView;
using Talrovel.Common;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Properties;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.NetzwerkAnalyse.Erfassungsbasierend
{
	internal class IstBelüftetAnalyseRegel : TeilstreckenErfassungsRegel
	{
		public IstBelüftetAnalyseRegel(
			Func<IEnumerable<Teilstrecke>> getTeilstrecken,
			Func<Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable.IImmutableOptions> optionsGetter) : base(
				Resources.IstBelüftetAnalyseRegel_Ist_belüftet,
				Resources.IstBelüftetAnalyseRegel_Ist_belüftet_ToolTip,
				getTeilstrecken,
				optionsGetter)
		{
		}

		protected override AnalyseGruppe TryGetGruppe(
			Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable.IImmutableOptions options,
			Teilstrecke teilstrecke)
		{
			// Only collecting media pass, and plain Abwasser is excluded even then; null leaves
			// the section out of both groups.
			if (!teilstrecke.Medium.IstAbwasserSammelMedium() || teilstrecke.Medium == Talrovel.Common.Domaintypes.Hydraulik.Medium.Abwasser)
			{
				return null;
			}

			var abwasserDaten = teilstrecke.AuslegungsFall.GetAbwasserDaten();
			var belüftet = abwasserDaten.IstBelüftet;

			// Unventilated sorts as 0 and ventilated as 1. Ventilated sections use the shared
			// ventilation selection colour and unventilated ones plain green.
			return new AnalyseGruppe(
				belüftet ?
					Resources.IstBelüftetAnalyseRegel_Belüftet :
					Resources.IstBelüftetAnalyseRegel_Unbelüftet)
			{
				SortableValue = belüftet ? 1d : 0,
				Color = belüftet ? SelectionColors.LüftungsColor : Colors.Green
			};
		}
	}
}
