namespace Talrovel.VDI3805.Blatt20.Properties
{
    /// <summary>
    /// The resource file of this assembly, read by SpeicherArtLoader. It holds no strings yet:
    /// no enum of this sheet names the loader, so GetString answers null.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("Talrovel.VDI3805.Blatt20.Properties.Resources", typeof(Resources).Assembly));
    }
}
