// Stand-in for WPF's PresentationCore.dll under Mono (which has no WPF): System.Windows.Visibility, so that
// the settings sections whose members name it load in the tests.
namespace System.Windows
{
    public enum Visibility : byte
    {
        Visible,
        Hidden,
        Collapsed
    }
}
