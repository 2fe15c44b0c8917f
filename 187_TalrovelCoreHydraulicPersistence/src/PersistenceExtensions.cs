/*
 * Lets code get a section's fixed insulation and creates and stores an empty one on first access,
 * so later calls return the same instance.
 */
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Persistence
{
    internal static class PersistenceExtensions
    {
        public static Dämmung GetDämmung(this TeilstreckenMerkmale teilstreckenMerkmale)
        {
            return teilstreckenMerkmale.FestgelegteDämmung ?? (teilstreckenMerkmale.FestgelegteDämmung = new Dämmung());
        }
    }
}
