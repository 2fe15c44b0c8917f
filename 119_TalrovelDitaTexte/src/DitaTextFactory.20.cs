/*
 * Builds the German-language messages that checks on a piping network report. Each static method
 * returns a new DitaText made from three parts: a one-line short text, a complete HTML page for
 * the detailed view, and a key string that repeats the method's name. All HTML pages share one
 * template with a UTF-8 meta tag, a stylesheet link and an inline font rule. They differ only in
 * the paragraph inside the task body. Parameterised methods splice the given strings into the
 * short text, and some also into the paragraph, so any units and number formatting are whatever
 * the caller passed. No state is shared between calls.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// The short text says the filter was planned after the pressure-stage change, while the
        /// HTML paragraph gives the recommended order and its reasons, so the two views word the
        /// same finding differently.
        /// </summary>
        public static DitaText FilterHinterDruckregulierungseinheitNichtEmpfohlen()
        {
            // The bracketed tag at the end of the short text is never carried into the HTML
            // paragraph, here or in any other method of this class. The last argument is a plain
            // literal equal to the method name, not nameof, so renaming the method leaves the key
            // unchanged.
            return new DitaText("Filter wurde nach dem Druckstufenwechsel eingeplant. [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Der Filter sollte vor der DEA bzw. dem Druckminderer eingeplant werden um Verschleiß der Armaturen vorzubeugen und die Druckverluste zu reduzieren."}</p>
    </div>
  </body>
</html>", "FilterHinterDruckregulierungseinheitNichtEmpfohlen");
        }

        /// <summary>
        /// Takes no input and returns equal content on every call: the paragraph repeats the short
        /// sentence without its bracketed tag.
        /// </summary>
        public static DitaText ImRingDuerfenNurVavVerwendetWerden()
        {
            // The page is a verbatim interpolated string. Doubled quotes become single quotes, and
            // the doubled braces in the style rule become literal braces. A single brace there
            // would open an interpolation hole and stop the file from compiling, so every copy of
            // the template must keep the doubling.
            return new DitaText("Im Ring dürfen nur VAV verwendet werden. [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Im Ring dürfen nur VAV verwendet werden."}</p>
    </div>
  </body>
</html>", "ImRingDuerfenNurVavVerwendetWerden");
        }

        /// <summary>
        /// Messages whose key starts with Internal_ carry no bracketed tag, and both views open
        /// with the internal-error wording. Here the paragraph repeats the short text word for
        /// word.
        /// </summary>
        public static DitaText Internal_DieFliessrichtungDerZirkulationDarfBeiDerBerechnungDerVolumenstromverteilungNichtVeraendertWerden()
        {
            return new DitaText("Interner Fehler: die Fließrichtung der Zirkulation darf bei der Berechnung der Volumenstromverteilung nicht verändert werden.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Interner Fehler: die Fließrichtung der Zirkulation darf bei der Berechnung der Volumenstromverteilung nicht verändert werden."}</p>
    </div>
  </body>
</html>", "Internal_DieFliessrichtungDerZirkulationDarfBeiDerBerechnungDerVolumenstromverteilungNichtVeraendertWerden");
        }

        /// <summary>
        /// Druckverlust is inserted unchanged into both texts. For example, "0,5 bar" yields "…mit
        /// einem Druckverlust von 0,5 bar gerechnet." in each view. A null string interpolates as
        /// empty and leaves two spaces between "von" and "gerechnet".
        /// </summary>
        public static DitaText Internal_EsKonnteKeineNullstelleGefundenWerden(string Druckverlust)
        {
            // The paragraph is a nested interpolated string inside the outer hole, so the sentence
            // exists twice. If one copy is edited without the other, the short and detailed views
            // disagree.
            return new DitaText($@"Es konnte keine Nullstelle gefunden werden. Stattdessen wurde mit einem Druckverlust von {Druckverlust} gerechnet.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Es konnte keine Nullstelle gefunden werden. Stattdessen wurde mit einem Druckverlust von {Druckverlust} gerechnet."}</p>
    </div>
  </body>
</html>", "Internal_EsKonnteKeineNullstelleGefundenWerden");
        }

        /// <summary>
        /// Fehlermeldung comes first and verbatim, so the caller supplies the whole leading
        /// sentence with its own final punctuation. For example, "Keine Konvergenz." and "TS 12"
        /// give "Keine Konvergenz. Durchgangsteilstrecke: TS 12.", and the same text appears in the
        /// paragraph.
        /// </summary>
        public static DitaText Internal_HardyCross(string Fehlermeldung, string Durchgangsteilstrecke)
        {
            // The format ends with a period after Durchgangsteilstrecke, so a value that already
            // ends with one produces a doubled period.
            return new DitaText($@"{Fehlermeldung} Durchgangsteilstrecke: {Durchgangsteilstrecke}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{Fehlermeldung} Durchgangsteilstrecke: {Durchgangsteilstrecke}."}</p>
    </div>
  </body>
</html>", "Internal_HardyCross");
        }

        /// <summary>
        /// Constant ring-validation message with no tag; the paragraph equals the short text.
        /// </summary>
        public static DitaText KeinRingAbgangGefunden()
        {
            return new DitaText("Ungültiger Ring: kein Abgang vom Ring gefunden.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Ungültiger Ring: kein Abgang vom Ring gefunden."}</p>
    </div>
  </body>
</html>", "KeinRingAbgangGefunden");
        }

        /// <summary>
        /// All five values go only into the short text, and the HTML paragraph is a fixed
        /// check-list. For example, ("2,0 m/s", "PWH", "2,4 m/s", "20", "0,5 l/s") gives "Max.
        /// Fließgeschwindigkeit von 2,0 m/s wird in PWH-Ringleitungsteilstrecke überschritten (2,4
        /// m/s bei DN 20 und 0,5 l/s).". "DN" is literal, so Nennweite is expected without it.
        /// </summary>
        public static DitaText MaximaleFliessgeschwindigkeitUeberschritten(string maximale_Fliessgeschwindigkeit, string Medium, string Fliessgeschwindigkeit, string Nennweite, string Volumenstrom)
        {
            // The inner verbatim string has no holes, so its list markup, line breaks and
            // indentation go into the paragraph as raw HTML exactly as written.
            return new DitaText($@"Max. Fließgeschwindigkeit von {maximale_Fliessgeschwindigkeit} wird in {Medium}-Ringleitungsteilstrecke überschritten ({Fliessgeschwindigkeit} bei DN {Nennweite} und {Volumenstrom}).", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Bitte prüfen Sie:
    <ul>
  <li>die verwendeten Rohrmaterialien</li>
  <li>die Festsetzung von Nennweiten</li>
  <li>die Volumenströme</li>
  <li>die Leitungsführung</li>
</ul>"}</p>
    </div>
  </body>
</html>", "MaximaleFliessgeschwindigkeitUeberschritten");
        }

        /// <summary>
        /// maximaler_Wasserinhalt is placed directly before the word "Regel", so it works as the
        /// rule's label. tatsaechlicher_WasserInhalt appears in parentheses. Neither value reaches
        /// the HTML paragraph.
        /// </summary>
        public static DitaText MaximalZulaessigerPwcWasserinhaltUeberschritten(string maximaler_Wasserinhalt, string tatsaechlicher_WasserInhalt)
        {
            // The paragraph string ends with a line break and two spaces inside the verbatim
            // literal, and these are carried into the page before the closing tag.
            return new DitaText($@"Die {maximaler_Wasserinhalt} Regel wird in der PWC-Einzelanschlussleitung überschritten ({tatsaechlicher_WasserInhalt}). [DIN 1988-200 | Abs. 8.1]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Bitte kontrollieren Sie die Leitungslänge und die Nennweite oder planen Sie eine Zwangsdurchströmung durch Zirklulation (PWH) oder Spültechnik (PWC) ein.
  "}</p>
    </div>
  </body>
</html>", "MaximalZulaessigerPwcWasserinhaltUeberschritten");
        }

        /// <summary>
        /// Success counterpart of the method above. The same label parameter appears in both texts,
        /// so passing the caller's failure-case label keeps the pair worded alike.
        /// </summary>
        public static DitaText MaximalZulaessigerPwcWasserinhaltUeberschritten_Success(string maximaler_Wasserinhalt)
        {
            // Unlike the failure variant, the paragraph here repeats the short sentence, minus its
            // tag, instead of giving advice.
            return new DitaText($@"Die {maximaler_Wasserinhalt} Regel wird für alle PWC-Einzelanschlussleitungen eingehalten. [DIN 1988-200 | Abs. 8.1]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Die {maximaler_Wasserinhalt} Regel wird für alle PWC-Einzelanschlussleitungen eingehalten."}</p>
    </div>
  </body>
</html>", "MaximalZulaessigerPwcWasserinhaltUeberschritten_Success");
        }

        /// <summary>
        /// Four values fill only the short text. For example, ("5 bar", "PWC", "WC 1", "0,3 bar")
        /// gives "Der maximal zulässige Ruhedruck von 5 bar wird im PWC-Anschluss vom WC 1 um 0,3
        /// bar überschritten." followed by the bracketed tag.
        /// </summary>
        public static DitaText MaximalZulaessigerRuhedruckUeberschritten(string maximaler_Druck, string Medium, string Bauteil, string Druckueberschuss)
        {
            // The detailed view is a fixed six-item check-list that names no values, so the
            // numbers are visible only in the short text.
            return new DitaText($@"Der maximal zulässige Ruhedruck von {maximaler_Druck} wird im {Medium}-Anschluss vom {Bauteil} um {Druckueberschuss} überschritten. [DIN EN 806-2 | Abs. 16.1]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Bitte überprüfen Sie:
    <ul>
  <li>den Mindestversorgungsdruck der Druckstufe</li>
  <li>den maximalen Ruhedruck der Verbraucher in den Auslegungsoptionen</li>
  <li>die geodätische Höhe des Verbrauchers</li>
  <li>die Leitungsführung bzw. den Netzaufbau</li>
  <li>den Mindestversorgungsdruck des Verbrauchers</li>
  <li>die Notwendigkeit eines Druckminderers</li>
</ul>"}</p>
    </div>
  </body>
</html>", "MaximalZulaessigerRuhedruckUeberschritten");
        }

        /// <summary>
        /// Takes no parameters, so the success text names no limit. It is the same on every call,
        /// unlike the failure variant above, which reports the limit and excess.
        /// </summary>
        public static DitaText MaximalZulaessigerRuhedruckUeberschritten_Success()
        {
            return new DitaText("Der maximale zulässige Ruhedruck wird an allen Entnahmearmaturen eingehalten. [DIN EN 806-2 | Abs. 16.1]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Der maximale zulässige Ruhedruck wird an allen Entnahmearmaturen eingehalten."}</p>
    </div>
  </body>
</html>", "MaximalZulaessigerRuhedruckUeberschritten_Success");
        }

        /// <summary>
        /// The short text and paragraph speak of flow paths ending in the same valve, and the key
        /// is the method name. Searches by message text and by key therefore do not match each
        /// other.
        /// </summary>
        public static DitaText MehrAlsEineDruckstufeInSpuelAnlage()
        {
            return new DitaText("Alle Fließwege, die im selben B-Ventil münden, müssen zur gleichen Druckstufe gehören. [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Alle Fließwege, die im selben B-Ventil münden, müssen zur gleichen Druckstufe gehören."}</p>
    </div>
  </body>
</html>", "MehrAlsEineDruckstufeInSpuelAnlage");
        }

        /// <summary>
        /// By the sentence's wording, Nennweite1 is the later section and Nennweite2 the preceding
        /// one. Swapping the arguments inverts the claim. For example, ("25", "20") gives "DN 25
        /// ist größer als DN 20 der vorhergehenden Teilstrecke." in both views.
        /// </summary>
        public static DitaText NennweitenVergroesserungImRing(string Nennweite1, string Nennweite2)
        {
            return new DitaText($@"Nennweiten-Vergrößerung im Ring: DN {Nennweite1} ist größer als DN {Nennweite2} der vorhergehenden Teilstrecke.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Nennweiten-Vergrößerung im Ring: DN {Nennweite1} ist größer als DN {Nennweite2} der vorhergehenden Teilstrecke."}</p>
    </div>
  </body>
</html>", "NennweitenVergroesserungImRing");
        }

        /// <summary>
        /// regelName and Volumen appear only in the short text. Volumen is followed by a space and
        /// the bracketed tag with no period. For example, ("3-Liter", "3,4 l") gives "Die 3-Liter
        /// Regel wird im Fließweg überschritten. Nicht zirkulierendes Volumen: 3,4 l [...]".
        /// </summary>
        public static DitaText PwhLeitungVerstoesstGegen3LiterRegel(string regelName, string Volumen)
        {
            // The paragraph explains which sections count toward the volume and then gives a fixed
            // three-item check-list.
            return new DitaText($@"Die {regelName} Regel wird im Fließweg überschritten. Nicht zirkulierendes Volumen: {Volumen} [DIN 1988-200 | Abs. 9.1]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Für die Ermittlung des Volumens werden alle nicht zirkulierenden Teilstrecken im Fließweg bzw. Ring berücksichtigt. Bitte prüfen Sie:
    <ul>
  <li>die Anbindung einer Zirkulation</li>
  <li>die Leitungsführung</li>
  <li>das Dimensionen der Teilstrecken</li>
</ul>"}</p>
    </div>
  </body>
</html>", "PwhLeitungVerstoesstGegen3LiterRegel");
        }

        /// <summary>
        /// The same regelName string appears in both texts but at different places in the sentence,
        /// after "Die" in the short text and after "kleiner als" in the paragraph, so the chosen
        /// wording must read correctly in both.
        /// </summary>
        public static DitaText PwhLeitungVerstoesstGegen3LiterRegel_Success(string regelName)
        {
            return new DitaText($@"Die {regelName} Regel wird für alle PWH-Fließwege eingehalten. [DIN 1988-200 | Abs. 9.1]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Das nicht-zirkulierende Volumen der PWH-Fließwege ist kleiner als {regelName}."}</p>
    </div>
  </body>
</html>", "PwhLeitungVerstoesstGegen3LiterRegel_Success");
        }

        /// <summary>
        /// Constant message with no bracketed tag; both views carry the same sentence.
        /// </summary>
        public static DitaText RingleitungOhneZugehoerigeDruckstufe()
        {
            return new DitaText("Ringleitung ohne zugehörige Druckstufe.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Ringleitung ohne zugehörige Druckstufe."}</p>
    </div>
  </body>
</html>", "RingleitungOhneZugehoerigeDruckstufe");
        }

        /// <summary>
        /// The short text states the missing shut-off, while the paragraph gives the recommendation
        /// of where to place the valve, so the detailed view does not repeat the short sentence.
        /// </summary>
        public static DitaText RingMussZweiVavsEnthalten()
        {
            return new DitaText("Ring ohne Revisionsabsperrung. [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Telviro empfiehlt bei Ringleitungen ein VAV, für Revisionszwecke, in die Teilstrecken nach dem Strömungsteiler einzuplanen."}</p>
    </div>
  </body>
</html>", "RingMussZweiVavsEnthalten");
        }

        /// <summary>
        /// The paragraph repeats the short sentence and then lists the two calculations that are
        /// skipped for such flow paths.
        /// </summary>
        public static DitaText RingTstueckZapfprofilMessage()
        {
            // The list in this paragraph is flush left, while the other lists in this class are
            // indented; the difference affects only the page's whitespace.
            return new DitaText("Für Fließwege mit Ringleitungs-T-Stück werden Zapfprofil- und Ausstoßzeitenermittlung nicht unterstützt.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Für Fließwege mit Ringleitungs-T-Stück werden Zapfprofil- und Ausstoßzeitenermittlung nicht unterstützt.
<ul>
  <li>Es erfolgt keine Berechnung der Ausstoßzeit nach Stagnation.</li>
  <li>Es erfolgt keine Berechnung der VDI6003 Komfortklasse.</li>
</ul>"}</p>
    </div>
  </body>
</html>", "RingTstueckZapfprofilMessage");
        }

        /// <summary>
        /// Like the two methods that follow, this takes no input and states an exactly-one
        /// requirement. The paragraph is the short sentence without its tag.
        /// </summary>
        public static DitaText SpuelfliesswegMitPwccMussGenauEinRegulierVentilEnthalten()
        {
            return new DitaText("Jeder Spülfließweg mit Kaltwasser-Zirkulation muss genau ein Kaltwasser-Regulierventil enthalten. [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Jeder Spülfließweg mit Kaltwasser-Zirkulation muss genau ein Kaltwasser-Regulierventil enthalten."}</p>
    </div>
  </body>
</html>", "SpuelfliesswegMitPwccMussGenauEinRegulierVentilEnthalten");
        }

        /// <summary>
        /// Differs from the next method only in the valve letter within the text and key, so each
        /// check gets its own key.
        /// </summary>
        public static DitaText SpuelfliesswegMussGenauEinAVentilEnthalten()
        {
            return new DitaText("Jeder Spülfließweg muss genau ein A Spülventil enthalten. [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Jeder Spülfließweg muss genau ein A Spülventil enthalten."}</p>
    </div>
  </body>
</html>", "SpuelfliesswegMussGenauEinAVentilEnthalten");
        }

        /// <summary>
        /// Counterpart of the method above for the other valve letter; its short text and paragraph
        /// otherwise match word for word.
        /// </summary>
        public static DitaText SpuelfliesswegMussGenauEinBVentilEnthalten()
        {
            return new DitaText("Jeder Spülfließweg muss genau ein B Spülventil enthalten. [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Jeder Spülfließweg muss genau ein B Spülventil enthalten."}</p>
    </div>
  </body>
</html>", "SpuelfliesswegMussGenauEinBVentilEnthalten");
        }

        /// <summary>
        /// Constant message with no tag, about where a flushing flow path starts; the paragraph
        /// equals the short text.
        /// </summary>
        public static DitaText SpuelfliesswegNichtMitPwcVerbunden()
        {
            return new DitaText("Der Spülfließweg-Anfang ist nicht mit einer PWC-Teilstrecke verbunden.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Der Spülfließweg-Anfang ist nicht mit einer PWC-Teilstrecke verbunden."}</p>
    </div>
  </body>
</html>", "SpuelfliesswegNichtMitPwcVerbunden");
        }

        /// <summary>
        /// Neither the short text nor the paragraph ends with a period, and the short text's tag
        /// follows the sentence after a space.
        /// </summary>
        public static DitaText SpuelleitungHinterRing()
        {
            return new DitaText("Spülleitungen werden hinter einem Ring nicht unterstützt [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Spülleitungen werden hinter einem Ring nicht unterstützt"}</p>
    </div>
  </body>
</html>", "SpuelleitungHinterRing");
        }

        /// <summary>
        /// The short text states the rule, while the paragraph tells the user which component
        /// property to remove or which equipment to take out.
        /// </summary>
        public static DitaText SpuelrelevanteVerbraucherSindNurAusserhalbVonRingleitungenErlaubt()
        {
            // The escaped quotes inside the regular string literal appear in the paragraph as
            // plain double quotes around the property name.
            return new DitaText("Spülrelevante Verbraucher sind nur außerhalb von Ringleitungen erlaubt. [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Bitte entfernen Sie die Eigenschaft \"Spülrelevant\" in den Bauteileigenschaften des Verbrauchers bzw. entfernen Sie die Spültechnik."}</p>
    </div>
  </body>
</html>", "SpuelrelevanteVerbraucherSindNurAusserhalbVonRingleitungenErlaubt");
        }

        /// <summary>
        /// The paragraph string starts with a space, which ends up at the start of the paragraph
        /// text and gives a choice instead of repeating the short sentence.
        /// </summary>
        public static DitaText Spueltechnik_ControlPlusKannNichtMitHs2VerbundenWerden()
        {
            return new DitaText("Die Messarmtur Control-Plus kann nicht mit einer HS2 verbunden werden. [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{" Bitte wählen Sie eine HS2 mit integrierter Volumenstrommessung."}</p>
    </div>
  </body>
</html>", "Spueltechnik_ControlPlusKannNichtMitHs2VerbundenWerden");
        }

        /// <summary>
        /// The short text names the missing shut-off, while the paragraph recommends a valve type
        /// and where to plan it.
        /// </summary>
        public static DitaText Spueltechnik_FehlendeAbsperrung()
        {
            return new DitaText("Endständige Spüleinheit ohne Revisionsabsperrung. [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Telviro empfiehlt bei endständigen Spüleinheiten ein Schrägsitzventil, für Revisionszwecke, in der vorangegangen Teilstrecke einzuplanen."}</p>
    </div>
  </body>
</html>", "Spueltechnik_FehlendeAbsperrung");
        }

        /// <summary>
        /// The paragraph has a $ prefix but no holes, so it is still a constant string and equals
        /// the short text without its tag.
        /// </summary>
        public static DitaText Spueltechnik_FehlenderMaster()
        {
            return new DitaText("Es wurde keinem Ventil ein Master zugewiesen, ändern Sie die Eigenschaft der Regelung hinzu einer Komponente auf 'Ja'! [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Es wurde keinem Ventil ein Master zugewiesen, ändern Sie die Eigenschaft der Regelung hinzu einer Komponente auf 'Ja'!"}</p>
    </div>
  </body>
</html>", "Spueltechnik_FehlenderMaster");
        }

        /// <summary>
        /// Mirrors the method above for the other role: the text differs in one word, and the
        /// paragraph is written without the $ prefix.
        /// </summary>
        public static DitaText Spueltechnik_FehlenderSlave()
        {
            return new DitaText("Es wurde keinem Ventil ein Slave zugewiesen, ändern Sie die Eigenschaft der Regelung hinzu einer Komponente auf 'Ja'! [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Es wurde keinem Ventil ein Slave zugewiesen, ändern Sie die Eigenschaft der Regelung hinzu einer Komponente auf 'Ja'!"}</p>
    </div>
  </body>
</html>", "Spueltechnik_FehlenderSlave");
        }
    }
}
