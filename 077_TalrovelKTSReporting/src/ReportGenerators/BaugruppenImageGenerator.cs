using Talrovel.KTS.Contracts.Options;
using Talrovel.KTS.Contracts.Result;
using Talrovel.KTS.Services.Visualization.Baugruppe;
using IronSoftware.Drawing;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Processing;

namespace Talrovel.KTS.Reporting.ReportGenerators
{
    internal static class BaugruppenImageGenerator
    {
        internal static AnyBitmap GenerateBaugruppenImage(KtsImageGenerator ktsImageGenerator, bool mitDreiwegeVentil, BerechnungsOptionen berechnungsOptionen, IThermoTank thermoTank, IThermoBox thermoBox)
        {
            double scaleX = 1;
            double scaleY = 1;

            var trinkwassererwärmerBitmap = ktsImageGenerator.GenerateTrinkwassererwärmerImage(thermoBox, berechnungsOptionen);
            var heizkreisBitmap = ktsImageGenerator.GenerateHeizkreisImage(mitDreiwegeVentil);
            var energiespeicherBitmap = ktsImageGenerator.GenerateEnergiespeicherImage(thermoTank, berechnungsOptionen);
            var wärmeerzeugungBitmap = ktsImageGenerator.GenerateWärmeerzeugerImage();

            var image = new Image<SixLabors.ImageSharp.PixelFormats.Rgb24>((int)(1310 * scaleX), (int)(500 * scaleY), SixLabors.ImageSharp.Color.Transparent);
            image.Mutate(g =>
            {
                g.DrawImage(trinkwassererwärmerBitmap, new Point((int)(0 * scaleX), (int)(0 * scaleY)), 1f);
                g.DrawImage(heizkreisBitmap, new Point((int)(455 * scaleX), (int)(0 * scaleY)), 1f);
                g.DrawImage(energiespeicherBitmap, new Point((int)(685 * scaleX), (int)(0 * scaleY)), 1f);
                g.DrawImage(wärmeerzeugungBitmap, new Point((int)(1140 * scaleX), (int)(0 * scaleY)), 1f);
            });

            return image;
        }
    }
}
