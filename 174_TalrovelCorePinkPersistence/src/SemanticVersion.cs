using System;

namespace Talrovel.Core.PinkPersistence
{
	/// <summary>
	/// Repräsentiert eine Versionsnummer mit Major, Minor und Patch-Anteil (from semver.org)
	/// MAJOR version when you make incompatible API changes
	/// MINOR version when you add functionality in a backwards-compatible manner
	/// PATCH version when you make backwards-compatible bug fixes
	/// </summary>
	[Serializable]
	public class SemanticVersion
	{
		public SemanticVersion(
			int major,
			int minor,
			int patch)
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

		public int Major { get; }

		public int Minor { get; }

		public int Patch { get; }

		public override bool Equals(object obj)
		{
			var semanticVersion = obj as SemanticVersion;
			if (semanticVersion == null)
			{
				return false;
			}

			if (this.Major != semanticVersion.Major)
			{
				return false;
			}

			if (this.Minor != semanticVersion.Minor)
			{
				return false;
			}

			if (this.Patch != semanticVersion.Patch)
			{
				return false;
			}

			return true;
		}

		public override int GetHashCode()
		{
			return this.Major ^ this.Minor ^ this.Patch;
		}

		public static bool operator <(SemanticVersion v1, SemanticVersion v2)
		{
			if (v1.Major < v2.Major)
			{
				return true;
			}
			else if (v1.Major > v2.Major)
			{
				return false;
			}

			if (v1.Minor < v2.Minor)
			{
				return true;
			}
			else if (v1.Minor > v2.Minor)
			{
				return false;
			}

			return v1.Patch < v2.Patch;
		}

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
			return $"{this.Major}.{this.Minor}.{this.Patch}";
		}

		/// <summary>
		/// Versucht '<paramref name="s"/>' in einem SemanticVersion-Objekt umzuwandeln.
		/// </summary>
		/// <remarks>
		/// Falls '<paramref name="s"/>' keine gültige SemanticVersion ist (z.B. null oder Leereinträge usw.), wird null zurückgegeben.
		/// </remarks>
		/// <param name="s">
		/// Die Semantic Version als <see cref="string"/> (z.B. "1.0.0").
		/// </param>
		/// <returns>
		/// SemanticVersion für '<paramref name="s"/>'.
		/// </returns>
		public static SemanticVersion TryParse(string s)
		{
			if (s == null)
			{
				return null;
			}

			var split = s.Split('.');
			if (split.Length != 3)
			{
				return null;
			}

			var parsed = new int[3];
			for (int i = 0; i < 3; i++)
			{
				var currentSplit = split[i];
				if (!int.TryParse(currentSplit, out var u) || u < 0)
				{
					return null;
				}

				parsed[i] = u;
			}

			return new SemanticVersion(parsed[0], parsed[1], parsed[2]);
		}
	}
}
