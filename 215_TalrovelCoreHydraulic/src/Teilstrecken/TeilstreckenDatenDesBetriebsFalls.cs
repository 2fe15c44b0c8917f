/*
 * Holds the per-BetriebsFall state of one Teilstrecke: its flow direction, lazily created
 * branch-segment data and a list of typed results. Neighbours come from the start and end nodes,
 * with Fließrichtung choosing which node is upstream. Each neighbour is classified by its own data
 * for the same BetriebsFall. AddErgebnis replaces results by type, and the reset methods forward
 * to every stored result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.BauteilLibrary;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    /// <summary>
    /// Beschreibt die Rahmen- und Auslegungsdaten einer Teilstrecke für einen Betriebsfall. 
    /// </summary>
    [Serializable]
    public class TeilstreckenDatenDesBetriebsFalls : ITeilstreckenDatenDesBetriebsFalls
    {
        /// <summary>
        /// Keyed by the segment itself; GetVerzweigungsSegmentDaten creates entries on first
        /// request, and nothing here removes them.
        /// </summary>
        private readonly IDictionary<IVerzweigungsSegment, VerzweigungsSegmentDaten> _verzweigungsSegmentDaten = new Dictionary<IVerzweigungsSegment, VerzweigungsSegmentDaten>();
        private readonly List<ITeilstreckenErgebnis> _ergebnisse = new List<ITeilstreckenErgebnis>();

        public Teilstrecke Teilstrecke { get; }

        public BetriebsFall BetriebsFall { get; }

        /// <summary>
        /// Decides which end node counts as upstream in the incoming and outgoing lookups; it is
        /// read at the moment those properties are accessed.
        /// </summary>
        public Fließrichtung Fließrichtung { get; set; }

        public TeilstreckenDatenDesBetriebsFalls(Teilstrecke teilstrecke, BetriebsFall betriebsFall)
        {
            Teilstrecke = teilstrecke;
            BetriebsFall = betriebsFall;
        }

        /// <summary>
        /// Recomputed on every access; the neighbours' direction checks run only when the returned
        /// sequence is enumerated.
        /// </summary>
        public IEnumerable<Teilstrecke> EingehendeTeilstrecken => ErmittleEingehendeTeilstrecken();

        public IEnumerable<Teilstrecke> AbgehendeTeilstrecken => ErmittleAbgehendeTeilstrecken();

        private IEnumerable<Teilstrecke> ErmittleAbgehendeTeilstrecken()
        {
            // Against the flow the start node is the downstream end, so outgoing sections hang off
            // it instead of the end node; a missing node yields an empty sequence.
            if (Fließrichtung == Fließrichtung.VonEndeNachStart)
            {
                if (Teilstrecke.StartNode == null)
                    return Array.Empty<Teilstrecke>();
                // Except drops this Teilstrecke itself and yields each remaining neighbour once,
                // even if the node lists it twice.
                return Teilstrecke.StartNode.Teilstrecken.Except(new[] {Teilstrecke}).Where(n => IstAbgehendVonKnoten(n, Teilstrecke.StartNode, BetriebsFall));
            }

            if (Teilstrecke.EndNode == null)
                return Array.Empty<Teilstrecke>();
            return Teilstrecke.EndNode.Teilstrecken.Except(new[] {Teilstrecke}).Where(n => IstAbgehendVonKnoten(n, Teilstrecke.EndNode, BetriebsFall));
        }

        private IEnumerable<Teilstrecke> ErmittleEingehendeTeilstrecken()
        {
            // Mirror of the outgoing case: with the flow reversed, incoming sections meet at the
            // end node, otherwise at the start node.
            if (Fließrichtung == Fließrichtung.VonEndeNachStart)
            {
                if (Teilstrecke.EndNode == null)
                    return Array.Empty<Teilstrecke>();
                return Teilstrecke.EndNode.Teilstrecken.Except(new[] {Teilstrecke}).Where(n => IstEingehendInKnoten(n, Teilstrecke.EndNode, BetriebsFall));
            }

            if (Teilstrecke.StartNode == null)
                return Array.Empty<Teilstrecke>();
            return Teilstrecke.StartNode.Teilstrecken.Except(new[] {Teilstrecke}).Where(n => IstEingehendInKnoten(n, Teilstrecke.StartNode, BetriebsFall));
        }

        /// <summary>
        /// Asks the neighbour's own data for the same BetriebsFall, so the neighbour's
        /// Fließrichtung, not this one's, decides whether it leaves the shared node.
        /// </summary>
        private bool IstAbgehendVonKnoten(Teilstrecke teilstrecke, ITeilstreckenNode teilstreckenNode, BetriebsFall betriebsFall)
        {
            return teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).IstAbgehendVonKnoten(teilstrecke, teilstreckenNode);
        }

        private bool IstEingehendInKnoten(Teilstrecke teilstrecke, ITeilstreckenNode teilstreckenNode, BetriebsFall betriebsFall)
        {
            return teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).IstEingehendInKnoten(teilstrecke, teilstreckenNode);
        }

        public VerzweigungsSegmentDaten GetVerzweigungsSegmentDaten(IVerzweigungsSegment verzweigungsSegment)
        {
            // Get-or-create: the first call for a segment stores a new VerzweigungsSegmentDaten,
            // and later calls return that same instance.
            if (!_verzweigungsSegmentDaten.TryGetValue(verzweigungsSegment, out var verzweigungsSegmentDaten))
            {
                verzweigungsSegmentDaten = new VerzweigungsSegmentDaten(verzweigungsSegment);
                _verzweigungsSegmentDaten.Add(verzweigungsSegment, verzweigungsSegmentDaten);
            }

            return verzweigungsSegmentDaten;
        }

        public T GetErgebnis<T>() where T : ITeilstreckenErgebnis
        {
            // Single throws when no result of type T is stored or when more than one matches, e.g.
            // two subtypes of T added under their own types.
            return _ergebnisse.OfType<T>().Single();
        }

        public void AddErgebnis<T>(T ergebnisToAdd) where T : ITeilstreckenErgebnis
        {
            // Removing every result assignable to T first keeps GetErgebnis<T> from finding two
            // matches after the add; adding under ITeilstreckenErgebnis itself clears all results.
            ClearErgebnis<T>();
            _ergebnisse.Add(ergebnisToAdd);
        }

        public void ClearErgebnis<T>() where T : ITeilstreckenErgebnis
        {
            _ergebnisse.RemoveAll(ts => ts is T);
        }

        public void ClearErgebnisse()
        {
            _ergebnisse.Clear();
        }

        public void ResetAusgelegteWerte()
        {
            // Stored results stay in the list; each one only resets its own values.
            foreach (var ergebnis in _ergebnisse)
            {
                ergebnis.ResetAusgelegteWerte();
            }
        }

        public void ResetVolumenstromabhängigeDaten()
        {
            foreach (var ergebnis in _ergebnisse)
            {
                ergebnis.ResetVolumenstromabhängigeDaten();
            }
        }

        public bool TryGetErgebnis<T>(out T ergebnis) where T : ITeilstreckenErgebnis
        {
            // Returns true whenever at least one result matches; if several match, GetErgebnis
            // throws instead of returning false.
            if (_ergebnisse.OfType<T>().ToArray().Any())
            {
                ergebnis = GetErgebnis<T>();
                return true;
            }

            ergebnis = default(T);
            return false;
        }

        public override string ToString()
        {
            return $"Betriebsfall: {BetriebsFall}. TS: {Teilstrecke}";
        }
    }
}
