/*
 * Wraps a PrintVariable as a node in a checkable tree: checking passes down to enabled children
 * and up to every ancestor. Child nodes are built lazily from visible child variables and share
 * the owner's callback and enabled flag. A static counter tracks nested IsChecked setters so the
 * callback runs once, after the outermost change has finished.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Printing.Contracts;

namespace Talrovel.Core.KTS.Report.UI.ViewModels;

public sealed class PrintVariableViewModel : INotifyPropertyChanged
{
    /// <summary>
    /// Static, so it is shared by every instance in every tree, and it counts IsChecked setters
    /// currently on the call stack.
    /// </summary>
    private static int _isChangingIsCheckedCount;
    private readonly Action _isCheckedChanged;
    private readonly bool _isCheckingEnabled;
    private List<PrintVariableViewModel>? _childVariables;
    private PrintVariableViewModel? _parent;

    public PrintVariableViewModel(Action isCheckedChanged, bool isCheckingEnabled)
    {
        _isCheckedChanged = isCheckedChanged;
        _isCheckingEnabled = isCheckingEnabled;
    }

    public string Description => PrintVariable?.Description ?? string.Empty;

    public bool IsChecked
    {
        get => PrintVariable.IsChecked;
        set
        {
            if (PrintVariable != null && value == PrintVariable.IsChecked) 
                return;
            
            try
            {
                _isChangingIsCheckedCount++;
                if (PrintVariable != null)
                    PrintVariable.IsChecked = value;

                // Reads back the value just stored on the variable.
                if (IsChecked)
                {
                    // Checking a node forces all of its ancestors checked; unchecking leaves the
                    // ancestors as they are.
                    _parent?.MakeSureIsChecked();
                }

                if (PrintVariableViewModels != null)
                {
                    // Disabled children keep their state, and each child's setter recurses into
                    // its own children and raises the shared counter.
                    foreach (var pvvM in PrintVariableViewModels.Where(pvvM => pvvM.IsEnabled))
                    {
                        pvvM.IsChecked = IsChecked;
                    }
                }
                OnPropertyChanged();
            }
            finally
            {
                _isChangingIsCheckedCount--;
            }

            // Only the outermost setter sees zero, so checking a parent with three enabled
            // children calls the callback once, not four times.
            if(_isChangingIsCheckedCount==0)
                _isCheckedChanged();
        }
    }

    public bool IsEnabled
    {
        // When checking is disabled for the tree, every node reports false, whatever the variable
        // says.
        get => PrintVariable.IsEnabled && _isCheckingEnabled;
        set
        {
            if (PrintVariable != null && value == PrintVariable.IsEnabled) return;
            if (PrintVariable != null) PrintVariable.IsEnabled = value;
            OnPropertyChanged();
        }
    }

    public bool IsVisible
    {
        get => PrintVariable.IsVisible;
        set
        {
            if (PrintVariable != null && PrintVariable.IsVisible == value) 
                return;

            if (PrintVariable != null) 
                PrintVariable.IsVisible = value;
            OnPropertyChanged();
        }
    }

    public string Name => PrintVariable?.Name ?? string.Empty;
    public PrintVariable? PrintVariable { get; set; }

    public IEnumerable<PrintVariableViewModel>? PrintVariableViewModels
    {
        get
        {
            // Built once and cached, so later changes to the child variables or their visibility
            // are not picked up.
            if (_childVariables != null) return _childVariables;
            _childVariables = [];

            if (PrintVariable == null) return _childVariables;
            foreach (var printVariable in PrintVariable.ChildVariables)
            {
                if(printVariable.IsVisible)
                {
                    _childVariables.Add(new PrintVariableViewModel(_isCheckedChanged, _isCheckingEnabled)
                        { PrintVariable = printVariable, _parent = this });
                }
            }

            return _childVariables;
        }
    }

    /// <summary>
    /// Sets the stored value directly instead of using the IsChecked setter, so siblings and
    /// children are not cascaded. The outer setter's counter triggers the callback. The walk
    /// continues up to the root even when this node is already checked.
    /// </summary>
    private void MakeSureIsChecked()
    {
        if (!IsChecked)
        {
            if(PrintVariable != null)
                PrintVariable.IsChecked = true;
            OnPropertyChanged("IsChecked");
        }

        _parent?.MakeSureIsChecked();
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    private void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
