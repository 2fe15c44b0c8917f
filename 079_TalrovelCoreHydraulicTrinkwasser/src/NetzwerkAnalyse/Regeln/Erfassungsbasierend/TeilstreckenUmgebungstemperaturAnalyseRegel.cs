/*
 * Groups pipe sections by ambient temperature. TryGetGruppe uses the temperature fixed on the
 * section or, failing that, the default set for its section type and medium. It then asks
 * TemperatureGrouping for a group id and colour, and a temperature that TemperatureGrouping cannot
 * place becomes a group named after its own value.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model.Extensions;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Grouping;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;
using Talrovel.Core.Hydraulic.Teilstrecken;
using System.Windows.Media;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Erfassungsbasierend
{
    internal class TeilstreckenUmgebungstemperaturAnalyseRegel : TeilstreckenErfassungsRegel
    {
        public TeilstreckenUmgebungstemperaturAnalyseRegel(
            Func<IEnumerable<Teilstrecke>> getTeilstrecken, Func<IImmutableOptions> optionsGetter)
            : base(Resources.TeilstreckenUmgebungstemperaturAnalyseRegel_Umgebungstemperaturen,
                Resources.TeilstreckenUmgebungstemperaturAnalyseRegel_Umgebungstemperaturen_ToolTip,
                getTeilstrecken, optionsGetter)
        {
        }

        protected override AnalyseGruppe TryGetGruppe(IImmutableOptions options, Teilstrecke teilstrecke)
        {
            if (teilstrecke.Medium == Medium.Unset)
                return null;

            // The options must be TrinkwasserOptionen; any other options type makes this cast
            // throw InvalidCastException.
            var trinkwasserOptionen = ((TrinkwasserOptionen)options);
            var umgebungsTemperatur = GetUmgebungsTemperatur(teilstrecke, trinkwasserOptionen.TeilstreckenTypSpezifischeOptionen);
            var āhnlichTeilstreckenTemperatur = TemperatureGrouping.GetGroupIdAndColor(umgebungsTemperatur);
            // A fallback group like this carries only the name, with no sort value and no colour.
            if (āhnlichTeilstreckenTemperatur == null)
                return new AnalyseGruppe(umgebungsTemperatur.ToString());

            return new AnalyseGruppe(āhnlichTeilstreckenTemperatur.Item1)
            {
                SortableValue = TemperaturGlobalizer.Global.GetDoubleValue(umgebungsTemperatur),
                Color = āhnlichTeilstreckenTemperatur.Item2
            };
        }

        /// <summary>
        /// Public and static, so the same choice of ambient temperature can be made without an
        /// instance. A temperature fixed on the section always wins over the default for its type.
        /// </summary>
        public static Temperatur GetUmgebungsTemperatur(Teilstrecke teilstrecke, TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen)
        {
            return teilstrecke.Merkmale.FestgelegteUmgebungsTemperatur ??
                   GetDefaultUmgebungsTemperatur(teilstrecke, teilstreckenTypSpezifischeOptionen);
        }

        private static Temperatur GetDefaultUmgebungsTemperatur(Teilstrecke teilstrecke, TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen)
        {
            // Reached only when no temperature is fixed on the section. It reads both the section
            // type and the option's default temperature through .Value, so both must be set in
            // that case.
            return teilstreckenTypSpezifischeOptionen.GetOption(teilstrecke.Merkmale.TeilstreckenTyp.Value, teilstrecke.Medium).DefaultUmgebungsTemperatur.Value;
        }
    }
}
