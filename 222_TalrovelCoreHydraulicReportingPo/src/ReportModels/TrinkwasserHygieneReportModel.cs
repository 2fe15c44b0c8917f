/*
 * Builds the hygiene section of the potable-water report as four tables: temperature maintenance,
 * flow, water exchange and nutrient supply. Each table pairs the parts computed by
 * HygieneAnalyserService with a heading and an icon file name. The options are passed to the
 * analyser as a lambda that returns the same instance. A HygieneTable defers rendering its pie
 * chart to a LazyChartImage created in its constructor, and the chart draws the table's parts
 * together with the icon loaded as an application resource.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Ui.Wpf.Extensions;
using Talrovel.Core.Hydraulic.Reporting.Common;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Auslegungsbasierend;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Diagramme;
using Talrovel.Core.Produktdaten.Services.Contracts;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels
{
    public class TrinkwasserHygieneReportModel
    {
        /// <summary>
        /// Set only from the constructor argument, so the caller decides the heading under which
        /// this section appears.
        /// </summary>
        public string ReportAbschnitsAbschnittsName { get; }

        public TrinkwasserHygieneReportModel(ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis,
            TrinkwasserOptionen trinkwasserOptionen, INormVolumenstromRepository normVolumenstromRepository, string reportAbschnitsAbschnittsName, Medium? medium)
        {
            ReportAbschnitsAbschnittsName = reportAbschnitsAbschnittsName;
            // The list order fixes the order in which the four tables appear.
            HygieneTables = new List<HygieneTable>()
            {
                new HygieneTable("Temperaturhaltung", HygieneAnalyserService.GetTemperaturhaltungParts(trinkwasserAuslegungsErgebnis, () => trinkwasserOptionen, medium), "thermometer.png"),
                new HygieneTable("Durchströmung", GetSafeDurchströmungParts(normVolumenstromRepository, trinkwasserAuslegungsErgebnis, medium, trinkwasserOptionen), "gauge.png"),
                new HygieneTable("Wasseraustausch", HygieneAnalyserService.GetWasseraustauschParts(trinkwasserAuslegungsErgebnis, medium), "water_tap.png"),
                new HygieneTable("Nährstoffangebot", HygieneAnalyserService.GetNährstoffangebotParts(trinkwasserAuslegungsErgebnis, medium), "apple.png"),
            };
        }

        /// <summary>
        /// An InvalidRingleitungException from the flow analysis yields an empty list instead of
        /// aborting the whole report. That flow table then has no parts to show or chart.
        /// </summary>
        private List<Part> GetSafeDurchströmungParts(INormVolumenstromRepository normVolumenstromRepository,
            ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis, Medium? medium,
            TrinkwasserOptionen trinkwasserOptionen)
        {
            try
            {
                // The last argument is passed as null.
                return HygieneAnalyserService.GetDurchströmungParts(normVolumenstromRepository, trinkwasserAuslegungsErgebnis,
                    medium, () => trinkwasserOptionen, null);
            }
            catch (InvalidRingleitungException)
            {
                return new List<Part>();
            }
        }

        public List<HygieneTable> HygieneTables { get; }

        public string HygieneDokumentQrCode => "https://qr.vendor.example?id=twhyg_erfolg";
    }

    /// <summary>
    /// Holds one hygiene category. The parts list serves both the table rows and the pie-chart
    /// slices.
    /// </summary>
    public class HygieneTable
    {
        private readonly string _imageName;
        /// <summary>
        /// Wraps GeneratePieChartImage, which is handed over as a method group, so the chart is
        /// produced through this object only when PieChart is read.
        /// </summary>
        private readonly LazyChartImage _lazyPieChartImage;

        public HygieneTable(string tabellenüberschrift, IEnumerable<Part> volumentabelle, string imageName)
        {
            _imageName = imageName;
            Volumentabelle = volumentabelle;
            Tabellenüberschrift = tabellenüberschrift;
            _lazyPieChartImage = new LazyChartImage(GeneratePieChartImage);
        }

        public IEnumerable<Part> Volumentabelle { get; }
        public string Tabellenüberschrift { get; }

        public Bitmap PieChart => _lazyPieChartImage.Bitmap;

        /// <summary>
        /// Renders a WPF PieChartsLegendControl with a white background and no legend into a 180 by
        /// 180 bitmap at 96 dpi. The icon comes from the Images folder of this type's assembly,
        /// addressed by a pack URI built from the assembly's full name and _imageName, so that file
        /// must exist there as a resource.
        /// </summary>
        private Bitmap GeneratePieChartImage()
        {
            var renderedBitmap = new PieChartsLegendControl()
            {
                Background = new SolidColorBrush(Colors.White),
                PieChartParts = Volumentabelle,
                ShowLegend = false,
                ImageSource = new BitmapImage(new Uri($"pack://application:,,,/" + GetType().Assembly.FullName + ";component/Images/" + _imageName, UriKind.RelativeOrAbsolute))
            }.CreateRenderedBitmap(180, 180, 96d, 96d);
            return renderedBitmap;
        }
    }
}
