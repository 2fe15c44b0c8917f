/*
 * Pairs a stored object list's format name with its parsed version, which may be null.
 */
namespace Talrovel.Core.PinkPersistence
{
	public class Envelope
	{
		public Envelope(string formatName, SemanticVersion version)
		{
			this.FormatName = formatName;
			this.Version = version;
		}

		public string FormatName { get; }

		public SemanticVersion Version { get; }
	}
}
