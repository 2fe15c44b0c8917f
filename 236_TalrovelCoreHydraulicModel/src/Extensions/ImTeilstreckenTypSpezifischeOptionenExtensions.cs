/*
 * Reads per-section-type settings. The stored insulation norm id is wrapped into a DämmNormId. An
 * option is found by matching both section type and medium. GetOption builds on the private
 * TryGetOption and turns a miss into a TalrovelException that carries a message key.
 */
using System.Linq;
using Talrovel.Common.BuildingServices.Contracts;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Messages.Contracts;
using JetBrains.Annotations;

namespace Talrovel.Core.Hydraulic.Model.Extensions
{
    [PublicAPI]
    public static class ImTeilstreckenTypSpezifischeOptionenExtensions
    {
        public static DämmNormId GetDämmNormId(this TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen)
        {
            return new DämmNormId(teilstreckenTypSpezifischeOptionen.DämmNormId);
        }

        [CanBeNull]
        private static TeilstreckenTypSpezifischeOption TryGetOption(this TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen, TeilstreckenTyp teilstreckenTyp, Medium medium)
        {
            // Entries store their type as text, so the wanted type is first turned into the same
            // full string through TeilstreckenTypConverter.
            var fullString = TeilstreckenTypConverter.ToFullString(teilstreckenTyp);

            var result = teilstreckenTypSpezifischeOptionen
                .TeilstreckenTypen
                .Where(item => item.TeilstreckenTypAsString == fullString && item.Medium == medium)
                .SingleOrDefault();

            return result;
        }

        [NotNull]
        public static TeilstreckenTypSpezifischeOption GetOption(this TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen, TeilstreckenTyp teilstreckenTyp, Medium medium)
        {
            var result = teilstreckenTypSpezifischeOptionen.TryGetOption(teilstreckenTyp, medium);
            // A missing combination is an error for callers of GetOption, so they never receive
            // null.
            if (result == null)
            {
                throw new TalrovelException(DitaText.Create_Deprecated($"Fehlende Einstellungen für Teilstreckentyp '{teilstreckenTyp}' von Medium '{medium}'.", "MSG_FehlendeTeilstreckenEinstellung"));
            }
            return result;
        }
    }
}
