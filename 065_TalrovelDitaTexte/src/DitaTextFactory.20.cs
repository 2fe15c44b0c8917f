// ReSharper disable once CheckNamespace
namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Builds French diagnostic messages as `Messages.Contracts.DitaText` objects. Each method
        /// takes an optional set of strings and produces a short message line. It also produces an
        /// HTML page, made by putting a description into `HtmlVorlage`, and a fixed key. The
        /// methods share no state beyond that constant, so they can be called in any order and from
        /// any thread. Argument values are interpolated as given, with no unit conversion, number
        /// formatting or HTML encoding. A null argument becomes an empty string inside an
        /// interpolated string.
        /// </summary>
        private const string HtmlVorlage =
            "\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n" +
            "    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n" +
            "    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n" +
            "  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>";

        /// <summary>
        /// The key passed as the third argument is a literal that matches the method name, so
        /// renaming the method leaves the key unchanged. The description is passed to
        /// `string.Format` as the argument, not as the format, so braces inside it are not parsed.
        /// </summary>
        public static Messages.Contracts.DitaText UngueltigeLueftungsTeilstrecke()
        {
            var umbruch = "Enchaînement non autorisé de tronçons partiels de ventilation dans le chemin d'écoulement de la ventilation";
            var beschreibung = $@"Veuillez vérifier le chemin d'écoulement et le type de ventilation ou l'enchaînement.";
            return new Messages.Contracts.DitaText(umbruch, string.Format(HtmlVorlage, beschreibung), "UngueltigeLueftungsTeilstrecke");
        }

        /// <summary>
        /// The standard reference sits in the short line only. The HTML description carries a
        /// separate instruction text, so the two outputs differ.
        /// </summary>
        public static Messages.Contracts.DitaText UngueltigerLueftungsZusammenschluss()
        {
            var umbruch = "Assemblage de conduites de ventilation des fluides FT et SW [DIN 1986-100 | Paragraphe 6.5.4]";
            var beschreibung = $@"Réunion de la conduite de ventilation des fluides FT et SW. Veuillez vérifier le tracé des conduites.";
            return new Messages.Contracts.DitaText(umbruch, string.Format(HtmlVorlage, beschreibung), "UngueltigerLueftungsZusammenschluss");
        }

        /// <summary>
        /// The short line and the description are the same sentence. The HTML page therefore
        /// repeats the message instead of adding guidance.
        /// </summary>
        public static Messages.Contracts.DitaText UngueltigeRohrsegmentDaten()
        {
            var umbruch = "L'objet contient des données non valables pour un segment de tuyau.";
            var beschreibung = $@"L'objet contient des données non valables pour un segment de tuyau.";
            return new Messages.Contracts.DitaText(umbruch, string.Format(HtmlVorlage, beschreibung), "UngueltigeRohrsegmentDaten");
        }

        /// <summary>
        /// Takes no input, so every call yields the same three values. A caller cannot say which
        /// circuit failed through this message.
        /// </summary>
        public static Messages.Contracts.DitaText UngueltigerZirkulationskreis()
        {
            var umbruch = "Le circuit de circulation n'a pas pu être détecté.";
            var beschreibung = $@"Veuillez vérifier le réseau.";
            return new Messages.Contracts.DitaText(umbruch, string.Format(HtmlVorlage, beschreibung), "UngueltigerZirkulationskreis");
        }

        /// <summary>
        /// Like `UngueltigeRohrsegmentDaten`, this duplicates the sentence into the HTML paragraph.
        /// </summary>
        public static Messages.Contracts.DitaText UngueltigeTeilstreckeHinterRing()
        {
            var umbruch = "Le sous-réseau derrière un anneau doit être fermé sur lui-même.";
            var beschreibung = $@"Le sous-réseau derrière un anneau doit être fermé sur lui-même.";
            return new Messages.Contracts.DitaText(umbruch, string.Format(HtmlVorlage, beschreibung), "UngueltigeTeilstreckeHinterRing");
        }

        /// <summary>
        /// The handle goes only into the short line, surrounded by quotes. For a handle "1A2F" the
        /// line reads "L'objet avec l'handle : '1A2F' contient des données…". The HTML description
        /// stays the same for every handle.
        /// </summary>
        public static Messages.Contracts.DitaText UngueltigeXDaten(string handle)
        {
            var umbruch = $"L'objet avec l'handle : '{handle}' contient des données d'objet étendues non valides (XDaten).";
            var beschreibung = $@"L'objet affiché doit être supprimé et redessiné.";
            return new Messages.Contracts.DitaText(umbruch, string.Format(HtmlVorlage, beschreibung), "UngueltigeXDaten");
        }

        /// <summary>
        /// Three caller-supplied strings fill the short line in order: component, consumer
        /// temperature, then generator temperature. The method compares nothing. It only reports
        /// values the caller has already found to disagree.
        /// </summary>
        public static Messages.Contracts.DitaText UngültigeVorlauftemperatur(string bauteil, string VerbraucherVorlaufTemperatur, string ThermischerErzeugerVorlaufTemperatur)
        {
            // Verbatim interpolation (`$@`) has no effect here because the text holds no
            // backslashes or line breaks. It behaves like a plain `$` string.
            var umbruch = $@"La température de départ au niveau du consommateur de chaleur ({bauteil}, {VerbraucherVorlaufTemperatur}) ne correspond pas à la température de départ du générateur de chaleur ({ThermischerErzeugerVorlaufTemperatur}).";
            var beschreibung = $@"Veuillez adapter la température de départ au consommateur de chaleur.";
            // This key, like the one in `UnnötigesRohrnetzMag`, contains a non-ASCII umlaut.
            // Anything that matches keys must compare the exact Unicode text.
            return new Messages.Contracts.DitaText(umbruch, string.Format(HtmlVorlage, beschreibung), "UngültigeVorlauftemperatur");
        }

        public static Messages.Contracts.DitaText UnnötigesRohrnetzMag()
        {
            var umbruch = "La conduite d'alimentation du vase d'expansion à membrane ne doit pas comporter de vannes.";
            var beschreibung = $@"Cela vaut en particulier pour les MAG affectés à un générateur thermique.";
            return new Messages.Contracts.DitaText(umbruch, string.Format(HtmlVorlage, beschreibung), "UnnötigesRohrnetzMag");
        }

        /// <summary>
        /// Both outputs interpolate all four values in the same order. The first flow path goes
        /// with its pressure, then the withdrawal path with the second pressure, so swapping
        /// arguments mislabels the paths.
        /// </summary>
        public static Messages.Contracts.DitaText UnterschiedlicherFliessdruckFuerDenselbenVerbraucher(string erster_Fliessweg, string Fliessdruck_erster_Fliessweg, string Entnahmefliessweg, string Fliessdruck)
        {
            var umbruch = $@"Pression d'écoulement différente pour le même appareil. Chemin d'écoulement {erster_Fliessweg} : {Fliessdruck_erster_Fliessweg}. Chemin d'écoulement {Entnahmefliessweg} : {Fliessdruck}.";
            var beschreibung = $@"Pression d'écoulement différente pour le même appareil. Chemin d'écoulement {erster_Fliessweg} : {Fliessdruck_erster_Fliessweg}. Chemin d'écoulement {Entnahmefliessweg} : {Fliessdruck}.";
            return new Messages.Contracts.DitaText(umbruch, string.Format(HtmlVorlage, beschreibung), "UnterschiedlicherFliessdruckFuerDenselbenVerbraucher");
        }

        /// <summary>
        /// This and the next method differ only in key and wording ("Déviation éditée" against
        /// "Dérivation dessinée"). They let a consumer tell edited and drawn cases apart by key.
        /// </summary>
        public static Messages.Contracts.DitaText UnzulaessigeEditierteUmlenkungImInliner()
        {
            var umbruch = "Déviation éditée non autorisée à l'intérieur d'un tronçon partiel Inliner.";
            var beschreibung = $@"Déviation éditée non autorisée à l'intérieur d'un tronçon partiel Inliner.";
            return new Messages.Contracts.DitaText(umbruch, string.Format(HtmlVorlage, beschreibung), "UnzulaessigeEditierteUmlenkungImInliner");
        }

        public static Messages.Contracts.DitaText UnzulaessigeGezeichneteUmlenkungImInliner()
        {
            var umbruch = "Dérivation dessinée non autorisée à l'intérieur d'un tronçon partiel Inliner.";
            var beschreibung = $@"Dérivation dessinée non autorisée à l'intérieur d'un tronçon partiel Inliner.";
            return new Messages.Contracts.DitaText(umbruch, string.Format(HtmlVorlage, beschreibung), "UnzulaessigeGezeichneteUmlenkungImInliner");
        }

        /// <summary>
        /// The list argument is inserted verbatim after the colon. Any separator between type names
        /// must already be present in the string the caller passes.
        /// </summary>
        public static Messages.Contracts.DitaText UnzulaessigeKombinationLtTypen(string teilstreckenTypListe)
        {
            var umbruch = $@"Combinaison non autorisée de conduites de ventilation sortantes : {teilstreckenTypListe}";
            var beschreibung = $@"Veuillez vous assurer qu'il s'agit d'une combinaison autorisée de conduites de ventilation sortantes.";
            return new Messages.Contracts.DitaText(umbruch, string.Format(HtmlVorlage, beschreibung), "UnzulaessigeKombinationLtTypen");
        }

        /// <summary>
        /// Shares its description sentence with `UnzulaessigeKombinationVonAwTeilstrecken`. Only
        /// the short line and the key tell the two cases apart.
        /// </summary>
        public static Messages.Contracts.DitaText UnzulaessigeKombinationLtWw(string teilstreckenTypListe)
        {
            var umbruch = $@"Combinaison non autorisée de types de conduites de ventilation et d'eaux usées : {teilstreckenTypListe}";
            var beschreibung = $@"Veuillez vous assurer qu'il s'agit d'une combinaison autorisée de types de tronçons de ventilation et d'eaux usées.";
            return new Messages.Contracts.DitaText(umbruch, string.Format(HtmlVorlage, beschreibung), "UnzulaessigeKombinationLtWw");
        }

        public static Messages.Contracts.DitaText UnzulaessigeKombinationVonAwTeilstrecken(string teilstreckenTypListe)
        {
            var umbruch = $@"Combinaison non autorisée de types de conduites d'eaux usées : {teilstreckenTypListe}";
            var beschreibung = $@"Veuillez vous assurer qu'il s'agit d'une combinaison autorisée de types de tronçons de ventilation et d'eaux usées.";
            return new Messages.Contracts.DitaText(umbruch, string.Format(HtmlVorlage, beschreibung), "UnzulaessigeKombinationVonAwTeilstrecken");
        }

        /// <summary>
        /// Six arguments feed both outputs in the same positions. For example, "SW" and "FT" become
        /// "du fluide de SW à FT". Sub-component names come before the parent component name.
        /// </summary>
        public static Messages.Contracts.DitaText UnzulaessigerWechselDesMediumsInnerhalbVonBauteil(string Medium1, string Medium2, string FliesswegMedium, string Einbauteil1, string Einbauteil2, string Bauteil)
        {
            var umbruch = $@"Changement non autorisé du fluide de {Medium1} à {Medium2} dans le chemin d'écoulement {FliesswegMedium} du sous-composant {Einbauteil1} à {Einbauteil2} du composant {Bauteil}.";
            var beschreibung = $@"Changement non autorisé du fluide de {Medium1} à {Medium2} dans le chemin d'écoulement {FliesswegMedium} du sous-composant {Einbauteil1} à {Einbauteil2} du composant {Bauteil}.";
            return new Messages.Contracts.DitaText(umbruch, string.Format(HtmlVorlage, beschreibung), "UnzulaessigerWechselDesMediumsInnerhalbVonBauteil");
        }

        /// <summary>
        /// The flow-path variant takes two component names instead of the sub-component and parent
        /// triple that `UnzulaessigerWechselDesMediumsInnerhalbVonBauteil` uses.
        /// </summary>
        public static Messages.Contracts.DitaText UnzulaessigerWechselDesMediumsInnerhalbVonFliessweg(string Medium1, string Medium2, string FliesswegMedium, string Bauteil1, string Bauteil2)
        {
            var umbruch = $@"Changement non autorisé du fluide de {Medium1} à {Medium2} à l'intérieur du chemin d'écoulement {FliesswegMedium} entre les éléments de construction {Bauteil1} et {Bauteil2}.";
            var beschreibung = $@"Changement non autorisé du fluide de {Medium1} à {Medium2} à l'intérieur du chemin d'écoulement {FliesswegMedium} entre les éléments de construction {Bauteil1} et {Bauteil2}.";
            return new Messages.Contracts.DitaText(umbruch, string.Format(HtmlVorlage, beschreibung), "UnzulaessigerWechselDesMediumsInnerhalbVonFliessweg");
        }

        /// <summary>
        /// Both values are wrapped in single quotes. An empty argument therefore shows as '' rather
        /// than disappearing from the sentence.
        /// </summary>
        public static Messages.Contracts.DitaText UnzulaessigeTeilstreckenTypFestlegung(string teilstreckenTypAusZeichnung, string festgelegteTeilstreckenTyp)
        {
            var umbruch = $@"Il n'est pas autorisé de modifier le type de tronçon de '{teilstreckenTypAusZeichnung}' à '{festgelegteTeilstreckenTyp}'.";
            var beschreibung = $@"Il n'est pas autorisé de modifier le type de tronçon de '{teilstreckenTypAusZeichnung}' à '{festgelegteTeilstreckenTyp}'.";
            return new Messages.Contracts.DitaText(umbruch, string.Format(HtmlVorlage, beschreibung), "UnzulaessigeTeilstreckenTypFestlegung");
        }

        /// <summary>
        /// The "&gt;=" signs are literal text stating the required relation. The method does not
        /// compare the values, so it builds the same message whether or not they meet it.
        /// </summary>
        public static Messages.Contracts.DitaText UnzureichendesMagProdukt(string produktNennvolumen, string mindestNennVolumen, string produktMaxDruck, string sicherheitsVentilMaxDruck)
        {
            var umbruch = $@"Le vase d'expansion à membrane ne répond pas à toutes les exigences : Volume nominal {produktNennvolumen} >= {mindestNennVolumen} et pression max. {produktMaxDruck} >= {sicherheitsVentilMaxDruck} de la soupape de sûreté.";
            var beschreibung = $@"Le vase d'expansion à membrane ne répond pas à toutes les exigences : Volume nominal {produktNennvolumen} >= {mindestNennVolumen} et pression max. {produktMaxDruck} >= {sicherheitsVentilMaxDruck} de la soupape de sûreté.";
            return new Messages.Contracts.DitaText(umbruch, string.Format(HtmlVorlage, beschreibung), "UnzureichendesMagProdukt");
        }

        /// <summary>
        /// The description is a verbatim multi-line string containing a `&lt;ul&gt;` list. It is
        /// inserted unescaped into the `&lt;p&gt;` element, so the list renders as markup, and its
        /// line breaks and indentation are kept in the output.
        /// </summary>
        public static Messages.Contracts.DitaText VerbraucherVorlaufTemperaturWeichtAb(string festgelegteVorlaufTemperatur, string systemVorlaufTemperatur)
        {
            var umbruch = $@"La température de départ {festgelegteVorlaufTemperatur} définie pour l'appareil diffère de la température {systemVorlaufTemperatur} à l'entrée de l'appareil.";
            var beschreibung = $@"Veuillez vérifier : <ul>
  <li>les températures au niveau du générateur de chaleur ou de froid, du mélangeur et de l'appareil</li>
  <li>le type de circuit</li>
</ul>";
            return new Messages.Contracts.DitaText(umbruch, string.Format(HtmlVorlage, beschreibung), "VerbraucherVorlaufTemperaturWeichtAb");
        }

        /// <summary>
        /// Each length string is inserted as given. The parameter names point to mixed units,
        /// metres and millimetres, and this method does no conversion, so the caller's formatting
        /// decides what the reader sees.
        /// </summary>
        public static Messages.Contracts.DitaText VerdaechtigeRohrlaenge(string tatsaechliche_Rohrlaenge_in_Metern, string minimale_Rohrlaenge_in_Millimetern, string maximale_Rohrlaenge_in_Metern)
        {
            var umbruch = $@"Longueur de tuyau suspecte : {tatsaechliche_Rohrlaenge_in_Metern}. Les longueurs de {minimale_Rohrlaenge_in_Millimetern} à {maximale_Rohrlaenge_in_Metern} sont OK.";
            var beschreibung = $@"Longueur de tuyau suspecte : {tatsaechliche_Rohrlaenge_in_Metern}. Les longueurs de {minimale_Rohrlaenge_in_Millimetern} à {maximale_Rohrlaenge_in_Metern} sont OK.";
            return new Messages.Contracts.DitaText(umbruch, string.Format(HtmlVorlage, beschreibung), "VerdaechtigeRohrlaenge");
        }

        /// <summary>
        /// Nine strings are inserted; only the first three reach the short line. The description
        /// lays them out as a subtraction: input pressure minus geodetic loss, device loss and
        /// minimum flow pressure, giving available pressure. No arithmetic happens here, so the
        /// displayed total is whatever the caller supplies.
        /// </summary>
        public static Messages.Contracts.DitaText VerfuegbarerDruckProMeterImUnguenstigstenFliesswegZuKlein(string minimalerDruckProMeter, string druckstufe, string druckProMeter, string eingangsDruck, string geodätischerDruckverlust, string apparateDruckverlust, string mindestFließdruck, string verfügbarerDruck, string fließwegLänge)
        {
            var umbruch = $@"La pression disponible dans la voie d'écoulement la plus défavorable devrait, si possible, être supérieure à {minimalerDruckProMeter} doit être la plus élevée possible. Au niveau de pression '.{druckstufe}', elle est de {druckProMeter}.";
            // The `<b>` and `<ul>` markup goes into the template's `<p>` without encoding. Any
            // `<`, `>` or `&` in the interpolated values is likewise emitted as raw HTML.
            var beschreibung = $@"<b>Détails sur le trajet d'écoulement :</b><ul>
  <li>Pression d'entrée : {eingangsDruck}</li>
  <li>- perte de charge géodésique : {geodätischerDruckverlust}</li>
  <li>- Perte de charge de l'appareil : {apparateDruckverlust}</li>
  <li>- Pression d'écoulement minimale : {mindestFließdruck}</li>
  <li>= pression disponible : {verfügbarerDruck}</li>
  <li>Longueur du chemin d'écoulement : {fließwegLänge}</li>
</ul><b>Solutions possibles :</b><ul>
  <li>Vérifier la pression d'alimentation minimale pmin(V)</li>
  <li>Vérifier la longueur du trajet d'écoulement (le cas échéant, adapter la longueur des tronçons à la réalité).</li>
  <li>Modifier la géométrie du réseau de tuyaux (privilégier l'alimentation centrale dans la structure du réseau de tuyaux).</li>
  <li>Réduire la pression d'écoulement minimale requise aux robinets de prélèvement hydrauliquement défavorables.</li>
  <li>Vérifier les pertes de pression des appareils (compteur d'eau, filtres, adoucisseur, débit - TWE, différence de pression de commutation des TWE individuels/groupes).</li>
  <li>Installation de surpression (DEA)</li>
</ul>";
            return new Messages.Contracts.DitaText(umbruch, string.Format(HtmlVorlage, beschreibung), "VerfuegbarerDruckProMeterImUnguenstigstenFliesswegZuKlein");
        }

        /// <summary>
        /// Another message whose short line and description are identical, with no parameters.
        /// </summary>
        public static Messages.Contracts.DitaText VolumenstromUnbekannt()
        {
            var umbruch = "Le débit volumétrique de l'appareil est inconnu, car aucun produit adapté n'a été trouvé.";
            var beschreibung = $@"Le débit volumétrique de l'appareil est inconnu, car aucun produit adapté n'a été trouvé.";
            return new Messages.Contracts.DitaText(umbruch, string.Format(HtmlVorlage, beschreibung), "VolumenstromUnbekannt");
        }

        /// <summary>
        /// The component name appears only in the short line, quoted. The HTML description is a
        /// generic request to supply the kvs value.
        /// </summary>
        public static Messages.Contracts.DitaText WohnungsUebergabeStationOhneKvWert(string bauteil)
        {
            var umbruch = $@"Pour '{bauteil}', il manque l'indication de la valeur kvs.";
            var beschreibung = $@"Veuillez indiquer la valeur kvs de la station de transfert d'appartement.";
            return new Messages.Contracts.DitaText(umbruch, string.Format(HtmlVorlage, beschreibung), "WohnungsUebergabeStationOhneKvWert");
        }

        /// <summary>
        /// The path is interpolated without quotes. A path containing spaces therefore runs
        /// straight into the surrounding French text.
        /// </summary>
        public static Messages.Contracts.DitaText XREF_BlockNichtEinfuegbar(string xrefFilePath)
        {
            var umbruch = $@"Le bloc {xrefFilePath} n'a pas pu être inséré dans le dessin.";
            var beschreibung = $@"Vérifier le bloc non valide.";
            return new Messages.Contracts.DitaText(umbruch, string.Format(HtmlVorlage, beschreibung), "XREF_BlockNichtEinfuegbar");
        }

        /// <summary>
        /// This is the only `XREF_` message without a path parameter. It reports a drawing-wide
        /// precondition, namely that no floor frames may exist yet.
        /// </summary>
        public static Messages.Contracts.DitaText XREF_EtagenRahmenVorhanden()
        {
            var umbruch = "Les cadres d'étage ne peuvent être générés que dans un dessin sans cadre d'étage.";
            var beschreibung = $@"Supprimez les cadres d'étage existants.";
            return new Messages.Contracts.DitaText(umbruch, string.Format(HtmlVorlage, beschreibung), "XREF_EtagenRahmenVorhanden");
        }

        /// <summary>
        /// This message and `XREF_ExterneReferenzNichtEinfuegbar` share the description "Vérifier
        /// la référence non valide." Update and insert failures differ only in the short line and
        /// the key.
        /// </summary>
        public static Messages.Contracts.DitaText XREF_ExterneReferenzNichtAktualisierbar(string xRefFilePath)
        {
            var umbruch = $@"La référence externe {xRefFilePath} n'a pas pu être mise à jour.";
            var beschreibung = $@"Vérifier la référence non valide.";
            return new Messages.Contracts.DitaText(umbruch, string.Format(HtmlVorlage, beschreibung), "XREF_ExterneReferenzNichtAktualisierbar");
        }

        /// <summary>
        /// Same structure as `XREF_BlockNichtEinfuegbar`, but worded for an external reference
        /// instead of a block.
        /// </summary>
        public static Messages.Contracts.DitaText XREF_ExterneReferenzNichtEinfuegbar(string xrefFilePath)
        {
            var umbruch = $@"La référence externe {xrefFilePath} n'a pas pu être insérée dans le dessin.";
            var beschreibung = $@"Vérifier la référence non valide.";
            return new Messages.Contracts.DitaText(umbruch, string.Format(HtmlVorlage, beschreibung), "XREF_ExterneReferenzNichtEinfuegbar");
        }
    }
}
