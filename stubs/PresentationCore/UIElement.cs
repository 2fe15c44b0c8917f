// Stand-in for WPF's PresentationCore.dll under Mono (which has no WPF): System.Windows.UIElement, so that
// classes whose members name it (the tool view containers of the calculation UI, 223) load in the tests.
namespace System.Windows
{
    public class UIElement
    {
    }
}
