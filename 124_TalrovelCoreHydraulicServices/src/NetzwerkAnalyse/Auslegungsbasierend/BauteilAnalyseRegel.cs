/*
 * A base class for analysis rules that classify each installed part (Einbauteil) of a design
 * result instead of whole sections. Execute keeps the sections that ShowInResult accepts and pairs
 * every part in them with its section. It runs the CalculateGrouping hook and then asks
 * TryGetGruppe for a group for each pair. Pairs with a group add the ObjectId of the part's
 * HauptBauteil to that group. These ids are ordered, merged into one AnalyseErgebnisItem per group
 * id and colour, and passed through BerechneFarbverlauf before they are returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend
{
    public abstract class BauteilAnalyseRegel : ErgebnisAnalyseRegel
    {
        /// <summary>
        /// Returning null leaves the part out of the result.
        /// </summary>
        protected abstract AnalyseGruppe TryGetGruppe(IImmutableOptions options, EinbauteilMitTeilstrecke einbauteilMitTeilstrecke);

        protected BauteilAnalyseRegel(string name, string description, IAuslegungsErgebnis auslegungsErgebnis, Func<IImmutableOptions> optionsGetter) :
            base(name, description, auslegungsErgebnis, optionsGetter)
        {
        }

        public override RohrnetzAnalyseResult Execute()
        {
            // Only sections are filtered here; every part of a kept section goes on to
            // TryGetGruppe.
            var einbauteileMitTeilstrecken = AuslegungsErgebnis.Teilstrecken.Where(ShowInResult).ToArray()
                .SelectMany(ts => ts.Einbauteile.Select(e => new EinbauteilMitTeilstrecke(e, ts))).ToArray();
            // Runs before any TryGetGruppe call, so a subclass can work out data across all parts
            // first.
            CalculateGrouping(einbauteileMitTeilstrecken);
            return ErmittleAnalyseResult(einbauteileMitTeilstrecken, ts => TryGetGruppe(Options, ts));
        }

        private RohrnetzAnalyseResult ErmittleAnalyseResult(IEnumerable<EinbauteilMitTeilstrecke> einbauteileMitTeilstrecken,
            Func<EinbauteilMitTeilstrecke, AnalyseGruppe> getGruppeFunc)
        {
            List<TeilstreckenInfo> teilstrecken = new List<TeilstreckenInfo>();
            foreach (var einbauteilMitTeilstrecke in einbauteileMitTeilstrecken)
            {
                var gruppe = getGruppeFunc(einbauteilMitTeilstrecke);
                if (gruppe != null)
                {
                    // A new set is made for each part, so it holds only that part's main
                    // component, and two parts that share one main component each add its id.
                    HashSet<RohrnetzBauteil> obj = new HashSet<RohrnetzBauteil>();
                    // The cast throws InvalidCastException for any Einbauteil that is not a
                    // RohrnetzBauteil.
                    RohrnetzBauteil hauptBauteil = ((RohrnetzBauteil)einbauteilMitTeilstrecke.Einbauteil).HauptBauteil;
                    if (!obj.Contains(hauptBauteil))
                    {
                        obj.Add(hauptBauteil);
                    }

                    TeilstreckenInfo teilstreckenInfo = new TeilstreckenInfo()
                    {
                        Gruppe = gruppe,
                        ObjectIds = obj.Select((RohrnetzBauteil b) => b.ObjectId)
                    };
                    teilstrecken.Add(teilstreckenInfo);
                }
            }

            // Ordering uses the default comparer of AnalyseGruppe. The anonymous key compares both
            // GruppenId and Color, so one id paired with two colours gives two items.
            AnalyseErgebnisItem[] items = teilstrecken.OrderBy((TeilstreckenInfo ts) => ts.Gruppe)
                .GroupBy((TeilstreckenInfo ts) => new { 
                    K = ts.Gruppe.GruppenId, 
                    V = ts.Gruppe.Color})
                .Select((grouping) => new AnalyseErgebnisItem()
                {
                    Name = grouping.Key.K,
                    Color = grouping.Key.V,
                    ObjectIds = grouping.SelectMany((g) => g.ObjectIds)
                })
                .ToArray();
            BerechneFarbverlauf(items, StartFarbe, EndFarbe);
            return new RohrnetzAnalyseResult()
            {
                Items = items.ToArray()
            };
        }

        protected virtual void CalculateGrouping(IEnumerable<EinbauteilMitTeilstrecke> einbauteileMitTeilstrecken)
        {
        }

        /// <summary>
        /// By default, a section is kept when IstTeilstreckeVonNichtAngebundenemBauteil returns
        /// false for it.
        /// </summary>
        protected virtual bool ShowInResult(Teilstrecke teilstrecke)
        {
            return !teilstrecke.IstTeilstreckeVonNichtAngebundenemBauteil();
        }
    }

    /// <summary>
    /// Carries a part together with the section it was taken from, so TryGetGruppe can look at
    /// both.
    /// </summary>
    public class EinbauteilMitTeilstrecke
    {
        public Einbauteil Einbauteil { get; }
        public Teilstrecke Teilstrecke { get; }

        public EinbauteilMitTeilstrecke(Einbauteil einbauteil, Teilstrecke teilstrecke)
        {
            Einbauteil = einbauteil;
            Teilstrecke = teilstrecke;
        }
    }
}
