/*
 * Wraps print variables in a tree of check-box view models. Children are built lazily from the
 * visible child variables and share the parent's callback and enable flag. Checking a node checks
 * all its ancestors and pushes its state down to its enabled descendants, while unchecking only
 * cascades downward. A counter shared by all instances makes the change callback run once, after
 * the outermost IsChecked set in a cascade finishes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Printing.Contracts;

namespace Talrovel.Raumbuch.Reporting.ViewModels
{
    public sealed class PrintVariableViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Static, so it is shared across every tree. It counts the IsChecked setters currently
        /// running, and the callback fires only when it returns to 0.
        /// </summary>
        private static int _isChangingIsCheckedCount;
        private readonly Action _isCheckedChanged;
        /// <summary>
        /// Extra gate ANDed into IsEnabled; children inherit it, so false keeps cascades out of the
        /// whole subtree.
        /// </summary>
        private readonly bool _isCheckingEnabled;
        private List<PrintVariableViewModel> _childVariables;
        private PrintVariableViewModel _parent;
 
        public PrintVariableViewModel(Action isCheckedChanged, bool isCheckingEnabled)
        {
            _isCheckedChanged = isCheckedChanged;
            _isCheckingEnabled = isCheckingEnabled;
        }

        public string Description
        {
            get { return PrintVariable != null ? PrintVariable.Description : string.Empty; }
        }

        public bool IsChecked
        {
            get
            {
                var printVariable = PrintVariable;
                return printVariable != null && printVariable.IsChecked;
            }
            set
            {
                // Unchanged values return early, before the counter or the callback are touched.
                if (PrintVariable != null && value == PrintVariable.IsChecked) { return; }
                _isChangingIsCheckedCount++;
                try
                {
                    if (PrintVariable != null)
                    {
                        PrintVariable.IsChecked = value;
                    }
                    // Reads back the stored value. Without a PrintVariable this is false, so the
                    // children are then unchecked whatever value was set.
                    if (IsChecked)
                    {
                        if (_parent != null)
                        {
                            // Only checking propagates upward; unchecking a node leaves its parent
                            // checked.
                            _parent.MakeSureIsChecked();
                        }
                    }
                    if (PrintVariableViewModels != null)
                        foreach (var pvvM in PrintVariableViewModels.Where(pvvM => pvvM.IsEnabled))
                        {
                            // Disabled children keep their state. E.g. checking a parent with
                            // three enabled children raises the counter to 2 inside each child's
                            // set and back to 1, so only the parent's exit at 0 runs the callback,
                            // once.
                            pvvM.IsChecked = IsChecked;
                        }
                    OnPropertyChanged();
                }
                finally
                {
                    _isChangingIsCheckedCount--;
                }
                if (_isChangingIsCheckedCount == 0)
                {
                    _isCheckedChanged();
                }
            }
        }

        public bool IsEnabled
        {
            get {
                var printVariable = PrintVariable;
                return printVariable != null && printVariable.IsEnabled && _isCheckingEnabled;
            }
            set
            {
                if (PrintVariable != null && value == PrintVariable.IsEnabled) { return; }
                // Writes only the model flag; _isCheckingEnabled stays as it was, so IsEnabled may
                // still read false.
                if (PrintVariable != null) { PrintVariable.IsEnabled = value; }
                OnPropertyChanged();
            }
        }

        public bool IsVisible
        {
            get {
                var printVariable = PrintVariable;
                return printVariable != null && printVariable.IsVisible;
            }
            set
            {
                if (PrintVariable != null && PrintVariable.IsVisible == value) { return; }
                if (PrintVariable != null) { PrintVariable.IsVisible = value; }
                OnPropertyChanged();
            }
        }

        public string Name
        {
            get { return PrintVariable != null ? PrintVariable.Name : string.Empty; }
        }

        public PrintVariable PrintVariable { get; set; }

        public IEnumerable<PrintVariableViewModel> PrintVariableViewModels
        {
            get
            {
                // Built once and cached; later changes to PrintVariable or its child list are not
                // reflected.
                if (_childVariables != null) return _childVariables;
                _childVariables = new List<PrintVariableViewModel>();
                if (PrintVariable == null) return _childVariables;
                foreach (var printVariable in PrintVariable.ChildVariables)
                {
                    // Invisible children get no view model, so cascaded checks never reach them.
                    if (!printVariable.IsVisible)
                    {
                        continue;
                    }
                    _childVariables.Add(new PrintVariableViewModel(_isCheckedChanged, _isCheckingEnabled)
                                        {
                                            PrintVariable = printVariable,
                                            _parent = this
                                        });
                }
                return _childVariables;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Sets the model directly instead of going through the IsChecked setter, so siblings and
        /// descendants are not cascaded and the counter and callback are untouched. It then walks
        /// on up to the root.
        /// </summary>
        private void MakeSureIsChecked()
        {
            if (!IsChecked)
            {
                if (PrintVariable != null)
                {
                    PrintVariable.IsChecked = true;
                }
                OnPropertyChanged("IsChecked");
            }
            if (_parent != null)
            {
                _parent.MakeSureIsChecked();
            }
        }
    }
}
