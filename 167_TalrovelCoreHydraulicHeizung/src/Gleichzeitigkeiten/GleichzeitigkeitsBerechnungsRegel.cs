/*
 * Base for simultaneity rules. By default the factor is the formula evaluated at the number of
 * outputs, ignoring their sizes. Rules compare equal when their Id strings match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;

namespace Talrovel.Core.Hydraulic.Heizung.Gleichzeitigkeiten
{
    public abstract class GleichzeitigkeitsBerechnungsRegel : IGleichzeitigkeitsBerechnungsRegel
    {
        public abstract string Id { get; }

        public abstract string DisplayName { get; }

        protected abstract double BerechneGleichzeitigkeitsFaktorNachFormel(double anzahlThermostationen);

        public virtual double BerechneGleichzeitigkeitsFaktor(IEnumerable<Leistung> leistungen)
        {
            return BerechneGleichzeitigkeitsFaktorNachFormel(leistungen.Count());
        }

        public override bool Equals(object obj)
        {
            var otherRegel = obj as GleichzeitigkeitsBerechnungsRegel;
            // Equality and hash code both derive from Id, so instances of different rule classes
            // with the same Id compare equal.
            return otherRegel != null && obj != null && Id.Equals(otherRegel.Id);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
