/*
 * Sorts the consumers of the analysed pipe sections into their UWLA classes and returns one result
 * item per value of UwlaClassEnum. Each item carries that class's colour, its display name and the
 * object ids of the consumers in it. Consumers without a class are left out, and a class with no
 * consumers still gets an item with an empty id list.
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
    internal class UnifiedWaterLabelAnalyseRegel
        : ErfassungsAnalyseRegel
    {
        public UnifiedWaterLabelAnalyseRegel(
            Func<IEnumerable<Teilstrecke>> getTeilstrecken,
            Func<IImmutableOptions> optionsGetter)
            : base(Resources.UnifiedWaterLabelAnalyseRegel_UWLA_Klassen,
                Resources.UnifiedWaterLabelAnalyseRegel_UWLA_Klassen_ToolTip,
                getTeilstrecken,
                optionsGetter)
        {
        }

        public override RohrnetzAnalyseResult Execute()
        {
            // Distinct removes consumers that are equal under their default equality, so a
            // consumer listed in two sections contributes its object id only once.
            var alleVerbraucher = GetTeilstrecken()
                                                 .SelectMany(ts => ts.Bauteile.OfType<IVerbraucher>()
                                                                               .Where(v => v.TryGetUwlaClass() != null))
                                                 .Distinct()
                                                 .ToArray();

            var erfassungsItems = new List<AnalyseErgebnisItem>();

            // Items follow the order Enum.GetValues returns, which is sorted by the enum's
            // underlying value. Every collected consumer is checked against each class in turn.
            foreach (UwlaClassEnum uwlaClassId in Enum.GetValues(typeof(UwlaClassEnum)).OfType<UwlaClassEnum>())
            {
                var uwlaClass = uwlaClassId.GetUwlaClass();
                // Unlike the gradient used by other rules, the colour here is taken directly from
                // the class.
                erfassungsItems.Add(new AnalyseErgebnisItem
                {
                    Color = uwlaClass.Color,
                    Name = uwlaClass.DisplayName,
                    ObjectIds = alleVerbraucher.Where(v => v.TryGetUwlaClass()!=null && v.TryGetUwlaClass().Id == uwlaClassId)
                        .Select(v => v.ObjectId)
                        .ToArray()
                });
            }

            var result = new RohrnetzAnalyseResult
            {
                Items = erfassungsItems.ToArray()
            };
            return result;
        }
    }
}
