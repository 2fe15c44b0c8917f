/*
 * Groups the consumers of the analysed pipe sections by their usage-unit id and returns one result
 * item per id, listing the object ids of the consumers in it. Execute reads the sections through
 * the base class, drops consumers that have no id, and sorts and groups the rest. It then hands
 * the finished items to the base class's colour calculation with StartFarbe and EndFarbe.
 */
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Erfassungsbasierend
{
    internal class NutzungseinheitenAnalyseRegel
        : ErfassungsAnalyseRegel
    {
        /// <summary>
        /// The name and tooltip texts come from resources, and both delegates are passed unchanged
        /// to the base class.
        /// </summary>
        public NutzungseinheitenAnalyseRegel(
            Func<IEnumerable<Teilstrecke>> getTeilstrecken,
            Func<IImmutableOptions> optionsGetter)
            : base(Resources.NutzungseinheitenAnalyseRegel_Nutzungseinheiten,
                   Resources.NutzungseinheitenAnalyseRegel_Nutzungseinheiten_ToolTip,
                   getTeilstrecken,
                   optionsGetter)
        {
        }

        public override RohrnetzAnalyseResult Execute()
        {
            // Sorting before grouping makes the groups come out in id order, because GroupBy keeps
            // the order in which each key first appears. For example, consumers with ids B, A, B
            // yield item A with one object and then item B with two. Consumers whose id is null or
            // empty appear in no item.
            var erfassungsItems = GetBauteile(GetTeilstrecken())
                .OfType<IVerbraucher>()
                .Where(bauteil => !string.IsNullOrEmpty(bauteil.Merkmale.NutzungseinheitId))
                .Select(bauteil => new
                                       {
                                           bauteil.Merkmale.NutzungseinheitId,
                                           bauteil.ObjectId
                                       })
                .OrderBy(verbraucher => verbraucher.NutzungseinheitId)
                .GroupBy(verbraucher => verbraucher.NutzungseinheitId)
                .Select(grouping =>
                new AnalyseErgebnisItem
                    {
                        Name = grouping.Key,
                        ObjectIds = grouping.Select(g => g.ObjectId)
                    })
                .ToArray();
            // This step runs after ToArray, so the count and order of items it receives are
            // already fixed.
            BerechneFarbverlauf(erfassungsItems, StartFarbe, EndFarbe);

            return new RohrnetzAnalyseResult
                {
                    Items = erfassungsItems
                };
        }
    }
}
