/*
 * Hosts a table of flow paths (ITeilstreckenFolge) for a design result and keeps the selection as
 * domain objects in the SelectedFließwege dependency property. Assigning AuslegungsErgebnis
 * rebuilds the view-model collection through a factory. The factory reads
 * TeilstreckenTabellenDependencies and RaumRepository at that moment, so those two should be set
 * first. Selection is translated between domain objects and TeilstreckenFolgeViewModel instances
 * by matching FließwegId against Id. Changes to the selection, to IstErgebnisUpToDate or to
 * IsGridContextMenuEnabled are pushed down to the single FließwegTabelleTemplateBasisControl in
 * the visual tree. That child pushes user selections back up through SelectedFließwegViewModels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Diagnostics.CodeAnalysis;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Ui.Wpf.Services;
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.FließwegTabelle
{
    public partial class FließwegTabelleControl : System.Windows.Controls.UserControl, INotifyPropertyChanged
    {
        #region Dependency Properties

        /// <summary>
        /// Has no change callback, so a later change does not rebuild the view-model collection;
        /// only the next AuslegungsErgebnis change picks up the new repository.
        /// </summary>
        public static readonly DependencyProperty RaumRepositoryProperty =
            DependencyProperty.Register("RaumRepository", typeof (IRaumRepository),
            typeof (FließwegTabelleControl), new PropertyMetadata(null));

        /// <summary>
        /// Every change of the result, including a change to null, replaces
        /// FließwegViewModelCollection with a freshly created one.
        /// </summary>
        public static readonly DependencyProperty AuslegungsErgebnisProperty = DependencyProperty.Register("AuslegungsErgebnis",
            typeof(IAuslegungsErgebnis),
            typeof(FließwegTabelleControl),
            new PropertyMetadata(null,OnAuslegungsErgebnisChanged));

        private IFließwegViewModelCollection _fließwegViewModelCollection;
        private SelectionMode _selectionMode;
        private string _gridViewNamePostfix;
        private bool _isFilteringAllowed;
        private bool _isSelectionColumnVisible;
        private static void OnAuslegungsErgebnisChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var fließwegTabelleControl = (FließwegTabelleControl) d;
            fließwegTabelleControl.CreateFließwegViewModelCollection();
        }

        public IAuslegungsErgebnis AuslegungsErgebnis
        {
            get { return (IAuslegungsErgebnis)GetValue(AuslegungsErgebnisProperty); }
            set { SetValue(AuslegungsErgebnisProperty, value); }
        }

        /// <summary>
        /// Holds the selection as domain flow paths; any new value triggers a push of the selection
        /// into the child grid.
        /// </summary>
        public static readonly DependencyProperty SelectedFließwegeProperty =
            DependencyProperty.Register
            ("SelectedFließwege", typeof(IEnumerable<ITeilstreckenFolge>),
            typeof(FließwegTabelleControl),new PropertyMetadata(default(IEnumerable<ITeilstreckenFolge>), OnSelectedFließwegeChanged));

        private static void OnSelectedFließwegeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var fließwegTabelleControl = (FließwegTabelleControl)d;
            fließwegTabelleControl.UpdateSelectionOfView();
        }

        public IEnumerable<ITeilstreckenFolge> SelectedFließwege
        {
            get { return (IEnumerable<ITeilstreckenFolge>)GetValue(SelectedFließwegeProperty); }
            set { SetValue(SelectedFließwegeProperty, value); }
        }

        /// <summary>
        /// Bridges the grid's view-model selection and the domain selection; the getter is a lazy
        /// query that is re-evaluated against the current collection on each enumeration.
        /// </summary>
        public IEnumerable<TeilstreckenFolgeViewModel> SelectedFließwegViewModels
        {
            get
            {
                return GetViewModelsVonFließwegen(SelectedFließwege);
            }
            set
            {
                // The setter below assigns SelectedFließwege, whose callback reaches the child
                // grid, which may call back into this setter; the flag cuts that loop after one
                // level.
                if (_isRecursiveCall)
                {
                    return;
                }
                try
                {
                    _isRecursiveCall = true;
                    // ToArray creates a new array each time, so the dependency property always
                    // sees a changed reference and its callback runs; the selection is also fixed
                    // instead of being a lazy query over later state.
                    SelectedFließwege = GetFließwegeVonViewModels(value).ToArray();
                    // Also informs INotifyPropertyChanged listeners, which the dependency property
                    // change alone would not do.
                    OnPropertyChanged("SelectedFließwege");
                }
                finally
                {
                    _isRecursiveCall = false;
                }
            }
        }
        bool _isRecursiveCall;
        /// <summary>
        /// Maps domain flow paths to their view models by Id; null input or no collection yields an
        /// empty sequence, and paths without a matching view model are dropped. Example: selected
        /// Ids 3 and 7 with view models only for Id 3 yields one view model.
        /// </summary>
        private IEnumerable<TeilstreckenFolgeViewModel> GetViewModelsVonFließwegen(IEnumerable<ITeilstreckenFolge> fließwege)
        {
            if (FließwegViewModelCollection?.FließwegViewModels == null)
            {
                return Enumerable.Empty<TeilstreckenFolgeViewModel>();
            }

            return fließwege?.Select(teilstreckenFolge =>
                FließwegViewModelCollection.FließwegViewModels.FirstOrDefault(vm => vm.FließwegId == teilstreckenFolge.Id))
                .Where(vm => vm != null) ?? Enumerable.Empty<TeilstreckenFolgeViewModel>();
        }

        /// <summary>
        /// Reverse mapping; view models with no matching flow path in the current result are
        /// dropped, and null input yields an empty sequence.
        /// </summary>
        private IEnumerable<ITeilstreckenFolge> GetFließwegeVonViewModels(IEnumerable<TeilstreckenFolgeViewModel> viewModels)
        {
            return viewModels?.Select(TryGetFließweg).Where(fw => fw != null) ?? Enumerable.Empty<ITeilstreckenFolge>();
        }

        /// <summary>
        /// Returns null when no result is assigned or when no flow path in it has the view model's
        /// FließwegId; the caller filters those nulls out.
        /// </summary>
        private ITeilstreckenFolge TryGetFließweg(TeilstreckenFolgeViewModel viewModel)
        {
            var auslegungsErgebnis = AuslegungsErgebnis;
            if (auslegungsErgebnis == null)
            {
                return null;
            }

            return auslegungsErgebnis.TeilstreckenFolgen.FirstOrDefault(tf => tf.Id == viewModel.FließwegId);
        }

        /// <summary>
        /// Defaults to true; a change only re-syncs the child grid's selection and does not rebuild
        /// the collection.
        /// </summary>
        public static readonly DependencyProperty IstErgebnisUpToDateProperty =
            DependencyProperty.Register("IstErgebnisUpToDate", typeof(bool),
            typeof(FließwegTabelleControl),new PropertyMetadata(true, OnIstErgebnisUpToDateChanged));

        private static void OnIstErgebnisUpToDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var fließwegTabelleControl = (FließwegTabelleControl)d;
            fließwegTabelleControl.UpdateSelectionOfView();
        }

        public bool IstErgebnisUpToDate
        {
            get { return (bool) GetValue(IstErgebnisUpToDateProperty); }
            set { SetValue(IstErgebnisUpToDateProperty, value); }
        }

        public static readonly DependencyProperty IsGridContextMenuEnabledProperty =
            DependencyProperty.Register("IsGridContextMenuEnabled", typeof (bool),
            typeof (FließwegTabelleControl),
            new PropertyMetadata(false, OnIsGridContextMenuEnabledChanged));

        private static void OnIsGridContextMenuEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var fließwegTabelleControl = (FließwegTabelleControl) d;
            fließwegTabelleControl.UpdateSelectionOfView();
        }

        public bool IsGridContextMenuEnabled
        {
            get { return (bool) GetValue(IsGridContextMenuEnabledProperty); }
            set { SetValue(IsGridContextMenuEnabledProperty, value); }
        }

        /// <summary>
        /// Gets or sets the teilstrecken tabellen dependencies.
        /// Die Abhängikeiten für die Teilstreckentabelle.
        /// </summary>
        /// <value>
        /// The teilstrecken tabellen dependencies.
        /// </value>
        public TeilstreckenTabellenDependencies TeilstreckenTabellenDependencies
        {
            get { return (TeilstreckenTabellenDependencies)GetValue(TeilstreckenTabellenDependenciesProperty); }
            set { SetValue(TeilstreckenTabellenDependenciesProperty, value); }
        }

        /// <summary>
        /// Like RaumRepository, has no change callback and is only read when AuslegungsErgebnis
        /// changes.
        /// </summary>
        public static readonly DependencyProperty TeilstreckenTabellenDependenciesProperty =
            DependencyProperty.Register("TeilstreckenTabellenDependencies", typeof (TeilstreckenTabellenDependencies),
            typeof (FließwegTabelleControl), new PropertyMetadata(null));

        #endregion

        #region Construction and Destruction

        public FließwegTabelleControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Members

        public IRaumRepository RaumRepository
        {
            get { return (IRaumRepository) GetValue(RaumRepositoryProperty); }
            set { SetValue(RaumRepositoryProperty, value); }
        }

        #endregion

        /// <summary>
        /// The factory instance returned through the out parameter is not used; only the collection
        /// is kept, and it may be null, which shows the hint label.
        /// </summary>
        private void CreateFließwegViewModelCollection()
        {
            IFließwegViewModelCollectionFactory factory;
            FließwegViewModelCollection = FließwegViewModelCollectionFactory.TryCreateFließwegViewModelCollection(AuslegungsErgebnis,
                TeilstreckenTabellenDependencies, RaumRepository, out factory);
        }

        #region Direct Properties

        /// <summary>
        /// Plain CLR property with change notification, so XAML binds to it through
        /// INotifyPropertyChanged rather than as a dependency property.
        /// </summary>
        public IFließwegViewModelCollection FließwegViewModelCollection
        {
            get { return _fließwegViewModelCollection; }
            set
            {
                _fließwegViewModelCollection = value;
                OnPropertyChanged();
                // HintLabelVisibility is derived from this property, so it must be re-announced
                // whenever the collection is replaced.
                OnPropertyChanged("HintLabelVisibility");
            }
        }

        /// <summary>
        /// Visible exactly while there is no view-model collection, such as before a result is
        /// assigned or after the factory produced none.
        /// </summary>
        public Visibility HintLabelVisibility
        {
            get
            {
                if (FließwegViewModelCollection == null)
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        #endregion

        #region Implements INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
        /// <summary>
        /// Works only once the child template control exists in the visual tree; before that
        /// SingleOrDefault yields null and nothing happens. More than one such child makes
        /// SingleOrDefault throw.
        /// </summary>
        private void UpdateSelectionOfView()
        {
            // Kommunikation nach unten durchreichen (nach oben geht automatisch)
            var childControl = VisualTreeUtils.GetVisualChildrenOfType<FließwegTabelleTemplateBasisControl>(this, true).SingleOrDefault();

            childControl?.UpdateSelectionOfView();
        }

        /// <summary>
        /// Mirrors the dependency property in a field. Setting it here writes the dependency
        /// property through SetCurrentValue, whose callback calls this setter again and stops at
        /// the equality check.
        /// </summary>
        public SelectionMode SelectionMode
        {
            get { return _selectionMode; }
            set
            {
                if (_selectionMode == value)
                {
                    return;
                }

                _selectionMode = value;
                SetCurrentValue(SelectionModeProperty, value);
                OnPropertyChanged();
            }
        }

        public static readonly DependencyProperty SelectionModeProperty =
            DependencyProperty.Register("SelectionMode", typeof(SelectionMode),
            typeof(FließwegTabelleControl), new PropertyMetadata(SelectionMode.Single, propertyChangedCallback:SelectionModePropertyChangedCallback));

        private static void SelectionModePropertyChangedCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var fließwegTabelleControl = (FließwegTabelleControl) dependencyObject;
            // The extra selection column is shown for every mode except Single, matching the
            // default Single mode with the column hidden.
            fließwegTabelleControl.IsSelectionColumnVisible = ((SelectionMode)dependencyPropertyChangedEventArgs.NewValue) != SelectionMode.Single;
            // When the change came from a binding or XAML, this copies the value into the field.
            // The nested SetCurrentValue then writes an equal value, so no further callback fires.
            fließwegTabelleControl.SelectionMode = (SelectionMode)dependencyPropertyChangedEventArgs.NewValue;
        }

        public bool IsSelectionColumnVisible
        {
            get { return _isSelectionColumnVisible; }
            set
            {
                _isSelectionColumnVisible = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Setting this CLR property directly updates only the field and does not write
        /// GridViewNamePostfixProperty; the copy runs only from the dependency property into the
        /// field.
        /// </summary>
        public string GridViewNamePostfix
        {
            get { return _gridViewNamePostfix; }
            set
            {
                if (_gridViewNamePostfix == value)
                {
                    return;
                }

                _gridViewNamePostfix = value;
                OnPropertyChanged();
            }
        }

        public static readonly DependencyProperty GridViewNamePostfixProperty =
            DependencyProperty.Register("GridViewNamePostfix", typeof (string),
            typeof (FließwegTabelleControl), new PropertyMetadata("", propertyChangedCallback: GridViewNamePostfixPropertyChangedCallback));

        private static void GridViewNamePostfixPropertyChangedCallback(DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var fließwegTabelleControl = (FließwegTabelleControl) dependencyObject;
            // Copies each new dependency property value into the field, which raises
            // PropertyChanged for bindings on the CLR property.
            fließwegTabelleControl.GridViewNamePostfix = (string) dependencyPropertyChangedEventArgs.NewValue;
        }



        public static readonly DependencyProperty IsFilteringAllowedProperty = DependencyProperty.Register("IsFilteringAllowed", typeof(bool), typeof(FließwegTabelleControl), new PropertyMetadata(false));

        /// <summary>
        /// Backed only by a field; the setter raises PropertyChanged only when the value actually
        /// changes.
        /// </summary>
        public bool IsFilteringAllowed
        {
            get
            {
                return _isFilteringAllowed;
            }

            set
            {
                if (_isFilteringAllowed == value)
                {
                    return;
                }

                _isFilteringAllowed = value;
                OnPropertyChanged();
            }
        }
    }
}
