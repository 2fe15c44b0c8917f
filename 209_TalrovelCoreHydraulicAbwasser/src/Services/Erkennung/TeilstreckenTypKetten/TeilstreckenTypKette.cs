/*
 * An ordered, mutable list of sections forming one chain; the detection and Fallleitung services
 * fill and replace it.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.TeilstreckenTypKetten
{
    public class TeilstreckenTypKette
    {
        private readonly List<AbwasserTeilstrecke> _teilstrecken = new List<AbwasserTeilstrecke>();

        public virtual IEnumerable<AbwasserTeilstrecke> Teilstrecken
        {
            get => _teilstrecken;
        }

        public virtual void AddNewTeilstrecke(AbwasserTeilstrecke teilstrecke)
        {
            _teilstrecken.Add(teilstrecke);
        }

        public virtual void SetTeilstrecken(IEnumerable<AbwasserTeilstrecke> neueTeilstrecken)
        {
            _teilstrecken.Clear();
            // Replaces the contents by copying the items into the same list object, so existing
            // references to this chain see the new sections.
            _teilstrecken.AddRange(neueTeilstrecken);
        }

        public override string ToString()
        {
            // Sums the section lengths and lists the section numbers in order; the length is
            // printed in metres with two decimals.
            var länge = _teilstrecken.Sum(ts => ts.Länge);
            var suffix = string.Join(", ", _teilstrecken.Select(ts => ts.Merkmale.TeilstreckenNummer.ToString()));
            return $"Länge: {länge.InMeter:F2}m, Teilstrecken: {suffix}";
        }
    }
}
