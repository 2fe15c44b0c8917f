/*
 * Builds French user messages for pipe-network and cooling-circuit checks as DitaText values. Each
 * factory method returns a new DitaText made of three parts: a plain-text sentence, an HTML page
 * built by placing a paragraph into one shared template, and the method's own name as an
 * identifier. Caller values arrive as strings and go into the text unchanged, so the caller is
 * responsible for any number formatting or unit. The only state shared is the constant template,
 * so the methods can be called in any order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// A complete HTML page with a single format slot, {0}, inside the task-body paragraph. The
        /// CSS braces are doubled because the string is used as a composite format string:
        /// string.Format turns {{ and }} into single braces, and a single brace there would make
        /// Format throw a FormatException. Adding another placeholder would require an extra
        /// argument in every call below.
        /// </summary>
        private const string HtmlBodyTemplatePart13 = "\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>";

        /// <summary>
        /// Reports a node ID that is already present in a network; both values appear in the plain
        /// text and in the HTML paragraph.
        /// </summary>
        public static DitaText Internal_EinAndererKnotenBefindetSichBereitsImNetzwerk(string Knoten, string Netzwerk)
        {
            // The constructor receives the plain text, the HTML and the key in that order. The
            // interpolated message is passed to string.Format as an argument, not as the format
            // string, so braces inside Knoten or Netzwerk are copied literally instead of being
            // parsed. A null argument interpolates as an empty string.
            return new DitaText(
              $"Un autre nœud avec l'ID {Knoten} se trouve déjà dans le réseau {Netzwerk}.",
              string.Format(HtmlBodyTemplatePart13, $"Un autre nœud avec l'ID {Knoten} se trouve déjà dans le réseau {Netzwerk}."),
              nameof(Internal_EinAndererKnotenBefindetSichBereitsImNetzwerk)
              );
        }
        /// <summary>
        /// Unlike most methods here, the HTML part does not repeat the plain sentence. The sentence
        /// says the room configuration cannot be loaded, while the page asks the user to enable the
        /// preview of the room-based drawing tool and check the configuration.
        /// </summary>
        public static DitaText InvalidRoomConfiguration()
        {
            return new DitaText(
              $"La configuration définie pour la pièce pour le dessin basé sur la pièce ne peut pas être chargée.",
              string.Format(HtmlBodyTemplatePart13, $"Veuillez activer l'aperçu de l'outil 'Dessin basé sur la pièce' et vérifier la configuration définie pour la pièce."),
              nameof(InvalidRoomConfiguration)
              );
        }
        /// <summary>
        /// The plain text and the HTML carry the same fixed sentence. The key from nameof equals
        /// the method name, so renaming the method also changes the identifier the DitaText
        /// carries.
        /// </summary>
        public static DitaText JederFliesswegMussGenauEinEndbauteilEnthalten()
        {
            return new DitaText(
              $"Chaque voie d'écoulement doit aboutir à un appareil.",
              string.Format(HtmlBodyTemplatePart13, $"Chaque voie d'écoulement doit aboutir à un appareil."),
              nameof(JederFliesswegMussGenauEinEndbauteilEnthalten)
              );
        }
        public static DitaText JederFliesswegMussGenauEinStartbauteilEnthalten()
        {
            return new DitaText(
              $"Chaque chemin d'écoulement doit contenir exactement un élément de départ.",
              string.Format(HtmlBodyTemplatePart13, $"Chaque chemin d'écoulement doit contenir exactement un élément de départ."),
              nameof(JederFliesswegMussGenauEinStartbauteilEnthalten)
              );
        }
        public static DitaText KaelteFliesswegEnthaeltKeinenKaelteerzeuger()
        {
            return new DitaText(
              $"Le chemin d'écoulement ne contient pas de générateur de froid.",
              string.Format(HtmlBodyTemplatePart13, $"Le chemin d'écoulement ne contient pas de générateur de froid."),
              nameof(KaelteFliesswegEnthaeltKeinenKaelteerzeuger)
              );
        }
        /// <summary>
        /// Anzahl is used only in the plain sentence about generators in series. The HTML paragraph
        /// is a fixed hint to check that the flow direction toward the consumers is unambiguous, so
        /// it reads the same whatever count is passed.
        /// </summary>
        public static DitaText KaelteFliesswegEnthaeltZuVieleKaelteerzeuger(string Anzahl)
        {
            return new DitaText(
              $"Un chemin d'écoulement avec {Anzahl} générateurs en série n'est pas supporté.",
              string.Format(HtmlBodyTemplatePart13, "Veuillez vérifier que le sens d'écoulement vers les appareils est toujours clairement déterminé."),
              nameof(KaelteFliesswegEnthaeltZuVieleKaelteerzeuger)
              );
        }
        /// <summary>
        /// Both temperatures are inserted as given, the mixer setpoint first and the inlet
        /// temperature second. The text adds no unit, so a value such as "6 °C" must arrive already
        /// formatted in the argument strings.
        /// </summary>
        public static DitaText KaelteMischerVorlaufTemperaturZuKlein(string mischerTemperatur, string vorlaufTemperatur)
        {
            return new DitaText(
              $"La température de départ fixée {mischerTemperatur} du mélangeur est inférieure à la température {vorlaufTemperatur} à l'entrée du mélangeur.",
              string.Format(HtmlBodyTemplatePart13, $"La température de départ fixée {mischerTemperatur} du mélangeur est inférieure à la température {vorlaufTemperatur} à l'entrée du mélangeur."),
              nameof(KaelteMischerVorlaufTemperaturZuKlein)
              );
        }
        /// <summary>
        /// A percent sign follows the placeholder, so the caller passes the bare number. With "75"
        /// the sentence says the generator covers 75% of the maximum demand; passing "75%" would
        /// produce "75%%".
        /// </summary>
        public static DitaText KaelteQAbgabeKaelteErzeugerAnteilBedarf(string anteilInProzent)
        {
            return new DitaText(
              $"Le générateur de froid couvre {anteilInProzent}% des besoins maximaux.",
              string.Format(HtmlBodyTemplatePart13, $"Le générateur de froid couvre {anteilInProzent}% des besoins maximaux."),
              nameof(KaelteQAbgabeKaelteErzeugerAnteilBedarf)
              );
        }
        /// <summary>
        /// The HTML page says more than the plain sentence: it adds that the pipe network is then
        /// sized only from the summed output of the consumers.
        /// </summary>
        public static DitaText KaelteQAbgabeKaelteErzeugerNichtAngegeben()
        {
            return new DitaText(
              $"Aucune puissance de sortie n'a encore été saisie sur le générateur de froid.",
              string.Format(HtmlBodyTemplatePart13, $"La puissance de sortie du générateur de froid n'a pas été indiquée. Le dimensionnement du réseau de tuyauterie se fait exclusivement à partir de la puissance additionnée des appareils."),
              nameof(KaelteQAbgabeKaelteErzeugerNichtAngegeben)
              );
        }
        /// <summary>
        /// The generator output comes first and the output of the largest consumer second, each in
        /// parentheses. Despite the parameter names, no kW suffix is added here.
        /// </summary>
        public static DitaText KaelteQAbgabeKaelteErzeugerZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            return new DitaText(
              $"La puissance du générateur de froid ({erzeugerLeistungInkW}) ne suffit pas à alimenter le plus gros appareil ({verbraucherLeistungInkW}).",
              string.Format(HtmlBodyTemplatePart13, $"La puissance du générateur de froid ({erzeugerLeistungInkW}) ne suffit pas à alimenter le plus gros appareil ({verbraucherLeistungInkW})."),
              nameof(KaelteQAbgabeKaelteErzeugerZuKlein)
              );
        }
        /// <summary>
        /// The two temperatures fill the supply/return pair in the plain text only; for example,
        /// "7" and "12" give "7/12". The HTML paragraph is a fixed statement, kept with its leading
        /// and trailing spaces as written, that supply must stay below return in the cooling
        /// network.
        /// </summary>
        public static DitaText KaelteRuecklaufTemperaturKleinerVorlauftemperatur(string vorlauftemperatur, string rücklauftemperatur)
        {
            return new DitaText(
              $"Vérifiez la plausibilité des données de température (température du système {vorlauftemperatur}/{rücklauftemperatur}).",
              string.Format(HtmlBodyTemplatePart13, "  Les températures de départ doivent toujours être inférieures à la température de retour dans le réseau de froid.   "),
              nameof(KaelteRuecklaufTemperaturKleinerVorlauftemperatur)
              );
        }
        /// <summary>
        /// The plain sentence states the rule that a chilled-water cooler must not sit in a ring.
        /// The HTML gives only the follow-up instruction to change the installation.
        /// </summary>
        public static DitaText KaltwasserKuehlerInRingWirdNichtUnterstuetzt()
        {
            return new DitaText(
              $"Un Refroidisseur d'eau froide ne doit pas être intégré dans un anneau.",
              string.Format(HtmlBodyTemplatePart13, $"Veuillez modifier la situation de montage en conséquence."),
              nameof(KaltwasserKuehlerInRingWirdNichtUnterstuetzt)
              );
        }
        /// <summary>
        /// The incoming pipe comes first and the outgoing pipe second; both are wrapped in single
        /// quotes inside the sentence.
        /// </summary>
        public static DitaText KeinAdapterFuerVerbindungMitNachfolgenderTeilstrecke(string Eingehendes_Rohr, string Abgehendes_Rohr)
        {
            return new DitaText(
              $"Pas d'adaptateur de '{Eingehendes_Rohr}' à '{Abgehendes_Rohr}' pour la liaison avec le tronçon suivant.",
              string.Format(HtmlBodyTemplatePart13, $"Pas d'adaptateur de '{Eingehendes_Rohr}' à '{Abgehendes_Rohr}' pour la liaison avec le tronçon suivant."),
              nameof(KeinAdapterFuerVerbindungMitNachfolgenderTeilstrecke)
              );
        }
        /// <summary>
        /// The block name and the determined component ID appear together, the second inside square
        /// brackets.
        /// </summary>
        public static DitaText KeinBauteilFuerBlocknameGefunden(string blockname, string bauteilid)
        {
            return new DitaText(
              $"Aucun élément de construction n'a été trouvé pour le nom de bloc : {blockname} [nom de bloc déterminé : {bauteilid}].",
              string.Format(HtmlBodyTemplatePart13, $"Aucun élément de construction n'a été trouvé pour le nom de bloc : {blockname} [nom de bloc déterminé : {bauteilid}]."),
              nameof(KeinBauteilFuerBlocknameGefunden)
              );
        }
        public static DitaText KeinBauteilInSymbolbibliothek(string bauteil)
        {
            return new DitaText(
              $"L'élément de dessin '{bauteil}' n'est pas disponible dans la bibliothèque de symboles actuelle.",
              string.Format(HtmlBodyTemplatePart13, $"L'élément de dessin '{bauteil}' n'est pas disponible dans la bibliothèque de symboles actuelle."),
              nameof(KeinBauteilInSymbolbibliothek)
              );
        }
        /// <summary>
        /// Symbol and Handle both appear in the sentence, which gives the user what is needed to
        /// locate the component.
        /// </summary>
        public static DitaText KeineAnschlussbelegungFuerBauteil(string Symbol, string Handle)
        {
            return new DitaText(
              $"Pour l'élément de construction {Symbol} avec le handle {Handle}, aucune affectation de raccordement n'est enregistrée.",
              string.Format(HtmlBodyTemplatePart13, $"Pour l'élément de construction {Symbol} avec le handle {Handle}, aucune affectation de raccordement n'est enregistrée."),
              nameof(KeineAnschlussbelegungFuerBauteil)
              );
        }
        /// <summary>
        /// TgaNummer is inserted without quotes at the end of the sentence, in both the plain and
        /// the HTML form.
        /// </summary>
        public static DitaText KeineArmaturendatenFuerTgaNummerGefunden(string TgaNummer)
        {
            return new DitaText(
              $"Aucune donnée de robinetterie n'a été trouvée pour le numéro TGA {TgaNummer}.",
              string.Format(HtmlBodyTemplatePart13, $"Aucune donnée de robinetterie n'a été trouvée pour le numéro TGA {TgaNummer}."),
              nameof(KeineArmaturendatenFuerTgaNummerGefunden)
              );
        }
        /// <summary>
        /// The plain text puts the unedited count before the total; for example, "3" and "12" give
        /// "3 de 12". The HTML carries only a fixed request to edit the flow-path sections and
        /// contains neither number.
        /// </summary>
        public static DitaText KeineFestgelegteTeilstreckenLaenge(string uneditedTsAnzahl, string allTsAnzahl)
        {
            return new DitaText(
              $"Dans le réseau de tuyauterie, {uneditedTsAnzahl} de {allTsAnzahl} n'ont pas été traités. Les conduites de distribution n'ont pas encore été éditées.",
              string.Format(HtmlBodyTemplatePart13, "Veuillez éditer les tronçons des voies d'écoulement."),
              nameof(KeineFestgelegteTeilstreckenLaenge)
              );
        }
        /// <summary>
        /// Four values go in. Typ, HerstellerId and Artikelnummer are quoted, while Details is
        /// appended after "Détails :" without quotes.
        /// </summary>
        public static DitaText KeinEindeutigesProduktFuerHerstellerIdUndArtikelnummerGefunden(string Typ, string HerstellerId, string Artikelnummer, string Details)
        {
            return new DitaText(
              $"Aucun produit unique du type '{Typ}' n'a pu être trouvé avec le fabricantId '{HerstellerId}' et le numéro d'article '{Artikelnummer}'. Détails : {Details}",
              string.Format(HtmlBodyTemplatePart13, $"Aucun produit unique du type '{Typ}' n'a pu être trouvé avec le fabricantId '{HerstellerId}' et le numéro d'article '{Artikelnummer}'. Détails : {Details}"),
              nameof(KeinEindeutigesProduktFuerHerstellerIdUndArtikelnummerGefunden)
              );
        }
        public static DitaText KeineKennlinieFuerThermischesVentil(string Bauteil)
        {
            return new DitaText(
              $"Aucune courbe caractéristique n'est enregistrée pour {Bauteil}.",
              string.Format(HtmlBodyTemplatePart13, $"Aucune courbe caractéristique n'est enregistrée pour {Bauteil}."),
              nameof(KeineKennlinieFuerThermischesVentil)
              );
        }
        /// <summary>
        /// The pressure loss comes first, then the volume flow, each inserted with no unit added.
        /// </summary>
        public static DitaText KeinenVolumenstromReglerMitSollDruckVerlustGefunden(string Druckverlust, string Volumenstrom)
        {
            return new DitaText(
              $"Aucun régulateur de débit n'a été trouvé pour une perte de pression de {Druckverlust} à {Volumenstrom}.",
              string.Format(HtmlBodyTemplatePart13, $"Aucun régulateur de débit n'a été trouvé pour une perte de pression de {Druckverlust} à {Volumenstrom}."),
              nameof(KeinenVolumenstromReglerMitSollDruckVerlustGefunden)
              );
        }
        public static DitaText KeinenVolumenstromReglerMitTeilstreckenvolumenstromGefunden(string Bauteil, string Volumenstrom)
        {
            return new DitaText(
              $"Pour l'élément de construction : '{Bauteil}', aucun produit n'a pu être trouvé avec le débit volumétrique requis de {Volumenstrom}.",
              string.Format(HtmlBodyTemplatePart13, $"Pour l'élément de construction : '{Bauteil}', aucun produit n'a pu être trouvé avec le débit volumétrique requis de {Volumenstrom}."),
              nameof(KeinenVolumenstromReglerMitTeilstreckenvolumenstromGefunden)
              );
        }
        /// <summary>
        /// Anschluss1 is the connection joined from and Anschluss2 the connection joined to;
        /// neither value is quoted.
        /// </summary>
        public static DitaText KeinePassendeAdapterKombinationGefunden(string Anschluss1, string Anschluss2)
        {
            return new DitaText(
              $"Aucune combinaison d'adaptateurs appropriée n'a été trouvée pour relier le raccord {Anschluss1} au raccord {Anschluss2}.",
              string.Format(HtmlBodyTemplatePart13, $"Aucune combinaison d'adaptateurs appropriée n'a été trouvée pour relier le raccord {Anschluss1} au raccord {Anschluss2}."),
              nameof(KeinePassendeAdapterKombinationGefunden)
              );
        }
        /// <summary>
        /// The cause is appended in parentheses at the end of the sentence, in both
        /// representations.
        /// </summary>
        public static DitaText KeinePassendeArmaturInNennweiteGefunden(string Bauteiltyp, string Nennweite, string Ursache)
        {
            return new DitaText(
              $"Pas de '{Bauteiltyp}' approprié Robinetterie trouvée en DN {Nennweite}. (Cause : {Ursache})",
              string.Format(HtmlBodyTemplatePart13, $"Pas de '{Bauteiltyp}' approprié Robinetterie trouvée en DN {Nennweite}. (Cause : {Ursache})"),
              nameof(KeinePassendeArmaturInNennweiteGefunden)
              );
        }
        public static DitaText KeinePassendeKupplungGefunden(string Rohranschluss)
        {
            return new DitaText(
              $"Pas trouvé de raccord adéquat pour relier deux tuyaux avec le raccord {Rohranschluss}.",
              string.Format(HtmlBodyTemplatePart13, $"Pas trouvé de raccord adéquat pour relier deux tuyaux avec le raccord {Rohranschluss}."),
              nameof(KeinePassendeKupplungGefunden)
              );
        }
        /// <summary>
        /// The message tells the user the calculation continues with a zeta value of 0; this method
        /// only builds that text.
        /// </summary>
        public static DitaText KeinePassendenMuffenGefunden(string Nennweite)
        {
            return new DitaText(
              $"Aucun manchon/embout correspondant en DN {Nennweite} n'a été trouvé dans les données du produit. Le calcul se poursuit avec une valeur zêta de 0.",
              string.Format(HtmlBodyTemplatePart13, $"Aucun manchon/embout correspondant en DN {Nennweite} n'a été trouvé dans les données du produit. Le calcul se poursuit avec une valeur zêta de 0."),
              nameof(KeinePassendenMuffenGefunden)
              );
        }
        /// <summary>
        /// Ursache goes into the trailing parentheses, after the request to check the options.
        /// </summary>
        public static DitaText KeineRohrfolgeHinterlegt(string Ursache)
        {
            return new DitaText(
              $"Aucune séquence de tuyaux n'est enregistrée pour le tronçon. Veuillez vérifier les options. (Cause : {Ursache})",
              string.Format(HtmlBodyTemplatePart13, $"Aucune séquence de tuyaux n'est enregistrée pour le tronçon. Veuillez vérifier les options. (Cause : {Ursache})"),
              nameof(KeineRohrfolgeHinterlegt)
              );
        }
        /// <summary>
        /// The power value appears only in the plain text. The HTML advises a full KTS calculation
        /// and contains no value.
        /// </summary>
        public static DitaText KeineThermoboxGefunden(string leistungInkW)
        {
            return new DitaText(
              $"Le dimensionnement rapide n'a pas permis de trouver une station d'eau fraîche KTS ayant une puissance de {leistungInkW}.",
              string.Format(HtmlBodyTemplatePart13, "Veuillez effectuer un calcul KTS complet pour choisir une station d'eau douce KTS appropriée."),
              nameof(KeineThermoboxGefunden)
              );
        }
        /// <summary>
        /// This method takes no parameters. Instead of repeating the sentence, the HTML asks the
        /// user to check the product sequence of the pipes and the diagram for fixed nominal
        /// diameters.
        /// </summary>
        public static DitaText KeinGemeinsamesFallLeitungsRohr()
        {
            return new DitaText(
              $"Aucun tube n'est disponible pour tous les tronçons de la ligne de chute.",
              string.Format(HtmlBodyTemplatePart13, $"Veuillez vérifier la séquence de produits des tuyaux et le schéma pour les diamètres nominaux fixés."),
              nameof(KeinGemeinsamesFallLeitungsRohr)
              );
        }
    }
}
