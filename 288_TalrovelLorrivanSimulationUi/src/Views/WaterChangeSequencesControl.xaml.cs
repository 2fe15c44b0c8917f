/*
 * Builds one grid row view model per flushing step by pairing each step result with the dictionary
 * at the same index, and keeps the grid's selected row and the bound SelectedFlushingStepResult in
 * step in both directions. Replacing FlushingResults rebuilds all rows, so
 * FlushingResultsDictionaries must already hold an array of the same length, or the rebuild
 * throws. An outside change of the selected step result is mapped back to the grid row with the
 * same Number, and picking a row writes that row's step result back out. Whenever
 * AdditionalColumns changes, its entries are inserted into the grid as extra columns bound into
 * each row's DynamicData.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Ui.ViewModels;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Talrovel.Lorrivan.Simulation.Ui.Views
{
    /// <summary>
    /// Interaction logic for WaterChangeSequencesControl.xaml
    /// </summary>
    public partial class WaterChangeSequencesControl : INotifyPropertyChanged
    {
        /// <summary>
        /// There is no change callback here, so replacing only the dictionaries leaves the rows as
        /// they are; the dictionaries are read only when FlushingResults changes.
        /// </summary>
        public static readonly DependencyProperty FlushingResultsDictionariesProperty = DependencyProperty.Register(
                 "FlushingResultsDictionaries",
                 typeof(IReadOnlyDictionary<string, string>[]),
                 typeof(WaterChangeSequencesControl),
                 new FrameworkPropertyMetadata
                 {
                     DefaultValue = Array.Empty<IReadOnlyDictionary<string, string>>(),
                     BindsTwoWayByDefault = false,
                 });

        /// <summary>
        /// Every replacement of the array rebuilds all rows through UpdateView; with both default
        /// empty arrays the lengths match at zero and the grid stays empty.
        /// </summary>
        public static readonly DependencyProperty FlushingResultsProperty = DependencyProperty.Register(
                "FlushingResults",
                typeof(IFlushingStepResult[]),
                typeof(WaterChangeSequencesControl),
                new FrameworkPropertyMetadata
                {
                    DefaultValue = Array.Empty<IFlushingStepResult>(),
                    BindsTwoWayByDefault = false,
                    PropertyChangedCallback = new PropertyChangedCallback(OnFlushingResultsChanged)
                });

        /// <summary>
        /// Two-way by default, so a row picked in the grid flows back to whatever source this
        /// property is bound to.
        /// </summary>
        public static readonly DependencyProperty SelectedFlushingResultProperty = DependencyProperty.Register(
                  "SelectedFlushingStepResult",
                  typeof(IFlushingStepResult),
                  typeof(WaterChangeSequencesControl),
                  new FrameworkPropertyMetadata
                  {
                      DefaultValue = null,
                      BindsTwoWayByDefault = true,
                      PropertyChangedCallback = new PropertyChangedCallback(OnSelectedFlushingResultChanged)
                  });

        /// <summary>
        /// There is no default value, so the property stays null until it is set; AddColumns
        /// returns early in that case.
        /// </summary>
        public static readonly DependencyProperty AdditionalColumnsProperty = DependencyProperty.Register(
                 "AdditionalColumns",
                 typeof(AdditionalColumnInfo[]),
                 typeof(WaterChangeSequencesControl),
                 new FrameworkPropertyMetadata
                     {
                         BindsTwoWayByDefault = false,
                         PropertyChangedCallback = new PropertyChangedCallback(AdditionColumnsChanged)
                     });

        public WaterChangeSequencesControl()
        {
            InitializeComponent();
        }

        public IReadOnlyDictionary<string, string>[] FlushingResultsDictionaries
        {
            get => (IReadOnlyDictionary<string, string>[])GetValue(FlushingResultsDictionariesProperty);
            set => SetValue(FlushingResultsDictionariesProperty, value);
        }

        private static void OnFlushingResultsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (WaterChangeSequencesControl)d;
            control.UpdateView();
        }

        public IFlushingStepResult[] FlushingResults
        {
            get => (IFlushingStepResult[])GetValue(FlushingResultsProperty);
            set => SetValue(FlushingResultsProperty, value);
        }

        private static void OnSelectedFlushingResultChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (WaterChangeSequencesControl)d;
            control.UpdateSelectionOfView();
        }

        public IFlushingStepResult SelectedFlushingStepResult
        {
            get => (IFlushingStepResult)GetValue(SelectedFlushingResultProperty);
            set => SetValue(SelectedFlushingResultProperty, value);
        }

        private void UpdateView()
        {
            // Results are paired with dictionaries by index. For example, 3 results and 2
            // dictionaries throw, and so do results that arrive while the dictionaries still hold
            // the empty default.
            if (FlushingResults.Length != FlushingResultsDictionaries.Length)
            {
                throw new InvalidOperationException("Bitte sicherstellen, dass 'FlushingResultsDictionaries' vor 'FlushingResults' initialisiert wird.");
            }

            // The counter walks in step with the foreach, so the n-th result gets the n-th
            // dictionary.
            var i = 0;
            var viewModels = new List<FlushingResultViewModel>();
            foreach (var result in FlushingResults)
            {
                var dictionary = FlushingResultsDictionaries[i];

                var viewModel = new FlushingResultViewModel(result, dictionary);
                viewModels.Add(viewModel);
                i++;
            }

            // Each rebuild creates a new array, which never equals the previous one, so the setter
            // always continues past its equality check.
            FlushingResultViewModels = viewModels.ToArray();
        }

        public IEnumerable<FlushingResultViewModel> FlushingResultViewModels
        {
            get => _flushingResultViewModels;
            set
            {
                if (Equals(value, _flushingResultViewModels))
                {
                    return;
                }
                // The selection is captured before the row list is replaced, so the same step
                // result can be looked up among the new rows.
                var oldSelected = SelectedFlushingStepResult;
                _flushingResultViewModels = value;
                OnPropertyChanged();

                // The match is by reference on the step result. If that instance is not among the
                // new results, the selection becomes null, and the setter then also clears
                // SelectedFlushingStepResult.
                SelectedFlushingResultViewModel = oldSelected != null ? _flushingResultViewModels?.FirstOrDefault(vm => vm.FlushingStepResult == oldSelected) : null;
                // ShowControlContent is computed from the row list and has no setter of its own,
                // so it needs this explicit notification.
                OnPropertyChanged(nameof(ShowControlContent));
            }
        }

        public bool ShowControlContent => _flushingResultViewModels?.Any() == true;

        public FlushingResultViewModel SelectedFlushingResultViewModel
        {
            get => _selectedFlushingResultViewModel;
            set
            {
                // A different view model with the same Number counts as no change. This ends the
                // loop in which the setter writes SelectedFlushingStepResult, whose callback comes
                // back here through UpdateSelectionOfView.
                if (Equals(value, _selectedFlushingResultViewModel) || value?.Number == _selectedFlushingResultViewModel?.Number)
                {
                    return;
                }
                _selectedFlushingResultViewModel = value;
                OnPropertyChanged();
                // Writing the dependency property fires OnSelectedFlushingResultChanged. Its
                // lookup finds a row with the same Number, so the guard above returns without a
                // second round.
                SelectedFlushingStepResult = _selectedFlushingResultViewModel?.FlushingStepResult;
            }
        }

        private void UpdateSelectionOfView()
        {
            if (SelectedFlushingStepResult != null)
            {
                // Rows are found by Number among the grid's current items, not by reference. If no
                // row has that Number, the selection is cleared to null.
                SelectedFlushingResultViewModel = FlushingResultsGridView.Items.Cast<FlushingResultViewModel>().FirstOrDefault(vm => vm.Number == SelectedFlushingStepResult.Number);
            }
            else
            {
                SelectedFlushingResultViewModel = null;
            }
        }

        public AdditionalColumnInfo[] AdditionalColumns
        {
            get => (AdditionalColumnInfo[])GetValue(AdditionalColumnsProperty);
            set => SetValue(AdditionalColumnsProperty, value);
        }

        private static void AdditionColumnsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (WaterChangeSequencesControl?)d;
            control?.AddColumns();
        }

        private void AddColumns()
        {
            foreach (var oldCol in _addedColumns){
                FlushingResultsGridView.Columns.Remove(oldCol);
            }
            _addedColumns.Clear();

            if (AdditionalColumns == null){
                return;
            }

            // Each entry is inserted in array order, so a later Position is counted against the
            // columns already inserted before it.
            foreach (var addCol in AdditionalColumns){
                AddColumn(addCol);
            }
        }

        private void AddColumn(AdditionalColumnInfo columnInfo)
        {
            // For example, a Key of Temp gives the path DynamicData[Temp], an indexer binding on
            // the row view model; sorting uses the same path.
            var bindValue = "DynamicData[" + columnInfo.Key + "]";
            var newColumn = new GridViewDataColumn
            {
                Header = columnInfo.Header,
                DataMemberBinding = new System.Windows.Data.Binding(bindValue),
                TextAlignment = TextAlignment.Left,
                SortMemberPath = bindValue,
            };

            // This panel replaces the plain text header set above. The tooltip shows the header
            // text, and a second label with "-" sits under the name.
            var header = new StackPanel()
            {
                ToolTip = columnInfo.Header
            };
            
            header.Children.Add(new Telerik.Windows.Controls.Label() { Content = columnInfo.Header, HorizontalAlignment = HorizontalAlignment.Center, Margin = new Thickness(0, 0, 0, 2) });
            header.Children.Add(new Telerik.Windows.Controls.Label() { Content = "-", HorizontalAlignment = HorizontalAlignment.Center, Margin = new Thickness(0, 0, 0, 2) });
            newColumn.Header = header;
            // Position is an index into the whole column list, which starts with the two XAML
            // columns. For example, Position 1 places the new column between Volumen and Dauer.
            FlushingResultsGridView.Columns.Insert(columnInfo.Position, newColumn);
            _addedColumns.Add(newColumn);
        }

        public event PropertyChangedEventHandler? PropertyChanged;
        private IEnumerable<FlushingResultViewModel>? _flushingResultViewModels;
        private FlushingResultViewModel? _selectedFlushingResultViewModel;
        private readonly List<GridViewDataColumn> _addedColumns = new List<GridViewDataColumn>();

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so setters can call this without
        /// an argument.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
