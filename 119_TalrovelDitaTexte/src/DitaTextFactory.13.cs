/*
 * Builds German diagnostic messages as DitaText objects, one static factory method per message,
 * with no shared state and no required call order. Each method first composes a one-line sentence
 * in txt, inserting any string arguments exactly as the caller formatted them. It then passes
 * three things to the DitaText constructor: that sentence, a complete HTML page, and a key literal
 * spelled the same as the method's own name. All pages share one skeleton (UTF-8 meta tag,
 * commonltr.css link, inline body font style), and only the paragraph inside the taskbody div
 * changes. That paragraph either repeats txt or holds separate advice for the user, in which case
 * the arguments appear only in the first constructor argument.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports a pressure shortfall in a pipe section. The shortfall arrives as finished text,
        /// so units, rounding and decimal separator are decided by the caller, not here.
        /// </summary>
        public static DitaText NichtGenuegendDruckInTeilstrecke(string fehlender_Druck)
        {
            // Example: fehlender_Druck "0,2 bar" gives "Nicht genügend Druck in Teilstrecke: es
            // fehlen mind. 0,2 bar plus Druckverlust nachfolgender Teilstrecken."
            string txt = $"Nicht genügend Druck in Teilstrecke: es fehlen mind. {fehlender_Druck} plus Druckverlust nachfolgender Teilstrecken.";
            // The page is a verbatim interpolated string, so each doubled quote prints as one
            // quote, and the CSS braces are doubled so they print literally. A single brace would
            // open an interpolation hole and the code would not compile, so keep them doubled when
            // editing the style in any method.
            return new DitaText(
                txt,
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
        <p class=""p"">{txt}</p>
    </div>
  </body>
</html>",
                "NichtGenuegendDruckInTeilstrecke");
        }

        /// <summary>
        /// Both arguments land in one sentence, with the medium placed right before the word
        /// Anschluss and the connection name quoted at the end.
        /// </summary>
        public static DitaText NichtVerbundenerAnschluss(string medium, string anschluss)
        {
            // A null argument interpolates as an empty string, so anschluss null gives "...
            // Anschluss von ''" instead of throwing. The same holds for every parameter in these
            // methods.
            string txt = $"Nicht verbundener {medium} Anschluss von '{anschluss}'";
            // The body paragraph repeats txt, so the page and the short text always say the same
            // thing.
            return new DitaText(
                txt,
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
        <p class=""p"">{txt}</p>
    </div>
  </body>
</html>",
                "NichtVerbundenerAnschluss");
        }

        /// <summary>
        /// Takes no input and always produces the same message about the no longer supported
        /// usage-unit symbol.
        /// </summary>
        public static DitaText NutzungseinheitenSymbolNichtMehrUnterstuezt()
        {
            // The $ prefix has no holes to fill here, so txt is a constant sentence. The same is
            // true of the other parameterless methods below.
            string txt = $"Das Symbol für die Nutzungseinheit wird nicht mehr unterstützt. Die Nutzungseinheit kann jetzt direkt in den Verbrauchereigenschaften ausgewählt werden.";
            return new DitaText(
                txt,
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
        <p class=""p"">{txt}</p>
    </div>
  </body>
</html>",
                "NutzungseinheitenSymbolNichtMehrUnterstuezt");
        }

        /// <summary>
        /// Singular form for one open pipe end. OpenPipe2 covers two ends and OpenPipes a whole
        /// count, so the caller picks the variant.
        /// </summary>
        public static DitaText OpenPipe1()
        {
            // Fixed wording with the number 1 written into the text, so no count is passed in.
            string txt = $"Rohr mit 1 offenem Rohrende";
            return new DitaText(
                txt,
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
        <p class=""p"">{txt}</p>
    </div>
  </body>
</html>",
                "OpenPipe1");
        }

        /// <summary>
        /// Plural counterpart of OpenPipe1 for a pipe with both ends open. It differs only in the
        /// sentence and the key.
        /// </summary>
        public static DitaText OpenPipe2()
        {
            string txt = $"Rohr mit 2 offenen Rohrenden";
            return new DitaText(
                txt,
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
        <p class=""p"">{txt}</p>
    </div>
  </body>
</html>",
                "OpenPipe2");
        }

        /// <summary>
        /// Reports a total number of open pipe ends. The count is a string and is not checked, so
        /// "1" would still produce the plural wording.
        /// </summary>
        public static DitaText OpenPipes(string anzahl)
        {
            // Example: anzahl "7" gives "Insgesamt gibt es 7 offene Rohrenden".
            string txt = $"Insgesamt gibt es {anzahl} offene Rohrenden";
            return new DitaText(
                txt,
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
        <p class=""p"">{txt}</p>
    </div>
  </body>
</html>",
                "OpenPipes");
        }

        /// <summary>
        /// Asks the user to turn off two sizing options. All three arguments go into txt, and the
        /// page repeats that sentence.
        /// </summary>
        public static DitaText OptionenDeaktiviertWeilVerfuegbarerDruckZuKlein(string vorgabe, string verfuegbarer_Druck_pro_Meter, string minimaler_Druck_pro_Meter)
        {
            // Example: vorgabe "PWC", verfuegbarer_Druck_pro_Meter "3 hPa/m" and
            // minimaler_Druck_pro_Meter "5 hPa/m" place "für PWC bemessen" in the first option
            // name and end with "mit 3 hPa/m kleiner ist als 5 hPa/m." The comparison itself
            // happens in the caller.
            string txt = $"Bitte deaktivieren Sie die Optionen 'Stockwerks- und Einzelzuleitungen für {vorgabe} bemessen' und 'Hauptverteilungsleitungen tendenziell kleiner', da der verfügbare Druck im ungünstigsten Fließweg mit {verfuegbarer_Druck_pro_Meter} kleiner ist als {minimaler_Druck_pro_Meter}.";
            return new DitaText(
                txt,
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
        <p class=""p"">{txt}</p>
    </div>
  </body>
</html>",
                "OptionenDeaktiviertWeilVerfuegbarerDruckZuKlein");
        }

        /// <summary>
        /// Reports that a product sequence chosen in the options is missing from the material
        /// configuration. Both arguments appear only in txt.
        /// </summary>
        public static DitaText OptionenProduktNichtVerfuegbar(string symbolIdOderTeilstreckenTyp, string produktfolge)
        {
            // Example: "Steigleitung" and "42" give "Die in den Optionen für 'Steigleitung'
            // eingestellte Produktfolge ist ... nicht verfügbar (ID='42')."
            string txt = $"Die in den Optionen für '{symbolIdOderTeilstreckenTyp}' eingestellte Produktfolge ist in der aktuellen Materialkonfiguration nicht verfügbar (ID='{produktfolge}').";
            // Unlike txt, the page paragraph holds fixed advice through a nested interpolated
            // string without holes. The page is therefore identical for every argument
            // combination, and the specific IDs are visible only in the short text.
            return new DitaText(
                txt,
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
        <p class=""p"">{$"Bitte passen Sie die Auslegungsoptionen an oder ändern Sie die Materialkonfiguration."}</p>
    </div>
  </body>
</html>",
                "OptionenProduktNichtVerfuegbar");
        }

        /// <summary>
        /// Fixed message for a pipe segment of length zero. The method only reports it and measures
        /// nothing.
        /// </summary>
        public static DitaText PipeSegmentLaenge0()
        {
            string txt = $"Leitungssegment mit Länge 0 gefunden.";
            return new DitaText(
                txt,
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
        <p class=""p"">{txt}</p>
    </div>
  </body>
</html>",
                "PipeSegmentLaenge0");
        }

        /// <summary>
        /// The parameter is written with a capital A but is used like any other argument, quoted
        /// inside the sentence.
        /// </summary>
        public static DitaText PositionVonAnschlussNichtGesetzt(string Anschluss)
        {
            // Example: Anschluss "A3" gives "Erfassungsfehler: Die Position von Anschluss 'A3' ist
            // nicht gesetzt."
            string txt = $"Erfassungsfehler: Die Position von Anschluss '{Anschluss}' ist nicht gesetzt.";
            return new DitaText(
                txt,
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
        <p class=""p"">{txt}</p>
    </div>
  </body>
</html>",
                "PositionVonAnschlussNichtGesetzt");
        }

        /// <summary>
        /// Fixed message about problems while copying pipe sections, with no detail about which
        /// sections.
        /// </summary>
        public static DitaText ProblemeBeimKopierenVonTeilstrecken()
        {
            string txt = $"Es gab Probleme beim Kopieren von Teilstrecken.";
            return new DitaText(
                txt,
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
        <p class=""p"">{txt}</p>
    </div>
  </body>
</html>",
                "ProblemeBeimKopierenVonTeilstrecken");
        }

        /// <summary>
        /// Reports a component with no selected product. The component name appears only in txt,
        /// while the page gives fixed advice to pick or fix a product.
        /// </summary>
        public static DitaText ProduktNichtZugewiesen(string Bauteilname)
        {
            // Example: Bauteilname "T-Stück 5" gives "Es wurde noch kein Produkt für das Bauteil
            // 'T-Stück 5' ausgewählt."
            string txt = $"Es wurde noch kein Produkt für das Bauteil '{Bauteilname}' ausgewählt.";
            return new DitaText(
                txt,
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
        <p class=""p"">{$"Bitte wählen Sie in den Auslegungsoptionen ein Produkt aus oder fixieren Sie das Produkt in der Zeichnung."}</p>
    </div>
  </body>
</html>",
                "ProduktNichtZugewiesen");
        }

        /// <summary>
        /// First of three product-sequence messages that differ in wording and key. This one covers
        /// a sequence with no products, the next one a sequence with more than one product, and the
        /// third a sequence that cannot be determined.
        /// </summary>
        public static DitaText ProduktFolgeVonBauteilEnthältKeineProdukte(string Bauteilname)
        {
            // The name is quoted, so an empty or null Bauteilname still leaves the visible pair of
            // quotes.
            string txt = $"Die Produktfolge von Bauteil '{Bauteilname}' enthält keine Produkte.";
            return new DitaText(
                txt,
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
        <p class=""p"">{txt}</p>
    </div>
  </body>
</html>",
                "ProduktFolgeVonBauteilEnthältKeineProdukte");
        }

        /// <summary>
        /// Same shape as the previous method, and the page repeats txt. Only the sentence and the
        /// key tell the two cases apart.
        /// </summary>
        public static DitaText ProduktFolgeVonBauteilEnthältMehrAls1Produkt(string Bauteilname)
        {
            string txt = $"Die Produktfolge von Bauteil '{Bauteilname}' enthält mehr als 1 Produkt.";
            return new DitaText(
                txt,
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
        <p class=""p"">{txt}</p>
    </div>
  </body>
</html>",
                "ProduktFolgeVonBauteilEnthältMehrAls1Produkt");
        }

        /// <summary>
        /// Covers the case where no product sequence can be found for the component at all, as
        /// opposed to one with zero or several products.
        /// </summary>
        public static DitaText ProduktFolgeFuerBauteilKannNichtErmitteltWerden(string Bauteilname)
        {
            string txt = $"Die Produktfolge für das Bauteil '{Bauteilname}' kann nicht ermittelt werden.";
            return new DitaText(
                txt,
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
        <p class=""p"">{txt}</p>
    </div>
  </body>
</html>",
                "ProduktFolgeFuerBauteilKannNichtErmitteltWerden");
        }

        /// <summary>
        /// Takes exactly three connected pipe names plus a reason, so the caller must supply a
        /// value for each slot. The four-pipe cross piece has its own method below.
        /// </summary>
        public static DitaText ProduktFuerBauteilKannNichtErmitteltWerden(string Bauteilname, string Rohr1, string Rohr2, string Rohr3, string Grund)
        {
            // Example: "T1", "R1", "R2", "R3" and reason "keine Dimension" give "Das Produkt für
            // Bauteil 'T1' mit den angeschlossenen Rohre 'R1', 'R2', 'R3' kann nicht ermittelt
            // werden: keine Dimension".
            string txt = $"Das Produkt für Bauteil '{Bauteilname}' mit den angeschlossenen Rohre '{Rohr1}', '{Rohr2}', '{Rohr3}' kann nicht ermittelt werden: {Grund}";
            // The advice paragraph is built by joining interpolated pieces with
            // Environment.NewLine, which is \r\n on Windows and \n elsewhere. HTML treats both as
            // whitespace, so the rendered list is the same. The pipe names and the reason appear
            // only in txt, not on the page.
            return new DitaText(
                txt,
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
        <p class=""p"">{$"Bitte Prüfen Sie:{Environment.NewLine}" +
                $"    <ul>{Environment.NewLine}" +
                $"  <li>die Leitungsführung</li>{Environment.NewLine}" +
                $"  <li>die Dimension der angebunden Teilstrecken</li>{Environment.NewLine}" +
                $"  <li>die Rohrfolge der angebunden Teilstrecken</li>{Environment.NewLine}" +
                "</ul>"}</p>
    </div>
  </body>
</html>",
                "ProduktFuerBauteilKannNichtErmitteltWerden");
        }

        /// <summary>
        /// Four-pipe version of the previous method for a cross piece. It builds the same kind of
        /// sentence with one more quoted pipe name.
        /// </summary>
        public static DitaText ProduktFuerKreuzstueckKannNichtErmitteltWerden(string Bauteilname, string Rohr1, string Rohr2, string Rohr3, string Rohr4, string Grund)
        {
            // Example: "K1", "R1", "R2", "R3", "R4" and reason "Dimension fehlt" list all four
            // pipes before ": Dimension fehlt".
            string txt = $"Das Produkt für Bauteil '{Bauteilname}' mit den angeschlossenen Rohren '{Rohr1}', '{Rohr2}', '{Rohr3}', '{Rohr4}' kann nicht ermittelt werden: {Grund}";
            // The three-item checklist matches the one in the three-pipe method, so wording
            // changes must be made in both places to keep them matching.
            return new DitaText(
                txt,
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
        <p class=""p"">{$"Bitte prüfen Sie:{Environment.NewLine}" +
                $"    <ul>{Environment.NewLine}" +
                $"  <li>die Leitungsführung</li>{Environment.NewLine}" +
                $"  <li>die Dimension der angebunden Teilstrecken</li>{Environment.NewLine}" +
                $"  <li>die Rohrfolge der angebunden Teilstrecken</li>{Environment.NewLine}" +
                "</ul>"}</p>
    </div>
  </body>
</html>",
                "ProduktFuerKreuzstueckKannNichtErmitteltWerden");
        }

        /// <summary>
        /// Parameterless message that names one specific pipe sequence as not supporting cross
        /// pieces. The page advises changing the routing.
        /// </summary>
        public static DitaText ProduktFuerSuperTubeKreuzstueckKannNichtErmitteltWerden()
        {
            // The sequence name is part of the fixed sentence, so this message cannot report any
            // other sequence.
            string txt = $"Die Rohrfolge 'Silent Pro SuperTube' unterstützt derzeit keine Kreuzstücke.";
            return new DitaText(
                txt,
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
        <p class=""p"">{$"Bitte ändern Sie die Leitungsführung entsprechend."}</p>
    </div>
  </body>
</html>",
                "ProduktFuerSuperTubeKreuzstueckKannNichtErmitteltWerden");
        }

        /// <summary>
        /// Reports several thermal valves in series within one circulation loop. The page adds a
        /// two-item list of remedies.
        /// </summary>
        public static DitaText ProZirkulationskreisIstNurEinThermischesVentilZulaessig()
        {
            string txt = $"Im Zirkulationskreis sind mehrere thermische Ventile in Reihe nicht zulässig.";
            // The list items are joined with Environment.NewLine and keep their inner indentation
            // and trailing spaces. HTML collapses that whitespace, so only the text and the li
            // tags affect what is shown.
            return new DitaText(
                txt,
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
        <p class=""p"">{$"Bitte prüfen Sie die Reguliertechnik im angezeigten Zirkulationskreis." + Environment.NewLine +
                $"    <ul>{Environment.NewLine}" +
                $"  <li>" + Environment.NewLine +
                $"      Reduzieren Sie die thermischen Ventile auf ein Ventil pro Zirkulationskreis.    " + Environment.NewLine +
                $"     </li>{Environment.NewLine}" +
                $"  <li>Tauschen Sie bei gemeinsam genutzten Zirkulationskreisen die thermischen Ventile gegen" + Environment.NewLine +
                $"      statische Ventile aus. </li>{Environment.NewLine}" +
                "</ul>"}</p>
    </div>
  </body>
</html>",
                "ProZirkulationskreisIstNurEinThermischesVentilZulaessig");
        }

        /// <summary>
        /// Fixed message saying the chosen pump cannot cover the computed operating point. The page
        /// tells the user to pick another pump in the product dialog.
        /// </summary>
        public static DitaText PumpenLeistungNichtAusreichend()
        {
            // The operating point values are not passed in, so neither txt nor the page shows
            // numbers.
            string txt = $"Mit der gewählten Pumpe kann der berechnete Betriebspunkt (Förderhöhe/Fördermenge) nicht abgedeckt werden.";
            return new DitaText(
                txt,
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
        <p class=""p"">{$"Bitte wählen Sie im Produktauswahldialog eine passende Pumpe aus."}</p>
    </div>
  </body>
</html>",
                "PumpenLeistungNichtAusreichend");
        }

        /// <summary>
        /// Counterpart of the next method for the case with no incoming section. It takes no count
        /// and the page repeats txt.
        /// </summary>
        public static DitaText PwccRuecklaufFehlendeEingehendeTeilstrecke()
        {
            string txt = $"Kaltwasserrücklauf ohne eingehende PWC/PWC-C Teilstrecke.";
            return new DitaText(
                txt,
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
        <p class=""p"">{txt}</p>
    </div>
  </body>
</html>",
                "PwccRuecklaufFehlendeEingehendeTeilstrecke");
        }

        /// <summary>
        /// The count of incoming sections is only inserted into the text. The method does not
        /// compare it with one, so the caller decides when the message applies.
        /// </summary>
        public static DitaText PwccRuecklaufZuvieleEingehendeTeilstrecken(string anzahlEingehend)
        {
            // Example: anzahlEingehend "2" gives "... nur genau eine eingehende PWC/PWC-C
            // Teilstrecke haben. Anzahl eingehend: 2."
            string txt = $"Der Kaltwasserrücklauf darf nur genau eine eingehende PWC/PWC-C Teilstrecke haben. Anzahl eingehend: {anzahlEingehend}.";
            return new DitaText(
                txt,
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
        <p class=""p"">{txt}</p>
    </div>
  </body>
</html>",
                "PwccRuecklaufZuvieleEingehendeTeilstrecken");
        }

        /// <summary>
        /// Starts the RBZ_ group. Every method of the group shown here puts the same fixed advice,
        /// "Bitte korrigieren Sie die Zeichnung.", on the page and keeps its specific sentence in
        /// txt.
        /// </summary>
        public static DitaText RBZ_AnschluesseImBereichDeckenausfaedelung()
        {
            string txt = $"Es dürfen sich keine Anschlüsse im Bereich der Deckenausfädelung befinden.";
            return new DitaText(
                txt,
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
        <p class=""p"">{$"Bitte korrigieren Sie die Zeichnung."}</p>
    </div>
  </body>
</html>",
                "RBZ_AnschluesseImBereichDeckenausfaedelung");
        }

        /// <summary>
        /// Connection placed at the tie-in height. It is structurally the same as the next method,
        /// with only the named height in the sentence and the key changed.
        /// </summary>
        public static DitaText RBZ_AnschlussAufAnbindeHöhe()
        {
            string txt = $"Der Anschluss des Verbrauchers darf sich nicht auf der Anbindehöhe befinden.";
            return new DitaText(
                txt,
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
        <p class=""p"">{$"Bitte korrigieren Sie die Zeichnung."}</p>
    </div>
  </body>
</html>",
                "RBZ_AnschlussAufAnbindeHöhe");
        }

        /// <summary>
        /// Connection placed at the return height. Keep it consistent with the previous method when
        /// editing either.
        /// </summary>
        public static DitaText RBZ_AnschlussAufRückführungsHöhe()
        {
            string txt = $"Der Anschluss des Verbrauchers darf sich nicht auf der Rückführungshöhe befinden.";
            return new DitaText(
                txt,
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
        <p class=""p"">{$"Bitte korrigieren Sie die Zeichnung."}</p>
    </div>
  </body>
</html>",
                "RBZ_AnschlussAufRückführungsHöhe");
        }

        /// <summary>
        /// The chamfer length is shown exactly as passed, for example "45 mm" gives "... mit einer
        /// Fase von 45 mm an eine vertikale Leitung ...". The page shows only the fixed advice.
        /// </summary>
        public static DitaText RBZ_BauteilAnschlussFase(string FaseLength)
        {
            string txt = $"Bauteil kann nicht mit einer Fase von {FaseLength} an eine vertikale Leitung angebunden werden.";
            return new DitaText(
                txt,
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
        <p class=""p"">{$"Bitte korrigieren Sie die Zeichnung."}</p>
    </div>
  </body>
</html>",
                "RBZ_BauteilAnschlussFase");
        }

        /// <summary>
        /// Example: SammelAnschlussHeight "1,20 m" gives "Bauteil kann nicht an eine
        /// Anschlussleitung mit der Höhe von 1,20 m angebunden werden". The height does not appear
        /// on the page.
        /// </summary>
        public static DitaText RBZ_BauteilAnschlussleitungHoehe(string SammelAnschlussHeight)
        {
            string txt = $"Bauteil kann nicht an eine Anschlussleitung mit der Höhe von {SammelAnschlussHeight} angebunden werden";
            return new DitaText(
                txt,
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
        <p class=""p"">{$"Bitte korrigieren Sie die Zeichnung."}</p>
    </div>
  </body>
</html>",
                "RBZ_BauteilAnschlussleitungHoehe");
        }

        /// <summary>
        /// Fixed message for consumer connections that lie on top of each other. It takes no
        /// coordinates.
        /// </summary>
        public static DitaText RBZ_BauteilAnschlussUebereinander()
        {
            string txt = $"Die Anschlüsse von Verbrauchern dürfen nicht übereinander liegen.";
            return new DitaText(
                txt,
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
        <p class=""p"">{$"Bitte korrigieren Sie die Zeichnung."}</p>
    </div>
  </body>
</html>",
                "RBZ_BauteilAnschlussUebereinander");
        }

        /// <summary>
        /// Fixed message for consumer connections that are too close together. The limit distance
        /// is neither passed in nor shown.
        /// </summary>
        public static DitaText RBZ_BauteilAnschlussZuDicht()
        {
            string txt = $"Die Anschlüsse der Verbraucher liegen zu dicht beieinander.";
            return new DitaText(
                txt,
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
        <p class=""p"">{$"Bitte korrigieren Sie die Zeichnung."}</p>
    </div>
  </body>
</html>",
                "RBZ_BauteilAnschlussZuDicht");
        }

        /// <summary>
        /// Produces the same txt and page as RBZ_BauteilAnschlussFase for the same FaseLength. Only
        /// the key differs, so the two can be told apart only by that third argument.
        /// </summary>
        public static DitaText RBZ_BauteilFase(string FaseLength)
        {
            string txt = $"Bauteil kann nicht mit einer Fase von {FaseLength} an eine vertikale Leitung angebunden werden.";
            return new DitaText(
                txt,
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
        <p class=""p"">{$"Bitte korrigieren Sie die Zeichnung."}</p>
    </div>
  </body>
</html>",
                "RBZ_BauteilFase");
        }
    }
}
