/*
 * A base class for analysis rules that classify whole sections (Teilstrecken) of a design result.
 * Execute keeps the sections that ShowInResult accepts and passes that same array to the
 * CalculateGrouping hook. It then hands the array to ErmittleTeilstreckenAnalyseResult together
 * with the MarkiereRohreUndBauteile flag and a delegate that calls TryGetGruppe with the current
 * Options. Subclasses choose which sections count, can work out data across all of them first, and
 * name the group for each one.
 */
using System;
using System.Linq;

using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend
{
    public abstract class TeilstreckenAnalyseRegel : ErgebnisAnalyseRegel
    {
        /// <summary>
        /// Defaults to true and is handed on to ErmittleTeilstreckenAnalyseResult unchanged.
        /// </summary>
        public bool MarkiereRohreUndBauteile { get; set; } = true;

        /// <summary>
        /// The subclasses shown return null to leave a section out of the result.
        /// </summary>
        protected abstract AnalyseGruppe TryGetGruppe(IImmutableOptions options, Teilstrecke teilstrecke);

        protected TeilstreckenAnalyseRegel(string name, string description, IAuslegungsErgebnis auslegungsErgebnis, Func<IImmutableOptions> optionsGetter) : 
            base(name, description, auslegungsErgebnis, optionsGetter)
        {
        }

        protected TeilstreckenAnalyseRegel(string name, string description, string category, IAuslegungsErgebnis auslegungsErgebnis, Func<IImmutableOptions> optionsGetter) : 
            base(name, description, category, auslegungsErgebnis, optionsGetter)
        {
        }

        public override RohrnetzAnalyseResult Execute()
        {
            // The filter is turned into an array once, so the hook and the result step get exactly
            // the same sections.
            Teilstrecke[] relevanteTeilstrecken = AuslegungsErgebnis.Teilstrecken.Where(ShowInResult).ToArray();
            CalculateGrouping(relevanteTeilstrecken);
            return ErmittleTeilstreckenAnalyseResult(relevanteTeilstrecken, MarkiereRohreUndBauteile, ts => TryGetGruppe(Options, ts));
        }

        /// <summary>
        /// Runs before any TryGetGruppe call and receives only the sections that were kept.
        /// </summary>
        protected virtual void CalculateGrouping(System.Collections.Generic.IEnumerable<Teilstrecke> relevanteTeilstrecken)
        {
        }

        /// <summary>
        /// By default, a section is kept when IstTeilstreckeVonNichtAngebundenemBauteil returns
        /// false; overrides can narrow this further, for example by length.
        /// </summary>
        protected virtual bool ShowInResult(Teilstrecke teilstrecke)
        {
            return !teilstrecke.IstTeilstreckeVonNichtAngebundenemBauteil();
        }
    }
}
