/*
 * Clears a fixed product on the sections listed in the "sections" parameter. Solution id
 * "ResetInsulationProduct" clears the fixed insulation, and any other id clears the fixed pipe
 * sequence id. Changed sections are then reported to the UI in a single call, and the problem is
 * marked solved.
 */
using System;
using System.Linq;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Dpni.Ui.Implementation.Properties;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared.QuickFixes
{
	[ApplyQuickfixToAttribute("ResetSectionProduct")]
	[ApplyQuickfixToAttribute("ResetInsulationProduct")]
	internal class TeilstreckenProduktFestsetzungAufhebenQuickfix : QuickFix
	{
		private readonly Func<Teilstrecke[]> _teilstreckenGetter;
		private readonly DpniUiBase _dpniUiBase;

		public override string Text
		{
			get { return Resources.BauteileProduktFestsetzungAufhebenQuickfix_Aufheben; }
		}

		public override string Description
		{
			get { return Resources.BauteileProduktFestsetzungAufhebenQuickfix_Hebt_die_Produkt_Fixierung_auf; }
		}

		public TeilstreckenProduktFestsetzungAufhebenQuickfix(Func<Teilstrecke[]> teilstreckenGetter, DpniUiBase dpniUiBase)
		{
			_teilstreckenGetter = teilstreckenGetter;
			_dpniUiBase = dpniUiBase;
		}

		public override void Execute(object parameter)
		{
			var teilstreckenIds = Converter.IdsFromString(GetSolutionParameter("sections"));
			// Ids that match no current section are silently ignored.
			var teilstrecken = _teilstreckenGetter.Invoke()
				.Where(s => teilstreckenIds.Contains(s.TeilstreckenId))
				.ToArray();
			// Both registered solution ids share this class, and the id is read on each run. For
			// example, "ResetSectionProduct" leads to the else branch.
			var resetInsulationProduct = Solution.Id == "ResetInsulationProduct";
			foreach (var teilstrecke in teilstrecken)
			{
				if (resetInsulationProduct)
				{
					if (teilstrecke.Merkmale.FestgelegteDämmung != null)
					{
						teilstrecke.Merkmale.FestgelegteDämmung = null;
					}
				}
				else
				{
					teilstrecke.Merkmale.FestgelegteRohrFolgeId = null;
				}
			}

			// The notification is skipped when no section matched.
			if (teilstrecken.Any())
			{
				_dpniUiBase.HandleTeilstreckenPropertyChanged(teilstrecken, true, false);
			}

			// The problem counts as solved even when no section matched.
			HasProblemBeenSolved = true;
		}
	}
}
