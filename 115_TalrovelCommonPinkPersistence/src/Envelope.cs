/*
 * Immutable pair of a format name and a version; Version is null when the stored version text did
 * not parse.
 */
using System;

namespace Talrovel.Common.PinkPersistence
{
    public class Envelope
    {
        public string FormatName { get; }
        public SemanticVersion Version { get; }

        public Envelope(string formatName, SemanticVersion version)
        {
            FormatName = formatName;
            Version = version;
        }
    }
}
