/*
 * Base class for the KTS wizard pages. Each page reaches the shared document state through a
 * lazily invoked controller factory. Each page also keeps an observable list of demand profiles
 * mirroring the calculation options' consumption profiles and circulation profile. Edits to that
 * list are written back to the options at once.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Talrovel.Common.WPF.Wizards.ViewModels;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.UI.KtsDocument;
using Talrovel.Ui.Wpf.Graphics;
using Talrovel.Ui.Wpf.Validation;
using System;

namespace Talrovel.KTS.UI.ViewModels.WizardPages
{
	public abstract class KtsWizardPageViewModel : WizardPageViewModel
	{
		private KtsDocumentStateController _ktsDocumentStateController;
		private ObservableCollection<Bedarfsprofil> _bedarfsProfile;
		/// <summary>
		/// The factory runs on first access and its controller is kept, so all later reads on this
		/// page use the same controller.
		/// </summary>
		internal KtsDocumentStateController KtsDocumentStateController => _ktsDocumentStateController ?? (_ktsDocumentStateController = KtsDocumentStateControllerFactory.Invoke());
		internal Func<KtsDocumentStateController> KtsDocumentStateControllerFactory { get; set; }

		protected KtsWizardPageViewModel(string title, int pageIndex, Func<KtsDocumentStateController> ktsDocumentStateController)
			: base(title)
		{
			// This must be set before InitBedarfsprofile runs below, because reading the options
			// there calls the factory.
			KtsDocumentStateControllerFactory = ktsDocumentStateController;
			PageIndex = pageIndex;
			Image = ImageHelper.CreateBitmapImageFromResource(this, "Images/KTS_128.png");
			PropertyValidator = new PropertyValidator(this);

			InitBedarfsprofile();
		}

		/// <summary>
		/// A new view model is created on each read, over the document data's current
		/// BerechnungsOptionen.
		/// </summary>
		public BerechnungsOptionenViewModel BerechnungsOptionenViewModel => 
			new BerechnungsOptionenViewModel(KtsDocumentStateController.KtsDocumentData.BerechnungsOptionen);

		public ObservableCollection<Bedarfsprofil> BedarfsProfile
		{
			get => _bedarfsProfile;
            set
            {
                if (_bedarfsProfile == value) return;
                _bedarfsProfile = value;
                // Any add, remove or replace in the list writes the profiles back to the options
                // and announces the property as changed.
                _bedarfsProfile.CollectionChanged += (s, e) =>
                {
                    WriteProfilsToBerechnungsOptionen();
                    OnPropertyChanged(nameof(BedarfsProfile));
                };
                OnPropertyChanged(nameof(BedarfsProfile));
            }
		}

		/// <summary>
		/// Consumption profiles come first, and the circulation profile, when set, is appended
		/// last.
		/// </summary>
		public void InitBedarfsprofile()
        {
		    var profiles = new List<Bedarfsprofil>();
            profiles.AddRange(BerechnungsOptionenViewModel.VerbrauchsProfile);

		    if (BerechnungsOptionenViewModel.ZirkulationsProfil != null)
		        profiles.Add(BerechnungsOptionenViewModel.ZirkulationsProfil);

		    BedarfsProfile = new ObservableCollection<Bedarfsprofil>(profiles);
		}

		private void WriteProfilsToBerechnungsOptionen()
        {
			// For example, a list [reference A, circulation Z] gives VerbrauchsProfile [A] and
			// ZirkulationsProfil Z. SingleOrDefault needs at most one circulation profile in the
			// list and gives null when there is none.
			BerechnungsOptionenViewModel.VerbrauchsProfile = _bedarfsProfile.Where(p => !(p is ZirkulationsProfil)).ToList();
			BerechnungsOptionenViewModel.ZirkulationsProfil = _bedarfsProfile.OfType<ZirkulationsProfil>().SingleOrDefault();
        }

		public void SetBerechnungsoptionenToModified()
		{
			KtsDocumentStateController.SetBerechnungsoptionenToModified();
		}

        public KtsDocumentData KtsDocumentData => KtsDocumentStateController.KtsDocumentData;

        protected override string GetSummaryText()
		{
			return string.Empty;
		}

        protected override void OnActivatePage()
        {
            // Records in the document data which page is currently showing.
            KtsDocumentData.AktiveWizardPageIndex = PageIndex;
        }
    }
}
