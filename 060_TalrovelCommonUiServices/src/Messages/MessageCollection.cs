/*
 * Keeps a list of messages, newest first, that is always changed on the WPF application dispatcher
 * and reports each change as a CollectionChanged event. Each message is stamped with the current
 * block id, a chain of ";"-terminated segments that nested logging blocks build up, and the block
 * queries filter on that prefix. CreateLoggingBlock and CreateReadOnlyMessageCollectionBlock both
 * return disposables that restore the previous block id or logging flag, so they must be disposed
 * in reverse order of creation. While logging is disabled, adds and clears are dropped, not
 * queued.
 */
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Threading;

namespace Talrovel.Common.UiServices.Messages
{
  public class MessageCollection : IMessageCollection, INotifyCollectionChanged, INotifyPropertyChanged
  {
    /// <summary>
    /// Null when no WPF Application exists; InvokeDispatcher then runs each action inline on the
    /// calling thread.
    /// </summary>
    private readonly Dispatcher _currentDispatcher;
    /// <summary>
    /// Not readonly because InternalAdd(IEnumerable) replaces it with a new collection, and the
    /// change handler moves to each replacement.
    /// </summary>
    private ObservableCollection<IMessage> _observableMessages = new ObservableCollection<IMessage>();

    /// <summary>
    /// Read by InternalAdd and both Clear paths; only MessageLoggingDisabledBlock sets it.
    /// </summary>
    public bool IsLoggingEnabled { get; internal set; } = true;
    public event NotifyCollectionChangedEventHandler CollectionChanged;
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Starts empty, and each nested block appends "id;", e.g. "" then "Import;" then
    /// "Import;Row;".
    /// </summary>
    public string CurrentMessageBlockId { get; internal set; }

    public MessageCollection()
    {
      _currentDispatcher = Application.Current?.Dispatcher;
      CurrentMessageBlockId = string.Empty;
      _observableMessages.CollectionChanged += ObservableMessagesCollectionChanged;
    }

    public virtual IMessage Add(IMessage message, bool adjustMessageBlockId = true)
    {
      // The id is read on the calling thread at call time, before the dispatch. Only concrete
      // Message instances carry a block id, so other IMessage types never match the block queries.
      if (adjustMessageBlockId && message is Message messageObject)
      {
        messageObject.MessageBlockId = CurrentMessageBlockId;
      }

      InvokeDispatcher(() =>
      {
        InternalAdd(message);
      });

      return message;
    }

    public void AddRange(IEnumerable<IMessage> messages, bool adjustMessageBlockIds)
    {
      // Turned into an array once, so the sequence is enumerated only once for both stamping and
      // adding.
      IMessage[] messagesArray = messages as IMessage[] ?? messages.ToArray();

      if (adjustMessageBlockIds)
      {
        foreach (IMessage message in messagesArray)
        {
          if (message is Message messageObject)
          {
            messageObject.MessageBlockId = CurrentMessageBlockId;
          }
        }
      }

      InvokeDispatcher(() =>
      {
        InternalAdd(messagesArray);
      });
    }

    public void Clear()
    {
      if (IsLoggingEnabled)
      {
        InvokeDispatcher(() =>
        {
          _observableMessages.Clear();
        });
      }
    }

    public IDisposable CreateLoggingBlock(string messageBlockId, bool clearOnlyMessagesOfThisBlock = false)
    {
      // Must run before the id is extended, so the block remembers the id it restores on dispose.
      var loggerBlock = new MessageLoggerBlock(this);
      CurrentMessageBlockId += messageBlockId + ";";
      // Removes earlier messages stamped with this segment, for example from a previous run of the
      // same block.
      Clear(messageBlockId + ";", clearOnlyMessagesOfThisBlock);
      return loggerBlock;
    }

    public IDisposable CreateReadOnlyMessageCollectionBlock()
    {
      return new MessageLoggingDisabledBlock(this);
    }

    public IEnumerator<IMessage> GetEnumerator()
    {
      return _observableMessages.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    /// <summary>
    /// Messages are inserted at index 0, so FirstOrDefault finds the newest Fatal message whose
    /// block id starts with the current one, nested blocks included.
    /// </summary>
    public IMessage GetLastFatalErrorMessageOfCurrentService()
    {
      return _observableMessages.FirstOrDefault(message => message.Level == MessageLevel.FatalError && message is Message message2 && message2.MessageBlockId.StartsWith(CurrentMessageBlockId));
    }

    public IEnumerable<IMessage> GetMessagesOfCurrentLoggingBlock()
    {
      // Prefix match: with current id "A;" it returns messages stamped "A;" and "A;B;" but not
      // "C;". The query is lazy and reads CurrentMessageBlockId when it is enumerated.
      return _observableMessages.Where(message => message is Message messageObject && messageObject.MessageBlockId.StartsWith(CurrentMessageBlockId));
    }

    public void Remove(IMessage message)
    {
      InvokeDispatcher(() =>
      {
        InternalRemove(message);
      });
    }

    private void Clear(string messageBlockId, bool clearOnlyMessagesOfThisBlock)
    {
      if (IsLoggingEnabled)
      {
        InvokeDispatcher(() =>
        {
          IMessage[] loremMessagesToDelete;
          // For segment "B;", EndsWith removes messages whose innermost block is B, such as "A;B;"
          // but not "A;B;C;". Contains also removes messages from blocks nested inside B.
          if (clearOnlyMessagesOfThisBlock)
          {
            loremMessagesToDelete = _observableMessages.Where(message => message is Message messageObject && (";" + messageObject.MessageBlockId).EndsWith(";" + messageBlockId)).ToArray();
          }
          else
          {
            loremMessagesToDelete = _observableMessages.Where(message => message is Message messageObject && (";" + messageObject.MessageBlockId).Contains(";" + messageBlockId)).ToArray();
          }

          if (loremMessagesToDelete.Any())
          {
            FastRemoveMessages(loremMessagesToDelete);
          }
        });
      }
    }

    protected virtual IMessage CreateMessage(Exception exception, string messageId, MessageLevel messageLevel)
    {
      return MessageFactory.CreateMessage(exception, messageId, messageLevel);
    }

    protected virtual void InternalAdd(IMessage message)
    {
      if (IsLoggingEnabled)
      {
        if (message is Message remindLoreMessage)
        {
          remindLoreMessage.Deleted += message_Deleted;
        }

        // Inserting at index 0 keeps the newest message first.
        _observableMessages.Insert(0, message);
      }
    }

    protected virtual void InternalAdd(IEnumerable<IMessage> messages)
    {
      if (IsLoggingEnabled)
      {
        // Reversed so that, placed in front, the last given message comes first, as with
        // one-by-one Add: existing [X] plus [a, b] gives [b, a, X].
        IMessage[] messagesArray = messages.Reverse().ToArray();

        foreach (IMessage message in messagesArray)
        {
          if (message is Message remindLoreMessage)
          {
            remindLoreMessage.Deleted += message_Deleted;
          }
        }

        // The handler moves to the new collection. The constructor raises no per-item events, so
        // one Add event carrying all items is raised below.
        _observableMessages.CollectionChanged -= ObservableMessagesCollectionChanged;
        _observableMessages = new ObservableCollection<IMessage>(messagesArray.Concat(_observableMessages));
        _observableMessages.CollectionChanged += ObservableMessagesCollectionChanged;

        ObservableMessagesCollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, messagesArray));
      }
    }

    protected virtual void InvokeDispatcher(Action action)
    {
      // Invoke is synchronous, so the change is done when the caller gets control back. It runs at
      // DataBind priority.
      if (_currentDispatcher != null && !_currentDispatcher.CheckAccess())
      {
        _currentDispatcher.Invoke(DispatcherPriority.DataBind, action);
      }
      else
      {
        action();
      }
    }

    protected void OnPropertyChanged([CallerMemberName] string name = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }

    private void FastRemoveMessages(IMessage[] messagesToDelete)
    {
      // Detaching the handler stops one Remove event per message, and a single event for the whole
      // batch is raised after it is attached again.
      _observableMessages.CollectionChanged -= ObservableMessagesCollectionChanged;

      foreach (IMessage message in messagesToDelete)
      {
        InternalRemove(message);
      }

      _observableMessages.CollectionChanged += ObservableMessagesCollectionChanged;

      ObservableMessagesCollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, messagesToDelete));
    }

    private void InternalRemove(IMessage message)
    {
      // message_Deleted passes sender as IMessage, which is null when the sender is not an
      // IMessage.
      if (message == null)
      {
        return;
      }

      if (message is Message remindLoreMessage)
      {
        // Drops the collection's subscription to the removed message.
        remindLoreMessage.Deleted -= message_Deleted;
      }

      _observableMessages.Remove(message);
    }

    private void message_Deleted(object sender, System.EventArgs e)
    {
      // Raised by a Message when it is deleted. Remove goes through the dispatcher, whatever
      // thread raised the event.
      Remove(sender as IMessage);
    }

    private void ObservableMessagesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      // Checked first to skip a dispatcher round trip when nothing listens, and checked again
      // inside because a listener may unsubscribe in between.
      if (CollectionChanged != null)
      {
        InvokeDispatcher(() =>
        {
          CollectionChanged?.Invoke(this, e);
        });
      }
    }

    /// <summary>
    /// Disposing restores the block id captured at creation, which removes the segment that
    /// CreateLoggingBlock appended.
    /// </summary>
    internal class MessageLoggerBlock : IDisposable
    {
      private readonly MessageCollection _messageCollection;
      private readonly string _oldMessageBlockId;

      public MessageLoggerBlock(MessageCollection messageCollection)
      {
        _messageCollection = messageCollection;
        _oldMessageBlockId = messageCollection.CurrentMessageBlockId;
      }

      public void Dispose()
      {
        _messageCollection.CurrentMessageBlockId = _oldMessageBlockId;
      }
    }

    /// <summary>
    /// Saves the previous flag, so nested disabled blocks put it back correctly when disposed in
    /// reverse order.
    /// </summary>
    internal class MessageLoggingDisabledBlock : IDisposable
    {
      private readonly bool _isLoggingEnabledAlt;
      private readonly MessageCollection _messageCollection;

      public MessageLoggingDisabledBlock(MessageCollection messageCollection)
      {
        _messageCollection = messageCollection;
        _isLoggingEnabledAlt = _messageCollection.IsLoggingEnabled;
        _messageCollection.IsLoggingEnabled = false;
      }

      public void Dispose()
      {
        _messageCollection.IsLoggingEnabled = _isLoggingEnabledAlt;
      }
    }
  }
}
