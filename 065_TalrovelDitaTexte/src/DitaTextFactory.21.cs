/*
 * Builds French user messages for drawing, zeta-value, circulation, pressure and component-count
 * findings as DitaText objects. Every factory method passes the same three arguments in the same
 * order: a plain one-line text with caller values interpolated, a longer text run through
 * getXhtmlText, and the method's own name from nameof as the third argument. getXhtmlText is the
 * one shared helper: it places the long text into the DitaText.DescriptionFormat template, so all
 * long texts here get the same surrounding format. The methods keep no state, so they can be
 * called in any order and any number of times.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte;
public static partial class DitaTextFactory {
    /// <summary>
    /// Only the short text carries the path; the long text is fixed. A null path is interpolated as
    /// an empty string, so it yields "Le dessin  n'a pas pu être lu." with two spaces. The $ on the
    /// long text has no placeholders, so that text is a constant.
    /// </summary>
    public static DitaText XREF_ExterneReferenzUngueltig(string xRefFilePath) {
        return new DitaText(
            $"Le dessin {xRefFilePath} n'a pas pu être lu.",
            getXhtmlText($"Vérifier la référence non valide."),
            nameof(XREF_ExterneReferenzUngueltig));
    }
    /// <summary>
    /// Short and long texts are the same literal. The third argument comes from nameof, so renaming
    /// this method also changes that value.
    /// </summary>
    public static DitaText ZeichnungKonnteNichtErfasstWerden() {
        return new DitaText(
            "Le dessin n'a pas pu être saisi.",
            getXhtmlText("Le dessin n'a pas pu être saisi."),
            nameof(ZeichnungKonnteNichtErfasstWerden));
    }
    /// <summary>
    /// The long text is the same as in ZeichnungskonvertierungSymbolAusgetauscht. Only the third
    /// argument and the interpolated short text tell the two apart.
    /// </summary>
    public static DitaText ZeichnungskonvertierungSymbolAktualisiert(string symbolId) {
        return new DitaText(
            $"Le symbole '{symbolId}' a été mis à jour.",
            getXhtmlText("Le cas échéant, les raccords doivent être reconnectés."),
            nameof(ZeichnungskonvertierungSymbolAktualisiert));
    }
    /// <summary>
    /// Both ids are inserted unchanged between single quotes. For example, "A" and "B" give "Le
    /// symbole 'A' a été remplacé par le symbole 'B'."
    /// </summary>
    public static DitaText ZeichnungskonvertierungSymbolAusgetauscht(string oldSymbolId, string newSymbolId) {
        return new DitaText(
            $"Le symbole '{oldSymbolId}' a été remplacé par le symbole '{newSymbolId}'.",
            getXhtmlText($"Le cas échéant, les raccords doivent être reconnectés."),
            nameof(ZeichnungskonvertierungSymbolAusgetauscht));
    }
    /// <summary>
    /// The two connection situations are joined with a slash. For example, "1" and "2" with
    /// component "T" give "Les valeurs zêta 1/2 de 'T' ...". The short and long texts are
    /// identical.
    /// </summary>
    public static DitaText ZetawerteVonBauteilKoennenNichtErmitteltWerden(string Anschlusssituation1, string Anschlusssituation2, string Bauteil) {
        return new DitaText(
            $"Les valeurs zêta {Anschlusssituation1}/{Anschlusssituation2} de '{Bauteil}' ne peuvent pas être déterminées.",
            getXhtmlText($"Les valeurs zêta {Anschlusssituation1}/{Anschlusssituation2} de '{Bauteil}' ne peuvent pas être déterminées."),
            nameof(ZetawerteVonBauteilKoennenNichtErmitteltWerden));
    }
    /// <summary>
    /// The message reports a fallback zeta value of 0 to the user. Nothing in this method sets or
    /// computes that value.
    /// </summary>
    public static DitaText ZetawertFuerDasInlinerFormstueckNichtVerfuegbar() {
        return new DitaText(
            $"La valeur zêta pour la pièce moulée Inliner n'est pas disponible. Le calcul se poursuit avec une valeur zêta de 0.",
            getXhtmlText("La valeur zêta pour la pièce moulée Inliner n'est pas disponible. Le calcul se poursuit avec une valeur zêta de 0."),
            nameof(ZetawertFuerDasInlinerFormstueckNichtVerfuegbar));
    }
    /// <summary>
    /// The nominal size goes right after the literal "DN ", so the caller passes only the number.
    /// For example, "50" renders as "DN 50".
    /// </summary>
    public static DitaText ZetawertFuerMuffenIstNichtAngegeben(string Nennweite) {
        return new DitaText(
            $"La valeur zêta pour les manchons/embouts en DN {Nennweite} n'est pas indiquée dans le jeu de données VDI. Le calcul est poursuivi avec une valeur zêta de 0.",
            getXhtmlText($"La valeur zêta pour les manchons/embouts en DN {Nennweite} n'est pas indiquée dans le jeu de données VDI. Le calcul est poursuivi avec une valeur zêta de 0."),
            nameof(ZetawertFuerMuffenIstNichtAngegeben));
    }
    /// <summary>
    /// The \' escapes in the short text are ordinary apostrophes in C#, so the short text matches
    /// the long text, which uses plain quotes.
    /// </summary>
    public static DitaText ZetawertKannNichtErmitteltWerden(string Adapter, string Eingehendes_Rohr, string Abgehendes_Rohr) {
        return new DitaText(
            $"Impossible de déterminer la valeur zêta de l'adaptateur \'{Adapter}\' pour relier \'{Eingehendes_Rohr}\' à \'{Abgehendes_Rohr}\' du tronçon qui suit immédiatement.",
            getXhtmlText($"Impossible de déterminer la valeur zêta de l'adaptateur '{Adapter}' pour relier '{Eingehendes_Rohr}' à '{Abgehendes_Rohr}' du tronçon qui suit immédiatement."),
            nameof(ZetawertKannNichtErmitteltWerden));
    }
    /// <summary>
    /// Both names are quoted and inserted unchanged. The short and long texts are identical.
    /// </summary>
    public static DitaText ZetawertVonAdapterKannFuerBauteilNichtErmitteltWerden(string Adapter, string Verzweigungsbauteil) {
        return new DitaText(
            $"Impossible de déterminer la valeur zêta de l'adaptateur '{Adapter}' pour l'élément de construction '{Verzweigungsbauteil}'.",
            getXhtmlText($"Impossible de déterminer la valeur zêta de l'adaptateur '{Adapter}' pour l'élément de construction '{Verzweigungsbauteil}'."),
            nameof(ZetawertVonAdapterKannFuerBauteilNichtErmitteltWerden));
    }
    /// <summary>
    /// As in ZetawertKannNichtErmitteltWerden, \' and ' produce the same character, so both texts
    /// match. The connection situation is inserted without quotes, right after "zéta".
    /// </summary>
    public static DitaText ZetawertVonBauteilKannNichtErmitteltWerden(string Anschlusssituation, string Bauteil) {
        return new DitaText(
            $"Impossible de déterminer la valeur zéta {Anschlusssituation} de \'{Bauteil}\'.",
            getXhtmlText($"Impossible de déterminer la valeur zéta {Anschlusssituation} de '{Bauteil}'."),
            nameof(ZetawertVonBauteilKannNichtErmitteltWerden));
    }
    /// <summary>
    /// Unlike most methods here, the short and long texts differ: the short one names the finding,
    /// and the long one says what to check.
    /// </summary>
    public static DitaText ZirkulationsSystemUeberfluessig() {
        return new DitaText(
            "Système de circulation superflu : veuillez vérifier les températures ambiantes et les longueurs des tronçons.",
            getXhtmlText("Veuillez vérifier les tronçons concernés et leurs températures ambiantes. Dans certains cas, il est possible de se passer du système de circulation."),
            nameof(ZirkulationsSystemUeberfluessig));
    }
    /// <summary>
    /// The short text is the same as in ZirkulationszweigOhneVolumenstromPwhc. Only the long text
    /// (cold water, ambient temperature above the flow temperature) and the third argument
    /// distinguish the two.
    /// </summary>
    public static DitaText ZirkulationszweigOhneVolumenstromPwcc() {
        return new DitaText(
            "Une branche de circulation sans débit volumique de circulation n'est pas autorisée.",
            getXhtmlText("Veuillez vous assurer qu'au moins un tronçon de la branche de circulation a une longueur supérieure à 0. En outre, la température ambiante moyenne des tronçons partiels d'eau froide en circulation doit être supérieure à la température de départ."),
            nameof(ZirkulationszweigOhneVolumenstromPwcc));
    }
    /// <summary>
    /// This is the hot-water counterpart. The long text requires the mean ambient temperature to be
    /// below the flow temperature, where the Pwcc variant requires it to be above.
    /// </summary>
    public static DitaText ZirkulationszweigOhneVolumenstromPwhc() {
        return new DitaText(
            "Une branche de circulation sans débit volumique de circulation n'est pas autorisée.",
            getXhtmlText("Veuillez vous assurer qu'au moins un tronçon de la branche de circulation a une longueur supérieure à 0. En outre, la température ambiante moyenne des tronçons partiels d'eau chaude en circulation doit être inférieure à la température de départ."),
            nameof(ZirkulationszweigOhneVolumenstromPwhc));
    }
    /// <summary>
    /// nameof keeps the ü from the method name, so the third argument contains a non-ASCII
    /// character.
    /// </summary>
    public static DitaText ZonenregulierVentilFolgtKeineRücklaufverschraubung() {
        return new DitaText(
            "Les radiateurs en aval d'une vanne de régulation de zone doivent être raccordés avec un raccord de retour.",
            getXhtmlText("Les radiateurs en aval d'une vanne de régulation de zone doivent être raccordés avec un raccord de retour."),
            nameof(ZonenregulierVentilFolgtKeineRücklaufverschraubung));
    }
    /// <summary>
    /// The message takes no parameters, and the short and long texts are the same literal.
    /// </summary>
    public static DitaText ZonenregulierVentilFolgtThermostatventil() {
        return new DitaText(
            "Vanne thermostatique non autorisée après la vanne de régulation de zone.",
            getXhtmlText("Vanne thermostatique non autorisée après la vanne de régulation de zone."),
            nameof(ZonenregulierVentilFolgtThermostatventil));
    }
    /// <summary>
    /// The missing pressure is inserted as a preformatted string, so any unit must already be part
    /// of the caller's value.
    /// </summary>
    public static DitaText ZuGeringerDruckInTeilstrecke(string Druckdifferenz) {
        return new DitaText(
            $"Pression insuffisante dans le tronçon : il manque {Druckdifferenz}. A cela s'ajoute, le cas échéant, la perte de pression des tronçons suivants.",
            getXhtmlText($"Pression insuffisante dans le tronçon : il manque {Druckdifferenz}. A cela s'ajoute, le cas échéant, la perte de pression des tronçons suivants."),
            nameof(ZuGeringerDruckInTeilstrecke));
    }
    /// <summary>
    /// The long text is built by concatenating literal pieces. It holds a &lt;ul&gt; list with \r\n
    /// line breaks, and the leading and inner runs of spaces are kept as written.
    /// mindestWertDruckGefaelle appears twice: in the short text as given, and in the long text
    /// followed by the literal " hPa/m". For example, "1.5" renders there as "à 1.5 hPa/m".
    /// </summary>
    public static DitaText ZuGeringerDruckInTwZirkulationsFliessweg(string mittleresDruckGefaelle, string medium, string Fliessweg, string mindestWertDruckGefaelle) {
        return new DitaText(
                $"La chute de pression moyenne de {mittleresDruckGefaelle} définie dans les options sous 'Circulation/{medium}' ne peut pas être respectée dans le chemin d'écoulement {Fliessweg}. Valeur minimale : {mindestWertDruckGefaelle}.",
                getXhtmlText($"     Veuillez vérifier : <ul>\r\n" +
                    "  <li>si des diamètres nominaux ont été définis dans la circulation.</li>\r\n" +
                    $"  <li>si une augmentation de la valeur de la chute de pression moyenne à {mindestWertDruckGefaelle} hPa/m est envisageable.         Veuillez noter que cette mesure augmenterait la pression de la pompe en conséquence.</li>\r\n" +
                    "  <li>si une augmentation de la valeur de la Vitesse d'écoulement maximale dans la circulation est envisageable.</li>\r\n" +
                    "</ul>"),
                nameof(ZuGeringerDruckInTwZirkulationsFliessweg));
    }
    /// <summary>
    /// Only the short text takes the three parameters. The long list is a non-interpolated
    /// concatenation of constant lines, so every call gets the same checklist of seven items.
    /// </summary>
    public static DitaText ZuGeringerFliesswegDruckEntnahmeFliessweg(string MinimalerFliessDruck, string Fliessweg, string FehlenderDruck) {
        return new DitaText(
            $"La pression d'écoulement minimale de {MinimalerFliessDruck} n'est pas atteinte dans le chemin d'écoulement {Fliessweg}. Il manque {FehlenderDruck}.",
            getXhtmlText("     Veuillez vérifier : <ul>\r\n" +
                "  <li>les pertes de charge dans le chemin d'écoulement</li>\r\n" +
                "  <li>la pression d'alimentation minimale pmin(V)</li>\r\n" +
                "  <li>la longueur du chemin d'écoulement (le cas échéant, adapter les longueurs des tronçons à la réalité)</li>\r\n" +
                "  <li>la géométrie du réseau de tuyaux (privilégier l'alimentation centrale dans la structure du réseau de tuyaux)</li>\r\n" +
                "  <li>l'exigence de pression d'écoulement minimale au niveau des robinets de prélèvement hydrauliquement défavorables</li>\r\n" +
                "  <li>les réglages des pertes de charge maximales pour les appareils dans les options de conception</li>\r\n" +
                "  <li>si une installation de surpression (DEA) est nécessaire</li>\r\n" +
                "</ul>"),
            nameof(ZuGeringerFliesswegDruckEntnahmeFliessweg));
    }
    /// <summary>
    /// Both speeds are inserted as strings, so the caller does any unit formatting. The short and
    /// long texts are identical.
    /// </summary>
    public static DitaText ZuGrosseFliessGeschwInVerteiler(string fließGeschwindigkeitProdukt, string maxFließGeschwindigkeit) {
        return new DitaText(
            $"La Vitesse d'écoulement {fließGeschwindigkeitProdukt} dans le Distributeur est supérieure à la Vitesse d'écoulement maximale autorisée {maxFließGeschwindigkeit}.",
            getXhtmlText($"La Vitesse d'écoulement {fließGeschwindigkeitProdukt} dans le Distributeur est supérieure à la Vitesse d'écoulement maximale autorisée {maxFließGeschwindigkeit}."),
            nameof(ZuGrosseFliessGeschwInVerteiler));
    }
    /// <summary>
    /// The size is inserted after "DN ", so the caller passes only the number.
    /// </summary>
    public static DitaText ZuKleineNennweiteFuerHydrantenLeitung(string hydrantenTyp, string gewuenschteNennweite) {
        return new DitaText(
            $"Diamètre nominal trop petit. Pour la conduite d'hydrante {hydrantenTyp}, un tuyau d'au moins DN {gewuenschteNennweite} est nécessaire.",
            getXhtmlText($"Diamètre nominal trop petit. Pour la conduite d'hydrante {hydrantenTyp}, un tuyau d'au moins DN {gewuenschteNennweite} est nécessaire."),
            nameof(ZuKleineNennweiteFuerHydrantenLeitung));
    }
    /// <summary>
    /// The maximum and current lengths are interpolated in that order, each as the caller's string,
    /// units included.
    /// </summary>
    public static DitaText ZuleitungSicherheitsVentilZuLang(string maximaleLaenge, string aktuelleLaenge) {
        return new DitaText(
            $"La conduite reliant le générateur de chaleur à la soupape de sûreté doit avoir une longueur maximale de {maximaleLaenge}. Longueur actuelle : {aktuelleLaenge}.",
            getXhtmlText($"La conduite reliant le générateur de chaleur à la soupape de sûreté doit avoir une longueur maximale de {maximaleLaenge}. Longueur actuelle : {aktuelleLaenge}."),
            nameof(ZuleitungSicherheitsVentilZuLang));
    }
    /// <summary>
    /// The message takes no parameters, and the short and long texts are identical.
    /// </summary>
    public static DitaText ZuvieleBauteileAnTStueck() {
        return new DitaText(
            "Un seul élément de construction peut être relié au raccord en T.",
            getXhtmlText("Un seul élément de construction peut être relié au raccord en T."),
            nameof(ZuvieleBauteileAnTStueck));
    }
    /// <summary>
    /// The message takes no parameters, and the short and long texts are identical.
    /// </summary>
    public static DitaText ZuvieleBypassLeitungen() {
        return new DitaText(
            "Une seule conduite de dérivation au maximum peut être raccordée à un tronçon de départ.",
            getXhtmlText("Une seule conduite de dérivation au maximum peut être raccordée à un tronçon de départ."),
            nameof(ZuvieleBypassLeitungen));
    }
    /// <summary>
    /// The short text speaks of a membrane expansion vessel. The long text adds the
    /// single-heat-generator condition and uses the abbreviation MAG.
    /// </summary>
    public static DitaText ZuvieleHzMags() {
        return new DitaText(
            "Dans le système de distribution, un seul vase d'expansion à membrane est nécessaire.",
            getXhtmlText("Dans un système de distribution avec un seul générateur thermique, un seul MAG est également nécessaire."),
            nameof(ZuvieleHzMags));
    }
    /// <summary>
    /// The required count is passed as a string and inserted only into the short text. The long
    /// text explains the rule (one per heat generator plus one for the rest of the network) without
    /// any number.
    /// </summary>
    public static DitaText ZuvieleHzMagsMehrkessel(string BenötigteAnzahlMags) {
        return new DitaText(
            $"Dans le système de distribution, il faut dessiner exactement {BenötigteAnzahlMags} vases d\'expansion à membrane.",
            getXhtmlText($"Un MAG est nécessaire par générateur thermique. En outre, un MAG est nécessaire pour le reste du réseau du système de distribution."),
            nameof(ZuvieleHzMagsMehrkessel));
    }
    /// <summary>
    /// The limit of 1 is part of the literal, not a parameter.
    /// </summary>
    public static DitaText ZuvieleHzSicherheitsVentile() {
        return new DitaText(
            "Il est possible de dessiner au maximum 1 soupape de sûreté par système de distribution hydraulique.",
            getXhtmlText("Il est possible de dessiner au maximum 1 soupape de sûreté par système de distribution hydraulique."),
            nameof(ZuvieleHzSicherheitsVentile));
    }
    /// <summary>
    /// Each \" in the long text yields a literal double quote, so "Ignorer" and "Corriger" appear
    /// quoted. The leading and trailing spaces are kept because the text is passed through
    /// unchanged.
    /// </summary>
    public static DitaText ZuVieleMischverbraucherHinterThermostation() {
        return new DitaText(
            "Pour réduire la puissance requise, il est recommandé, conformément à la directive VDI 2072, de ne considérer que les deux plus gros appareils d'eau chaude sanitaire par unité d'habitation.",
            getXhtmlText("   Veuillez régler les autres appareils sur \"Ignorer\" le calcul du débit ou exécuter la fonction rapide \"Corriger\" pour ne prendre en compte que les deux plus gros consommateurs de PWH.    "),
            nameof(ZuVieleMischverbraucherHinterThermostation));
    }
    /// <summary>
    /// The message takes no parameters, and the short and long texts are identical.
    /// </summary>
    public static DitaText ZuvieleRegulierventileInVersorgungsbereich() {
        return new DitaText(
            "Il y a trop de vannes de régulation dans une zone d'alimentation.",
            getXhtmlText("Il y a trop de vannes de régulation dans une zone d'alimentation."),
            nameof(ZuvieleRegulierventileInVersorgungsbereich));
    }

    /// <summary>
    /// string.Format parses only DitaText.DescriptionFormat as a format string. inhalt is an
    /// argument, so braces or markup in it are inserted as-is and not read as placeholders. Every
    /// caller in this class passes a non-null literal or interpolated string.
    /// </summary>
    private static string getXhtmlText(string inhalt) {
        return string.Format(DitaText.DescriptionFormat, inhalt);
    }
}
