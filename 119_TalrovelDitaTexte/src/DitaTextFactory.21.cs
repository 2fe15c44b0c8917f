/*
 * Static factory methods that each build one German-language message about a drinking-water piping
 * design check. Each message is a short summary, an HTML help page and a fixed key, passed
 * together to the DitaText constructor. Every method follows the same steps: it builds txt,
 * sometimes from caller strings that are already formatted, puts either txt or a separate advice
 * sentence into its own copy of the HTML template, and returns a new DitaText. The methods share
 * no state and can be called in any order.
 */
using Talrovel.Messages.Contracts;



namespace Talrovel.DitaTexte {

    public static partial class DitaTextFactory {

//SPUELTECHNIK ##################################################
        public static DitaText Spueltechnik_KeinVentilMitLeckageset() {
            // The sentence is used twice: as the body of the help page and as the start of the
            // summary.
            string txt = @"Es wurde keinem Ventil ein Leckageset zugewiesen, ändern Sie die Eigenschaft der Regelung hinzu einer Komponente auf 'Ja'!";
            // The $@ prefix makes this a verbatim interpolated string. Doubled quotes become one
            // quote character, doubled braces become the literal braces the CSS rule needs, and
            // {txt} is replaced by its value. The literal starts right before a line break, so the
            // HTML begins with a newline and keeps the indentation written here. The page declares
            // UTF-8 and links commonltr.css by a relative path, so the stylesheet is looked up
            // relative to wherever the page is loaded from.
            string hint = $@"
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
</html>";
            // Only the summary gets a bracketed tag, added after one space; the help page shows
            // the sentence without it. The third argument is a key spelled exactly like the method
            // name.
            return new DitaText($"{txt} [TELVIRO]", hint, "Spueltechnik_KeinVentilMitLeckageset");
        }

        /// <summary>
        /// Built the same way as the leakage-set message; only the component word in the sentence
        /// and the key differ.
        /// </summary>
        public static DitaText Spueltechnik_KeinVentilMitLogic() {
            string txt = @"Es wurde keinem Ventil ein Logic zugewiesen, ändern Sie die Eigenschaft der Regelung hinzu einer Komponente auf 'Ja'!";
            string hint = $@"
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
</html>";
            return new DitaText($"{txt} [TELVIRO]", hint, "Spueltechnik_KeinVentilMitLogic");
        }

        /// <summary>
        /// A third message of the same kind, again with the bracketed tag and its own key.
        /// </summary>
        public static DitaText Spueltechnik_KeinVentilMitTimerset() {
            string txt = @"Es wurde keinem Ventil ein Timerset zugewiesen, ändern Sie die Eigenschaft der Regelung hinzu einer Komponente auf 'Ja'!";
            string hint = $@"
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
</html>";
            return new DitaText($"{txt} [TELVIRO]", hint, "Spueltechnik_KeinVentilMitTimerset");
        }


        public static DitaText Spueltechnik_MaximaleSpuelleistungHS2Ueberschritten() {
            // The string is interpolated but has no holes, so it is a fixed sentence. The help
            // page shows separate advice instead of repeating it.
            string txt = $@"Die maximale Spülleistung der HS2 gemäß Herstellerempfehlung wurde überschritten.";
            string hint = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Bitte ändern Sie den DMB oder teilen Sie die Spülleistung auf mehrere Fließwege auf."}</p>
    </div>
  </body>
</html>";
            // Nothing is appended here, so the summary is exactly txt.
            return new DitaText(txt, hint, "Spueltechnik_MaximaleSpuelleistungHS2Ueberschritten");
        }

        /// <summary>
        /// Both parameters are plain strings, so the caller decides the number format and units.
        /// They must be passed in this order, because swapping them still compiles.
        /// </summary>
        public static DitaText Spueltechnik_TeilstreckeIstZuWarmUndMussGespueltWerden(string AnzahlTeilstrecken, string umgebungstemperaturMax) {
            // Built with + rather than interpolation. A null argument is concatenated as an empty
            // string. For example, "3" and "25 °C" give "3 Teilstrecke(n) sind nicht gespült und
            // haben eine Umgebungstemperatur > 25 °C."
            string txt = AnzahlTeilstrecken + @" Teilstrecke(n) sind nicht gespült und haben eine Umgebungstemperatur > " + umgebungstemperaturMax + @".";
            string hint = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Spülen Sie die Teilstrecken durch endständige Spüleinrichtungen oder überprüfen Sie die Umgebungstemperaturen."}</p>
    </div>
  </body>
</html>";
            // The standard reference is appended after one space, so the example above ends with
            // "25 °C. [DIN 1988-200 | Abs. 3.6]".
            return new DitaText(txt + " [DIN 1988-200 | Abs. 3.6]", hint, "Spueltechnik_TeilstreckeIstZuWarmUndMussGespueltWerden");
        }

        public static DitaText Spueltechnik_VeralteteSymbole() {
            // The summary reports a component that is no longer supported. The help page instead
            // tells the user where to enter the control setting.
            string txt = $@"Das Bauteil für den allgemeinen Anschluss der Regelung wird nicht mehr unterstützt. ";
            string hint = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Bitte tragen Sie die Regelung direkt bei den LORRIVAN-Komponenten ein."}</p>
    </div>
  </body>
</html>";
            // The summary is returned as txt with no tag.
            return new DitaText(txt, hint, "Spueltechnik_VeralteteSymbole");
        }

        /// <summary>
        /// Leitungslaenge is inserted exactly as given, so it should already include its unit. The
        /// method receives only this formatted length, not the diameter or the ratio.
        /// </summary>
        public static DitaText StichleitungZuEinemNurSporadischDurchflossenenBauteil(string Leitungslaenge) {
            string txt = $@"Sporadisch durchflossenes Bauteil wurde mit einer Stichleitung von {Leitungslaenge} angebunden.";
            // The advice string contains a line break and trailing spaces. A browser collapses
            // such whitespace inside a paragraph, so the rendered text is unaffected.
            string hint = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Bitte prüfen Sie die Länge und Nennweite der Stichleitung.
  "}</p>
    </div>
  </body>
</html>";
            // Uses the same standard reference as the success message below, so the warning and
            // its success message cite the same section.
            return new DitaText($"{txt} [DIN 1988-200 | Abs. 10.2.5]", hint, "StichleitungZuEinemNurSporadischDurchflossenenBauteil");
        }
        /// <summary>
        /// This success message has no parameters and reports that no connection line was flagged.
        /// </summary>
        public static DitaText StichleitungZuEinemNurSporadischDurchflossenenBauteil_Success() {
            string txt = @"Alle Anbindeleitungen zu sporadisch durchflossenen Bauteilen sind nicht stagnationsgefährdet.";
            // The help text explains the rule: a connection line counts as at risk of stagnation
            // when its length divided by its inner pipe diameter is greater than the ratio stored
            // in the options. For example, with a stored ratio of 50, a 1.5 m line with a 20 mm
            // inner diameter gives 1500 / 20 = 75, which is above 50, so a warning would have been
            // produced. The doubled quotes around the ratio name become ordinary quote characters.
            string hint = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Ob eine Anbindeleitung zu einem sporadisch durchflossenen Bauteil 
stagnationsgefährdet ist, hängt vom Verhältnis der Länge der Anbindeleitung 
zum Rohr-Innendurchmesser ab.
Ist dieses Verhältnis größer als das in den Optionen gespeicherte
""Länge zu Durchmesser""-Verhältnis, dann wäre ein entsprechender Hinweis generiert worden."}</p>
    </div>
  </body>
</html>";
            // Same reference as the warning; the key adds the _Success suffix.
            return new DitaText($"{txt} [DIN 1988-200 | Abs. 10.2.5]", hint, "StichleitungZuEinemNurSporadischDurchflossenenBauteil_Success");
        }

        public static DitaText StroemungsteilerOhneSpuelung() {
            // This is the summary; the help page below gives separate advice about forced flow.
            string txt = $@"Strömungsteiler befindet sich in einer nicht zirkulierenden oder nicht gespülten PWC-Teilstrecke.";
            // The inner literal spans several lines. Its breaks and indentation go into the HTML
            // and collapse to single spaces when displayed.
            string hint = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Um die Funktion des Stömungsteilers zu gewährleisten, ist eine Zwangsdurchströmung notwendig.
   Bitte ergänzen Sie den Fließweg durch spülrelevante Verbraucher oder Spültechnik.
  "}</p>
    </div>
  </body>
</html>";
            return new DitaText($"{txt} [TELVIRO]", hint, "StroemungsteilerOhneSpuelung");
        }

        public static DitaText StroemungsteilerOhneZirkulation() {
            // Here the help page repeats txt, so the one sentence appears twice: tagged in the
            // summary and plain in the page.
            string txt = $@"Strömungsteiler in nicht zirkulierender PWH-Teilstrecke. Teilstrecke muss an Zirkulation angebunden werden.";
            string hint = $@"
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
</html>";
            return new DitaText($"{txt} [TELVIRO]", hint, "StroemungsteilerOhneZirkulation");
        }

        public static DitaText ThermoBoxMaximaleEntnahmeUeberschritten(string maximaleEntnahme, string spitzenVolumenstrom, string zirkulationsVolumenstrom, string geforderteEntnahme) {
            // All four values arrive as formatted strings and are inserted in parameter order. The
            // method does no arithmetic, so the total shown is exactly the geforderteEntnahme
            // string the caller passes.
            string txt = $@"Der maximale Entnahmevolumenstrom der KTS Frischwasserstation von ({maximaleEntnahme}) wird durch den Spitzenvolumenstrom ({spitzenVolumenstrom}) zuzüglich dem Zirkulationsvolumenstrom ({zirkulationsVolumenstrom}) überschritten. Gesamt: ({geforderteEntnahme}).";
            // The advice explains why the peak flow from the pipe network calculation can differ
            // from the flow used to size the water heating. It suggests choosing a suitable
            // product if the peak flow is needed for longer periods.
            string hint = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"
     Der Spitzenvolumenstrom der Rohrnetzberechnung nach DIN 1988-300 (Sekundenspitze) kann je nach Nutzung und Objekt sehr stark von der Minutenspitze abweichen, welche für die Dimensionierung der Trinkwassererwärmung nach DIN EN 12831-3 verwendet wird. Sollte der berechnete Spitzenvolumenstrom dennoch über einen längeren Zeitraum benötigt werden, sollte ein passendes Produkt ausgewählt werden.
  "}</p>
    </div>
  </body>
</html>";
            return new DitaText($"{txt} [TELVIRO]", hint, "ThermoBoxMaximaleEntnahmeUeberschritten");
        }

        public static DitaText ThermoBoxOhneProdukt(string thermobox, string auslegungstemp) {
            // thermobox is a name inserted into the sentence, and auslegungstemp is the formatted
            // supply temperature used by the quick design.
            string txt = $@"Die {thermobox} wurde über die Schnellauslegung bei einer Vorlauftemperatur von {auslegungstemp} ausgelegt.";
            // The advice is fixed text with no holes. It asks the user to send in a data form for
            // a detailed design and then to fix the product.
            string hint = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"
  Für eine detaillierte Berechnung der Frischwasserstation inkl. Pufferspeicher und anderen Systemtemperaturen 
  füllen Sie bitte den KTS-Erfassungsbogen aus und senden diesen an kts@planung.example.
  Nach der detaillierten Auslegung fixieren Sie bitte das Produkt.
  "}</p>
    </div>
  </body>
</html>";
            return new DitaText($"{txt} [TELVIRO]", hint, "ThermoBoxOhneProdukt");
        }
        public static DitaText TStueckRingleitungsLaengeIstUeberschrittenPwc(string aktuelle_laenge, string maximale_laenge) {
            // Both lengths are formatted strings; the comparison that found the length too great
            // is not made here.
            string txt = $@"Eine hygienische Durchströmung der Ringleitung kann bei {aktuelle_laenge} Leitungslänge nicht sichergestellt werden (maximale Länge {maximale_laenge}).";
            // The inner literal contains a ul list, so the page nests a list inside the paragraph
            // element. The markup passes through unchanged because it is plain text in the C#
            // string.
            string hint = $@"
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
  <li>die Leitungsführung</li>
  <li>die wahren Leitungslängen</li>
</ul>"}</p>
    </div>
  </body>
</html>";
            return new DitaText($"{txt} [TELVIRO]", hint, "TStueckRingleitungsLaengeIstUeberschrittenPwc");
        }

        public static DitaText TW_DruckMindererAusserhalbRegelbereich(string berechneterDruckVerlustVonBauteil, string berechneter_Eingangsdruck, string berechneter_Ausgangssdruck, string maximalerAusgangsdruck) {
            // Four formatted pressure values fill the sentence in parameter order. Because all are
            // strings, a call with swapped arguments still compiles and puts the values in the
            // wrong places.
            string txt = $@"Druckverlust im Druckminderer ({berechneterDruckVerlustVonBauteil}) ist so groß, dass bei einem Eingangsdruck von {berechneter_Eingangsdruck} der Ausgangsdruck von {berechneter_Ausgangssdruck} unterschritten wird. Maximal möglicher Ausgangsdruck: {maximalerAusgangsdruck}.";
            string hint = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Bitte prüfen Sie die technischen Daten bzw. die Notwendigkeit des Druckminderers."}</p>
    </div>
  </body>
</html>";

            // No tag is appended, so the summary is txt alone.
            return new DitaText(txt, hint, "TW_DruckMindererAusserhalbRegelbereich");
        }

        public static DitaText TW_DruckMindererDifferenzZuKlein(string druckDifferenz, string minimalDruckDifferenz) {
            // Both values are formatted by the caller. The sentence states that the first is
            // smaller than the second.
            string txt = $@"Die Druckdifferenz von {druckDifferenz} über dem Druckminderer ist geringer als {minimalDruckDifferenz}.";
            // The help page says that a pressure-reducing device can be left out.
            string hint = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@" Auf eine druckreduzierende Einrichtung kann verzichtet werden."}</p>
    </div>
  </body>
</html>";

            return new DitaText(txt, hint, "TW_DruckMindererDifferenzZuKlein");
        }

        public static DitaText TW_DruckMindererGroesserAlsTeilstrecke() {
            // No values are inserted; the sentence compares the nominal sizes of the pressure
            // reducer and the section.
            string txt = $@"Die Nennweite des Druckminderers ist größer als die Teilstrecken-Nennweite.";
            string hint = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Für den optimalen Betrieb eines Druckminderers sollte dieser maximal in Teilstreckennennweite eingeplant werden."}</p>
    </div>
  </body>
</html>";


            // No tag is appended, as in the other pressure reducer messages.
            return new DitaText(txt, hint, "TW_DruckMindererGroesserAlsTeilstrecke");
        }

        public static DitaText TW_LORRIVAN_Hygienespuelung_Regelung() {
            // Same sentence and advice as TW_RegelungWirdNichtUnterstuetzt below.
            string txt = $@"Die gewählte Regelungsart wird nicht unterstützt. ";
            string hint = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Überprüfen Sie bitte die vorgenommenen Einstellungen."}</p>
    </div>
  </body>
</html>";

            // Unlike TW_RegelungWirdNichtUnterstuetzt, this version appends the tag and uses its
            // own key, so callers choose which variant they get by calling one method or the
            // other.
            return new DitaText($"{txt} [TELVIRO]", hint, "TW_LORRIVAN_Hygienespuelung_Regelung");
        }

        public static DitaText TW_MindestRuhedruckUnterschritten(string minimumRuheDruck, string medium, string bauteil, string fehlenderDruck, string produktHerstellerName) {
            // The manufacturer name goes in brackets inside txt itself, where other methods append
            // a tag, and nothing more is added at the return. For example, "2 bar", "PWC" and "0.3
            // bar" give "... Ruhedruck von 2 bar wird im PWC-Anschluss von <component> um 0.3 bar
            // unterschritten. [<name>]".
            string txt = $@"Der mindestens erforderliche Ruhedruck von {minimumRuheDruck} wird im {medium}-Anschluss von {bauteil} um {fehlenderDruck} unterschritten. [{produktHerstellerName}]";
            // The inner literal renders as a list of three things to check: the minimum supply
            // pressure, the height of the consumer and the pipe layout.
            string hint = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Bitte überprüfen Sie
    <ul>
  <li>den Mindestversorgungsdruck der Druckstufe</li>
  <li>die geodätische Höhe des Verbrauchers</li>
  <li>die Leitungsfühung bzw. den Netzaufbau</li>
</ul>"}</p>
    </div>
  </body>
</html>";
            // The summary is txt unchanged, because the bracketed name is already part of it.
            return new DitaText(txt, hint, "TW_MindestRuhedruckUnterschritten");
        }

        public static DitaText TW_RegelungWirdNichtUnterstuetzt() {
            // The sentence and advice match the tagged variant above; only the tag and the key
            // differ.
            string txt = $@"Die gewählte Regelungsart wird nicht unterstützt.";
            string hint = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Überprüfen Sie bitte die vorgenommenen Einstellungen."}</p>
    </div>
  </body>
</html>";
            // Returned without a tag.
            return new DitaText(txt, hint, "TW_RegelungWirdNichtUnterstuetzt");
        }

        public static DitaText TW_RückflussverhindererVorHygienespülung() {
            // The help page repeats this sentence instead of giving separate advice.
            string txt = $@"Ein Rückflussverhinderer vor einer Hygienespülung ist nicht zulässig.";
            string hint = $@"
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
</html>";
            // The key contains umlauts, like the method name. Any code that looks a message up by
            // key must use exactly the same characters.
            return new DitaText(txt, hint, "TW_RückflussverhindererVorHygienespülung");
        }

        public static DitaText TW_VerbruehSchutzFehlt(string mischverbraucherTyp) {
            // The mixed consumer type appears in parentheses at the end of the sentence.
            string txt = $@"Der geforderte Verbrühungsschutz wird an den Entnahmestellen nicht eingehalten ({mischverbraucherTyp}).";
            string hint = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Zur Sicherstellung des geforderten Verbrühungsschutzes muss ein thermostatischer Mischer eingesetzt werden."}</p>
    </div>
  </body>
</html>";
            // The standard reference is appended with + after one space; the success message below
            // uses the same reference.
            return new DitaText(txt + " [DIN EN 806-2 | Abs. 9.3]", hint, "TW_VerbruehSchutzFehlt");
        }

        public static DitaText TW_VerbruehSchutzFehlt_Success() {
            // This is the success message for the check above; the help page repeats the sentence.
            string txt = $@"Der geforderte Verbrühungsschutz an den Entnahmestellen wird eingehalten.";
            string hint = $@"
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
</html>";
            // Same reference as the warning; the key adds the _Success suffix.
            return new DitaText(txt + " [DIN EN 806-2 | Abs. 9.3]", hint, "TW_VerbruehSchutzFehlt_Success");
        }
        public static DitaText TW_WasserhärteValidierung_Success() {
            // This success message has no matching warning method in this file.
            string txt = $@"Wasserbehandlungsmaßnahmen zur Vermeidung von Steinbildung wurden berücksichtigt.";
            string hint = $@"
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
</html>";
            // The reference is appended with + after one space.
            return new DitaText(txt + " [DIN 1988-200 Abs. 12.3.2]", hint, "TW_WasserhärteValidierung_Success");
        }
        public static DitaText UengueltigeRingleitungGefunden() {
            // The page body and the summary are the same sentence, with no tag.
            string txt = $@"Ungültige Ringleitung gefunden.";
            string hint = $@"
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
</html>";
            return new DitaText(txt, hint, "UengueltigeRingleitungGefunden");
        }

        public static DitaText UengueltigerRing_EineDirekteVerbindungVonAbgangUndZugangEinesStroemungsteilersIstNichtErlaubt() {
            // The sentence describes a ring whose outlet and inlet are joined with no consumer
            // line branching off between them. The help page asks the user to check the pipe
            // layout.
            string txt = $@"Ringkurzschluss: es wurde keine abgehende Verbrauchsleitung zwischen Abgang und Zugang eines Ringes gefunden.";
            string hint = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Bitte prüfen Sie die Leitungsführung."}</p>
    </div>
  </body>
</html>";
            // The key is the full method name, spelled exactly as written.
            return new DitaText(txt, hint, "UengueltigerRing_EineDirekteVerbindungVonAbgangUndZugangEinesStroemungsteilersIstNichtErlaubt");
        }

        public static DitaText UngueltigePwcZirkulationHinterRing() {
            // This sentence is about cold-water circulation behind a ring; the help page repeats
            // it.
            string txt = $@"Zirkulationsleitungen ohne eigenen Kaltwasserkühler sind hinter einem Ring nicht zulässig.";
            string hint = $@"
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
</html>";
            // No tag; the summary and the help page show the same text.
            return new DitaText(txt, hint, "UngueltigePwcZirkulationHinterRing");
        }

        public static DitaText UngueltigePwhZirkulationHinterRing() {
            // Matches the PWC variant above; only the heating device named in the sentence and the
            // key differ.
            string txt = $@"Zirkulationsleitungen ohne eigenen Trinkwassererwärmer sind hinter einem Ring nicht zulässig.";
            string hint = $@"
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
</html>";
            // Returned without a tag, like its PWC counterpart.
            return new DitaText(txt, hint, "UngueltigePwhZirkulationHinterRing");
        }


    }
}
