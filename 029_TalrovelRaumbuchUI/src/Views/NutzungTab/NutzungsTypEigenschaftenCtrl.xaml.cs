/*
 * Shows and edits the properties of the usage type in the DataContext, or an empty placeholder
 * when there is none. The usage-interruption grid forwards its add, edit-end and delete events to
 * that view model. The toggle buttons for the expected interval write a new interruption setting
 * into its Nutzung.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.UI.ViewModels.NutzungTab;

namespace Talrovel.Raumbuch.UI.Views.NutzungTab
{
    /// <summary>
    /// Interaction logic for NutzungsTypEigenschaftenCtrl.xaml
    /// </summary>
    public partial class NutzungsTypEigenschaftenCtrl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Null whenever the DataContext is not a NutzungsTypViewModel, which hides the panel and
        /// turns every grid handler below into a no-op.
        /// </summary>
        public NutzungsTypViewModel SelectedItem => DataContext as NutzungsTypViewModel;

        /// <summary>
        /// Derived only from SelectedItem and without a setter, so its change notifications are
        /// raised from DataContextChanged.
        /// </summary>
        public Visibility EigenschaftenVisibility
        {
            get
            {
                if (SelectedItem == null)
                    return Visibility.Collapsed;

                return Visibility.Visible;
            }
        }

        public Visibility EmptyEigenschaftenVisibility
        {
            get
            {
                if (SelectedItem == null)
                    return Visibility.Visible;

                return Visibility.Collapsed;
            }
        }

        public NutzungsTypEigenschaftenCtrl()
        {
            // Subscribed in the constructor so every later DataContext change refreshes the
            // bindings to the derived properties.
            this.DataContextChanged += NutzungsTypEigenschaftenCtrl_DataContextChanged;

            InitializeComponent();

            // Sets the same static Telerik setting as the room grid, for the whole application.
            LocalizationManager.Manager = new GridViewLocalizationManager();
        }

        private void NutzungsTypEigenschaftenCtrl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            OnPropertyChanged(nameof(SelectedItem));
            OnPropertyChanged(nameof(EigenschaftenVisibility));
            OnPropertyChanged(nameof(EmptyEigenschaftenVisibility));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool SetField<T>(ref T field, T value, [CallerMemberName]string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }


        /// <summary>
        /// The null-conditional calls do nothing while no usage type is shown.
        /// </summary>
        private void NutzungsunterbrechungsGridView_AddingNewDataItem(object sender, GridViewAddingNewEventArgs e)
        {
            SelectedItem?.AddingNewNutzungsunterbrechnung(e);
        }

        private void NutzungsunterbrechungsGridView_RowEditEnded(object sender, GridViewRowEditEndedEventArgs e)
        {
            SelectedItem?.EndedEditingOfNewNutzungsunterbrechnung(e);
        }

        private void NutzungsunterbrechungsGridView_Deleting(object sender, GridViewDeletingEventArgs e)
        {
            SelectedItem?.DeletingNutzungsunterbrechnung(e);
        }

        private void NutzungsunterbrechungsGridView_Deleted(object sender, GridViewDeletedEventArgs e)
        {
            SelectedItem?.DeleteNutzungsunterbrechnung(e);
        }

        private void ToggleButton_ErwartetetNutzungsunterbrechung_OnChecked(object sender, RoutedEventArgs e)
        {
            UpdateErwarteteNutzungsunterbrechung();
        }

        private void UpdateErwarteteNutzungsunterbrechung()
        {
            var interval = GetIntervalErwarteteNutzungsunterbrechung();
            // A new ErwarteteNutzungsunterbrechung replaces the old one instead of changing it;
            // with no Nutzung nothing is stored.
            if (SelectedItem?.Nutzung != null)
                SelectedItem.Nutzung.ErwarteteNutzungsunterbrechung = new ErwarteteNutzungsunterbrechung(interval);
        }

        private ErwarteteNutzungsunterbrechung.Intervall GetIntervalErwarteteNutzungsunterbrechung()
        {
            // Buttons are checked in the order daily, every three days, weekly, and the first
            // checked one wins; a button field that is still null counts as unchecked.
            if (ErwarteteNutzungsUnterbrechungsButton_Daily?.IsChecked == true)
                return ErwarteteNutzungsunterbrechung.Intervall.Täglich;

            if (ErwarteteNutzungsUnterbrechungsButton_Every3Days?.IsChecked == true)
                return ErwarteteNutzungsunterbrechung.Intervall.DreiTäglich;

            if (ErwarteteNutzungsUnterbrechungsButton_Weekly?.IsChecked == true)
                return ErwarteteNutzungsunterbrechung.Intervall.Wöchentlich;

            // With no button checked the interval falls back to weekly.
            return ErwarteteNutzungsunterbrechung.Intervall.Wöchentlich;
        }
    }
}
