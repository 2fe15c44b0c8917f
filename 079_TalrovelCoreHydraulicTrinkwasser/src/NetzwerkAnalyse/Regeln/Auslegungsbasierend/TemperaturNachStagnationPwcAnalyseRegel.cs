/*
 * Colours the cold-water (PWC) sections of a design result by the temperature their water reaches
 * after the options' longest stagnation time, in the one-degree bands of TemperatureGrouping.
 * Flushed sections keep their start temperature, as the stagnation calculation itself has it.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Thermisch;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Grouping;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Auslegungsbasierend
{
    /// <summary>PWC-Temperaturen nach Stagnation</summary>
    internal class TemperaturNachStagnationPwcAnalyseRegel : TeilstreckenAnalyseRegel
    {
        /// <summary>
        /// Computes each section's water temperature after a given stagnation time.
        /// </summary>
        private readonly IAusstoßzeitErmittlungsService _ausstoßzeitErmittlungsService;

        /// <summary>
        /// The description resource serves as the tooltip.
        /// </summary>
        public TemperaturNachStagnationPwcAnalyseRegel(IAusstoßzeitErmittlungsService ausstoßzeitErmittlungsService, IAuslegungsErgebnis auslegungsErgebnis, Func<IImmutableOptions> optionsGetter)
            : base(Resources.TemperaturNachStagnationPwcAnalyseRegel_PWC_Temperaturen_Stagnation, Resources.TemperaturNachStagnationPwcAnalyseRegel_Description, auslegungsErgebnis, optionsGetter)
        {
            _ausstoßzeitErmittlungsService = ausstoßzeitErmittlungsService;
        }

        protected override AnalyseGruppe TryGetGruppe(IImmutableOptions options, Teilstrecke teilstrecke)
        {
            // The cast expects drinking-water options and throws InvalidCastException for any
            // other options type. The longest allowed stagnation time from the validation options
            // is used for every section.
            var stagnationszeit = ((TrinkwasserOptionen)options).StagnationBeiTerminierungsbauteilenValidierungsOptionen.MaxStagnationszeit;
            var temperatur = _ausstoßzeitErmittlungsService.BerechneStagnationsTemperatur(teilstrecke, stagnationszeit, false);
            // Item1 of the returned pair is the group label and Item2 its colour.
            var gruppe = TemperatureGrouping.GetGroupIdAndColor(temperatur);

            // The sort key is the temperature rounded down to whole degrees, so 23.7 °C and 23.2
            // °C both sort as 23 and the legend rises with temperature.
            return new AnalyseGruppe(gruppe.Item1) { SortableValue = Math.Floor(temperatur.InGradC), Color = gruppe.Item2 };
        }

        protected override bool ShowInResult(Teilstrecke teilstrecke)
        {
            // Only PWC sections with a design temperature are shown; cold-water circulation
            // sections are excluded.
            return base.ShowInResult(teilstrecke) && teilstrecke.Medium == Medium.PWC && teilstrecke.AuslegungsTemperatur != null;
        }
    }
}
