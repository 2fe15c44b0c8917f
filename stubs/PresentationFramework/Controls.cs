// Stand-in for WPF's PresentationFramework.dll under Mono (which has no WPF): the window and control base classes
// that the views of the Studio's plug-ins derive from, so that the engine's plug-in loader can list the plug-in
// assemblies' public types. No view is shown here.
namespace System.Windows
{
    public class Window
    {
    }
}

namespace System.Windows.Controls
{
    public class UserControl
    {
    }

    public class RichTextBox
    {
    }
}
