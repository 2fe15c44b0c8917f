/*
 * Shows the four hygiene pie charts of a drinking-water result (temperature keeping, flow-through,
 * water exchange, nutrient supply), the same parts 222's hygiene report draws, over all media.
 * They are recomputed whenever the bound design result changes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Auslegungsbasierend;
using Talrovel.Core.Produktdaten.Services.Contracts;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Diagramme
{
    public partial class HygieneChartsContainerControl
    {
        /// <summary>
        /// Every change of value, including to null, runs Update through the change callback and
        /// rebuilds all four charts. Assigning a value equal to the current one raises no callback.
        /// </summary>
        public static readonly DependencyProperty AuslegungsErgebnisProperty =
            DependencyProperty.Register(nameof(AuslegungsErgebnis), typeof(IAuslegungsErgebnis), typeof(HygieneChartsContainerControl),
                new PropertyMetadata(null, (d, e) => ((HygieneChartsContainerControl)d).Update()));

        /// <summary>
        /// Kept as a delegate and handed on unevaluated to the analyser on each update.
        /// </summary>
        private readonly Func<TrinkwasserOptionen> _getOptions;

        public HygieneChartsContainerControl(Func<TrinkwasserOptionen> getOptions)
        {
            _getOptions = getOptions;
            InitializeComponent();
        }

        public IAuslegungsErgebnis AuslegungsErgebnis
        {
            get => (IAuslegungsErgebnis)GetValue(AuslegungsErgebnisProperty);
            set => SetValue(AuslegungsErgebnisProperty, value);
        }

        /// <summary>
        /// Only the flow-through chart uses it. It is read at update time, so setting it after
        /// AuslegungsErgebnis has no effect until the result changes again.
        /// </summary>
        public INormVolumenstromRepository NormVolumenstromRepository { get; set; }

        private void Update()
        {
            // A result that is not a drinking-water result is treated like null. Every chart then
            // gets null parts and draws an empty pie, because PieChartsLegendControl reads null as
            // no parts.
            var ergebnis = AuslegungsErgebnis as ITrinkwasserAuslegungsErgebnis;
            Show(TemperaturhaltungChart, ergebnis == null ? null : HygieneAnalyserService.GetTemperaturhaltungParts(ergebnis, _getOptions, null));
            Show(DurchströmungChart, ergebnis == null ? null : GetSafeDurchströmungParts(ergebnis));
            Show(WasseraustauschChart, ergebnis == null ? null : HygieneAnalyserService.GetWasseraustauschParts(ergebnis, null));
            Show(NährstoffangebotChart, ergebnis == null ? null : HygieneAnalyserService.GetNährstoffangebotParts(ergebnis, null));
        }

        /// <summary>
        /// An invalid ring leaves the flow-through chart empty, as in the hygiene report.
        /// </summary>
        private List<Part> GetSafeDurchströmungParts(ITrinkwasserAuslegungsErgebnis ergebnis)
        {
            // Only an invalid ring is caught here; any other exception from the analyser
            // propagates out of Update.
            try
            {
                return HygieneAnalyserService.GetDurchströmungParts(NormVolumenstromRepository, ergebnis, null, _getOptions, null);
            }
            catch (InvalidRingleitungException)
            {
                return new List<Part>();
            }
        }

        private static void Show(PieChartsLegendControl chart, IEnumerable<Part> parts)
        {
            // PieChartParts is a plain property, so setting it alone does not redraw the chart.
            // InvalidateVisual makes OnRender run again with the new parts.
            chart.PieChartParts = parts;
            chart.InvalidateVisual();
        }
    }
}
