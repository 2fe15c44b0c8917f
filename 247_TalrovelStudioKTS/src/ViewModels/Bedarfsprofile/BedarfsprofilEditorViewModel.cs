/*
 * Base view model for profile editor dialogs. It holds the profile being edited and raises
 * ProfilGesetzt after each assignment of a different profile, so subclasses can react to a newly
 * set profile.
 */
namespace Talrovel.Studio.KTS.ViewModels.Bedarfsprofile
{
    using System;

    using Talrovel.Common.ViewModels;
    using Talrovel.KTS.Services.Bedarfsermittlung;

    public class BedarfsprofilEditorViewModel : TalrovelDialogViewModel
    {
        #region FIELDS

        private Bedarfsprofil _bedarfsprofil;

        #endregion

        #region PROPERTIES

        public Bedarfsprofil Bedarfsprofil
        {
            get => _bedarfsprofil;
            set
            {
                if (_bedarfsprofil != value)
                {
                    _bedarfsprofil = value;
                    OnPropertyChanged();
                    // Raised after PropertyChanged and only when the reference changes, so
                    // assigning the same profile again raises neither event.
                    OnProfilGesetzt();
                }
            }
        }

        public event EventHandler ProfilGesetzt;

        #endregion

        #region METHODS

        protected void OnProfilGesetzt()
        {
            ProfilGesetzt?.Invoke(this, EventArgs.Empty);
        }

        #endregion
    }
}
