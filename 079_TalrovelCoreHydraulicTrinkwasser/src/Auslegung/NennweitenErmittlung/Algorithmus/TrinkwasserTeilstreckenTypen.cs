using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus
{
    /// <summary>
    /// The design compares cold and warm drinking-water sections; the section types of the hydraulic
    /// core name only the kind of line, so the warm side is read from the section's medium.
    /// </summary>
    internal static class TrinkwasserTeilstreckenTypen
    {
        public static bool IstTrinkwasserTeilstrecke(Teilstrecke teilstrecke, bool warm)
            => teilstrecke?.Merkmale.TeilstreckenTyp?.IsTrinkwasser() == true && IstWarmesTrinkwasser(teilstrecke.Medium) == warm;

        public static bool IstWarmesTrinkwasser(Medium medium)
            => medium == Medium.Warmwasser || medium == Medium.PWH || medium == Medium.TrinkwasserWarm || medium == Medium.Trinkwarmwasser || medium == Medium.Trinkwasserwarm;
    }
}
