/*
 * Builds Polish-language message objects that validation and calculation steps report. Each public
 * static method returns a new DitaText made from three parts: a plain HTML line, a complete XHTML
 * page, and a message identifier. Each method first builds a local txt, then passes named
 * arguments to the DitaText constructor. The XHTML page wraps txt in one paragraph of a fixed
 * template, and msId repeats the method's name. The methods share no state and can be called in
 * any order, so every call yields an independent object.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Success result for balancing valves within an authority range. Both outputs carry the
        /// same sentence, with the two arguments joined by a hyphen and followed by a percent sign:
        /// min "25" and max "75" give "...uprawnień 25-75%.". No range check is made; the caller
        /// passes already formatted strings, and a null argument interpolates as an empty string.
        /// </summary>
        public static DitaText StrangregulierVentileInAutoritaetsBereich_Success(string autoritaetMin, string autoritaetMax)
        {
            // txt is built first because the XHTML template below interpolates it. The resasHtml
            // argument spells out the same sentence again instead of reusing txt, so a wording
            // change must be made in both places to keep the two outputs equal.
            string txt = $@"Wszystkie zawory równoważące mieszczą się w zakresie uprawnień {autoritaetMin}-{autoritaetMax}%.";
            // Named arguments fix where each string goes. resasHtml gets one plain line,
            // resasXhtml gets a whole page, and msId gets the method's name. The page begins with
            // a line break because the verbatim string opens on a new line. In these verbatim
            // interpolated strings a doubled quote yields one quote character. Doubled braces
            // yield literal braces, so the CSS rule is not read as an interpolation hole.
            return new DitaText(
                resasHtml: $@"Wszystkie zawory równoważące mieszczą się w zakresie uprawnień {autoritaetMin}-{autoritaetMax}%.",
                resasXhtml: $@"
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
                msId: "StrangregulierVentileInAutoritaetsBereich_Success");
        }
        /// <summary>
        /// The two outputs differ here. The HTML text describes the problem, that the line length
        /// exceeds the storey height of the storey frame and is ignored for the line symbol. The
        /// XHTML page shows only the short instruction held in txt.
        /// </summary>
        public static DitaText StrangSymboleGeschosshoeheUeberschritten()
        {
            // This string has no interpolation holes, but the $@ form lets a placeholder be added
            // with braces. Any literal brace added later must then be doubled.
            string txt = $@"Skróć długość linii";
            return new DitaText(
                resasHtml: $@"Długość linii przekracza wysokość kondygnacji ramy kondygnacji i jest ignorowana przy tworzeniu symbolu linii.",
                resasXhtml: $@"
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
                msId: "StrangSymboleGeschosshoeheUeberschritten");
        }
        /// <summary>
        /// Parameterless message. Both outputs show the same sentence: txt in the page, and a
        /// repeated literal in the HTML argument.
        /// </summary>
        public static DitaText StrangsymboleSindNurInnerhalbVonEtagenrahmenZulaessig()
        {
            string txt = $@"Symbole linii są dozwolone tylko w ramach kondygnacji.";
            return new DitaText(
                resasHtml: $@"Symbole linii są dozwolone tylko w ramach kondygnacji.",
                resasXhtml: $@"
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
                msId: "StrangsymboleSindNurInnerhalbVonEtagenrahmenZulaessig");
        }
        /// <summary>
        /// Timeout notice for an adapter combination search. The method only builds text and
        /// contains no timing logic, so the calling code decides when this message is produced.
        /// </summary>
        public static DitaText SucheAdapterkombinationTimeout()
        {
            string txt = $@"Wyszukiwanie kombinacji adaptera zostało anulowane (przekroczenie limitu czasu).";
            return new DitaText(
                resasHtml: $@"Wyszukiwanie kombinacji adaptera zostało anulowane (przekroczenie limitu czasu).",
                resasXhtml: $@"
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
                msId: "SucheAdapterkombinationTimeout");
        }
        /// <summary>
        /// Parameterless message with identical wording in both outputs, stating that a section
        /// consists only of generated components.
        /// </summary>
        public static DitaText TeilstreckeBestehtNurAusGeneriertenBauteilen()
        {
            string txt = $@"Sekcja składa się tylko z wygenerowanych komponentów.";
            return new DitaText(
                resasHtml: $@"Sekcja składa się tylko z wygenerowanych komponentów.",
                resasXhtml: $@"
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
                msId: "TeilstreckeBestehtNurAusGeneriertenBauteilen");
        }
        /// <summary>
        /// PropertyName appears only in resasHtml, inside the quotation marks produced by the
        /// doubled quotes; "Length" gives ...atrybut "Length", który... The XHTML page shows only
        /// the fixed instruction in txt, so the attribute name does not reach that output.
        /// </summary>
        public static DitaText TeilstreckenBeschriftungsAttributNichtBerechenbar(string PropertyName)
        {
            string txt = $@"Dostosuj ustawienia etykietowania.";
            return new DitaText(
                resasHtml: $@"Ustawienie etykietowania zawiera atrybut ""{PropertyName}"", który nie jest dostępny dla sekcji, która ma być etykietowana.",
                resasXhtml: $@"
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
                msId: "TeilstreckenBeschriftungsAttributNichtBerechenbar");
        }
        /// <summary>
        /// produktfolge goes in parentheses at the end of the HTML sentence and does not reach the
        /// XHTML page. The page shows the remedy held in txt instead.
        /// </summary>
        public static DitaText TeilstreckeProduktNichtVerfuegbar(string produktfolge)
        {
            string txt = $@"Anuluj specyfikację lub zmień konfigurację materiału.";
            return new DitaText(
                resasHtml: $@"Sekwencja produktów zdefiniowana w sekcji nie jest dostępna w bieżącej konfiguracji materiału ({produktfolge}).",
                resasXhtml: $@"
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
                msId: "TeilstreckeProduktNichtVerfuegbar");
        }
        /// <summary>
        /// Here resasHtml is just {txt}, so both outputs come from one string and stay identical.
        /// The section name is wrapped in quotation marks: "TS 12" gives Sekcja "TS 12" ścieżki
        /// przepływu....
        /// </summary>
        public static DitaText TeilstreckeVonFliesswegLaesstSichNichtDimensionieren(string Teilstrecke)
        {
            string txt = $@"Sekcja ""{Teilstrecke}"" ścieżki przepływu nie może być zwymiarowana.";
            return new DitaText(
                resasHtml: $@"{txt}",
                resasXhtml: $@"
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
                msId: "TeilstreckeVonFliesswegLaesstSichNichtDimensionieren");
        }
        /// <summary>
        /// name and vorname go only into the HTML text, in that order, as single-quoted values
        /// after Name= and Vorname=. The page shows the fixed note in txt, whose leading and
        /// trailing spaces are kept in the markup, although browsers collapse them when rendering.
        /// </summary>
        public static DitaText Test_Message(string name, string vorname)
        {
            string txt = $@"       Uwaga: kolejność argumentów celowo różni się od wersji angielskiej.     ";
            return new DitaText(
                resasHtml: $@"To jest wiadomość testowa: Name='{name}', Vorname='{vorname}'.",
                resasXhtml: $@"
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
                msId: "Test_Message");
        }
        /// <summary>
        /// resasHtml reuses txt, so the TGA number appears unquoted in both outputs. An empty
        /// argument leaves two adjacent spaces in the sentence.
        /// </summary>
        public static DitaText TgaNummerNichtEindeutig(string TgaNummer)
        {
            string txt = $@"Numer TGA {TgaNummer} nie jest unikalny.";
            return new DitaText(
                resasHtml: $@"{txt}",
                resasXhtml: $@"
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
                msId: "TgaNummerNichtEindeutig");
        }
        /// <summary>
        /// Parameterless, and resasHtml reuses txt, so the pressure-loss message is identical in
        /// both outputs.
        /// </summary>
        public static DitaText ThermostationDruckverlustUeberschritten()
        {
            string txt = $@"Przekroczenie maksymalnej straty ciśnienia w płaskiej stacji przesyłowej";
            return new DitaText(
                resasHtml: $@"{txt}",
                resasXhtml: $@"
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
                msId: "ThermostationDruckverlustUeberschritten");
        }
        /// <summary>
        /// Both outputs say that the inlet temperature is higher than the required PWH temperature,
        /// each value in parentheses. Only txt adds the sentence asking to correct the heat
        /// generator temperature, so the page is longer than the HTML text. The values arrive as
        /// formatted text, and the method never compares them.
        /// </summary>
        public static DitaText ThermostationEintrittsTemperaturGroesserAustritt(string eintrittstemperatur, string pwhtemperatur)
        {
            string txt = $@"Temperatura zimnej wody na wlocie do płaskiej stacji transferowej ({eintrittstemperatur}) jest wyższa niż wymagana temperatura PWH ({pwhtemperatur}). Należy skorygować temperaturę w generatorze ciepła.";
            return new DitaText(
                resasHtml: $@"Temperatura zimnej wody na wlocie do płaskiej stacji transferowej ({eintrittstemperatur}) jest wyższa niż wymagana temperatura PWH ({pwhtemperatur}).",
                resasXhtml: $@"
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
                msId: "ThermostationEintrittsTemperaturGroesserAustritt");
        }
        /// <summary>
        /// leistung is appended to the HTML sentence with no unit added, so the caller's string
        /// must carry any unit. The page shows only the remedy: split the output across several
        /// devices or reduce the hot-water output.
        /// </summary>
        public static DitaText ThermostationLeistungUeberschritten(string leistung)
        {
            string txt = $@"Podziel moc na kilka urządzeń lub zmniejsz moc ciepłej wody.";
            return new DitaText(
                resasHtml: $@"Wybrana płaska stacja transferowa nie może pokryć wymaganej mocy wyjściowej {leistung}.",
                resasXhtml: $@"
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
                msId: "ThermostationLeistungUeberschritten");
        }
        /// <summary>
        /// bauteil names the component only in the HTML sentence. The page text in txt is fixed and
        /// names no component, and the output value it states is literal text, not computed here.
        /// </summary>
        public static DitaText ThermostationOhneSpitzendurchfluss(string bauteil)
        {
            string txt = $@"Nie wprowadzono szczytowego natężenia przepływu w płaskiej stacji transferowej. W związku z tym moc wody pitnej wynosząca 35 kW jest obliczana zgodnie z VDI 2072.";
            return new DitaText(
                resasHtml: $@"W {bauteil} nie wprowadzono szczytowego natężenia przepływu.",
                resasXhtml: $@"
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
                msId: "ThermostationOhneSpitzendurchfluss");
        }
        public static DitaText ThermostationSpitzenvolumenstromGroesserMaxEntnahmevolumenstrom(string spitzenvolumenstrom, string entnahmevolumenstrom)
        {
            // txt holds a lead word, spaces and an unordered list. {txt} is inserted into the page
            // without encoding, so the ul and li tags become real markup inside the paragraph; the
            // plain HTML text stays one sentence.
            string txt = $@"Sprawdź       <ul>
  <li>wybraną domową stację transferową i dozwolone natężenie przepływu poboru</li>
  <li>strumień objętości pobierania PWH</li>
  <li>orurowanie</li>
</ul>";
            // The HTML sentence puts both flow values in one parenthesis: "2.1 l/s" and "1.8 l/s"
            // give "(2.1 l/s, maks. 1.8 l/s)". The method does not check which value is larger; it
            // only formats what the caller passes.
            return new DitaText(
                resasHtml: $@"Szczytowy przepływ objętościowy PWH na płaskiej stacji przesyłowej jest większy niż maksymalny przepływ objętościowy poboru ({spitzenvolumenstrom}, maks. {entnahmevolumenstrom}).",
                resasXhtml: $@"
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
                msId: "ThermostationSpitzenvolumenstromGroesserMaxEntnahmevolumenstrom");
        }
        public static DitaText ThermostationUnzulaessigesFluid()
        {
            // Doubled quotes put the fluid name "Woda" in quotation marks. The HTML text keeps
            // only the first sentence, while the page adds the hint about the heating option.
            string txt = $@"Płaska stacja transferowa może być obsługiwana tylko z wodą. W opcjach ogrzewania jako płyn należy ustawić ""Woda"".";
            return new DitaText(
                resasHtml: $@"Płaska stacja transferowa może być obsługiwana tylko z wodą.",
                resasXhtml: $@"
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
                msId: "ThermostationUnzulaessigesFluid");
        }
        /// <summary>
        /// Unlike the inlet-temperature message above, both temperatures stand without parentheses.
        /// The HTML text drops the final instruction to raise the heat generator temperature, which
        /// appears only on the page.
        /// </summary>
        public static DitaText ThermostationVorlaufKleinerPwhTemperatur(string vorlauftemperatur, string pwhtemperatur)
        {
            string txt = $@"Temperatura zasilania obiegu grzewczego {vorlauftemperatur} jest niższa niż wymagana temperatura PWH {pwhtemperatur}. Zwiększ temperaturę generatora ciepła.";
            return new DitaText(
                resasHtml: $@"Temperatura zasilania obiegu grzewczego {vorlauftemperatur} jest niższa niż wymagana temperatura PWH {pwhtemperatur}.",
                resasXhtml: $@"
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
                msId: "ThermostationVorlaufKleinerPwhTemperatur");
        }
        public static DitaText ThermostationZirkulationNichtAngeschlossen()
        {
            // txt is a label followed by a one-item list that becomes markup in the page. The HTML
            // text reports something else: a station with circulation was drawn but its
            // circulation pipe is not connected.
            string txt = $@"Uwaga     <ul>
  <li>Korzystając z komponentu ""Stacja przesyłowa mieszkań z podłączeniem cyrkulacji"", pompa jest automatycznie uwzględniana w wyciągu masowym.</li>
</ul>";
            return new DitaText(
                resasHtml: $@"Narysowano płaską stację przesyłową z cyrkulacją, ale nie podłączono rury cyrkulacyjnej.",
                resasXhtml: $@"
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
                msId: "ThermostationZirkulationNichtAngeschlossen");
        }
        /// <summary>
        /// Parameterless message with the same sentence in both outputs: the thermostatic valve is
        /// not in the same section (connection pipe) as its radiator.
        /// </summary>
        public static DitaText ThermostatventilBefindetSichNichtInVerbraucherTeilstrecke()
        {
            string txt = $@"Zawór termostatyczny nie znajduje się w tej samej sekcji (rurze przyłączeniowej), co powiązany z nim grzejnik.";
            return new DitaText(
                resasHtml: $@"Zawór termostatyczny nie znajduje się w tej samej sekcji (rurze przyłączeniowej), co powiązany z nim grzejnik.",
                resasXhtml: $@"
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
                msId: "ThermostatventilBefindetSichNichtInVerbraucherTeilstrecke");
        }
        /// <summary>
        /// Same min-max percent format as the balancing-valve success message, here for
        /// thermostatic valves. Both outputs match, and min "20" with max "80" gives "...uprawnień
        /// 20-80%.".
        /// </summary>
        public static DitaText ThermostatVentileInAutoritaetsBereich_Success(string autoritaetMin, string autoritaetMax)
        {
            string txt = $@"Wszystkie zawory termostatyczne znajdują się w zakresie uprawnień {autoritaetMin}-{autoritaetMax}%.";
            return new DitaText(
                resasHtml: $@"Wszystkie zawory termostatyczne znajdują się w zakresie uprawnień {autoritaetMin}-{autoritaetMax}%.",
                resasXhtml: $@"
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
                msId: "ThermostatVentileInAutoritaetsBereich_Success");
        }
        public static DitaText ThermotrennerBlockNichtVollstaendig()
        {
            // The HTML text states that the thermal separator mounting block is incomplete. The
            // page asks the user to add the second half of that block.
            string txt = $@"Uzupełnij drugą połowę bloku montażowego przekładki termicznej.";
            return new DitaText(
                resasHtml: $@"Blok montażowy przekładki termicznej nie jest kompletny",
                resasXhtml: $@"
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
                msId: "ThermotrennerBlockNichtVollstaendig");
        }
        public static DitaText ThermotrennerEinbauEmpfehlung(string verbraucher_Description)
        {
            // txt ends with trailing spaces, which stay inside the page paragraph.
            // verbraucher_Description appears only in the HTML text, in parentheses after the
            // statement that the wall fitting is not thermally separated.
            string txt = $@"Aby zapobiec niepożądanemu przenoszeniu ciepła z PWH do PWC, zaleca się zaplanowanie bloku montażowego z przekładką termiczną.   ";
            
            return new DitaText(
                resasHtml: $@"Kształtka ścienna nie jest oddzielona termicznie ({verbraucher_Description}).",
                resasXhtml: $@"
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
                msId: "ThermotrennerEinbauEmpfehlung");
        }
        public static DitaText TrinkwasserFaktorGleichzeitigkeitKleiner100(string Faktor)
        {
            // Faktor is used as a percentage number followed by a percent sign, so "80" yields
            // "(80%)" in both outputs. The method itself does not test the value, so the caller
            // decides when this message applies.
            string txt = $@"Wartość, z jaką obliczane są przepływy objętościowe poszczególnych typów użytkowania, jest mniejsza niż 100% ({Faktor}%).";
            return new DitaText(
                resasHtml: $@"Wartość, z jaką obliczane są przepływy objętościowe poszczególnych typów użytkowania, jest mniejsza niż 100% ({Faktor}%).",
                resasXhtml: $@"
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
                msId: "TrinkwasserFaktorGleichzeitigkeitKleiner100");
        }
        /// <summary>
        /// bauteil appears only in the HTML text, wrapped in quotation marks. The page shows the
        /// fixed request to adjust the heating output.
        /// </summary>
        public static DitaText TweMitHeizungsAnbindungOhneLeistung(string bauteil)
        {
            string txt = $@"Dostosuj moc grzewczą.";
            return new DitaText(
                resasHtml: $@"W komponencie ""{bauteil}"" brakuje mocy grzewczej.",
                resasXhtml: $@"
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
                msId: "TweMitHeizungsAnbindungOhneLeistung");
        }
        /// <summary>
        /// Both temperatures appear only in the HTML text, each in parentheses. The page carries
        /// the remedy: align the supply temperatures and use a mixer to regulate the flow
        /// temperature.
        /// </summary>
        public static DitaText TweVorlaufTemperaturKleinerAlsPwhEntnahme(string VorlaufTemperatur, string PwhTemperatur)
        {
            string txt = $@"Należy wyrównać temperaturę zasilania rury zasilającej i podgrzewacza CWU. Użyj mieszacza do regulacji temperatury zasilania.";
            return new DitaText(
                resasHtml: $@"Temperatura zasilania podgrzewacza CWU ({VorlaufTemperatur}) jest niższa niż wymagana temperatura CWU ({PwhTemperatur}).",
                resasXhtml: $@"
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
                msId: "TweVorlaufTemperaturKleinerAlsPwhEntnahme");
        }
        public static DitaText TW_AbsperrungVorMag(string bauteilName)
        {
            // bauteilName appears in both outputs, inside quotation marks. The HTML text also
            // appends a bracketed tag after the sentence, which txt lacks, so the page shows the
            // sentence without it.
            string txt = $@"Linia zasilająca przeponowe naczynie wzbiorcze nie powinna zawierać żadnych elementów typu ""{bauteilName}"".";
            return new DitaText(
                resasHtml: $@"Linia zasilająca przeponowe naczynie wzbiorcze nie powinna zawierać żadnych elementów typu ""{bauteilName}"". [TELVIRO]",
                resasXhtml: $@"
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
                msId: "TW_AbsperrungVorMag");
        }
        public static DitaText TW_AbsperrungVorNachTrennstation()
        {
            // The wording differs between outputs. The HTML text states that shut-off valves must
            // be provided before and after the separating station and ends with a bracketed tag;
            // the page shows a recommendation instead.
            string txt = $@"Telviro zaleca zaplanowanie bariery przed i za stacją separacji na potrzeby prac konserwacyjnych.";
            return new DitaText(
                resasHtml: $@"Zawory odcinające muszą być zapewnione bezpośrednio przed i za stacją rozdzielającą na potrzeby prac konserwacyjnych. [TELVIRO]",
                resasXhtml: $@"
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
                msId: "TW_AbsperrungVorNachTrennstation");
        }
        public static DitaText TW_AlleRingeTurbulentDurchstroemt()
        {
            // Both outputs carry the same turbulent-flow success sentence. Only the HTML text
            // appends the bracketed tag.
            string txt = $@"Przepływ turbulentny przez wszystkie pierścienie jest zapewniony przez automatyczne urządzenia płuczące lub odbiorniki wymagające płukania.";
            return new DitaText(
                resasHtml: $@"Przepływ turbulentny przez wszystkie pierścienie jest zapewniony przez automatyczne urządzenia płuczące lub odbiorniki wymagające płukania. [TELVIRO]",
                resasXhtml: $@"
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
                msId: "TW_AlleRingeTurbulentDurchstroemt");
        }
        /// <summary>
        /// ausgangsdruck is followed by the fixed unit hPa, and the two range bounds follow in
        /// square brackets without a unit. "4000", "1000" and "6000" give "Ciśnienie wyjściowe 4000
        /// hPa ... [Zakres ustawień 1000 - 6000].". The unit is fixed text, so the caller must pass
        /// the pressure already expressed in it. The page shows only the request to check the
        /// product settings.
        /// </summary>
        public static DitaText TW_DruckmindererHinterdruck(string ausgangsdruck, string einstellbereichMin, string einstellbereichMax)
        {
            string txt = $@"Sprawdź ustawienia produktu.";
            return new DitaText(
                resasHtml: $@"Ciśnienie wyjściowe {ausgangsdruck} hPa nie może być ustawione w wybranym produkcie. [Zakres ustawień {einstellbereichMin} - {einstellbereichMax}].",
                resasXhtml: $@"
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
                msId: "TW_DruckmindererHinterdruck");
        }
    }
}
