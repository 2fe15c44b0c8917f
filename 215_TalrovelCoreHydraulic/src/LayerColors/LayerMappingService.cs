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
            return FarbeDesMediums.TryGetValue(medium, out var farbe) ? farbe : (Color?)null;
        }
    }
}
