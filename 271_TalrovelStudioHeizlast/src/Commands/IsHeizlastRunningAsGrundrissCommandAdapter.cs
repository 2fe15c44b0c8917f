/*
 * Command adapters that enable a command only when three things hold: the toolbar view model is
 * active, it holds a HeizlastGewerkViewModelAlt, and that view model reports
 * IsHHRunningAsDrawingTypeGrundriss. The derived adapter returns the exact negation.
 */
using Talrovel.Studio.Engine;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Heizlast.ViewModels;

namespace Talrovel.Studio.Heizlast.Commands
{
	public class IsHeizlastRunningAsGrundrissCommandAdapter : CommandAdapter
	{
		public IsHeizlastRunningAsGrundrissCommandAdapter(string commandString) : base(commandString) { }

		public override bool CanExecute(object parameter)
		{
			HaustechnikToolbarViewModel haustechnikToolbarViewModel = HaustechnikContext.Instance.HaustechnikToolbarViewModel;
			// A missing or inactive toolbar view model disables the command.
			if (haustechnikToolbarViewModel == null || !haustechnikToolbarViewModel.IsActive)
			{
				return false;
			}

			// HasGewerk is checked first, so GetGewerk is called only when such a Gewerk exists.
			return haustechnikToolbarViewModel.HasGewerk<HeizlastGewerkViewModelAlt>() &&
			       haustechnikToolbarViewModel.GetGewerk<HeizlastGewerkViewModelAlt>().IsHHRunningAsDrawingTypeGrundriss;
		}
	}

	public class IsNotHeizlastRunningAsGrundrissCommandAdapter : IsHeizlastRunningAsGrundrissCommandAdapter
	{
		public IsNotHeizlastRunningAsGrundrissCommandAdapter(string commandString) : base(commandString) { }
		public override bool CanExecute(object parameter)
		{
			// Because this is an exact negation, a missing or inactive toolbar makes this adapter
			// enable its command.
			return !base.CanExecute(parameter);
		}
	}
}
