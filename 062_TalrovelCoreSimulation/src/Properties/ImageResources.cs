/*
 * Loads bitmaps that are embedded as manifest resources of the executing assembly. Each internal
 * property calls LoadBitmap, which builds the resource name and returns null when no resource of
 * that name exists. Because the properties are expression-bodied, every read builds a new Bitmap
 * from a fresh stream.
 */
namespace Talrovel.Core.Simulation.Properties
{
   using System;
   using System.Drawing;
   using System.IO;
   using System.Reflection;

   public static class ImageResources
   {
      internal static Bitmap Arrow_L => LoadBitmap("Pfeil1.bmp");

      internal static Bitmap Arrow_R => LoadBitmap("Pfeil21.bmp");

      internal static Bitmap Arrow_T => LoadBitmap("Arrow_T1.bmp");

      internal static Bitmap Strömungsteiler_dyn => LoadBitmap("Strömungsteiler_dyn1.png");

      internal static Bitmap Strömungsteiler_dyn_Inliner => LoadBitmap("Strömungsteiler_dyn_Inliner1.png");

      private static Bitmap CreateBitmapFromEmbeddedResource(Assembly assembly, string imageName)
      {
         // Every ".plugin" in the assembly name is removed, so an assembly named A.plugin looks up
         // "A.Resources.Pfeil1.bmp".
         var manifestResourceName = assembly.GetName().Name.Replace(".plugin", String.Empty) + ".Resources." + imageName;
         Stream manifestResourceStream = assembly.GetManifestResourceStream(manifestResourceName);
         if (manifestResourceStream == null)
         {
            return null;
         }

         return new Bitmap(manifestResourceStream);
      }

      private static Bitmap LoadBitmap(string bitmapName) => CreateBitmapFromEmbeddedResource(Assembly.GetExecutingAssembly(), bitmapName);
   }
}
