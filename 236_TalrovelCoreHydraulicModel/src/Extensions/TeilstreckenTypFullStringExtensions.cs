using Talrovel.Core.Hydraulic.Teilstrecken;
using JetBrains.Annotations;

namespace Talrovel.Core.Hydraulic.Model.Extensions
{
    /// <summary>
    /// The extension form <c>teilstreckenTyp.ToFullString()</c> that the option converters (073, 162, 209) call;
    /// it hands on to <see cref="TeilstreckenTypConverter.ToFullString"/>.
    /// </summary>
    public static class TeilstreckenTypFullStringExtensions
    {
        [NotNull]
        public static string ToFullString(this TeilstreckenTyp teilstreckenTyp)
        {
            return TeilstreckenTypConverter.ToFullString(teilstreckenTyp);
        }
    }
}
