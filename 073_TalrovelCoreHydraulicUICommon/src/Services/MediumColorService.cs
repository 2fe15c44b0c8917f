using Talrovel.Api.Upw.Ui.CadView;
using Talrovel.Common.Domaintypes.Hydraulik;
using System;
using System.Windows.Media;

namespace Talrovel.Core.Hydraulic.UI.Common.Services
{
    /// <summary>
    /// Service zum Ermitteln der Farben, mit denen die Medien im Hydraulikmodell eingefaerbt werden.
    /// </summary>
    /// <remarks>
    /// ERST: DNB-4550: Medienfarben fuer Hydraulikmodell, Kapselung der bestehenden Logik
    /// </remarks>
    public static class MediumColorService
    {
        private static Brush ToBrush(Color color)
        {
            var brush = new SolidColorBrush(color);
            brush.Freeze();
            return brush;
        }

        /// <summary>
        /// Ermittelt die Hintergrundfarbe, mit der ein Medium der Gewerk-Gruppe Trinkwasser im Hydraulikmodell eingefaerbt werden soll.
        /// </summary>
        /// <param name="medium">Das zu untersuchende Medium.</param>
        /// <returns>Liefert die Brush mit der Oberflaechenfarbe des Mediums.</returns>
        /// <exception cref="InvalidOperationException">falls das uebergebene Medium der Gewerk-Gruppe Trinkwasser nicht unterstuetzt wird</exception>
        public static Brush GetBrushOfTrinkwasserMedium(Medium medium)
        {
            // Only the drinking-water media listed here have a colour; any other value, including
            // media of the other trade groups, falls through to the exception below.
            switch (medium)
            {
                case Medium.Kaltwasser:
                    return ToBrush(SelectionColors.KaltwasserColor);
                case Medium.Warmwasser:
                    return ToBrush(SelectionColors.WarmwasserColor);
                case Medium.PWH_C:
                    return ToBrush(SelectionColors.ZirkulationPwhColor);
                case Medium.KaltwasserZirkulation:
                    return ToBrush(SelectionColors.ZirkulationPwcColor);
                case Medium.Spüllauf:
                    return ToBrush(SelectionColors.SpülColor);
                case Medium.NPW:
                    return ToBrush(SelectionColors.NpwColor);
            }
            // Throwing rather than returning a default brush makes a new Medium value fail loudly
            // until a case is added here.
            throw new InvalidOperationException("Interner Fehler: " + nameof(GetBrushOfTrinkwasserMedium) + ": Medium " + medium + " wird noch nicht unterstützt.");
        }

        /// <summary>
        /// Ermittelt die Hintergrundfarbe, mit der ein Medium der Gewerk-Gruppe Abwasser im Hydraulikmodell eingefaerbt werden soll.
        /// </summary>
        /// <param name="medium">Das zu untersuchende Medium.</param>
        /// <returns>Liefert die Brush mit der Oberflaechenfarbe des Mediums.</returns>
        /// <exception cref="InvalidOperationException">falls das uebergebene Medium der Gewerk-Gruppe Abwasser nicht unterstuetzt wird</exception>
        public static Brush GetBrushOfAbwasserMedium(Medium medium)
        {
            // Only waste-water media are mapped; drinking-water or heating media passed here
            // throw, so the caller must pick the method matching the trade group.
            switch (medium)
            {
                case Medium.Schmutzwasser:
                    return ToBrush(SelectionColors.SchmutzWasserColor);
                case Medium.Regenwasser:
                    return ToBrush(SelectionColors.RegenwasserColor);
                case Medium.DruckentwässerungAbwasser:
                    return ToBrush(SelectionColors.RegenwasserDruckentwässerungsColor);
                case Medium.Mischwasser:
                    return ToBrush(SelectionColors.MischwasserColor);
                // Fett and Vakuum have separate brushes; a new vacuum variant needs its own
                // case, or it throws.
                case Medium.Fett:
                    return ToBrush(SelectionColors.FettLeitungsColor);
                case Medium.Vakuum:
                    return ToBrush(SelectionColors.VakuumColor);
                case Medium.NotEntwässerung:
                    return ToBrush(SelectionColors.NotEntleerungsColor);
                case Medium.Luft:
                    return ToBrush(SelectionColors.LüftungsColor);
            }
            // The message carries the method name and the medium value, so the log shows which
            // group method was called with which unmapped medium.
            throw new InvalidOperationException("Interner Fehler: " + nameof(GetBrushOfAbwasserMedium) + ": Medium " + medium + " wird noch nicht unterstützt.");

        }

        /// <summary>
        /// Ermittelt die Hintergrundfarbe, mit der ein Medium der Gewerk-Gruppe Heizung im Hydraulikmodell eingefaerbt werden soll.
        /// </summary>
        /// <param name="medium">Das zu untersuchende Medium.</param>
        /// <returns>Liefert die Brush mit der Oberflaechenfarbe des Mediums.</returns>
        /// <exception cref="InvalidOperationException">falls das uebergebene Medium der Gewerk-Gruppe Heizung nicht unterstuetzt wird</exception>
        public static Brush GetBrushOfHeizungsMedium(Medium medium)
        {
            // Besides heating flow and return, the cooling media KaltwasserVorlauf and
            // KaltwasserRücklauf are coloured here too, so cooling pipes must be routed to this
            // method.
            switch (medium)
            {
                case Medium.HeizwasserVorlauf:
                    return ToBrush(SelectionColors.HeizungsVorlaufColor);
                case Medium.HeizwasserRücklauf:
                    return ToBrush(SelectionColors.HeizungsRücklaufColor);
                case Medium.EinrohrLeitung:
                    return ToBrush(SelectionColors.EinrohrHeizungsColor);
                case Medium.KaltwasserVorlauf:
                    return ToBrush(SelectionColors.KälteVorlaufColor);
                case Medium.KaltwasserRücklauf:
                    return ToBrush(SelectionColors.KälteRücklaufColor);
            }

            // Any medium not listed above, including values from other groups, ends here.
            throw new InvalidOperationException("Interner Fehler: " + nameof(GetBrushOfHeizungsMedium) + ": Medium " + medium + " wird noch nicht unterstützt.");
        }
    }
}
