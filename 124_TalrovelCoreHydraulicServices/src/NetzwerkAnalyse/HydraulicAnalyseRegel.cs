/*
 * Base for hydraulic analysis rules, holding the helper that turns grouped Teilstrecken into a
 * RohrnetzAnalyseResult. The helper asks the caller's function for the group of each Teilstrecke
 * and collects the object ids of its main parts. It then orders the entries by group and merges
 * entries with the same group id and colour into one item. Finally, it passes the items to
 * BerechneFarbverlauf with StartFarbe and EndFarbe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse
{
    public abstract class HydraulicAnalyseRegel : AnalyseRegel
    {
        protected HydraulicAnalyseRegel(string name, string description, string category)
            : base(name, description, category)
        {
        }

        #region Helpers

        protected RohrnetzAnalyseResult ErmittleTeilstreckenAnalyseResult(IEnumerable<Teilstrecke> teilstrecken,
            bool markiereRohreUndBauteile, Func<Teilstrecke, AnalyseGruppe> getGruppeFunc)
        {
            var teilstreckenInfos = new List<TeilstreckenInfo>();

            foreach (var teilstrecke in teilstrecken)
            {
                var gruppe = getGruppeFunc(teilstrecke);

                // A null group drops the Teilstrecke from the result entirely.
                if (gruppe != null)
                {
                    var bauteile = new HashSet<RohrnetzBauteil>();

                    foreach (var einbauteil in teilstrecke.Einbauteile)
                    {
                        // A part with sub-parts is counted only on a Teilstrecke that also holds
                        // its Repräsentant. A Teilstrecke that holds other Einbauteile of that
                        // part, but not the Repräsentant, does not report it.
                        if (einbauteil.HauptBauteil is IBauteilMitUnterbauteilen bauteilMitUnterbauteil)
                        {
                            if (teilstrecke.Einbauteile.Contains(bauteilMitUnterbauteil.Repräsentant)
                                && !bauteile.Contains(einbauteil.HauptBauteil))
                            {
                                bauteile.Add(einbauteil.HauptBauteil);
                            }
                        }
                        else if (!bauteile.Contains(einbauteil.HauptBauteil))
                        {
                            bauteile.Add(einbauteil.HauptBauteil);
                        }
                    }

                    var info = new TeilstreckenInfo
                               {
                                   Gruppe = gruppe,
                                   ObjectIds = markiereRohreUndBauteile
                                                   ? bauteile.Select(b => b.ObjectId)
                                                   : bauteile.OfType<PipeSegment>().Select(b => b.ObjectId)
                               };
                    teilstreckenInfos.Add(info);
                }
            }

            // Entries are grouped by group id and colour together, so the same id with two
            // different colours yields two items. GroupBy keeps the sorted order. For example,
            // Teilstrecken in groups B, A, A give an item A holding the ids of both A entries,
            // then an item B, when A sorts before B.
            var result = teilstreckenInfos.OrderBy(ts => ts.Gruppe)
                                         .GroupBy(ts => new { ts.Gruppe.GruppenId, Farbe = ts.Gruppe.Color })
                                         .Select(grouping => new AnalyseErgebnisItem
                                                             {
                                                                 Name = grouping.Key.GruppenId,
                                                                 Color = grouping.Key.Farbe,
                                                                 ObjectIds = grouping.SelectMany(g => g.ObjectIds)
                                                             })
                                         .ToArray();
            BerechneFarbverlauf(result, StartFarbe, EndFarbe);
            return new RohrnetzAnalyseResult { Items = result.ToArray() };
        }
        #endregion
    }

}
