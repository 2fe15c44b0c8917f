/*
 * Shows several message collections as one: enumerating it yields the messages of each added
 * collection in the order the collections were added. A change in an added collection that
 * reports its changes is passed on as this collection's CollectionChanged; adding collections or
 * clearing the list is reported as a Reset.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Talrovel.Messages.Contracts;

namespace Talrovel.Common.UiServices.Messages
{
  public class CompositeMessageCollection : IEnumerable<IMessage>, INotifyCollectionChanged
  {
    private readonly List<IEnumerable<IMessage>> _messageCollections = new List<IEnumerable<IMessage>>();

    public event NotifyCollectionChangedEventHandler CollectionChanged;

    public void AddMessageCollection(IEnumerable<IMessage> messageCollection)
    {
      _messageCollections.Add(messageCollection);

      if (messageCollection is INotifyCollectionChanged notifyingCollection)
      {
        notifyingCollection.CollectionChanged += MessageCollectionChanged;
      }

      CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }

    /// <summary>
    /// True when <paramref name="messageCollection"/> itself was added, not when it holds the same
    /// messages.
    /// </summary>
    public bool Contains(IEnumerable<IMessage> messageCollection)
    {
      return _messageCollections.Contains(messageCollection);
    }

    public void Clear()
    {
      foreach (var notifyingCollection in _messageCollections.OfType<INotifyCollectionChanged>())
      {
        notifyingCollection.CollectionChanged -= MessageCollectionChanged;
      }

      _messageCollections.Clear();

      CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }

    public IEnumerator<IMessage> GetEnumerator()
    {
      return _messageCollections.SelectMany(messageCollection => messageCollection).GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    private void MessageCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      CollectionChanged?.Invoke(this, e);
    }
  }
}
