/*
 * Builds the French user messages for the planning checks. Each message is a DitaText that carries
 * a plain sentence, an HTML page for a detail view and a message id. Every method follows the same
 * path: it holds its own copy of one HTML page template with a single {0} slot, builds the message
 * sentence, runs string.Format to put that sentence into the template's paragraph, and hands text,
 * HTML and id to the DitaText constructor. The methods share no state and need no call order. Some
 * use one sentence for both outputs; others give a short problem statement as text and separate
 * advice as HTML.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no input. The plain text adds a bracketed norm reference that the HTML paragraph
        /// leaves out, so the two outputs differ only by that suffix.
        /// </summary>
        public static DitaText KeinKappenVentilVorMag()
        {
            // Every method carries its own copy of this template. The CSS rule's braces are
            // doubled because the string is a string.Format format string, where {{ and }} become
            // single braces; a single brace there would throw FormatException at run time. The
            // only placeholder is {0} inside the paragraph, so a change to the page layout has to
            // be repeated in every method.
            string ditaHtml = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // This sentence feeds only the HTML. The text argument below repeats it with the
            // reference appended.
            string ditaText = "La conduite d'alimentation d'un vase d'expansion à membrane doit comporter une vanne à capuchon.";
            // messageId is the method name written as a literal, so renaming the method does not
            // change the id.
            return new DitaText(text: "La conduite d'alimentation d'un vase d'expansion à membrane doit comporter une vanne à capuchon. [DIN EN 12828]", htmlDescription: string.Format(ditaHtml, ditaText), messageId: "KeinKappenVentilVorMag");
        }

        /// <summary>
        /// Parameters come in the order DN, then component name. The BackFlipBottomTurn variant
        /// below takes the reverse order, so positional callers must not mix the two up.
        /// </summary>
        public static DitaText KeinPassendesFormstueck(string Nennweite, string Bauteilname)
        {
            string ditaHtml = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // The caller's values are format arguments, not part of the format string, so braces
            // inside them are copied literally, and a null value comes out as an empty string.
            // Example: Nennweite "50" and Bauteilname "WC" give "...raccord approprié en DN 50 n'a
            // été trouvé ... pour le composant 'WC'."
            string ditaText = string.Format("Aucun raccord approprié en DN {0} n'a été trouvé dans les données du produit pour le composant '{1}'.", Nennweite, Bauteilname);
            // The finished sentence is itself an argument to the template, so it lands in the
            // paragraph exactly as written, with no HTML encoding. The text and the HTML therefore
            // show the same wording.
            return new DitaText(text: ditaText, htmlDescription: string.Format(ditaHtml, ditaText), messageId: "KeinPassendesFormstueck");
        }

        /// <summary>
        /// Reports the same kind of lookup failure as KeinPassendesFormstueck, but takes the
        /// component name first and the DN second. Only the plain text uses these two values.
        /// </summary>
        public static DitaText KeinPassendesFormstueckBackFlipBottomTurn(string Bauteilname, string Nennweite)
        {
            string ditaHtml = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // Example: Bauteilname "T1" and Nennweite "125" give "Pour l'élément de construction
            // 'T1', aucune pièce de forme adaptée en DN 125 ...".
            string ditaText = string.Format("Pour l'élément de construction '{0}', aucune pièce de forme adaptée en DN {1} n'a été trouvée dans les données du produit.", Bauteilname, Nennweite);
            // The HTML body is fixed advice about the allowed sizing and does not depend on either
            // parameter. The four spaces between the two sentences collapse to one space when the
            // paragraph is rendered.
            string ditaHtmlText = "Le dimensionnement est en dehors des limites du système Geberit Silent-Pro SuperTube." +
                       "    " +
                       "Selon les règles de Geberit, les conduites de chute avec la ventilation principale doivent être entièrement réalisées en DN 90 ou DN 100.";
            // Here the template receives the advice string, not ditaText, so the detail view never
            // shows the component or DN.
            return new DitaText(text: ditaText, htmlDescription: string.Format(ditaHtml, ditaHtmlText), messageId: "KeinPassendesFormstueckBackFlipBottomTurn");
        }

        /// <summary>
        /// Fixed message with no inputs. Text and HTML carry the same sentence.
        /// </summary>
        public static DitaText KeinPassendesFormstueckGefunden()
        {
            string ditaHtml = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            string ditaText = "Vous n'avez pas trouvé de raccord adapté.";
            // The same string goes to both outputs, so a wording change only needs to be made once
            // here.
            return new DitaText(text: ditaText, htmlDescription: string.Format(ditaHtml, ditaText), messageId: "KeinPassendesFormstueckGefunden");
        }

        /// <summary>
        /// Fixed message with no inputs. The wording matches the first sentence of
        /// KeinPassendesRohrVerfuegbar, which adds pressure-loss figures.
        /// </summary>
        public static DitaText KeinPassendesRohrFuerTeilstreckeVerfuegbar()
        {
            string ditaHtml = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // Plain literal with no format step, so no brace escaping is needed in it.
            string ditaText = "Aucun tube approprié n'est disponible pour le tronçon.";
            return new DitaText(text: ditaText, htmlDescription: string.Format(ditaHtml, ditaText), messageId: "KeinPassendesRohrFuerTeilstreckeVerfuegbar");
        }

        /// <summary>
        /// All three values arrive as strings, so number format and units are decided by the
        /// caller; this method only places them.
        /// </summary>
        public static DitaText KeinPassendesRohrVerfuegbar(string Nennweite, string Druckverlust, string angestrebter_DruckVerlust)
        {
            string ditaHtml = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // Example: "32", "3.2 kPa" and "2.0 kPa" give "... Perte de pression du tuyau en DN 32
            // : 3.2 kPa. Perte de pression visée : 2.0 kPa."
            string ditaText = string.Format("Aucun tube approprié n'est disponible pour le tronçon. Perte de pression du tuyau en DN {0} : {1}. Perte de pression visée : {2}.", Nennweite, Druckverlust, angestrebter_DruckVerlust);
            return new DitaText(text: ditaText, htmlDescription: string.Format(ditaHtml, ditaText), messageId: "KeinPassendesRohrVerfuegbar");
        }

        /// <summary>
        /// The first value fills the heat-generator output slot and the second the
        /// response-pressure slot. The order matches the sentence below.
        /// </summary>
        public static DitaText KeinPassendesSicherheitsventilGefunden(string WaermeErzeugerLeistung, string AnsprechDruck)
        {
            string ditaHtml = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // Example: "45 kW" and "3 bar" give "... puissance du générateur de chaleur de 45 kW à
            // une pression de réponse de 3 bar."
            string ditaText = string.Format("Aucune soupape de sûreté n'a été trouvée qui puisse assurer la puissance du générateur de chaleur de {0} à une pression de réponse de {1}.", WaermeErzeugerLeistung, AnsprechDruck);
            return new DitaText(text: ditaText, htmlDescription: string.Format(ditaHtml, ditaText), messageId: "KeinPassendesSicherheitsventilGefunden");
        }

        /// <summary>
        /// Takes the manufacturer id and article number as strings and quotes each in single quotes
        /// in the sentence.
        /// </summary>
        public static DitaText KeinProduktFuerHerstellerIdUndArtikelnummerGefunden(string HerstellerId, string Artikelnummer)
        {
            string ditaHtml = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // Example: "12" and "A-100" give "... avec le HerstellerId '12' et le numéro d'article
            // 'A-100'."
            string ditaText = string.Format("Aucun produit n'a pu être trouvé avec le HerstellerId '{0}' et le numéro d'article '{1}'.", HerstellerId, Artikelnummer);
            return new DitaText(text: ditaText, htmlDescription: string.Format(ditaHtml, ditaText), messageId: "KeinProduktFuerHerstellerIdUndArtikelnummerGefunden");
        }

        /// <summary>
        /// The single value is placed after "pour" exactly as given, with no quotes added.
        /// </summary>
        public static DitaText KeinProduktGefunden(string ProduktLink)
        {
            string ditaHtml = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // Example: ProduktLink "X" gives "Aucun produit trouvé pour X."
            string ditaText = string.Format("Aucun produit trouvé pour {0}.", ProduktLink);
            return new DitaText(text: ditaText, htmlDescription: string.Format(ditaHtml, ditaText), messageId: "KeinProduktGefunden");
        }

        /// <summary>
        /// Fixed message. The plain text states the missing part, while the HTML explains why it is
        /// required.
        /// </summary>
        public static DitaText KeinRueckflussVerhinderer()
        {
            string ditaHtml = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // The reason sentence goes only into the HTML paragraph.
            string ditaText = "Afin d'éviter une mauvaise circulation, il est impératif de prévoir un Clapet anti-retour dans la conduite de retour.";
            // The text is a separate, shorter literal, so editing one wording does not change the
            // other.
            return new DitaText(text: "Il n'y a pas de Clapet anti-retour dans la conduite de retour.", htmlDescription: string.Format(ditaHtml, ditaText), messageId: "KeinRueckflussVerhinderer");
        }

        /// <summary>
        /// Single-value variant of the safety-valve message above; only the response pressure is
        /// reported.
        /// </summary>
        public static DitaText KeinSicherheitsventilFuerAnsprechdruckGefunden(string AnsprechDruck)
        {
            string ditaHtml = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // Example: AnsprechDruck "2.5 bar" gives "Pas de soupape de sûreté disponible avec une
            // pression de réponse de 2.5 bar."
            string ditaText = string.Format("Pas de soupape de sûreté disponible avec une pression de réponse de {0}.", AnsprechDruck);
            return new DitaText(text: ditaText, htmlDescription: string.Format(ditaHtml, ditaText), messageId: "KeinSicherheitsventilFuerAnsprechdruckGefunden");
        }

        /// <summary>
        /// The medium name is inserted as given after "le fluide".
        /// </summary>
        public static DitaText KeinStartbauteilVorhanden(string Medium)
        {
            string ditaHtml = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // Example: Medium "EF" gives "Il n'y a pas d'élément de départ pour le fluide EF dans
            // le dessin."
            string ditaText = string.Format("Il n'y a pas d'élément de départ pour le fluide {0} dans le dessin.", Medium);
            return new DitaText(text: ditaText, htmlDescription: string.Format(ditaHtml, ditaText), messageId: "KeinStartbauteilVorhanden");
        }

        /// <summary>
        /// The product type fills the first slot and the Kv value the second, both as preformatted
        /// strings.
        /// </summary>
        public static DitaText KeinStatischesRegulierventilVorhanden(string Produkttyp, string kvWert)
        {
            string ditaHtml = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // Example: "A" and "1.6" give "Aucune vanne de régulation statique de type A n'est
            // disponible pour couvrir la valeur Kv 1.6."
            string ditaText = string.Format("Aucune vanne de régulation statique de type {0} n'est disponible pour couvrir la valeur Kv {1}.", Produkttyp, kvWert);
            return new DitaText(text: ditaText, htmlDescription: string.Format(ditaHtml, ditaText), messageId: "KeinStatischesRegulierventilVorhanden");
        }

        /// <summary>
        /// The first value is the component's connection DN that has no pipe. The second is the DN
        /// the calculation continues with, as the sentence says.
        /// </summary>
        public static DitaText KeinRohrVerfuegbarInAnschlussnennweite(string Bauteilnennweite, string Rohrnennweite)
        {
            string ditaHtml = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // Example: "15" and "20" give "... DN 15 du point de prélèvement. Continuer avec tube
            // en DN 20."
            string ditaText = string.Format("Pas de tube disponible dans le diamètre nominal de raccordement DN {0} du point de prélèvement. Continuer avec tube en DN {1}.", Bauteilnennweite, Rohrnennweite);
            return new DitaText(text: ditaText, htmlDescription: string.Format(ditaHtml, ditaText), messageId: "KeinRohrVerfuegbarInAnschlussnennweite");
        }

        /// <summary>
        /// Same shape as the previous method, but the missing DN is the one set by hand rather than
        /// the connection size.
        /// </summary>
        public static DitaText KeinRohrVerfuegbarInManuellFestgelegterNennweite(string festgelegte_Nennweite, string Rohrnennweite)
        {
            string ditaHtml = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // Example: "40" and "50" give "... DN 40 défini manuellement. Continuer avec tube en
            // DN 50."
            string ditaText = string.Format("Pas de tube disponible dans le diamètre nominal DN {0} défini manuellement. Continuer avec tube en DN {1}.", festgelegte_Nennweite, Rohrnennweite);
            return new DitaText(text: ditaText, htmlDescription: string.Format(ditaHtml, ditaText), messageId: "KeinRohrVerfuegbarInManuellFestgelegterNennweite");
        }

        /// <summary>
        /// Fixed message with no inputs.
        /// </summary>
        public static DitaText KeinRuecklaufAnBypass()
        {
            string ditaHtml = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // The $ prefix has no interpolation holes, so the string is used exactly as written.
            string ditaText = $"Le bypass du mélangeur n'est relié à aucun tronçon de retour.";
            return new DitaText(text: ditaText, htmlDescription: string.Format(ditaHtml, ditaText), messageId: "KeinRuecklaufAnBypass");
        }

        /// <summary>
        /// Wraps a caller-supplied error message after the component name. Both values are shown
        /// verbatim.
        /// </summary>
        public static DitaText KennlinieKonnteNichtErzeugtWerden(string Bauteil, string Message)
        {
            string ditaHtml = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // Example: "P1" and "timeout" give "La courbe caractéristique pour P1 n'a pas pu être
            // générée. Erreur : timeout". No final period is added, so the message text ends the
            // sentence.
            string ditaText = string.Format("La courbe caractéristique pour {0} n'a pas pu être générée. Erreur : {1}", Bauteil, Message);
            return new DitaText(text: ditaText, htmlDescription: string.Format(ditaHtml, ditaText), messageId: "KennlinieKonnteNichtErzeugtWerden");
        }

        /// <summary>
        /// The abbreviation is inserted with no quotes around it.
        /// </summary>
        public static DitaText KurzzeichenFuerEinzelwiderstandWirdNichtUnterstuetzt(string Kurzzeichen)
        {
            string ditaHtml = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // Example: Kurzzeichen "XY" gives "L'abréviation XY pour une résistance individuelle
            // n'est pas supportée."
            string ditaText = string.Format("L'abréviation {0} pour une résistance individuelle n'est pas supportée.", Kurzzeichen);
            return new DitaText(text: ditaText, htmlDescription: string.Format(ditaHtml, ditaText), messageId: "KurzzeichenFuerEinzelwiderstandWirdNichtUnterstuetzt");
        }

        /// <summary>
        /// Fixed message. The text names the problem and the HTML gives the remedy.
        /// </summary>
        public static DitaText LeitungenKollidieren()
        {
            string ditaHtml = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // The remedy sentence goes only into the HTML.
            string ditaText = "Supprimez la collision en adaptant le tracé ou le dimensionnement des conduites.";
            // The collision statement is passed directly as text and never reaches the HTML.
            return new DitaText(text: "Collision entre les conduites montantes ou descendantes.", htmlDescription: string.Format(ditaHtml, ditaText), messageId: "LeitungenKollidieren");
        }

        /// <summary>
        /// Counterpart to LeitungenKollidieren that reports success. Its id adds the "_Success"
        /// suffix to the same base name.
        /// </summary>
        public static DitaText LeitungenKollidieren_Success()
        {
            string ditaHtml = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // The HTML wording says "montantes et descendantes".
            string ditaText = "Les conduites montantes et descendantes ont été planifiées sans collision.";
            // The text literal writes "montantes/descendantes" instead, so text and HTML differ
            // slightly in wording.
            return new DitaText(text: "Les conduites montantes/descendantes ont été planifiées sans collision.", htmlDescription: string.Format(ditaHtml, ditaText), messageId: "LeitungenKollidieren_Success");
        }

        /// <summary>
        /// Fixed message. The text states the distance rule with its reference, while the HTML
        /// gives a separate cleaning instruction.
        /// </summary>
        public static DitaText LetzterSchachtMaximal15MeterVonKanalanschluss()
        {
            string ditaHtml = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // The $ prefix has no holes, so this is a plain literal.
            string ditaText = $"Pour permettre le nettoyage des conduits, il faut prévoir des bouchons de nettoyage.";
            // The 15 m limit appears only in this text literal; nothing in the method checks a
            // distance.
            return new DitaText(text: "Les regards ne doivent pas être placés à plus de 15 m de l'égout public. [DIN 1986-100 | Paragraphe 6.6]", htmlDescription: string.Format(ditaHtml, ditaText), messageId: "LetzterSchachtMaximal15MeterVonKanalanschluss");
        }

        /// <summary>
        /// Fixed message. The rule goes into the text and a generic instruction into the HTML.
        /// </summary>
        public static DitaText LueftungBenoetigt45GradEinleitung()
        {
            string ditaHtml = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // Generic instruction used only as the HTML body.
            string ditaText = "Veuillez adapter le dessin en conséquence.";
            return new DitaText(text: "Le raccordement latéral de la ventilation à une colonne de chute doit être effectué à 45°.", htmlDescription: string.Format(ditaHtml, ditaText), messageId: "LueftungBenoetigt45GradEinleitung");
        }

        /// <summary>
        /// Fixed message built the same way as the previous one, with a slightly different
        /// instruction verb in the HTML.
        /// </summary>
        public static DitaText LueftungDarfNichtInSwAnfangen()
        {
            string ditaHtml = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            string ditaText = "Veuillez modifier le dessin en conséquence.";
            // The text lists the two kinds of ventilation that are allowed to start in waste
            // water.
            return new DitaText(text: "Les conduites de ventilation ne peuvent pas commencer dans les eaux usées, sauf dans le cas d'une ventilation de dérivation ou d'une ventilation de contournement.", htmlDescription: string.Format(ditaHtml, ditaText), messageId: "LueftungDarfNichtInSwAnfangen");
        }

        /// <summary>
        /// The four values appear only in the plain text. The HTML is a fixed checklist that does
        /// not depend on them.
        /// </summary>
        public static DitaText MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschritten(string maximale_Fliessgeschwindigkeit, string festgelegte_Nennweite, string Fliessgeschwindigkeit_von_GroesstemRohr, string Volumenstrom)
        {
            string ditaHtml = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // The checklist holds <ul>/<li> markup. The sentence goes into the template unencoded,
            // so the tags render as a bullet list. The \r\n pairs only break lines in the HTML
            // source and do not show when rendered.
            string ditaText = "Veuillez vérifier : <ul>\r\n" +
                              "  <li>les matériaux utilisés pour les tuyaux</li>\r\n" +
                              "  <li>la fixation des diamètres nominaux</li>\r\n" +
                              "  <li>les débits volumétriques</li>\r\n" +
                              "  <li>le tracé des conduites</li>\r\n" +
                              "</ul>";
            // Arguments map in order: limit, fixed DN, speed of the largest pipe, flow. Example:
            // "2 m/s", "25", "2.4 m/s", "0.8 l/s" give "... Vitesse d'écoulement de 2 m/s est
            // dépassée pour le diamètre nominal DN 25 fixé (2.4 m/s pour 0.8 l/s)."
            return new DitaText(text: string.Format("Vitesse de débit max. Vitesse d'écoulement de {0} est dépassée pour le diamètre nominal DN {1} fixé ({2} pour {3}).", maximale_Fliessgeschwindigkeit, festgelegte_Nennweite, Fliessgeschwindigkeit_von_GroesstemRohr, Volumenstrom), htmlDescription: string.Format(ditaHtml, ditaText), messageId: "MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschritten");
        }

        /// <summary>
        /// Same as the previous method with a leading auswahlGrund value. It takes slot {0}, which
        /// moves the other four values one slot up.
        /// </summary>
        public static DitaText MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschrittenTw(string auswahlGrund, string maximale_Fliessgeschwindigkeit, string festgelegte_Nennweite, string Fliessgeschwindigkeit_von_GroesstemRohr, string Volumenstrom)
        {
            string ditaHtml = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // Same checklist as the non-Tw variant. Both copies have to be edited together to keep
            // the two messages alike.
            string ditaText = "Veuillez vérifier : <ul>\r\n" +
                              "  <li>les matériaux utilisés pour les tuyaux</li>\r\n" +
                              "  <li>la fixation des diamètres nominaux</li>\r\n" +
                              "  <li>les débits volumétriques</li>\r\n" +
                              "  <li>le tracé des conduites</li>\r\n" +
                              "</ul>";
            // Example: auswahlGrund "X" with the earlier values gives "Vitesse d'écoulement X de 2
            // m/s est dépassée pour le diamètre nominal DN 25 fixé (2.4 m/s pour 0.8 l/s)."
            return new DitaText(text: string.Format("Vitesse de débit max. Vitesse d'écoulement {0} de {1} est dépassée pour le diamètre nominal DN {2} fixé ({3} pour {4}).", auswahlGrund, maximale_Fliessgeschwindigkeit, festgelegte_Nennweite, Fliessgeschwindigkeit_von_GroesstemRohr, Volumenstrom), htmlDescription: string.Format(ditaHtml, ditaText), messageId: "MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschrittenTw");
        }

        /// <summary>
        /// The pressure value appears only in the text. The HTML holds fixed advice about network
        /// layout and valve placement.
        /// </summary>
        public static DitaText MaximalerDifferenzdruckFuerRegulierventilUeberschritten(string Differenzdruck)
        {
            string ditaHtml = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // The trailing spaces in this literal are collapsed away when the HTML paragraph is
            // rendered.
            string ditaText = $"Veuillez vérifier la structure du réseau de tuyaux en ce qui concerne les longueurs des tronçons et les pertes de pression ou le positionnement des vannes de régulation.   ";
            // Example: Differenzdruck "20 kPa" gives "La pression différentielle maximale
            // autorisée de 20 kPa a été dépassée pour la vanne de régulation."
            return new DitaText(text: string.Format("La pression différentielle maximale autorisée de {0} a été dépassée pour la vanne de régulation.", Differenzdruck), htmlDescription: string.Format(ditaHtml, ditaText), messageId: "MaximalerDifferenzdruckFuerRegulierventilUeberschritten");
        }

        /// <summary>
        /// Takes a value named Differenzdruck but reports it as the maximum pressure loss at the
        /// thermostatic valve. The HTML explains the noise limit and lists remedies.
        /// </summary>
        public static DitaText MaximalerDruckverlustFuerThermostatVentilUeberschritten(string Differenzdruck)
        {
            string ditaHtml = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // The string is built from parts: one sentence, four spaces that collapse when
            // rendered, then a <ul> list. The $ and $@ prefixes contain no holes, so every part is
            // used literally.
            string ditaText = $@"En raison de la perte de pression élevée, la limite de bruit est dépassée. " +
                              "    " +
                              $"<ul>\r\n" +
                              $"  <li>Veuillez vérifier la structure du réseau de tuyaux.</li>\r\n" +
                              $"  <li>Vérifiez le réglage du produit de la Robinetterie.</li>\r\n" +
                              $"  <li>Introduisez un autre niveau de régulation</li>\r\n" +
                              $"</ul>";
            // Example: "10 kPa" gives "La perte de pression maximale autorisée de 10 kPa est
            // dépassée au niveau de la vanne thermostatique."
            return new DitaText(text: string.Format("La perte de pression maximale autorisée de {0} est dépassée au niveau de la vanne thermostatique.", Differenzdruck), htmlDescription: string.Format(ditaHtml, ditaText), messageId: "MaximalerDruckverlustFuerThermostatVentilUeberschritten");
        }

        /// <summary>
        /// The product type is placed in the sentence through string interpolation rather than
        /// string.Format. The result is then passed to the template as usual.
        /// </summary>
        public static DitaText KeinThermischesRegulierVentilVorhanden(string Produkttyp)
        {
            string ditaHtml = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // Interpolation copies Produkttyp as is, and a null value becomes an empty string.
            // Because the result is later passed as an argument, not as a format string, braces in
            // the type name are also safe in the template step.
            string ditaText = $"Aucun Robinet thermique de type {Produkttyp} n'a été trouvé.";
            // The same sentence goes to both outputs. Example: Produkttyp "B" gives "Aucun Robinet
            // thermique de type B n'a été trouvé."
            return new DitaText(text: ditaText, htmlDescription: string.Format(ditaHtml, ditaText), messageId: "KeinThermischesRegulierVentilVorhanden");
        }
    }
}
