/*
 * Template for capture rules that put each Teilstrecke into a group. Execute reads the
 * Teilstrecken and the cached options and hands each Teilstrecke to the subclass's TryGetGruppe
 * through the shared helper. The helper drops any Teilstrecke whose group is null.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend
{
    public abstract class TeilstreckenErfassungsRegel : ErfassungsAnalyseRegel
    {
        protected TeilstreckenErfassungsRegel(string name, string description,
                                              Func<IEnumerable<Teilstrecke>> getTeilstrecken,
                                              Func<IImmutableOptions> optionsGetter)
            : base(name, description, getTeilstrecken, optionsGetter)
        {
        }

        protected abstract AnalyseGruppe TryGetGruppe(IImmutableOptions options, Teilstrecke teilstrecke);

        /// <summary>
        /// True reports the ObjectId of every collected part. False keeps only the ObjectIds of
        /// PipeSegment parts.
        /// </summary>
        public bool MarkiereRohreUndBauteile { get; set; } = true;

        public override RohrnetzAnalyseResult Execute()
        {
            // Options is read once per Teilstrecke, but the options source itself runs only on the
            // first read.
            return ErmittleTeilstreckenAnalyseResult(GetTeilstrecken(), MarkiereRohreUndBauteile, ts => TryGetGruppe(Options, ts));
        }
    }
}
