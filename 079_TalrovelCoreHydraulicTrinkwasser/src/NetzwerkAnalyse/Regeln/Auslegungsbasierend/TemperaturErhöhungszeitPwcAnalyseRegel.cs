/*
 * Colours the cold-water (PWC) sections of a design result by the time their standing water takes
 * to warm from its design temperature to the options' highest PWC temperature. Short times are the
 * hygienic risk and are shown red; water that never gets there falls into the longest band.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Thermisch;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;
using AnalyseGroupInfo = Talrovel.Common.Services.Contracts.Analyse.AnalyseGroupInfo;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Auslegungsbasierend
{
    /// <summary>PWC-Temperaturerhöhungszeiten</summary>
    internal class TemperaturErhöhungszeitPwcAnalyseRegel : TeilstreckenAnalyseRegel
    {
        private readonly IAusstoßzeitErmittlungsService _ausstoßzeitErmittlungsService;

        /// <summary>Bands in rising order of their upper limit in hours; the first that fits is taken.</summary>
        private static readonly List<AnalyseGroupInfo> GroupInfos = new List<AnalyseGroupInfo>
        {
            new AnalyseGroupInfo { UpperLimit = 1, Farbe = Colors.Red, LegendenText = "0 - 1 h" },
            new AnalyseGroupInfo { UpperLimit = 4, Farbe = Colors.OrangeRed, LegendenText = "1 - 4 h" },
            new AnalyseGroupInfo { UpperLimit = 8, Farbe = Colors.Orange, LegendenText = "4 - 8 h" },
            new AnalyseGroupInfo { UpperLimit = 24, Farbe = Colors.Yellow, LegendenText = "8 - 24 h" },
            new AnalyseGroupInfo { UpperLimit = double.MaxValue, Farbe = Colors.Green, LegendenText = "> 24 h" }
        };

        public TemperaturErhöhungszeitPwcAnalyseRegel(IAusstoßzeitErmittlungsService ausstoßzeitErmittlungsService, IAuslegungsErgebnis auslegungsErgebnis, Func<IImmutableOptions> optionsGetter)
            : base(Resources.TemperaturErhöhungszeitPwcAnalyseRegel_PWC_Temperaturerhöhungszeiten, Resources.TemperaturErhöhungszeitPwcAnalyseRegel_PWC_Temperaturerhöhungszeiten, auslegungsErgebnis, optionsGetter)
        {
            _ausstoßzeitErmittlungsService = ausstoßzeitErmittlungsService;
        }

        protected override AnalyseGruppe TryGetGruppe(IImmutableOptions options, Teilstrecke teilstrecke)
        {
            var maxTemperatur = ((TrinkwasserOptionen)options).StagnationBeiTerminierungsbauteilenValidierungsOptionen.MaxPwcTemperatur;
            var zeit = teilstrecke.AuslegungsTemperatur.Value >= maxTemperatur
                ? TimeSpan.Zero
                : _ausstoßzeitErmittlungsService.GetTemperaturÄnderungsZeit(teilstrecke, teilstrecke.AuslegungsTemperatur.Value, maxTemperatur);
            var gruppe = GroupInfos.First(gi => zeit.TotalHours <= gi.UpperLimit);

            return new AnalyseGruppe(gruppe.LegendenText) { SortableValue = GroupInfos.IndexOf(gruppe), Color = gruppe.Farbe };
        }

        protected override bool ShowInResult(Teilstrecke teilstrecke)
        {
            return base.ShowInResult(teilstrecke) && teilstrecke.Medium == Medium.PWC && teilstrecke.AuslegungsTemperatur != null;
        }
    }
}
