/*
 * Describes one route in a layout: its layer, its gap to the next route and whether it is the
 * leader. Leadership belongs to the parent layout, and Leader reads and writes the parent's
 * Leader. Every item listens to the parent's LeaderChanged, so all items report a Leader change
 * whenever leadership moves. PropertyChanged serves data binding.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Talrovel.Core.CadApi.Services.Trace
{
    /// <summary>
    /// Provides properties to use for binding a association to a TrassenLayout.
    /// </summary>
    [Serializable]
    [DataContract]
    public class TrassenItem : System.ComponentModel.INotifyPropertyChanged
    {
        private TrassenLayout _parent;

        /// <summary>
        /// Gets or sets the distance associated with the TrassenLayout item.
        /// </summary>
        [DataMember]
        public double Distance { get; set; }

        /// <summary>
        /// Returns Distance times 100, so 0.25 reads as 25; setting divides by 100.
        /// </summary>
        public double DistanceInCm
        {
            get { return Distance * 100; }
            set { Distance = value / 100; }
        }

        /// <summary>
        /// Gets or sets the layer with which then TrassenLayout item is associated.
        /// </summary>
        [DataMember]
        public string LayerID { get; set; }

        /// <summary>
        /// Compares this item with the last element of Parent's sequence, so it needs a Parent that
        /// is set and not empty.
        /// </summary>
        public bool LastLine => Parent.Last() == this;

        /// <summary>
        /// Gets or sets the value whether the TrassenLayout item is the leader.
        /// </summary>
        [DataMember]
        public bool IsItemLeader { get; set; }
        
        /// <summary>
        /// Sets the TrassenLayout item to the leader.
        /// </summary>
        public void SetAsLeader()
        {
            if (_parent == null)
                return;
            _parent.Leader = this;
        }

        /// <summary>
        /// Gets or sets the value whether the TrassenLayout item is the leader.
        /// </summary>
        [DataMember]
        public bool Leader
        {
            // Throws NullReferenceException when no Parent is set.
            get { return _parent.Leader == this; }
            set
            {
                // Setting false neither clears nor changes the parent's leader, so the getter
                // still returns true for the current leader. IsItemLeader just records the
                // assigned value.
                if (value)
                    SetAsLeader();
                
                IsItemLeader = value;
                this.OnPropertyChanged("Leader");
            }
        }

        /// <summary>
        /// Gets called when the leader of the parent layout is changed.
        /// </summary>
        private void _Parent_LeaderChanged(object sender, EventArgs e)
        {
            this.OnPropertyChanged("Leader");
        }

        /// <summary>
        /// Gets or sets the parent object.
        /// </summary>
       [XmlIgnore]
       [DataMember]
        public TrassenLayout Parent
        {
            get { return _parent; }
            set
            {
                // The early return keeps the same handler from being attached twice, and the old
                // parent is detached before the switch.
                if (_parent == value)
                    return;
                if (_parent != null)
                    _parent.LeaderChanged -= _Parent_LeaderChanged;
                _parent = value;
                if (_parent != null)
                    _parent.LeaderChanged += _Parent_LeaderChanged;
            }
        }

        internal void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // When no name is passed, CallerMemberName fills propertyName with the calling
            // member's name.
            if (this.PropertyChanged == null)
                return;
            this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
