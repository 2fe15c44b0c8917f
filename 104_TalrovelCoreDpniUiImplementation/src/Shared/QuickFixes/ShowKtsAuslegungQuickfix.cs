/*
 * Runs the KTS design for exactly one component: the id comes from the "ids" solution parameter,
 * the maximum permitted spread from the circulation sizing options, and the sections from the
 * injected getter. Only when ExecuteGalnerelAuslegung returns true does the UI get a
 * property-changed notice for that id.
 */
using System;
using System.Linq;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Dpni.Ui.Implementation.PotableWater;
using Talrovel.Core.Dpni.Ui.Implementation.Properties;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared.QuickFixes
{
	[ApplyQuickfixToAttribute("ShowKtsAuslegung")]
	public class ShowKtsAuslegungQuickfix : QuickFix
	{

		private readonly Func<Teilstrecke[]> _teilstreckenGetter;

		private readonly DpniPotableWaterUi _dpniPotableWaterUi;

		public override string Text
		{
			get { return Resources.ShowKtsAuslegungQuickfix_KTS_Auslegung; }
		}

		public override string Description
		{
			get { return Resources.ShowKtsAuslegungQuickfix_Öffnet_den_Dialog_zur_Auslegung_der_Frischwasserstation; }
		}

		public ShowKtsAuslegungQuickfix(Func<Teilstrecke[]> teilstreckenGetter, DpniUiBase dpniUiBase)
		{
			_teilstreckenGetter = teilstreckenGetter;
			// The `as` cast gives null for any UI that is not a DpniPotableWaterUi, and Execute
			// then does nothing.
			_dpniPotableWaterUi = dpniUiBase as DpniPotableWaterUi;
			SortId = 99;
		}

		public override void Execute(object parameter)
		{
			if (_dpniPotableWaterUi == null) return;
			var ids = Converter.IdsFromString(GetSolutionParameter("ids"));
			// Zero ids or several ids end the quick fix without any effect.
			if (ids.Length != 1) return;

			var maximumSpread = _dpniPotableWaterUi.Dpni.GetOptions().TrinkwasserDimensionierungsOptionen.PwhImZirkulationsDimensionierungsOptionen.MaximalZulässigeSpreizung;
			// The getter is invoked here rather than in the constructor, so the design works on
			// the sections as they are now.
			if (_dpniPotableWaterUi.TrinkwasserKtsAuslegung.ExecuteGalnerelAuslegung(_teilstreckenGetter.Invoke(), ids.Single(), maximumSpread))
			{
				_dpniPotableWaterUi.HandleBauteilPropertyChanged(ids, true, false);
			}
		}
	}
}
