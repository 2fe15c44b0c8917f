namespace Talrovel.HSI {
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Typed access to the texts of strings.resx (the form of a designer-generated resource class).
    /// </summary>
    internal class strings {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("Talrovel.HSI.strings", typeof(strings).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>Looks up the text "Attention".</summary>
        internal static string Attention {
            get { return ResourceManager.GetString("Attention", resourceCulture); }
        }

        /// <summary>Looks up the text "DeleteOldSurfaces".</summary>
        internal static string DeleteOldSurfaces {
            get { return ResourceManager.GetString("DeleteOldSurfaces", resourceCulture); }
        }

        /// <summary>Looks up the text "WrongFileVersion".</summary>
        internal static string WrongFileVersion {
            get { return ResourceManager.GetString("WrongFileVersion", resourceCulture); }
        }

        /// <summary>Looks up the text "GTRadiator".</summary>
        internal static string GTRadiator {
            get { return ResourceManager.GetString("GTRadiator", resourceCulture); }
        }

        /// <summary>Looks up the text "GTPanelRadiator".</summary>
        internal static string GTPanelRadiator {
            get { return ResourceManager.GetString("GTPanelRadiator", resourceCulture); }
        }

        /// <summary>Looks up the text "GTConvector".</summary>
        internal static string GTConvector {
            get { return ResourceManager.GetString("GTConvector", resourceCulture); }
        }

        /// <summary>Looks up the text "GTventilRadiator".</summary>
        internal static string GTventilRadiator {
            get { return ResourceManager.GetString("GTventilRadiator", resourceCulture); }
        }

        /// <summary>Looks up the text "GTT6".</summary>
        internal static string GTT6 {
            get { return ResourceManager.GetString("GTT6", resourceCulture); }
        }

        /// <summary>Looks up the text "GTBathroomradiator".</summary>
        internal static string GTBathroomradiator {
            get { return ResourceManager.GetString("GTBathroomradiator", resourceCulture); }
        }

        /// <summary>Looks up the text "GTFH_occupiedarea".</summary>
        internal static string GTFH_occupiedarea {
            get { return ResourceManager.GetString("GTFH_occupiedarea", resourceCulture); }
        }

        /// <summary>Looks up the text "GTFH_peripheralarea".</summary>
        internal static string GTFH_peripheralarea {
            get { return ResourceManager.GetString("GTFH_peripheralarea", resourceCulture); }
        }

        /// <summary>Looks up the text "GTFH_integratedarea".</summary>
        internal static string GTFH_integratedarea {
            get { return ResourceManager.GetString("GTFH_integratedarea", resourceCulture); }
        }

        /// <summary>Looks up the text "LST_Bifilar".</summary>
        internal static string LST_Bifilar {
            get { return ResourceManager.GetString("LST_Bifilar", resourceCulture); }
        }

        /// <summary>Looks up the text "LST_Meander".</summary>
        internal static string LST_Meander {
            get { return ResourceManager.GetString("LST_Meander", resourceCulture); }
        }

        /// <summary>Looks up the text "MSG_BuildingRequired".</summary>
        internal static string MSG_BuildingRequired {
            get { return ResourceManager.GetString("MSG_BuildingRequired", resourceCulture); }
        }

        /// <summary>Looks up the text "MSG_FloorRequired".</summary>
        internal static string MSG_FloorRequired {
            get { return ResourceManager.GetString("MSG_FloorRequired", resourceCulture); }
        }

        /// <summary>Looks up the text "MSG_RoomRequired".</summary>
        internal static string MSG_RoomRequired {
            get { return ResourceManager.GetString("MSG_RoomRequired", resourceCulture); }
        }

        /// <summary>Looks up the text "MSG_IndexRequired".</summary>
        internal static string MSG_IndexRequired {
            get { return ResourceManager.GetString("MSG_IndexRequired", resourceCulture); }
        }

        /// <summary>Looks up the text "MSG_SurfaceExists".</summary>
        internal static string MSG_SurfaceExists {
            get { return ResourceManager.GetString("MSG_SurfaceExists", resourceCulture); }
        }

        /// <summary>Looks up the text "SFT_DoublePipe".</summary>
        internal static string SFT_DoublePipe {
            get { return ResourceManager.GetString("SFT_DoublePipe", resourceCulture); }
        }

        /// <summary>Looks up the text "SFT_SinglePipe".</summary>
        internal static string SFT_SinglePipe {
            get { return ResourceManager.GetString("SFT_SinglePipe", resourceCulture); }
        }

        /// <summary>Looks up the text "SFT_Floorheating".</summary>
        internal static string SFT_Floorheating {
            get { return ResourceManager.GetString("SFT_Floorheating", resourceCulture); }
        }
    }
}
