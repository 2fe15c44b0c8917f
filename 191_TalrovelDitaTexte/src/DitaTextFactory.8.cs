/*
 * Builds the Norwegian user messages for problems found while designing piping. These cover
 * missing components or valves, failed product or label loading, flow paths with the wrong number
 * of consumers, flow velocities out of range and fallback product choices. Every method is a
 * static factory with no shared fields: it takes already formatted strings and places them into a
 * one-line summary and into an HTML page with a fixed head. It then returns a new DitaText
 * together with its own method name taken through nameof. The methods need no call order. Number
 * and unit formatting is left to the caller, because every parameter is a string.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{

  public static partial class DitaTextFactory
  {
    /// <summary>
    /// Reports a block for which no component is stored, naming the block with its layer and
    /// handle; the same sentence fills both the summary and the HTML paragraph. With Block "V1",
    /// Layer "0" and Handle "2A" the summary reads: For "V1 blokken (lag: '0' / håndtak: '2A') er
    /// ingen komponent lagret. A null argument is interpolated as an empty string, so the quotes
    /// stay but the value between them is blank.
    /// </summary>
    public static DitaText FehlendesBauteilFuerBlock(string Block, string Layer, string Handle)
    {
      // DitaText receives three arguments in the same order in every method here: the plain
      // summary, the full HTML document, and the method name as a string. In the verbatim
      // interpolated HTML, doubled quotes become single quotes and {{ }} become the literal CSS
      // braces; a single brace would open an interpolation hole instead.
      return new DitaText(
          $"For \"{Block} blokken (lag: '{Layer}' / håndtak: '{Handle}') er ingen komponent lagret",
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
        <p class=""p"">{$"For \"{Block} blokken (lag: '{Layer}' / håndtak: '{Handle}') er ingen komponent lagret"}</p>
    </div>
  </body>
</html>",
          nameof(FehlendesBauteilFuerBlock));
    }

    /// <summary>
    /// Takes no input and returns fixed text. The summary says the partner symbol for the balancing
    /// valve is missing, while the HTML paragraph asks the user to place a section-separating
    /// shut-off valve next to that valve, so the two texts carry different sentences.
    /// </summary>
    public static DitaText FehlendesPartnersymbolRegulierventil()
    {
      // The inner $"..." holes here contain no placeholders, so they only wrap a constant; the
      // dollar sign on the summary has no effect either.
      return new DitaText(
         $"Partnersymbolet mangler for innreguleringsventilen.",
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
        <p class=""p"">{$"Vennligst sett inn en seksjonsseparerende avstengningsventil ved siden av innreguleringsventilen."}</p>
    </div>
  </body>
</html>",
         nameof(FehlendesPartnersymbolRegulierventil));
    }

    /// <summary>
    /// Fixed message that a regulating valve is missing; the HTML gives the rule behind it, that
    /// every circulation circuit needs at least one thermal or static regulating valve.
    /// </summary>
    public static DitaText FehlendesRegulierventil()
    {
      // Both texts are constants, so every call yields equal content in a new DitaText instance.
      return new DitaText(
        $"Det mangler en reguleringsventil.",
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
        <p class=""p"">{$"Hver sirkulasjonskrets krever minst én termisk eller statisk reguleringsventil."}</p>
    </div>
  </body>
</html>",
        nameof(FehlendesRegulierventil));
    }

    /// <summary>
    /// Reports missing content for a number of components. bauteilAnzahl is text, so a caller
    /// holding an int formats it first; "3" gives "Innholdet mangler for 3 komponent(er).".
    /// </summary>
    public static DitaText FehlendeVolumenAngabe(string bauteilAnzahl)
    {
      // Only the summary carries the count; the HTML paragraph is a fixed explanation that the
      // content specification is needed to size the membrane expansion tank.
      return new DitaText(
        $"Innholdet mangler for {bauteilAnzahl} komponent(er).",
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
        <p class=""p"">{$"Spesifikasjonen av innholdet er nødvendig for korrekt design av membranekspansjonstanken."}</p>
    </div>
  </body>
</html>",
        nameof(FehlendeVolumenAngabe));
    }

    /// <summary>
    /// Wraps an error message from loading the component and section labelling features.
    /// Fehlermeldung is inserted unchanged at the end of both texts, so with null the text ends
    /// right after the colon and space.
    /// </summary>
    public static DitaText FehlerBeimLadenDerBauteilBeschriftungsmerkmale(string Fehlermeldung)
    {
      // The blank line before the nameof argument is only whitespace inside the argument list and
      // changes nothing.
      return new DitaText(
        $"Feil ved innlasting av komponent- og seksjonsmerkingsfunksjonene: {Fehlermeldung}",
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
        <p class=""p"">{$"Feil ved innlasting av komponent- og seksjonsmerkingsfunksjoner: {Fehlermeldung}"}</p>
    </div>
  </body>
</html>",

        nameof(FehlerBeimLadenDerBauteilBeschriftungsmerkmale));
    }

    /// <summary>
    /// Reports a failure to initialise product data for a component, giving the component name, the
    /// value of DatanormLink as product identifier, and the details. For Bauteil "Ventil",
    /// DatanormLink "123" and Fehlerbeschreibung "timeout", the summary ends with
    /// Produktidentifikator: '123'. Detaljer: timeout.
    /// </summary>
    public static DitaText FehlerBeimLadenDerProduktDatenVonBauteil(string Bauteil, string DatanormLink, string Fehlerbeschreibung)
    {
      // The closing period belongs to the template, so it follows Fehlerbeschreibung whatever that
      // string ends with.
      return new DitaText(
        $"Feil ved initialisering av produktdataene til komponenten '{Bauteil}'. Produktidentifikator: '{DatanormLink}'. Detaljer: {Fehlerbeschreibung}.",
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
        <p class=""p"">{$"Feil ved initialisering av produktdataene til komponenten '{Bauteil}'. Produktidentifikator: '{DatanormLink}'. Detaljer: {Fehlerbeschreibung}."}</p>
    </div>
  </body>
</html>",
        nameof(FehlerBeimLadenDerProduktDatenVonBauteil));
    }

    /// <summary>
    /// Fixed message for a wrongly connected section; the HTML only asks the user to check the
    /// drawing and carries no section number or location.
    /// </summary>
    public static DitaText FehlerhaftAngeschlosseneTeilstrecke()
    {
      return new DitaText(
        $"Feil tilkoblet seksjon.",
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
        <p class=""p"">{$"Vennligst sjekk tegningen."}</p>
    </div>
  </body>
</html>",
        nameof(FehlerhaftAngeschlosseneTeilstrecke));
    }

    /// <summary>
    /// Reports that the set number of devices in the fresh-water station was corrected from
    /// festgelegteanzahl to maximaleanzahl. With "6" and "4" the text reads ...korrigert fra 6 til
    /// 4. The factory only words the change and compares nothing.
    /// </summary>
    public static DitaText FestgelegteAnzahlGeraeteZirkulationKorrigiert(string festgelegteanzahl, string maximaleanzahl)
    {
      return new DitaText(
        $"Det angitte antallet enheter i ferskvannsstasjonen har blitt korrigert fra {festgelegteanzahl} til {maximaleanzahl}.",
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
        <p class=""p"">{$"Det angitte antallet enheter i ferskvannsstasjonen har blitt korrigert fra {festgelegteanzahl} til {maximaleanzahl}."}</p>
    </div>
  </body>
</html>",
        nameof(FestgelegteAnzahlGeraeteZirkulationKorrigiert));
    }

    /// <summary>
    /// Reports that the only available product of an apparatus has a pressure loss above the
    /// allowed maximum at the design flow. The four strings go into the sentence in parameter
    /// order: apparat in quotes, then druckverlust, auslegungsvolumenstrom and
    /// maximalZulässigerDruckverlust. Any units must therefore already be part of each string.
    /// </summary>
    public static DitaText FestgelegterApparatHatZuHohenDruckverlust(string apparat,
    string druckverlust, string auslegungsvolumenstrom, string maximalZulässigerDruckverlust)
    {
      // The escaped \" inside the regular interpolated strings produce the quotes around the
      // apparatus name in both texts.
      return new DitaText(
        $"Det eneste tilgjengelige produktet fra \"{apparat}\" har et trykktap på {druckverlust} ved en volumstrøm på {auslegungsvolumenstrom}, noe som overskrider det maksimalt tillatte trykktapet {maximalZulässigerDruckverlust}.",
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
        <p class=""p"">{$"Det eneste tilgjengelige produktet fra \"{apparat}\" har et trykktap på {druckverlust} ved en volumstrøm på {auslegungsvolumenstrom}, noe som overskrider det maksimalt tillatte trykktapet {maximalZulässigerDruckverlust}."}</p>
    </div>
  </body>
</html>",
        nameof(FestgelegterApparatHatZuHohenDruckverlust));
    }

    /// <summary>
    /// Reports that even the largest available nominal diameter gives a flow velocity above the
    /// maximum. For a maximum of "2,0 m/s", Nennweite "50", velocity "2,4 m/s" and flow "5 m³/h",
    /// the summary ends with DN 50 (2,4 m/s med 5 m³/h).
    /// </summary>
    public static DitaText FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGross(string maximale_Fliessgeschwindigkeit,
      string Nennweite, string Fliessgeschwindigkeit_von_groesstem_Rohr, string Volumenstrom)
    {
      // The HTML paragraph is a fixed checklist of pipe materials, earlier diameter choices, flow
      // rates and routing. Its \r\n escapes become real line breaks because the inner string is a
      // regular, not verbatim, interpolated string.
      return new DitaText(
        $"Maks. Maks. strømningshastighet på {maximale_Fliessgeschwindigkeit} overskrides med tilgjengelig nominell diameter DN {Nennweite} ({Fliessgeschwindigkeit_von_groesstem_Rohr} med {Volumenstrom}).",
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
        <p class=""p"">{$"Vennligst sjekk     <ul>\r\n  <li>rørmaterialene som brukes</li>\r\n  <li>fastsettelsen av nominelle diametre i tidligere avsnitt</li>\r\n  <li>volumstrømmene</li>\r\n  <li>rørføringen</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>",
        nameof(FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGross));
    }

    /// <summary>
    /// Builds the same message as the method above, with one extra leading parameter: auswahlGrund
    /// is inserted right after "Strømningshastighet". The other four parameters keep their order
    /// and their place in the sentence.
    /// </summary>
    public static DitaText FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGrossTw(string auswahlGrund, string maximale_Fliessgeschwindigkeit,
      string Nennweite, string Fliessgeschwindigkeit_von_groesstem_Rohr, string Volumenstrom)
    {
      // The HTML checklist is a separate copy of the one in
      // FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGross, so editing one leaves the other
      // unchanged.
      return new DitaText(
        $"Maks. Strømningshastighet {auswahlGrund} på {maximale_Fliessgeschwindigkeit} overskrides med tilgjengelig nominell diameter DN {Nennweite} ({Fliessgeschwindigkeit_von_groesstem_Rohr} med {Volumenstrom}).",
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
        <p class=""p"">{$"Vennligst sjekk     <ul>\r\n  <li>rørmaterialene som brukes</li>\r\n  <li>fastsettelsen av nominelle diametre i tidligere avsnitt</li>\r\n  <li>volumstrømmene</li>\r\n  <li>rørføringen</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>",
        nameof(FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGrossTw));
    }

    /// <summary>
    /// Reports a flow velocity below the minimum for a section type, giving the actual velocity,
    /// the section type in quotes and the minimum. The summary ends with a fixed bracketed
    /// reference to a standard. The HTML asks the user to check the velocities set in the options
    /// and choose suitable pipe series.
    /// </summary>
    public static DitaText FliessgeschwindigkeitMinUnterschritten(string geschwindigkeitAktuell, string teilstreckenTyp, string geschwindigkeitMin)
    {
      // Nothing here compares geschwindigkeitAktuell with geschwindigkeitMin; the caller decides
      // that the limit was undercut and only passes the formatted values.
      return new DitaText(
        $"Strømningshastigheten {geschwindigkeitAktuell} i seksjonen av typen '{teilstreckenTyp}' er for lav. Den må være minst {geschwindigkeitMin}. [DIN 1986-100 | avsnitt 14.1.5.3]",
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
        <p class=""p"">{$"Kontroller strømningshastighetene som er angitt i alternativene, og velg passende rørrader om nødvendig."}</p>
    </div>
  </body>
</html>",
        nameof(FliessgeschwindigkeitMinUnterschritten));
    }

    /// <summary>
    /// Reports that the maximum flow velocity is not met for a section, because the configured
    /// maximum was lowered once a zeta value reached a threshold. With section "12", filter value
    /// "F1", reduced velocity "1,0 m/s" and threshold "5", the text reads ...for F1 ble redusert
    /// til 1,0 m/s på grunn av en zetaverdi &gt;= 5.
    /// </summary>
    public static DitaText FliessgeschwZuGrossWegenZetawertZuGross(string teilstreckenNummer, string maxFließgeschwindigkeitGemäßRohrFilter, string maxGeschwindigkeitBeiGroßemZetaWert, string maxZetaWertFürGroßeFließgeschwindigkeiten)
    {
      // The >= sign is written literally in both texts, and the same full sentence is used for
      // summary and HTML paragraph.
      return new DitaText(
        $"Maksimal strømningshastighet er ikke overholdt for seksjon {teilstreckenNummer}. Den angitte maksimale strømningshastigheten for {maxFließgeschwindigkeitGemäßRohrFilter} ble redusert til {maxGeschwindigkeitBeiGroßemZetaWert} på grunn av en zetaverdi >= {maxZetaWertFürGroßeFließgeschwindigkeiten}.",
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
        <p class=""p"">{$"Maksimal strømningshastighet er ikke overholdt for seksjon {teilstreckenNummer}. Den angitte maksimale strømningshastigheten for {maxFließgeschwindigkeitGemäßRohrFilter} ble redusert til {maxGeschwindigkeitBeiGroßemZetaWert} på grunn av en zetaverdi >= {maxZetaWertFürGroßeFließgeschwindigkeiten}."}</p>
    </div>
  </body>
</html>",
        nameof(FliessgeschwZuGrossWegenZetawertZuGross));
    }

    /// <summary>
    /// Fixed message for a flow path with no consumers; summary and HTML carry the same sentence.
    /// </summary>
    public static DitaText FliesswegEnthaeltKeinenVerbraucher()
    {
      return new DitaText(
        $"Strømningsveien inneholder ingen forbrukere.",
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
        <p class=""p"">{$"Strømningsveien inneholder ingen forbrukere."}</p>
    </div>
  </body>
</html>",
        nameof(FliesswegEnthaeltKeinenVerbraucher));
    }

    /// <summary>
    /// Reports a flow path with too many consumers, with Anzahl passed as text; "3" gives
    /// "Strømningsbanen inneholder 3 forbrukere. Bare én er tillatt." in both texts.
    /// </summary>
    public static DitaText FliesswegEnthaeltZuVieleVerbraucher(string Anzahl)
    {
      return new DitaText(
        $"Strømningsbanen inneholder {Anzahl} forbrukere. Bare én er tillatt.",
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
        <p class=""p"">{$"Strømningsbanen inneholder {Anzahl} forbrukere. Bare én er tillatt."}</p>
    </div>
  </body>
</html>",
        nameof(FliesswegEnthaeltZuVieleVerbraucher));
    }

    /// <summary>
    /// Fixed message that the flow path is not correctly integrated into the cold-water circuit;
    /// with no parameters it cannot name the path.
    /// </summary>
    public static DitaText FliesswegFalschInPwccEingebunden()
    {
      return new DitaText(
        $"Strømningsveien er ikke korrekt integrert i kaldtvannskretsen.",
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
        <p class=""p"">{$"Strømningsveien er ikke korrekt integrert i kaldtvannskretsen."}</p>
    </div>
  </body>
</html>",
        nameof(FliesswegFalschInPwccEingebunden));
    }

    /// <summary>
    /// Wraps a reason why a flow path cannot be sized; Fehlermeldung follows the colon unchanged in
    /// both texts.
    /// </summary>
    public static DitaText FliesswegNichtDimensionierbar(string Fehlermeldung)
    {
      return new DitaText(
        $"Strømningsbane ikke dimensjonerbar: {Fehlermeldung}",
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
        <p class=""p"">{$"Strømningsbane ikke dimensjonerbar: {Fehlermeldung}"}</p>
    </div>
  </body>
</html>",
        nameof(FliesswegNichtDimensionierbar));
    }

    /// <summary>
    /// Fixed message for a flow path without a start component; neither text ends with a period.
    /// </summary>
    public static DitaText FliesswegOhneStartbauteil()
    {
      return new DitaText(
        $"Strømningsbane uten startkomponent",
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
        <p class=""p"">{$"Strømningsbane uten startkomponent"}</p>
    </div>
  </body>
</html>",
        nameof(FliesswegOhneStartbauteil));
    }

    /// <summary>
    /// Fixed message that a heating flow path with a valve radiator must not also contain a
    /// thermostatic valve.
    /// </summary>
    public static DitaText FliesswegVentilHkMitThermostatventil()
    {
      return new DitaText(
        $"Varmestrømningsveien med ventilradiator må ikke inneholde en ekstra termostatventil.",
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
        <p class=""p"">{$"Varmestrømningsveien med ventilradiator må ikke inneholde en ekstra termostatventil."}</p>
    </div>
  </body>
</html>",
        nameof(FliesswegVentilHkMitThermostatventil));
    }

    /// <summary>
    /// Reports that the chosen product for a component is not available in the section's nominal
    /// width and that the design used DN Nennweite instead. For Bauteil "Filter" and Nennweite
    /// "32", the text ends with designet i DN 32.
    /// </summary>
    public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitGroessererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
    {
      return new DitaText(
        $"'{Bauteil}' er ikke tilgjengelig i nominell seksjonsbredde. Den er designet i DN {Nennweite}.",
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
        <p class=""p"">{$"'{Bauteil}' er ikke tilgjengelig i nominell seksjonsbredde. Den er designet i DN {Nennweite}."}</p>
    </div>
  </body>
</html>",
        nameof(FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitGroessererNennweiteWeiterGerechnet));
    }

    /// <summary>
    /// Produces the same texts as the method above for equal arguments; only the nameof argument
    /// differs, so the two cases are told apart by that name alone.
    /// </summary>
    public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitKleinererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
    {
      return new DitaText(
        $"'{Bauteil}' er ikke tilgjengelig i nominell seksjonsbredde. Den er designet i DN {Nennweite}.",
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
        <p class=""p"">{$"'{Bauteil}' er ikke tilgjengelig i nominell seksjonsbredde. Den er designet i DN {Nennweite}."}</p>
    </div>
  </body>
</html>",
        nameof(FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitKleinererNennweiteWeiterGerechnet));
    }

    /// <summary>
    /// Product-neutral counterpart of the width messages above: the text says the component was
    /// designed product-neutral in DN Nennweite.
    /// </summary>
    public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInGroessererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
    {
      return new DitaText(
        $"'{Bauteil}' er ikke tilgjengelig i nominell snittbredde. Den er utformet produktnøytralt i DN {Nennweite}.",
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
        <p class=""p"">{$"'{Bauteil}' er ikke tilgjengelig i nominell snittbredde. Den er utformet produktnøytralt i DN {Nennweite}."}</p>
    </div>
  </body>
</html>",
        nameof(FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInGroessererNennweiteWeiterGerechnet));
    }

    /// <summary>
    /// Returns the same texts as the method above for equal arguments; again only the nameof
    /// argument separates the two cases.
    /// </summary>
    public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInKleinererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
    {
      return new DitaText(
        $"'{Bauteil}' er ikke tilgjengelig i nominell snittbredde. Den er utformet produktnøytralt i DN {Nennweite}.",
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
        <p class=""p"">{$"'{Bauteil}' er ikke tilgjengelig i nominell snittbredde. Den er utformet produktnøytralt i DN {Nennweite}."}</p>
    </div>
  </body>
</html>",
        nameof(FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInKleinererNennweiteWeiterGerechnet));
    }

    /// <summary>
    /// Reports that the selected product was not found for a component and the calculation went on
    /// with the matching neutral product; unlike the four variants above it takes no diameter.
    /// </summary>
    public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktWeiterGerechnet(string Bauteil)
    {
      return new DitaText(
        $"Det valgte produktet ble ikke funnet for komponenten '{Bauteil}'. Beregningen ble fortsatt med det tilsvarende nøytrale produktet.",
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
        <p class=""p"">{$"Det valgte produktet ble ikke funnet for komponenten '{Bauteil}'. Beregningen ble fortsatt med det tilsvarende nøytrale produktet."}</p>
    </div>
  </body>
</html>",
        nameof(FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktWeiterGerechnet));
    }

    /// <summary>
    /// Reports a missing zeta value for a component at a nominal width and says the calculation
    /// goes on with a zeta value of 0. That 0 is literal text, so this factory sets no value
    /// itself.
    /// </summary>
    public static DitaText FuerDasBauteilIstKeinZetawertHinterlegt(string Bauteil, string Nennweite)
    {
      return new DitaText(
        $"Det er ikke lagret noen zetaverdi for komponenten '{Bauteil}' i DN {Nennweite}. Beregningen fortsetter med en zetaverdi på 0.",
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
        <p class=""p"">{$"Det er ikke lagret noen zetaverdi for komponenten '{Bauteil}' i DN {Nennweite}. Beregningen fortsetter med en zetaverdi på 0."}</p>
    </div>
  </body>
</html>",
        nameof(FuerDasBauteilIstKeinZetawertHinterlegt));
    }

    /// <summary>
    /// Reports that no insulation exists for an outer pipe diameter; Aussendurchmesser is inserted
    /// as given, so any unit has to be part of the string.
    /// </summary>
    public static DitaText FuerDiesenRohraussendurchmesserGibtEsKeineDaemmung(string Aussendurchmesser)
    {
      return new DitaText(
        $"Det finnes ingen isolasjon for den ytre rørdiameteren til {Aussendurchmesser}.",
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
        <p class=""p"">{$"Det finnes ingen isolasjon for den ytre rørdiameteren til {Aussendurchmesser}."}</p>
    </div>
  </body>
</html>",
        nameof(FuerDiesenRohraussendurchmesserGibtEsKeineDaemmung));
    }

    /// <summary>
    /// Fixed message that no product could be determined for at least one fitting; it names neither
    /// the fitting nor how many failed.
    /// </summary>
    public static DitaText FuerMindestensEineArmaturKonnteKeinProduktErmitteltWerden()
    {
      // Like every method here, it builds a new DitaText on each call and passes its own name
      // through nameof, so renaming the method changes that third argument too.
      return new DitaText(
        $"Ingen produkter kunne bestemmes for minst én armatur.",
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
        <p class=""p"">{$"Ingen produkter kunne bestemmes for minst én armatur."}</p>
    </div>
  </body>
</html>",
        nameof(FuerMindestensEineArmaturKonnteKeinProduktErmitteltWerden));
    }
  }
}
