/*
 * Keeps the ordered lines of a route layout and tracks which one is the leader. The layout owns
 * the only collection that holds them, and every change to it goes through the private
 * CollectionChanged handler, which refreshes each item's LastLine notification and forwards the
 * event. Add, Remove and Clear each end with CheckAndCorrectLeader, so Leader always points at a
 * contained item, or is null when the layout is empty. The constructor and data-contract
 * deserialization share one setup routine that hooks the handler and marks a single leader item.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Talrovel.Core.CadApi.Services.Trace;

[Serializable]
[DataContract(IsReference = true)]
public class TrassenLayout : IEnumerable<TrassenItem>, INotifyCollectionChanged, INotifyPropertyChanged
{
	public event NotifyCollectionChangedEventHandler? CollectionChanged;

	public event PropertyChangedEventHandler? PropertyChanged;

	public event EventHandler? LeaderChanged;

	[DataMember]
	private TrassenItem? _leader;

	[DataMember]
	private ObservableCollection<TrassenItem> _items = new ObservableCollection<TrassenItem>();

	public TrassenLayout()
	{
		// Runs the deserialization setup so the field-initialized collection gets its handler
		// hooked.
		OnDeserialized(default(StreamingContext));
	}

	public TrassenItem? Leader
	{
		get
		{
			return _leader;
		}
		set
		{
			// Events are raised only when the new value differs from the current leader.
			if (_leader != value)
			{
				_leader = value;
				OnPropertyChanged("Leader");
				this.LeaderChanged?.Invoke(this, EventArgs.Empty);
			}
		}
	}

	public IEnumerator<TrassenItem> GetEnumerator()
	{
		return _items.GetEnumerator();
	}

	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
	{
		return _items.GetEnumerator();
	}

	[OnDeserializing]
	private void OnDeserializing(StreamingContext c)
	{
		// Data-contract deserialization skips field initializers, so the collection must exist
		// before its members are read.
		_items = new ObservableCollection<TrassenItem>();
	}

	[OnDeserialized]
	private void OnDeserialized(StreamingContext c)
	{
		_items.CollectionChanged += _items_CollectionChanged;
		// If several items claim leadership, the last one wins and the others are cleared. With no
		// claimant, the first item is promoted, and an empty layout is left alone.
		TrassenItem trassenItem = _items.LastOrDefault((TrassenItem item) => item.IsItemLeader);
		if (trassenItem != null)
		{
			foreach (TrassenItem item2 in _items)
			{
				if (item2 != trassenItem)
				{
					item2.Leader = false;
				}
			}
			trassenItem.Leader = true;
		}
		else
		{
			if (!_items.Any())
			{
				return;
			}
			trassenItem = _items.First();
			trassenItem.Leader = true;
		}
	}

	private void _items_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
	{
		// Any insert or removal can change which item is last, so every item is told to
		// re-evaluate LastLine.
		foreach (TrassenItem item in _items)
		{
			item.OnPropertyChanged("LastLine");
		}
		// Forwards the original event arguments, but with the layout as sender.
		this.CollectionChanged?.Invoke(this, e);
	}

	public TrassenItem Add(double distance, string layerID)
	{
		TrassenItem trassenItem = new TrassenItem
		{
			Distance = distance,
			LayerID = layerID,
			Parent = this
		};
		_items.Add(trassenItem);
		CheckAndCorrectLeader();
		return trassenItem;
	}

	public void Remove(TrassenItem item)
	{
		_items.Remove(item);
		CheckAndCorrectLeader();
	}

	public void Remove()
	{
		if (_items.Any())
		{
			// Removes the last line and does nothing when the layout is empty.
			Remove(_items.Last());
		}
	}

	public void Clear()
	{
		_items.Clear();
		CheckAndCorrectLeader();
	}

	public void Add(TrassenItem item)
	{
		item.Parent = this;
		_items.Add(item);
		CheckAndCorrectLeader();
	}

	public void MirrorItems()
	{
		ObservableCollection<TrassenItem> observableCollection = new ObservableCollection<TrassenItem>();
		// Distances are captured before the order is reversed, because the loop below reassigns
		// them by old position.
		double[] array = _items.Select((TrassenItem i) => i.Distance).ToArray();
		foreach (TrassenItem item in _items)
		{
			observableCollection.Add(item);
		}
		_items.Clear();
		foreach (TrassenItem item2 in observableCollection)
		{
			_items.Insert(0, item2);
		}
		// Example with A, B, C holding dA, dB, dC: after reversal the order is C, B, A. For i=0,
		// index 1 (B) gets dA; for i=1, index 0 (C) gets dB. A, now last, keeps dA.
		for (int i = 0; i < array.Count() - 1; i++)
		{
			_items[_items.Count - i - 2].Distance = array[i];
		}
	}

	private void CheckAndCorrectLeader()
	{
		if (Leader != null && _items.Contains(Leader))
		{
			return;
		}
		// Clearing first means that replacing a removed leader raises LeaderChanged twice, once
		// for null and once for the new first item.
		Leader = null;
		if (_items.Any())
		{
			Leader = _items.First();
		}
	}

	protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
	{
		this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}
}
