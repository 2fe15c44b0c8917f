/*
 * Builds French user messages for drawing and pipe-network checks as DitaText objects, one static
 * method per message. Every method calls the DitaText constructor with three strings: a one-line
 * message, a complete HTML page holding one hint paragraph, and a string identical to the method's
 * own name. The HTML skeleton is repeated verbatim in every method: the UTF-8 meta tag, the
 * commonltr.css link and the inline Segoe UI body style. A layout change therefore has to be made
 * in each method. Methods with parameters only splice the given strings into the text; they check,
 * convert and compute nothing, and no method shares state with another.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no parameters, so every call yields the same three strings; the HTML hint only
        /// asks the user to correct the drawing.
        /// </summary>
        public static DitaText RBZ_HorizontaleLeitungZuNaheAnAnschluss()
        {
            // The HTML is a verbatim interpolated string, so doubled quotes produce one quote
            // character. The CSS braces are doubled so the compiler does not read them as
            // interpolation holes. The only hole wraps a constant string, so the paragraph text is
            // fixed.
            return new DitaText("Une conduite entrant horizontalement se trouve dans la zone d'un raccord d'élément de construction.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Veuillez corriger le dessin."}</p>
    </div>
  </body>
</html>", $"RBZ_HorizontaleLeitungZuNaheAnAnschluss");
        }

        /// <summary>
        /// Shares the generic "correct the drawing" hint with the other RBZ_ methods; only the
        /// one-line message differs.
        /// </summary>
        public static DitaText RBZ_KonstruktionInnerhalbRaumgrenzeNichtMoeglich()
        {
            // The third argument is an interpolated string with no holes, so it is a constant
            // equal to the method name. Renaming the method does not change it unless this literal
            // is edited too.
            return new DitaText("La construction n'est pas possible dans les limites de la pièce.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Veuillez corriger le dessin."}</p>
    </div>
  </body>
</html>", $"RBZ_KonstruktionInnerhalbRaumgrenzeNichtMoeglich");
        }

        /// <summary>
        /// Fixed message about insufficient room height, with the same generic hint paragraph as
        /// its RBZ_ neighbours.
        /// </summary>
        public static DitaText RBZ_RaumHoeheZuGering()
        {
            return new DitaText("La hauteur de la pièce est trop faible.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Veuillez corriger le dessin."}</p>
    </div>
  </body>
</html>", $"RBZ_RaumHoeheZuGering");
        }

        /// <summary>
        /// FaseLength goes only into the one-line message; the HTML keeps the generic hint. No unit
        /// is appended, so any unit must already be part of the passed string.
        /// </summary>
        public static DitaText RBZ_SammelleitungFase(string FaseLength)
        {
            // With FaseLength "30 mm" the message ends in "avec un chanfrein de 30 mm." A null
            // argument becomes an empty string under C# interpolation, giving "chanfrein de .".
            // The $ on the hint literal has no holes, so it behaves like a plain constant.
            return new DitaText($"Le collecteur ne peut pas être raccordé à une conduite verticale avec un chanfrein de {FaseLength}.", $@"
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
</html>", $"RBZ_SammelleitungFase");
        }

        /// <summary>
        /// Fixed message for a ventilation that cannot be built because a distance is too small. No
        /// distance value is passed in or shown.
        /// </summary>
        public static DitaText RBZ_UmlueftungAbstand()
        {
            return new DitaText("La ventilation ne peut pas être construite en raison d'une distance trop faible.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Veuillez corriger le dessin."}</p>
    </div>
  </body>
</html>", $"RBZ_UmlueftungAbstand");
        }

        /// <summary>
        /// Same as the general distance message, but the text names the horizontal distance; the
        /// hint paragraph is identical.
        /// </summary>
        public static DitaText RBZ_UmlueftungAbstandHorizontal()
        {
            return new DitaText("La ventilation ne peut pas être construite en raison d'une distance horizontale trop faible.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Veuillez corriger le dessin."}</p>
    </div>
  </body>
</html>", $"RBZ_UmlueftungAbstandHorizontal");
        }

        /// <summary>
        /// Fixed message stating that room height is below the deformation height; no heights are
        /// passed, so the text carries no figures.
        /// </summary>
        public static DitaText RBZ_UmlueftungRaumgrenze()
        {
            return new DitaText("La ventilation ne peut pas être construite, car la hauteur de la pièce est inférieure à la hauteur de déformation.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Veuillez corriger le dessin."}</p>
    </div>
  </body>
</html>", $"RBZ_UmlueftungRaumgrenze");
        }

        /// <summary>
        /// Fixed message forbidding the ventilation between the last two appliances, with the
        /// generic hint.
        /// </summary>
        public static DitaText RBZ_UmlueftungZwischenVerbraucher()
        {
            return new DitaText("La ventilation ne peut pas être placée entre les deux derniers appareils.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Veuillez corriger le dessin."}</p>
    </div>
  </body>
</html>", $"RBZ_UmlueftungZwischenVerbraucher");
        }

        /// <summary>
        /// Fixed message stating that no appliance may lie in the exit zone, with the generic hint.
        /// </summary>
        public static DitaText RBZ_VerbraucherImAusfaedelungsbereich()
        {
            return new DitaText("Aucun appareil ne doit se trouver dans la zone de sortie.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Veuillez corriger le dessin."}</p>
    </div>
  </body>
</html>", $"RBZ_VerbraucherImAusfaedelungsbereich");
        }

        /// <summary>
        /// Vertical counterpart of the horizontal-conduit message: same structure, same hint,
        /// different wording of the one-line text.
        /// </summary>
        public static DitaText RBZ_VertikaleLeitungZuNaheAnAnschluss()
        {
            return new DitaText("Une conduite verticale se trouve dans la zone de raccordement d'un élément de construction.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Veuillez corriger le dessin."}</p>
    </div>
  </body>
</html>", $"RBZ_VertikaleLeitungZuNaheAnAnschluss");
        }


        /// <summary>
        /// Takes seven preformatted strings and places them in this order. First the valve name in
        /// single quotes, then the authority range maximum before minimum in percent. Next comes
        /// the Kv range, again maximum before minimum, in m³/h. Last come the operating point's
        /// percent and its Kv value.
        /// </summary>
        public static DitaText RegulierVentilAusserhalbVonAutoritaetsBereich(string ventilBezeichnung, string autoritaetMax, string autoritaetMin, string autoritaetMaxKv, string autoritaetMinKv, string ventilAutoritaet, string ventilAutoritaetKv)
        {
            // With autoritaetMax "50" and autoritaetMin "25" the range reads "de 50-25%", because
            // the maximum is written first. The hint's inner literal is a regular string inside
            // the hole, so \r\n are escape sequences producing line breaks, unlike in the verbatim
            // outer string. Its ul markup is inserted unchanged, so the list sits inside the p
            // element.
            return new DitaText($"La plage d'autorité du Robinet '{ventilBezeichnung}' de {autoritaetMax}-{autoritaetMin}% (valeur Kv {autoritaetMaxKv}-{autoritaetMinKv} m³/h) est quittée. Point de fonctionnement : {ventilAutoritaet}% (valeur Kv {ventilAutoritaetKv} m³/h).", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Veuillez vérifier l'utilisation d'autres techniques de régulation.      <ul>\r\n  <li>Utilisez une régulation à plusieurs niveaux avec un organe de régulation en amont.</li>\r\n  <li>Adaptez le tracé de la tuyauterie.</li>\r\n  <li>Changez la séquence de produits.</li>\r\n  <li>Modifiez la plage d'autorité autorisée dans les options de conception.</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>", $"RegulierVentilAusserhalbVonAutoritaetsBereich");
        }

        /// <summary>
        /// Both outputs are built from the same two parameters with identical wording, so a wording
        /// change must be made in the short message and in the HTML paragraph alike.
        /// </summary>
        public static DitaText RegulierventilDifferenzDruckBereichUebergabeUeberschritten(string MaxDifferenzdruck, string Differenzdruck)
        {

            // With MaxDifferenzdruck "2 bar" and Differenzdruck "2,5 bar" the text reads
            // "autorisée de 2 bar est dépassée ... (2,5 bar)." Units come only from the passed
            // strings.
            return new DitaText($"La pression aval maximale autorisée de {MaxDifferenzdruck} est dépassée au niveau de la vanne de régulation ({Differenzdruck}).", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"La pression aval maximale autorisée de {MaxDifferenzdruck} est dépassée au niveau de la vanne de régulation ({Differenzdruck})."}</p>
    </div>
  </body>
</html>", $"RegulierventilDifferenzDruckBereichUebergabeUeberschritten");
        }

        /// <summary>
        /// Mirrors the maximum-pressure message above for the lower limit. The one-line text and
        /// the HTML paragraph use the same wording and the same two parameters.
        /// </summary>
        public static DitaText RegulierventilDifferenzDruckBereichUebergabeUnterschritten(string MinDifferenzdruck, string Differenzdruck)
        {
            // With MinDifferenzdruck "0,5 bar" and Differenzdruck "0,3 bar" the text reads
            // "minimale autorisée de 0,5 bar n'est pas atteinte ... (0,3 bar)."
            return new DitaText($"La pression aval minimale autorisée de {MinDifferenzdruck} n'est pas atteinte au niveau de la vanne de régulation ({Differenzdruck}).", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"La pression aval minimale autorisée de {MinDifferenzdruck} n'est pas atteinte au niveau de la vanne de régulation ({Differenzdruck})."}</p>
    </div>
  </body>
</html>", $"RegulierventilDifferenzDruckBereichUebergabeUnterschritten");
        }

        /// <summary>
        /// The one-line message ends with a DIN 1986-100 paragraph reference in square brackets as
        /// plain text. The HTML hint drops the reference and instead states where the cleaning
        /// pipes must be accessible.
        /// </summary>
        public static DitaText ReinigungsrohreAmEndeDerFallleitung()
        {
            return new DitaText("Les tuyaux de nettoyage doivent être prévus à l'extrémité d'une conduite de chute. [DIN 1986-100 | Paragraphe 6.6]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Les tuyaux de nettoyage dans les conduites de chute ou les terminaisons de tuyaux doivent être prévus à des endroits accessibles à la transition entre une conduite verticale et une conduite collective."}</p>
    </div>
  </body>
</html>", $"ReinigungsrohreAmEndeDerFallleitung");
        }

        /// <summary>
        /// The 20 m interval appears only as literal text, with no parameter or constant behind it.
        /// Changing it means editing both the one-line message and the hint paragraph.
        /// </summary>
        public static DitaText ReinigungsverschlüsseAlle20Meter()
        {

            return new DitaText("Des fermetures de nettoyage dans les conduites de base et les collecteurs doivent être prévues au moins tous les 20 m. [DIN 1986-100 | Paragraphe 6.6]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Pour permettre le nettoyage des conduits, des obturateurs de nettoyage doivent être prévus tous les 20 m."}</p>
    </div>
  </body>
</html>", $"ReinigungsverschlüsseAlle20Meter");
        }

        /// <summary>
        /// The 60 m interval is literal text in both strings. The one-line message speaks of
        /// open-flow inspection chambers, while the hint speaks of cleaning closures.
        /// </summary>
        public static DitaText ReinigungsverschlüsseOhneRichtungsänderungenAbDN200Alle60Meter()
        {
            return new DitaText("Des regards à écoulement ouvert doivent être prévus dans les conduites de base sans changement de direction tous les 60 m. [DIN 1986-100 | Paragraphe 6.6]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Afin de permettre le nettoyage des conduits, il faut prévoir des obturateurs de nettoyage tous les 60 m."}</p>
    </div>
  </body>
</html>", $"ReinigungsverschlüsseOhneRichtungsänderungenAbDN200Alle60Meter");
        }

        /// <summary>
        /// The 40 m interval is literal text in both strings. Apart from the interval and wording,
        /// the structure matches the 20 m and 60 m variants.
        /// </summary>
        public static DitaText ReinigungsverschlüsseOhneRichtungsänderungenBisDN150Alle40Meter()
        {
            return new DitaText("Des fermetures de nettoyage dans les conduites de base sans changement de direction doivent être prévues au moins tous les 40 m. [DIN 1986-100 | Paragraphe 6.6]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Afin de permettre le nettoyage de la conduite, il faut prévoir des obturateurs de nettoyage tous les 40 m."}</p>
    </div>
  </body>
</html>", $"ReinigungsverschlüsseOhneRichtungsänderungenBisDN150Alle40Meter");
        }

        /// <summary>
        /// The one-line message and the HTML paragraph carry the same sentence, so the detail view
        /// adds no further guidance.
        /// </summary>
        public static DitaText RlvBefindetSichNichtInVerbraucherTeilstrecke()
        {
            return new DitaText("Le raccord de retour ne se trouve pas sur le même tronçon (conduite de raccordement) que le radiateur correspondant.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Le raccord de retour ne se trouve pas sur le même tronçon (conduite de raccordement) que le radiateur correspondant."}</p>
    </div>
  </body>
</html>", $"RlvBefindetSichNichtInVerbraucherTeilstrecke");
        }

        /// <summary>
        /// The one-line text and the hint paragraph are identical; both are constants despite the $
        /// prefix on the inner literal.
        /// </summary>
        public static DitaText RohrIstNichtGesetztObwohlDieTeilstreckeBereitsDimensioniertWurde()
        {
            return new DitaText("Le tuyau n'est pas placé, bien que le tronçon ait déjà été dimensionné.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Le tuyau n'est pas placé, bien que le tronçon ait déjà été dimensionné."}</p>
    </div>
  </body>
</html>", $"RohrIstNichtGesetztObwohlDieTeilstreckeBereitsDimensioniertWurde");
        }

        /// <summary>
        /// The one-line message reports too many outlets for the stored fittings. The HTML hint
        /// suggests rerouting or connecting continuous lines to avoid a short circuit.
        /// </summary>
        public static DitaText RohrKreuzungsPunktWirdNichtUnterstuetzt()
        {
            return new DitaText($" Le nombre de départs dépasse les départs maximaux des pièces de forme déposées.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Veuillez corriger le tracé des conduites afin de réduire le nombre de sorties ou raccorder les conduites continues afin d'éviter tout court-circuit."}</p>
    </div>
  </body>
</html>", $"RohrKreuzungsPunktWirdNichtUnterstuetzt");
        }

        /// <summary>
        /// The one-line message and the hint differ: the hint additionally asks the user to check
        /// section lengths and the number of bends.
        /// </summary>
        public static DitaText RohrlaengeKleiner0()
        {
            return new DitaText("La longueur des tuyaux ne peut pas être déterminée sur la base des éléments de construction bruts.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"La longueur des tuyaux ne peut pas être déterminée en raison des éléments de construction. Veuillez vérifier la longueur des tronçons et le nombre de coudes."}</p>
    </div>
  </body>
</html>", $"RohrlaengeKleiner0");
        }

        /// <summary>
        /// The hint is a regular literal inside the interpolation hole, so its inner quotes are
        /// escaped with backslashes. The surrounding verbatim string uses doubled quotes instead.
        /// </summary>
        public static DitaText RohrnetzMagFehlt()
        {
            return new DitaText("Dans le système de distribution hydraulique, un vase d'expansion à membrane est nécessaire pour le réseau de tuyauterie.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Un vase d'expansion à membrane est nécessaire par générateur thermique. En outre, un vase d'expansion à membrane est nécessaire pour le reste du réseau du système de distribution. Ce \"vase d'expansion à membrane pour réseau de tuyauterie\" doit être séparé des générateurs thermiques par une vanne en plus de la vanne à capuchon."}</p>
    </div>
  </body>
</html>", $"RohrnetzMagFehlt");
        }

        /// <summary>
        /// Rohrreihe is inserted unchanged into both the one-line message and the HTML paragraph. A
        /// null value leaves "Série de tuyaux  introuvable." with a double space.
        /// </summary>
        public static DitaText RohrreiheNichtGefunden(string Rohrreihe)
        {
            return new DitaText($"Série de tuyaux {Rohrreihe} introuvable.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Série de tuyaux {Rohrreihe} introuvable."}</p>
    </div>
  </body>
</html>", $"RohrreiheNichtGefunden");
        }

        /// <summary>
        /// Fixed message about a check valve in the supply line. The hint states that such valves
        /// normally sit in the return line.
        /// </summary>
        public static DitaText RueckflussVerhindererImVorlauf()
        {
            return new DitaText("Un Clapet anti-retour est disponible dans la conduite d'alimentation.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Les clapets anti-retour sont généralement installés dans la conduite de retour."}</p>
    </div>
  </body>
</html>", $"RueckflussVerhindererImVorlauf");
        }

        /// <summary>
        /// The temperatures are written as "supply/return". With vorlauftemperatur "70" and
        /// rücklauftemperatur "55" the text shows "(température du système 70/55)".
        /// </summary>
        public static DitaText RuecklaufTemperaturGroesserVorlauftemperatur(string vorlauftemperatur, string rücklauftemperatur)
        {
            // The leading and trailing spaces inside the hint string are kept in the HTML source.
            // Browsers collapse such whitespace when rendering the paragraph.
            return new DitaText($"Vérifiez la plausibilité des données de température (température du système {vorlauftemperatur}/{rücklauftemperatur}).", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"  Les températures de départ doivent toujours être supérieures à la température de retour.   "}</p>
    </div>
  </body>
</html>", $"RuecklaufTemperaturGroesserVorlauftemperatur");
        }

        /// <summary>
        /// The DN 100 minimum and the two-WC threshold are literal text only. The hint tells the
        /// user to pick pipe series with large enough nominal diameters in the options.
        /// </summary>
        public static DitaText SammelanschlussLeitungMitMehrAlsZweiWcsZuKlein()
        {
            return new DitaText("Une conduite de raccordement collective avec plus de 2 WC doit être réalisée au minimum en DN 100. [DIN 1986-100 | Paragraphe 14.1.3.3]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Sélectionnez dans les options les séries de tuyaux qui contiennent les diamètres nominaux requis (ou plus)."}</p>
    </div>
  </body>
</html>", $"SammelanschlussLeitungMitMehrAlsZweiWcsZuKlein");
        }

        /// <summary>
        /// Uses the same hint sentence as the multi-WC message; only the one-line text with its DN
        /// 50 minimum differs.
        /// </summary>
        public static DitaText SammelLeitungMindestensDN50()
        {
            return new DitaText("Une conduite collective doit être réalisée avec un diamètre nominal d'au moins DN 50. [DIN 1986-100 | Paragraphe 14.1.3.3]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Sélectionnez dans les options les séries de tuyaux qui contiennent les diamètres nominaux requis (ou plus)."}</p>
    </div>
  </body>
</html>", $"SammelLeitungMindestensDN50");
        }

        /// <summary>
        /// The one-line message requires a manhole before the public sewer. The hint speaks more
        /// generally of cleaning plugs.
        /// </summary>
        public static DitaText SchachtNachKanalanschlussErforderlich()
        {
            return new DitaText("Il est nécessaire de prévoir un regard à l'extérieur du bâtiment, en amont de l'égout public. [DIN 1986-100 | Paragraphe 6.6]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Pour permettre le nettoyage de la conduite, il faut prévoir des bouchons de nettoyage."}</p>
    </div>
  </body>
</html>", $"SchachtNachKanalanschlussErforderlich");
        }

        /// <summary>
        /// druckstufenNummer is placed in the one-line message only. For "2" the message ends in
        /// "au niveau de pression 2."; the hint stays generic.
        /// </summary>
        public static DitaText Spueltechnik_SpuelrelevanteVerbraucherEingeplant_SimulationVerwenden(string druckstufenNummer)
        {
            return new DitaText($"La simulation n'a pas encore été réalisée pour l'installation de rinçage au niveau de pression {druckstufenNummer}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Veuillez vérifier la technique de rinçage dans la simulation."}</p>
    </div>
  </body>
</html>", $"Spueltechnik_SpuelrelevanteVerbraucherEingeplant_SimulationVerwenden");
        }

        /// <summary>
        /// AnzahlSlaves and AnzahlMaster are passed as strings and only inserted, never compared.
        /// The limit of 62 participants per master is fixed text. With "70" and "1" both outputs
        /// read "Esclaves : 70. Maître : 1."
        /// </summary>
        public static DitaText Spueltechnik_ZuVieleTeilnehmerFuerCANBus(string AnzahlSlaves, string AnzahlMaster)
        {
            // The one-line message and the HTML paragraph repeat the same long instruction text.
            // Any change to the limit or to the advice must be made in both literals.
            return new DitaText($"Trop de participants CAN-Bus. Esclaves : {AnzahlSlaves}. Maître : {AnzahlMaster}. Un maximum de 62 participants CAN-Bus peuvent être connectés par maître. Changez un esclave en maître. Ou modifiez la propriété 'Ajouter régulation' sur 'Oui' pour un composant avec une connexion maître attribuée.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Trop de participants CAN-Bus. Esclaves : {AnzahlSlaves}. Maître : {AnzahlMaster}. Un maximum de 62 participants CAN-Bus peuvent être connectés par maître. Changez un esclave en maître. Ou modifiez la propriété 'Ajouter régulation' sur 'Oui' pour un composant avec une connexion maître attribuée."}</p>
    </div>
  </body>
</html>", $"Spueltechnik_ZuVieleTeilnehmerFuerCANBus");
        }
    }

}
