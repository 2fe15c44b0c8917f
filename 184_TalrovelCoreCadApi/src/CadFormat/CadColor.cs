/*
 * Describes a CAD color either as a color map index, with an explicit media color and a name, or
 * as a bare media color. When no explicit color was stored, MediaColor is looked up from the
 * index, and SystemColor is built from its ARGB channels.
 */
using System.Windows.Media;
using System.Xml.Serialization;

namespace Talrovel.Core.CadApi.CadFormat
{
    public class CadColor
    {
        private readonly Color? _mediaColor;

        public CadColor(int colorMapIndex, Color mediaColor, string name)
        {
            ColorMapIndex = colorMapIndex;
            _mediaColor = mediaColor;
            Name = name;
        }

        /// <summary>
        /// Leaves _mediaColor null, so MediaColor is resolved from ColorMapIndex, which starts at
        /// 0.
        /// </summary>
        public CadColor() { }

        /// <summary>
        /// Only this constructor sets IsMediaColor, and ColorMapIndex stays 0.
        /// </summary>
        public CadColor(Color mediaColor)
        {
            _mediaColor = mediaColor;
            IsMediaColor = true;
        }

        public int ColorMapIndex { get; set; }

        [XmlIgnore]
        public Color MediaColor => _mediaColor ?? CadColors.GetMediaColor(ColorMapIndex);

        public bool IsMediaColor { get; set; }

        public string Name { get; set; }

        public System.Drawing.Color SystemColor => System.Drawing.Color.FromArgb(MediaColor.A,
            MediaColor.R,
            MediaColor.G,
            MediaColor.B);

        /// <summary>
        /// Equals compares these hashes, so it checks ColorMapIndex alone, while == also compares
        /// MediaColor.
        /// </summary>
        public override int GetHashCode() => ColorMapIndex.GetHashCode();

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            return obj is CadColor && obj.GetHashCode() == GetHashCode();
        }

        public static bool operator ==(CadColor a, CadColor b)
        {
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            return a.ColorMapIndex == b.ColorMapIndex && a.MediaColor == b.MediaColor;
        }

        public static bool operator !=(CadColor a, CadColor b) => !(a == b);
    }
}
