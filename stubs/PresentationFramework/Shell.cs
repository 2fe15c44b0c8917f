// Stand-in for WPF's PresentationFramework.dll under Mono (which has no WPF): the jump list of the task bar that
// the Studio engine's recent-project list keeps, so that the persistence-map writer of 193, which inspects every
// loaded Talrovel type, can read it. No task bar is touched.
namespace System.Windows.Shell
{
    public sealed class JumpList
    {
    }

    public class JumpTask
    {
    }
}

namespace System.Windows
{
    public enum WindowState
    {
        Normal,
        Minimized,
        Maximized
    }
}

namespace System.Windows.Controls
{
    // The text and bar of the progress window of 060 (its fields); nothing is drawn.
    public class TextBlock
    {
    }

    public class ProgressBar
    {
    }
}
