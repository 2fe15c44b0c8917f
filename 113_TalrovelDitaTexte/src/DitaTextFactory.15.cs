/*
 * Builds Polish user messages about input, drawing, product and calculation problems, each wrapped
 * in a DitaText. Every method takes the same path: it composes a one-line short text, puts either
 * that text or a separate hint into one fixed HTML page, and passes the short text, the page and a
 * key string to the DitaText constructor. The key string is always a literal equal to the method's
 * own name. The class keeps no state, so methods can be called in any order and each call creates
 * a new object. All parameters are strings inserted as given, so callers must format numbers and
 * units before the call.
 */
using System;

using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports that two options are to be turned off because the available pressure per metre
        /// is below the minimum. All three arguments go only into the short text, and the page
        /// repeats that text unchanged.
        /// </summary>
        public static DitaText OptionenDeaktiviertWeilVerfuegbarerDruckZuKlein(string vorgabe, string verfuegbarer_Druck_pro_Meter, string minimaler_Druck_pro_Meter)
        {
            // This is a regular interpolated string, not a verbatim one, so embedded quotes are
            // written as \" here. The placeholders are filled in parameter order. A null argument
            // is interpolated as an empty string, which leaves an empty gap in the sentence rather
            // than throwing.
            string eingabeKurzanweisung = $"Należy dezaktywować opcje \"Podłogowe i indywidualne linie zasilające dla {vorgabe} i \"Główne linie dystrybucyjne mają tendencję do bycia mniejszymi\", ponieważ dostępne ciśnienie w najbardziej niekorzystnej ścieżce przepływu z {verfuegbarer_Druck_pro_Meter} jest mniejsze niż {minimaler_Druck_pro_Meter}.";

            // The page is a verbatim interpolated string. The "" pairs produce single quote
            // characters in the HTML, and the CSS braces are doubled ({{ }}) so that interpolation
            // does not read them as placeholders. Removing the doubling would break compilation.
            // The literal starts right after $@" with a line break, so the resulting page begins
            // with a newline.
            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeKurzanweisung}</p>
    </div>
  </body>
</html>";

            // Arguments go in a fixed order: short text, full HTML page, then the key. The key is
            // a hard-coded literal rather than nameof, so renaming the method leaves the key
            // unchanged.
            return new DitaText(
                                 eingabeKurzanweisung,
                                eingabe, "OptionenDeaktiviertWeilVerfuegbarerDruckZuKlein");
        }

        /// <summary>
        /// Reports that the product sequence chosen in the options for a symbol or segment type is
        /// not available in the current material configuration. Both arguments appear only in the
        /// short text. The page carries a fixed instruction instead.
        /// </summary>
        public static DitaText OptionenProduktNichtVerfuegbar(string symbolIdOderTeilstreckenTyp, string produktfolge)
        {
            // Each value sits between "" pairs, so it appears in quotes in the message. For
            // example, arguments "A" and "7" give ... dla "A" ... (ID="7").
            string eingabeKurzanweisung = $@"Sekwencja produktów ustawiona w opcjach dla ""{symbolIdOderTeilstreckenTyp}"" nie jest dostępna w bieżącej konfiguracji materiału (ID=""{produktfolge}"").";

            // The paragraph holds a nested $@"..." literal with no placeholders. It evaluates to
            // that fixed sentence, so this page never shows the caller's values.
            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Dostosuj opcje projektu lub zmień konfigurację materiału."}</p>
    </div>
  </body>
</html>";
            // The key here matches the method name, like every other key in the class.
            return new DitaText(
                                 eingabeKurzanweisung,
                                eingabe, "OptionenProduktNichtVerfuegbar");
        }

        /// <summary>
        /// Takes no parameters, so the message is the same on every call.
        /// </summary>
        public static DitaText PipeSegmentLaenge0()
        {
            // The $ prefix has no placeholders, so the result is the plain literal. If a literal
            // brace is ever added to this text, it must be doubled.
            string eingabeKurzanweisung = $"Znaleziono segment rury o długości 0.";

            // Declared with var, while the other methods use string. The type is string either
            // way, and the page is built exactly as in the other methods.
            var eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeKurzanweisung}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                                 eingabeKurzanweisung,
                                eingabe, "PipeSegmentLaenge0");
        }

        /// <summary>
        /// Reports that the position of a named connection has not been set. The connection name is
        /// inserted in quotes into the short text, which the page then repeats.
        /// </summary>
        public static DitaText PositionVonAnschlussNichtGesetzt(string Anschluss)
        {
            string eingabeKurzanweisung = $@"Błąd wprowadzania danych: Pozycja połączenia ""{Anschluss}"" nie jest ustawiona.";

            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeKurzanweisung}</p>
    </div>
  </body>
</html>";
            // The short text and the page carry the same wording here, because the paragraph
            // interpolates eingabeKurzanweisung directly.
            return new DitaText(
                                eingabeKurzanweisung,
                                eingabe, "PositionVonAnschlussNichtGesetzt");
        }

        /// <summary>
        /// Has no parameters, so nothing identifies which segments failed to copy. The same fixed
        /// text is shown for every failure.
        /// </summary>
        public static DitaText ProblemeBeimKopierenVonTeilstrecken()
        {
            string eingabeKurzanweisung = $"Występowały problemy podczas kopiowania częściowych przekrojów.";

            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeKurzanweisung}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                                eingabeKurzanweisung,
                                eingabe, "ProblemeBeimKopierenVonTeilstrecken");
        }

        /// <summary>
        /// Reports that no product sequence could be determined for a named component. The name is
        /// quoted in the short text, and the page repeats it.
        /// </summary>
        public static DitaText ProduktFolgeFuerBauteilKannNichtErmitteltWerden(string Bauteilname)
        {
            string eingabeKurzanweisung = $@"Nie można określić kolejności produktów dla komponentu ""{Bauteilname}"".";

            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeKurzanweisung}</p>
    </div>
  </body>
</html>";
            return new DitaText(
                                 eingabeKurzanweisung,
                                eingabe, "ProduktFolgeFuerBauteilKannNichtErmitteltWerden");
        }

        /// <summary>
        /// Reports a component whose product sequence contains no products.
        /// </summary>
        public static DitaText ProduktFolgeVonBauteilEnthältKeineProdukte(string Bauteilname)
        {
            string eingabeKurzanweisung = $@"Sekwencja produktów komponentu ""{Bauteilname}"" nie zawiera żadnych produktów.";
            // eingabeHTML is only another name for the short text. The page paragraph therefore
            // shows exactly the short text, the same as methods that interpolate
            // eingabeKurzanweisung directly.
            string eingabeHTML = eingabeKurzanweisung;

            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeHTML}</p>
    </div>
  </body>
</html>";
            return new DitaText(eingabeKurzanweisung, 
                                 eingabe, "ProduktFolgeVonBauteilEnthältKeineProdukte");
        }

        /// <summary>
        /// Reports a component whose product sequence holds more than one product. The limit of one
        /// product is written into the sentence text and is not computed from anything.
        /// </summary>
        public static DitaText ProduktFolgeVonBauteilEnthältMehrAls1Produkt(string Bauteilname)
        {
            string eingabeKurzanweisung = $@"Sekwencja produktów komponentu ""{Bauteilname}"" zawiera więcej niż 1 produkt.";
            // As in the previous method, the page repeats the short text through this alias.
            string eingabeHTML = eingabeKurzanweisung;


            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeHTML}</p>
    </div>
  </body>
</html>";
            return new DitaText(eingabeKurzanweisung,
                                eingabe, "ProduktFolgeVonBauteilEnthältMehrAls1Produkt");
        }

        /// <summary>
        /// Reports that no product could be found for a component with exactly three connected
        /// pipes. The pipe names and the reason appear only in the short text, and the page shows a
        /// fixed checklist instead.
        /// </summary>
        public static DitaText ProduktFuerBauteilKannNichtErmitteltWerden(string Bauteilname, string Rohr1, string Rohr2, string Rohr3, string Grund)
        {
            // The reason is appended after a colon with no closing full stop of its own. For
            // example, Bauteilname "T1", pipes "R1", "R2", "R3" and Grund "x" give ... "T1" z
            // podłączonymi rurami "R1", "R2", "R3": x. Empty pipe names still leave their quote
            // pairs.
            string eingabeKurzanweisung = $@"Nie można określić produktu dla komponentu ""{Bauteilname}"" z podłączonymi rurami ""{Rohr1}"", ""{Rohr2}"", ""{Rohr3}"": {Grund}";
            // The bulleted list markup is placed into the paragraph as-is. The line breaks and
            // spaces inside the verbatim string are kept in the string, and browsers collapse them
            // when rendering.
            string eingabeHtml = $@"Sprawdź:     <ul>
  <li>ułożenie kabli</li>
  <li>wymiary połączonych sekcji</li>
  <li>kolejność rur w połączonych sekcjach</li>
</ul>";

            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeHtml}</p>
    </div>
  </body>
</html>";
            return new DitaText(eingabeKurzanweisung,
                                eingabe, "ProduktFuerBauteilKannNichtErmitteltWerden");
        }

        /// <summary>
        /// The four-pipe counterpart of the three-pipe method above. It has its own key, and its
        /// checklist differs in the first bullet.
        /// </summary>
        public static DitaText ProduktFuerKreuzstueckKannNichtErmitteltWerden(string Bauteilname, string Rohr1, string Rohr2, string Rohr3, string Rohr4, string Grund)
        {
            // This message quotes names with single quotes, where the three-pipe method uses
            // doubled double quotes. The resulting texts therefore differ in punctuation as well
            // as in pipe count.
            string eingabeKurzanweisung = $@"Nie można określić produktu dla komponentu '{Bauteilname}' z podłączonymi rurami '{Rohr1}', '{Rohr2}', '{Rohr3}', '{Rohr4}': {Grund}";

            // The checklist is held in its own string and shown in the page in place of the short
            // text.
            string eingabeHtml = $@"Sprawdź     <ul>
  <li>przebieg rur</li>
  <li>wymiary połączonych sekcji</li>
  <li>kolejność rur w połączonych sekcjach</li>
</ul>";

            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeHtml}</p>
    </div>
  </body>
</html>";

            // The DitaText is built on a single line here. The argument order is the same as in
            // every other method.
            return new DitaText(eingabeKurzanweisung, eingabe, "ProduktFuerKreuzstueckKannNichtErmitteltWerden");
        }

        /// <summary>
        /// Has no parameters. The product sequence name comes from a constant string literal
        /// interpolated into the text, so it always reads the same.
        /// </summary>
        public static DitaText ProduktFuerSuperTubeKreuzstueckKannNichtErmitteltWerden()
        {
            // Interpolating a string literal gives exactly that literal, surrounded by the ""
            // quotes. The result is a fixed sentence with the name in double quotes.
            string eingabeKurzanweisung = $@"Sekwencja rur ""{"Silent Pro SuperTube"}"" nie obsługuje obecnie elementów krzyżowych.";

            string eingabeHtml = $@"Należy odpowiednio zmienić przebieg rur.";

            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeHtml}</p>
    </div>
  </body>
</html>";

            return new DitaText(
                                 eingabeKurzanweisung,
                                 eingabe, "ProduktFuerSuperTubeKreuzstueckKannNichtErmitteltWerden");
        }
      
        /// <summary>
        /// Reports that no product has been chosen yet for a named component. The name appears only
        /// in the short text, and the page gives a fixed instruction.
        /// </summary>
        public static DitaText ProduktNichtZugewiesen(string Bauteilname)
        {
            string eingabeKurzanweisung = $@"Nie wybrano jeszcze żadnego produktu dla komponentu ""{Bauteilname}"".";

            string eingabeHtml = $@"Wybierz produkt w opcjach projektu lub ustal produkt na rysunku.";

            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeHtml}</p>
    </div>
  </body>
</html>";

            return new DitaText(eingabeKurzanweisung,
                                eingabe, "ProduktNichtZugewiesen");
        }

        /// <summary>
        /// Reports more than one thermal valve in series within one circulation circuit. The page
        /// carries a two-point list of remedies.
        /// </summary>
        public static DitaText ProZirkulationskreisIstNurEinThermischesVentilZulaessig()
        {
            string eingabeKurzanweisung = $@"Kilka zaworów termicznych połączonych szeregowo nie jest dozwolonych w obiegu cyrkulacyjnym.";

            // The leading and trailing spaces inside the first list item are part of the string.
            // Comparing this text exactly against another string would therefore have to include
            // them, even though rendering hides them.
            string eingabeHtml = $@"Sprawdź technologię sterowania w wyświetlanym obiegu cyrkulacji.     <ul>
  <li>       Zredukuj zawory termiczne do jednego zaworu na obieg cyrkulacyjny.          </li>
  <li>W przypadku wspólnych obiegów cyrkulacyjnych zastąp zawory termiczne zaworami statycznymi. </li>
</ul>";

            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeHtml}</p>
    </div>
  </body>
</html>";

            return new DitaText(eingabeKurzanweisung,
                                eingabe, "ProZirkulationskreisIstNurEinThermischesVentilZulaessig");
        }

        /// <summary>
        /// Reports that the computed operating point cannot be covered by the selected pump. There
        /// are no parameters, so the message names no pump or values.
        /// </summary>
        public static DitaText PumpenLeistungNichtAusreichend()
        {
            string eingabeKurzanweisung = $@"Obliczony punkt pracy (wysokość podnoszenia/natężenie przepływu) nie może być pokryty przez wybraną pompę.";
            string eingabeHtml = $@"Wybierz odpowiednią pompę w oknie dialogowym wyboru produktu.";

            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeHtml}</p>
    </div>
  </body>
</html>";
            return new DitaText(eingabeKurzanweisung,
                                eingabe, "PumpenLeistungNichtAusreichend");
        }

        /// <summary>
        /// Reports a cold-water return that has no incoming PWC/PWC-C segment. The page repeats the
        /// short text through the alias declared below.
        /// </summary>
        public static DitaText PwccRuecklaufFehlendeEingehendeTeilstrecke()
        {
            string eingabeKurzanweisung = $@"Powrót zimnej wody bez przychodzącej sekcji PWC/PWC-C.";

            string eingabeHtml = eingabeKurzanweisung;

            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeHtml}</p>
    </div>
  </body>
</html>";
            return new DitaText(eingabeKurzanweisung,
                                eingabe, "PwccRuecklaufFehlendeEingehendeTeilstrecke");
        }

        /// <summary>
        /// Reports a cold-water return with more than one incoming segment. The count arrives as a
        /// string and is printed unchanged after the colon, so a value of "3" gives ...
        /// przychodzący: 3.
        /// </summary>
        public static DitaText PwccRuecklaufZuvieleEingehendeTeilstrecken(string anzahlEingehend)
        {
            string eingabeKurzanweisung = $@"Powrót zimnej wody może mieć tylko jedną sekcję wejściową PWC/PWC-C. Numer przychodzący: {anzahlEingehend}.";
            string eingabeHtml = eingabeKurzanweisung;

            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeHtml}</p>
    </div>
  </body>
</html>";

            return new DitaText(eingabeKurzanweisung,
                                eingabe, "PwccRuecklaufZuvieleEingehendeTeilstrecken");
        }

        /// <summary>
        /// This and the following RBZ_ methods have no parameters unless one is declared, and they
        /// pair a fixed short text with a fixed hint. Some hints use one wording and some use
        /// another. The wording in each method is independent of the others.
        /// </summary>
        public static DitaText RBZ_AnschluesseImBereichDeckenausfaedelung()
        {
            string eingabeKurzanweisung = $@"W obszarze gwintowania sufitu nie może być żadnych połączeń.";

            string eingabeHtml = $@"Prosimy o poprawienie rysunku.";

            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeHtml}</p>
    </div>
  </body>
</html>";
            return new DitaText(eingabeKurzanweisung,
                                 eingabe, "RBZ_AnschluesseImBereichDeckenausfaedelung");
        }

        /// <summary>
        /// Reports a consumer connection placed at the connection height. The page shows only the
        /// fixed hint, never the short text.
        /// </summary>
        public static DitaText RBZ_AnschlussAufAnbindeHöhe()
        {
            string eingabeKurzanweisung = $@"Przyłącze odbiornika nie może znajdować się na wysokości przyłącza.";

            string eingabeHtml = $@"Prosimy o poprawienie rysunku.";

            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeHtml}</p>
    </div>
  </body>
</html>";

            return new DitaText(eingabeKurzanweisung,
                                 eingabe, "RBZ_AnschlussAufAnbindeHöhe");
        }

        /// <summary>
        /// Reports a consumer connection placed at the return level. This follows the same pattern
        /// as the previous method, under a separate key.
        /// </summary>
        public static DitaText RBZ_AnschlussAufRückführungsHöhe()
        {
            string eingabeKurzanweisung = $@"Podłączenie odbiornika nie może znajdować się na poziomie powrotu.";

            string eingabeHtml = $@"Prosimy o poprawienie rysunku.";

            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeHtml}</p>
    </div>
  </body>
</html>";

            return new DitaText(eingabeKurzanweisung,
                                eingabe, "RBZ_AnschlussAufRückführungsHöhe");
        }

        /// <summary>
        /// Produces the same short text as RBZ_BauteilFase, word for word. Only the key separates
        /// the two messages, so any handling that relies on the key sees them as different.
        /// </summary>
        public static DitaText RBZ_BauteilAnschlussFase(string FaseLength)
        {
            // FaseLength is inserted as given, right before the full stop. The caller must add any
            // unit or number format the reader should see.
            string eingabeKurzanweisung = $@"Komponentu nie można podłączyć do pionowej rury ze skosem {FaseLength}.";
            string eingabeHtml = $@"Popraw rysunek.";

            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeHtml}</p>
    </div>
  </body>
</html>";

            return new DitaText(eingabeKurzanweisung,
                                 eingabe, "RBZ_BauteilAnschlussFase");
        }

        /// <summary>
        /// Reports that a component cannot connect to a connection pipe at the given height. The
        /// height string appears only in the short text.
        /// </summary>
        public static DitaText RBZ_BauteilAnschlussleitungHoehe(string SammelAnschlussHeight)
        {
            string eingabeKurzanweisung = $@"Komponentu nie można podłączyć do rury przyłączeniowej o wysokości {SammelAnschlussHeight}.";
            string eingabeHtml = $@"Popraw rysunek.";

            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeHtml}</p>
    </div>
  </body>
</html>";

            return new DitaText(eingabeKurzanweisung,
                                 eingabe, "RBZ_BauteilAnschlussleitungHoehe");

        }

        /// <summary>
        /// Reports consumer connections that lie on top of each other.
        /// </summary>
        public static DitaText RBZ_BauteilAnschlussUebereinander()
        {
            string eingabeKurzanweisung = $@"Połączenia odbiorników nie mogą leżeć jeden na drugim.";

            string eingabeHtml = $@"Prosimy o poprawienie rysunku.";
            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeHtml}</p>
    </div>
  </body>
</html>";

            return new DitaText(eingabeKurzanweisung,
                                 eingabe, "RBZ_BauteilAnschlussUebereinander");
        }

        /// <summary>
        /// Reports consumer connections that are too close together. The text carries no distance
        /// value.
        /// </summary>
        public static DitaText RBZ_BauteilAnschlussZuDicht()
        {
            string eingabeKurzanweisung = $@"Połączenia odbiorników są zbyt blisko siebie.";
            string eingabeHtml = $@"Popraw rysunek.";

            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeHtml}</p>
    </div>
  </body>
</html>";
            return new DitaText(eingabeKurzanweisung,
                                 eingabe, "RBZ_BauteilAnschlussZuDicht");
        }

        /// <summary>
        /// Identical short text to RBZ_BauteilAnschlussFase, but with its own key. Changing the
        /// wording in one of the two does not change the other.
        /// </summary>
        public static DitaText RBZ_BauteilFase(string FaseLength)
        {
            string eingabeKurzanweisung = $@"Komponentu nie można podłączyć do pionowej rury ze skosem {FaseLength}.";
            string eingabeHtml = $@"Popraw rysunek.";
            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeHtml}</p>
    </div>
  </body>
</html>";
            return new DitaText(eingabeKurzanweisung,
                                 eingabe, "RBZ_BauteilFase");
        }

        /// <summary>
        /// Reports that a component cannot connect to a distribution pipe at the given height. The
        /// Verzug string is placed where the height value would go.
        /// </summary>
        public static DitaText RBZ_BauteilVerteillleitung(string Verzug)
        {
            string eingabeKurzanweisung = $@"Komponentu nie można podłączyć do rury dystrybucyjnej o wysokości {Verzug}.";

            string eingabeHtml = $@"Popraw rysunek.";

            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeHtml}</p>
    </div>
  </body>
</html>";
            return new DitaText(eingabeKurzanweisung,
                                 eingabe, "RBZ_BauteilVerteillleitung");
        }

        /// <summary>
        /// Reports a ventilation valve placed between the last two consumers.
        /// </summary>
        public static DitaText RBZ_BeluefungsventilZwischenVerbraucher()
        {
            string eingabeKurzanweisung = $@"Zawór wentylacyjny nie może być umieszczony pomiędzy dwoma ostatnimi odbiornikami.";

            string eingabeHtml = $@"Prosimy o poprawienie rysunku.";

            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeHtml}</p>
    </div>
  </body>
</html>";

            return new DitaText(eingabeKurzanweisung,
                                 eingabe, "RBZ_BeluefungsventilZwischenVerbraucher");
        }

        /// <summary>
        /// The minimum height of 1,75 m is written into the sentence with a decimal comma. It is
        /// not derived from any value, so changing the limit elsewhere leaves this text unchanged.
        /// </summary>
        public static DitaText RBZ_DeckenausfaedelungHoeheZuGering()
        {
            string eingabeKurzanweisung = $@"Górny system dystrybucji musi znajdować się co najmniej 1,75 m nad podłogą w przypadku gwintowania sufitu.";

            string eingabeHtml = $@"Prosimy o poprawienie rysunku.";
            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeHtml}</p>
    </div>
  </body>
</html>";

            return new DitaText(eingabeKurzanweisung,
                                 eingabe, "RBZ_DeckenausfaedelungHoeheZuGering");
        }

        /// <summary>
        /// Reports that direct secondary ventilation cannot be designed because of insufficient
        /// vertical clearance. No clearance value is included in the text.
        /// </summary>
        public static DitaText RBZ_DirekteNebenlueftungAbstand()
        {
            string eingabeKurzanweisung = $@"Nie można zaprojektować bezpośredniej wentylacji wtórnej z powodu niewystarczającego prześwitu pionowego.";

            string eingabeHtml = $@"Prosimy o poprawienie rysunku.";
            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeHtml}</p>
    </div>
  </body>
</html>";

            return new DitaText(eingabeKurzanweisung,
                                 eingabe, "RBZ_DirekteNebenlueftungAbstand");
        }

        /// <summary>
        /// Reports direct secondary ventilation designed outside the room boundary.
        /// </summary>
        public static DitaText RBZ_DirekteNebenlueftungRaumgrenze()
        {
            string eingabeKurzanweisung = $@"Bezpośrednia wentylacja wtórna nie może być zaprojektowana poza granicami pomieszczenia.";

            string eingabeHtml = $@"Prosimy o poprawienie rysunku.";
            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeHtml}</p>
    </div>
  </body>
</html>";

            return new DitaText(eingabeKurzanweisung,
                                 eingabe, "RBZ_DirekteNebenlueftungRaumgrenze");
        }

        /// <summary>
        /// Reports that no chamfer can be made for a ventilation valve on the collecting connection
        /// pipe.
        /// </summary>
        public static DitaText RBZ_FaseBelueftungsVentil()
        {
            string eingabeKurzanweisung = $@"Nie można utworzyć fazy dla zaworu wentylacyjnego na zbiorczej rurze połączeniowej.";

            string eingabeHtml = $@"Popraw rysunek.";
            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeHtml}</p>
    </div>
  </body>
</html>";
            return new DitaText(eingabeKurzanweisung,
                                 eingabe, "RBZ_FaseBelueftungsVentil");
        }

        /// <summary>
        /// Reports consumers with water and grease connections combined. Unlike most RBZ_ methods,
        /// the page gives a specific instruction instead of the generic correct-the-drawing hint.
        /// </summary>
        public static DitaText RBZ_FettUndSwNichtZulaessig()
        {
            string eingabeKurzanweisung = $@"Łączenie odbiorników z przyłączami wody i tłuszczu jest niedozwolone.";

            string eingabeHtml = $@"Nie należy łączyć odbiorników z przyłączami wody i tłuszczu w jednym pomieszczeniu.";
            string eingabe = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{eingabeHtml}</p>
    </div>
  </body>
</html>";
            return new DitaText(eingabeKurzanweisung,
                                eingabe, "RBZ_FettUndSwNichtZulaessig");
        }
      }
}
