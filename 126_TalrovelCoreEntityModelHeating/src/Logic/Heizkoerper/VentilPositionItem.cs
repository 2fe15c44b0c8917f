/*
 * Pairs a valve position with a display text for data-contract serialization. Equality and hashing
 * use only the position, so items with different texts compare equal.
 */
using System;
using System.Runtime.Serialization;

namespace Talrovel.Core.EntityModel.Heating.Logic.Heizkoerper
{
    [DataContract]
    public class VentilPositionItem
    {
        [DataMember]
        public VentilPosition Position { get; set; }
        [DataMember]
        public string Description { get; set; }
        
        public override bool Equals(object obj)
        {
            if (obj is VentilPositionItem item)
                return Position.Equals(item.Position);
            // Null or any non-item object falls back to reference equality and compares false.
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return Position.GetHashCode();
        }
    }
}
