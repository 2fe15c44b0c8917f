/*
 * Builds French user messages, each returned as a DitaText made of a short plain-text summary, an
 * HTML detail page and the name of the factory method that produced it. Each method fills
 * interpolated strings from its string arguments, places a detail sentence (or the summary itself)
 * into the shared DetailHtmlVorlage page with string.Format, and passes nameof of itself as the
 * third constructor argument. The methods keep no state and can be called in any order. Because
 * the class is static and partial, the template constant is available to every method of the
 * class.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// HTML page with a single {0} placeholder inside the paragraph. The CSS braces are doubled
        /// so that string.Format outputs them as single braces. Any other literal brace added to
        /// this template must also be doubled, or string.Format throws a FormatException. The page
        /// declares UTF-8 and links commonltr.css by a relative path.
        /// </summary>
        private const string DetailHtmlVorlage = "\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>";

        /// <summary>
        /// Both arguments are inserted exactly as given, so the caller sets number formatting and
        /// units. The detail repeats the summary without the bracketed tag at its end.
        /// </summary>
        public static DitaText AW_VakuumPumpeMaximaleAnzahlSammeltanks(string maxAnzahlSammeltanks, string istAnzahlSammeltanks)
        {
            var text = $"Le nombre maximal de réservoirs collecteurs de {maxAnzahlSammeltanks} est dépassé (réel : {istAnzahlSammeltanks}). [SELVEDEX]";
            var detailText = $"Le nombre maximal de réservoirs collecteurs de {maxAnzahlSammeltanks} est dépassé (réel : {istAnzahlSammeltanks}).";

            return new DitaText(text, string.Format(DetailHtmlVorlage, detailText), nameof(AW_VakuumPumpeMaximaleAnzahlSammeltanks));
        }

        /// <summary>
        /// Only the summary carries the limit and the actual value. The detail lists what the
        /// height must include, so it has no interpolation holes even though it has the $ prefix.
        /// </summary>
        public static DitaText AW_VakuumPumpeMaximaleLaengeSteigleitungen(string maxHoehenversprung, string istHoehenversprung)
        {
            var text = $"La hauteur totale max. des dénivellations de {maxHoehenversprung} est dépassée (réel : {istHoehenversprung}). [SELVEDEX]";
            var detailText = $"Cette hauteur doit inclure, du côté de l'aspiration, toutes les colonnes montantes, les conduites verticales dues à des obstacles, les sacs de transport et la hauteur de la conduite verticale.";

            return new DitaText(text, string.Format(DetailHtmlVorlage, detailText), nameof(AW_VakuumPumpeMaximaleLaengeSteigleitungen));
        }

        /// <summary>
        /// Takes no input. The summary and the detail differ only in the word used for the pipe and
        /// in the trailing tag.
        /// </summary>
        public static DitaText AW_VakuumVentilAusserhalbSammelleitung()
        {
            var text = "Une vanne à vide ne peut être planifiée qu'à l'intérieur d'une conduite collective. [SELVEDEX]";
            var detailText = "Une vanne à vide ne peut être planifiée qu'à l'intérieur d'un collecteur.";

            return new DitaText(text, string.Format(DetailHtmlVorlage, detailText), nameof(AW_VakuumVentilAusserhalbSammelleitung));
        }

        /// <summary>
        /// The summary and the detail are the same sentence here, and unlike the vacuum messages
        /// above, no bracketed tag is appended.
        /// </summary>
        public static DitaText AW_VerfuegbarerDruckZuKlein(string verfuegbarerDruck)
        {
            var text = $"La pression géodésique disponible du chemin d'écoulement de {verfuegbarerDruck} ne suffit pas.";
            var detailText = $"La pression géodésique disponible du chemin d'écoulement de {verfuegbarerDruck} ne suffit pas.";

            return new DitaText(text, string.Format(DetailHtmlVorlage, detailText), nameof(AW_VerfuegbarerDruckZuKlein));
        }

        /// <summary>
        /// The detail string is built first but still becomes the HTML body. The summary carries
        /// both values: for example, "2 m" and "3,5 m" give "... recommandation de 2 m (3,5 m)."
        /// The 10° in the detail is fixed text and not a parameter.
        /// </summary>
        public static DitaText AW_ZuLangerVersprungInFallleitung(string maxVersprungInMeter, string versprungInMeter)
        {
            var detailText = $"Veuillez vérifier le type de tronçon. Si les sauts horizontaux sont supérieurs à {maxVersprungInMeter}, la pente entre l'entrée et la sortie du tronçon doit être inférieure à 10°.";
            var text = $"La somme des sauts horizontaux de la ligne de chute dépasse la recommandation de {maxVersprungInMeter} ({versprungInMeter}).";

            return new DitaText(text, string.Format(DetailHtmlVorlage, detailText), nameof(AW_ZuLangerVersprungInFallleitung));
        }

        /// <summary>
        /// The summary and the detail are the same sentence written out twice, with the component
        /// name in single quotes.
        /// </summary>
        public static DitaText BauteilAnschlussPositionenSindIdentisch(string Bauteil)
        {

            var text = $"L'élément de construction '{Bauteil}' ne peut pas être saisi, car les positions de raccordement de l'élément de construction ne se distinguent pas. Cela indique un problème de mise à l'échelle de l'élément de construction.";
            var detailText = $"L'élément de construction '{Bauteil}' ne peut pas être saisi, car les positions de raccordement de l'élément de construction ne se distinguent pas. Cela indique un problème de mise à l'échelle de l'élément de construction.";

            return new DitaText(text, string.Format(DetailHtmlVorlage, detailText), nameof(BauteilAnschlussPositionenSindIdentisch));
        }

        /// <summary>
        /// The attribute name appears only in the summary. The detail is a fixed request to adjust
        /// the settings.
        /// </summary>
        public static DitaText BauteilBeschriftungsAttributNichtBerechenbar(string PropertyName)
        {
            var detailText = $"Veuillez adapter les paramètres d'inscription.";
            var text = $"Le paramètre d'étiquetage contient l'attribut '{PropertyName}' qui n'est pas disponible pour l'élément de construction à étiqueter.";

            return new DitaText(text, string.Format(DetailHtmlVorlage, detailText), nameof(BauteilBeschriftungsAttributNichtBerechenbar));
        }

        /// <summary>
        /// There is no separate detail string, so the summary itself becomes the HTML body. A
        /// period follows fehlerDetails, so an argument that already ends in one produces two.
        /// </summary>
        public static DitaText BauteilDimensionierungNichtMoeglich(string bauteilName, string fehlerDetails)
        {
            var text = $"Un dimensionnement de l'élément de construction '{bauteilName}' n'est pas possible : {fehlerDetails}.";

            return new DitaText(text, string.Format(DetailHtmlVorlage, text), nameof(BauteilDimensionierungNichtMoeglich));
        }

        /// <summary>
        /// The count is a string and is shown exactly as the caller formatted it. For example, "3"
        /// gives "Au total, 3 éléments de construction ...".
        /// </summary>
        public static DitaText BauteileSindNichtMitRohrnetzVerbunden(string Anzahl_Bauteile)
        {
            var detailText = $"Veuillez relier les éléments de construction non raccordés (appareils) au réseau de tuyauterie de manière concluante.";
            var text = $"Au total, {Anzahl_Bauteile} éléments de construction ne sont pas reliés au réseau de tuyauterie.";

            return new DitaText(text, string.Format(DetailHtmlVorlage, detailText), nameof(BauteileSindNichtMitRohrnetzVerbunden));
        }

        /// <summary>
        /// The summary is reused as the detail. The three BauteilFalschAngeschlossen methods share
        /// this pattern and differ only in wording, parameters and nameof key.
        /// </summary>
        public static DitaText BauteilFalschAngeschlossen_AusgangAlsEingang(string Bauteil, string AusgangsAnschluss)
        {
            var text = $"Le composant '{Bauteil}' est mal raccordé : le raccord de sortie '{AusgangsAnschluss}' ne peut pas être une entrée.";

            return new DitaText(text, string.Format(DetailHtmlVorlage, text), nameof(BauteilFalschAngeschlossen_AusgangAlsEingang));
        }

        public static DitaText BauteilFalschAngeschlossen_AusgangZumVerbraucherKannKeinEingangSein(string Bauteil)
        {
            var text = $"Le composant '{Bauteil}' est mal raccordé : La sortie vers l'appareil ne peut pas être une entrée.";

            return new DitaText(text, string.Format(DetailHtmlVorlage, text), nameof(BauteilFalschAngeschlossen_AusgangZumVerbraucherKannKeinEingangSein));
        }

        public static DitaText BauteilFalschAngeschlossen_EingangAlsAusgang(string Bauteil, string EingangsAnschluss)
        {
            var text = $"Le composant '{Bauteil}' est mal raccordé : Le raccordement d'entrée '{EingangsAnschluss}' ne peut pas être une sortie.";

            return new DitaText(text, string.Format(DetailHtmlVorlage, text), nameof(BauteilFalschAngeschlossen_EingangAlsAusgang));
        }

        /// <summary>
        /// The parameter order is count first, then component type. The count opens the sentence:
        /// for example, "2" and "Vanne" give "2 Le(s) composant(s) de type 'Vanne' ...".
        /// </summary>
        public static DitaText BauteilIstFalschHerumEingebaut(string Bauteilanzahl, string Bauteil)
        {
            // The escaped double quotes become literal quotes around Tourner in the HTML body.
            var detailText = $"Veuillez ajuster l'alignement ou utiliser la fonction \"Tourner\" dans le message.";

            var text = $"{Bauteilanzahl} Le(s) composant(s) de type '{Bauteil}' sont installés dans le sens inverse de l'écoulement.";

            return new DitaText(text, string.Format(DetailHtmlVorlage, detailText), nameof(BauteilIstFalschHerumEingebaut));
        }

        /// <summary>
        /// This is the positive counterpart of BauteilIstFalschHerumEingebaut. It has its own key,
        /// formed by the _Success suffix, and its summary doubles as the detail.
        /// </summary>
        public static DitaText BauteilIstFalschHerumEingebaut_Success()
        {
            string text = $"Tous les éléments de construction ont été dessinés en fonction de leur sens d'écoulement.";

            return new DitaText(text, string.Format(DetailHtmlVorlage, text), nameof(BauteilIstFalschHerumEingebaut_Success));
        }

        public static DitaText BauteilIstNichtMitRohrnetzVerbunden(string bauteil)
        {
            // The detail is a fixed instruction, and only the summary names the component.
            var detailText = $"Veuillez relier l'élément de construction au réseau de tuyauterie de manière concluante.";

            var text = $"L'élément de construction '{bauteil}' n'est pas relié au réseau de tuyauterie.";

            return new DitaText(text, string.Format(DetailHtmlVorlage, detailText), nameof(BauteilIstNichtMitRohrnetzVerbunden));
        }

        /// <summary>
        /// The first argument is quoted, while the second is inserted without quotes as the role
        /// the component cannot take.
        /// </summary>
        public static DitaText BauteilKannNichtSoVerwendetWerden(string Bauteiltyp1, string Bauteiltyp2)
        {
            var text = $"Le type d'élément de construction '{Bauteiltyp1}' ne peut pas être utilisé comme {Bauteiltyp2}.";

            return new DitaText(text, string.Format(DetailHtmlVorlage, text), nameof(BauteilKannNichtSoVerwendetWerden));
        }

        public static DitaText BauteilKonnteNichtVonDerBauteilbibliothekErstelltWerden(string Bauteil)
        {
            var text = $"Le composant '{Bauteil}' n'a pas pu être créé par la bibliothèque de composants.";

            return new DitaText(text, string.Format(DetailHtmlVorlage, text), nameof(BauteilKonnteNichtVonDerBauteilbibliothekErstelltWerden));
        }

        /// <summary>
        /// Both texts are fixed. The summary names the problem and the detail describes the remedy.
        /// </summary>
        public static DitaText BauteilKreuzungsPunktWirdNichtUnterstuetzt()
        {
            var detailText = "Veuillez corriger le tracé des conduites afin de réduire le nombre de départs ou de ne pas faire passer de conduite par le point de croisement.";
            var text = "Point de croisement non pris en charge.";

            return new DitaText(text, string.Format(DetailHtmlVorlage, detailText), nameof(BauteilKreuzungsPunktWirdNichtUnterstuetzt));
        }

        /// <summary>
        /// The product name starts the sentence without quotes, and the same sentence serves as the
        /// detail.
        /// </summary>
        public static DitaText BauteilProduktInTeilstreckenNennweiteNichtVerfuegbar(string bauteil)
        {
            var text = $"{bauteil} n'est pas disponible dans la dimension du tronçon. Il a fallu choisir une dimension plus petite.";

            return new DitaText(text, string.Format(DetailHtmlVorlage, text), nameof(BauteilProduktInTeilstreckenNennweiteNichtVerfuegbar));
        }

        /// <summary>
        /// Both arguments appear in parentheses in the summary, and the detail is a fixed
        /// instruction.
        /// </summary>
        public static DitaText BauteilProduktNichtVerfuegbar(string bauteil, string produktfolge)
        {
            var text = $"La séquence de produits définie dans l'élément de construction ({bauteil}) n'est pas disponible dans la configuration actuelle des matériaux ({produktfolge}).";
            var detailText = "Veuillez annuler la fixation ou changer la configuration du matériau.";

            return new DitaText(text, string.Format(DetailHtmlVorlage, detailText), nameof(BauteilProduktNichtVerfuegbar));
        }

        /// <summary>
        /// The three flow values are inserted as given, so the caller must include the units. The
        /// same sentence serves as the detail.
        /// </summary>
        public static DitaText BauteilWirdAusserhalbSeinerKennlinieBetrieben(
            string Bauteil,
            string tatsaechlicher_Volumenstrom,
            string minimaler_Volumenstrom_nach_Kennlinie,
            string maximaler_Volumenstrom_nach_Kennlinie)
        {
            var text = $"L'élément de construction du tronçon '{Bauteil}' est exploité en dehors de sa courbe caractéristique. Débit volumique du tronçon : {tatsaechlicher_Volumenstrom}. Minimum de la courbe caractéristique : {minimaler_Volumenstrom_nach_Kennlinie}. Maximum : {maximaler_Volumenstrom_nach_Kennlinie}.";

            return new DitaText(text, string.Format(DetailHtmlVorlage, text), nameof(BauteilWirdAusserhalbSeinerKennlinieBetrieben));
        }

        /// <summary>
        /// This and the next two mixing-procedure messages take no input and reuse their fixed
        /// summary as the HTML body.
        /// </summary>
        public static DitaText BeimischverfahrenBittePruefenSieDieSchaltung()
        {
            var text = "Procédure de mélange : Veuillez vérifier le circuit. Le circuit de circulation du tronçon de dérivation n'a pas pu être attribué clairement à un circuit de circulation. Éventuellement, le bypass est mal placé ?";

            return new DitaText(text, string.Format(DetailHtmlVorlage, text), nameof(BeimischverfahrenBittePruefenSieDieSchaltung));
        }

        public static DitaText BeimischverfahrenEsIstNurEineEinfacheVerzweigungIn2WegeMoeglich()
        {
            var text = "Procédure de mélange : Il n'est possible de réaliser qu'une simple dérivation en 2 voies. Veuillez placer plusieurs tés l'un derrière l'autre, si c'est ce que vous souhaitez.";

            return new DitaText(text, string.Format(DetailHtmlVorlage, text), nameof(BeimischverfahrenEsIstNurEineEinfacheVerzweigungIn2WegeMoeglich));
        }

        public static DitaText BeimischverfahrenVorlaufTeilstreckeTeiltSichAuf()
        {
            var text = "Procédé de mélange : Le tronçon de départ se divise en deux voies de départ. Vous ne pouvez pas raccorder de dérivation de circulation à cet endroit. Veuillez raccorder le bypass à un autre endroit.";

            return new DitaText(text, string.Format(DetailHtmlVorlage, text), nameof(BeimischverfahrenVorlaufTeilstreckeTeiltSichAuf));
        }

        /// <summary>
        /// Nennweite is appended directly after "DN ", so "50" gives "DN 50", while "DN 50" would
        /// give "DN DN 50".
        /// </summary>
        public static DitaText BeimUebergangZurNaechstenDruckstufeWirdDieRohrverjuengungNichtEingehalten(string Nennweite)
        {
            var text = $"Lors du passage au niveau de pression suivant, le rétrécissement constant du tube n'est pas respecté. Continuer avec tube en DN {Nennweite}.";

            return new DitaText(text, string.Format(DetailHtmlVorlage, text), nameof(BeimUebergangZurNaechstenDruckstufeWirdDieRohrverjuengungNichtEingehalten));
        }

        /// <summary>
        /// Same structure as BauteilBeschriftungsAttributNichtBerechenbar, but with wording for any
        /// labelled object and with its own key.
        /// </summary>
        public static DitaText BeschriftungsAttributNichtBerechenbar(string PropertyName)
        {
            var detailText = $"Veuillez adapter les paramètres d'étiquetage.";
            var text = $"Le paramétrage de l'étiquetage contient l'attribut '{PropertyName}', qui n'est pas disponible pour l'objet à étiqueter.";

            return new DitaText(text, string.Format(DetailHtmlVorlage, detailText), nameof(BeschriftungsAttributNichtBerechenbar));
        }

        public static DitaText BeschriftungsVorlageKannNichtGeladenWerden(string Beschriftungsvorlage, string Fehlermeldung)
        {
            // The error message ends the sentence as passed, with no period added.
            var text = $"Le modèle d'inscription '{Beschriftungsvorlage}' ne peut pas être chargé : {Fehlermeldung}";

            // Only this method HTML-encodes the text before inserting it. As a result, characters
            // such as <, > or & in the template name or error message appear literally on the page
            // instead of being read as markup. The plain summary passed as the first argument
            // stays unencoded.
            return new DitaText(text, string.Format(DetailHtmlVorlage, System.Net.WebUtility.HtmlEncode(text)), nameof(BeschriftungsVorlageKannNichtGeladenWerden));
        }
    }
}
