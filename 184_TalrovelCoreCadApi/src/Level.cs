/*
 * A height above terrain stored as a Länge and serialized by DataContract with reference tracking.
 * Equality and the hash depend only on Height, so two levels with the same height are equal.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using System.Runtime.Serialization;

namespace Talrovel.Core.CadApi {
    [DataContract(IsReference = true)]
    public class Level : IEquatable<Level> {
        
        public Level(Länge length) {
            this.Height = length;
        }

        /// <summary>
        /// Height of the <see cref="Level"/> above Terrain
        /// </summary>
        [DataMember]
        public Länge Height { get; set; }

        public override bool Equals(object obj) {
            var height = this.Height;
            // A null or non-Level obj gives null and so false. This overload compares heights with
            // == on Länge, while the typed overload below uses Height.Equals.
            var otherHeight = (obj as Level)?.Height;
            return (otherHeight != null) && (height == otherHeight);
        }

        public bool Equals(Level other) {
            // If parameter is null, return false.
            if (ReferenceEquals(other, null)) {
                return false;
            }

            // Optimization for a common success case.
            if (ReferenceEquals(this, other)) {
                return true;
            }
            
            // Return true if the fields match.
            return this.Height.Equals(other.Height);
        }

        public override int GetHashCode() => this.Height.GetHashCode();
    }
}
