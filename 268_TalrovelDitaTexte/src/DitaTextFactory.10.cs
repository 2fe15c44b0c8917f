/*
 * Builds Danish user messages about pipe network design problems, such as missing valves, flow
 * speeds and nominal diameters, with one static method per message and each result a DitaText.
 * Each method fills a short one-line text from its string arguments and wraps a paragraph into the
 * same HTML page. That page carries a UTF-8 meta tag, a relative commonltr.css link and an inline
 * body font style. The method then passes the short text, the page and its own name to the
 * DitaText constructor. The methods share no state and can be called in any order, and each call
 * builds new strings. All inputs arrive as preformatted strings, so units and number formatting
 * come from the caller.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte {
  public static partial class DitaTextFactory {

    /// <summary>
    /// Block, Layer and Handle each go inside single quotes in the short text, and the detail page
    /// reuses that same text as its only paragraph. For Block "B1", Layer "0" and Handle "2F" the
    /// text starts For 'B1' blok (Lag: '0' / Håndtag: '2F'). A null argument is interpolated as an
    /// empty string, so it shows up as ''.
    /// </summary>
    public static DitaText FehlendesBauteilFuerBlock( string Block, string Layer, string Handle ) {
      var ditaText = $"For '{Block}' blok (Lag: '{Layer}' / Håndtag: '{Handle}') er der ikke gemt nogen komponent";
      // In this verbatim interpolated string, "" stands for one quote character. The CSS braces
      // are doubled as {{ and }} because a single brace would open an interpolation hole and fail
      // to compile. The page begins with a line break and keeps the source indentation as literal
      // whitespace. The meta charset matters because the Danish letters need UTF-8 to display
      // correctly.
      var ditaTextDetail = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{ditaText}</p>
    </div>
  </body>
</html>";
      // nameof is a compile-time constant equal to the method name. Renaming the method therefore
      // changes the identifier stored in the returned DitaText, even though the message text stays
      // the same.
      return new DitaText( ditaText, ditaTextDetail, nameof( FehlendesBauteilFuerBlock ) );
    }

    /// <summary>
    /// Takes no arguments, so every call yields the same texts. The detail paragraph is a different
    /// fixed sentence from the short text, not a copy of it.
    /// </summary>
    public static DitaText FehlendesPartnersymbolRegulierventil() {
      var ditaText = $"Partnersymbolet mangler for strengreguleringsventilen.";
      // The paragraph is a plain literal inside an interpolation hole, which inserts it unchanged.
      // Quotes inside that literal follow regular-string escaping, not the outer verbatim "" rule.
      var ditaTextDetail = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Indsæt venligst en sektionsadskillende afspærringsventil ved siden af strengreguleringsventilen."}</p>
    </div>
  </body>
</html>";
      return new DitaText( ditaText, ditaTextDetail, nameof( FehlendesPartnersymbolRegulierventil ) );
    }

    /// <summary>
    /// Constant message with no arguments. The short text names the problem, and the detail page
    /// adds a separate fixed sentence stating the requirement.
    /// </summary>
    public static DitaText FehlendesRegulierventil() {
      var ditaText = $"Der mangler en reguleringsventil.";
      var ditaTextDetail = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Hvert cirkulationskredsløb kræver mindst en termisk eller statisk reguleringsventil."}</p>
    </div>
  </body>
</html>";
      return new DitaText( ditaText, ditaTextDetail, nameof( FehlendesRegulierventil ) );
    }

    /// <summary>
    /// bauteilAnzahl is a string, so the caller decides how the count is formatted. For "3" the
    /// short text reads For 3 Komponent(er) mangler indholdet. The detail page carries a fixed
    /// explanation and does not repeat the count.
    /// </summary>
    public static DitaText FehlendeVolumenAngabe( string bauteilAnzahl ) {
      var ditaText = $"For {bauteilAnzahl} Komponent(er) mangler indholdet.";
      var ditaTextDetail = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Specifikationen af indholdet er nødvendig for det korrekte design af membranekspansionsbeholderen."}</p>
    </div>
  </body>
</html>";
      return new DitaText( ditaText, ditaTextDetail, nameof( FehlendeVolumenAngabe ) );
    }

    /// <summary>
    /// Fehlermeldung appears twice: once at the end of the short text, after the colon, and once in
    /// the detail page.
    /// </summary>
    public static DitaText FehlerBeimLadenDerBauteilBeschriftungsmerkmale( string Fehlermeldung) {
      var ditaText = $"Fejl ved indlæsning af komponent- og sektionsmærkningsfunktioner: {Fehlermeldung}";
      // The nested $"..." in the paragraph rebuilds the same sentence as ditaText instead of
      // reusing the variable. Any change to the short text's wording must be repeated here to keep
      // the two identical.
      var ditaTextDetail = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Fejl ved indlæsning af komponent- og sektionsmærkningsfunktioner: {Fehlermeldung}"}</p>
    </div>
  </body>
</html>";
      return new DitaText( ditaText, ditaTextDetail, nameof( FehlerBeimLadenDerBauteilBeschriftungsmerkmale ) );
    }

    /// <summary>
    /// Bauteil and DatanormLink are placed in single quotes, while Fehlerbeschreibung is inserted
    /// bare and followed by a period. With Bauteil "Pumpe", DatanormLink "X1" and
    /// Fehlerbeschreibung "timeout", the text ends Produktidentifikator: 'X1'. Detaljerede
    /// oplysninger: timeout.
    /// </summary>
    public static DitaText FehlerBeimLadenDerProduktDatenVonBauteil(string Bauteil, string DatanormLink, string Fehlerbeschreibung) {
      var ditaText = $"Fejl ved initialisering af produktdata for komponenten '{Bauteil}'. Produktidentifikator: '{DatanormLink}'. Detaljerede oplysninger: {Fehlerbeschreibung}.";
      // The page shows the full short text as its paragraph, so all three argument values appear
      // in both strings.
      var ditaTextDetail = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{ditaText}</p>
    </div>
  </body>
</html>";
      return new DitaText( ditaText, ditaTextDetail, nameof( FehlerBeimLadenDerProduktDatenVonBauteil ));
    }

    /// <summary>
    /// Constant message. The short text states the fault, and the detail paragraph holds a separate
    /// fixed instruction.
    /// </summary>
    public static DitaText FehlerhaftAngeschlosseneTeilstrecke() {
      var ditaText = $"Forkert tilsluttet sektion.";
      var ditaTextDetail = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Tjek venligst tegningen."}</p>
    </div>
  </body>
</html>";
      return new DitaText( ditaText, ditaTextDetail, nameof( FehlerhaftAngeschlosseneTeilstrecke ) );
    }

    /// <summary>
    /// Both counts are strings inserted in order, first festgelegteanzahl and then maximaleanzahl.
    /// With "5" and "3" the text says fra 5 til 3. The method only reports the change and neither
    /// compares the values nor checks that the first is larger.
    /// </summary>
    public static DitaText FestgelegteAnzahlGeraeteZirkulationKorrigiert(string festgelegteanzahl, string maximaleanzahl) {
      var ditaText = $"Det specificerede antal apparater i ferskvandsstationen blev reduceret fra {festgelegteanzahl} til {maximaleanzahl} korrigeret.";
      // The detail page reuses ditaText, so both counts also appear in the HTML paragraph.
      var ditaTextDetail = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{ditaText}</p>
    </div>
  </body>
</html>";
      return new DitaText( ditaText, ditaTextDetail, nameof( FestgelegteAnzahlGeraeteZirkulationKorrigiert ) );
    }

    /// <summary>
    /// Four strings fill the text in parameter order: apparat in single quotes, then the design
    /// flow, the pressure loss and the maximum allowed loss, each inserted bare. Each value should
    /// already include its unit, because the template adds none.
    /// </summary>
    public static DitaText FestgelegterApparatHatZuHohenDruckverlust(string apparat, string auslegungsvolumenstrom, string druckverlust, string maximalZulässigerDruckverlust) {
      var ditaText = $"Det eneste tilgængelige produkt fra '{apparat}' ved en volumenstrøm på {auslegungsvolumenstrom} har et tryktab på {druckverlust}som overskrider det maksimalt tilladte tryktab {maximalZulässigerDruckverlust} er overskredet.";
      var ditaTextDetail = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{ditaText}</p>
    </div>
  </body>
</html>";
      return new DitaText( ditaText, ditaTextDetail, nameof( FestgelegterApparatHatZuHohenDruckverlust ) );
    }

    /// <summary>
    /// Arguments fill the text in parameter order. Nennweite is passed without a unit because the
    /// template writes DN before it, so "50" gives DN 50. The speed of the largest pipe and the
    /// flow rate go inside the parentheses, joined by med.
    /// </summary>
    public static DitaText FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGross(string maximale_Fliessgeschwindigkeit, string Nennweite, string Fliessgeschwindigkeit_von_groesstem_Rohr, string Volumenstrom) {
      var ditaText = $"Max. Flowhastighed på {maximale_Fliessgeschwindigkeit} overskrides med tilgængelig nominel diameter DN {Nennweite} overskrides ({Fliessgeschwindigkeit_von_groesstem_Rohr} med {Volumenstrom}).";
      // The paragraph holds a nested verbatim literal whose <ul> markup and line breaks are
      // inserted as they are into the page. The page therefore shows the checklist as a bulleted
      // list after the opening words.
      var ditaTextDetail = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Kontroller venligst     <ul>
  <li>de anvendte rørmaterialer</li>
  <li>bestemmelsen af nominelle diametre i tidligere afsnit</li>
  <li>volumenstrømmene</li>
  <li>rørets ruteføring</li>
</ul>"}</p>
    </div>
  </body>
</html>";
      return new DitaText( ditaText, ditaTextDetail, nameof( FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGross ));
    }

    /// <summary>
    /// Builds the same texts as FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGross, with
    /// auswahlGrund as an extra first argument placed right after the opening words. The detail
    /// checklist is identical. Because the third DitaText argument comes from nameof, it still
    /// tells the two messages apart.
    /// </summary>
    public static DitaText FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGrossTw(string auswahlGrund, string maximale_Fliessgeschwindigkeit, string Nennweite, string Fliessgeschwindigkeit_von_groesstem_Rohr, string Volumenstrom) {
      var ditaText = $"Max. strømningshastighed {auswahlGrund} fra {maximale_Fliessgeschwindigkeit} overskrides med tilgængelig nominel diameter DN {Nennweite} overskrides ({Fliessgeschwindigkeit_von_groesstem_Rohr} med {Volumenstrom}).";
      // The checklist literal is an exact copy of the one in the non-Tw method, so edits to either
      // list must be applied to both.
      var ditaTextDetail = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Kontroller venligst     <ul>
  <li>de anvendte rørmaterialer</li>
  <li>bestemmelsen af nominelle diametre i tidligere afsnit</li>
  <li>volumenstrømmene</li>
  <li>rørets ruteføring</li>
</ul>"}</p>
    </div>
  </body>
</html>";
      return new DitaText( ditaText, ditaTextDetail, nameof( FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGrossTw ));
    }

    /// <summary>
    /// geschwindigkeitAktuell, teilstreckenTyp and geschwindigkeitMin appear in that order, and
    /// only the type is put in quotes. With "0.3 m/s", "Regen" and "0.5 m/s", the text says
    /// Strømningshastigheden 0.3 m/s i sektionen af typen 'Regen' er for lav.
    /// </summary>
    public static DitaText FliessgeschwindigkeitMinUnterschritten(string geschwindigkeitAktuell, string teilstreckenTyp, string geschwindigkeitMin) {
      var ditaText = $"Strømningshastigheden {geschwindigkeitAktuell} i sektionen af typen '{teilstreckenTyp}' er for lav. Den skal være mindst {geschwindigkeitMin} være mindst [DIN 1986-100 | Afsnit 14.1.5.3]";
      // The detail paragraph uses a $ literal with no holes, so it is constant and carries none of
      // the speed values, only a fixed hint.
      var ditaTextDetail = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Kontrollér de flowhastigheder, der er indstillet i indstillingerne, og vælg passende rørrækker, hvis det er nødvendigt."}</p>
    </div>
  </body>
</html>";
      return new DitaText( ditaText, ditaTextDetail, nameof( FliessgeschwindigkeitMinUnterschritten ) );
    }

    /// <summary>
    /// teilstreckenNummer comes first, then the maximum speed taken from the pipe filter, the zeta
    /// threshold placed after &gt;=, and finally the reduced speed. The method only formats these
    /// values and computes nothing itself.
    /// </summary>
    public static DitaText FliessgeschwZuGrossWegenZetawertZuGross(string teilstreckenNummer, string maxFließgeschwindigkeitGemäßRohrFilter, string maxZetaWertFürGroßeFließgeschwindigkeiten, string maxGeschwindigkeitBeiGroßemZetaWert) {
      var ditaText = $"Den maksimale strømningshastighed overholdes ikke for en del af {teilstreckenNummer} ikke overholdt. Den specificerede maksimale strømningshastighed på {maxFließgeschwindigkeitGemäßRohrFilter} på grund af en zeta-værdi >= {maxZetaWertFürGroßeFließgeschwindigkeiten} blev reduceret til {maxGeschwindigkeitBeiGroßemZetaWert} blev reduceret.";
      var ditaTextDetail = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{ditaText}</p>
    </div>
  </body>
</html>";
      return new DitaText( ditaText, ditaTextDetail, nameof( FliessgeschwZuGrossWegenZetawertZuGross ));
    }

    /// <summary>
    /// Constant message. The detail paragraph repeats the short text word for word as its own
    /// literal, so the two must be kept in step by hand.
    /// </summary>
    public static DitaText FliesswegEnthaeltKeinenVerbraucher() {
      var ditaText = $"Flowstien indeholder ikke en forbruger.";
      var ditaTextDetail = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Flowstien indeholder ikke en forbruger."}</p>
    </div>
  </body>
</html>";
      return new DitaText( ditaText, ditaTextDetail, nameof( FliesswegEnthaeltKeinenVerbraucher ) );
    }

    /// <summary>
    /// Anzahl is inserted twice: once in the short text and once through a nested interpolated
    /// string in the page. For "2" both read Flowstien indeholder 2 forbrugere. The method does not
    /// check the count, so "1" or "0" would produce the same sentence.
    /// </summary>
    public static DitaText FliesswegEnthaeltZuVieleVerbraucher( string Anzahl ) {
      var ditaText = $"Flowstien indeholder {Anzahl} forbrugere. Kun én er tilladt.";
      var ditaTextDetail = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Flowstien indeholder {Anzahl} forbrugere. Kun én er tilladt."}</p>
    </div>
  </body>
</html>";
      return new DitaText( ditaText, ditaTextDetail, nameof( FliesswegEnthaeltZuVieleVerbraucher ) );
    }
    /// <summary>
    /// Constant message whose detail paragraph duplicates the short text as a separate literal.
    /// </summary>
    public static DitaText FliesswegFalschInPwccEingebunden() {
      var ditaText = $"Strømningsvejen er ikke korrekt integreret i koldtvandskredsløbet.";
      var ditaTextDetail = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Strømningsvejen er ikke korrekt integreret i koldtvandskredsløbet."}</p>
    </div>
  </body>
</html>";
      return new DitaText( ditaText, ditaTextDetail, nameof( FliesswegFalschInPwccEingebunden ) );
    }

    /// <summary>
    /// Fehlermeldung is appended after a colon, and the nested $"..." in the page rebuilds the
    /// identical sentence. An empty or null Fehlermeldung leaves the text ending with the colon and
    /// a space.
    /// </summary>
    public static DitaText FliesswegNichtDimensionierbar(string Fehlermeldung) {
      var ditaText = $"Strømningsvejen kan ikke dimensioneres: {Fehlermeldung}";
      var ditaTextDetail = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Strømningsvejen kan ikke dimensioneres: {Fehlermeldung}"}</p>
    </div>
  </body>
</html>";
      return new DitaText( ditaText, ditaTextDetail, nameof( FliesswegNichtDimensionierbar ) );
    }

    /// <summary>
    /// Both strings use a $ prefix with no holes, so they are plain constants, and the page
    /// paragraph matches the short text exactly.
    /// </summary>
    public static DitaText FliesswegOhneStartbauteil() {
      var ditaText = $"Flowvej uden startkomponent";
      var ditaTextDetail = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Flowvej uden startkomponent"}</p>
    </div>
  </body>
</html>";
      return new DitaText( ditaText, ditaTextDetail, nameof( FliesswegOhneStartbauteil ) );
    }

    /// <summary>
    /// Constant message. Its detail paragraph repeats the short text as its own literal.
    /// </summary>
    public static DitaText FliesswegVentilHkMitThermostatventil() {
      var ditaText = $"Varmestrømningsvejen med ventilradiator må ikke indeholde en ekstra termostatventil.";
      var ditaTextDetail = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Varmestrømningsvejen med ventilradiator må ikke indeholde en ekstra termostatventil."}</p>
    </div>
  </body>
</html>";
      return new DitaText( ditaText, ditaTextDetail, nameof( FliesswegVentilHkMitThermostatventil ) );
    }

    /// <summary>
    /// This method and the Kleiner variant below build character-for-character identical texts from
    /// Bauteil and Nennweite. Only the nameof identifier passed to DitaText records whether a
    /// larger or a smaller diameter was used. Nennweite follows DN, so it needs no unit.
    /// </summary>
    public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitGroessererNennweiteWeiterGerechnet( string Bauteil, string Nennweite ) {
      var ditaText = $"'{Bauteil}' fås ikke i nominel sektionsbredde. Den er designet i DN {Nennweite} designet.";
      // The nested $"..." repeats the short-text template, so wording changes must be made in both
      // places, and in the sibling methods as well.
      var ditaTextDetail = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"'{Bauteil}' fås ikke i nominel sektionsbredde. Den er designet i DN {Nennweite} designet."}</p>
    </div>
  </body>
</html>";
      return new DitaText( ditaText, ditaTextDetail, nameof( FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitGroessererNennweiteWeiterGerechnet ));
    }

    /// <summary>
    /// Same texts as the Groesser variant above. Callers and consumers can distinguish the two only
    /// through the third DitaText argument.
    /// </summary>
    public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitKleinererNennweiteWeiterGerechnet(string Bauteil, string Nennweite) {
      var ditaText = $"'{Bauteil}' fås ikke i nominel sektionsbredde. Den er designet i DN {Nennweite} designet.";
      var ditaTextDetail = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"'{Bauteil}' fås ikke i nominel sektionsbredde. Den er designet i DN {Nennweite} designet."}</p>
    </div>
  </body>
</html>";
      return new DitaText( ditaText, ditaTextDetail, nameof( FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitKleinererNennweiteWeiterGerechnet ));
    }

    /// <summary>
    /// This method and the Kleiner neutral variant below produce identical texts. The wording
    /// differs from the non-neutral pair in mentioning a product-neutral design, while Nennweite
    /// again follows DN.
    /// </summary>
    public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInGroessererNennweiteWeiterGerechnet( string Bauteil, string Nennweite ) {
      var ditaText = $"'{Bauteil}' fås ikke i nominel bredde for delprofiler. Den er designet produktneutralt i DN {Nennweite} produktneutral.";
      var ditaTextDetail = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"'{Bauteil}' fås ikke i nominel bredde for delprofiler. Den er designet produktneutralt i DN {Nennweite} produktneutral."}</p>
    </div>
  </body>
</html>";
      return new DitaText( ditaText, ditaTextDetail, nameof( FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInGroessererNennweiteWeiterGerechnet ));
    }

    /// <summary>
    /// Identical output to the Groesser neutral variant. Only the nameof identifier differs.
    /// </summary>
    public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInKleinererNennweiteWeiterGerechnet(string Bauteil, string Nennweite) {
      var ditaText = $"'{Bauteil}' fås ikke i nominel bredde for delprofiler. Den er designet produktneutralt i DN {Nennweite} produktneutral.";
      var ditaTextDetail = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"'{Bauteil}' fås ikke i nominel bredde for delprofiler. Den er designet produktneutralt i DN {Nennweite} produktneutral."}</p>
    </div>
  </body>
</html>";
      return new DitaText( ditaText, ditaTextDetail, nameof( FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInKleinererNennweiteWeiterGerechnet ));
    }

    /// <summary>
    /// Takes only Bauteil, inserted in single quotes, and no diameter. The short text and the
    /// nested copy in the page carry the same sentence.
    /// </summary>
    public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktWeiterGerechnet( string Bauteil ) {
      var ditaText = $"For komponenten '{Bauteil}' blev det valgte produkt ikke fundet. Beregningen blev fortsat med det tilsvarende neutrale produkt.";
      var ditaTextDetail = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"For komponenten '{Bauteil}' blev det valgte produkt ikke fundet. Beregningen blev fortsat med det tilsvarende neutrale produkt."}</p>
    </div>
  </body>
</html>";
      return new DitaText( ditaText, ditaTextDetail, nameof( FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktWeiterGerechnet ));
    }

    /// <summary>
    /// Nennweite follows DN. The text states that the calculation continues with a zeta value of 0,
    /// but this method only builds the message and sets no value. With Bauteil "Bogen" and
    /// Nennweite "25" the text reads For komponenten 'Bogen' i DN 25 ....
    /// </summary>
    public static DitaText FuerDasBauteilIstKeinZetawertHinterlegt(string Bauteil, string Nennweite) {
      var ditaText = $"For komponenten '{Bauteil}' i DN {Nennweite} er der ikke gemt nogen zeta-værdi. Beregningen fortsættes med en zeta-værdi på 0.";
      var ditaTextDetail = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"For komponenten '{Bauteil}' i DN {Nennweite} er der ikke gemt nogen zeta-værdi. Beregningen fortsættes med en zeta-værdi på 0."}</p>
    </div>
  </body>
</html>";
      return new DitaText( ditaText, ditaTextDetail, nameof( FuerDasBauteilIstKeinZetawertHinterlegt ));
    }

    /// <summary>
    /// Aussendurchmesser is inserted bare, so the caller must include any unit. For "28 mm" the
    /// text reads ... rørdiameter på 28 mm er der ingen isolering.
    /// </summary>
    public static DitaText FuerDiesenRohraussendurchmesserGibtEsKeineDaemmung(string Aussendurchmesser) {
      var ditaText = $"For den ydre rørdiameter på {Aussendurchmesser} er der ingen isolering.";
      var ditaTextDetail = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"For den ydre rørdiameter på {Aussendurchmesser} er der ingen isolering."}</p>
    </div>
  </body>
</html>";
      return new DitaText( ditaText, ditaTextDetail, nameof( FuerDiesenRohraussendurchmesserGibtEsKeineDaemmung ));
    }

    /// <summary>
    /// Constant message that names no fitting. The detail paragraph is a copy of the short text.
    /// </summary>
    public static DitaText FuerMindestensEineArmaturKonnteKeinProduktErmitteltWerden() {
      var ditaText = $"Intet produkt kunne identificeres for mindst én fitting.";
      var ditaTextDetail = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Intet produkt kunne identificeres for mindst én fitting."}</p>
    </div>
  </body>
</html>";
      // As in every method here, the third argument is the method's own name, obtained at compile
      // time through nameof.
      return new DitaText( ditaText, ditaTextDetail, nameof( FuerMindestensEineArmaturKonnteKeinProduktErmitteltWerden ));
    }
  }
}
