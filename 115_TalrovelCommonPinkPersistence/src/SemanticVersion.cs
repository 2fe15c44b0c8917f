/*
 * Three-part non-negative version number with value equality and ordering by major, then minor,
 * then patch. TryParse turns "a.b.c" text into an instance or null, and the loaders compare stored
 * and current versions with Equals and the two operators.
 */
using System;

namespace Talrovel.Common.PinkPersistence
{
    [Serializable]
    public class SemanticVersion
    {
        public int Major { get; }
        public int Minor { get; }
        public int Patch { get; }

        /// <summary>
        /// Any negative component throws ArgumentException naming that parameter.
        /// </summary>
        public SemanticVersion(int major, int minor, int patch)
        {
            if (major < 0)
            {
                throw new ArgumentException("Only non-negative version numbers are allowed.", nameof(major));
            }

            if (minor < 0)
            {
                throw new ArgumentException("Only non-negative version numbers are allowed.", nameof(minor));
            }

            if (patch < 0)
            {
                throw new ArgumentException("Only non-negative version numbers are allowed.", nameof(patch));
            }

            Major = major;
            Minor = minor;
            Patch = patch;
        }

        public override bool Equals(object obj)
        {
            var other = obj as SemanticVersion;
            if (other == null)
            {
                return false;
            }

            if (Major != other.Major)
            {
                return false;
            }

            if (Minor != other.Minor)
            {
                return false;
            }

            if (Patch != other.Patch)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Combines the same three components Equals compares, so equal versions always share a
        /// hash: 1.0.2 gives 1^0^2 = 3.
        /// </summary>
        public override int GetHashCode()
        {
            return Major ^ Minor ^ Patch;
        }

        /// <summary>
        /// Both operands must be non-null. The first differing component decides: 1.9.9 &lt; 2.0.0
        /// is settled on Major, 1.2.3 &lt; 1.2.4 on Patch.
        /// </summary>
        public static bool operator <(SemanticVersion v1, SemanticVersion v2)
        {
            if (v1.Major < v2.Major)
            {
                return true;
            }

            if (v1.Major > v2.Major)
            {
                return false;
            }

            if (v1.Minor < v2.Minor)
            {
                return true;
            }

            if (v1.Minor > v2.Minor)
            {
                return false;
            }

            return v1.Patch < v2.Patch;
        }

        /// <summary>
        /// Defined as neither equal nor less, so 2.0.0 &gt; 1.5.9 is true; there is no &lt;= or
        /// &gt;=, which is why callers pair &lt; with Equals.
        /// </summary>
        public static bool operator >(SemanticVersion v1, SemanticVersion v2)
        {
            if (Equals(v1, v2))
            {
                return false;
            }

            return !(v1 < v2);
        }

        public override string ToString()
        {
            return $"{Major}.{Minor}.{Patch}";
        }

        /// <summary>
        /// Parses the given string as version number.
        /// </summary>
        /// <returns>Null if the string could not be parsed.</returns>
        public static SemanticVersion TryParse(string s)
        {
            if (s == null)
            {
                return null;
            }

            var components = s.Split('.');
            if (components.Length != 3)
            {
                return null;
            }

            var numbers = new int[3];
            for (int i = 0; i < 3; i++)
            {
                // Rejecting negatives here means the constructor below never throws; "1.-1.0"
                // returns null.
                if (!int.TryParse(components[i], out var number) || number < 0)
                {
                    return null;
                }
                numbers[i] = number;
            }

            return new SemanticVersion(numbers[0], numbers[1], numbers[2]);
        }
    }
}
