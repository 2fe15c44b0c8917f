/*
 * Names the pipe layers as constants and groups them into main, additional and combined arrays.
 */
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Shared
{
    public static class CntLayers
    {
        public const string PwcLayer = "BRAMENIX_TW";
        public const string PwhLayer = "BRAMENIX_TWW";
        public const string PwhcLayer = "BRAMENIX_TWZ";
        public const string PwabLayer = "BRAMENIX_TWAB";
        public const string PwccLayer = "BRAMENIX_TWC";
        public const string NpwLayer = "BRAMENIX_NPW";
        public const string HydrantLayer = "BRAMENIX_HYDR";
        public const string ObjLayer = "BRAMENIX_OBJ_TW";

        /// <summary>
        /// Order matters wherever one of these arrays serves as a priority list, as in
        /// CntPathPoint.LinkPointList, where the lower index wins.
        /// </summary>
        public static string[] TwMainLayers = new string[] { PwcLayer, PwhLayer, PwhcLayer };

        public static string[] TwAdditionalLayers = new string[] { PwabLayer, PwccLayer, NpwLayer, HydrantLayer };

        /// <summary>
        /// Main layers followed by additional ones, in the same order; ObjLayer appears in none of
        /// the arrays.
        /// </summary>
        public static string[] TwAllLayers = new string[] { PwcLayer, PwhLayer, PwhcLayer, PwabLayer, PwccLayer, NpwLayer, HydrantLayer };
    }
}
