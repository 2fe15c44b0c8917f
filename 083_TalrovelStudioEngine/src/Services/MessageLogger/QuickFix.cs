/*
 * A named action that can be attached to a Message and bound as a WPF command. Execute runs the
 * stored Action when one is set, and CanExecute returns true for every parameter. Delete removes
 * this fix from its Message, so Message must be assigned first or the call throws. This class only
 * stores the DeletesMessage and DeletesQuickFix flags and never reads them.
 */
namespace Talrovel.Studio.Engine.Services.MessageLogger
{
	using System;
	using System.ComponentModel;
	using System.Windows.Input;

	public class QuickFix : IQuickFix, ICommand
	{
		private Action _action;
		private bool _deletesMessage;
		private bool _deletesQuickFix;
		private string _description;
		private Message _message;
		private string _text;
		public event EventHandler CanExecuteChanged;

		public Action Action
		{
			get { return _action; }
			set { _action = value; }
		}

		public bool DeletesMessage
		{
			get { return _deletesMessage; }
			set { _deletesMessage = value; }
		}

		public bool DeletesQuickFix
		{
			get { return _deletesQuickFix; }
			set { _deletesQuickFix = value; }
		}

		public string Description
		{
			get { return _description; }
			set { _description = value; }
		}

		public Message Message
		{
			get { return _message; }
			set { _message = value; }
		}

		public string Text
		{
			get { return _text; }
			set { _text = value; }
		}

		public QuickFix(string text, string description, Action action)
		{
			Action = action;
			Text = text;
			Description = description;
		}

		public virtual bool CanExecute(object parameter)
		{
			return true;
		}

		public virtual void Execute(object parameter)
		{
			if (Action != null)
				Action();
		}

		public void Delete()
		{
			Message.RemoveQuickFix(this);
		}
	}
}
