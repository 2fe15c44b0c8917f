/*
 * The command of a toolbar entry whose control is not registered: it tells the user that the
 * function named by the parameter is not available.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace Talrovel.Common.WPF.ToolBars.Views.Commands
{
    public class ToolBarControlNotAvailableCommand : ICommand
    {
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter)
        {
            MessageBox.Show($"Die Funktion '{parameter}' ist nicht verfügbar!");
        }
    }
}
