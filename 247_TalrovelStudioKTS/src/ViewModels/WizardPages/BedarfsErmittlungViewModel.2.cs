namespace Talrovel.Studio.KTS.ViewModels.WizardPages
{
    #region Using directives

    using System;
    using System.Windows.Input;
    using Talrovel.KTS.Services.Bedarfsermittlung;
    using Talrovel.Product.Dli;
    using Talrovel.Studio.KTS.ViewModels.Dialogs;
    using Talrovel.Studio.KTS.ViewModels.Dialogs.AdditionalPositions;
    using Talrovel.Util.TaskExtensions;
    using Talrovel.Util.TaskExtensions.WPF;
    using Talrovel.Util.Validation.ObservableExtensions;
    using Talrovel.Util.WPF.Extensions;
    using Talrovel.Util.WPF.Extensions.Commands;

    #endregion

    /// <summary>
    /// Provides a viewmodel for the bedarfsprofile.
    /// </summary>
    public partial class BedarfsErmittlungViewModel : KtsWizardPageViewModel, IDisposable
    {
        /// <summary>Gets or sets the add normiertes bedarfsprofil command.</summary>
        /// <value>The add normiertes bedarfsprofil command.</value>
        public ICommand AddNormiertesBedarfsprofilCommand { get; set; }

        /// <summary>Gets or sets the add profil n a c h 4708 command.</summary>
        /// <value>The add profil n a c h 4708 command.</value>
        public ICommand AddProfilNach4708Command { get; set; }

        /// <summary>Gets or sets the add profil zusätzliche entnahmen command.</summary>
        /// <value>The add profil zusätzliche entnahmen command.</value>
        public ICommand AddProfilZusätzlicheEntnahmenCommand { get; set; }

        /// <summary>Gets or sets the delete selected bedarfsprofil command.</summary>
        /// <value>The delete selected bedarfsprofil command.</value>
        public ICommand DeleteSelectedBedarfsprofilCommand { get; set; }

        /// <summary>Gets or sets the edit selected bedarfsprofil command.</summary>
        /// <value>The edit selected bedarfsprofil command.</value>
        public ICommand EditSelectedBedarfsprofilCommand { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is list view focused.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is list view focused; otherwise, <c>false</c>.
        /// </value>
        public bool IsListViewFocused
        {
            get { return this.SummiertesBedarfsprofil.IsListViewFocused; }

            set { this.SummiertesBedarfsprofil.IsListViewFocused = value; }
        }

        /// <summary>Gets or sets the selected bedarfsprofil.</summary>
        /// <value>The selected bedarfsprofil.</value>
        public Bedarfsprofil SelectedBedarfsprofil { get; set; }

        /// <summary>Gets or sets the summiertes bedarfsprofil.</summary>
        /// <value>The summiertes bedarfsprofil.</value>
        public SummiertesBedarfsprofil SummiertesBedarfsprofil { get; set; }

        /// <summary>
        /// Dispose.
        /// </summary>
        public void Dispose()
        {
            if (this.SummiertesBedarfsprofil != null)
            {
                this.SummiertesBedarfsprofil.Dispose();
                this.SummiertesBedarfsprofil = null;
            }
        }

        /// <summary>
        /// Adds the BedarfsProfilProfilZusätzlicheEntnahmen.
        /// </summary>
        private void AddBedarfsProfilProfilZusätzlicheEntnahmen()
        {
            this.ShowDialogWindowAndAddSelectedBedarfsprofilIfSuccessfull(typeof(BedarfsProfilZusätzlicheEntnahmenViewModel));
        }

        /// <summary>
        /// Adds a normiertes Bedarfsprofil.
        /// </summary>
        private void AddNormiertesBedarfsprofil()
        {                        
            this.ShowDialogWindowAndAddSelectedBedarfsprofilIfSuccessfull(typeof(NormiertesBedarfsprofilViewModel));
        }

        /// <summary>
        /// Adds Bedarfsprofil nach 4708
        /// </summary>
        private void AddProfilNach4708()
        {
            this.ShowDialogWindowAndAddSelectedBedarfsprofilIfSuccessfull(typeof(BedarfsprofilViewModel));
        }

        /// <summary>
        /// Deletes the selected bedarfsprofil.
        /// </summary>
        private void DeleteSelectedBedarfsprofil()
        {
            var result = TalrovelAppMessageBox
                    .Show(Messages.BedarfserkennungsProfilWirklichLöschen, Studio.Resources.Strings.Messages.Caption, TalrovelMessageBoxButton.OkCancel, TalrovelAppMessageBoxImage.Question).Result.GetValue<TalrovelMessageBoxResult?>();
            if (result != TalrovelMessageBoxResult.Ok)
            {
                return;
            }

            this.SummiertesBedarfsprofil.Bedarfsprofile.Remove(this.SelectedBedarfsprofil);
            this.ValidateProperties();
        }

        /// <summary>
        /// Edits the selected bedarfsprofil.
        /// </summary>
        internal void EditSelectedBedarfsprofil()
        {
            Type viewModelType = null;

            if (this.SelectedBedarfsprofil is Profil4708 || this.SelectedBedarfsprofil is MinimalesBedarfsprofil || this.SelectedBedarfsprofil is MaximalesBedarfsprofil)
            {
                viewModelType = typeof(BedarfsprofilViewModel);
            }

            if (this.SelectedBedarfsprofil is AllgemeinBedarfsprofil)
            {
                viewModelType = typeof(BedarfsProfilZusätzlicheEntnahmenViewModel);
            }

            if (viewModelType == null)
            {
                return;
            }

            this.ShowDialogWindowAndExecuteActionIfSucessfull(viewModelType, (bedarfsProfil) => this.ReplaceSelectedBedarfsprofil((Bedarfsprofil)bedarfsProfil), this.SelectedBedarfsprofil);
        }

        /// <summary>
        /// Is the page valid.
        /// </summary>
        /// <returns>A value indicating whether the page has valid data.</returns>
        protected override bool IsPageValid()
        {
            if (this.SummiertesBedarfsprofil.GesamtEntnahme == null)
            {
                return false;
            }

            if (this.SummiertesBedarfsprofil.GesamtEntnahme.Volumenstrom != null)
            {
                if (this.SummiertesBedarfsprofil.GesamtEntnahme.Volumenstrom.Value < 0.000000000000000000001)
                {
                    return false;
                }

                return true;
            }

            if (this.SummiertesBedarfsprofil.GesamtEntnahme.Leistung != null)
            {
                if (this.SummiertesBedarfsprofil.GesamtEntnahme.Leistung.Value < 0.000000000000000000001)
                {
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether the selected bedarfsprofil can be deleted.
        /// </summary>
        /// <returns>A value indicating whether a bedarfsprofil is selected.</returns>
        private bool CanDeleteSelectedBedarfsprofil()
        {
            return this.SelectedBedarfsprofil != null;
        }

        /// <summary>
        /// Determines whether the selected bedarfsprofil can be edited.
        /// </summary>
        /// <returns>A value indicating whether a bedarfsprofil is selected.</returns>
        private bool CanEditSelectedBedarfsprofil()
        {
            return this.SelectedBedarfsprofil != null;
        }
    }
}
