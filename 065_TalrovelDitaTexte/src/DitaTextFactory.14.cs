/*
 * Builds French-language diagnostic messages as DitaText values, mostly about pipe networks, mixer
 * circuits and components. Each public method interpolates its string arguments into a one-line
 * title. It wraps a body text in a fixed HTML page through ContentText and passes a third string
 * equal to its own name. The methods share no state apart from the constant template, so they can
 * be called in any order and from any thread.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Composite format string for string.Format with a single {0} slot inside the paragraph
        /// element. The CSS braces are doubled ({{ and }}) so that string.Format emits them as
        /// literal braces; a single brace there would make every call to ContentText throw a
        /// FormatException.
        /// </summary>
        private const string ContentTemplate = "\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>";

        /// <summary>
        /// Wraps a body text in the HTML page. The text goes in unchanged, so callers can pass
        /// markup such as the &lt;ul&gt; lists used further down, and the list ends up nested
        /// inside the paragraph.
        /// </summary>
        private static string ContentText(string text)
        {
            // The text is passed as a format argument, not as part of the format, so braces inside
            // it are copied literally; a null text yields the page with an empty paragraph.
            return string.Format(ContentTemplate, text);
        }

        /// <summary>
        /// Title and body carry the same sentence. The counts arrive as preformatted strings, so
        /// the caller sets their number format. For example, ("vannes", "1", "2") reads "...
        /// (autorisé : 1, existant : 2)". A null argument becomes empty text through interpolation.
        /// </summary>
        public static DitaText MaximalZulaessigeAnzahlVonBauteilenImFliesswegUeberschritten(string Bauteiltyp, string maximale_Anzahl, string tatsaechliche_Anzahl)
        {
            return new DitaText($"Nombre maximal autorisé de {Bauteiltyp} dans le chemin d'écoulement dépassé (autorisé : {maximale_Anzahl}, existant : {tatsaechliche_Anzahl})", ContentText($"Nombre maximal autorisé de {Bauteiltyp} dans le chemin d'écoulement dépassé (autorisé : {maximale_Anzahl}, existant : {tatsaechliche_Anzahl})"), "MaximalZulaessigeAnzahlVonBauteilenImFliesswegUeberschritten");
        }

        /// <summary>
        /// Takes no arguments, so the title and body are fixed sentences. The third argument
        /// matches the method name, as in every method here.
        /// </summary>
        public static DitaText MehrAls1Einspritzventil()
        {
            return new DitaText($"Le circuit de dérivation ne peut contenir qu'exactement 1 vanne d'injection.", ContentText($"Le circuit de dérivation ne peut contenir qu'exactement 1 vanne d'injection."), "MehrAls1Einspritzventil");
        }

        public static DitaText MehrAls1UebergangEinspritzleitungBauteil()
        {
            return new DitaText($"Le circuit d'injection ne doit contenir qu'un seul composant de conduite d'injection de transition.", ContentText($"Le circuit d'injection ne doit contenir qu'un seul composant de conduite d'injection de transition."), "MehrAls1UebergangEinspritzleitungBauteil");
        }

        /// <summary>
        /// Unlike most methods, the title and the body are worded differently, although both state
        /// the same limit of two lines.
        /// </summary>
        public static DitaText MehrAls2AbgehendeLtLeitungen()
        {
            return new DitaText($"Il ne doit pas y avoir plus de 2 conduites de ventilation.", ContentText($"Veuillez vous assurer qu'au maximum 2 conduites de ventilation partent."), "MehrAls2AbgehendeLtLeitungen");
        }

        /// <summary>
        /// The two medium names fill the two slots in the order given: the first names the section
        /// that may be linked only once, the second the section it links to.
        /// </summary>
        public static DitaText MehrAlsEineTeilstreckeBeimUebergangVonVerzweigungAufSammelNetzwerk(string MediumRuecklaufTeilstrecke, string MediumVorlaufTeilstrecke)
        {
            return new DitaText($"Un tronçon partiel {MediumRuecklaufTeilstrecke} ne peut être relié qu'à un seul tronçon partiel {MediumVorlaufTeilstrecke}.", ContentText($"Un tronçon partiel {MediumRuecklaufTeilstrecke} ne peut être relié qu'à un seul tronçon partiel {MediumVorlaufTeilstrecke}."), "MehrAlsEineTeilstreckeBeimUebergangVonVerzweigungAufSammelNetzwerk");
        }

        /// <summary>
        /// ProduktLink is inserted as plain text in both title and body; nothing here resolves or
        /// checks it.
        /// </summary>
        public static DitaText MehrAlsEinProduktGefunden(string ProduktLink)
        {
            return new DitaText($"Plus d'un produit trouvé pour {ProduktLink}.", ContentText($"Plus d'un produit trouvé pour {ProduktLink}."), "MehrAlsEinProduktGefunden");
        }

        public static DitaText MindestensEinAnschlussDesBauteilsKannKeinemLayerZugeordnetWerden()
        {
            return new DitaText($"Au moins un raccordement de l'élément de construction ne peut être clairement attribué à une couche. Ne raccordez que des éléments de construction de la même couche.", ContentText($"Au moins un raccordement de l'élément de construction ne peut être clairement attribué à une couche. Ne raccordez que des éléments de construction de la même couche."), "MindestensEinAnschlussDesBauteilsKannKeinemLayerZugeordnetWerden");
        }

        /// <summary>
        /// The cause string is followed by a fixed full stop. A cause that already ends in one
        /// shows two.
        /// </summary>
        public static DitaText MindestVolumenstromFuerTurbulenteRingdurchstroemungKonnteNichtErmitteltWerden(string ursache)
        {
            return new DitaText($"Le débit volumétrique nécessaire en aval pour un écoulement turbulent en anneau n'a pas pu être déterminé. Cause : {ursache}.", ContentText($"Le débit volumétrique nécessaire en aval pour un écoulement turbulent en anneau n'a pas pu être déterminé. Cause : {ursache}."), "MindestVolumenstromFuerTurbulenteRingdurchstroemungKonnteNichtErmitteltWerden");
        }

        /// <summary>
        /// Only the title shows the numbers. The method adds the percent signs, so callers pass
        /// bare values such as "30" and "12", which give "de 30% minimum ... (12%)". The body gives
        /// general advice with no values.
        /// </summary>
        public static DitaText MinimalerFüllungsgradUnterschritten(string füllingsgradmin, string effektiverFüllungsGrad)
        {
            return new DitaText($"Le taux de remplissage de {füllingsgradmin}% minimum n'est pas atteint ({effektiverFüllungsGrad}%).", ContentText($"Si le taux de remplissage est trop faible, l'effet d'éponge est réduit, voire inexistant. Veuillez vérifier la pente, la dimension du tronçon."), "MinimalerFüllungsgradUnterschritten");
        }

        /// <summary>
        /// The range and the actual loss are formatted by the caller, units included if any. The
        /// body is a fixed HTML checklist that ContentText places inside the paragraph.
        /// </summary>
        public static DitaText MischerDruckverlustNichtOptimal(string optimalerDruckVerlustMin, string optimalerDruckVerlustMax, string druckverlust)
        {
            return new DitaText($"La perte de pression à travers le mélangeur se situe en dehors de la valeur de consigne de conception de [{optimalerDruckVerlustMin} - {optimalerDruckVerlustMax}] ({druckverlust}).", ContentText($"Veuillez vérifier : <ul>\r\n  <li>les débits et la répartition du réseau</li>\r\n  <li>la séquence de produits réglée ou le produit réglé</li>\r\n</ul>"), "MischerDruckverlustNichtOptimal");
        }

        public static DitaText MischerSchaltungNichtErkannt()
        {
            // The body lists the supported circuits as HTML list items. The title keeps only the
            // short statement.
            return new DitaText($"Le circuit mélangeur n'a pas été reconnu.", ContentText($"Les circuits pris en charge sont les suivants :    <ul>\r\n  <li>Circuit de dérivation</li>\r\n  <li>Circuit de mélange</li>\r\n  <li>Circuit de dérivation</li>\r\n  <li>Circuit d'injection</li>\r\n</ul>"), "MischerSchaltungNichtErkannt");
        }

        public static DitaText MischerSchaltungsVerkettungUnzulaessig()
        {
            // The body combines an explanatory sentence with an HTML list of corrective actions.
            // The title stays a single sentence.
            return new DitaText($"L'enchaînement non autorisé des circuits est détecté.", ContentText($"Lors de l'enchaînement des circuits, les quantités entre les circuits doivent être soit variables, soit constantes.  <ul>\r\n  <li>Modifiez le circuit en conséquence.</li>\r\n  <li>Vérifiez le nombre de pompes, le cas échéant, une pompe est incluse dans le composant de départ sélectionné.</li>\r\n  <li>Séparez les circuits par un aiguillage hydraulique.</li>\r\n</ul>"), "MischerSchaltungsVerkettungUnzulaessig");
        }

        public static DitaText MischerVorlaufTemperaturZuGross(string mischerTemperatur, string vorlaufTemperatur)
        {
            // Both temperatures are strings inserted as given, so any unit must already be part of
            // the argument.
            return new DitaText($"La température de départ définie {mischerTemperatur} du mélangeur est supérieure à la température {vorlaufTemperatur} à l'entrée du mélangeur.", ContentText($"La température de départ définie {mischerTemperatur} du mélangeur est supérieure à la température {vorlaufTemperatur} à l'entrée du mélangeur."), "MischerVorlaufTemperaturZuGross");
        }

        public static DitaText MitDemGewaehltenDaemmungsproduktKannKeineAusreichendeDaemmungErfolgen(string Rohr)
        {
            // The pipe name is quoted in the title only. The body is fixed advice ending with free
            // text after the closing list tag.
            return new DitaText($"Le produit d'isolation réglé dans le catalogue ne permet pas de réaliser une isolation suffisante pour le tuyau '{Rohr}'.", ContentText($"Veuillez vérifier : <ul>\r\n  <li>l'épaisseur de la couche d'isolation en pourcentage</li>\r\n  <li>le produit d'isolation sélectionné</li>\r\n</ul>      Ou passez à l'isolation selon les règles ou manuellement."), "MitDemGewaehltenDaemmungsproduktKannKeineAusreichendeDaemmungErfolgen");
        }

        public static DitaText MitEtaThermVerbesserteEinregulierungsErgebnisse()
        {
            // The bracketed suffix appears only in the title. The body repeats the sentence
            // without it.
            return new DitaText($"Une vanne EtaTherm permet d'obtenir de meilleurs résultats d'équilibrage à cette position de montage. [TELVIRO]", ContentText($"Une vanne EtaTherm permet d'obtenir de meilleurs résultats d'équilibrage à cette position de montage."), "MitEtaThermVerbesserteEinregulierungsErgebnisse");
        }

        public static DitaText MitMultiThermVerbesserteEinregulierungsErgebnisse()
        {
            // Same pattern as the EtaTherm message: the bracketed suffix is in the title only.
            return new DitaText($"Avec une Robinetterie Multitherm, on obtient de meilleurs résultats de réglage à cette position de montage. [TELVIRO]", ContentText($"Avec une Robinetterie Multitherm, on obtient de meilleurs résultats de réglage à cette position de montage."), "MitMultiThermVerbesserteEinregulierungsErgebnisse");
        }

        public static DitaText MoeglicheProblemBeiErfassungDerZeichnung(string Anzahl)
        {
            // The count is inserted as a preformatted string at the end of the sentence, in both
            // title and body.
            return new DitaText($"Lors de la saisie du dessin, les problèmes éventuels ont été identifiés {Anzahl}.", ContentText($"Lors de la saisie du dessin, les problèmes éventuels ont été identifiés {Anzahl}."), "MoeglicheProblemBeiErfassungDerZeichnung");
        }

        public static DitaText NennweitenVergroesserungAbgehend(string nennweiteZuGroß, string nennweiteAbgehend)
        {
            // The body sentence is the same one used by NennweitenVergroesserungEingehend; only
            // the title distinguishes outgoing from incoming sections.
            return new DitaText($"Augmentation du diamètre nominal : DN {nennweiteZuGroß} est supérieur à DN {nennweiteAbgehend} d'un tronçon sortant.", ContentText($"Cette erreur doit être considérée comme un avertissement si un calcul de stock est disponible."), "NennweitenVergroesserungAbgehend");
        }

        public static DitaText NennweitenVergroesserungEingehend(string nennweiteZuGroß, string nennweiteEingehend)
        {
            // The incoming counterpart: the first argument is the larger diameter, the second the
            // incoming section's diameter, both printed after "DN".
            return new DitaText($"Augmentation du diamètre nominal : DN {nennweiteZuGroß} est supérieur à DN {nennweiteEingehend} d'un tronçon entrant.", ContentText($"Cette erreur doit être considérée comme un avertissement si un calcul de stock est disponible."), "NennweitenVergroesserungEingehend");
        }

        public static DitaText NennweitenVerkleinerungAbgehend(string nennweiteZuKlein, string nennweiteAbgehend)
        {
            // The body is shared word for word with NennweitenVerkleinerungEingehend. The titles
            // differ in direction and also in the comparative wording used.
            return new DitaText($"Réduction du diamètre nominal : DN {nennweiteZuKlein} est plus petit que DN {nennweiteAbgehend} d'une section sortante.", ContentText($"Veuillez sélectionner dans les options les séries de tuyaux qui contiennent les diamètres nominaux requis ou plus grands et vérifier que le réseau a des diamètres nominaux définis."), "NennweitenVerkleinerungAbgehend");
        }

        public static DitaText NennweitenVerkleinerungEingehend(string nennweiteZuKlein, string nennweiteEingehend)
        {
            // The first argument is the smaller diameter, the second the incoming section's
            // diameter. For example, ("20", "25") reads "DN 20 est inférieur à DN 25".
            return new DitaText($"Réduction du diamètre nominal : DN {nennweiteZuKlein} est inférieur à DN {nennweiteEingehend} d'un tronçon entrant.", ContentText($"Veuillez sélectionner dans les options les séries de tuyaux qui contiennent les diamètres nominaux requis ou plus grands et vérifier que le réseau a des diamètres nominaux définis."), "NennweitenVerkleinerungEingehend");
        }

        public static DitaText NichtAngeschlosseneLtTeilstrecke()
        {
            // Takes no arguments. The body asks for a check of the connection and names no
            // specific line.
            return new DitaText($"Le tronçon de ventilation n'a pas de conduites sortantes.", ContentText($"Veuillez vérifier le Raccordement du tronçon de ventilation."), "NichtAngeschlosseneLtTeilstrecke");
        }

        public static DitaText NichtGenuegendDruckInTeilstrecke(string fehlender_Druck)
        {
            // The missing pressure is a caller-formatted string. The sentence adds the loss of the
            // following sections as a further, unquantified amount.
            return new DitaText($"Pression insuffisante dans un tronçon : il manque au moins {fehlender_Druck} plus la perte de pression des tronçons suivants.", ContentText($"Pression insuffisante dans un tronçon : il manque au moins {fehlender_Druck} plus la perte de pression des tronçons suivants."), "NichtGenuegendDruckInTeilstrecke");
        }

        public static DitaText NichtVerbundenerAnschluss(string medium, string anschluss)
        {
            // The connection name is wrapped in single quotes, and the medium is inserted before
            // "de".
            return new DitaText($"Raccordement non connecté {medium} de '{anschluss}'.", ContentText($"Raccordement non connecté {medium} de '{anschluss}'."), "NichtVerbundenerAnschluss");
        }

        public static DitaText NutzungseinheitenSymbolNichtMehrUnterstuezt()
        {
            // Takes no arguments; title and body repeat the same two sentences.
            return new DitaText($"Le symbole de l'unité d'utilisation n'est plus pris en charge. L'unité d'utilisation peut désormais être sélectionnée directement dans les propriétés des consommateurs.", ContentText($"Le symbole de l'unité d'utilisation n'est plus pris en charge. L'unité d'utilisation peut désormais être sélectionnée directement dans les propriétés des consommateurs."), "NutzungseinheitenSymbolNichtMehrUnterstuezt");
        }

        public static DitaText OpenPipe1()
        {
            // Covers exactly one open end with fixed wording; OpenPipes takes the count as an
            // argument instead.
            return new DitaText($"Tube avec 1 extrémité ouverte", ContentText($"Tube avec 1 extrémité ouverte"), "OpenPipe1");
        }

        public static DitaText OpenPipe2()
        {
            // Fixed wording for a pipe with two open ends.
            return new DitaText($"Tube avec 2 extrémités ouvertes", ContentText($"Tube avec 2 extrémités ouvertes"), "OpenPipe2");
        }

        public static DitaText OpenPipes(string anzahl)
        {
            // The total arrives as a string and is inserted unchanged, so "0" or "1" would also be
            // shown in the plural sentence.
            return new DitaText($"Au total, il y a {anzahl} extrémités de tuyaux ouvertes", ContentText($"Au total, il y a {anzahl} extrémités de tuyaux ouvertes"), "OpenPipes");
        }
    }
}
