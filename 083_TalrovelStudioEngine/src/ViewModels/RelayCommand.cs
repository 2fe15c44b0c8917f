namespace Talrovel.Studio.Engine.ViewModels
{
    using System;
    using Talrovel.Ui.Wpf.Commands;

    /// <summary>
    /// The command of the dialog view models (DialogViewModel and the dialogs built on it): the
    /// delegate command of Talrovel.Ui.Wpf under the name these view models use.
    /// </summary>
    public class RelayCommand : DelegateCommand
    {
        public RelayCommand(Action execute) : base(execute)
        {
        }

        public RelayCommand(Action execute, Func<bool> canExecute) : base(execute, canExecute)
        {
        }
    }
}
