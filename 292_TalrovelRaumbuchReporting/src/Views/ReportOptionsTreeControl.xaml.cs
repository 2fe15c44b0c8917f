/*
 * Turns a sequence of PrintVariable items into view models for the radTreeView in its XAML.
 * ItemsSource and IsCheckingEnabled share one change callback, so changing either rebuilds the
 * list. The rebuild keeps only visible variables, wraps each with the current checking flag, then
 * makes the tree binding re-read the list. It has to do this because PrintVariableViewModels
 * raises no change notification.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Talrovel.Printing.Contracts;
using Talrovel.Raumbuch.Reporting.ViewModels;
using Telerik.Windows.Controls;

namespace Talrovel.Raumbuch.Reporting.Views {
    public partial class ReportOptionsTreeControl {
        /// <summary>
        /// The default is an empty list, so the rebuild runs without a value being set.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            "ItemsSource",
            typeof(IEnumerable<PrintVariable>),
            typeof(ReportOptionsTreeControl),
            new PropertyMetadata(new List<PrintVariable>(), PropertyChangedCallback));

        public IEnumerable<PrintVariable> ItemsSource {
            get { return (IEnumerable<PrintVariable>)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// Changing this flag also rebuilds the view models, so each new wrapper gets the current
        /// value.
        /// </summary>
        public static readonly DependencyProperty IsCheckingEnabledProperty = DependencyProperty.Register(
            "IsCheckingEnabled",
            typeof(bool),
            typeof(ReportOptionsTreeControl),
            new PropertyMetadata(false, PropertyChangedCallback));

        public bool IsCheckingEnabled {
            get { return (bool)GetValue(IsCheckingEnabledProperty); }
            set { SetValue(IsCheckingEnabledProperty, value); }
        }

        /// <summary>
        /// Plain property without notification; the tree only sees a new value through the explicit
        /// UpdateTarget in SetPrintVariableViewModels.
        /// </summary>
        public IEnumerable<PrintVariableViewModel> PrintVariableViewModels { get;  set; }

        public ReportOptionsTreeControl() {
            InitializeComponent();
        }

        private void OnSelectionChanged() {
        }

        private static void PropertyChangedCallback(
            DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var reportOptionsTreeControl = (ReportOptionsTreeControl)dependencyObject;
            reportOptionsTreeControl.SetPrintVariableViewModels();
        }

        private void SetPrintVariableViewModels() {
            // The query is deferred, so every enumeration by the tree creates fresh view models
            // from the current ItemsSource.
            PrintVariableViewModels = ItemsSource.Where(printVariable => printVariable.IsVisible).Select(printVariable => new PrintVariableViewModel(OnSelectionChanged, IsCheckingEnabled) { PrintVariable = printVariable });
            // The null-conditional skips the refresh when the tree's ItemsSource has no binding.
            radTreeView.GetBindingExpression(System.Windows.Controls.ItemsControl.ItemsSourceProperty)?.UpdateTarget();
        }
    }
}
