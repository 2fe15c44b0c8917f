/*
 * Exposes the room book as a list of root item view models and finds the active consumer through
 * them. Assigning Raumbuch rebuilds the roots from its documents and carries over expansion state
 * from the previous roots by matching Text. Assigning the same instance again does nothing, and
 * assigning null empties the list.
 */
using Talrovel.Studio.Heizlast.Dhci.VerbraucherModel;
using Talrovel.Ui.Wpf.ViewModels;
using System.Collections.Generic;
using System.Linq;
 
namespace Talrovel.Studio.Heizlast.ViewModels.GebäudeTree
{
	public class GebaeudeTreeViewModel : ViewModelBase
	{
		private List<RaumbuchItemViewModel> _raumbuchItemViewModels = new List<RaumbuchItemViewModel>();
		private Raumbuch _raumbuch;

		public Verbraucher ActiveVerbraucher
		{
			get
			{
				var vvm = ActiveVerbraucherViewModel;

				return vvm?.RaumbuchItem as Verbraucher;
			}
		}

		public VerbraucherViewModel ActiveVerbraucherViewModel
		{
			get
			{
				// This relies on each item passing its ActiveItem up to the root. The result is
				// null when no root has an active item or when that item is not a consumer.
				var rivm = _raumbuchItemViewModels.FirstOrDefault(viewModel => viewModel.ActiveItem != null);

				return rivm?.ActiveItem as VerbraucherViewModel;
			}
		}

		public Raumbuch Raumbuch
		{
			get { return _raumbuch; }
			set
			{
				if (_raumbuch == value)
					return;

				_raumbuch = value;

				if (_raumbuch == null)
				{
					_raumbuchItemViewModels.Clear();
				}
				else
				{
					var list = _raumbuch.Dokumente.Values
						.Select(dokumentItem => new RaumbuchItemViewModel(dokumentItem))
						.ToList();

					foreach (var tmpEntry in _raumbuchItemViewModels)
					{
						// Two new roots with the same Text make SingleOrDefault throw, and old
						// roots without a match are dropped.
						var entry = list.SingleOrDefault(r => r.Text == tmpEntry.Text);

						if (entry != null) entry.AssignIsExpanded(tmpEntry);
					}

					_raumbuchItemViewModels = list;
				}

				OnPropertyChanged("RaumbuchItemViewModels");
			}
		}

		public List<RaumbuchItemViewModel> RaumbuchItemViewModels { get { return _raumbuchItemViewModels; } }
	}
}
