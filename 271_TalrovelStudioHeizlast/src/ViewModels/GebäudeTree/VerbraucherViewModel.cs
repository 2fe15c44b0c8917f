/*
 * Tree view model for a consumer. It exposes the consumer's assignment flags, forwards its
 * PropertyChanged under the same names, and wraps its Highlight method in a command.
 */
using Talrovel.Studio.Heizlast.Dhci.VerbraucherModel;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.ViewModels;
using System.ComponentModel;

namespace Talrovel.Studio.Heizlast.ViewModels.GebäudeTree
{
	public class VerbraucherViewModel : RaumbuchItemViewModel
	{
		public Verbraucher Verbraucher
		{
			get { return RaumbuchItem as Verbraucher; }
		}


		private void VerbraucherViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Every property name the consumer reports is raised again here, including names this
			// class has no property for.
			OnPropertyChanged(e.PropertyName);
			// The combined flag has no source property of its own, so it is raised whenever either
			// part changes.
			if (e.PropertyName == nameof(HatZuordnungAktuelleZeichnung) || e.PropertyName == nameof(HatZuordnungAndereZeichnungen))
			{
				OnPropertyChanged(nameof(HatZuordnungAktuelleUndAndereZeichnungen));
			}
		}

		public VerbraucherViewModel(Verbraucher verbraucher, RaumbuchItemViewModel parentViewModel) : base(verbraucher, parentViewModel)
		{
			HighlightHeizflaecheCommand = new DelegateCommand(verbraucher.Highlight);

			verbraucher.PropertyChanged += VerbraucherViewModelPropertyChanged;
		}

		public bool IsZuordnungFaulty
		{
			get { return Verbraucher.IsZuordnungFaulty; }
		}
        
		public bool HatZuordnungAktuelleZeichnung
		{
			get { return Verbraucher.HatZuordnungAktuelleZeichnung; }
		}
        
		public bool HatZuordnungAndereZeichnungen
		{
			get { return Verbraucher.HatZuordnungAndereZeichnungen; }
		}
        
		/// <summary>
		/// This is true only when the consumer is assigned both in the current drawing and in other
		/// drawings.
		/// </summary>
		public bool HatZuordnungAktuelleUndAndereZeichnungen
		{
			get { return Verbraucher.HatZuordnungAktuelleZeichnung && Verbraucher.HatZuordnungAndereZeichnungen; }
		}

		public DelegateCommand HighlightHeizflaecheCommand
		{
			get;
		}
	}
}
