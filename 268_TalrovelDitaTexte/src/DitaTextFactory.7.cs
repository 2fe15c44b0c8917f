/*
 * Builds Danish user-facing messages about hydraulic network and pipe-sizing problems, each
 * returned as a DitaText. Every method is static and keeps no state. It formats the plain message
 * from its string arguments, then formats an HTML page template whose single {0} placeholder,
 * inside a paragraph, gets either that same message or a separate hint text. It passes the plain
 * text, the HTML and a key string equal to the method's own name to the DitaText constructor. No
 * method checks its arguments, and string.Format writes a null argument as an empty string.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no arguments, so every call yields the same text, HTML and key. The key passed
        /// last is the method name spelled exactly, which lets a caller tell this message apart
        /// from the others without comparing the localized text.
        /// </summary>
        public static DitaText BypassleitungMitFalschemRuecklaufVerbunden()
        {
            // The outer string.Format has no arguments and its text has no braces, so it returns
            // the literal unchanged. In the HTML template, the doubled braces around the CSS rule
            // are string.Format escapes that come out as single braces; writing single braces
            // there would make string.Format throw a FormatException. The same template pattern
            // repeats in every method below.
            return new DitaText(string.Format("Bypass-ledningen er ikke forbundet med en returledning i det samme hydrauliske kredsløb."),
            string.Format(@"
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
</html>", "Bypass-ledningen er ikke forbundet med en returledning i det samme hydrauliske kredsløb."), "BypassleitungMitFalschemRuecklaufVerbunden");
        }

        /// <summary>
        /// Both values arrive as already formatted strings, so the caller decides units and number
        /// formatting. This method only places them into the sentence.
        /// </summary>
        public static DitaText DaemmschichtdickeUebersteigt10FachenRohrdurchmesser(string Daemmschichtdicke, string Aussendurchmesser)
        {
            // Daemmschichtdicke fills {0} and Aussendurchmesser fills {1}. The identical sentence
            // is formatted a second time for the HTML paragraph, so the plain text and the HTML
            // body always carry the same wording. For example, "120 mm" and "10 mm" produce
            // "...overstiger 120 mm 10 gange den ydre rørdiameter på 10 mm.".
            return new DitaText(string.Format("Isolationslagets tykkelse overstiger {0} 10 gange den ydre rørdiameter på {1}.", Daemmschichtdicke, Aussendurchmesser),
            string.Format(@"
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
</html>", string.Format("Isolationslagets tykkelse overstiger {0} 10 gange den ydre rørdiameter på {1}.", Daemmschichtdicke, Aussendurchmesser)), "DaemmschichtdickeUebersteigt10FachenRohrdurchmesser");
        }

        /// <summary>
        /// Reports a component that lacks a named connection. Both names are inserted verbatim,
        /// without quotes around either value.
        /// </summary>
        public static DitaText DasBauteilHatDiesenAnschlussNicht(string Bauteil, string Anschlussname)
        {
            // Worked example: Bauteil "V1" and Anschlussname "inlet" give "Komponenten V1 har
            // ingen inlet forbindelse." The same call is repeated as the argument for the HTML
            // paragraph, so any change to the wording has to be made in both places to keep the
            // two outputs in step.
            return new DitaText(string.Format("Komponenten {0} har ingen {1} forbindelse.", Bauteil, Anschlussname),
            string.Format(@"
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
</html>", string.Format("Komponenten {0} har ingen {1} forbindelse.", Bauteil, Anschlussname)), "DasBauteilHatDiesenAnschlussNicht");
        }

        /// <summary>
        /// All three values are strings, including the two counts, so the caller must format the
        /// numbers before passing them in.
        /// </summary>
        public static DitaText DasBauteilKannNichtAnDenKnotenAngeschlossenWerden(string Bauteil, string Anzahl_Anschlüsse, string Anzahl_Knoten)
        {
            // Bauteil is wrapped in single quotes, while the two counts are not. The argument
            // order must stay Bauteil, connection count, node count to match {0}, {1} and {2}. For
            // example, "P2", "3" and "2" yield "Komponenten 'P2' med 3 forbindelser kan ikke
            // forbindes til 2 noder kan forbindes.".
            return new DitaText(string.Format("Komponenten '{0}' med {1} forbindelser kan ikke forbindes til {2} noder kan forbindes.", Bauteil, Anzahl_Anschlüsse, Anzahl_Knoten),
            string.Format(@"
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
</html>", string.Format("Komponenten '{0}' med {1} forbindelser kan ikke forbindes til {2} noder kan forbindes.", Bauteil, Anzahl_Anschlüsse, Anzahl_Knoten)), "DasBauteilKannNichtAnDenKnotenAngeschlossenWerden");
        }

        /// <summary>
        /// Takes the component and node names. The node name lands in the second sentence of the
        /// message, not next to the component name.
        /// </summary>
        public static DitaText DasBauteilKannNichtMitMehrerenAnschluessenAnDenKnotenAngeschlossenWerden(string Bauteil, string Knoten)
        {
            // Bauteil fills {0} in the first sentence and Knoten fills {1} at the start of the
            // second. The identical format call for the HTML keeps both outputs in the same
            // wording.
            return new DitaText(string.Format("Komponenten {0} kan ikke forbindes til noden med flere forbindelser på samme tid. {1} til noden på samme tid.", Bauteil, Knoten),
            string.Format(@"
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
</html>", string.Format("Komponenten {0} kan ikke forbindes til noden med flere forbindelser på samme tid. {1} til noden på samme tid.", Bauteil, Knoten)), "DasBauteilKannNichtMitMehrerenAnschluessenAnDenKnotenAngeschlossenWerden");
        }

        /// <summary>
        /// Fixed message for a zero-length path. The plain text is passed directly, without
        /// string.Format, because it has no placeholders.
        /// </summary>
        public static DitaText DasDruckgefaelleKannNichtBerechnetWerdenDerFliesswegHatDieLaenge0Meter()
        {
            // The literal is repeated as the HTML template's only argument, so its wording must be
            // changed in both places together.
            return new DitaText("Trykgradienten kan ikke beregnes: Flowbanen har en længde på 0 meter.",
            string.Format(@"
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
</html>", "Trykgradienten kan ikke beregnes: Flowbanen har en længde på 0 meter."), "DasDruckgefaelleKannNichtBerechnetWerdenDerFliesswegHatDieLaenge0Meter");
        }

        /// <summary>
        /// Fixed message, with no arguments, about the output pressure of a pressure-regulating
        /// unit.
        /// </summary>
        public static DitaText DerAusgangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden()
        {
            // The plain text is used directly, and the same literal goes into the HTML paragraph.
            // The key is this method's name, which keeps it distinct from the input-pressure
            // variant that follows.
            return new DitaText("Udgangstrykket for trykreguleringsenheden kunne ikke beregnes. Kontroller det tilsluttede netværk, eller slet komponenten.",
            string.Format(@"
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
</html>", "Udgangstrykket for trykreguleringsenheden kunne ikke beregnes. Kontroller det tilsluttede netværk, eller slet komponenten."), "DerAusgangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden");
        }

        /// <summary>
        /// Counterpart of the output-pressure message. It differs only in the text and in the key
        /// it passes.
        /// </summary>
        public static DitaText DerEingangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden()
        {
            // The literal appears twice, once as the plain text and once as the HTML argument.
            // Both copies must match for the two renderings to agree.
            return new DitaText("Indgangstrykket for trykreguleringsenheden kunne ikke beregnes. Kontroller den indgående flowvej, eller slet komponenten.",
            string.Format(@"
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
</html>", "Indgangstrykket for trykreguleringsenheden kunne ikke beregnes. Kontroller den indgående flowvej, eller slet komponenten."), "DerEingangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden");
        }

        /// <summary>
        /// Fixed message, with no arguments, about a flow path that cannot be assigned to a
        /// pressure stage.
        /// </summary>
        public static DitaText DerFliesswegKannKeinerDruckstufeZugeordnetWerden()
        {
            // The literal goes both into the plain text and into the HTML template paragraph.
            return new DitaText("Flowstien kan ikke tildeles et tryktrin.",
            string.Format(@"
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
</html>", "Flowstien kan ikke tildeles et tryktrin."), "DerFliesswegKannKeinerDruckstufeZugeordnetWerden");
        }

        /// <summary>
        /// Reports a node name that is not found in the network. The name is shown in single
        /// quotes.
        /// </summary>
        public static DitaText DerKnotenExistiertNichtImNetzwerk(string Knoten)
        {
            // For example, Knoten "K7" gives "Knudepunktet 'K7' findes ikke i netværket." in both
            // the plain text and the HTML paragraph.
            return new DitaText(string.Format("Knudepunktet '{0}' findes ikke i netværket.", Knoten),
            string.Format(@"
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
</html>", string.Format("Knudepunktet '{0}' findes ikke i netværket.", Knoten)), "DerKnotenExistiertNichtImNetzwerk");
        }

        /// <summary>
        /// Takes the available minimum supply pressure and the required pressure as preformatted
        /// strings, in that order.
        /// </summary>
        public static DitaText DerMindestversorgungsDruckDesFliesswegsReichtNichtAus(string Mindestversorgungsdruck, string benoetigter_Versorgungsdruck)
        {
            // Mindestversorgungsdruck fills {0} and benoetigter_Versorgungsdruck fills {1}.
            // Swapping the two arguments would swap the values in the sentence without any error,
            // because both parameters are plain strings.
            return new DitaText(string.Format("Det minimale forsyningstryk i flowbanen på {0} er ikke tilstrækkeligt. Mindst {1} (plus tryktab i rørsystemet).", Mindestversorgungsdruck, benoetigter_Versorgungsdruck),
            string.Format(@"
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
</html>", string.Format("Det minimale forsyningstryk i flowbanen på {0} er ikke tilstrækkeligt. Mindst {1} (plus tryktab i rørsystemet).", Mindestversorgungsdruck, benoetigter_Versorgungsdruck)), "DerMindestversorgungsDruckDesFliesswegsReichtNichtAus");
        }

        /// <summary>
        /// Takes only the nominal width string. It is placed right after the literal "DN " in the
        /// text.
        /// </summary>
        public static DitaText DerZetawertFuerDenWinkelIstNichtInDerVdiAngegeben(string Nennweite)
        {
            // For example, Nennweite "25" yields "...vinklen i DN 25 er ikke specificeret...". The
            // message itself tells the user that the calculation continues with a zeta value of 0,
            // and the same sentence also fills the HTML paragraph.
            return new DitaText(string.Format("Zeta-værdien for vinklen i DN {0} er ikke specificeret i VDI-datasættet. Beregningen fortsættes med en zeta-værdi på 0.", Nennweite),
            string.Format(@"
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
</html>", string.Format("Zeta-værdien for vinklen i DN {0} er ikke specificeret i VDI-datasættet. Beregningen fortsættes med en zeta-værdi på 0.", Nennweite)), "DerZetawertFuerDenWinkelIstNichtInDerVdiAngegeben");
        }

        /// <summary>
        /// Fixed message, with no arguments, about a circulation circuit that cannot be balanced.
        /// </summary>
        public static DitaText DerZirkulationskreisKonnteNichtAbgeglichenWerden()
        {
            // The same literal fills both the plain text and the HTML paragraph.
            return new DitaText("Cirkulationskredsløbet kan ikke udlignes.",
            string.Format(@"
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
</html>", "Cirkulationskredsløbet kan ikke udlignes."), "DerZirkulationskreisKonnteNichtAbgeglichenWerden");
        }

        /// <summary>
        /// Takes the pipe-sequence name and a cause string. The cause is appended in parentheses
        /// after "Årsag:".
        /// </summary>
        public static DitaText DieDatenDerRohrfolgeWurdenNichtGefunden(string Rohrfolge, string Ursache)
        {
            // Rohrfolge goes in single quotes at {0}, and Ursache goes at {1} inside the closing
            // parentheses. An empty cause leaves "(Årsag: )" in the text.
            return new DitaText(string.Format("Dataene for rørsekvensen '{0}' i sektionen blev ikke fundet. Tjek venligst indstillingerne. (Årsag: {1})", Rohrfolge, Ursache),
            string.Format(@"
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
</html>", string.Format("Dataene for rørsekvensen '{0}' i sektionen blev ikke fundet. Tjek venligst indstillingerne. (Årsag: {1})", Rohrfolge, Ursache)), "DieDatenDerRohrfolgeWurdenNichtGefunden");
        }

        /// <summary>
        /// Reports that a named pipe sequence has no pipes. The name is quoted.
        /// </summary>
        public static DitaText DieRohrfolgeDerTeilstreckeEnthaeltKeineRohre(string Rohrfolge)
        {
            // For example, Rohrfolge "RF-3" gives "Rørsekvensen 'RF-3' i sektionen indeholder ikke
            // nogen pipes." in both outputs.
            return new DitaText(string.Format("Rørsekvensen '{0}' i sektionen indeholder ikke nogen pipes.", Rohrfolge),
            string.Format(@"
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
</html>", string.Format("Rørsekvensen '{0}' i sektionen indeholder ikke nogen pipes.", Rohrfolge)), "DieRohrfolgeDerTeilstreckeEnthaeltKeineRohre");
        }

        /// <summary>
        /// Fixed message, with no arguments, about a 0 hPa available pressure difference. The value
        /// 0 hPa is part of the literal, not a parameter.
        /// </summary>
        public static DitaText DieVerfuegbareDruckdifferenzDesFliesswegsHatDenUngueltigenWert0HPa()
        {
            // The same literal is passed to the HTML template, so both outputs read the same.
            return new DitaText("Den tilgængelige trykforskel i flowbanen har den ugyldige værdi 0 hPa. Bemærk, at den tilknyttede beregningsregel ikke må deaktiveres.",
            string.Format(@"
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
</html>", "Den tilgængelige trykforskel i flowbanen har den ugyldige værdi 0 hPa. Bemærk, at den tilknyttede beregningsregel ikke må deaktiveres."), "DieVerfuegbareDruckdifferenzDesFliesswegsHatDenUngueltigenWert0HPa");
        }

        /// <summary>
        /// Takes three preformatted pressure strings. The plain text and the HTML carry different
        /// content here.
        /// </summary>
        public static DitaText DifferenzMagVordruckZuEndDruckZuKlein(string vorDruck, string differenzAnsprechEndDruck, string endDruck)
        {
            // The plain text uses all three values. The HTML paragraph instead gets a fixed
            // checklist, whose inner format string has no placeholders, so the three values do not
            // appear in the HTML. That checklist contains a ul element that is placed inside the
            // template's p element.
            return new DitaText(string.Format("Det beregnede indgangstryk for membranekspansionsbeholderen ({0}) skal være mindst {1} mindre end det endelige tryk ({2}).", vorDruck, differenzAnsprechEndDruck, endDruck),
            string.Format(@"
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
</html>", string.Format(@"Kontroller venligst      <ul>
  <li>produktet af den tilhørende sikkerhedsventil og dens indstillede tryk</li>
  <li>netværkets udformning for at reducere det statiske tryk</li>
  <li>fordampningstrykket i membranekspansionsbeholderen, som er resultatet af den værdi, der er indstillet i varmegeneratoren for sikkerhedstemperaturbegrænseren (STL)</li>
</ul>", vorDruck, differenzAnsprechEndDruck, endDruck)), "DifferenzMagVordruckZuEndDruckZuKlein");
        }

        /// <summary>
        /// Fixed message, with no arguments, about sizing a pressure reducer with the selected
        /// product sequence.
        /// </summary>
        public static DitaText DimensionierungDesDruckminderersMitAusgewaehltemProduktNichtMoeglich()
        {
            // The same literal fills the plain text and the HTML paragraph.
            return new DitaText("Det er ikke muligt at dimensionere trykreduktionen med den valgte produktsekvens.",
            string.Format(@"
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
</html>", "Det er ikke muligt at dimensionere trykreduktionen med den valgte produktsekvens."), "DimensionierungDesDruckminderersMitAusgewaehltemProduktNichtMoeglich");
        }

        /// <summary>
        /// All four values go into the plain text. teilstreckenDetails and details are joined
        /// directly to the text before them with no separator, so the caller must supply any
        /// leading space or punctuation.
        /// </summary>
        public static DitaText DimensionierungsAbbruch(string teilstreckenCounter, string teilstreckenDetails, string fliessweg, string details)
        {
            // Worked example: teilstreckenCounter "3", teilstreckenDetails "", fliessweg "FW1" and
            // details "" give "...at 3. sektion af strømningsvej FW1 dimensionering.". The "."
            // after {0} turns the counter into an ordinal. The HTML paragraph instead gets a fixed
            // checklist of things to check plus a closing sentence; that format string has no
            // placeholders, so none of the four values appears in the HTML.
            return new DitaText(string.Format("Annullering af beregning, når man forsøger at {0}. sektion{1} af strømningsvej {2} dimensionering.{3}", teilstreckenCounter, teilstreckenDetails, fliessweg, details),
            string.Format(@"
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
</html>", string.Format(@"       Kontroller venligst       <ul>
  <li>sektionerne for specificerede nominelle bredder</li>
  <li>det minimale forsyningstryk pmin(V)</li>
  <li>flowvejens længde (juster om nødvendigt sektionslængderne til virkeligheden)</li>
  <li>rørnettets geometri (central indføring i rørnettets struktur er at foretrække)</li>
  <li>kravet til minimum flowtryk ved hydraulisk ugunstige udtagningsfittings</li>
  <li>indstillingerne for de maksimale tryktab for apparater i designmulighederne</li>
  <li>om der er behov for et trykforøgende system (DEA)</li>
</ul>       Hvis du ikke selv kan løse problemet, bedes du kontakte support.     ", teilstreckenCounter, teilstreckenDetails, fliessweg, details)), "DimensionierungsAbbruch");
        }

        /// <summary>
        /// Same four parameters, in the same order, as DimensionierungsAbbruch, but it passes its
        /// own key and uses different HTML content.
        /// </summary>
        public static DitaText DimensionierungsAbbruchMitException(string teilstreckenCounter, string teilstreckenDetails, string fliessweg, string details)
        {
            // The plain sentence wording differs slightly from DimensionierungsAbbruch. Here the
            // HTML paragraph repeats the formatted sentence itself instead of a checklist, so the
            // counter, path and details appear in both outputs.
            return new DitaText(string.Format("Annullering af beregning ved forsøg på at {0}. sektion{1} af strømningsvej {2} dimensionering.{3}", teilstreckenCounter, teilstreckenDetails, fliessweg, details),
            string.Format(@"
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
</html>", string.Format("Annullering af beregning ved forsøg på at {0}. sektion{1} af strømningsvej {2} dimensionering.{3}", teilstreckenCounter, teilstreckenDetails, fliessweg, details)), "DimensionierungsAbbruchMitException");
        }

        /// <summary>
        /// Takes a single component name. It appears in quotes in the plain text only.
        /// </summary>
        public static DitaText DoppelWandscheibeFalschAngeschlossen(string Bauteil)
        {
            // The plain text names the component. The HTML paragraph carries a separate
            // instruction whose format string has no placeholder, so the HTML output is the same
            // for every Bauteil.
            return new DitaText(string.Format("Den gemte tilslutningsinformation for komponenten '{0}' er ikke beregnet til tilslutning ved hjælp af en dobbeltvægsskive/termisk skillevæg.", Bauteil),
            string.Format(@"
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
</html>", string.Format("Fjern venligst de dobbeltvæggede skiver / termiske adskillere, og tilslut ved hjælp af et T-stykke.", Bauteil)), "DoppelWandscheibeFalschAngeschlossen");
        }

        /// <summary>
        /// Plural, argument-free variant of DoppelWandscheibeFalschAngeschlossen. It names no
        /// component and passes its own key.
        /// </summary>
        public static DitaText DoppelWandscheibenFalschAngeschlossen()
        {
            // The plain text and the HTML paragraph are two different fixed literals: a statement
            // in the plain text and an instruction in the HTML.
            return new DitaText("De gemte tilslutningsoplysninger for komponenterne er ikke beregnet til tilslutning ved hjælp af en dobbeltvægget skive / termisk separator.",
            string.Format(@"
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
</html>", "Fjern de dobbeltvæggede skiver/termiske adskillere, og tilslut ved hjælp af et T-stykke."), "DoppelWandscheibenFalschAngeschlossen");
        }

        /// <summary>
        /// Takes the computed input pressure and the minimum supply pressure. The supply pressure
        /// is shown as the output pressure in the text.
        /// </summary>
        public static DitaText DruckerhoehungsanlagenEingangsdruckIstGroesserAlsDerAusgangsdruck(string berechneter_Eingangsdruck, string berechneter_Mindestversorgungsdruck)
        {
            // berechneter_Eingangsdruck fills {0} and berechneter_Mindestversorgungsdruck fills
            // {1} in the plain text. The HTML paragraph gets a fixed hint with no placeholders, so
            // neither value appears there.
            return new DitaText(string.Format("Trykforstærkersystemets indgangstryk ({0}) er større end udgangstrykket ({1}).", berechneter_Eingangsdruck, berechneter_Mindestversorgungsdruck),
            string.Format(@"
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
</html>", string.Format(@"Kontroller de tekniske data eller nødvendigheden af trykforøgeranlægget.", berechneter_Eingangsdruck, berechneter_Mindestversorgungsdruck)), "DruckerhoehungsanlagenEingangsdruckIstGroesserAlsDerAusgangsdruck");
        }

        /// <summary>
        /// Fixed message, with no arguments, on the same zero-length condition as
        /// DasDruckgefaelleKannNichtBerechnetWerden... but with different wording and its own key.
        /// </summary>
        public static DitaText DruckgefaelleKannNichtBerechnetWerden()
        {
            // The same literal fills both the plain text and the HTML paragraph.
            return new DitaText("Trykgradienten kan ikke beregnes, fordi strømningsvejen har en længde på 0 meter.",
            string.Format(@"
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
</html>", "Trykgradienten kan ikke beregnes, fordi strømningsvejen har en længde på 0 meter."), "DruckgefaelleKannNichtBerechnetWerden");
        }

        /// <summary>
        /// Takes three preformatted pressures: the input pressure, the required output pressure and
        /// the maximum possible output pressure.
        /// </summary>
        public static DitaText DruckmindererEingangsdruckIstKleinerAlsDerAusgangsdruck(string berechneter_Eingangsdruck, string berechneter_Mindestversorgungsdruck, string maximalerAusgangsdruck)
        {
            // The plain text uses {0}, {1} and {2}. The HTML hint uses only {0} and {1}, so the
            // maximum output pressure appears in the plain text alone. For example, "2 bar", "3
            // bar" and "2.5 bar" show "Maksimalt muligt udgangstryk: 2.5 bar." only in the plain
            // message.
            return new DitaText(string.Format("Trykforstærkersystem påkrævet: trykreduktionens indgangstryk ({0}) er lavere end udgangstrykket ({1}). Maksimalt muligt udgangstryk: {2}.", berechneter_Eingangsdruck, berechneter_Mindestversorgungsdruck, maximalerAusgangsdruck),
            string.Format(@"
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
</html>", string.Format(@"Der kan være behov for et trykforøgeranlæg i stedet for en trykreduktion, da indgangstrykket ({0}) er lavere end udgangstrykket ({1}).     Tjek venligst de tekniske data og nødvendigheden af en trykreduktion.", berechneter_Eingangsdruck, berechneter_Mindestversorgungsdruck, maximalerAusgangsdruck)), "DruckmindererEingangsdruckIstKleinerAlsDerAusgangsdruck");
        }

        /// <summary>
        /// Fixed message, with no arguments, stating that the pressure reducer could not be sized.
        /// </summary>
        public static DitaText DruckmindererKonnteNichtDimensioniertWerden()
        {
            // The same short literal is used for the plain text and for the HTML paragraph.
            return new DitaText("Trykreduktion kunne ikke dimensioneres.",
            string.Format(@"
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
</html>", "Trykreduktion kunne ikke dimensioneres."), "DruckmindererKonnteNichtDimensioniertWerden");
        }

        /// <summary>
        /// The parameters are MaxZulDruckverlust then Druckverlust, and they fill {0} and {1} in
        /// that order.
        /// </summary>
        public static DitaText DruckverlustDurchTeilstreckenbauteile(string MaxZulDruckverlust, string Druckverlust)
        {
            // The plain text shows both pressure-loss values in parentheses. The HTML paragraph
            // gets a fixed, space-padded instruction with no placeholders, so the values appear
            // only in the plain text.
            return new DitaText(string.Format("Kontrolværdien for tryktab fra individuelle modstande med zeta-værdi ({0}) overskrides i afsnittet ({1}).", MaxZulDruckverlust, Druckverlust),
            string.Format(@"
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
</html>", string.Format(@"     Kontroller dimensionerne på de enkelte modstande og de angivne data.   ", MaxZulDruckverlust, Druckverlust)), "DruckverlustDurchTeilstreckenbauteile");
        }

    }
}
