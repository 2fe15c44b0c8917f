/*
 * Groups two kinds of design flow paths into analysis result items, using a group that each
 * derived rule picks through TryGetGruppe: flushing-unit paths and drinking-water withdrawal
 * paths. A flushing path is represented by the object id of its EntnahmeSpülventilB, and a
 * withdrawal path by the main component of its consumer. Paths whose group is null are dropped.
 * Both sequences are joined, sorted by group and merged into one item per GruppenId.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Auslegungsbasierend
{
    using System;
    using System.Linq;

    using Common.Services.Contracts.Analyse;


    using Core.Hydraulic.Contracts.Optionen.Immutable;
    using Core.Hydraulic.Fluid.Contracts;
    using Core.Hydraulic.Model;
    using Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend;
    using Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;

    internal abstract class FließwegAnalyseRegel : ErgebnisAnalyseRegel
    {
        protected FließwegAnalyseRegel(string name, string description,
            IAuslegungsErgebnis auslegungsErgebnis,
            Func<IImmutableOptions> optionsGetter)
            : base(name, description, auslegungsErgebnis, optionsGetter)
        {
        }

        /// <summary>
        /// Called for every flushing path and every withdrawal path. A null return excludes that
        /// path from the result.
        /// </summary>
        protected abstract AnalyseGruppe TryGetGruppe(IFluidFließweg ausgelegterFließweg);

        public override RohrnetzAnalyseResult Execute()
        {
            var spülenGruppenZuTeilstrecken = AuslegungsErgebnis.Fließwege
                .OfType<ISpülAnlagenFließweg>()
                .Select(fließweg => new { fließweg, gruppe = TryGetGruppe(fließweg) })
                .Where(a => (a.gruppe != null))
                .Select(a => new { Gruppe = a.gruppe, ObjectIds = new[] { a.fließweg.EntnahmeSpülventilB.ObjectId } });

            var entnahmeGruppenZuTeilstrecken = AuslegungsErgebnis.Fließwege
                .OfType<IPwcPwhEntnahmeFließweg>()
                .Select(fließweg => new { fließweg, gruppe = TryGetGruppe(fließweg) })
                .Where(a => (a.gruppe != null))
                .Select(a => new { Gruppe = a.gruppe, ObjectIds = new[] { a.fließweg.GetVerbraucher().HauptBauteil.ObjectId } });

            // Flushing entries come first in the concatenation. Because LINQ ordering is stable,
            // they stay ahead of withdrawal entries with an equal group, so a flushing path's
            // group supplies the item's colour when both kinds share a GruppenId.
            var grouped =
                from entnahme in spülenGruppenZuTeilstrecken.Concat(entnahmeGruppenZuTeilstrecken)
                orderby entnahme.Gruppe
                group entnahme by entnahme.Gruppe.GruppenId
                into grouping
                select new AnalyseErgebnisItem
                {
                    Name = grouping.Key,
                    Color = grouping.First().Gruppe.Color,
                    ObjectIds = grouping.SelectMany(g => g.ObjectIds),
                };

            return new RohrnetzAnalyseResult
            {
                Items = grouped.ToArray(),
            };
        }
    }
}
