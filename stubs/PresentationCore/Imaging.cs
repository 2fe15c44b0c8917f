// Stand-in for WPF's PresentationCore.dll under Mono (which has no WPF): BitmapImage, so that the types
// whose members name it (the material repository's image lookups, the command interpreter's icon loader, the
// document types' LazyLoadedImage) load;
// no image is ever decoded.
namespace System.Windows.Media.Imaging
{
    public class BitmapImage : ImageSource
    {
        public BitmapImage() { }
        public BitmapImage(Uri uriSource) { UriSource = uriSource; }
        public BitmapCacheOption CacheOption { get; set; }
        public BitmapCreateOptions CreateOptions { get; set; }
        public Uri UriSource { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public enum BitmapCacheOption { Default = 0, OnDemand = 0, OnLoad = 1, None = 2 }

    [Flags]
    public enum BitmapCreateOptions { None = 0, PreservePixelFormat = 1, DelayCreation = 2, IgnoreColorProfile = 4, IgnoreImageCache = 8 }
}
