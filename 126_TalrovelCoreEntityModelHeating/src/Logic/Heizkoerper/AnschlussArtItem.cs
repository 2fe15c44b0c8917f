/*
 * Pairs a connection type with a display text for data-contract serialization. Equality and
 * hashing use only the connection type, so items with different texts compare equal.
 */
using System;
using System.Runtime.Serialization;

namespace Talrovel.Core.EntityModel.Heating.Logic.Heizkoerper
{
    [DataContract]
    public class AnschlussArtItem
    {
        [DataMember]
        public AnschlussArt AnschlussArt { get; set; }
        [DataMember]
        public string Description { get; set; }

        public override bool Equals(object obj)
        {
            if (obj is AnschlussArtItem item)
                return AnschlussArt.Equals(item.AnschlussArt);
            // Null or any non-item object falls back to reference equality and compares false.
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return AnschlussArt.GetHashCode();
        }
    }
}
