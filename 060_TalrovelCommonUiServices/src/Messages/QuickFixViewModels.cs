/*
 * Defines the command contract for quick fixes and a base class that runs a supplied action and
 * can then delete its message. The repository creates these objects, sets Message, calls
 * IsQuickfixApplicable and then calls SetDefaultFromObject and SetTargetFromObject; subclasses
 * override the applicability and target hooks.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Talrovel.Messages.Services;

namespace Talrovel.Common.UiServices.Messages
{
    public interface IQuickFix : ICommand
    {
        bool DeletesMessage { get; set; }
        string Description { get; set; }
        Action ExecuteAction { get; }
        Message Message { get; set; }
        string Text { get; }
        void Delete();
        void SetTargetFromObject(object obj);
        void SetDefaultFromObject(object obj);
        bool IsQuickfixApplicable(object obj);
        int SortId { get; set; }
        bool IsDefaultQuickFix { get; }
    }

    public class QuickFix : IQuickFix
    {
        public Action ExecuteAction { get; set; }
        public bool DeletesMessage { get; set; }
        public string Description { get; set; }
        public Message Message { get; set; }
        public string Text { get; set; }
        public int SortId { get; set; }
        public bool IsDefaultQuickFix { get; private set; }

        public QuickFix(string text, string description, Action executeAction, bool isDefaultQuickFix = false)
        {
            // Defaults to 1, and the repository sorts ascending, so a fix given 0 appears before
            // the default ones.
            SortId = 1;
            Text = text;
            Description = description;
            ExecuteAction = executeAction;
            IsDefaultQuickFix = isDefaultQuickFix;
        }

        public virtual bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// The action runs first, so if it throws, the message is not deleted.
        /// </summary>
        public virtual void Execute(object parameter)
        {
            ExecuteAction?.Invoke();
            if (DeletesMessage)
                Delete();
        }

        public void Delete()
        {
            this.Message?.Delete();
        }

        public virtual void SetTargetFromObject(object obj)
        {
        }

        /// <summary>
        /// A fix is the default only when an IsDefault attribute's ObjectType equals obj's exact
        /// runtime type. For example, a default for IOException is not a default for
        /// FileNotFoundException, even though the fix is still found for it. Only the first
        /// IsDefault attribute is checked.
        /// </summary>
        public void SetDefaultFromObject(object obj)
        {
            ApplyQuickfixToAttribute applyQuickfixToAttribute = GetType()
                .GetCustomAttributes(typeof(ApplyQuickfixToAttribute), true)
                .OfType<ApplyQuickfixToAttribute>()
                .FirstOrDefault(attribute => attribute.IsDefault);
            IsDefaultQuickFix = applyQuickfixToAttribute != null && obj.GetType() == applyQuickfixToAttribute.ObjectType;
        }
        public virtual bool IsQuickfixApplicable(object obj)
        {
            return true;
        }
    }
}
