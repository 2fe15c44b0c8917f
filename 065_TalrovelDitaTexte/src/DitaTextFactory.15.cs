/*
 * Builds DitaText message objects for design-check findings. Each static method returns a new
 * DitaText made from three strings: a one-line French text with the caller's values inserted, a
 * complete HTML page, and the method's own name taken through nameof. The HTML page's paragraph
 * either repeats the short text or replaces it with a remedy or a checklist. Every method reads
 * only its own parameters, so no state is shared and the methods can be called in any order. The
 * HTML head, with its charset meta tag, stylesheet link and inline font style, is written out
 * identically in every method, so a layout change has to be repeated in each one.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// All three arguments are strings, so the caller does all number and unit formatting, and
        /// the values are inserted exactly as given. For example, vorgabe "A",
        /// verfuegbarer_Druck_pro_Meter "8 mbar/m" and minimaler_Druck_pro_Meter "10 mbar/m" end
        /// the sentence with "avec 8 mbar/m est inférieure à 10 mbar/m.".
        /// </summary>
        static public DitaText OptionenDeaktiviertWeilVerfuegbarerDruckZuKlein(string vorgabe, string verfuegbarer_Druck_pro_Meter, string minimaler_Druck_pro_Meter)
        {
            // The short text is two interpolated pieces joined with +, and the HTML paragraph
            // rebuilds the same two pieces inline rather than reusing them, so any wording change
            // must be made twice. Otherwise the plain and HTML texts drift apart. In the $@ HTML
            // string, quotes are doubled as "" and the CSS braces as {{ }}, so they come out as
            // literal characters. A single brace would open an interpolation hole and break
            // compilation. The string also starts with a line break before <html>.
            return new DitaText(
                    $"Veuillez désactiver les options 'Conduites d'étage et d'alimentation individuelle pour {vorgabe} et 'Conduites de distribution principales tendent à être plus petites', " +
                    $"car la pression disponible dans le chemin d'écoulement le plus défavorable avec {verfuegbarer_Druck_pro_Meter} est inférieure à {minimaler_Druck_pro_Meter}.",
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
        <p class=""p"">{$"Veuillez désactiver les options 'Conduites d'étage et d'alimentation individuelle pour {vorgabe} et 'Conduites de distribution principales tendent à être plus petites', " +
                $"car la pression disponible dans le chemin d'écoulement le plus défavorable avec {verfuegbarer_Druck_pro_Meter} est inférieure à {minimaler_Druck_pro_Meter}."}</p>
    </div>
  </body>
</html>",
                    nameof(OptionenDeaktiviertWeilVerfuegbarerDruckZuKlein)
                );
        }

        /// <summary>
        /// Both arguments appear only in the short text. The HTML paragraph holds a fixed remedy
        /// sentence that names neither the symbol or segment type nor the product sequence.
        /// </summary>
        static public DitaText OptionenProduktNichtVerfuegbar(string symbolIdOderTeilstreckenTyp, string produktfolge)
        {
            // produktfolge is wrapped as ID='…'. C# interpolation turns a null into an empty
            // string, so a null or empty argument still prints ID='' rather than dropping the
            // field. nameof is resolved at compile time, so renaming the method also changes the
            // identifier passed as the third argument.
            return new DitaText(
                   $"La séquence de produits définie dans les options pour '{symbolIdOderTeilstreckenTyp}' n'est pas disponible dans la configuration actuelle des matériaux (ID='{produktfolge}').",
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
        <p class=""p"">{$"Veuillez ajuster les options de conception ou modifier la configuration du matériel."}</p>
    </div>
  </body>
</html>",
                    nameof(OptionenProduktNichtVerfuegbar)
                 );
        }

        /// <summary>
        /// Takes no input, so every call produces the same texts. The HTML paragraph repeats the
        /// short text word for word.
        /// </summary>
        static public DitaText PipeSegmentLaenge0()
        {
            // The $ prefix on the short text has no holes to fill, so the result is a constant
            // sentence even though it is written as an interpolated string.
            return new DitaText(
                    $"Segment de conduite de longueur 0 trouvé.",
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
        <p class=""p"">{$"Segment de conduite de longueur 0 trouvé."}</p>
    </div>
  </body>
</html>",
                nameof(PipeSegmentLaenge0)
                );
        }

        /// <summary>
        /// Anschluss is inserted inside single quotes in both the short text and the HTML
        /// paragraph. A null argument therefore shows as '' in both places.
        /// </summary>
        static public DitaText PositionVonAnschlussNichtGesetzt(string Anschluss)
        {
            // The HTML paragraph is a nested $"…" that copies the short text. It is evaluated when
            // the outer string is built, and the value goes into the markup verbatim.
            return new DitaText(
                    $"Erreur de saisie : La position du raccordement '{Anschluss}' n'est pas définie.",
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
        <p class=""p"">{$"Erreur de saisie : La position du raccordement '{Anschluss}' n'est pas définie."}</p>
    </div>
  </body>
</html>",
                    nameof(PositionVonAnschlussNichtGesetzt)
                    );
        }

        /// <summary>
        /// No parameters. Both texts carry the same general statement about problems while copying
        /// segments, with nothing identifying which segments were involved.
        /// </summary>
        static public DitaText ProblemeBeimKopierenVonTeilstrecken()
        {
            // The plain and HTML texts are identical, so a translation change must be applied to
            // both literals.
            return new DitaText(
                    $"Des problèmes sont apparus lors de la copie de tronçons.",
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
        <p class=""p"">{$"Des problèmes sont apparus lors de la copie de tronçons."}</p>
    </div>
  </body>
</html>",
                   nameof(ProblemeBeimKopierenVonTeilstrecken)
                 );
        }

        /// <summary>
        /// Bauteilname appears in both texts. This method and the two that follow share the same
        /// shape and differ in what they state about the component's product sequence.
        /// </summary>
        static public DitaText ProduktFolgeFuerBauteilKannNichtErmitteltWerden(string Bauteilname)
        {
            // The nested interpolation inside the HTML paragraph repeats the short sentence with
            // the same Bauteilname hole.
            return new DitaText(
                    $"La séquence de produits pour l'élément de construction '{Bauteilname}' ne peut pas être déterminée.",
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
        <p class=""p"">{$"La séquence de produits pour l'élément de construction '{Bauteilname}' ne peut pas être déterminée."}</p>
    </div>
  </body>
</html>",
                    nameof(ProduktFolgeFuerBauteilKannNichtErmitteltWerden)
                  );
        }

        /// <summary>
        /// Companion to the "more than one product" message below. This one says the product
        /// sequence of the named component contains no product at all.
        /// </summary>
        static public DitaText ProduktFolgeVonBauteilEnthältKeineProdukte(string Bauteilname)
        {
            // Both texts state the empty case. They take no count, because no count is needed to
            // state it.
            return new DitaText(
                    $"La séquence de produits de l'élément de construction '{Bauteilname}' ne contient aucun produit.",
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
        <p class=""p"">{$"La séquence de produits de l'élément de construction '{Bauteilname}' ne contient aucun produit."}</p>
    </div>
  </body>
</html>",
                    nameof(ProduktFolgeVonBauteilEnthältKeineProdukte)
                   );
        }

        /// <summary>
        /// Says the product sequence of the named component holds more than one product. Like the
        /// previous method, it takes only the name and no count.
        /// </summary>
        static public DitaText ProduktFolgeVonBauteilEnthältMehrAls1Produkt(string Bauteilname)
        {
            // The sentence repeats word for word in the HTML paragraph, so both copies must change
            // together.
            return new DitaText(
                    $"La séquence de produits de l'élément de construction '{Bauteilname}' contient plus d'un produit.",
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
        <p class=""p"">{$"La séquence de produits de l'élément de construction '{Bauteilname}' contient plus d'un produit."}</p>
    </div>
  </body>
</html>",
                nameof(ProduktFolgeVonBauteilEnthältMehrAls1Produkt)
                );
        }

        /// <summary>
        /// Rohr1 to Rohr3 and Grund appear only in the short text. Grund follows the colon with no
        /// period after it, so its own punctuation ends the sentence. For example, Grund "dimension
        /// inconnue" gives "…ne peut pas être déterminé : dimension inconnue".
        /// </summary>
        static public DitaText ProduktFuerBauteilKannNichtErmitteltWerden(string Bauteilname, string Rohr1, string Rohr2, string Rohr3, string Grund)
        {
            // The nested string inside the paragraph is a regular interpolated string, not a
            // verbatim one. Its \r\n escapes therefore become real CR LF characters in the HTML,
            // and its <ul>/<li> markup is emitted as-is, so the checklist renders as a bulleted
            // list after "Veuillez vérifier :".
            return new DitaText(
                    $"Le produit pour le composant '{Bauteilname}' avec les tuyaux raccordés '{Rohr1}', '{Rohr2}', '{Rohr3}' ne peut pas être déterminé : {Grund}",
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
        <p class=""p"">{$"Veuillez vérifier : <ul>\r\n" +
        $"  <li>le tracé de la ligne</li>\r\n" +
        $"  <li>la dimension des tronçons raccordés</li>\r\n" +
        $"  <li>l'ordre des tuyaux des tronçons raccordés</li>\r\n" +
        $"</ul>"}</p>
    </div>
  </body>
</html>",
                   nameof(ProduktFuerBauteilKannNichtErmitteltWerden)
                    );
        }

        /// <summary>
        /// A four-pipe variant of the method above. The short text adds a fourth quoted pipe,
        /// Rohr4, and the HTML checklist is identical, so changes to the checklist wording belong
        /// in both methods.
        /// </summary>
        static public DitaText ProduktFuerKreuzstueckKannNichtErmitteltWerden(string Bauteilname, string Rohr1, string Rohr2, string Rohr3, string Rohr4, string Grund)
        {
            // The pipe names and Grund are again absent from the HTML page, which shows only the
            // checklist.
            return new DitaText(
                $"Le produit pour le composant '{Bauteilname}' avec les tuyaux raccordés '{Rohr1}', '{Rohr2}', '{Rohr3}', '{Rohr4}' ne peut pas être déterminé : {Grund}",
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
        <p class=""p"">{$"Veuillez vérifier : <ul>\r\n" +
        $"  <li>le tracé de la ligne</li>\r\n" +
        $"  <li>la dimension des tronçons raccordés</li>\r\n" +
        $"  <li>l'ordre des tuyaux des tronçons raccordés</li>\r\n" +
        $"</ul>"}</p>
    </div>
  </body>
</html>",
                nameof(ProduktFuerKreuzstueckKannNichtErmitteltWerden)
              );
        }

        /// <summary>
        /// Takes no parameters. The pipe-sequence name is part of the fixed short text. The HTML
        /// gives only the remedy of changing the pipe routing.
        /// </summary>
        static public DitaText ProduktFuerSuperTubeKreuzstueckKannNichtErmitteltWerden()
        {
            // The call's closing semicolon sits on its own line after the parenthesis. This
            // changes nothing in the result.
            return new DitaText(
                $"La séquence de tuyaux 'Silent Pro SuperTube' ne supporte actuellement pas les croisements.",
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
        <p class=""p"">{$"Veuillez modifier le tracé des conduites en conséquence."}</p>
    </div>
  </body>
</html>",
                nameof(ProduktFuerSuperTubeKreuzstueckKannNichtErmitteltWerden)
                )
                ;
        }

        /// <summary>
        /// Bauteilname appears only in the short text. The HTML tells the user either to pick a
        /// product in the design options or to fix it in the drawing.
        /// </summary>
        static public DitaText ProduktNichtZugewiesen(string Bauteilname)
        {
            // Like the other methods, it builds a fresh object on each call, so callers can hold
            // or change the result without affecting later calls.
            return new DitaText(
                    $"Aucun produit n'a encore été sélectionné pour le composant '{Bauteilname}'.",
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
        <p class=""p"">{$"Veuillez sélectionner un produit dans les options de conception ou fixer le produit dans le dessin."}</p>
    </div>
  </body>
</html>",
                    nameof(ProduktNichtZugewiesen)
                );
        }

        /// <summary>
        /// No parameters. The HTML paragraph joins a lead sentence with a two-item list: reduce to
        /// one thermal valve per circuit, or use static valves in shared circuits.
        /// </summary>
        static public DitaText ProZirkulationskreisIstNurEinThermischesVentilZulaessig()
        {
            // The extra spaces around the first list item are part of the string. HTML rendering
            // collapses them, so they do not change the displayed text.
            return new DitaText(
                $"Dans le circuit de circulation, plusieurs robinets thermiques en série ne sont pas autorisés.",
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
        <p class=""p"">{$"Veuillez vérifier la technique de régulation dans le circuit de circulation affiché. " +
        $"    <ul>\r\n" +
        $"  <li>       Réduisez les robinets thermiques à un seul par circuit de circulation.          </li>\r\n" +
        $"  <li>Remplacez les robinets thermiques par des robinets statiques dans les circuits de circulation utilisés en commun. </li>\r\n" +
        $"</ul>"}</p>
    </div>
  </body>
</html>",
                nameof(ProZirkulationskreisIstNurEinThermischesVentilZulaessig)
                );
        }

        /// <summary>
        /// Takes no input. The short text names the computed operating point in parentheses, and
        /// the HTML points the user to the product selection dialog.
        /// </summary>
        static public DitaText PumpenLeistungNichtAusreichend()
        {
            // The HTML paragraph is a single constant sentence, so no caller data reaches the
            // page.
            return new DitaText(
                    $"La pompe sélectionnée ne permet pas de couvrir le point de fonctionnement calculé (Hauteur de refoulement/Débit de refoulement).",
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
        <p class=""p"">{$"Veuillez sélectionner une pompe adaptée dans la boîte de dialogue de sélection des produits."}</p>
    </div>
  </body>
</html>",
                   nameof(PumpenLeistungNichtAusreichend)
                 );
        }

        /// <summary>
        /// The short text is a plain literal without $ since it has no holes. The HTML paragraph
        /// uses $ with the same sentence, and both must stay in step.
        /// </summary>
        static public DitaText PwccRuecklaufFehlendeEingehendeTeilstrecke()
        {
            // The message covers only the case of zero incoming segments. The case with too many
            // incoming segments uses the next method, which takes the count.
            return new DitaText(
                "Retour d'eau froide sans tronçon PWC/PWC-C entrant.",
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
        <p class=""p"">{$"Retour d'eau froide sans tronçon PWC/PWC-C entrant."}</p>
    </div>
  </body>
</html>",
                    nameof(PwccRuecklaufFehlendeEingehendeTeilstrecke)
                );
        }

        /// <summary>
        /// anzahlEingehend is a string, so the caller formats the count. For example, "3" ends both
        /// texts with "Nombre entrant : 3.".
        /// </summary>
        static public DitaText PwccRuecklaufZuvieleEingehendeTeilstrecken(string anzahlEingehend)
        {
            // The count appears in both the short text and the HTML paragraph, which repeats the
            // whole sentence.
            return new DitaText(
                    $"Le retour d'eau froide ne doit comporter qu'un seul tronçon entrant PWC/PWC-C. Nombre entrant : {anzahlEingehend}.",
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
        <p class=""p"">{$"Le retour d'eau froide ne doit comporter qu'un seul tronçon entrant PWC/PWC-C. Nombre entrant : {anzahlEingehend}."}</p>
    </div>
  </body>
</html>",
                    nameof(PwccRuecklaufZuvieleEingehendeTeilstrecken)
                 );
        }

        /// <summary>
        /// Every RBZ_ method here except RBZ_FettUndSwNichtZulaessig uses the same fixed HTML
        /// remedy, "Veuillez corriger le dessin.". Those methods differ only in the short text and
        /// the nameof identifier.
        /// </summary>
        static public DitaText RBZ_AnschluesseImBereichDeckenausfaedelung()
        {
            // No parameters, so the message says raccords are not allowed in the ceiling threading
            // zone without naming which ones.
            return new DitaText(
                    $"Aucun raccord ne doit se trouver dans la zone de l'enfilage du plafond.",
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
        <p class=""p"">{$"Veuillez corriger le dessin."}</p>
    </div>
  </body>
</html>",
                    nameof(RBZ_AnschluesseImBereichDeckenausfaedelung)
                    );

           
        }

        /// <summary>
        /// Sibling of the next method. Here the device connection must not sit at the connection
        /// height. The next one covers the return height.
        /// </summary>
        static public DitaText RBZ_AnschlussAufAnbindeHöhe()
        {
            // The short text is constant. The HTML paragraph is the shared RBZ_ remedy sentence.
            return new DitaText(
                    $"Le raccordement de l'appareil ne doit pas se trouver à la hauteur du raccordement.",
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
        <p class=""p"">{$"Veuillez corriger le dessin."}</p>
    </div>
  </body>
</html>",
                    nameof(RBZ_AnschlussAufAnbindeHöhe)
                    );


        }

        /// <summary>
        /// Same structure as the method above, with the height named in the text changed to the
        /// return height.
        /// </summary>
        static public DitaText RBZ_AnschlussAufRückführungsHöhe()
        {
            // The blank lines after the return in some neighbouring methods and the missing ones
            // here make no difference to the result.
            return new DitaText(
                    $"Le raccordement de l'appareil ne doit pas se trouver à la hauteur du retour.",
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
        <p class=""p"">{$"Veuillez corriger le dessin."}</p>
    </div>
  </body>
</html>",
                    nameof(RBZ_AnschlussAufRückführungsHöhe)
                    );
        }

        /// <summary>
        /// Produces exactly the same two texts as RBZ_BauteilFase below. Only the nameof identifier
        /// tells the two results apart.
        /// </summary>
        static public DitaText RBZ_BauteilAnschlussFase(string FaseLength)
        {
            // FaseLength is inserted after "chanfrein de" with nothing after it but a period, so
            // the caller supplies any unit. For example, "45°" gives "avec un chanfrein de 45°.".
            return new DitaText(
                    $"L'élément de construction ne peut pas être raccordé à une conduite verticale avec un chanfrein de {FaseLength}.",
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
        <p class=""p"">{$"Veuillez corriger le dessin."}</p>
    </div>
  </body>
</html>",
                    nameof(RBZ_BauteilAnschlussFase)
                    );
        }

        /// <summary>
        /// SammelAnschlussHeight is a preformatted string inserted after "d'une hauteur de". For
        /// example, "12 cm" yields "…d'une hauteur de 12 cm.".
        /// </summary>
        static public DitaText RBZ_BauteilAnschlussleitungHoehe(string SammelAnschlussHeight)
        {
            // The value appears only in the short text. The HTML paragraph is the shared RBZ_
            // remedy.
            return new DitaText(
                    $"L'élément de construction ne peut pas être raccordé à une conduite de raccordement d'une hauteur de {SammelAnschlussHeight}.",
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
        <p class=""p"">{$"Veuillez corriger le dessin."}</p>
    </div>
  </body>
</html>",
                    nameof(RBZ_BauteilAnschlussleitungHoehe)
                    );
        }

        /// <summary>
        /// Takes no parameters. It states that device connections must not lie on top of each
        /// other, while the next method covers connections that are too close together.
        /// </summary>
        static public DitaText RBZ_BauteilAnschlussUebereinander()
        {
            // Both texts are constant, so every call returns equal content.
            return new DitaText(
                    $"Les raccordements des appareils ne doivent pas se superposer.",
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
        <p class=""p"">{$"Veuillez corriger le dessin."}</p>
    </div>
  </body>
</html>",
                    nameof(RBZ_BauteilAnschlussUebereinander)
                    );
        }

        /// <summary>
        /// Sibling of the overlap check above, for connections placed too close together rather
        /// than on top of each other. No distance values are passed in.
        /// </summary>
        static public DitaText RBZ_BauteilAnschlussZuDicht()
        {
            // The short text gives no minimum spacing, because the method takes no input.
            return new DitaText(
                    $"Les raccordements des appareils sont trop rapprochés les uns des autres.",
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
        <p class=""p"">{$"Veuillez corriger le dessin."}</p>
    </div>
  </body>
</html>",
                    nameof(RBZ_BauteilAnschlussZuDicht)
                    );
        }

        /// <summary>
        /// Identical wording to RBZ_BauteilAnschlussFase, including the FaseLength hole. Only the
        /// nameof argument differs.
        /// </summary>
        static public DitaText RBZ_BauteilFase(string FaseLength)
        {
            // Any wording change here should be mirrored in RBZ_BauteilAnschlussFase, or the two
            // messages will diverge.
            return new DitaText(
                    $"L'élément de construction ne peut pas être raccordé à une conduite verticale avec un chanfrein de {FaseLength}.",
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
        <p class=""p"">{$"Veuillez corriger le dessin."}</p>
    </div>
  </body>
</html>",
                    nameof(RBZ_BauteilFase)
                    );


        }

        /// <summary>
        /// Verzug is inserted after "conduite de distribution d'une hauteur de", so it is read as a
        /// height. The caller formats it, for example "30 cm".
        /// </summary>
        static public DitaText RBZ_BauteilVerteillleitung(string Verzug)
        {
            // The value appears only in the short text. The HTML carries the shared remedy.
            return new DitaText(
                    $"L'élément de construction ne peut pas être raccordé à une conduite de distribution d'une hauteur de {Verzug}.",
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
        <p class=""p"">{$"Veuillez corriger le dessin."}</p>
    </div>
  </body>
</html>",
                    nameof(RBZ_BauteilVerteillleitung)
                    );

           
        }

        /// <summary>
        /// No parameters. The text states that the ventilation valve cannot sit between the last
        /// two devices.
        /// </summary>
        static public DitaText RBZ_BeluefungsventilZwischenVerbraucher()
        {
            // The HTML paragraph gives the generic drawing-correction remedy rather than repeating
            // the rule.
            return new DitaText(
                    $"La vanne d'aération ne peut pas être placée entre les deux derniers appareils.",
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
        <p class=""p"">{$"Veuillez corriger le dessin."}</p>
    </div>
  </body>
</html>",
                    nameof(RBZ_BeluefungsventilZwischenVerbraucher)
                    );
        }

        /// <summary>
        /// The 1,75 m threshold is literal text, not a parameter, so it does not follow any value
        /// the caller passes in. Changing the limit means editing this string.
        /// </summary>
        static public DitaText RBZ_DeckenausfaedelungHoeheZuGering()
        {
            // The number uses a comma as its decimal separator because it is fixed French text,
            // not a formatted value.
            return new DitaText(
                    $"Le distributeur supérieur doit se trouver à au moins 1,75 m au-dessus du sol dans le cas d'une sortie de plafond.",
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
        <p class=""p"">{$"Veuillez corriger le dessin."}</p>
    </div>
  </body>
</html>",
                    nameof(RBZ_DeckenausfaedelungHoeheZuGering)
                    );

           
        }

        /// <summary>
        /// Companion to the next method. This one rejects direct secondary ventilation because the
        /// vertical distance is too small, while the next one rejects it for lying outside the
        /// room.
        /// </summary>
        static public DitaText RBZ_DirekteNebenlueftungAbstand()
        {
            // No distance value is passed in, so the short text cannot state by how much the
            // vertical distance falls short.
            return new DitaText(
                    $"La ventilation secondaire directe ne peut pas être construite en raison d'une distance verticale trop faible.",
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
        <p class=""p"">{$"Veuillez corriger le dessin."}</p>
    </div>
  </body>
</html>",
                    nameof(RBZ_DirekteNebenlueftungAbstand)
                    );
        }

        /// <summary>
        /// Covers the room-boundary case for direct secondary ventilation, with no parameters.
        /// </summary>
        static public DitaText RBZ_DirekteNebenlueftungRaumgrenze()
        {
            // The texts are constant. Only the nameof identifier distinguishes this message from
            // the distance case.
            return new DitaText(
                    $"La ventilation secondaire directe ne peut pas être construite en dehors des limites de la pièce.",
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
        <p class=""p"">{$"Veuillez corriger le dessin."}</p>
    </div>
  </body>
</html>",
                    nameof(RBZ_DirekteNebenlueftungRaumgrenze)
                    );


        }

        /// <summary>
        /// Takes no input. It states that the bevel for the ventilation valve on the collective
        /// connection line cannot be created.
        /// </summary>
        static public DitaText RBZ_FaseBelueftungsVentil()
        {
            // The HTML gives the shared RBZ_ remedy sentence.
            return new DitaText(
                    $"Le chanfrein pour la soupape d'aération sur la conduite de raccordement collective ne peut pas être créé.",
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
        <p class=""p"">{$"Veuillez corriger le dessin."}</p>
    </div>
  </body>
</html>",
                    nameof(RBZ_FaseBelueftungsVentil)
                    );
        }

        /// <summary>
        /// The only RBZ_ method with its own remedy. Its HTML tells the user not to combine SW and
        /// grease connections in one room, instead of the generic correction sentence.
        /// </summary>
        static public DitaText RBZ_FettUndSwNichtZulaessig()
        {
            // The short text states the forbidden combination, while the HTML adds the per-room
            // scope that the short text leaves out.
            return new DitaText(
                    $"La combinaison d'appareils avec des raccords SW et des raccords de graisse n'est pas autorisée.",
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
        <p class=""p"">{$"Ne combinez pas d'appareils avec des raccords SW et des raccords pour graisse dans une même pièce."}</p>
    </div>
  </body>
</html>",
                    nameof(RBZ_FettUndSwNichtZulaessig)
                    );
        }



    }
}
