/*
 * Finds rings (closed loops) of pipe sections by hooking into the chain walk of
 * TeilstreckenKettenErkennungsRegel. When OnRingTeilstreckeErkannt fires, the current chain is
 * trimmed to the sections that close the loop and stored, unless the same ring in either direction
 * is already known. ErkenneTeilstreckenRinge keeps only rings through a given section, while the
 * overridden ErkenneTeilstreckenKetten keeps all. The ring list, filter and cap are instance
 * fields shared across a walk, so one instance should not run two detections at once.
 * PrüfeAufUngültigeRingleitungen searches the sections outside valid rings with a cap of 100 and
 * raises every ring found as one FatalServiceException.
 */
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Services.Extensions;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Services.FließwegErkennung
{
    public class TeilstreckenRingErkennungsRegel : TeilstreckenKettenErkennungsRegel
    {
        /// <summary>
        /// Rings of the current walk; recreated in Initialize, and handed to the caller as this
        /// list itself, not a copy.
        /// </summary>
        private List<ITeilstreckenKette> _ringleitungen;
        /// <summary>
        /// Filter: when set, only chains containing this section are stored; null accepts every
        /// ring.
        /// </summary>
        private Teilstrecke _ringTeilstrecke;
        /// <summary>
        /// Cap on stored rings, set to 100 only while PrüfeAufUngültigeRingleitungen runs; null
        /// means no limit.
        /// </summary>
        private int? _maximaleAnzahlRingleitungen;

        public TeilstreckenRingErkennungsRegel(ITeilstreckenVerkettungsValidierer teilstreckenVerkettungsValidierer = null) : base(teilstreckenVerkettungsValidierer)
        {
        }

        public IEnumerable<ITeilstreckenKette> ErkenneTeilstreckenRinge(Teilstrecke startTeilstrecke, Fließrichtung navigationsRichtung, Action<Teilstrecke, Teilstrecke, ITeilstreckenNode> visitTeilstrecke, Teilstrecke ringTeilstrecke)
        {
            _ringTeilstrecke = ringTeilstrecke;
            // Calls the base walk directly, bypassing this class's override, which would reset the
            // filter to null; the visited sections are discarded.
            base.ErkenneTeilstreckenKetten(startTeilstrecke, navigationsRichtung, visitTeilstrecke, out _);
            return _ringleitungen;
        }

        protected internal override IEnumerable<ITeilstreckenKette> ErkenneTeilstreckenKetten(Teilstrecke startTeilstrecke, Fließrichtung navigationsRichtung, Action<Teilstrecke, Teilstrecke, ITeilstreckenNode> visitTeilstrecke, out IEnumerable<Teilstrecke> besuchteTeilstrecken)
        {
            _ringTeilstrecke = null; // Das ist wichtig damit bestehende Ringe erkannt werden (z.B. Schornstein)

            // Returns the collected rings in place of the base's chains; the visited sections
            // still come from the base walk.
            base.ErkenneTeilstreckenKetten(startTeilstrecke, navigationsRichtung, visitTeilstrecke, out besuchteTeilstrecken);
            return _ringleitungen;
        }

        protected override void Initialize(Action<Teilstrecke, Teilstrecke, ITeilstreckenNode> visitTeilstrecke)
        {
            // Base initialisation first, then a fresh list, so rings from an earlier walk never
            // leak into this result.
            base.Initialize(visitTeilstrecke);
            _ringleitungen = new List<ITeilstreckenKette>();
        }

        protected override void OnRingTeilstreckeErkannt(Teilstrecke teilstrecke)
        {
            // The filter is checked against the untrimmed chain, before connecting sections are
            // removed.
            if (_ringTeilstrecke != null && !AktuelleTeilstreckenKette.Contains(_ringTeilstrecke))
            {
                return;
            }

            // Works on a copy, so trimming leaves the base's current chain untouched.
            var ringTeilstrecken = AktuelleTeilstreckenKette.ToList();
            int index = 0;
            // Drops sections not tied to the rest at both ends; after a removal the index stays,
            // since the next element shifts into it. Example: for [A,B,C,D] where A only leads
            // into the loop B-C-D, A's start node touches no other section, so only B, C, D
            // remain.
            do
            {
                var aktuelleTeilstrecke = ringTeilstrecken[index];
                // Minimiere Element bis es ein gültiges Ring bildet z.B. entferne Verbindugsteilstrecken
                if (!IsRingTeilstrecke(ringTeilstrecken, aktuelleTeilstrecke))
                    ringTeilstrecken.RemoveAt(index);
                else
                    index++;
            } while (index < ringTeilstrecken.Count);

            AddRingIfNotExists(ringTeilstrecken.ToArray());
        }

        /// <summary>
        /// A section belongs to the ring when some other remaining section touches its start node
        /// and some section touches its end node.
        /// </summary>
        private bool IsRingTeilstrecke(
            List<Teilstrecke> ringTeilstrecken,
            Teilstrecke zuPrüfendeTeilstrecke)
        {
            // Reassigns the parameter to a filtered copy, so the caller's list is not changed
            // here.
            ringTeilstrecken = ringTeilstrecken.Except(new[] { zuPrüfendeTeilstrecke }).ToList();
            if (!ringTeilstrecken.Any())
            {
                // A lone section is a ring only if it starts and ends at the same node.
                return zuPrüfendeTeilstrecke.StartNode == zuPrüfendeTeilstrecke.EndNode;
            }
            return
                ringTeilstrecken.Any(ts => ts.IsConnectedTo(zuPrüfendeTeilstrecke.StartNode)) &&
                ringTeilstrecken.Any(ts => ts.IsConnectedTo(zuPrüfendeTeilstrecke.EndNode));
        }

        private void AddRingIfNotExists(Teilstrecke[] ringTeilstrecken)
        {
            var reversedRingTeilstrecken = Enumerable.Reverse(ringTeilstrecken).ToArray();
            // Compares forwards and reversed, so the same ring walked the other way is stored
            // once; the same ring with a different start section is not matched.
            if (_ringleitungen.Any(kette => kette.Teilstrecken.SequenceEqual(ringTeilstrecken) || kette.Teilstrecken.SequenceEqual(reversedRingTeilstrecken)))
                return;

            var ringleitung = new TeilstreckenKette(ringTeilstrecken);
            _ringleitungen.Add(ringleitung);

            // Checked after adding, so with the cap at 100 the 100th distinct ring throws
            // ZuvieleMaschenException holding all 100.
            if (_maximaleAnzahlRingleitungen.HasValue && _ringleitungen.Count >= _maximaleAnzahlRingleitungen.Value)
                throw new ZuvieleMaschenException(_ringleitungen.OfType<ITeilstreckenKette>().ToArray());
        }

        /// <summary>
        /// Ringleitungen, die vor und rücklaufbehaftet sind, sind nicht zu erkannten, da es immer eine gültige
        /// und eine ungültige Ringleitung im Rohrnetz gibt. Hier welche Markiert sind (Schranke) werden Ungültig.
        /// Bei armen Rohrnetzen, können auch Teilstrecken entfernt werden, so dass Ringe entstehen. Die Ringe
        /// müssen je nach dem auch dann entfernt werden.
        /// </summary>
        public void PrüfeAufUngültigeRingleitungen(
            IEnumerable<Teilstrecke> teilstrecken,
            IEnumerable<Teilstrecke> gültigeRingleitungsTeilstrecken)
        {
            var teilstreckenEmGültigeRingleitung = gültigeRingleitungsTeilstrecken.ToArray();
            // Only sections outside valid rings are searched, so every ring found among them is
            // reported as invalid.
            var ungültigeTeilstrecken = teilstrecken.Except(teilstreckenEmGültigeRingleitung ).ToArray();

            // The cap stops the search in densely meshed networks; the finally block clears it, so
            // later walks are unlimited.
            _maximaleAnzahlRingleitungen = 100;
            try
            {
                var fehlerderstellung = new List<TalrovelException>();
                IEnumerable<ITeilstreckenKette> ungültigeRingleitungenKetten;
                try
                {
                    ungültigeRingleitungenKetten = ErkenneVorUndRücklaufTeilstreckenKetten(ungültigeTeilstrecken, false);
                }
                catch (ZuvieleMaschenException e)
                {
                    // When the cap is hit, the rings found so far are still reported singly, plus
                    // one summary error listing each of their sections once.
                    ungültigeRingleitungenKetten = e.Maschen;
                    var interfaceWillAll = new InvalidTeilstreckenException(
                            e.Maschen.SelectMany(m => m.Teilstrecken).Distinct().ToArray(),
                            DitaTextFactory.ZuVieleUngueltigeRingleitungen());
                    fehlerderstellung.Add(interfaceWillAll);
                }

                // One error per ring, each naming that ring's sections.
                fehlerderstellung.AddRange(
                    ungültigeRingleitungenKetten.Select(masche =>
                            new InvalidTeilstreckenException(
                                masche.Teilstrecken,
                                DitaTextFactory.UngueltigeRingleitungErkannt()))
                );

                // No rings means no exception; otherwise all errors are raised together as one
                // FatalServiceException.
                if (fehlerderstellung.Any())
                {
                    throw new FatalServiceException(fehlerderstellung);
                }
            }
            finally
            {
                // Runs on every exit, including the throw above, so the cap cannot outlive this
                // check.
                _maximaleAnzahlRingleitungen = null;
            }
        }
    }
}
