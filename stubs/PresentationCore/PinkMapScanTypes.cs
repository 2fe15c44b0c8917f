// Stand-in for WPF's PresentationCore.dll under Mono (which has no WPF): the types that the fields and base
// classes of the Studio engine name (the status bar's cursor, key and routed-event arguments, brushes), so that
// the persistence-map writer of 193, which inspects every loaded Talrovel type, can read them. Nothing is shown.
namespace System.Windows
{
    public interface IInputElement
    {
    }

    public class RoutedEventArgs : EventArgs
    {
    }
}

namespace System.Windows.Input
{
    public sealed class Cursor
    {
    }

    // The status bar's wait cursor (083's StatusBarViewModel sets it on the UI thread): no pointer is shown here.
    public static class Cursors
    {
        public static Cursor Wait { get; } = new Cursor();
    }

    public static class Mouse
    {
        public static Cursor OverrideCursor { get; set; }
    }

    public class KeyEventArgs : System.Windows.RoutedEventArgs
    {
    }

    public class KeyGestureConverter : System.ComponentModel.TypeConverter
    {
    }
}

namespace System.Windows.Media
{
    public abstract class Brush
    {
    }

    // the single-colour brush whose colour the drinking-water tap curve (195) reads from the medium's brush
    public sealed class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color) => Color = color;

        public Color Color { get; set; }
    }
}

namespace System.Windows
{
    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);
}
