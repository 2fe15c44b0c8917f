using Talrovel.Common;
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
                    return SelectionColors.KaltwasserBrush;
                case Medium.Warmwasser:
                    return SelectionColors.WarmwasserBrush;
                case Medium.Zirkulation_PWH_Pumpe:
                    return SelectionColors.ZirkulationPwhBrush;
                case Medium.Zirkulation_PWC_Pumpe:
                    return SelectionColors.ZirkulationPwcBrush;
                case Medium.Spülwasser:
                    return SelectionColors.SpülBrush;
                case Medium.NPW:
                    return SelectionColors.NpwBrush;
                case Medium.HydrPWC:
                    return SelectionColors.HydrBrush;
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
                    return SelectionColors.SchmutzwasserBrush;
                case Medium.Regenwasser:
                    return SelectionColors.RegenwasserBrush;
                case Medium.RegenwasserDruckentwässerung:
                    return SelectionColors.RegenwasserDruckentwässerungsBrush;
                case Medium.Mischwasser:
                    return SelectionColors.MischwasserBrush;
                // FettVacuum and Vacuum have separate brushes; a new vacuum variant needs its own
                // case, or it throws.
                case Medium.FettVacuum:
                    return SelectionColors.FettLeitungsBrush;
                case Medium.Vacuum:
                    return SelectionColors.VacuumBrush;
                // Emergency drainage is split into gravity and pressure variants, each with its
                // own brush, mirroring the Regenwasser pair above.
                case Medium.Schmutzwasser_Notentwässerung:
                    return SelectionColors.NotEntleerungsBrush;
                case Medium.Schmutzwasser_Notentwässerung_Druckentwässerung:
                    return SelectionColors.NotEntleerungsDruckentwässerungsBrush;
                case Medium.Entlüftung:
                    return SelectionColors.LüftungsBrush;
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
            // Besides heating flow and return, the cooling media Kühlung_Vorlauf and
            // Kühlung_Rücklauf are coloured here too, so cooling pipes must be routed to this
            // method.
            switch (medium)
            {
                case Medium.Vorlauf_HZG:
                    return SelectionColors.HeizungsVorlaufBrush;
                case Medium.Rücklauf_HZG:
                    return SelectionColors.HeizungsRücklaufBrush;
                case Medium.HZG_1_rohrig_Zweigleitung:
                    return SelectionColors.EinrohrHeizungsBrush;
                case Medium.Kühlung_Vorlauf:
                    return SelectionColors.KälteVorlaufBrush;
                case Medium.Kühlung_Rücklauf:
                    return SelectionColors.KälteRücklaufBrush;
            }

            // Any medium not listed above, including values from other groups, ends here.
            throw new InvalidOperationException("Interner Fehler: " + nameof(GetBrushOfHeizungsMedium) + ": Medium " + medium + " wird noch nicht unterstützt.");
        }
    }
}
