/*
 * Rain event given as a duration in minutes and a return period in years. Two events are equal
 * when both numbers match. The public Equals override and the explicit IEquatable implementation
 * give the same result, and the hash code comes from the display string built from the same two
 * numbers.
 */
using System;
using System.Xml.Serialization;

namespace Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable
{
    [Serializable]
    public class Regenereignis : IEquatable<Regenereignis>
    {
        public int RegendauerInMinuten { get; }

        public int WiederkehrZeitInJahren { get; }

        public Regenereignis(int regendauerInMinuten, int wiederkehrZeitInJahren)
        {
            RegendauerInMinuten = regendauerInMinuten;
            WiederkehrZeitInJahren = wiederkehrZeitInJahren;
        }

        /// <summary>
        /// XmlIgnore keeps this computed text out of XML serialization output.
        /// </summary>
        [XmlIgnore]
        public string DisplayName => $"{RegendauerInMinuten},{WiederkehrZeitInJahren}";

        public override string ToString()
        {
            return DisplayName;
        }

        public override bool Equals(object obj)
        {
            var r = obj as Regenereignis;

            return r != null && r.RegendauerInMinuten == RegendauerInMinuten && r.WiederkehrZeitInJahren == WiederkehrZeitInJahren;
        }

        bool IEquatable<Regenereignis>.Equals(Regenereignis other)
        {
            // Inside the class this resolves to the private Equals(Regenereignis) overload rather
            // than the object override, because that parameter type matches exactly.
            return Equals(other);
        }

        private bool Equals(Regenereignis other)
        {
            return other != null && other.RegendauerInMinuten == RegendauerInMinuten && other.WiederkehrZeitInJahren == WiederkehrZeitInJahren;
        }

        public override int GetHashCode()
        {
            // Example: 15 minutes and 2 years give "15,2". Equal events build the same string and
            // so get the same hash.
            return ToString().GetHashCode();
        }
    }
}
