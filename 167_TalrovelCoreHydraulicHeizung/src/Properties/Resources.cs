using System.Globalization;
using System.Resources;

namespace Talrovel.Core.Hydraulic.Heizung.Properties
{
    /// <summary>
    /// The texts of Resources.resx (progress steps of the heating model detection and design), by
    /// key.
    /// </summary>
    internal static class Resources
    {
        internal static ResourceManager ResourceManager { get; } =
            new ResourceManager("Talrovel.Core.Hydraulic.Heizung.Properties.Resources", typeof(Resources).Assembly);

        internal static CultureInfo Culture { get; set; }

        internal static string HeizungsDimensionierungsVorbereitungsService_Auslegung_vorbereiten => ResourceManager.GetString("HeizungsDimensionierungsVorbereitungsService_Auslegung_vorbereiten", Culture);

        internal static string HeizungsModellErmittlungsService_Fließwege_ermitteln => ResourceManager.GetString("HeizungsModellErmittlungsService_Fließwege_ermitteln", Culture);

        internal static string HeizungsModellErmittlungsService_Splitted_Teilstrecken_Merkmale_übernehmen => ResourceManager.GetString("HeizungsModellErmittlungsService_Splitted_Teilstrecken_Merkmale_übernehmen", Culture);

        internal static string HeizungsModellErmittlungsService_Teilstrecken_Merkmale_übernehmen => ResourceManager.GetString("HeizungsModellErmittlungsService_Teilstrecken_Merkmale_übernehmen", Culture);

        internal static string HeizungsModellErmittlungsService_Teilstrecken_ermitteln => ResourceManager.GetString("HeizungsModellErmittlungsService_Teilstrecken_ermitteln", Culture);

        internal static string HeizungsModellErmittlungsService_Teilstreckensplit => ResourceManager.GetString("HeizungsModellErmittlungsService_Teilstreckensplit", Culture);

        internal static string HeizungsModellErmittlungsService_Teilstreckentypen_und_Abschnitte_erkennen => ResourceManager.GetString("HeizungsModellErmittlungsService_Teilstreckentypen_und_Abschnitte_erkennen", Culture);

        internal static string HeizungsModellErmittlungsService_Teilstreckenwinkel_berechnen => ResourceManager.GetString("HeizungsModellErmittlungsService_Teilstreckenwinkel_berechnen", Culture);

        internal static string HeizungsModellErmittlungsService_Ungültige_Ringe_erkennen => ResourceManager.GetString("HeizungsModellErmittlungsService_Ungültige_Ringe_erkennen", Culture);

        internal static string HeizungsModellErmittlungsService_Zirkulationsanlagen_ermitteln => ResourceManager.GetString("HeizungsModellErmittlungsService_Zirkulationsanlagen_ermitteln", Culture);
    }
}
