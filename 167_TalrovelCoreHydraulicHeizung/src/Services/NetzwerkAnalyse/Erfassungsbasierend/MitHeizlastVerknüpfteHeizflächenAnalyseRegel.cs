/*
 * Splits all radiator components on the captured parts into a group linked to a heating load and a
 * group not linked, each shown as one analysis item with a fixed colour. Execute filters the
 * components to Heizfläche, groups them by the localized group name, turns each group into an item
 * and sorts the items by name.
 */
using Talrovel.Core.Hydraulic.Heizung.Properties;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using System.Windows.Media;

namespace Talrovel.Core.Hydraulic.Heizung.Services.NetzwerkAnalyse.Erfassungsbasierend
{
    internal class MitHeizlastVerknüpfteHeizflächenAnalyseRegel : ErfassungsAnalyseRegel
    {
        public MitHeizlastVerknüpfteHeizflächenAnalyseRegel(Func<IEnumerable<Teilstrecke>> getTeilstrecken, Func<IImmutableOptions> optionsGetter) :
            base(
                Resources.MitHeizlastVerknüpfteHeizflächenAnalyseRegel_Name,
                Resources.MitHeizlastVerknüpfteHeizflächenAnalyseRegel_Name_ToolTip,
                getTeilstrecken,
                optionsGetter)
        {
        }

        public override RohrnetzAnalyseResult Execute()
        {
            // The order of the two items follows the localized names, so it can change with the
            // language; a group with no radiators produces no item.
            var analyseItems = GetBauteile(GetTeilstrecken()).OfType<Heizfläche>()
                .GroupBy(GetAnalyseGruppenName) //nach Verknüpft/nicht verknüpft gruppieren
                .Select(ErzeugeAnalyseGruppe)
                .OrderBy(g => g.Name)
                .ToArray();

            return new RohrnetzAnalyseResult()
            {
                Items = analyseItems
            };
        }

        string GetAnalyseGruppenName(Heizfläche bauteil)
        {
            return bauteil.Merkmale.IstMitHeizLastVerknüpft
                            ? Resources.MitHeizlastVerknüpfteHeizflächenAnalyseRegel_Verknüpft
                            : Resources.MitHeizlastVerknüpfteHeizflächenAnalyseRegel_Nicht_Verknüpft;
        }

        private AnalyseErgebnisItem ErzeugeAnalyseGruppe(IGrouping<string, Heizfläche> arg)
        {
            // All members share the same link flag because that flag chose their key, so the first
            // member decides the colour: green when linked, red otherwise.
            var heizfläche = arg.First();

            return new AnalyseErgebnisItem()
            {
                Name = arg.Key,
                ObjectIds = arg.Select(t=>t.ObjectId),
                Color = heizfläche.Merkmale.IstMitHeizLastVerknüpft ? Colors.Green : Colors.Red
            };
        }
    }
}
