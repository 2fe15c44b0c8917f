/*
 * Forms the base for hygiene analysis rules that assign each pipe section (Teilstrecke) to an
 * analysis group through an intermediate Part. Subclasses supply the section-to-part mapping and
 * must fill PartToGroup. TryGetGruppe resolves a section to its part and then to that part's
 * group. Rules built on this base do not mark pipes or components.
 */
using System.Collections.Generic;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Auslegungsbasierend;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Hygiene.Allgemein
{
    internal abstract class TwHygieneAnalyseRegel : TeilstreckenAnalyseRegel
    {
        /// <summary>
        /// The backing field for the lazily built mapping.
        /// </summary>
        private Dictionary<Teilstrecke, Part> _teilstreckeToPartMapping;

        protected List<Part> Parts;
        /// <summary>
        /// This dictionary is not assigned here. TryGetGruppe reads it for every mapped section, so
        /// it must be filled before any group is requested.
        /// </summary>
        protected Dictionary<Part, AnalyseGruppe> PartToGroup;

        protected abstract Dictionary<Teilstrecke, Part> CreateTeilstreckeToPartMapping();

        protected TwHygieneAnalyseRegel(string name, string description,
            IAuslegungsErgebnis auslegungsErgebnis, System.Func<IImmutableOptions> optionsGetter)
            : base(name, description, auslegungsErgebnis, optionsGetter)
        {
            // Turns off marking of pipes and components for all hygiene rules derived from this
            // class.
            MarkiereRohreUndBauteile = false;
        }

        protected Dictionary<Teilstrecke, Part> TeilstreckeToPartMapping
        {
            // The mapping is built on first access and cached after that. If the factory returns
            // null, it is called again on the next access.
            get { return _teilstreckeToPartMapping ?? (_teilstreckeToPartMapping = CreateTeilstreckeToPartMapping()); }
        }

        /// <summary>
        /// Returns null for a section that has no part. If a mapped part is missing from
        /// PartToGroup, the indexer throws KeyNotFoundException.
        /// </summary>
        protected override AnalyseGruppe TryGetGruppe(IImmutableOptions options, Teilstrecke teilstrecke)
        {
            if (!TeilstreckeToPartMapping.ContainsKey(teilstrecke))
            {
                return null;
            }

            var part = TeilstreckeToPartMapping[teilstrecke];
            return PartToGroup[part];
        }
    }
}
