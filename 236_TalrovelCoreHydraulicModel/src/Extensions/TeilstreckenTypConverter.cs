/*
 * Converts section types to text and back. ToFullString returns the type's WertAlsString.
 * FromFullString expects three dot-separated parts: class name, subtype and value. It checks the
 * class name, then picks the enum matching the subtype and builds a new TeilstreckenTyp from the
 * parsed value.
 */
using System;
using System.Linq;
using Talrovel.Core.Hydraulic.Teilstrecken;
using JetBrains.Annotations;

namespace Talrovel.Core.Hydraulic.Model.Extensions
{
    [PublicAPI]
    public static class TeilstreckenTypConverter
    {
        [NotNull]
        public static string ToFullString(TeilstreckenTyp teilstreckenTyp)
        {
            return teilstreckenTyp.WertAlsString;
        }

        [NotNull]
        public static TeilstreckenTyp FromFullString([NotNull] string teilstreckenTypAsFullString)
        {
            // A string such as 'a.b' splits into two parts and is rejected below. Extra dots give
            // more than three parts and are rejected as well.
            var splittedFullString = teilstreckenTypAsFullString.Split('.').ToArray();
            if (splittedFullString.Length != 3)
            {
                throw new InvalidOperationException("'" + teilstreckenTypAsFullString + "' ist kein gültiger TeilstreckenTyp");
            }
            {
                var klassenName = splittedFullString[0];
                var untertyp = splittedFullString[1];
                var value = splittedFullString[2];
                // The first part must be the literal type name 'TeilstreckenTyp'.
                if (klassenName != nameof(TeilstreckenTyp))
                {
                    throw new InvalidOperationException("'" + teilstreckenTypAsFullString + "' ist kein gültiger TeilstreckenTyp");
                }
                // Only the three subtype names below are accepted; any other subtype throws.
                switch (untertyp)
                {
                    case nameof(TeilstreckenTyp.Trinkwasser):
                        // When parsing the value fails, the string is rejected like other malformed input.
                        if (!Enum.TryParse<TeilstreckenTyp.Trinkwasser>(value, out var resultTrinkwasser))
                            throw new InvalidOperationException("'" + teilstreckenTypAsFullString + "' ist kein gültiger TeilstreckenTyp");
                        return new TeilstreckenTyp(resultTrinkwasser);
                    case nameof(TeilstreckenTyp.Heizung):
                        if (!Enum.TryParse<TeilstreckenTyp.Heizung>(value, out var resultHeizung))
                            throw new InvalidOperationException("'" + teilstreckenTypAsFullString + "' ist kein gültiger TeilstreckenTyp");
                        return new TeilstreckenTyp(resultHeizung);
                    case nameof(TeilstreckenTyp.Abwasser):
                        if (!Enum.TryParse<TeilstreckenTyp.Abwasser>(value, out var resultAbwasser))
                            throw new InvalidOperationException("'" + teilstreckenTypAsFullString + "' ist kein gültiger TeilstreckenTyp");
                        return new TeilstreckenTyp(resultAbwasser);
                    default:
                        throw new InvalidOperationException("'" + teilstreckenTypAsFullString + "' ist kein gültiger TeilstreckenTyp");
                }
            }
        }
    }
}
