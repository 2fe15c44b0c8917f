/*
 * An observable entry in a message list, with text, level, sequence number, target object and
 * click handlers. Property setters raise PropertyChanged, and changes to the quick-fix list are
 * re-raised as this object's own CollectionChanged so views can bind to the message directly.
 * Delete raises only the Deleted event, so whoever holds the message must handle it and remove the
 * message.
 */
namespace Talrovel.Studio.Engine.Services.MessageLogger
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using Talrovel.Studio.Engine.DocumentModel;

	public class Message : INotifyPropertyChanged, INotifyCollectionChanged
	{
		private Action<Message> _clickAction;
		private IDocument _document;
		private Action<Message> _doubleClickAction;

		private bool _IsSelected;
		private MessageLevel _level;
		private readonly ObservableCollection<IQuickFix> _QuickFixes;
		private string _text;
		private object _targetObject;
		private int _Nummer;

		public Action<Message> ClickAction
		{
			get { return _clickAction; }
			// The notification sits outside the if, so PropertyChanged fires even when the same
			// action is assigned again; Document and DoubleClickAction behave the same way.
			set { if (value != _clickAction) _clickAction = value; OnPropertyChanged("ClickAction"); }
		}

		public IDocument Document
		{
			get
			{
				return _document;
			}
			set
			{
				if (value != _document)
					_document = value;
				OnPropertyChanged("Document");
			}
		}

		public Action<Message> DoubleClickAction
		{
			get { return _doubleClickAction; }
			set { if (value != _doubleClickAction) _doubleClickAction = value; OnPropertyChanged("DoubleClickAction"); }
		}

		public bool IsSelected
		{
			get { return _IsSelected; }
			set
			{
				if (_IsSelected != value)
				{
					_IsSelected = value;
					OnPropertyChanged("IsSelected");
				}
			}
		}

		public MessageLevel Level
		{
			get { return _level; }
			set
			{
				if (value != _level)
				{
					_level = value;
					OnPropertyChanged("Level");
				}
			}
		}

		public object TargetObject
		{
			get
			{
				return _targetObject;
			}
			set
			{
				// Objects are compared by reference here, so assigning an equal but separately
				// boxed value still counts as a change.
				if (_targetObject != value)
				{
					_targetObject = value;
					OnPropertyChanged("TargetObject");
				}
			}
		}

		public int Nummer
		{
			get
			{
				return _Nummer;
			}

			set
			{
				if (_Nummer != value)
				{
					_Nummer = value;
					OnPropertyChanged("Nummer");
				}
			}
		}

		/// <summary>
		/// Exposed as IEnumerable so callers change the list only through AddQuickFix and
		/// RemoveQuickFix.
		/// </summary>
		public IEnumerable<IQuickFix> QuickFixes
		{
			get { return _QuickFixes; }
		}

		public string Text
		{
			get { return _text; }
			set
			{
				if (value != _text)
				{
					_text = value;
					OnPropertyChanged("Text");
				}
			}
		}

		public event EventHandler Deleted;

		public event PropertyChangedEventHandler PropertyChanged;

		public event NotifyCollectionChangedEventHandler CollectionChanged;

		public void AddQuickFix(IQuickFix quickFix)
		{
			_QuickFixes.Add(quickFix);
		}

		public void Delete()
		{
			OnDeleted();
		}

		public Message()
		{
			_QuickFixes = new ObservableCollection<IQuickFix>();

			// Handlers of the forwarded event see this Message as sender, not the inner
			// collection.
			this._QuickFixes.CollectionChanged += (s, e) =>
			{
				if (CollectionChanged != null)
					CollectionChanged(this, e);
			};

			Level = MessageLevel.Information;
			// The default click action is the virtual OnMessageClick, which does nothing unless a
			// subclass overrides it.
			ClickAction = OnMessageClick;
		}

		public virtual void OnMessageClick(object sender)
		{
		}

		/// <summary>
		/// Accepts any number of quick fixes; one that is not in the list is skipped without error.
		/// </summary>
		public void RemoveQuickFix(params IQuickFix[] quickFixes)
		{
			foreach (var quickFix in quickFixes)
				_QuickFixes.Remove(quickFix);
		}

		private void OnDeleted()
		{
			if (Deleted != null)
				Deleted(this, EventArgs.Empty);
		}

		protected void OnPropertyChanged(string name)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}
	}
}
