/*
 * Builds the French user messages for design-rule and data checks on pipe networks, one static
 * method per message, each returning a new DitaText. Every method passes three values to the
 * DitaText constructor: a one-line summary with any arguments interpolated, a full HTML page whose
 * single body paragraph holds a longer or repeated explanation, and a key string equal to the
 * method's own name. The methods share no state and can be called in any order, and each call
 * builds fresh strings. All parameters are strings, so any number formatting, and any units beyond
 * those written into the text, are up to the caller.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Builds the message for a component of the named type placed in the supply line of a
        /// membrane expansion vessel. The name appears only in the summary, since the HTML
        /// paragraph holds a fixed remark about vessels attached to a heat generator. Passing null
        /// yields empty quotes, as in "...du type ''.", because C# interpolation renders null as an
        /// empty string.
        /// </summary>
        public static DitaText AbsperrungVorMag(string bauteilName)
        {
            // The HTML is a verbatim interpolated string: doubled quotes emit one quote character,
            // and the CSS braces are doubled so they come out as literal braces rather than being
            // read as interpolation holes, which would not compile. The paragraph text is itself
            // an interpolated string placed in a single hole; here it has no holes of its own, so
            // it is inserted unchanged. The last argument repeats the method name as a literal, so
            // renaming the method does not change it.
            return new DitaText($"La conduite d'alimentation d'un vase d'expansion à membrane ne doit pas contenir de composant du type '{bauteilName}'.",
                                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Ceci est particulièrement vrai pour les MAG affectés à un générateur thermique."}</p>
    </div>
  </body>
</html>", "AbsperrungVorMag");
        }

        /// <summary>
        /// Reports a component of the given type in the supply line of a safety valve. Unlike the
        /// expansion-vessel variant, the same sentence with the name is used for both the summary
        /// and the HTML paragraph, so a change to the wording has to be made in both places to keep
        /// them alike.
        /// </summary>
        public static DitaText AbsperrungVorSicherheitsVentil(string bauteilName)
        {
            // Both the outer summary and the inner paragraph string interpolate bauteilName, so a
            // name such as "Vanne" appears twice in the resulting DitaText, once in each text.
            return new DitaText($@"La conduite d'alimentation d'une soupape de sûreté ne doit pas contenir de composant de type '{bauteilName}'.",
                                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"La conduite d'alimentation d'une soupape de sûreté ne doit pas contenir de composant de type '{bauteilName}'." }</p>
    </div>
  </body>
</html>", "AbsperrungVorSicherheitsVentil");
        }

        /// <summary>
        /// Reports a simultaneity factor below 100 percent. The caller passes the number only,
        /// because the percent sign is written after the hole: "80" gives "(80%)", while passing
        /// "80%" would give "(80%%)".
        /// </summary>
        public static DitaText AbwasserFaktorGleichzeitigkeitKleiner100(string Faktor)
        {
            // The literal "100%" needs no escaping, since percent signs have no meaning in C#
            // interpolated strings; only braces and, in verbatim strings, quotes do.
            return new DitaText($@"La valeur avec laquelle les débits volumiques des différents types d'utilisation sont calculés les uns sur les autres est inférieure à 100% ({Faktor}%).",
                                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"La valeur avec laquelle les débits volumiques des différents types d'utilisation sont calculés les uns sur les autres est inférieure à 100% ({Faktor}%)."}</p>
    </div>
  </body>
</html>", "AbwasserFaktorGleichzeitigkeitKleiner100");
        }

        /// <summary>
        /// Takes no arguments, so every call yields the same texts. The summary is a plain string
        /// literal because it has nothing to interpolate, and the paragraph repeats it word for
        /// word.
        /// </summary>
        public static DitaText AlleInEineDruckregulierungseinheitEingehendenFliesswegeMuessenVomDemSelbenStartbauteilVersorgtWerden()
        {
            return new DitaText("Toutes les voies d'écoulement entrant dans une unité de régulation de pression doivent être alimentées par le même élément de départ.",
                                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Toutes les voies d'écoulement entrant dans une unité de régulation de pression doivent être alimentées par le même élément de départ."}</p>
    </div>
  </body>
</html>", "AlleInEineDruckregulierungseinheitEingehendenFliesswegeMuessenVomDemSelbenStartbauteilVersorgtWerden");
        }

        /// <summary>
        /// Fixed message asking the user to delete an outdated heating-surface symbol and insert it
        /// again by hand; the summary and the paragraph carry identical text.
        /// </summary>
        public static DitaText AltesHeizflaechenSymbol()
        {
            return new DitaText("Symbole de surface de chauffe obsolète. Veuillez supprimer le symbole et le réinsérer manuellement.",
                                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Symbole de surface de chauffe obsolète. Veuillez supprimer le symbole et le réinsérer manuellement."}</p>
    </div>
  </body>
</html>", "AltesHeizflaechenSymbol");
        }

        /// <summary>
        /// Builds a message that one connection must not be joined to another, with the first
        /// argument placed before the verb and the second after it. Swapping the arguments swaps
        /// their places: ("A", "B") gives "A ne doit pas être raccordé à B.".
        /// </summary>
        public static DitaText AnschlussDarfNichtAnAnderenAnschlussAngeschlossenWerden(string Anschluss1, string Anschluss2)
        {
            // The sentence starts with the first argument, so a null or empty Anschluss1 leaves
            // the message starting with a space before "ne doit".
            return new DitaText($@"{Anschluss1} ne doit pas être raccordé à {Anschluss2}.",
                                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"{Anschluss1} ne doit pas être raccordé à {Anschluss2}."}</p>
    </div>
  </body>
</html>", "AnschlussDarfNichtAnAnderenAnschlussAngeschlossenWerden");
        }

        /// <summary>
        /// Fixed message about an over-long single supply line to a type S wall hydrant, with a
        /// bracketed reference in the summary. It has no parameters, so the limit of 10 x DN is
        /// only text here and is not computed.
        /// </summary>
        public static DitaText AnschlussleitungsLaengeHydrantS()
        {
            // The paragraph string begins and ends with runs of spaces that are kept in the HTML
            // as written; HTML rendering collapses them, so they do not show as indentation.
            // Inside the verbatim string, the doubled quotes around bouclage produce ordinary
            // quotation marks.
            return new DitaText($@"La conduite d'alimentation individuelle vers la bouche d'incendie murale de type S est plus longue que 10 x DN. [DIN 1988-600 | Figure A.3]",
                                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"        Pour éviter la stagnation de l'eau, cette conduite doit être raccourcie par une modification de la structure de l'installation d'eau potable (""bouclage"" de la conduite montante/de distribution selon DIN 1988-600, figure A.3).    "}</p>
    </div>
  </body>
</html>", "AnschlussleitungsLaengeHydrantS");
        }

        /// <summary>
        /// Reports an appliance that is not allowed in a circulation section. The appliance name,
        /// in apostrophes, appears only in the summary, while the paragraph gives the fixed reason
        /// about avoiding needless pressure losses.
        /// </summary>
        public static DitaText ApparatInZirkulationsteilstreckeWirdNichtUnterstuetzt(string apparat)
        {
            return new DitaText(
                $@"Appareil non autorisé dans le conduit de circulation ('{apparat}').",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Les appareils dans le conduit de circulation ne sont pas pris en charge afin d'éviter des pertes de pression inutiles."}</p>
    </div>
  </body>
</html>", "ApparatInZirkulationsteilstreckeWirdNichtUnterstuetzt");
        }

        /// <summary>
        /// Fixed message for an article number that cannot be determined because the product is not
        /// specified precisely enough; the same text is used in both places.
        /// </summary>
        public static DitaText ArtikelnummerKannNichtBestimmtWerdenWeilDasProduktNichtGenauGenugSpezifiziertIst()
        {
            return new DitaText($@"Le numéro d'article ne peut pas être déterminé, car le produit n'est pas spécifié de manière suffisamment précise.",
                                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Le numéro d'article ne peut pas être déterminé, car le produit n'est pas spécifié de manière suffisamment précise."}</p>
    </div>
  </body>
</html>", "ArtikelnummerKannNichtBestimmtWerdenWeilDasProduktNichtGenauGenugSpezifiziertIst");
        }

        /// <summary>
        /// Parallel to the previous method, but for the case where no product with the TGA number
        /// exists; the two differ only in the stated reason and in their key.
        /// </summary>
        public static DitaText ArtikelnummerKannNichtBestimmtWerdenWeilKeinProduktMitDerTgaNummerExistiert()
        {
            return new DitaText(
                $@"Le numéro d'article ne peut pas être déterminé, car il n'existe pas de produit avec le numéro TGA.",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Le numéro d'article ne peut pas être déterminé, car il n'existe pas de produit avec le numéro TGA."}</p>
    </div>
  </body>
</html>", "ArtikelnummerKannNichtBestimmtWerdenWeilKeinProduktMitDerTgaNummerExistiert");
        }

        /// <summary>
        /// ProduktLink is interpolated into both texts as given, after "pour". The factory adds no
        /// markup around it in the HTML and treats it as plain text.
        /// </summary>
        public static DitaText ArtikelnummerKonnteNichtAusVdiBestimmtWerden(string ProduktLink)
        {
            return new DitaText($@"Le numéro d'article n'a pas pu être déterminé. Aucun numéro d'article n'est défini dans le jeu de données VDI pour {ProduktLink}.",
                                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Le numéro d'article n'a pas pu être déterminé. Aucun numéro d'article n'est défini dans le jeu de données VDI pour {ProduktLink}."}</p>
    </div>
  </body>
</html>", "ArtikelnummerKonnteNichtAusVdiBestimmtWerden");
        }

        /// <summary>
        /// Same shape as the VDI variant, but the reason given is that no unique TGA record was
        /// found for the product; only the reason sentence and the key differ.
        /// </summary>
        public static DitaText ArtikelnummerKonnteNichtEindeutigBestimmtWerden(string ProduktLink)
        {
            return new DitaText($@"Le numéro d'article n'a pas pu être déterminé. Aucun enregistrement TGA unique n'a été trouvé pour {ProduktLink}.",
                                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Le numéro d'article n'a pas pu être déterminé. Aucun enregistrement TGA unique n'a été trouvé pour {ProduktLink}."}</p>
    </div>
  </body>
</html>", "ArtikelnummerKonnteNichtEindeutigBestimmtWerden");
        }

        /// <summary>
        /// Fixed message for an invalid flow path whose last section's fluid cannot be determined;
        /// it has no parameters, and the summary and paragraph are identical.
        /// </summary>
        public static DitaText AutoTeilstreckeAlsLetzteFliesswegTeilstrecke()
        {
            return new DitaText($@"Chemin d'écoulement non valide. En particulier, le fluide du dernier tronçon du chemin d'écoulement ne peut pas être déterminé.",
                                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Chemin d'écoulement non valide. En particulier, le fluide du dernier tronçon du chemin d'écoulement ne peut pas être déterminé."}</p>
    </div>
  </body>
</html>", "AutoTeilstreckeAlsLetzteFliesswegTeilstrecke");
        }

        /// <summary>
        /// Names the drainage surface in the summary, quoted in apostrophes. The paragraph drops
        /// the name and adds the advice to split the surface into several surfaces when a single
        /// channel is not possible.
        /// </summary>
        public static DitaText AW_AblaufeFlaecheAnEinKanal(string entwässerungsflächenName)
        {
            return new DitaText($@"Tous les écoulements de la surface de drainage '{entwässerungsflächenName}' doivent être drainés dans un canal commun.",
                                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Tous les écoulements d'une surface doivent être drainés dans un canal commun. Si cela n'est pas possible, divisez la surface en plusieurs surfaces."}</p>
    </div>
  </body>
</html>", "AW_AblaufeFlaecheAnEinKanal");
        }

        /// <summary>
        /// Names the drainage surface in the summary. The paragraph states the rule in conditional
        /// form: once one outlet of a surface enters a rainwater retention space, all other outlets
        /// of that surface must enter the same one.
        /// </summary>
        public static DitaText AW_AlleAblaeufeInDenselbenRueckhalteraum(string entwässerungsflächenName)
        {
            return new DitaText(
                $@"Tous les écoulements de la surface de drainage '{entwässerungsflächenName}' doivent déboucher dans le même espace de rétention des eaux pluviales.",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Si un écoulement d'une surface de drainage débouche dans un espace de rétention des eaux pluviales, alors tous les autres écoulements de la surface de drainage doivent également déboucher dans le même espace de rétention des eaux pluviales."}</p>
    </div>
  </body>
</html>", "AW_AlleAblaeufeInDenselbenRueckhalteraum");
        }

        /// <summary>
        /// All three values are inserted into both texts as given: the nominal width right after
        /// "DN ", then the available start-up flow and QAmin. The method does not compare the
        /// values and formats whatever it receives. The bracketed reference appears in the summary
        /// only.
        /// </summary>
        public static DitaText AW_AnlaufBedingungMitSimulationNichtErfuellt(string rohrNennweite, string verfügbarerAnlaufVolumenstrom, string qaMin)
        {
            return new DitaText(
                $@"Le tuyau sélectionné en DN {rohrNennweite} ne remplit pas la condition de démarrage. Le débit de démarrage disponible {verfügbarerAnlaufVolumenstrom} doit être supérieur à QAₘᵢₙ = {qaMin}. [DIN 1986-100 | Paragraphe 14.3.5]",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Le tuyau sélectionné en DN {rohrNennweite} ne remplit pas la condition de démarrage. Le débit de démarrage disponible {verfügbarerAnlaufVolumenstrom} doit être supérieur à QAₘᵢₙ = {qaMin}."}</p>
    </div>
  </body>
</html>", "AW_AnlaufBedingungMitSimulationNichtErfuellt");
        }

        /// <summary>
        /// The summary states the rule QAvorh &gt; 1,2 * QAmin, but the factor is only text,
        /// because qaMinPlus20Percent is shown as given: a caller with QAmin = 2,0 would pass "2,4"
        /// to get "1,2 * QAₘᵢₙ = 2,4". Unlike the simulation variant, there is no space between
        /// "DN" and the width. The paragraph is a fixed sentence without the values, padded with
        /// spaces that HTML collapses.
        /// </summary>
        public static DitaText AW_AnlaufBedingungNichtErfuellt(string rohrNennweite, string qaVorh, string qaMinPlus20Percent)
        {
            return new DitaText(
                $@"Le tuyau choisi en DN{rohrNennweite} ne remplit pas la condition de démarrage pour le drainage sous pression : QAᵥₒᵣₕ = {qaVorh} doit être supérieur à 1,2 * QAₘᵢₙ = {qaMinPlus20Percent}. [DIN 1986-100 | Paragraphe 14.3.5]",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"       La condition de démarrage QAᵥₒᵣₕ supérieure à 1,2 * QAₘᵢₙ n'est pas remplie pour le tuyau sélectionné.     "}</p>
    </div>
  </body>
</html>", "AW_AnlaufBedingungNichtErfuellt");
        }

        /// <summary>
        /// Both values are followed by a literal "m", so callers pass bare numbers: ("1.5", "0.8")
        /// gives "au moins 1.5m est nécessaire (actuellement : 0.8m)". Only the minimum length
        /// reappears in the paragraph.
        /// </summary>
        public static DitaText AW_AnschlussfreieZoneNachBackFlip(string mindestLaengeAnschlussFrei,
                                                                 string anschlussFreiAktuell)
        {
            return new DitaText(
                $@"Après un BackFlip, une 'zone sans raccordement' d'au moins {mindestLaengeAnschlussFrei}m est nécessaire (actuellement : {anschlussFreiAktuell}m). [Geberit]",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Il ne doit pas y avoir de rejet pendant au moins {mindestLaengeAnschlussFrei}m."}</p>
    </div>
  </body>
</html>", "AW_AnschlussfreieZoneNachBackFlip");
        }

        /// <summary>
        /// The count is appended after "LT" at the end of the sentence, so "12" gives "convertis de
        /// SW en LT 12."; the same text forms the paragraph.
        /// </summary>
        public static DitaText AW_AnzahlKonvertiertVonSwNachLT(string count)
        {
            return new DitaText($@"Des tronçons ont été convertis de SW en LT {count}.",
                                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Des tronçons ont été convertis de SW en LT {count}."}</p>
    </div>
  </body>
</html>", "AW_AnzahlKonvertiertVonSwNachLT");
        }

        /// <summary>
        /// Names the component in the summary. The paragraph notes that components without an
        /// assigned free area are skipped during backflow validation; this factory only words that
        /// rule and skips nothing itself.
        /// </summary>
        public static DitaText AW_BauteilOhneFreiflaeche(string displayName)
        {
            return new DitaText($@"L'élément de construction '{displayName}' n'est pas affecté à une surface libre.",
                                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Les éléments de construction sans surface libre attribuée sont ignorés lors de la validation du Refoulement."}</p>
    </div>
  </body>
</html>", "AW_BauteilOhneFreiflaeche");
        }

        /// <summary>
        /// Fixed message for a section whose nominal width exceeds that of the available air
        /// admittance valves. The paragraph suggests checking the width or replacing the valve with
        /// a vent end above the roof.
        /// </summary>
        public static DitaText AW_BelueftungsventilZuKlein()
        {
            return new DitaText("Le diamètre nominal du tronçon ne doit pas être supérieur à celui des vannes d'aération disponibles.",
                                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez vérifier le diamètre nominal du tronçon ou remplacer la vanne d'aération par un point final d'aération au-dessus du toit."}</p>
    </div>
  </body>
</html>", "AW_BelueftungsventilZuKlein");
        }

        /// <summary>
        /// Fixed message forbidding air admittance valves for venting tanks such as lifting
        /// stations, with a bracketed reference in the summary and a replacement hint in the
        /// paragraph. The method name contains a non-ASCII letter, which C# identifiers allow, and
        /// the key literal carries the same spelling.
        /// </summary>
        public static DitaText AW_BelüftungsVentilAnHebeanlage()
        {
            return new DitaText(
                $@"Pour la ventilation des réservoirs, par exemple des stations de relevage, il est interdit d'utiliser des vannes de ventilation. [DIN 1986-100 | Paragraphe 6.5.5]",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez remplacer la vanne d'aération par un point final d'aération."}</p>
    </div>
  </body>
</html>", "AW_BelüftungsVentilAnHebeanlage");
        }

        /// <summary>
        /// Fixed message requiring the named fitting to be the last component of the stack. The
        /// paragraph adds that a horizontal piece must follow it before it can join a collecting
        /// pipe.
        /// </summary>
        public static DitaText AW_BottomTurnNichtLetztesBauteil()
        {
            return new DitaText($@"Le BottomTurn doit être le dernier élément de construction de la colonne de chute. [Geberit]",
                                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Le BottomTurn doit être suivi d'une pièce horizontale avant de pouvoir être introduit dans une conduite collective."}</p>
    </div>
  </body>
</html>", "AW_BottomTurnNichtLetztesBauteil");
        }

        /// <summary>
        /// The first of two similar messages for an outlet lacking a surface: this one says the
        /// outlet has neither an assigned surface nor a defined theoretical discharge. Its
        /// paragraph keeps a run of spaces between its two sentences, which HTML rendering
        /// collapses to one.
        /// </summary>
        public static DitaText AW_DachablaufOhneDachflaeche()
        {
            return new DitaText("L'écoulement n'est affecté à aucune surface et n'a pas non plus d'écoulement théorique défini.",
                                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez vous assurer qu'une surface de toit ou une surface libre valable est indiquée pour l'écoulement.      Il est également possible de définir l'écoulement théorique de l'écoulement."}</p>
    </div>
  </body>
</html>", "AW_DachablaufOhneDachflaeche");
        }

        /// <summary>
        /// Companion to the previous method, with shorter wording and a paragraph that also allows
        /// the area to be given on the outlet itself. The two use separate keys.
        /// </summary>
        public static DitaText AW_DachablaufOhneFlaeche()
        {
            return new DitaText("Déroulement sans indication de surface ou de débit théorique défini.",
                                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez vous assurer qu'une surface est indiquée soit dans l'écoulement, soit dans la surface de toit ou de terrain libre attribuée. Il est également possible de définir l'écoulement théorique de l'écoulement."}</p>
    </div>
  </body>
</html>", "AW_DachablaufOhneFlaeche");
        }

        /// <summary>
        /// Fixed message for a theoretical rainwater discharge that cannot be determined. The
        /// paragraph points to the runoff coefficient of the surface assigned to the outlet.
        /// </summary>
        public static DitaText AW_DachablaufOhneSollAbfluss()
        {
            return new DitaText("L'écoulement théorique de l'eau de pluie ne peut pas être déterminé.",
                                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez vérifier si la surface attribuée à l'écoulement a un coefficient d'écoulement valable."}</p>
    </div>
  </body>
</html>", "AW_DachablaufOhneSollAbfluss");
        }

        /// <summary>
        /// The current and minimum section lengths are inserted as given, with no unit added, so
        /// any unit must already be part of the strings. The method does not check that the first
        /// value is below the second.
        /// </summary>
        public static DitaText AW_DachablaufTsLaengeUnterschritten(string CurTsLänge, string MinTsLänge)
        {
            return new DitaText($@"La longueur de tronçon de {CurTsLänge} est inférieure à la longueur de tronçon minimale requise de {MinTsLänge}.",
                                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Adaptez la longueur du tronçon ou la hauteur de l'écoulement de toit."}</p>
    </div>
  </body>
</html>", "AW_DachablaufTsLaengeUnterschritten");
        }

        /// <summary>
        /// The count goes before "élément(s)", whose optional plural lets one wording serve both
        /// "1" and larger counts. The paragraph asks the user to check the cover height and
        /// frost-free depth values.
        /// </summary>
        public static DitaText AW_DeckelGrößerRohrsohlePlusFrostfreieTiefe(string anzahlBauteile)
        {
            // Only the summary carries the count; the HTML paragraph is the same for every call.
            return new DitaText($@"Le fond de la conduite ne se trouve pas dans la zone hors gel pour {anzahlBauteile} élément(s) de construction.",
                                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez vérifier les valeurs relatives à la hauteur du couvercle et à la profondeur hors gel."}</p>
    </div>
  </body>
</html>", "AW_DeckelGrößerRohrsohlePlusFrostfreieTiefe");
        }
    }
}
