/*
 * Keeps the application's list of messages and reports how many there are at each level. Every
 * add, remove and clear runs through IUiDispatcher.Invoke, so the observable collection is changed
 * on the UI thread. Added messages get ascending numbers, and the service subscribes to each
 * message's Deleted event so that Message.Delete removes it from the list. Any change to the list
 * raises MessageListChanged and property notifications for the three count properties.
 */
namespace Talrovel.Studio.Engine.Services.MessageLogger
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using Talrovel.Common.UiServices;

	internal class MessageLoggerService : INotifyPropertyChanged, IMessageLoggerService
	{
		private readonly ObservableCollection<Message> _messages;
		/// <summary>
		/// Starts at 1 and is never reset, so after three adds and a Clear the next message gets
		/// number 4.
		/// </summary>
		private int _MessageCounter = 1;
		private readonly IUiDispatcher _UiDispatcher;

		public event EventHandler MessageAdded;
		public event EventHandler MessageListChanged;

		public int ErrorMessageCount
		{
			get { return GetMessageCount(MessageLevel.Error); }
		}

		public int InformationMessageCount
		{
			get { return GetMessageCount(MessageLevel.Information); }
		}

		public IEnumerable<Message> Messages
		{
			get { return _messages; }
		}

		public int WarningMessageCount
		{
			get { return GetMessageCount(MessageLevel.Warning); }
		}

		public void Add(string text)
		{
			var message = new Message { Text = text };
			Add(message);
		}

		public void Add(Message message)
		{
			// Numbering happens inside the dispatched call, so numbers follow the order in which
			// the adds run on the UI thread.
			_UiDispatcher.Invoke(() =>
			{
				message.Nummer = _MessageCounter;
				_MessageCounter++;
				_internalAdd(message);
			});
		}

		public void Add(IEnumerable<Message> messages)
		{
			foreach (var message in messages)
				Add(message);
		}

		public void Clear()
		{
			_UiDispatcher.Invoke(() => _messages.Clear());
		}

		public MessageLoggerService(IUiDispatcher uiDispatcher)
		{
			_UiDispatcher = uiDispatcher;
			_messages = new ObservableCollection<Message>();
			_messages.CollectionChanged += _messages_CollectionChanged;
		}

		/// <summary>
		/// Fires for adds, removes and clears alike, so bound count displays stay current.
		/// </summary>
		private void _messages_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (null != MessageListChanged)
				MessageListChanged(this, EventArgs.Empty);
			RefreshProperties();
		}

		public void Remove(Message message)
		{
			_UiDispatcher.Invoke(() =>
			{
				_messages.Remove(message);

				message.Deleted -= message_Deleted;
				RefreshProperties();
			});
		}

		/// <summary>
		/// Scans the whole list on each call; each count property costs one pass.
		/// </summary>
		protected int GetMessageCount(MessageLevel level)
		{
			int count = 0;
			foreach (Message message in _messages)
				if (message.Level == level)
					count++;

			return count;
		}

		protected void OnPropertyChanged(string name)
		{
			if (null != PropertyChanged)
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}

		private void RefreshProperties()
		{
			OnPropertyChanged("ErrorMessageCount");
			OnPropertyChanged("InformationMessageCount");
			OnPropertyChanged("WarningMessageCount");
		}

		private void _internalAdd(Message message)
		{
			_messages.Add(message);

			message.Deleted += message_Deleted;

			// The sender of MessageAdded is the new message, not this service.
			if (null != MessageAdded)
				MessageAdded(message, EventArgs.Empty);
			RefreshProperties();
		}

		/// <summary>
		/// Reached when a message's Delete raises Deleted; Remove unsubscribes this handler again.
		/// </summary>
		private void message_Deleted(object sender, EventArgs e)
		{
			Remove((Message)sender);
		}

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion
	}
}
