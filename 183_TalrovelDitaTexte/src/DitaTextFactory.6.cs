/*
 * Builds Dutch user messages as DitaText objects. Each public static method takes the variable
 * parts of its message as preformatted strings and composes a one-line title. It then wraps a
 * paragraph in a fixed HTML page and passes title, page and a key string to the DitaText
 * constructor. The page skeleton is the same in every method: a UTF-8 meta tag, a link to
 * commonltr.css, an inline Segoe UI 10pt body style and a taskbody div. Only the paragraph content
 * differs. No state is shared and the methods do not call each other, and the key passed last is
 * in each case the method's own name.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports a block for which no component is stored, identified by block name, layer and
        /// handle. The three strings are put in single quotes in the title, and the same title is
        /// reused as the HTML paragraph, so title and body always match. A null argument
        /// interpolates as an empty string, giving '' in the text rather than an exception.
        /// </summary>
        public static DitaText FehlendesBauteilFuerBlock(string Block, string Layer, string Handle)
        {
            // Example: Block "V1", Layer "0" and Handle "2A" give "Voor het 'V1' blok (laag: '0' /
            // handvat: '2A') wordt geen component opgeslagen."
            var title = $"Voor het '{Block}' blok (laag: '{Layer}' / handvat: '{Handle}') wordt geen component opgeslagen.";
            // This is a verbatim interpolated string: doubled quotes become single quotes in the
            // output, and the doubled braces in the style rule become literal CSS braces. A single
            // brace there would be read as an interpolation hole and fail to compile. The page
            // starts with a line break because the literal opens directly after $@".
            var html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{title}</p>
    </div>
  </body>
</html>";
            // The locals are passed as title first and html second; both are strings, so swapping
            // them would still compile but would put the whole page in the title slot.
            return new DitaText(title, html, "FehlendesBauteilFuerBlock");
        }
        /// <summary>
        /// Takes no parameters, so title and body are fixed texts. The title says the partner
        /// symbol is missing for the balancing valve, and the body advises adding a
        /// section-isolating valve next to it, so title and body differ here.
        /// </summary>
        public static DitaText FehlendesPartnersymbolRegulierventil()
        {
            var title = "Het partnersymbool ontbreekt voor de balanceerklep.";
            // The paragraph's interpolation hole holds only a constant string literal, so it
            // inserts that text unchanged, exactly as if it were written straight into the HTML.
            var html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Voeg een sectie-scheidende afsluiter toe naast de balanceerklep."}</p>
    </div>
  </body>
</html>";
            return new DitaText(title, html, "FehlendesPartnersymbolRegulierventil");
        }
        /// <summary>
        /// Fixed message that a regulating valve is missing. The body states the rule behind it:
        /// each circulation pipe needs at least one thermal or static regulating valve.
        /// </summary>
        public static DitaText FehlendesRegulierventil()
        {
            var title = "Een inregelafsluiter ontbreekt.";
            var html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Voor elke circulatieleiding is ten minste één thermische of statische inregelafsluiter nodig."}</p>
    </div>
  </body>
</html>";
            return new DitaText(title, html, "FehlendesRegulierventil");
        }


        /// <summary>
        /// The bauteilAnzahl string goes after "component(en)" in the title only. The body is a
        /// fixed explanation that the volume is needed to size the membrane expansion vessel. For
        /// example, "3" gives "De inhoud ontbreekt voor component(en) 3."
        /// </summary>
        public static DitaText FehlendeVolumenAngabe(string bauteilAnzahl)
        {
            var title = $"De inhoud ontbreekt voor component(en) {bauteilAnzahl}.";
            // The inner $ literal has no holes, so it yields its text unchanged.
            var html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"De specificatie van de inhoud is vereist voor het juiste ontwerp van het membraanexpansievat."}</p>
    </div>
  </body>
</html>";
            return new DitaText(title, html, "FehlendeVolumenAngabe");
        }

        /// <summary>
        /// Wraps an error text from loading the component and section labelling features.
        /// Fehlermeldung appears in both title and body, but the Dutch wording before the colon
        /// differs slightly between them, so the title is not reused as the body here.
        /// </summary>
        public static DitaText FehlerBeimLadenDerBauteilBeschriftungsmerkmale(string Fehlermeldung)
        {
            // Fehlermeldung is appended as given after the colon, with no trimming, shortening or
            // escaping, so a multi-line message keeps its line breaks in the title.
            var title = $"Fout bij het laden van de functies voor het labelen van componenten en secties: {Fehlermeldung}";
            var html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">Fout bij het laden van de component- en sectie-etiketteringskenmerken: {Fehlermeldung}</p>
    </div>
  </body>
</html>";
            return new DitaText(title, html, "FehlerBeimLadenDerBauteilBeschriftungsmerkmale");
        }


        /// <summary>
        /// Reports a failure to initialise the product data of a component. Bauteil and
        /// DatanormLink go in single quotes, Fehlerbeschreibung follows "Details:", and a period is
        /// appended. The full title is reused as the body paragraph.
        /// </summary>
        public static DitaText FehlerBeimLadenDerProduktDatenVonBauteil(string Bauteil, string DatanormLink, string Fehlerbeschreibung)
        {
            // Example: Bauteil "Pomp", DatanormLink "X1" and Fehlerbeschreibung "niet gevonden"
            // give "...component 'Pomp'. Productidentificatie: 'X1'. Details: niet gevonden." A
            // description that already ends in a period therefore produces two periods.
            var title = $"Fout bij het initialiseren van de productgegevens van component '{Bauteil}'. Productidentificatie: '{DatanormLink}'. Details: {Fehlerbeschreibung}.";
            var html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{title}</p>
    </div>
  </body>
</html>";
            return new DitaText(title, html, "FehlerBeimLadenDerProduktDatenVonBauteil");
        }
        /// <summary>
        /// Fixed message for an incorrectly connected section; the body only asks the user to check
        /// the drawing.
        /// </summary>
        public static DitaText FehlerhaftAngeschlosseneTeilstrecke()
        {
            var title = "Verkeerd aangesloten sectie.";
            var html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Controleer de tekening."}</p>
    </div>
  </body>
</html>";
            return new DitaText(title, html, "FehlerhaftAngeschlosseneTeilstrecke");
        }

        /// <summary>
        /// Reports that the number of devices at the fresh-water station was corrected from the set
        /// value to the maximum. Both strings are inserted as given, so "6" and "4" give
        /// "gecorrigeerd van 6 naar 4". The method does not compare them, so the sentence has the
        /// same shape whatever values are passed.
        /// </summary>
        public static DitaText FestgelegteAnzahlGeraeteZirkulationKorrigiert(string festgelegteanzahl,string maximaleanzahl)
        {
            // The DitaText is built inline rather than from title and html locals, with the same
            // result shape. The sentence is written twice, once as the title and once inside the
            // paragraph, so any wording change must be made in both places.
            DitaText ditaText = new DitaText(
                $"Het opgegeven aantal apparaten in het verswaterstation is gecorrigeerd van {festgelegteanzahl} naar {maximaleanzahl}.",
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
        <p class=""p"">{$"Het opgegeven aantal apparaten in het verswaterstation is gecorrigeerd van {festgelegteanzahl} naar {maximaleanzahl}."}</p>
    </div>
  </body>
</html>",
                "FestgelegteAnzahlGeraeteZirkulationKorrigiert");
            return ditaText;
        }

        /// <summary>
        /// Reports that the only available product of a device has a pressure loss at the design
        /// flow above the permitted maximum. All four values arrive as strings, so units and number
        /// formatting come from the caller; the method compares nothing and only places them in the
        /// sentence.
        /// </summary>
        public static DitaText FestgelegterApparatHatZuHohenDruckverlust(string apparat,
                                                                            string druckverlust,
                                                                            string auslegungsvolumenstrom,
                                                                            string maximalZulässigerDruckverlust)
        {
            // Title and paragraph hold the same sentence written out twice rather than shared
            // through a variable, so edit both together to keep them identical.
            DitaText ditaText = new DitaText(
                $"Het enige beschikbare product van '{apparat}' heeft een drukverlies van {druckverlust} bij een flow van {auslegungsvolumenstrom}, wat hoger is dan het maximaal toegestane drukverlies {maximalZulässigerDruckverlust}.",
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
        <p class=""p"">{$"Het enige beschikbare product van '{apparat}' heeft een drukverlies van {druckverlust} bij een flow van {auslegungsvolumenstrom}, wat hoger is dan het maximaal toegestane drukverlies {maximalZulässigerDruckverlust}."}</p>
    </div>
  </body>
</html>",
                "FestgelegterApparatHatZuHohenDruckverlust");
            return ditaText;
        }

        /// <summary>
        /// Reports that even the available nominal diameters exceed the maximum flow speed.
        /// Nennweite follows a literal "DN ", so callers pass the bare size: "50" gives "DN 50".
        /// The speed of the largest pipe and the volume flow follow in parentheses, joined by
        /// "met". The body is a fixed checklist.
        /// </summary>
        public static DitaText FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGross(string maximale_Fliessgeschwindigkeit, string Nennweite, string Fliessgeschwindigkeit_von_groesstem_Rohr, string Volumenstrom)
        {
            // The paragraph embeds a verbatim literal with an HTML list of four things to check:
            // pipe materials, how nominal diameters were set in earlier chapters, flows and pipe
            // routing. Its line breaks and leading spaces are copied into the page as written.
            DitaText ditaText = new DitaText(
                $"Max. Max. stroomsnelheid van {maximale_Fliessgeschwindigkeit} wordt overschreden met beschikbare nominale diameter DN {Nennweite} ({Fliessgeschwindigkeit_von_groesstem_Rohr} met {Volumenstrom}).",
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
        <p class=""p"">{$@"Controleer     <ul>
  <li>de gebruikte buismaterialen</li>
  <li>de bepaling van de nominale diameters in voorgaande hoofdstukken</li>
  <li>de flows</li>
  <li>het leidingtracé</li>
</ul>"}</p>
    </div>
  </body>
</html>",
                "FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGross");
            return ditaText;
        }
        /// <summary>
        /// Gives the same message and checklist as
        /// FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGross, plus an extra first parameter,
        /// auswahlGrund, placed right after "Stroomsnelheid" in the title. The other four
        /// parameters keep their order and places, and auswahlGrund does not appear in the body.
        /// </summary>
        public static DitaText FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGrossTw(string auswahlGrund, string maximale_Fliessgeschwindigkeit, string Nennweite, string Fliessgeschwindigkeit_von_groesstem_Rohr, string Volumenstrom)
        {
            // All five parameters are strings, so swapping two arguments at a call site still
            // compiles but puts the values in the wrong places in the text.
            DitaText ditaText = new DitaText(
                $"Max. Stroomsnelheid {auswahlGrund} van {maximale_Fliessgeschwindigkeit} wordt overschreden met beschikbare nominale diameter DN {Nennweite} ({Fliessgeschwindigkeit_von_groesstem_Rohr} met {Volumenstrom}).",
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
        <p class=""p"">{$@"Controleer     <ul>
  <li>de gebruikte buismaterialen</li>
  <li>de bepaling van de nominale diameters in voorgaande hoofdstukken</li>
  <li>de flows</li>
  <li>het leidingtracé</li>
</ul>"}</p>
    </div>
  </body>
</html>",
                "FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGrossTw");
            return ditaText;
        }

        /// <summary>
        /// Reports a flow speed below the minimum for a section type. geschwindigkeitAktuell and
        /// geschwindigkeitMin are inserted as given, with teilstreckenTyp in quotes, and the title
        /// ends in a fixed bracketed reference. The body advises checking the speeds set in the
        /// options and choosing suitable pipe series.
        /// </summary>
        public static DitaText FliessgeschwindigkeitMinUnterschritten(string geschwindigkeitAktuell, string teilstreckenTyp, string geschwindigkeitMin)
        {
                    // Target-typed new takes DitaText from the declared variable type; it calls
                    // the same constructor as the explicit form in earlier methods.
                    DitaText ditaText = new (
                $"De stroomsnelheid {geschwindigkeitAktuell} in de sectie van het type '{teilstreckenTyp}' is te laag. Deze moet ten minste {geschwindigkeitMin} zijn. [DIN 1986-100 | Paragraaf. 14.1.5.3]",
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
        <p class=""p"">{$"Controleer de stroomsnelheden die zijn ingesteld in de opties en selecteer indien nodig geschikte leidingrijen."}</p>
    </div>
  </body>
</html>",
                "FliessgeschwindigkeitMinUnterschritten");
            return ditaText;
        }

        /// <summary>
        /// Reports that a section's maximum flow speed was lowered because its zeta value reached a
        /// limit. Example: teilstreckenNummer "12", maxFließgeschwindigkeitGemäßRohrFilter "2,0
        /// m/s", maxGeschwindigkeitBeiGroßemZetaWert "1,5 m/s" and
        /// maxZetaWertFürGroßeFließgeschwindigkeiten "5" give "...voor sectie 12. ... van 2,0 m/s
        /// is verlaagd naar 1,5 m/s vanwege een zeta-waarde &gt;= 5."
        /// </summary>
        public static DitaText FliessgeschwZuGrossWegenZetawertZuGross(string teilstreckenNummer, string maxFließgeschwindigkeitGemäßRohrFilter, string maxGeschwindigkeitBeiGroßemZetaWert,string maxZetaWertFürGroßeFließgeschwindigkeiten)
        {
                    // The sentence, including the literal ">=", is repeated verbatim in the
                    // paragraph below, so both copies must change together.
                    DitaText ditaText = new (
                        $"De maximale stroomsnelheid wordt niet aangehouden voor sectie {teilstreckenNummer}. De gespecificeerde maximale stroomsnelheid van {maxFließgeschwindigkeitGemäßRohrFilter} is verlaagd naar {maxGeschwindigkeitBeiGroßemZetaWert} vanwege een zeta-waarde >= {maxZetaWertFürGroßeFließgeschwindigkeiten}.",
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
        <p class=""p"">{$"De maximale stroomsnelheid wordt niet aangehouden voor sectie {teilstreckenNummer}. De gespecificeerde maximale stroomsnelheid van {maxFließgeschwindigkeitGemäßRohrFilter} is verlaagd naar {maxGeschwindigkeitBeiGroßemZetaWert} vanwege een zeta-waarde >= {maxZetaWertFürGroßeFließgeschwindigkeiten}."}</p>
    </div>
  </body>
</html>",
                "FliessgeschwZuGrossWegenZetawertZuGross");
            return ditaText;
        }

        /// <summary>
        /// Fixed message that the flow path contains no consumers; title and body are the same
        /// sentence.
        /// </summary>
        public static DitaText FliesswegEnthaeltKeinenVerbraucher()
        {
            DitaText ditaText = new (
                "Het stromingstraject bevat geen verbruikers.",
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
        <p class=""p"">{$"Het stromingstraject bevat geen verbruikers."}</p>
    </div>
  </body>
</html>",
                "FliesswegEnthaeltKeinenVerbraucher");
            return ditaText;
        }

        /// <summary>
        /// Anzahl is taken as text and not examined; the message is chosen simply by calling this
        /// method. For example, "3" gives "Het stromingstraject bevat 3 verbruikers. Er is er maar
        /// één toegestaan."
        /// </summary>
        public static DitaText FliesswegEnthaeltZuVieleVerbraucher(string Anzahl)
        {
            DitaText ditaText = new (
                $"Het stromingstraject bevat {Anzahl} verbruikers. Er is er maar één toegestaan.",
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
        <p class=""p"">{$"Het stromingstraject bevat {Anzahl} verbruikers. Er is er maar één toegestaan."}</p>
    </div>
  </body>
</html>",
                "FliesswegEnthaeltZuVieleVerbraucher");
            return ditaText;
        }

        /// <summary>
        /// Fixed message that the flow path is not correctly integrated into the cold-water
        /// circuit; title and body are the same sentence.
        /// </summary>
        public static DitaText FliesswegFalschInPwccEingebunden()
        {
            DitaText ditaText = new (
                "Het stromingstraject is niet correct geïntegreerd in het koudwatercircuit.",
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
        <p class=""p"">{$"Het stromingstraject is niet correct geïntegreerd in het koudwatercircuit."}</p>
    </div>
  </body>
</html>",
                "FliesswegFalschInPwccEingebunden");
            return ditaText;
        }

        /// <summary>
        /// Puts "Stromingstraject niet dimensioneerbaar:" in front of the caller's Fehlermeldung in
        /// both title and body. An empty or null message leaves nothing after the colon.
        /// </summary>
        public static DitaText FliesswegNichtDimensionierbar(string Fehlermeldung)
        {
            DitaText ditaText = new (
                $"Stromingstraject niet dimensioneerbaar: {Fehlermeldung}",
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
        <p class=""p"">{$"Stromingstraject niet dimensioneerbaar: {Fehlermeldung}"}</p>
    </div>
  </body>
</html>",
                "FliesswegNichtDimensionierbar");
            return ditaText;
        }

        /// <summary>
        /// Fixed message for a flow path without a start component. The title literal has a $
        /// prefix but no holes, which leaves the text unchanged.
        /// </summary>
        public static DitaText FliesswegOhneStartbauteil()
        {
            DitaText ditaText = new (
                $"Stromingstraject zonder startcomponent",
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
        <p class=""p"">{$"Stromingstraject zonder startcomponent"}</p>
    </div>
  </body>
</html>",
                "FliesswegOhneStartbauteil");
            return ditaText;
        }

        /// <summary>
        /// Fixed message that a heating flow path with a valve radiator may not contain an extra
        /// thermostatic valve; title and body are identical.
        /// </summary>
        public static DitaText FliesswegVentilHkMitThermostatventil()
        {
            DitaText ditaText = new (
                "Het verwarmingsstroomtraject met ventielradiator mag geen extra thermostatische afsluiter bevatten.",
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
        <p class=""p"">{$"Het verwarmingsstroomtraject met ventielradiator mag geen extra thermostatische afsluiter bevatten."}</p>
    </div>
  </body>
</html>",
                "FliesswegVentilHkMitThermostatventil");
            return ditaText;
        }

        /// <summary>
        /// Reports that the selected product for a component is not available in the section's
        /// nominal size and was designed in DN Nennweite instead. For example, Bauteil "Klep" and
        /// Nennweite "32" give "'Klep' niet beschikbaar in nominale sectiebreedte. Het is ontworpen
        /// in DN 32." Whether the size was larger appears only in the method name and the third
        /// argument, not in the text.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitGroessererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            DitaText ditaText = new (
    $"'{Bauteil}' niet beschikbaar in nominale sectiebreedte. Het is ontworpen in DN {Nennweite}.",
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
        <p class=""p"">{$"'{Bauteil}' niet beschikbaar in nominale sectiebreedte. Het is ontworpen in DN {Nennweite}."}</p>
    </div>
  </body>
</html>",
                "FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitGroessererNennweiteWeiterGerechnet");
            return ditaText;
        }
        /// <summary>
        /// Title and body are word for word the same as the larger-diameter variant above; only the
        /// third argument differs between the two messages.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitKleinererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            DitaText ditaText = new (
    $"'{Bauteil}' niet beschikbaar in nominale sectiebreedte. Het is ontworpen in DN {Nennweite}.",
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
        <p class=""p"">{$"'{Bauteil}' niet beschikbaar in nominale sectiebreedte. Het is ontworpen in DN {Nennweite}."}</p>
    </div>
  </body>
</html>",
                "FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitKleinererNennweiteWeiterGerechnet");
            return ditaText;
        }

        /// <summary>
        /// Like the two variants before it, but the text adds "productneutraal", saying the
        /// component was designed product-neutral in DN Nennweite. As there, larger versus smaller
        /// appears only in the method name and the third argument.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInGroessererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            DitaText ditaText = new (
    $"'{Bauteil}' niet beschikbaar in nominale sectiebreedte. Het is productneutraal ontworpen in DN {Nennweite}.",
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
        <p class=""p"">{$"'{Bauteil}' niet beschikbaar in nominale sectiebreedte. Het is productneutraal ontworpen in DN {Nennweite}."}</p>
    </div>
  </body>
</html>",
                "FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInGroessererNennweiteWeiterGerechnet");
            return ditaText;
        }

        /// <summary>
        /// Same text as the neutral larger-diameter variant above; only the third argument differs.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInKleinererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            DitaText ditaText = new (
    $"'{Bauteil}' niet beschikbaar in nominale sectiebreedte. Het is productneutraal ontworpen in DN {Nennweite}.",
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
        <p class=""p"">{$"'{Bauteil}' niet beschikbaar in nominale sectiebreedte. Het is productneutraal ontworpen in DN {Nennweite}."}</p>
    </div>
  </body>
</html>",
                "FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInKleinererNennweiteWeiterGerechnet");
            return ditaText;
        }

        /// <summary>
        /// Takes only the component name. The text says the selected product was not found for
        /// Bauteil and that the calculation continued with the matching neutral product; no nominal
        /// size is mentioned.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktWeiterGerechnet(string Bauteil)
        {
            DitaText ditaText = new (
    $"Het geselecteerde product werd niet gevonden voor de component '{Bauteil}'. De berekening werd voortgezet met het overeenkomstige neutrale product.",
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
        <p class=""p"">{$"Het geselecteerde product werd niet gevonden voor de component '{Bauteil}'. De berekening werd voortgezet met het overeenkomstige neutrale product."}</p>
    </div>
  </body>
</html>",
                "FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktWeiterGerechnet");
            return ditaText;
        }

        /// <summary>
        /// Reports that no zeta value is stored for a component in DN Nennweite, and the sentence
        /// says the calculation continues with zeta 0. The method only builds this text; it neither
        /// sets nor checks any zeta value.
        /// </summary>
        public static DitaText FuerDasBauteilIstKeinZetawertHinterlegt(string Bauteil, string Nennweite)
        {
            DitaText ditaText = new (
                $"Er is geen zetawaarde opgeslagen voor de component '{Bauteil}' in DN {Nennweite}. De berekening wordt voortgezet met een zeta-waarde van 0.",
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
        <p class=""p"">{$"Er is geen zetawaarde opgeslagen voor de component '{Bauteil}' in DN {Nennweite}. De berekening wordt voortgezet met een zeta-waarde van 0."}</p>
    </div>
  </body>
</html>",
                "FuerDasBauteilIstKeinZetawertHinterlegt");
            return ditaText;
        }

        /// <summary>
        /// Reports that no insulation exists for a given outside pipe diameter. Aussendurchmesser
        /// is inserted after "van" with no unit added, so the caller must include any unit, as in
        /// "28 mm".
        /// </summary>
        public static DitaText FuerDiesenRohraussendurchmesserGibtEsKeineDaemmung(string Aussendurchmesser)
        {
            DitaText ditaText = new (
                $"Er is geen isolatie voor de buitenste pijpdiameter van {Aussendurchmesser}.",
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
        <p class=""p"">{$"Er is geen isolatie voor de buitenste pijpdiameter van {Aussendurchmesser}."}</p>
    </div>
  </body>
</html>",
                "FuerDiesenRohraussendurchmesserGibtEsKeineDaemmung");
            return ditaText;
        }

        /// <summary>
        /// Fixed message that no product could be determined for at least one fitting; the text
        /// names none of them, and title and body are identical.
        /// </summary>
        public static DitaText FuerMindestensEineArmaturKonnteKeinProduktErmitteltWerden()
        {
            DitaText ditaText = new (
                "Voor ten minste één fitting kon geen product worden bepaald.",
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
        <p class=""p"">{$"Voor ten minste één fitting kon geen product worden bepaald."}</p>
    </div>
  </body>
</html>",
                "FuerMindestensEineArmaturKonnteKeinProduktErmitteltWerden");
            return ditaText;
        }
    }
}
