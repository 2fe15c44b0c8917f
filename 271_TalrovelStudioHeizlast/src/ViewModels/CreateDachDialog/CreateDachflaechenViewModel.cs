/*
 * Top-level view model of the roof-surface dialog. The constructor calls the factory once for the
 * options object and hands that object to the tilt-axis view model, so both work on the same
 * instance; the three-point view model gets no model. Both commands forward to the tilt-axis view
 * model, which copies the heights picked from the drawing into its properties.
 */
using Talrovel.Studio.Heizlast.Optionen;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.ViewModels;
using System;

namespace Talrovel.Studio.Heizlast.ViewModels.CreateDachDialog
{
	public class CreateDachflaechenViewModel : TalrovelDialogViewModel
	{
		public CreateDachflaechenViewModel(Func<CreateDachflaechenOptionen> createDachflaechenOptionenFunc)
		{
			// This is the only place Model is assigned.
			Model = createDachflaechenOptionenFunc.Invoke();
			AnhandDreierPunkte = new CreateDachAnhandDreierPunkteViewModel();
			AnhandKippachse = new CreateDachAnhandKippachseViewModel(Model);
			SetHoeheAbgegriffenerPunktCommand = new DelegateCommand(SetHoeheAbgegriffenerPunkt);
			SetHoeheKippachseCommand = new DelegateCommand(SetHoeheKippachse);
		}

		public CreateDachAnhandDreierPunkteViewModel AnhandDreierPunkte { get; set; }

		public CreateDachAnhandKippachseViewModel AnhandKippachse { get; set; }

		public CreateDachflaechenOptionen Model { get; private set; }
		
		private int _selectedTabIndex;
		public int SelectedTabIndex
		{
			get { return _selectedTabIndex; }
			set 
			{
				if (_selectedTabIndex != value)
				{
					_selectedTabIndex = value;
					OnPropertyChanged("SelectedTabIndex");
				}
			}
		}

		public DelegateCommand SetHoeheAbgegriffenerPunktCommand { get; private set; }

		public DelegateCommand SetHoeheKippachseCommand { get; private set; }

		private bool _showDreipunkte;
		public bool ShowDreipunkte
		{
			get { return _showDreipunkte; }
			set 
			{
				if (value != _showDreipunkte)
				{
					_showDreipunkte = value;

					// Only switching on moves the dialog to tab index 1; switching off leaves
					// SelectedTabIndex as it is.
					if (_showDreipunkte)
					{
						SelectedTabIndex = 1;
					}
				}
			}
		}

		private void SetHoeheAbgegriffenerPunkt()
		{
			AnhandKippachse.SetHoeheAbgegriffenerPunkt();
		}

		private void SetHoeheKippachse()
		{
			AnhandKippachse.SetHoeheKippachse();
		}
	}
}
