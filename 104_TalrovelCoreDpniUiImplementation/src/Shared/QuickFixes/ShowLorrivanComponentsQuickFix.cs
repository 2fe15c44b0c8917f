/*
 * Extends the base component quick fix. On a potable water UI it first selects the sequence named
 * in "sequenceIdParameter" in the simulation top-level selection, and then runs the base
 * behaviour.
 */
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.Dpni.Ui.Implementation.PotableWater;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared.QuickFixes
{
	[ApplyQuickfixToAttribute("ShowLorrivanComponents", true)]
	internal class ShowLorrivanComponentsQuickFix : ShowComponentsQuickFix
	{
		private readonly DpniUiBase _dpniUiBase;

		public ShowLorrivanComponentsQuickFix(IComponentSelectionService componentSelectionService, DpniUiBase dpniUiBase) : base(
			componentSelectionService, dpniUiBase.Dpni)
		{
			_dpniUiBase = dpniUiBase;
		}

		public override void Execute(object parameter)
		{
			if (_dpniUiBase is DpniPotableWaterUi potableWaterUi)
			{
				var sequence = this.GetSolutionParameter("sequenceIdParameter");
				if (!string.IsNullOrEmpty(sequence))
				{
					// int.Parse throws when the non-empty parameter is not an integer.
					potableWaterUi.SimulationToplevelSelection.SetSequence(int.Parse(sequence));
				}
			}

			// The base behaviour runs in every case, even when the UI is of another type or no
			// sequence is given.
			base.Execute(parameter);
		}
	}
}
