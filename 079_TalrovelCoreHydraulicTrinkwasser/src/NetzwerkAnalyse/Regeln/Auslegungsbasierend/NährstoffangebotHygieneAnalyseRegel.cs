/*
 * Sorts the pipe pieces and storages of a design result by their nutrient supply
 * (HygieneAnalyserService.GetNährstoffangebot): certified pipes only, storage, or no statement.
 * Each category is one group in the category order; pieces the analysis leaves out get none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Auslegungsbasierend
{
    /// <summary>TW-Hygiene-Nährstoffangebot</summary>
    internal class NährstoffangebotHygieneAnalyseRegel : BauteilAnalyseRegel
    {
        /// <summary>
        /// Filled by CalculateGrouping through an out argument; it stays null until then, so
        /// TryGetGruppe needs CalculateGrouping to have run first.
        /// </summary>
        private Dictionary<Einbauteil, Part> _einbauteilToPart;
        /// <summary>
        /// One group per category, shared by every piece of that category, so all pieces of a
        /// category end up in one legend entry.
        /// </summary>
        private Dictionary<Part, AnalyseGruppe> _partToGroup;

        public NährstoffangebotHygieneAnalyseRegel(IAuslegungsErgebnis auslegungsErgebnis, Func<IImmutableOptions> optionsGetter)
            : base(Resources.NährstoffangebotHygieneAnalyseRegel_TW_Hygiene_Nährstoffangebot, Resources.NährstoffangebotHygieneAnalyseRegel_TW_Hygiene_Nährstoffangebot_ToolTip, auslegungsErgebnis, optionsGetter)
        {
        }

        /// <summary>
        /// The incoming pieces are not used; the category assignment comes from analysing the whole
        /// design result.
        /// </summary>
        protected override void CalculateGrouping(IEnumerable<EinbauteilMitTeilstrecke> einbauteileMitTeilstrecken)
        {
            HygieneAnalyserService.GetNährstoffangebot(AuslegungsErgebnis, null, out _einbauteilToPart, out var parts);
            // SortableValue is the category's index in the returned list, so the legend keeps the
            // service's order. ToDictionary throws if the same category object appears twice in
            // the list.
            _partToGroup = parts.ToDictionary(part => part, part => new AnalyseGruppe(part.Name) { Color = part.SliceColor, SortableValue = parts.IndexOf(part) });
        }

        protected override AnalyseGruppe TryGetGruppe(IImmutableOptions options, EinbauteilMitTeilstrecke einbauteilMitTeilstrecke)
        {
            // Pieces missing from the map get null and so no group. A piece mapped to a category
            // that is not in the list would make the indexer throw.
            return _einbauteilToPart.TryGetValue(einbauteilMitTeilstrecke.Einbauteil, out var part) ? _partToGroup[part] : null;
        }
    }
}
