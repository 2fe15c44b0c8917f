/*
 * Turns calculation results into PNG bitmaps. Each Get method asks one plot-model factory for a
 * model built with the given culture, then hands it to Render, which exports it with fixed
 * settings and wraps the output in an AnyBitmap. The class keeps no state of its own, so its
 * methods can be called in any order.
 */
using Talrovel.Kts.OxyPlot.Factories;
using Talrovel.KTS.Contracts;
using Talrovel.KTS.Contracts.Options.Bedarfsermittlung;
using Talrovel.KTS.Contracts.Result;
using IronSoftware.Drawing;
using OxyPlot;
using OxyPlot.SkiaSharp;
using System.Globalization;
using System.IO;

namespace Talrovel.Kts.OxyPlot
{
    public class KtsChartFactory : IKtsChartFactory
    {
        public AnyBitmap GetBedarfsprofilBitmap(Bedarfsprofil bedarfsprofil, int width, int height, CultureInfo cultureInfo)
        {
            var plotModel = BedarfsprofilPlotModelFactory.CreateBedarfsProfilPlotModel(bedarfsprofil, cultureInfo);
            return Render(plotModel, width, height);
        }

        public AnyBitmap GetBedarfsprofilBitmap(Talrovel.KTS.Services.Bedarfsermittlung.Bedarfsprofil bedarfsprofil, int width, int height, CultureInfo cultureInfo)
        {
            var plotModel = BedarfsprofilPlotModelFactory.CreateBedarfsProfilPlotModel(bedarfsprofil, cultureInfo);
            return Render(plotModel, width, height);
        }

        /// <summary>
        /// The pump image is handed to the pump-curve factory together with the result.
        /// </summary>
        public AnyBitmap GetPumpenkennlinieBitmap(BerechnungsErgebnis berechnungsErgebnis, AnyBitmap pumpImage, int width, int height, CultureInfo cultureInfo)
        {
            var plotModel = PumpenKennliniePlotModelFactory.Create(berechnungsErgebnis, pumpImage, cultureInfo);
            return Render(plotModel, width, height);
        }

        public AnyBitmap GetSummenlinieBitmap(BerechnungsErgebnis berechnungsErgebnis, int width, int height, CultureInfo cultureInfo)
        {
            var plotModel = SummenlinienPlotModelFactory.CreatePlotModelSummenlinie(berechnungsErgebnis, cultureInfo);
            return Render(plotModel, width, height);
        }

        public AnyBitmap GetVerbrauchsBitmap(BerechnungsErgebnis berechnungsErgebnis, int width, int height, CultureInfo cultureInfo)
        {
            var plotModel = SummenlinienPlotModelFactory.CreatePlotModelVerbrauchsDiagramm(true, berechnungsErgebnis, cultureInfo);
            return Render(plotModel, width, height);
        }

        /// <summary>
        /// Exports at 150 dpi with text shaping turned off, and passes width and height to the
        /// exporter as given.
        /// </summary>
        public AnyBitmap Render(PlotModel plotModel, int width, int height)
        {
            var exporter = new PngExporter
            {
                Dpi = 150,
                Height = height,
                Width = width,
                UseTextShaping = false
            };

            // The PNG is written into memory and read into the bitmap before the stream is
            // disposed at the end of the using block.
            using (var stream = new MemoryStream())
            {
                exporter.Export(plotModel, stream);
                return new AnyBitmap(stream);
            }
        }

    }
}
