/*
 * Runs one quick fix of a message row: it first calls back so that the view can select the row
 * the fix belongs to, and then executes the fix.
 */
using System;
using System.Windows.Input;
using Talrovel.Common.QuickFixes;
using Talrovel.Messages.Contracts;

namespace Talrovel.Common.WpfTelerik.Controls.Messages.ViewModels
{
    public class QuickFixExecutor : ICommand
    {
        private readonly Action<IQuickFix> _prepareExecution;

        public QuickFixExecutor(IQuickFix quickFix, IMessage message, Action<IQuickFix> prepareExecution)
        {
            QuickFix = quickFix;
            Message = message;
            _prepareExecution = prepareExecution;
        }

        public IQuickFix QuickFix { get; }

        public IMessage Message { get; }

        public string Text => QuickFix.Text;

        public event EventHandler CanExecuteChanged
        {
            add => QuickFix.CanExecuteChanged += value;
            remove => QuickFix.CanExecuteChanged -= value;
        }

        public bool CanExecute(object parameter) => QuickFix.CanExecute(parameter);

        public void Execute(object parameter)
        {
            _prepareExecution?.Invoke(QuickFix);
            QuickFix.Execute(parameter);
        }
    }
}
