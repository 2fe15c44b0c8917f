/*
 * Computes per-segment volume flows for a ring main and checks them for consistency. The public
 * calculation entry delegates to the internal one, which visits the through segment and then each
 * ring segment, passing one shared result dictionary to every step before exposing the entries
 * through the detail interface. The check walks adjacent ring segments, finds their shared node
 * and, at three-way junctions, compares incoming against outgoing flow sums. It reads these sums
 * from results already stored on each segment's design case, so those results must be set before
 * the check runs. The first inconsistency found raises an InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Ringleitungen;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Logger;
using Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Model;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Model
{
    public partial class RingleitungsVolumenstromNachDin1988BerechnungsRegel : IRingleitungsVolumenstromBerechnungsRegel
    {
        /// <summary>
        /// Supplies the current logger each time the check starts, so the logger is never fixed at
        /// construction.
        /// </summary>
        private readonly IAuslegungsLoggerFactory _auslegungsLoggerFactory;
        /// <summary>
        /// Set on every call to ÜberprüfeVolumenströme; the shown code uses it only to decide
        /// whether the check runs.
        /// </summary>
        private BackTrackLoggingBase _logger;

        public RingleitungsVolumenstromNachDin1988BerechnungsRegel( IAuslegungsLoggerFactory auslegungsLoggerFactory )
        {
            _auslegungsLoggerFactory = auslegungsLoggerFactory;
        }

        /// <summary>
        /// Exposes the DIN 1988 results through the interface type, so callers outside this
        /// assembly don't see the concrete result class.
        /// </summary>
        public IDictionary<Teilstrecke, ITeilstreckenVolumenstromDetails> BerechneVolumenstrom(
            Ringleitung ringleitung,
            IDictionary<Teilstrecke, Volumenstrom> summenVolumenstromVerteilung,
            Verhältnis nutzungsArtenFaktor, int maxHydrantenTypS, int maxHydrantenTypF )
        {
            // ToDictionary builds a new dictionary whose values are the same result objects, each
            // cast to the interface.
            return BerechneVolumenstromNachDin1988( ringleitung, summenVolumenstromVerteilung, nutzungsArtenFaktor, maxHydrantenTypS, maxHydrantenTypF )
                .ToDictionary( keyValue => keyValue.Key, keyValue => ( ( ITeilstreckenVolumenstromDetails ) keyValue.Value ) );
        }

        /// <summary>
        /// Keeps the concrete result type so other code in this assembly can read DIN 1988 specific
        /// values.
        /// </summary>
        internal IDictionary<Teilstrecke, TeilstreckenVolumenstromNachDin1988> BerechneVolumenstromNachDin1988(
            Ringleitung ringleitung,
            IDictionary<Teilstrecke, Volumenstrom> summenVolumenstromVerteilung,
            Verhältnis nutzungsArtenFaktor, int maxHydrantenTypS, int maxHydrantenTypF )
        {
            // The through segment goes first, ahead of the ring segments in their stored order,
            // and the same array is passed to every step as the full set of ring segments.
            var alleRingTeilstrecken = new[] {ringleitung.DurchgangsTeilstrecke}.Concat( ringleitung.Teilstrecken ).ToArray();
            // Shared by every BerechneSpitzenVolumenstrom call below and returned as is, so the
            // entries those calls add form the whole result.
            var ergebnis = new Dictionary<Teilstrecke, TeilstreckenVolumenstromNachDin1988>();
            foreach( var ringTeilstrecke in alleRingTeilstrecken )
            {
                // The null argument is the same on every call from this loop.
                BerechneSpitzenVolumenstrom( ringTeilstrecke, summenVolumenstromVerteilung, ergebnis, alleRingTeilstrecken, null, nutzungsArtenFaktor, maxHydrantenTypS, maxHydrantenTypF );
            }

            return ergebnis;
        }

        /// <summary>
        /// Throws instead of returning a status, so a caller sees only the first inconsistency.
        /// </summary>
        public void ÜberprüfeVolumenströme( Ringleitung ringleitung, Verhältnis nutzungsArtenFaktor, int maxHydrantenTypS, int maxHydrantenTypF )
        {
            // Fetched again on each call, so a logger change between calls takes effect.
            _logger = _auslegungsLoggerFactory.GetCurrentLogger();
            // With the dummy logger the whole check is skipped and no inconsistency is reported.
            if( _logger is DummyBackTrackLogging )
            {
                return;
            }

            // First throws if the ring has no segments. A ring with one segment gives no pairs, so
            // nothing is checked.
            var eingehendeRingTeilstrecke = ringleitung.Teilstrecken.First();
            foreach( var abgehendeRingTeilstrecke in ringleitung.Teilstrecken.Skip( 1 ).ToArray() )
            {
                // Looks for the next segment in the node lists at both ends of the previous one,
                // start node first. If the next segment touches neither end, the ring order is
                // broken.
                var gemeinsamerKnoten = eingehendeRingTeilstrecke.StartNode.Teilstrecken.Contains( abgehendeRingTeilstrecke ) ? eingehendeRingTeilstrecke.StartNode :
                    eingehendeRingTeilstrecke.EndNode.Teilstrecken.Contains( abgehendeRingTeilstrecke ) ? eingehendeRingTeilstrecke.EndNode : null;
                if( gemeinsamerKnoten == null )
                {
                    LoggeInvalidVolumenstromMessage( $"Kein gemeinsamer Knoten zwischen Ringteilstrecke {eingehendeRingTeilstrecke} und {abgehendeRingTeilstrecke} gefunden." );
                }
                else
                {
                    // Only junctions with exactly three segments are checked; nodes with two or
                    // more than three segments are passed over without error.
                    if( gemeinsamerKnoten.Teilstrecken.Count() == 3 )
                    {
                        ÜberprüfeVolumenströmeInTeilstreckenKnoten( gemeinsamerKnoten.Teilstrecken.ToArray(), nutzungsArtenFaktor, maxHydrantenTypS, maxHydrantenTypF );
                    }
                }

                eingehendeRingTeilstrecke = abgehendeRingTeilstrecke;
            }
        }

        /// <summary>
        /// Expects the three segments that meet at one junction and checks the plain consumer sums
        /// first, then the usage-type sums.
        /// </summary>
        private void ÜberprüfeVolumenströmeInTeilstreckenKnoten( Teilstrecke[] teilstrecken, Verhältnis nutzungsArtenFaktor, int maxHydrantenTypS, int maxHydrantenTypF )
        {
            // Segments whose design-case outlet is the junction count as incoming and the others as
            // outgoing; the rest of this method relies on that split giving one-and-two or
            // two-and-one at a three-way junction.
            var knoten = teilstrecken.All( ts => ts.StartNode == teilstrecken[0].StartNode || ts.EndNode == teilstrecken[0].StartNode ) ? teilstrecken[0].StartNode : teilstrecken[0].EndNode;
            // The direction comes from each segment's design-case outlet node, not from its start
            // or end node.
            var eingehendeRingTeilstrecken = teilstrecken.Where( ts => ts.AuslegungsFall.GetAusgangsKnoten() == knoten ).ToArray();
            var abgehendeRingTeilstrecken = teilstrecken.Where( ts => ts.AuslegungsFall.GetAusgangsKnoten() != knoten ).ToArray();
            var summeEingehenderVolumenstrom = eingehendeRingTeilstrecken.Select( ts => ts.AuslegungsFall.GetErgebnis<ITeilstreckenVolumenstromDetails>().SummenVolumenstromAllerVerbraucher )
                .Sum();
            var summeAbgehenderVolumenstrom = abgehendeRingTeilstrecken.Select( ts => ts.AuslegungsFall.GetErgebnis<ITeilstreckenVolumenstromDetails>().SummenVolumenstromAllerVerbraucher )
                .Sum();
            // Compared with !=, so any difference between the stored totals fails the check.
            if( summeEingehenderVolumenstrom != summeAbgehenderVolumenstrom )
            {
                LoggeInvalidVolumenstromMessage(
                    $"Der Summenvolumenstrom {summeEingehenderVolumenstrom} der eingehenden Teilstrecken {TeilstreckenToString( eingehendeRingTeilstrecken )} stimmt nicht mit " +
                    $"dem Summenvolumenstrom {summeAbgehenderVolumenstrom} der abgehenden Teilstrecken {TeilstreckenToString( abgehendeRingTeilstrecken )} überein." );
            }
            else
            {
                // Two outgoing and one incoming: the incoming usage-type total must equal the Sum
                // extension's combination of the two outgoing results, using the same factor and
                // hydrant counts.
                if( abgehendeRingTeilstrecken.Length == 2 )
                {
                    // The factor and hydrant counts are passed on, so the combined total is not
                    // assumed to be a plain addition.
                    var summeAbgehenderNutzungsartenVolumenstrom = abgehendeRingTeilstrecken.Select( ts => ts.AuslegungsFall.GetErgebnis<TeilstreckenVolumenstromNachDin1988>() )
                        .Sum( nutzungsArtenFaktor, maxHydrantenTypS, maxHydrantenTypF );
                    // Single throws unless exactly one segment is incoming, which holds here
                    // because three segments with two outgoing leave one.
                    var eingehendeTeilstrecke = eingehendeRingTeilstrecken.Single();
                    var eingehenderNutzungsartenVolumenstrom = eingehendeTeilstrecke.AuslegungsFall.GetErgebnis<TeilstreckenVolumenstromNachDin1988>();
                    if( eingehenderNutzungsartenVolumenstrom.SummenVolumenstromAllerNutzungsarten != summeAbgehenderNutzungsartenVolumenstrom.SummenVolumenstromAllerNutzungsarten )
                    {
                        LoggeInvalidVolumenstromMessage(
                            $"Der Summenvolumensstrom {eingehenderNutzungsartenVolumenstrom.SummenVolumenstromAllerNutzungsarten} der eingehenden Teilstrecke '{eingehendeTeilstrecke}({eingehendeTeilstrecke.TeilstreckenId})' stimmt nicht mit " +
                            $"dem Summenvolumensstrom {summeAbgehenderNutzungsartenVolumenstrom.SummenVolumenstromAllerNutzungsarten} der abgehenden Teilstrecken {TeilstreckenToString( abgehendeRingTeilstrecken )} überein." );
                    }
                }
                else
                {
                    // Two incoming and one outgoing: each incoming segment is checked against its
                    // share of the outgoing segment's flow.
                    if( eingehendeRingTeilstrecken.Length == 2 )
                    {
                        var abgehendeTeilstrecke = abgehendeRingTeilstrecken.Single();
                        var abgehenderNutzungsartenVolumenstrom = abgehendeTeilstrecke.AuslegungsFall.GetErgebnis<TeilstreckenVolumenstromNachDin1988>();
                        ÜberprüfeVerhältnis( eingehendeRingTeilstrecken[0], abgehenderNutzungsartenVolumenstrom );
                        ÜberprüfeVerhältnis( eingehendeRingTeilstrecken[1], abgehenderNutzungsartenVolumenstrom );
                    }
                    else
                    {
                        // Reached when all three segments fall on one side, such as three outgoing
                        // and none incoming, after the consumer sums already matched.
                        LoggeInvalidVolumenstromMessage( "Die Teilstrecken " + TeilstreckenToString( teilstrecken ) + " bilden einen ungültigen Knoten." );
                    }
                }
            }
        }

        /// <summary>
        /// The expected usage-type flow of the incoming segment is the outgoing usage-type flow
        /// scaled by the incoming share of the consumer flow. Example: outgoing consumer sum 2.0
        /// l/s and incoming 0.5 l/s give a ratio of 0.25; an outgoing usage-type total of 1.2 l/s
        /// then gives 0.3 l/s expected.
        /// </summary>
        private void ÜberprüfeVerhältnis( Teilstrecke eingehendeTeilstrecke, ITeilstreckenVolumenstromNachDin1988 detailsAbgehend )
        {
            var eingehenderNutzungsartenVolumenstrom = eingehendeTeilstrecke.AuslegungsFall.GetErgebnis<TeilstreckenVolumenstromNachDin1988>();
            // Stays 0.0 when the outgoing consumer sum is not positive, which avoids dividing by
            // zero. The expected value is then zero, so the incoming usage-type total must also be
            // zero.
            double verbraucherVolumenstromVerhältnis = 0.0;
            if( detailsAbgehend.SummenVolumenstromAllerVerbraucher.InLtrProSek > 0.0 )
            {
                verbraucherVolumenstromVerhältnis = eingehenderNutzungsartenVolumenstrom.SummenVolumenstromAllerVerbraucher / detailsAbgehend.SummenVolumenstromAllerVerbraucher;
            }

            // Multiplies a flow by a plain ratio, so the result is a flow that can be compared
            // directly.
            var erwarteterVolumenstrom = detailsAbgehend.SummenVolumenstromAllerNutzungsarten * verbraucherVolumenstromVerhältnis;
            // Exact comparison, so rounding in the division or multiplication also counts as a
            // mismatch.
            if( eingehenderNutzungsartenVolumenstrom.SummenVolumenstromAllerNutzungsarten != erwarteterVolumenstrom )
            {
                LoggeInvalidVolumenstromMessage(
                    $"Der Summenvolumenstrom {eingehenderNutzungsartenVolumenstrom.SummenVolumenstromAllerNutzungsarten} der eingehenden Ringteilstrecke '{eingehendeTeilstrecke}({eingehendeTeilstrecke.TeilstreckenId})' stimmt nicht mit " +
                    $"dem erwarteten Volumenstrom {erwarteterVolumenstrom} überein." );
            }
        }

        /// <summary>
        /// Always throws, so every caller stops at the first message and no later check runs.
        /// </summary>
        private void LoggeInvalidVolumenstromMessage( string message )
        {
            throw new InvalidOperationException( message );
        }

        /// <summary>
        /// Formats the segments as one quoted list such as 'A(1), B(2)', with each segment followed
        /// by its id in brackets.
        /// </summary>
        private string TeilstreckenToString( IEnumerable<Teilstrecke> teilstrecken )
        {
            return "'" + string.Join( ", ", teilstrecken.Select( ts => $"{ts}({ts.TeilstreckenId})" ) ) + "'";
        }
    }
}
