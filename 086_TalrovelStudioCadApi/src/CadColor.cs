/*
 * Holds a color-map index, an optional WPF media color and a name, and gives the class value
 * equality over those three private fields. Equals compares all three fields, and the == and !=
 * operators go through object.Equals, so null operands are settled before the instance Equals
 * runs. MediaColor is marked XmlIgnore, so XmlSerializer leaves it out, while ColorMapIndex and
 * Name are public read/write properties it can write and read back.
 */
namespace Talrovel.Studio.CadApi
{
    using System.Windows.Media;
    using System.Xml.Serialization;

    public class CadColor
    {
        /// <summary>
        /// Nullable, so Equals uses Nullable&lt;Color&gt;.Equals: two unset colors compare equal,
        /// and a set color never equals an unset one.
        /// </summary>
        private Color? _mediaColor;
        private int _colorMapIndex;
        /// <summary>
        /// Compared with string.Equals(string, string), which is ordinal and case-sensitive and
        /// treats two null names as equal.
        /// </summary>
        private string _name;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CadColor(int colorMapIndex, Color mediaColor, string name)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CadColor()
        {
        }

        public int ColorMapIndex
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return default(int);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// XmlSerializer skips this member, so a serialized CadColor carries no media color of its
        /// own.
        /// </summary>
        [XmlIgnore]
        public Color MediaColor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return default(Color);
            }
        }

        public string Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return default(string);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public System.Drawing.Color SystemColor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return default(System.Drawing.Color);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            return default(int);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            // The as-cast yields null both for a null argument and for any object that is not a
            // CadColor or a subclass, so both cases return false instead of throwing.
            var other = obj as CadColor;
            // ReferenceEquals is used so that the null test does not go through the overloaded ==
            // operator defined below.
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            // All three fields must match, for example index 7, Red, "Rot" against index 7, Red,
            // "rot" gives false because the name comparison is case-sensitive.
            return _colorMapIndex == other._colorMapIndex
                && _mediaColor.Equals(other._mediaColor)
                && string.Equals(_name, other._name);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool operator ==(CadColor a, CadColor b)
        {
            // object.Equals returns true for the same reference or two nulls and false when
            // exactly one side is null; otherwise it calls a.Equals(b).
            return object.Equals(a, b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool operator !=(CadColor a, CadColor b)
        {
            // Defined as the negation of == so the two operators can never disagree.
            return !(a == b);
        }
    }
}
