using Talrovel.Common.Domaintypes.Hydraulik;


namespace Talrovel.Core.Hydraulic.Extensions
{
    public static class MediumExtensions
    {
        /// <summary>
        /// Gibt an, ob es sich bei dem <see cref="Medium"/> um ein Sammel-, Staukanal oder Schmutzwasser handelt.
        /// </summary>
        public static bool IstAbwasserSammelMedium(this Medium medium)
        {
            // Includes both pressure drainage media, so every pressure drainage medium is also a
            // collecting medium.
            return medium == Medium.Sammelleitung ||
                // the drainage media that the components (043) and the drainage navigator (209) carry
                medium == Medium.Abwasser || medium == Medium.SchmutzWasser || medium == Medium.Schmutzwasser || medium == Medium.Mischwasser || medium == Medium.Fett || medium == Medium.RegenWasser || medium == Medium.Regenwasser || medium == Medium.NotEntwässerung || medium == Medium.Ölhaltigesschmutzwasser ||
                medium == Medium.Kanal ||
                medium == Medium.StauwasserInklRückfluss ||
                medium == Medium.Stauwasser ||
                medium == Medium.Stauwasserkanal ||
                medium == Medium.SchmutzwasserKanal ||
                medium == Medium.DruckentwässerungAbwasser ||
                medium == Medium.DruckentwässerungHebeanlage;
        }

        /// <summary>
        /// Gibt an, ob es sich bei dem <see cref="Medium"/> um ein belüftbarer Sammel- oder Schmutzwasserkanal handelt.
        /// </summary>
        public static bool IstBelüftbaresAbwasserMedium(this Medium medium)
        {
            // A subset of the collecting media above.
            return medium == Medium.Sammelleitung ||
                   medium == Medium.SchmutzwasserKanal;
        }

        /// <summary>
        /// Gibt an, ob das <see cref="Medium"/> mit Regenwasser kompatibel ist.
        /// </summary>
        public static bool IstRegenwasserKompatiblesMedium(this Medium medium)
        {
            // Exactly the free-surface media plus the pressure drainage media below.
            return medium == Medium.Kanal ||
                medium == Medium.Stauwasserkanal ||
                medium == Medium.DruckentwässerungAbwasser ||
                medium == Medium.DruckentwässerungHebeanlage;
        }

        public static bool IstDruckentwässerungsMedium(this Medium medium)
 		{
			// Both values are also collecting and rain-compatible media.
			return medium == Medium.DruckentwässerungAbwasser ||
				medium == Medium.DruckentwässerungHebeanlage;
		}

        /// <summary>
        /// Gibt an, ob es sich bei dem <see cref="Medium"/> um ein Freispiegelentwässerung handelt.
        /// </summary>
        public static bool IstFreispiegelentwässerungsMedium(this Medium medium)
        {
            return medium == Medium.Kanal ||
                   medium == Medium.Stauwasserkanal;
        }

        /// <summary>
        /// Gibt an, ob es sich bei dem <see cref="Medium"/> um ein kaltes Trinkwasser in einem Gewerk handelt.
        /// </summary>
        public static bool IstKaltesTrinkwasserGewerksMedium(this Medium medium)
        {
            // Circulation, service and fire water count as cold drinking water here too.
            return medium == Medium.Trinkwasserkalt ||
                   medium == Medium.TrinkwasserzirkulationLangzeit ||
                   medium == Medium.TrinkwasserzirkulationKurzzeit ||
                   medium == Medium.Brauchwasser ||
                   medium == Medium.Feuerlöschwasser;
        }

        /// <summary>
        /// Gibt an ob ein Medium ein Heizungsvorlaufmedium ist.
        /// </summary>
        public static bool IstVorlaufMedium(this Medium medium)
        {
            // The outer cooling line counts as flow, the inner one as return, in spite of the
            // heating wording.
            return medium == Medium.KälteLeitungAußen ||
                   medium == Medium.VorlaufHeizung || medium == Medium.HeizwasserVorlauf;
        }

        /// <summary>
        /// Gibt an ob ein Medium ein Heizungsrücklaufmedium ist.
        /// </summary>
        public static bool IstRücklaufMedium(this Medium medium)
        {
            return medium == Medium.RücklaufHeizung || medium == Medium.HeizwasserRücklauf ||
                   medium == Medium.KälteLeitungInnen;
        }

        /// <summary>
        /// Gibt an ob ein Medium ein Heizungsmedium ist.
        /// </summary>
        public static bool IstHeizungsMedium(this Medium medium)
        {
            // Heizwasser is heating but neither flow nor return; cooling lines are flow or return
            // but not heating.
            return medium == Medium.VorlaufHeizung || medium == Medium.HeizwasserVorlauf ||
                   medium == Medium.RücklaufHeizung || medium == Medium.HeizwasserRücklauf ||
                   medium == Medium.Heizwasser;
        }

        /// <summary>
        /// Gibt an ob ein Medium ein Kälte-Medium ist.
        /// </summary>
        public static bool IstKälteMedium(this Medium medium)
        {
            return medium == Medium.KälteLeitungAußen ||
                   medium == Medium.KälteLeitungInnen;
        }


    }
}
