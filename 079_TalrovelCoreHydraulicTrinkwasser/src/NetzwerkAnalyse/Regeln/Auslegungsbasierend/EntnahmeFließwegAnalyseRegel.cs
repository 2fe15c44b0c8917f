/*
 * Builds an analysis result that marks the consumers at the end of drinking-water withdrawal flow
 * paths with a group that each derived rule chooses. Execute keeps only the
 * IPwcPwhEntnahmeFließweg paths that ShowInResult accepts. It asks TryGetGruppe for a group,
 * passing the options read as TrinkwasserOptionen, and drops any path whose group is null. It then
 * sorts the remaining consumer object ids by group and merges them into one AnalyseErgebnisItem
 * per GruppenId.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Auslegungsbasierend
{
    using System;
    using System.Linq;

    using Common.Services.Contracts.Analyse;


    using Core.Hydraulic.Contracts.Optionen.Immutable;
    using Core.Hydraulic.Model;
    using Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend;
    using Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
    using Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;

    internal abstract class EntnahmeFließwegAnalyseRegel : ErgebnisAnalyseRegel
    {
        protected EntnahmeFließwegAnalyseRegel(string name, string description,
            IAuslegungsErgebnis auslegungsErgebnis,
            Func<IImmutableOptions> optionsGetter)
            : base(name, description, auslegungsErgebnis, optionsGetter)
        {
        }

        /// <summary>
        /// A null return leaves the path out of the result. The options argument is null when the
        /// current options are not TrinkwasserOptionen, because of the "as" cast in Execute.
        /// </summary>
        protected abstract AnalyseGruppe TryGetGruppe(
            IPwcPwhEntnahmeFließweg entnahmeFließweg,
            TrinkwasserOptionen options);

        protected abstract bool ShowInResult(IPwcPwhEntnahmeFließweg fließweg);

        public override RohrnetzAnalyseResult Execute()
        {
            var gruppenZuTeilstrecken = AuslegungsErgebnis.Fließwege
                .OfType<IPwcPwhEntnahmeFließweg>()
                .Where(fließweg => ShowInResult(fließweg)).Select(
                    fließweg => new { fließweg, gruppe = TryGetGruppe(fließweg, Options as TrinkwasserOptionen), })
                .Where(a => (a.gruppe != null)).Select(
                    a => new { Gruppe = a.gruppe, ObjectIds = new[] { a.fließweg.GetVerbraucher().HauptBauteil.ObjectId } });

            // Grouping keeps the order in which each key first appears, so items follow the sorted
            // group order. The colour comes from the first sorted member, so other colours under
            // the same GruppenId are not used.
            var grouped =
                from entnahme in gruppenZuTeilstrecken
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
                Items = grouped.ToArray()
            };
        }
    }
}
