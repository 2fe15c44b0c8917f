/*
 * Code-behind that keeps a subscription to the OnViewModelReseted event of the
 * TeilstreckenOptionenEditorViewModel held in DataContext and moves it to the new view model
 * whenever DataContext changes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.OptionenEditor
{
    /// <summary>
    /// Interaction logic for TeilstreckenOptionenEditorControl.xaml
    /// </summary>
    public partial class TeilstreckenOptionenEditorControl
    {
        /// <summary>
        /// This is a direct cast, unlike the as-cast of the old value below, so it yields null only
        /// when DataContext is null.
        /// </summary>
        public TeilstreckenOptionenEditorViewModel ViewModel => (TeilstreckenOptionenEditorViewModel)DataContext;

        public TeilstreckenOptionenEditorControl()
        {
            InitializeComponent();

            // It is registered in the constructor, so the handler already sees the first
            // DataContext assignment.
            DataContextChanged += OnDataContextChanged;
        }

        /// <summary>
        /// Subscribes on every DataContext change and removes the subscription from the
        /// previous view model.
        /// </summary>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var oldViewModel = e.OldValue as TeilstreckenOptionenEditorViewModel;
            if (oldViewModel != null) oldViewModel.OnViewModelReseted -= ViewModelOnOnViewModelReseted;
            if (ViewModel != null) ViewModel.OnViewModelReseted += ViewModelOnOnViewModelReseted;
        }

        private void ViewModelOnOnViewModelReseted(object sender, EventArgs e)
        {
        }
    }
}
