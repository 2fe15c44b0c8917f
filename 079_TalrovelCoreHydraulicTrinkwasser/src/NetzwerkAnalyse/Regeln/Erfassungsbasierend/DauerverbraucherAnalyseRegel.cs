/*
 * Groups every consumer component and every pressure booster system found in the network sections
 * by its flow calculation type, and returns one colored result item per type. Execute materializes
 * the sections once, projects consumers and booster systems to a type and object id pair, merges
 * and groups them, and then colors the items of three known types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Erfassungsbasierend
{
    public class DauerverbraucherAnalyseRegel : ErfassungsAnalyseRegel
    {
        public DauerverbraucherAnalyseRegel(
            Func<IEnumerable<Teilstrecke>> getTeilstrecken,
            Func<IImmutableOptions> optionsGetter)
            :
                base(Resources.DauerverbraucherAnalyseRegel_Durchflussberechnungstypen,
                    Resources.DauerverbraucherAnalyseRegel_Durchflussberechnungstypen_ToolTip,
                    getTeilstrecken, optionsGetter)
        {
        }

        public override RohrnetzAnalyseResult Execute()
        {
            // The array is passed to both GetBauteile queries, so the section source is not
            // enumerated again by each of them.
            var alleteilstrecken = GetTeilstrecken() as Teilstrecke[] ?? GetTeilstrecken().ToArray();
            // Consumers are reported under the object id of their main component, not their own
            // id.
            var verbraucher =
                GetBauteile(alleteilstrecken).OfType<IVerbraucher>()
                    .Select(bauteil => new {Durchflussberechnungstyp = bauteil.Merkmale.GetDurchflussBerechnungsTyp(), ((IRohrnetzBauteil) bauteil).HauptBauteil.ObjectId });
            // Booster systems take their type from the features of their single consumer and
            // report their own object id.
            var ddverbraucher =
                GetBauteile(alleteilstrecken).OfType<DruckErhöhungsAnlage>()
                    .Select(bauteil => new { Durchflussberechnungstyp = bauteil.Merkmale.EinzelVerbraucher.GetDurchflussBerechnungsTyp(), bauteil.ObjectId });

            // Ordering before grouping makes the groups appear in the type order; grouping by the
            // string form makes each Name match the comparisons below.
            var items = verbraucher.Concat(ddverbraucher).OrderBy(verbraucher => verbraucher.Durchflussberechnungstyp)
                .GroupBy(verbraucher => verbraucher.Durchflussberechnungstyp.ToString())
                .Select(grouping =>
                        new AnalyseErgebnisItem
                        {
                            Name = grouping.Key,
                            ObjectIds = grouping.Select(g => g.ObjectId)
                        });

            // ToArray fixes the items so the colors set in the loop stay on the returned objects
            // rather than on freshly projected ones.
            var result = new RohrnetzAnalyseResult {Items = items.ToArray()};
            foreach (var item in result.Items)
            {
                // Items of any other type keep their default color.
                if (item.Name == DurchflussBerechnungsTyp.Normal.ToString())
                {
                    item.Color = System.Windows.Media.Colors.Blue;
                }

                if (item.Name == DurchflussBerechnungsTyp.Dauerverbraucher.ToString())
                {
                    item.Color = System.Windows.Media.Colors.Green;
                }

                if (item.Name == DurchflussBerechnungsTyp.Ignorieren.ToString())
                {
                    item.Color = System.Windows.Media.Colors.Red;
                }
            }

            return result;
        }
    }
}
