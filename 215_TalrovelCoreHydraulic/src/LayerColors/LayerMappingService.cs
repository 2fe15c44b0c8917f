/*
 * Maps a pipe medium to a display colour and to a CAD layer id through two static lookup tables
 * that are filled once when the type initialises. Both lookups are plain dictionary reads with no
 * fallback between them. Both tables list the same 28 media, so a medium has a colour exactly when
 * it has a layer id. In each table several media share one value, and one colour can serve media
 * with different layers.
 */
using System.Collections.Generic;
using System.Windows.Media;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.LayerColors
{
    /// <summary>
    /// The colour of a medium's pipe layer, as the selection in the drawing shows it. Media
    /// without a layer colour give null, and callers use their own default.
    /// </summary>
    public static class LayerMappingService
    {
        /// <summary>
        /// Opaque ARGB colours (alpha 255) shared by several media below. They must stay above
        /// FarbeDesMediums, because static fields initialise in text order and the table would
        /// otherwise copy their default values.
        /// </summary>
        private static readonly Color Kaltwasser = Color.FromArgb(255, 102, 204, 0);
        private static readonly Color Warmwasser = Color.FromArgb(255, 255, 0, 0);
        private static readonly Color ZirkulationPwh = Color.FromArgb(255, 255, 0, 255);
        private static readonly Color ZirkulationPwc = Color.FromArgb(255, 0, 153, 76);
        private static readonly Color Hydrant = Color.FromArgb(255, 255, 127, 0);
        private static readonly Color Lüftung = Color.FromArgb(255, 127, 191, 255);
        private static readonly Color Schmutzwasser = Color.FromArgb(255, 127, 95, 63);
        private static readonly Color Fett = Color.FromArgb(255, 255, 191, 0);
        private static readonly Color Vakuum = Color.FromArgb(255, 0, 204, 153);
        private static readonly Color Notentwässerung = Color.FromArgb(255, 204, 0, 0);
        private static readonly Color KälteVorlauf = Color.FromArgb(255, 102, 204, 102);
        private static readonly Color KälteRücklauf = Color.FromArgb(255, 102, 204, 204);

        /// <summary>
        /// Colour per medium. A medium listed twice in this initializer throws during type
        /// initialization, which makes every member of the class unusable. Colors.Blue is shared by
        /// media with different layer ids, such as Regenwasser and NPW. Mischwasser takes the
        /// ZirkulationPwh colour although its layer id is its own.
        /// </summary>
        private static readonly Dictionary<Medium, Color> FarbeDesMediums = new Dictionary<Medium, Color>
        {
            { Medium.Kaltwasser, Kaltwasser },
            { Medium.TrinkwasserKalt, Kaltwasser },
            { Medium.PWC, Kaltwasser },
            { Medium.Warmwasser, Warmwasser },
            { Medium.TrinkwasserWarm, Warmwasser },
            { Medium.PWH, Warmwasser },
            { Medium.Zirkulation, ZirkulationPwh },
            { Medium.TrinkwasserZirkulation, ZirkulationPwh },
            { Medium.PWH_C, ZirkulationPwh },
            { Medium.KaltwasserZirkulation, ZirkulationPwc },
            { Medium.NPW, Colors.Blue },
            { Medium.Nichttrinkwasser, Colors.Blue },
            { Medium.Löschwasser, Hydrant },
            { Medium.Feuerlöschwasser, Hydrant },
            { Medium.Lüftung, Lüftung },
            { Medium.Belüftung, Lüftung },
            { Medium.Schmutzwasser, Schmutzwasser },
            { Medium.Regenwasser, Colors.Blue },
            { Medium.Mischwasser, ZirkulationPwh },
            { Medium.Fett, Fett },
            { Medium.Vakuum, Vakuum },
            { Medium.NotEntwässerung, Notentwässerung },
            { Medium.VorlaufHeizung, Colors.Red },
            { Medium.HeizwasserVorlauf, Colors.Red },
            { Medium.RücklaufHeizung, Colors.Blue },
            { Medium.HeizwasserRücklauf, Colors.Blue },
            { Medium.KaltwasserVorlauf, KälteVorlauf },
            { Medium.KaltwasserRücklauf, KälteRücklauf },
        };

        public static Color? TryGetColorOfMedium(Medium medium)
        {
            // Color is a struct, so the cast gives both branches the type Color? and lets a miss
            // yield null instead of a default colour.
            return FarbeDesMediums.TryGetValue(medium, out var farbe) ? farbe : (Color?)null;
        }

        /// <summary>
        /// The CAD layer of the medium's pipes (the drawing's layer model, CadLayerId); null for media
        /// without a pipe layer.
        /// </summary>
        public static string TryGetLayerIdOfMedium(Medium medium)
        {
            return LayerDesMediums.TryGetValue(medium, out var layerId) ? layerId : null;
        }

        /// <summary>
        /// Layer id per medium. It reads no other static field, so its place after the methods is
        /// harmless: all static initializers run before either lookup is first called. The
        /// duplicate-key rule of FarbeDesMediums holds here too.
        /// </summary>
        private static readonly Dictionary<Medium, string> LayerDesMediums = new Dictionary<Medium, string>
        {
            { Medium.Kaltwasser, "DEND_TW" },
            { Medium.TrinkwasserKalt, "DEND_TW" },
            { Medium.PWC, "DEND_TW" },
            { Medium.Warmwasser, "DEND_TWW" },
            { Medium.TrinkwasserWarm, "DEND_TWW" },
            { Medium.PWH, "DEND_TWW" },
            { Medium.Zirkulation, "DEND_TWZ" },
            { Medium.TrinkwasserZirkulation, "DEND_TWZ" },
            { Medium.PWH_C, "DEND_TWZ" },
            { Medium.KaltwasserZirkulation, "DEND_TWC" },
            { Medium.NPW, "DEND_NPW" },
            { Medium.Nichttrinkwasser, "DEND_NPW" },
            { Medium.Löschwasser, "DEND_HYDR" },
            { Medium.Feuerlöschwasser, "DEND_HYDR" },
            { Medium.Vakuum, "DEND_VAC" },
            { Medium.Lüftung, "DEND_LT" },
            { Medium.Belüftung, "DEND_LT" },
            { Medium.Schmutzwasser, "DEND_SW" },
            { Medium.Regenwasser, "DEND_RW" },
            { Medium.Mischwasser, "DEND_AMW" },
            { Medium.Fett, "DEND_FT" },
            { Medium.NotEntwässerung, "DEND_NE" },
            { Medium.VorlaufHeizung, "DEND_VL" },
            { Medium.HeizwasserVorlauf, "DEND_VL" },
            { Medium.RücklaufHeizung, "DEND_RL" },
            { Medium.HeizwasserRücklauf, "DEND_RL" },
            { Medium.KaltwasserVorlauf, "DEND_KVL" },
            { Medium.KaltwasserRücklauf, "DEND_KRL" },
        };
    }
}
