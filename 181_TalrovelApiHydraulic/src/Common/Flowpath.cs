/*
 * Abstract base for one flow path through a pipe network, holding its id, running number, length,
 * medium and the ordered ids of the sections it passes. Identity rests on Id alone: equality, hash
 * code and the == and != operators compare only that value, with Equals(object) also demanding the
 * same runtime type. ToString gives a short summary that lists at most four section ids before an
 * ellipsis.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Measurements;

namespace Talrovel.Api.Hydraulic.Common
{
    /// <summary>
    ///     Repräsentiert einen Fließweg eines Rohnetzes
    /// </summary>
    [DebuggerDisplay("Flowpath {Id}")]
    [Serializable]
    public abstract class Flowpath : IEquatable<Flowpath>
    {
        #region Constructors

        /// <summary>
        /// The section array is stored by reference, so later changes the caller makes to it show
        /// through SectionIds.
        /// </summary>
        protected Flowpath(FlowpathId id, int laufendenummer, LengthInMeters lengthinmeters, Medium medium,
                           SectionId[] sectionIds)
        {
            Id = id;
            LaufendeNummer = laufendenummer;
            LengthInMeters = lengthinmeters;
            Medium = medium;
            SectionIds = sectionIds;
        }

        public static bool operator !=(Flowpath left, Flowpath right)
        {
            // The static object.Equals treats two nulls as equal and one null as unequal before it
            // calls the virtual Equals.
            return !Equals(left, right);
        }

        public static bool operator ==(Flowpath left, Flowpath right)
        {
            return Equals(left, right);
        }

        #endregion

        #region Properties

        [ValueDescription("Fließweg Id")]
        public FlowpathId Id { get; }

        [ValueDescription("Laufende Nummer")]
        public int LaufendeNummer { get; }

        [ValueDescription("Leitungslänge", Unit = "m", ValueFormat = "F1")]
        public LengthInMeters LengthInMeters { get; }

        [ValueDescription("Medium")]
        public Medium Medium { get; }

        public SectionId[] SectionIds { get; }

        #endregion

        #region Methods

        public bool Equals(Flowpath other)
        {
            if (ReferenceEquals(other, null))
                return false;
            if (ReferenceEquals(this, other))
                return true;

            // Length, medium, running number and sections are ignored; two paths with equal Id
            // count as the same.
            return Id.Equals(other.Id);
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // Exact runtime types must match, so instances of two different derived classes are
            // never equal through this overload.
            if (obj.GetType() != GetType())
                return false;
            return Equals((Flowpath)obj);
        }

        public override int GetHashCode()
        {
            // Matches Equals by hashing only Id, so equal paths always land in the same hash
            // bucket.
            return Id.GetHashCode();
        }

        public override string ToString()
        {
            return $"Flowpath {LaufendeNummer} ('{Id}'), sections: {GetSectionIdsAsString()}";
        }

        private string GetSectionIdsAsString()
        {
            var sectionIds = SectionIds.Select(x => x.ToString()).ToArray();
            // Long lists are shortened: seven ids give "a;b;c;d;..." while exactly five are all
            // listed.
            if (sectionIds.Length > 5)
                sectionIds = sectionIds.Take(4).Append("...").ToArray();

            return string.Join(";", sectionIds);
        }

        #endregion
    }
}
