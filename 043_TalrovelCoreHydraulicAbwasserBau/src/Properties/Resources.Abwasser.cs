/*
 * Adds seven strings of the wastewater model detection to the Resources class. Each getter looks
 * up its key in ResourceManager with resourceCulture on every access, so a culture set later takes
 * effect on the next read. A null culture makes ResourceManager use the current UI culture.
 * Nothing is cached here, and an unknown key returns null instead of throwing.
 */
namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties {
    // The progress texts of 209's model detection (AbwasserModellErmittlungsService), which reads them from here.
    public partial class Resources {

        /// <summary>
        /// Key and property name are identical. Renaming one without the other makes the getter
        /// return null.
        /// </summary>
        public static string AbwasserModellErmittlungsService_Teilstrecken_ermitteln {
            get {
                return ResourceManager.GetString("AbwasserModellErmittlungsService_Teilstrecken_ermitteln", resourceCulture);
            }
        }

        public static string AbwasserModellErmittlungsService_Ungültige_Ringe_erkennen {
            get {
                return ResourceManager.GetString("AbwasserModellErmittlungsService_Ungültige_Ringe_erkennen", resourceCulture);
            }
        }

        public static string AbwasserModellErmittlungsService_Fließwege_ermitteln {
            get {
                return ResourceManager.GetString("AbwasserModellErmittlungsService_Fließwege_ermitteln", resourceCulture);
            }
        }

        /// <summary>
        /// The key contains "ü", so the resource entry must match it character for character.
        /// </summary>
        public static string AbwasserModellErmittlungsService_Teilstrecken_Merkmale_übernehmen {
            get {
                return ResourceManager.GetString("AbwasserModellErmittlungsService_Teilstrecken_Merkmale_übernehmen", resourceCulture);
            }
        }

        public static string AbwasserModellErmittlungsService_Teilstreckentypen_und_Abschnitte_erkennen {
            get {
                return ResourceManager.GetString("AbwasserModellErmittlungsService_Teilstreckentypen_und_Abschnitte_erkennen", resourceCulture);
            }
        }

        public static string AbwasserModellErmittlungsService_Teilstreckenwinkel_berechnen {
            get {
                return ResourceManager.GetString("AbwasserModellErmittlungsService_Teilstreckenwinkel_berechnen", resourceCulture);
            }
        }

        /// <summary>
        /// Like the others, this text is read through resourceCulture on every access.
        /// </summary>
        public static string AbwasserModellErmittlungsService_Teilstreckenlängen_anpassen {
            get {
                return ResourceManager.GetString("AbwasserModellErmittlungsService_Teilstreckenlängen_anpassen", resourceCulture);
            }
        }
    }
}
