// Stand-in for IronSoftware.Drawing.Common (see AnyBitmap.cs): the factory from a System.Drawing
// bitmap that the KTS print service and the parts-list view models call.
namespace IronSoftware.Drawing
{
    public partial class AnyBitmap
    {
        /// <summary>Keeps the bitmap encoded as PNG.</summary>
        public static AnyBitmap FromBitmap(System.Drawing.Bitmap bitmap)
        {
            return bitmap;
        }
    }
}
