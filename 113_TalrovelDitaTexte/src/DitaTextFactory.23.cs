/*
 * Builds ready-made Polish diagnostic messages for pipe-network, pressure, circulation and
 * scald-protection checks, and returns each one as a new DitaText. Every method passes the
 * constructor three things: a one-line plain-text message, a complete HTML page whose single
 * paragraph holds the advice, and the method's own name taken through nameof. Caller values arrive
 * as already formatted strings and are spliced in by interpolation, with no conversion or units
 * added. The class is static and keeps no state, so the methods can be called in any order and
 * each call builds fresh strings.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    /// <summary>
    /// Every method repeats the same HTML template, so a new message is added by copying one method
    /// whole. Keep the doubled quotes and doubled braces, and pass nameof of the new method so that
    /// its key always matches its name.
    /// </summary>
    public static class DitaTextFactory
    {
        /// <summary>
        /// Both arguments go only into the plain-text sentence. With thermobox "TB1" and
        /// auslegungstemp "60 °C" it ends "…z temperaturą zasilania 60 °C. [TELVIRO]". A null
        /// argument is interpolated as an empty string, so it leaves a gap instead of throwing.
        /// </summary>
        public static DitaText ThermoBoxOhneProdukt(string thermobox, string auslegungstemp)
        {
            // The second argument is a verbatim interpolated string. Inside it, "" produces one
            // quote character in the HTML, and {{ }} around the CSS rule produce literal braces. A
            // single brace there would be read as an interpolation hole and would not compile. The
            // nested {$"…"} has no holes, so it inserts its constant text, leading and trailing
            // spaces included.
            return new DitaText($"{thermobox} został zaprojektowany przy użyciu szybkiego projektu z temperaturą zasilania {auslegungstemp}. [TELVIRO]",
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
        <p class=""p"">{$"   Aby uzyskać szczegółowe obliczenia stacji świeżej wody, w tym zbiornika buforowego i innych temperatur systemu, należy wypełnić formularz wprowadzania danych KTS i przesłać go na adres service@manufacturer.example.   Po opracowaniu szczegółowego projektu należy naprawić produkt.   "}</p>
    </div>
  </body>
</html>", nameof(DitaTextFactory.ThermoBoxOhneProdukt));
        }
        /// <summary>
        /// Both lengths go only into the plain text, for example "…dla 52 m długości rur
        /// (maksymalna długość 40 m)". The method does not compare them, so the caller decides when
        /// the limit is exceeded.
        /// </summary>
        public static DitaText TStueckRingleitungsLaengeIstUeberschrittenPwc(string aktuelle_laenge, string maximale_laenge)
        {
            // The \r\n escapes in the nested regular string become CR LF characters between the
            // list items. The outer verbatim string's own line breaks come from the source file's
            // line endings instead. The list markup is inserted as literal text, and nothing here
            // builds or checks it.
            return new DitaText($"Higieniczny przepływ przez rurę pierścieniową nie może być zagwarantowany dla {aktuelle_laenge} długości rur (maksymalna długość {maximale_laenge}). [TELVIRO]",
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
        <p class=""p"">{$"Należy sprawdzić    <ul>\r\n  <li>przebieg rury</li>\r\n  <li>rzeczywiste długości rur</li>\r\n</ul>" }</p>
    </div>
  </body>
</html>", nameof(DitaTextFactory.TStueckRingleitungsLaengeIstUeberschrittenPwc));
        }
        /// <summary>
        /// All four pressure strings fill only the plain-text sentence, in parameter order: the
        /// component's loss, the inlet pressure, the outlet pressure it drops below, then the
        /// highest reachable outlet pressure. For example, "1.2 bar", "4 bar", "3 bar", "2.8 bar"
        /// read in that order. The HTML advice stays the same for every input.
        /// </summary>
        public static DitaText TW_DruckMindererAusserhalbRegelbereich(string berechneterDruckVerlustVonBauteil, string berechneter_Eingangsdruck, string berechneter_Ausgangssdruck, string maximalerAusgangsdruck)
        {
            // The third argument is the compile-time string
            // "TW_DruckMindererAusserhalbRegelbereich". Renaming the method therefore changes the
            // key that every caller receives.
            return new DitaText($"Strata ciśnienia w reduktorze ciśnienia ({berechneterDruckVerlustVonBauteil}) jest tak duża, że przy ciśnieniu wlotowym {berechneter_Eingangsdruck} ciśnienie wylotowe spada poniżej {berechneter_Ausgangssdruck}. Maksymalne możliwe ciśnienie wylotowe: {maximalerAusgangsdruck}.",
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
        <p class=""p"">{$"Należy sprawdzić dane techniczne i konieczność zastosowania reduktora ciśnienia."}</p>
    </div>
  </body>
</html>", nameof(DitaTextFactory.TW_DruckMindererAusserhalbRegelbereich));
        }
        /// <summary>
        /// druckDifferenz comes first and minimalDruckDifferenz second, for example "Różnica
        /// ciśnień 0.3 bar … mniejsza niż 0.5 bar". No check is made that the first is actually
        /// smaller.
        /// </summary>
        public static DitaText TW_DruckMindererDifferenzZuKlein(string druckDifferenz, string minimalDruckDifferenz)
        {
            return new DitaText($"Różnica ciśnień {druckDifferenz} na reduktorze ciśnienia jest mniejsza niż {minimalDruckDifferenz}.",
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
        <p class=""p"">{$" Nie ma potrzeby stosowania urządzenia redukującego ciśnienie."}</p>
    </div>
  </body>
</html>", nameof(DitaTextFactory.TW_DruckMindererDifferenzZuKlein));
        }
        /// <summary>
        /// Takes no arguments, so every call yields identical text, and the message cannot name
        /// which section or which size triggered it.
        /// </summary>
        public static DitaText TW_DruckMindererGroesserAlsTeilstrecke()
        {
            return new DitaText($"Rozmiar nominalny reduktora ciśnienia jest większy niż rozmiar nominalny sekcji.",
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
        <p class=""p"">{$"Aby zapewnić optymalne działanie reduktora ciśnienia, należy go zaplanować z maksymalnym nominalnym rozmiarem przekroju."}</p>
    </div>
  </body>
</html>", nameof(DitaTextFactory.TW_DruckMindererGroesserAlsTeilstrecke));
        }
        /// <summary>
        /// Builds the same sentence and HTML advice as TW_RegelungWirdNichtUnterstuetzt, except for
        /// the trailing [TELVIRO] tag. The two are therefore told apart by their nameof keys, not
        /// by their wording.
        /// </summary>
        public static DitaText TW_LORRIVAN_Hygienespuelung_Regelung()
        {
            return new DitaText($"Wybrany typ sterowania nie jest obsługiwany. [TELVIRO]",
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
        <p class=""p"">{$"Sprawdź wprowadzone ustawienia."}</p>
    </div>
  </body>
</html>", nameof(DitaTextFactory.TW_LORRIVAN_Hygienespuelung_Regelung));
        }
        /// <summary>
        /// The five values fill the sentence in parameter order. produktHerstellerName is the only
        /// one placed inside the closing square brackets, where most other methods have fixed text,
        /// so an empty string there leaves "[]".
        /// </summary>
        public static DitaText TW_MindestRuhedruckUnterschritten(string minimumRuheDruck, string fehlenderDruck, string medium, string bauteil, string produktHerstellerName)
        {
            // The HTML part checks nothing; it lists three fixed items to review, joined inside
            // the nested string by CR LF escapes.
            return new DitaText($"Minimalne wymagane ciśnienie spoczynkowe {minimumRuheDruck} jest podcięte przez {fehlenderDruck} w połączeniu {medium} z {bauteil}. [{produktHerstellerName}]",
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
        <p class=""p"">{$"Sprawdź     <ul>\r\n  <li>minimalne ciśnienie zasilania stopnia ciśnieniowego</li>\r\n  <li>wysokość geodezyjną odbiorcy</li>\r\n  <li>przebieg rur lub strukturę sieci</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>", nameof(DitaTextFactory.TW_MindestRuhedruckUnterschritten));
        }

        /// <summary>
        /// The plain sentence carries no bracketed tag, unlike the otherwise identical output of
        /// TW_LORRIVAN_Hygienespuelung_Regelung.
        /// </summary>
        public static DitaText TW_RegelungWirdNichtUnterstuetzt()
        {
            return new DitaText($"Wybrany typ sterowania nie jest obsługiwany.",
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
        <p class=""p"">{$"Sprawdź wprowadzone ustawienia."}</p>
    </div>
  </body>
</html>", nameof(DitaTextFactory.TW_RegelungWirdNichtUnterstuetzt));
        }

        /// <summary>
        /// The plain text and the HTML paragraph carry the same sentence, so this message offers no
        /// separate corrective advice.
        /// </summary>
        public static DitaText TW_RückflussverhindererVorHygienespülung()
        {
            return new DitaText($"Zabezpieczenie przed przepływem zwrotnym przed spłuczką sanitarną jest niedozwolone.",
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
        <p class=""p"">{$"Zabezpieczenie przed przepływem zwrotnym przed spłuczką sanitarną jest niedozwolone."}</p>
    </div>
  </body>
</html>", nameof(DitaTextFactory.TW_RückflussverhindererVorHygienespülung));
        }
        /// <summary>
        /// mischverbraucherTyp appears in parentheses after the draw-off points, for example
        /// "(bateria)". The bracketed standard clause after it is fixed text.
        /// </summary>
        public static DitaText TW_VerbruehSchutzFehlt(string mischverbraucherTyp)
        {
            // The HTML paragraph gives one fixed remedy, regardless of which mixer type was
            // passed.
            return new DitaText($"Wymagana ochrona przed poparzeniem nie jest spełniona w punktach poboru ({mischverbraucherTyp}). [DIN EN 806-2 | Paragraf 9.3]",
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
        <p class=""p"">{$"Aby zapewnić wymaganą ochronę przed poparzeniem, należy zastosować mieszacz termostatyczny."}</p>
    </div>
  </body>
</html>", nameof(DitaTextFactory.TW_VerbruehSchutzFehlt));
        }

        /// <summary>
        /// This is the success counterpart of TW_VerbruehSchutzFehlt and takes no arguments. Its
        /// HTML repeats the plain sentence without the bracketed citation, and the "_Success"
        /// suffix becomes part of the nameof key.
        /// </summary>
        public static DitaText TW_VerbruehSchutzFehlt_Success()
        {
            return new DitaText($"Wymagana ochrona przed poparzeniem w punktach poboru jest spełniona. [DIN EN 806-2 | Paragraf 9.3]",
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
        <p class=""p"">{$"Wymagana ochrona przed poparzeniem w punktach poboru jest spełniona."}</p>
    </div>
  </body>
</html>", nameof(DitaTextFactory.TW_VerbruehSchutzFehlt_Success));
        }
        /// <summary>
        /// Follows the same success pattern: fixed text, with the standard reference shown only in
        /// the plain line. The identifier's umlaut also ends up in the key string.
        /// </summary>
        public static DitaText TW_WasserhärteValidierung_Success()
        {
            return new DitaText($"Uwzględniono środki uzdatniania wody zapobiegające tworzeniu się kamienia. [DIN 1988-200 par. 12.3.2]",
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
        <p class=""p"">{$"Uwzględniono środki uzdatniania wody zapobiegające tworzeniu się kamienia."}</p>
    </div>
  </body>
</html>", nameof(DitaTextFactory.TW_WasserhärteValidierung_Success));
        }

        /// <summary>
        /// Both outputs say only that an invalid ring line was found, giving no location and no
        /// advice.
        /// </summary>
        public static DitaText UengueltigeRingleitungGefunden()
        {
            return new DitaText($"Znaleziono nieprawidłową rurę pierścieniową.",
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
        <p class=""p"">{$"Znaleziono nieprawidłową rurę pierścieniową."}</p>
    </div>
  </body>
</html>", nameof(DitaTextFactory.UengueltigeRingleitungGefunden));
        }
        /// <summary>
        /// nameof returns the whole long identifier, so the key string is this full name, and any
        /// rename changes it.
        /// </summary>
        public static DitaText UengueltigerRing_EineDirekteVerbindungVonAbgangUndZugangEinesStroemungsteilersIstNichtErlaubt()
        {
            // The plain text describes a ring whose outgoing and incoming pipes meet with no
            // consumer branch between them. The HTML only asks to check the pipe layout.
            return new DitaText($"Zwarcie pierścienia: nie znaleziono wychodzącej rury odbiorczej między wychodzącymi i przychodzącymi rurami pierścienia.",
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
        <p class=""p"">{$"Sprawdź ułożenie rur."}</p>
    </div>
  </body>
</html>", nameof(DitaTextFactory.UengueltigerRing_EineDirekteVerbindungVonAbgangUndZugangEinesStroemungsteilersIstNichtErlaubt));
        }
        /// <summary>
        /// This pairs with UngueltigePwhZirkulationHinterRing; the two differ only in the
        /// cold-water versus hot-water wording and in their keys.
        /// </summary>
        public static DitaText UngueltigePwcZirkulationHinterRing()
        {
            return new DitaText($"Rury cyrkulacyjne bez własnej chłodnicy zimnej wody nie są dozwolone za pierścieniem.",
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
        <p class=""p"">{$"Rury cyrkulacyjne bez własnej chłodnicy zimnej wody nie są dozwolone za pierścieniem."}</p>
    </div>
  </body>
</html>", nameof(DitaTextFactory.UngueltigePwcZirkulationHinterRing));
        }
        /// <summary>
        /// The HTML repeats the plain sentence word for word, so the two outputs always match.
        /// </summary>
        public static DitaText UngueltigePwhZirkulationHinterRing()
        {
            return new DitaText($"Rury cyrkulacyjne bez własnego podgrzewacza c.w.u. nie są dozwolone za pierścieniem.",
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
        <p class=""p"">{$"Rury cyrkulacyjne bez własnego podgrzewacza c.w.u. nie są dozwolone za pierścieniem."}</p>
    </div>
  </body>
</html>", nameof(DitaTextFactory.UngueltigePwhZirkulationHinterRing));
        }
        /// <summary>
        /// Its HTML advice is the longest in the class. The runs of spaces inside the nested string
        /// are kept in the markup, and browsers collapse them to single spaces when rendering the
        /// paragraph.
        /// </summary>
        public static DitaText UngueltigeRingleitungErkannt()
        {
            return new DitaText($"Rozpoznano nieprawidłowy obwód pierścieniowy lub zwarcie.",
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
        <p class=""p"">{$"     Sieci pierścieniowe są obsługiwane tylko na wylocie rozdzielaczy przepływu lub trójników sieci pierścieniowej.     Należy sprawdzić     <ul>\r\n  <li>prowadzenie kabla pod kątem zwarć i w razie potrzeby wstawić zagięcia</li>\r\n  <li>czy w przewodach pierścieniowych bez rozdzielaczy przepływu znajduje się trójnik przewodu pierścieniowego</li>\r\n  <li>w przypadku zwarć w technologii płukania AB, czy zawór A jest zainstalowany przed nałożeniem się ścieżek przepływu płukania</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>", nameof(DitaTextFactory.UngueltigeRingleitungErkannt));
        }
        /// <summary>
        /// The arguments pair up as target versus actual. With ("WT", "12 l/min", "10 s", "9
        /// l/min", "18 s") the sentence ends "dla WT: (12 l/min | 10 s) - Aktualne: (9 l/min | 18
        /// s) [VDI 6003]". Swapping the two pairs would silently mislabel them.
        /// </summary>
        public static DitaText VerbraucherHatKomfortKlasseNull(string bauteilname, string sollentnahme, string sollausstosszeit, string istentnahme, string istausstosszeit)
        {
            // The nested string puts two separate lists into one paragraph, joined by fixed text.
            // Neither list depends on the arguments.
            return new DitaText($"Nie jest możliwe osiągnięcie klasy komfortu zgodnie z VDI6003. Minimalne wymagania dla {bauteilname}: ({sollentnahme} | {sollausstosszeit}) - Aktualne: ({istentnahme} | {istausstosszeit}) [VDI 6003]",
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
        <p class=""p"">{$"       Należy zwiększyć natężenie przepływu odciągu o:       <ul>\r\n  <li>Zwiększenie obliczonego natężenia przepływu</li>\r\n  <li>Zwiększenie dostępnego ciśnienia odciągu</li>\r\n</ul>       lub zmniejszenie objętości bez obiegu przez       <ul>\r\n  <li>Zmniejszenie szerokości nominalnej</li>\r\n  <li>Skrócenie sekcji lub ściślejsze połączenie ich z systemem cyrkulacji</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>", nameof(DitaTextFactory.VerbraucherHatKomfortKlasseNull));
        }
        /// <summary>
        /// This is the only method whose nested HTML string has holes; Fehlermeldung and
        /// Durchgangsteilstrecke are interpolated there too, so both outputs carry the same
        /// sentence. Fehlermeldung is followed directly by " Sekcja przejścia", so its own
        /// punctuation matters: "pętla otwarta." with "TS 12" gives "…: pętla otwarta. Sekcja
        /// przejścia: TS 12.".
        /// </summary>
        public static DitaText ZirkulationsvolumenstromVerteilungKannNichtBerechnetWerden(string Fehlermeldung, string Durchgangsteilstrecke)
        {
            return new DitaText($"Nie można obliczyć rozkładu objętościowego przepływu cyrkulacyjnego: {Fehlermeldung} Sekcja przejścia: {Durchgangsteilstrecke}.",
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
        <p class=""p"">{$"Nie można obliczyć rozkładu objętościowego przepływu cyrkulacyjnego: {Fehlermeldung} Sekcja przejścia: {Durchgangsteilstrecke}."}</p>
    </div>
  </body>
</html>", nameof(DitaTextFactory.ZirkulationsvolumenstromVerteilungKannNichtBerechnetWerden));
        }
        /// <summary>
        /// This success message for minimum flow pressure cites its standard clause only in the
        /// plain line. The HTML keeps the bare sentence.
        /// </summary>
        public static DitaText ZuGeringerFliesswegDruckEntnahmeFliessweg_Success()
        {
            return new DitaText($"Wymagane minimalne ciśnienie przepływu jest utrzymywane we wszystkich punktach poboru. [DIN 1988-300 | Paragraf 5.2.1]",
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
        <p class=""p"">{$"Wymagane minimalne ciśnienie przepływu jest utrzymywane we wszystkich punktach poboru."}</p>
    </div>
  </body>
</html>", nameof(DitaTextFactory.ZuGeringerFliesswegDruckEntnahmeFliessweg_Success));
        }
        /// <summary>
        /// maxdppwcpwh follows "PWC / PWH", and druckdifferenz sits in the parentheses after it.
        /// For example, "1 bar" and "1.4 bar" give "…PWC / PWH 1 bar została przekroczona. (1.4
        /// bar)".
        /// </summary>
        public static DitaText ZuGrosseMischverbraucherDruckdifferenz(string maxdppwcpwh, string druckdifferenz)
        {
            return new DitaText($"Maksymalna różnica ciśnień przepływu PWC / PWH {maxdppwcpwh} została przekroczona. ({druckdifferenz}) [DIN EN 806-2 | Paragraf 9.3]",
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
        <p class=""p"">{$"Aby zapewnić prawidłowe działanie zaworu mieszającego, zaleca się przestrzeganie maksymalnej różnicy ciśnień przepływu w ścieżkach przepływu."}</p>
    </div>
  </body>
</html>", nameof(DitaTextFactory.ZuGrosseMischverbraucherDruckdifferenz));
        }
        /// <summary>
        /// Only the plain text takes nennweite. The DN20 limit in the HTML advice is fixed text and
        /// does not follow the argument, so the two can disagree if a caller passes a different
        /// limit.
        /// </summary>
        public static DitaText ZuGrosseRingNennweite(string nennweite)
        {
            return new DitaText($"Średnica nominalna magistrali pierścieniowej {nennweite}.",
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
        <p class=""p"">{$"Aby zwiększyć skuteczność dzielnika przepływu, zalecamy wymiarowanie nominalnych szerokości maks. DN20 w pierścieniu. <ul>\r\n  <li>Podziel odbiorniki na kilka krótkich pierścieni.</li>\r\n  <li>Zmianę przebiegu rur w celu skrócenia odcinków.</li>\r\n  <li>Zmniejszenie indywidualnych oporów w systemie rur.</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>", nameof(DitaTextFactory.ZuGrosseRingNennweite));
        }
        /// <summary>
        /// maxVolumenstrom appears in both outputs: in the plain sentence as the bound, and in the
        /// HTML after the ΣVR_max label inside parentheses.
        /// </summary>
        public static DitaText ZuGrosserRingVolumenstrom(string maxVolumenstrom)
        {
            return new DitaText($"Całkowite natężenie przepływu magistrali pierścieniowej jest większe niż {maxVolumenstrom}.",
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
        <p class=""p"">{$"Nie można zapewnić higienicznego przepływu przez magistralę pierścieniową, jeśli całkowite natężenie przepływu jest zbyt wysokie (ΣVR_max {maxVolumenstrom})."}</p>
    </div>
  </body>
</html>", nameof(DitaTextFactory.ZuGrosserRingVolumenstrom));
        }
    }
}
