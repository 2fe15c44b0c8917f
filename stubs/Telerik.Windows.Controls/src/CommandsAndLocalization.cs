// Stand-in for Telerik UI for WPF: its DelegateCommand, the grid's localization manager and the
// routed and selection event arguments that the room-book views handle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Telerik.Windows.Controls
{
    public class DelegateCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;

        public DelegateCommand(Action<object> execute, Predicate<object> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => _canExecute == null || _canExecute(parameter);

        public void Execute(object parameter) => _execute(parameter);

        public void InvalidateCanExecute() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Gives the texts of the controls by key; a derived manager overrides single keys. The stand-in
    /// has no built-in texts, so the default lookup returns null.
    /// </summary>
    public class LocalizationManager
    {
        public static LocalizationManager Manager { get; set; } = new LocalizationManager();

        public virtual string GetStringOverride(string key) => null;

        public string GetString(string key) => GetStringOverride(key);
    }

    public class RadRoutedEventArgs : RoutedEventArgs
    {
        public RadRoutedEventArgs()
        {
        }

        public RadRoutedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
        {
        }
    }

    public class SelectionChangeEventArgs : RadRoutedEventArgs
    {
        public SelectionChangeEventArgs(IList removedItems, IList addedItems)
        {
            RemovedItems = new List<object>(removedItems?.Cast<object>() ?? Enumerable.Empty<object>());
            AddedItems = new List<object>(addedItems?.Cast<object>() ?? Enumerable.Empty<object>());
        }

        // Telerik's lists are generic (IList<object>)
        public List<object> AddedItems { get; }

        public List<object> RemovedItems { get; }
    }
}
