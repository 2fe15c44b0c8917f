/*
 * Keeps an ordered, observable list of items, each with a distance and a layer ID, and tracks one
 * of them as leader. The layout stores the leader. Each item works out its own Leader flag by
 * comparing itself with its parent's leader, and checks it again on LeaderChanged, so an item
 * needs Parent set to take part. When items are removed, the collection's Remove notification
 * clears their Parent. The removal methods then promote the last item if no leader is left.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Talrovel.Studio.CadApi
{
	[DataContract(IsReference = true)]
	[Serializable]
	public class TrassenLayout : IEnumerable<TrassenItem>, System.Collections.Specialized.INotifyCollectionChanged, INotifyPropertyChanged
	{
		#region public properties

		[DataMember] 
		private ObservableCollection<TrassenItem> _items;

		[DataMember] 
		private TrassenItem _leader;
		public TrassenItem Leader
		{
			get { return _leader; }
			set { if (_leader == value) { return;} 
				// Returning early on an equal value also ends the round trip in which items
				// answering LeaderChanged set Leader back on themselves.
				_leader = value; if (LeaderChanged != null) LeaderChanged(this, EventArgs.Empty); OnPropertyChanged("Leader"); }
		}
		#endregion
		#region events

		public event EventHandler LeaderChanged;
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion

		[System.Runtime.Serialization.OnDeserializing]
		private void OnDeserializing(System.Runtime.Serialization.StreamingContext c)
		{
		}

		/// <summary>
		/// DataContract deserialization does not run the constructor, so the handler hooked up
		/// there has to be attached again here.
		/// </summary>
		[OnDeserialized]
		private void OnDeserialized(StreamingContext c)
		{
			if (_items != null)
				_items.CollectionChanged += _items_CollectionChanged;
		}

		public TrassenLayout()
		{
			_items = new ObservableCollection<TrassenItem>();
			_items.CollectionChanged += _items_CollectionChanged;
		}

		private void _items_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (CollectionChanged != null)
				CollectionChanged(sender, e);
			// Only Remove actions clear Parent. Clear raises Reset instead, so Clear detaches
			// items itself, and the items MirrorItems re-adds keep their Parent.
			if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
			{
				foreach (var item in e.OldItems.OfType<TrassenItem>())
				{
					item.Parent = null;
				}
				OnPropertyChanged("Item[]");
			}
		}

		#region public methods

		public IEnumerator<TrassenItem> GetEnumerator()
		{
			return _items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return ((IEnumerable)_items).GetEnumerator();
		}

		public event System.Collections.Specialized.NotifyCollectionChangedEventHandler CollectionChanged;

		public TrassenItem Add(double distance, string layerID)
		{
			var trassenItem = new TrassenItem {Distance = distance, LayerID = layerID, Parent = this };
			_items.Add(trassenItem);
			return trassenItem;
		}

		#region Remove

		public void Remove(TrassenItem item)
		{
			_items.Remove(item);
			CheckAndCorrectLeader();
		}

		public void Remove()
		{
			// Removes the item the layout currently names as leader, then promotes the last
			// remaining one.
			foreach (var item in _items.Where(ti => ti.Leader).ToArray())
				_items.Remove(item);
			CheckAndCorrectLeader();
		}

		public void Clear()
		{
			foreach (var item in _items.ToArray())
				item.Parent = null;
			_items.Clear();
			Leader = null;
		}
		#endregion

		public void Add(TrassenItem item)
		{
			item.Parent = this;
			_items.Add(item);
			// Parent is set first, so item.Leader is true only if this layout already leads with
			// that item. Otherwise the new item takes over when there is no leader, or when the
			// leader was removed and lost its Parent.
			if (item.Leader || _leader == null ||  _leader.Parent != this)
			{
				Leader = item;
				item.Leader = true;
			}
		}

		/// <summary>
		/// Spiegelt die gesamte Liste, also Abstand wird (sa-s0)
		/// </summary>
		public void MirrorItems()
		{
			var list = _items.ToArray();
			if (list.Count() < 2) return;
			// Example: distances 1, 3, 4 give sa = 5 and become 4, 2, 1. Reversing then restores
			// ascending order 1, 2, 4.
			var sa = list.Min(i => i.Distance) + list.Max(i => i.Distance);
			foreach (var trassenItem in list)
			{
				trassenItem.Distance = sa - trassenItem.Distance;
			}
			var restlist = new List<TrassenItem>();
			restlist.AddRange(list);
			restlist.Reverse();
			_items.Clear();
			foreach (var trassenItem in restlist)
			{
				_items.Add(trassenItem);
			}
		}
		#endregion

		#region private methods

		private void CheckAndCorrectLeader()
		{
			if (_items.Any(ti => ti.Leader)) return;
			if (_items.Any())
				_items.Last().SetAsLeader();
		}

		protected void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion
	}

	[DataContract]
	[Serializable]
	public class TrassenItem : INotifyPropertyChanged
	{
		#region public properties
		private double _distance;

		[DataMember]
		public double Distance
		{
			// The stored value is the public Distance divided by 1000: Distance 250 is kept as
			// 0.25 and reads as 25 through DistanceInCm.
			get { return _distance * 1000; }
			set { _distance = value / 1000; }
		}

		public double DistanceInCm { get { return _distance * 100; } set { _distance = value / 100; } }

		private string _LayerID;
		[DataMember]
		public string LayerID
		{
			get { return _LayerID; }
			set { _LayerID = value; }
		}

		/// <summary>
		/// True only for the leader, and only while it is not the final item of its parent.
		/// </summary>
		public bool LastLine { get { return Leader && Parent != null && Parent.Last() != this; } }

		public void SetAsLeader()
		{
			Leader = true;
		}

		[DataMember]
		public bool Leader
		{
			get { return _parent != null && _parent.Leader == this; }
			// Setting false changes nothing but raises the notification. Leadership moves only
			// when another item is set to true.
			set { if (value && _parent != null) _parent.Leader = this; OnPropertyChanged("Leader"); }
		}
		[XmlIgnore]
		[DataMember]
		public TrassenLayout Parent
		{
			get { return _parent; }
			set 
			{ 
				// Moves the LeaderChanged subscription to the new parent, so a detached item stops
				// reacting to its old layout.
				if (_parent != null)
					_parent.LeaderChanged -= _Parent_LeaderChanged;
				_parent = value; 
				if (_parent != null)
					_parent.LeaderChanged += _Parent_LeaderChanged;
			}
		}

		#region private fields
		private void _Parent_LeaderChanged(object sender, EventArgs e)
		{
			Leader = _parent.Leader == this;
		}
		private TrassenLayout _parent;
		#endregion
		#endregion

		#region events

		internal void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;
		#endregion
	}
}
