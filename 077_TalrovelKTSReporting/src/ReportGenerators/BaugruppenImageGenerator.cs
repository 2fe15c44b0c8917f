/*
 * Builds one picture of the four assemblies side by side. Each part picture comes from the passed
 * image generator and is turned into an ImageSharp image. It is drawn at a fixed x offset on a
 * transparent 1310×500 canvas, and the canvas is re-encoded as PNG into an AnyBitmap. The four
 * generator calls do not depend on each other; only the drawing offsets fix the order from left to
 * right.
 */
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.KTS.Services.Visualization.Baugruppe;
using IronSoftware.Drawing;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Processing;

namespace Talrovel.KTS.Reporting.ReportGenerators
{
    internal static class BaugruppenImageGenerator
    {
        internal static AnyBitmap GenerateBaugruppenImage(KtsImageGenerator ktsImageGenerator, bool mitDreiwegeVentil, BerechnungsOptionen berechnungsOptionen, ThermoTank thermoTank, ThermoBox thermoBox)
        {
            // 208's generator gives System.Drawing bitmaps from its embedded pictures (null for one it does not hold), read here through their PNG bytes.
            static Image Lade(System.Drawing.Bitmap? bitmap) => bitmap == null
                ? new Image<SixLabors.ImageSharp.PixelFormats.Rgba32>(1, 1)
                : Image.Load(((AnyBitmap)bitmap).GetBytes());

            // Both factors are 1, so every size and offset below is used as written, e.g.
            // (int)(455 * 1) stays 455; changing them moves and resizes the canvas but does not
            // scale the drawn pictures.
            double scaleX = 1;
            double scaleY = 1;

            var trinkwassererwärmerBitmap = Lade(ktsImageGenerator.GenerateTrinkwassererwärmerImage(thermoBox, berechnungsOptionen));
            var heizkreisBitmap = Lade(ktsImageGenerator.GenerateHeizkreisImage(mitDreiwegeVentil));
            var energiespeicherBitmap = Lade(ktsImageGenerator.GenerateEnergiespeicherImage(thermoTank, berechnungsOptionen));
            var wärmeerzeugungBitmap = Lade(ktsImageGenerator.GenerateWärmeerzeugerImage());

            var image = new Image<SixLabors.ImageSharp.PixelFormats.Rgba32>((int)(1310 * scaleX), (int)(500 * scaleY), SixLabors.ImageSharp.Color.Transparent);
            image.Mutate(g =>
            {
                // Later draws cover earlier ones where their opaque pixels overlap, so a picture
                // wider than the gap to the next offset (455 for this first one) loses its right
                // edge.
                g.DrawImage(trinkwassererwärmerBitmap, new Point((int)(0 * scaleX), (int)(0 * scaleY)), 1f);
                g.DrawImage(heizkreisBitmap, new Point((int)(455 * scaleX), (int)(0 * scaleY)), 1f);
                g.DrawImage(energiespeicherBitmap, new Point((int)(685 * scaleX), (int)(0 * scaleY)), 1f);
                g.DrawImage(wärmeerzeugungBitmap, new Point((int)(1140 * scaleX), (int)(0 * scaleY)), 1f);
            });

            using var stream = new System.IO.MemoryStream();
            // Saving as PNG keeps the transparent canvas background in the returned bitmap.
            image.SaveAsPng(stream);
            return new AnyBitmap(stream);
        }
    }
}
