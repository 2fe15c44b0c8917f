// Stand-in for the BricsCAD/Teigha .NET API (TD_Mgd.dll, namespace Teigha.Colors): the entity colour,
// by layer, by block, by index (ACI) or by RGB value, with the members the callers use.
namespace Teigha.Colors {
    public sealed class Color {
        private Color(ColorMethod method, short colorIndex, byte red, byte green, byte blue) {
            ColorMethod = method; ColorIndex = colorIndex; Red = red; Green = green; Blue = blue;
        }
        public ColorMethod ColorMethod { get; }
        /// <summary>256 for by layer, 0 for by block, 1 to 255 for an index colour.</summary>
        public short ColorIndex { get; }
        public byte Red { get; }
        public byte Green { get; }
        public byte Blue { get; }
        public bool IsByLayer => ColorMethod == ColorMethod.ByLayer;
        public bool IsByBlock => ColorMethod == ColorMethod.ByBlock;
        public bool IsByAci => ColorMethod == ColorMethod.ByAci;
        public bool IsByColor => ColorMethod == ColorMethod.ByColor;

        public static Color FromColorIndex(ColorMethod method, short index) {
            if (method == ColorMethod.ByLayer || index == 256) return new Color(ColorMethod.ByLayer, 256, 0, 0, 0);
            if (method == ColorMethod.ByBlock || index == 0) return new Color(ColorMethod.ByBlock, 0, 0, 0, 0);
            return new Color(ColorMethod.ByAci, index, 0, 0, 0);
        }
        public static Color FromRgb(byte red, byte green, byte blue) => new Color(ColorMethod.ByColor, -1, red, green, blue);

        public override bool Equals(object obj) => obj is Color c && c.ColorMethod == ColorMethod && c.ColorIndex == ColorIndex && c.Red == Red && c.Green == Green && c.Blue == Blue;
        public override int GetHashCode() => ((int)ColorMethod * 397) ^ ColorIndex ^ (Red << 16) ^ (Green << 8) ^ Blue;
        public override string ToString() => IsByColor ? Red + "," + Green + "," + Blue : ColorMethod + " " + ColorIndex;
    }
}
