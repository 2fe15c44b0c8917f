/*
 * Added: the strongly typed access to Res__Other_Icons (written like Res_HZ_Icons beside it; the first commit
 * holds neither this class nor its images, see Resources/Res__Other_Icons.resx).
 */
using System.Resources;

namespace Talrovel.Core.Schemagenerator
{
    internal static class Res__Other_Icons
    {
        static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Talrovel.Core.Schemagenerator.Res__Other_Icons", typeof(Res__Other_Icons).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap Brille => (System.Drawing.Bitmap)ResourceManager.GetObject("Brille", null);
        internal static System.Drawing.Bitmap Normal => (System.Drawing.Bitmap)ResourceManager.GetObject("Normal", null);
        internal static System.Drawing.Bitmap Small => (System.Drawing.Bitmap)ResourceManager.GetObject("Small", null);
        internal static System.Drawing.Bitmap minus => (System.Drawing.Bitmap)ResourceManager.GetObject("minus", null);
        internal static System.Drawing.Bitmap plus => (System.Drawing.Bitmap)ResourceManager.GetObject("plus", null);
        internal static System.Drawing.Bitmap text => (System.Drawing.Bitmap)ResourceManager.GetObject("text", null);
    }
}
