using System;
using System.Globalization;

namespace Talrovel.Licensing
{
    /// <summary>
    /// The licensed program version, major and minor only ("3.1"). Two versions are equal when
    /// both parts are equal.
    /// </summary>
    public sealed class Version : IEquatable<Version>
    {
        public Version(int major, int minor)
        {
            Major = major;
            Minor = minor;
        }

        public int Major { get; }

        public int Minor { get; }

        /// <summary>
        /// Reads "major.minor"; throws <see cref="FormatException"/> for anything else.
        /// </summary>
        public static Version Parse(string text)
        {
            var parts = (text ?? string.Empty).Split('.');
            if (parts.Length != 2
                || !int.TryParse(parts[0], NumberStyles.None, CultureInfo.InvariantCulture, out var major)
                || !int.TryParse(parts[1], NumberStyles.None, CultureInfo.InvariantCulture, out var minor))
                throw new FormatException($"'{text}' is no licence version.");
            return new Version(major, minor);
        }

        public bool Equals(Version other)
        {
            return !ReferenceEquals(other, null) && Major == other.Major && Minor == other.Minor;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Version);
        }

        public override int GetHashCode()
        {
            return Major * 397 ^ Minor;
        }

        public static bool operator ==(Version left, Version right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        public static bool operator !=(Version left, Version right)
        {
            return !(left == right);
        }

        public override string ToString()
        {
            return Major.ToString(CultureInfo.InvariantCulture) + "." + Minor.ToString(CultureInfo.InvariantCulture);
        }
    }
}
