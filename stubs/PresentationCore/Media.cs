// Stand-in for WPF's PresentationCore.dll under Mono (which has no WPF): the colour struct and the named
// colours of System.Windows.Media that the CAD API's colour table (Talrovel.Core.CadApi, CadColors) is
// built from, so its graphic objects can be made in the tests. Nothing is drawn.
namespace System.Windows.Media
{
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b) => new Color { A = a, R = r, G = g, B = b };
        public static Color FromRgb(byte r, byte g, byte b) => FromArgb(255, r, g, b);

        public static bool operator ==(Color color1, Color color2) => color1.A == color2.A && color1.R == color2.R && color1.G == color2.G && color1.B == color2.B;
        public static bool operator !=(Color color1, Color color2) => !(color1 == color2);
        public override bool Equals(object o) => o is Color c && this == c;
        public bool Equals(Color color) => this == color;
        public override int GetHashCode() => (A << 24) | (R << 16) | (G << 8) | B;
        public override string ToString() => "#" + A.ToString("X2") + R.ToString("X2") + G.ToString("X2") + B.ToString("X2");
    }

    public sealed class Colors
    {
        public static Color Transparent => Color.FromArgb(0, 255, 255, 255);
        public static Color Black => Color.FromRgb(0, 0, 0);
        public static Color Red => Color.FromRgb(255, 0, 0);
        public static Color Yellow => Color.FromRgb(255, 255, 0);
        public static Color Green => Color.FromRgb(0, 128, 0);
        public static Color Cyan => Color.FromRgb(0, 255, 255);
        public static Color Blue => Color.FromRgb(0, 0, 255);
        public static Color Magenta => Color.FromRgb(255, 0, 255);
        public static Color BlueViolet => Color.FromRgb(138, 43, 226);
        public static Color DodgerBlue => Color.FromRgb(30, 144, 255);
        public static Color LimeGreen => Color.FromRgb(50, 205, 50);
    }

    // 170's splitter status colour reads its neutral grey from "#aarrggbb" (or "#rrggbb")
    public sealed class BrushConverter
    {
        public object ConvertFromString(string value)
        {
            var argb = uint.Parse(value.TrimStart('#'), System.Globalization.NumberStyles.HexNumber);
            var a = value.Length == 7 ? (byte)255 : (byte)(argb >> 24);
            return new SolidColorBrush(Color.FromArgb(a, (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb));
        }
    }
}
