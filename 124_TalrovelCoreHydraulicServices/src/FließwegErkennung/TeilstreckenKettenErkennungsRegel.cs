/*
 * Splits a sorted set of pipe sections (Teilstrecken) into a supply pass and a return pass, and
 * walks the node graph depth-first from each not-yet-walked section to collect chains of sections
 * that follow the design flow direction. A direction-specific visitor callback is run for each
 * section it reaches. Through two instance flags, that callback can skip the section or discard
 * the whole chain; BesucheTeilstrecke clears the flags before each callback and reads them
 * afterwards. The current path and the found chains are instance state that Initialize resets at
 * the start of every walk. Afterwards, chains whose sections all lie in another chain can be
 * dropped.
 */
namespace Talrovel.Core.Hydraulic.Services.FließwegErkennung
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Extensions;
    using Talrovel.Core.Hydraulic.Fließwege;
    using Talrovel.Core.Hydraulic.Teilstrecken;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;

    public class TeilstreckenKettenErkennungsRegel
    {
        #region Fields (6)

        /// <summary>
        /// Optional. When it is null, every predecessor/section pair passes the chain check in both
        /// visitors.
        /// </summary>
        private readonly ITeilstreckenVerkettungsValidierer _teilstreckenVerkettungsValidierer;

        /// <summary>
        /// Set by IgnoriereTeilstrecke during a visitor call. BesucheTeilstrecke clears it before
        /// each callback, and if it is set afterwards, it stops at that section without adding it
        /// to the path.
        /// </summary>
        private bool _ignoriereTeilstrecke;

        /// <summary>
        /// Like _ignoriereTeilstrecke, but the finally block in BesucheTeilstrecke also carries it
        /// up to every ancestor on the current path, so none of them records a chain.
        /// </summary>
        private bool _verwerfeTeilstreckenKette;

        /// <summary>
        /// The path from the start section to the section being visited. A section is pushed only
        /// after the visitor accepts it, and it is popped in the outer finally.
        /// </summary>
        protected System.Collections.Generic.List<Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke> AktuelleTeilstreckenKette;

        /// <summary>
        /// The chains found in one walk. Initialize replaces this list, so each start section gets
        /// a fresh list.
        /// </summary>
        protected System.Collections.Generic.List<Talrovel.Core.Hydraulic.Teilstrecken.ITeilstreckenKette> TeilstreckenKetten;

        /// <summary>
        /// Called with the last section of the current path (null for the start section), the
        /// section being visited, and the node beyond it.
        /// </summary>
        protected System.Action<Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke, Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke, Talrovel.Core.Hydraulic.Teilstrecken.ITeilstreckenNode> VisitTeilstrecke;

        #endregion Fields

        #region Constructors (1)

        public TeilstreckenKettenErkennungsRegel(ITeilstreckenVerkettungsValidierer teilstreckenVerkettungsValidierer = null)
        {
            this._teilstreckenVerkettungsValidierer = teilstreckenVerkettungsValidierer;
        }

        #endregion Constructors

        #region Methods (15)

        /// <summary>
        /// Sections that count as pure return go only to the return pass; all others go to the
        /// supply pass. Gruppenvorlauf sections are added to the return pass as well, so they can
        /// end up in chains of both passes.
        /// </summary>
        public virtual IEnumerable<ITeilstreckenKette> ErkenneVorUndRücklaufTeilstreckenKetten(
            IEnumerable<Teilstrecke> sortierteTeilstrecken,
            bool entferneTeilKetten = true)
        {
            var erkannteTeilstreckenKetten = new List<ITeilstreckenKette>();

            // Materialised once, so the input is not enumerated again by the queries below.
            var eingabeTeilstrecken = sortierteTeilstrecken as Teilstrecke[]
                                      ?? sortierteTeilstrecken.ToArray();

            var reineRücklaufTeilstrecken = eingabeTeilstrecken
                .Where(this.IstReineRücklaufTeilstrecke)
                .ToArray();
            // Except uses default equality and also drops duplicate sections from the input.
            var vorlaufTeilstrecken = eingabeTeilstrecken
                .Except(reineRücklaufTeilstrecken)
                .ToArray();

            // Erst mal nur die Vorlaufketten erkennen, 
            // da ggf. Rücklaufteilstreckenketten entfallen müssen (auf Grund von Absperrventilen im Rücklauf etc.)
            // und Kreuzungsfreiheit im Vorlauf erfordert ein erneutes Iterieren über Vorlaufteilstrecken 
            // und ggf erneutes Entfernen von geprüften Teilstrecken
            var vorlaufKetten = this.ErkenneTeilstreckenKetten(
                vorlaufTeilstrecken,
                Fließrichtung.VonStartNachEnde,
                this.OnVorlaufTeilstreckenBesuch)
                .ToArray();

            erkannteTeilstreckenKetten.AddRange(vorlaufKetten.ToArray());

            var rücklaufTeilstrecken = reineRücklaufTeilstrecken
                .Concat(eingabeTeilstrecken.Where(ts => ts.Medium == Medium.Gruppenvorlauf))
                .ToArray();

            // Innerhalb der Verteilung sich aus dem Vorlauf ergebende Rekuflaufteilstrecken behandeln (Ausgang zu Anschluss bzw. umgekehrt)
            var rücklaufKetten = this.ErkenneTeilstreckenKetten(
                rücklaufTeilstrecken,
                Fließrichtung.VonEndeNachStart,
                this.OnRücklaufTeilstreckenBesuch)
                .ToArray();

            erkannteTeilstreckenKetten.AddRange(rücklaufKetten);

            if (entferneTeilKetten)
            {
                return this.RemoveTeilKetten(erkannteTeilstreckenKetten);
            }

            return erkannteTeilstreckenKetten;
        }

        /// <summary>
        /// Keeps a chain unless another chain still in the candidate list contains all its
        /// sections; the order is kept. Example: A=[1,2] and B=[1,2,3]. A lies in B and is dropped.
        /// B is checked only against the remaining candidates, so it stays. Of two chains with the
        /// same sections, the first is dropped and the second kept, because the first is no longer
        /// a candidate.
        /// </summary>
        private IEnumerable<ITeilstreckenKette> RemoveTeilKetten(
            IEnumerable<ITeilstreckenKette> teilstreckenKetten)
        {
            var kettenArray = teilstreckenKetten as ITeilstreckenKette[]
                              ?? teilstreckenKetten.ToArray();

            var kandidatenListe = new List<ITeilstreckenKette>(kettenArray);
            var ergebnisListe = new List<ITeilstreckenKette>();

            foreach (var kette in kettenArray)
            {
                if (
                    kandidatenListe.FirstOrDefault(
                        k => k != kette && kette.Teilstrecken.All(ts => k.Teilstrecken.Contains(ts))) != null)
                {
                    kandidatenListe.Remove(kette);
                }
                else
                {
                    ergebnisListe.Add(kette);
                }
            }

            return ergebnisListe;
        }

        private void OnVorlaufTeilstreckenBesuch( // Validierung
            Teilstrecke vorgängerTeilstrecke,
            Teilstrecke teilstrecke,
            ITeilstreckenNode teilstreckenNode)
        {
            // Return sections end the supply path at this point.
            if (!this.IstVorlaufTeilstrecke(teilstrecke))
            {
                this.IgnoriereTeilstrecke();
                return;
            }

            if (vorgängerTeilstrecke != null && this._teilstreckenVerkettungsValidierer != null
                && !this._teilstreckenVerkettungsValidierer.IsValid(vorgängerTeilstrecke, teilstrecke))
            {
                this.IgnoriereTeilstrecke();
                return;
            }

            // der Ring endet nicht im Verzweiger
            if (vorgängerTeilstrecke?.Merkmale.TeilstreckenTypAusZeichnung?.IsTrinkwasser() != true)
            {
                return;
            }

            var rl = teilstrecke.Einbauteile
                .OfType<IRingleitungBeginnendesBauteilSegment>()
                .FirstOrDefault();

            // The first ring-starting component segment on the section decides. If its component's
            // output is one of this segment's two connections, the whole path is discarded.
            if (rl != null)
            {
                if (rl.Bauteil.Ausgang == rl.Anschluss1 || rl.Bauteil.Ausgang == rl.Anschluss2)
                {
                    this.VerwerfeTeilstreckenKette();
                }
            }
        }

        // The return media of both medium lists: the heating return (HeizwasserRücklauf, ...) stands only in Teilstrecken.Extensions.
        protected virtual bool IstRücklaufTeilstrecke(Teilstrecke teilstrecke)
        {
            return teilstrecke.IstRücklaufTeilstrecke() || Teilstrecken.Extensions.TeilstreckenExtensions.IstRücklaufTeilstrecke(teilstrecke);
        }

        protected virtual bool IstReineRücklaufTeilstrecke(Teilstrecke teilstrecke)
        {
            // Same test as IstRücklaufTeilstrecke. Since it is virtual, a subclass can change
            // which sections go to the return pass without changing what the return visitor
            // accepts.
            return teilstrecke.IstRücklaufTeilstrecke() || Teilstrecken.Extensions.TeilstreckenExtensions.IstRücklaufTeilstrecke(teilstrecke);
        }

        protected virtual bool IstVorlaufTeilstrecke(Teilstrecke teilstrecke)
        {
            // Exactly the complement of the two return tests above.
            return !teilstrecke.IstRücklaufTeilstrecke() && !Teilstrecken.Extensions.TeilstreckenExtensions.IstRücklaufTeilstrecke(teilstrecke);
        }

        private void OnRücklaufTeilstreckenBesuch( // Validierung
            Teilstrecke vorgängerTeilstrecke,
            Teilstrecke teilstrecke,
            ITeilstreckenNode teilstreckenNode)
        {
            // Stepping from a Strangrücklauf section onto a Strangvorlauf section is also refused,
            // even though Strangvorlauf is not a return medium. This visitor never discards a
            // chain; it only ignores sections.
            if ((!this.IstRücklaufTeilstrecke(teilstrecke) && teilstrecke.Medium != Medium.Gruppenvorlauf)
                 || (vorgängerTeilstrecke != null && vorgängerTeilstrecke.Medium == Medium.Strangrücklauf
                     && teilstrecke.Medium == Medium.Strangvorlauf))
            {
                // diese Teilstrecke ist keine Rücklaufteilstrecke, damit soll die Kette nicht weitergebildet werden
                this.IgnoriereTeilstrecke();
                return;
            }

            if (vorgängerTeilstrecke != null && this._teilstreckenVerkettungsValidierer != null
                && !this._teilstreckenVerkettungsValidierer.IsValid(vorgängerTeilstrecke, teilstrecke))
            {
                this.IgnoriereTeilstrecke();
            }
        }

        /// <summary>
        /// Repeats walks until no sections remain. Each walk starts at the first remaining section,
        /// and then every section of the chains it recorded is removed, together with the start
        /// section. Example: for [a,b,c,d], a walk from a that records [a,b] leaves [c,d], and the
        /// next walk starts at c.
        /// </summary>
        private IEnumerable<ITeilstreckenKette> ErkenneTeilstreckenKetten(
            IEnumerable<Teilstrecke> sortierteTeilstrecken,
            Fließrichtung navigationsRichtung,
            Action<Teilstrecke, Teilstrecke, ITeilstreckenNode> visitTeilstrecke)
        {
            var erkannteTeilstreckenKetten = new List<ITeilstreckenKette>();

            Teilstrecke startTeilstrecke;

            var tsArray = sortierteTeilstrecken.ToArray();
            do
            {
                // so lange die noch nicht durchgelaufenen Teilstrecken weitere Ketten ergeben
                startTeilstrecke = tsArray.FirstOrDefault();
                if (startTeilstrecke != null)
                {
                    var erkannteTeilstreckenKettenBlock = this
                        .ErkenneTeilstreckenKetten(
                        startTeilstrecke,
                        navigationsRichtung,
                        visitTeilstrecke,
                        out var besuchteTeilstrecken)
                        .ToArray();

                    erkannteTeilstreckenKetten.AddRange(erkannteTeilstreckenKettenBlock);

                    // The start section is removed even when the walk recorded nothing, for
                    // example when the visitor rejected it. Without this, the loop would pick the
                    // same start again forever. Sections that were ignored further down stay and
                    // can start a later walk.
                    var durchlaufeneTeilstrecken = besuchteTeilstrecken.Concat(new[] { startTeilstrecke })
                        .Distinct().ToArray();
                    tsArray = tsArray.Except(durchlaufeneTeilstrecken).ToArray();
                }
            }
            while (startTeilstrecke != null);

            return erkannteTeilstreckenKetten;
        }

        /// <summary>
        /// Erkennung von Strecken im Wassernetz
        /// </summary>
        /// <returns>Streckenmodel aus Teilstrecken im Wassernetz</returns>
        protected internal virtual IEnumerable<ITeilstreckenKette> ErkenneTeilstreckenKetten(
            Teilstrecke startTeilstrecke,
            Fließrichtung navigationsRichtung,
            Action<Teilstrecke, Teilstrecke, ITeilstreckenNode> visitTeilstrecke,
            out IEnumerable<Teilstrecke> besuchteTeilstrecken)
        {
            // Resets both lists and sets the visitor, which BesucheTeilstrecke needs before it
            // dereferences them.
            this.Initialize(visitTeilstrecke);

            var startNode = this.GetStartNode(startTeilstrecke, navigationsRichtung);
            this.BesucheTeilstrecke(startTeilstrecke, startNode, navigationsRichtung);

            // Only sections in recorded chains count as visited. The query is deferred, but the
            // caller reads it before the next Initialize.
            besuchteTeilstrecken =
                this.TeilstreckenKetten.SelectMany(tk => tk.Teilstrecken)
                    .Distinct();

            return this.TeilstreckenKetten;
        }

        protected virtual void Initialize(
            Action<Teilstrecke, Teilstrecke, ITeilstreckenNode> visitTeilstrecke)
        {
            this.TeilstreckenKetten = new List<ITeilstreckenKette>();
            this.AktuelleTeilstreckenKette = new List<Teilstrecke>();
            this.VisitTeilstrecke = visitTeilstrecke;
        }

        /// <summary>
        /// Returns the node beyond the start section in the walk direction. Example: a section
        /// designed VonStartNachEnde gives EndNode in the supply pass and StartNode in the return
        /// pass; a section designed VonEndeNachStart gives the opposite node. Any other design
        /// direction is treated as forward. Any navigation direction other than the two cases
        /// throws.
        /// </summary>
        protected ITeilstreckenNode GetStartNode(
            Teilstrecke startTeilstrecke,
            Fließrichtung navigationsRichtung)
        {
            switch (navigationsRichtung)
            {
                case Fließrichtung.VonStartNachEnde:
                    return startTeilstrecke.AuslegungsFall.Fließrichtung != Fließrichtung.VonEndeNachStart
                               ? startTeilstrecke.EndNode
                               : startTeilstrecke.StartNode;
                case Fließrichtung.VonEndeNachStart:
                    return startTeilstrecke.AuslegungsFall.Fließrichtung != Fließrichtung.VonEndeNachStart
                               ? startTeilstrecke.StartNode
                               : startTeilstrecke.EndNode;
                default:
                    throw new ArgumentNullException(
                        nameof(navigationsRichtung),
                        "Bitte eine Navigationsrichtung für die Startteilstrecke angeben.");
            }
        }

        /// <summary>
        /// Ringteilstrecken verwerfen, und somit auch komplette Ketten ggf.verwerfen. Diese Methode kann überschrieben und ersetzt werden.
        /// </summary>
        protected virtual void OnRingTeilstreckeErkannt(Teilstrecke teilstrecke)
        {
        }

        public void IgnoriereTeilstrecke()
        {
            this._ignoriereTeilstrecke = true;
        }

        public void VerwerfeTeilstreckenKette()
        {
            this._verwerfeTeilstreckenKette = true;
        }

        /// <summary> Rekursive Scan von <see cref="Teilstrecke"/>n, die env. eminen Kette bilden.</summary>
        protected void BesucheTeilstrecke(
            Teilstrecke teilstrecke,
            ITeilstreckenNode zuDurchlaufenderNode,
            Fließrichtung navigationsRichtung)
        {
            // kein Zyklus
            if (this.AktuelleTeilstreckenKette.Contains(teilstrecke))
            {
                // The section is already on the current path, so a cycle has been found. The walk
                // goes no further here, and the base hook does nothing.
                this.OnRingTeilstreckeErkannt(teilstrecke);
                return;
            }

            // natürlich immer mit aktuellem Node in die entsprechende Fließrichtung der Teilstreckenkette verfolgen !!
            if (navigationsRichtung == Fließrichtung.VonEndeNachStart)
            {
                if (teilstrecke.AuslegungsFall.Fließrichtung == Fließrichtung.VonStartNachEnde
                    && zuDurchlaufenderNode != teilstrecke.StartNode)
                {
                    return;
                }

                if (teilstrecke.AuslegungsFall.Fließrichtung == Fließrichtung.VonEndeNachStart
                    && zuDurchlaufenderNode != teilstrecke.EndNode)
                {
                    return;
                }
            }
            else
            {
                if (teilstrecke.AuslegungsFall.Fließrichtung == Fließrichtung.VonStartNachEnde
                    && zuDurchlaufenderNode != teilstrecke.EndNode)
                {
                    return;
                }

                if (teilstrecke.AuslegungsFall.Fließrichtung == Fließrichtung.VonEndeNachStart
                    && zuDurchlaufenderNode != teilstrecke.StartNode)
                {
                    return;
                }
            }

            // Clearing both flags makes only this callback's decision count. Because this also
            // clears a discard left by an earlier sibling subtree, the loop below collects it in
            // kettenVerworfen.
            this._ignoriereTeilstrecke = this._verwerfeTeilstreckenKette = false;
            this.VisitTeilstrecke?.Invoke(
                this.AktuelleTeilstreckenKette.LastOrDefault(),
                teilstrecke,
                zuDurchlaufenderNode);
            if (this._ignoriereTeilstrecke || this._verwerfeTeilstreckenKette)
            {
                return;
            }

            // Pushed here and always popped by the outer finally, so the path is correct for
            // sibling visits.
            this.AktuelleTeilstreckenKette.Add(teilstrecke);

            try
            {
                // The chain count before the children are explored. If it has not changed
                // afterwards, this section is the end of the path.
                var anzahlVorKette = this.TeilstreckenKetten.Count;
                var kettenVerworfen = false;
                try
                {
                    // Innerhalb einer Teilstreckenkette wird immer die aktuell letzte TS als Vorgänger ggf zurück genommen (falls ungültig)
                    foreach (var nachfolgerTeilstrecke in (zuDurchlaufenderNode?.Teilstrecken.Except(
                        new[] { teilstrecke }) ?? Enumerable.Empty<Teilstrecke>()).ToArray())
                    {
                        var nextNode = nachfolgerTeilstrecke.GetOtherNode(zuDurchlaufenderNode);
                        this.BesucheTeilstrecke(nachfolgerTeilstrecke, nextNode, navigationsRichtung);
                        // Collected because each child's visit clears the flag again at its own
                        // callback.
                        kettenVerworfen |= this._verwerfeTeilstreckenKette;
                    }
                }
                finally
                {
                    // Puts the collected discard back into the flag, so the caller's loop sees it
                    // and carries it further up toward the start.
                    this._verwerfeTeilstreckenKette |= kettenVerworfen;
                    // Wurde im Teilbaum keine neue Kette registriert, endet hier die aktuelle Kette
                    if (this.TeilstreckenKetten.Count == anzahlVorKette && !this._verwerfeTeilstreckenKette)
                    {
                        var kette = new TeilstreckenKette(
                            this.AktuelleTeilstreckenKette.ToArray());

                        this.TeilstreckenKetten.Add(kette);
                    }
                }
            }
            finally
            {
                this.AktuelleTeilstreckenKette.RemoveAt(this.AktuelleTeilstreckenKette.Count - 1);
            }
        }

        #endregion Methods
    }
}
