// Stand-in for WPF's PresentationCore.dll under Mono (which has no WPF): the image base type that the
// Studio engine's plug-in interface (Talrovel.Studio.Engine.PluginModel.IPlugin.Image) names, so plug-in
// classes load in the tests. Nothing is drawn.
namespace System.Windows.Media
{
    public abstract class ImageSource
    {
    }
}
