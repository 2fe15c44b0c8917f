/*
 * Groups the network's consumers by the pre-wall system assigned to them and returns one result
 * item per system, holding the object ids of its consumers. Execute rebuilds the shared map from
 * the components of all pipe sections, and ExecuteItem files one component at a time. CreateName
 * then turns each system id into a display label. Finally, BerechneFarbverlauf is given the
 * finished items together with the rule's start and end colours.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Data;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Erfassungsbasierend
{
    internal class VorwandsystemAnalyseRegel : ErfassungsAnalyseRegel
    {
        private readonly Func<IGefiltertesPickerDataRepository> _pickerDataRepository;
        private readonly Func<IDefaultValueProvider> _defaultValueProviderFactory;

        /// <summary>
        /// Maps a pre-wall system id to the object ids of the consumers using it. It is only filled
        /// during Execute, which replaces it on each run.
        /// </summary>
        private Dictionary<string, IList<string>> _map;

        public VorwandsystemAnalyseRegel(Func<IGefiltertesPickerDataRepository> pickerDataRepository, Func<IDefaultValueProvider> defaultValueProviderFactory, Func<IEnumerable<Teilstrecke>> getTeilstrecken, Func<IImmutableOptions> optionsGetter) : base(Resources.VorwandsystemAnalyseRegel_Vorwandsysteme, Resources.VorwandsystemAnalyseRegel_Vorwandsysteme_ToolTip, getTeilstrecken, optionsGetter)
        {
            _pickerDataRepository = pickerDataRepository;
            _defaultValueProviderFactory = defaultValueProviderFactory;
        }

        public override RohrnetzAnalyseResult Execute()
        {
            // A fresh map per run keeps the groups of an earlier Execute out of this result.
            _map = new Dictionary<string, IList<string>>();
            foreach (var bauteil in GetBauteile(GetTeilstrecken()))
            {
                ExecuteItem(bauteil);
            }

            AnalyseErgebnisItem[] items = _map.Select(kvp => new AnalyseErgebnisItem { Name = CreateName(kvp.Key), ObjectIds = kvp.Value }).ToArray();
            BerechneFarbverlauf(items, StartFarbe, EndFarbe);

            var result = new RohrnetzAnalyseResult { Items = items };

            return result;
        }

        private string CreateName(string vorwandsystem)
        {
            // Looks the id up in the picker data under the key "Vorwandsystem". Without a record,
            // the label shows the raw id in the form "<id = …>".
            return _pickerDataRepository().TryGetRecord("Vorwandsystem", vorwandsystem)?.DisplayName ?? $"<id = {vorwandsystem}>";
        }

        private void ExecuteItem(IRohrnetzBauteil bauteil)
        {
            if (!(bauteil is IVerbraucher verbraucher))
            {
                return;
            }

            // A consumer with no Merkmale or no id of its own falls back to the default value for
            // VorwandSystemId. The provider factory is invoked for each such consumer.
            string vorwandsystem = verbraucher.Merkmale?.VorwandSystemId ?? (string)_defaultValueProviderFactory().GetDefaultValue(nameof(VerbraucherMerkmale.VorwandSystemId));
            // Components with neither their own id nor a default belong to no group and are left
            // out.
            if (vorwandsystem == null)
            {
                return;
            }

            if (!_map.ContainsKey(vorwandsystem))
            {
                _map.Add(vorwandsystem, new List<string>());
            }

            _map[vorwandsystem].Add(bauteil.ObjectId);
        }
    }
}
