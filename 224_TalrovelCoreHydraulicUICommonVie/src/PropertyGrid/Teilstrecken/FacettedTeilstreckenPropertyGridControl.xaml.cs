/*
 * Hosts an inner property grid control and exposes its own dependency properties for Teilstrecken,
 * editor dependencies and a result flag. It passes on the inner grid's key-up and edit events to
 * its own listeners. When Teilstrecken changes, it raises PropertyChanged for the derived
 * AnyTeilstrecken and AnzahlTeilstrecken properties. ShowFilterDialogCommand builds a search
 * presenter from the view models the inner grid currently holds in Item and opens a faceted search
 * dialog. Any selection made in the dialog writes back to Teilstrecken.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.SearchDialog;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.FacetedSearch;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Teilstrecken
{
    /// <summary>
    /// Interaktionslogik für FacettedTeilstreckenPropertyGridControl.xaml
    /// </summary>
    public partial class FacettedTeilstreckenPropertyGridControl : INotifyPropertyChanged
    {
        public static readonly DependencyProperty TeilstreckenProperty = DependencyProperty.Register(
                "Teilstrecken", typeof (IEnumerable<Hydraulic.Teilstrecken.Teilstrecke>),
                typeof (FacettedTeilstreckenPropertyGridControl), new PropertyMetadata(null,OnTeilstreckenChanged));

        public event EventHandler<KeyEventArgs> PropertyGridKeyUp;

        /// <summary>
        /// False both when Teilstrecken is null and when it is empty.
        /// </summary>
        public bool AnyTeilstrecken => Teilstrecken?.Any() == true;

        /// <summary>
        /// Count() walks the whole sequence on every read and returns 0 for null.
        /// </summary>
        public int AnzahlTeilstrecken => Teilstrecken?.Count() ?? 0;

        public ICommand ShowFilterDialogCommand { get; }

        /// <summary>
        /// Static metadata callback that routes the change to the instance that owns the property.
        /// </summary>
        private static void OnTeilstreckenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((FacettedTeilstreckenPropertyGridControl) d).OnTeilstreckenChanged();
        }

        public IEnumerable<Hydraulic.Teilstrecken.Teilstrecke> Teilstrecken
        {
            get { return (IEnumerable<Hydraulic.Teilstrecken.Teilstrecke>) GetValue(TeilstreckenProperty); }
            set { SetValue(TeilstreckenProperty, value); }
        }

        public static readonly DependencyProperty TeilstreckenDependenciesProperty = DependencyProperty.Register(
                "TeilstreckenDependencies", typeof (IEditorViewModelDependencies),
                typeof (FacettedTeilstreckenPropertyGridControl), new PropertyMetadata(null));

        public IEditorViewModelDependencies TeilstreckenDependencies
        {
            get { return (IEditorViewModelDependencies) GetValue(TeilstreckenDependenciesProperty); }
            set { SetValue(TeilstreckenDependenciesProperty, value); }
        }

        public static readonly DependencyProperty IsResultAvailableProperty =
            DependencyProperty.Register("IsResultAvailable", typeof(bool), typeof(FacettedTeilstreckenPropertyGridControl),
                new PropertyMetadata(false));

        public bool IsResultAvailable
        {
            get { return (bool) GetValue(IsResultAvailableProperty); }
            set { SetValue(IsResultAvailableProperty, value); }
        }

        public FacettedTeilstreckenPropertyGridControl()
        {
            // The property is get-only and raises no change notification, so it is assigned before
            // InitializeComponent, where XAML bindings may first read it.
            ShowFilterDialogCommand = new DelegateCommand(ShowFacettedSearchFilterDialog);

            InitializeComponent();
            // The named inner grid only exists after InitializeComponent, so both subscriptions
            // must follow that call.
            PropertyGridControl.KeyUp += TeilstreckenPropertyGridEditorViewKeyUp;
            PropertyGridControl.TeilstreckenPropertyChanged += PropertyGridControlOnTeilstreckenPropertyChanged;
        }

        private void PropertyGridControlOnTeilstreckenPropertyChanged(object sender, TeilstreckenPropertyGridEditedEventArgs args)
        {
            TeilstreckenPropertyChanged?.Invoke(sender, args);
        }

        public event TeilstreckenPropertyGridEditedEventHandler TeilstreckenPropertyChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// AnyTeilstrecken and AnzahlTeilstrecken are plain computed properties, so bindings on
        /// them update only through these notifications.
        /// </summary>
        private void OnTeilstreckenChanged()
        {
            OnPropertyChanged(nameof(AnyTeilstrecken));
            OnPropertyChanged(nameof(AnzahlTeilstrecken));
        }

        private void TeilstreckenPropertyGridEditorViewKeyUp(object sender, KeyEventArgs keyEventArgs)
        {
            PropertyGridKeyUp?.Invoke(sender, keyEventArgs);
        }

        /// <summary>
        /// Builds the presenter first, then opens the dialog through a viewer that creates a new
        /// FacetedSearchDialog.
        /// </summary>
        private void ShowFacettedSearchFilterDialog()
        {
            var searchDialogViewModels = ErzeugeSearchDialogTeilstreckenPresenter();

            var viewer = new DialogViewer<FacetedSearchDialogViewModel, FacetedSearchDialog>(() => new FacetedSearchDialog(), null);

            searchDialogViewModels.ShowDialog(viewer);
        }

        /// <summary>
        /// If the inner grid holds view models, the originals and the working set are the same
        /// array. If it holds none, every Teilstrecke from the factory is loaded and the originals
        /// stay empty. The working set is then whatever the grid holds afterwards, or empty if it
        /// still holds nothing.
        /// </summary>
        private SearchDialogTeilstreckenPresenter ErzeugeSearchDialogTeilstreckenPresenter()
        {
            var originalViewModels = new TeilstreckeEditorViewModel[] { };
            var viewModels = originalViewModels;

            // Item must be null or an object array, and its elements must be
            // TeilstreckeEditorViewModel, or the casts below throw.
            var currentViewModels = (object[]) PropertyGridControl.Item;
            if (currentViewModels == null || !currentViewModels.Any())
            {
                // Throws if TeilstreckenDependencies is null or of any other type.
                var teilstrecken = ((TeilstreckenEigenschaftenDependencies) TeilstreckenDependencies).AlleTeilstreckenFactory();
                Teilstrecken = teilstrecken.ToArray();
                // Reads Item again so that any view models the inner grid built for the new
                // Teilstrecken are picked up.
                currentViewModels = (object[]) PropertyGridControl.Item;
                if (currentViewModels != null && currentViewModels.Any())
                    viewModels = currentViewModels.Cast<TeilstreckeEditorViewModel>().ToArray();
            }
            else
            {
                originalViewModels = currentViewModels.Cast<TeilstreckeEditorViewModel>().ToArray();
                viewModels = originalViewModels;
            }

            // Accentuation, selection and selection without zoom all lead to the same
            // SelectAction.
            var searchDialogViewModels = new SearchDialogTeilstreckenPresenter(viewModels,
                originalViewModels)
            {
                AccentuationAction = SelectAction,
                SelectAction = SelectAction,
                SelectionOhneZoomAction = SelectAction
            };
            return searchDialogViewModels;
        }

        private void SelectAction(IEnumerable<TeilstreckeEditorViewModel> viewModels)
        {
            // Replacing Teilstrecken with the chosen segments also raises the count notifications
            // through the metadata callback.
            Teilstrecken = viewModels.Select(vm => vm.Teilstrecke).ToArray();
        }

        public void Refresh()
        {
            PropertyGridControl.Refresh();
        }
    }
}
