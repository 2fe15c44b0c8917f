// Stand-in for WPF's PresentationCore.dll under Mono (which has no WPF): BitmapImage, so that the types
// whose members name it (the material repository's image lookups) load; no image is ever decoded.
namespace System.Windows.Media.Imaging
{
    public class BitmapImage
    {
    }
}
