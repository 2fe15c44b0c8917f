// Stand-in for Telerik UI for WPF (Telerik.Windows.Controls): the application theme and the
// Windows 11 palette the booter sets before it shows its wizard. They keep what is set; the
// stand-in's controls draw with plain WPF styles and read neither.
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    public abstract class Theme
    {
    }

    public class Windows11Theme : Theme
    {
    }

    public static class StyleManager
    {
        public static Theme ApplicationTheme { get; set; }
    }

    public class Windows11Palette
    {
        public static Windows11Palette Palette { get; } = new Windows11Palette();

        public Color AccentColor { get; set; }

        public Color AccentSelectedColor { get; set; }

        public Color AccentMouseOverColor { get; set; }

        public Color SelectedColor { get; set; }

        public Color SubtleColor { get; set; }

        public Color SubtleSecondaryColor { get; set; }

        public Color SecondaryForegroundColor { get; set; }
    }
}
