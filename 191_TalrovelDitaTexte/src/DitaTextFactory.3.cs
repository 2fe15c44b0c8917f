/*
 * Builds Norwegian-language check messages for drainage pipe and rainwater planning. Each one is
 * returned as a new DitaText made from three strings: a one-line summary, a complete HTML help
 * page, and a key string. Every method is static and takes only strings, or nothing. None reads or
 * writes shared state, so the methods can be called in any order and as often as needed. The HTML
 * page is the same skeleton in every method: a UTF-8 meta tag, a link to commonltr.css, an inline
 * body font rule, and one paragraph inside a taskbody div that holds the advice text. Arguments go
 * into the summary, and in a few methods into that paragraph as well.
 */
namespace Talrovel.DitaTexte
{
    using Messages.Contracts;

    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Both pressures arrive as ready-made strings, so units and rounding are the caller's job.
        /// For example, ("500 hPa", "20 hPa") gives a summary ending "trykket på 500 hPa med minst
        /// 20 hPa.". A null argument becomes an empty string through interpolation, leaving a gap
        /// in the sentence.
        /// </summary>
        public static DitaText AW_NichtGenuegendDruckInTeilstrecke(string verfügbarerDruck, string fehlenderDruck)
        {
            // The paragraph hole holds a verbatim interpolated string with no holes of its own, so
            // it yields its literal text, including the runs of spaces before and after the
            // sentences. In the outer verbatim string, the doubled braces around the CSS rule come
            // out as single braces; written singly, they would be read as an interpolation hole
            // and not compile. Doubled quotes come out as single quotes in the HTML attributes.
            // The third argument repeats the method name exactly.
            return new DitaText($"Utilstrekkelig tilgjengelig trykk: trykktapet i strømningsbanen overskrider det tilgjengelige trykket på {verfügbarerDruck} med minst {fehlenderDruck}.",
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
        <p class=""p"">{$@"      Det ble ikke funnet noen nominell størrelsesfordeling der trykktapet i strømningsbanen var lavt nok.      Kontroller den angitte rørserien og beregningsalternativene.    "}</p>
    </div>
  </body>
</html>", "AW_NichtGenuegendDruckInTeilstrecke");
        }
        /// <summary>
        /// The area label appears only in the summary, wrapped in double quotes. The HTML paragraph
        /// gives general advice on protecting against backflow and does not name the area.
        /// </summary>
        public static DitaText AW_NichtSchadloseUeberflutung(string flächenBezeichnung)
        {
            // In this regular interpolated string, the backslash-escaped quotes produce literal
            // quote marks around the label. For example, "Kjeller" gives "området \"Kjeller\" som
            // ikke kan oversvømmes". A null label leaves two quotes with nothing between them.
            return new DitaText($"Ved tilbakeslag kommer vannet ut fra området \"{flächenBezeichnung}\" som ikke kan oversvømmes uten å forårsake skade.",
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
        <p class=""p"">{$@" Hvis vannet stuver opp, kommer det ut på et område som ikke kan oversvømmes uten å forårsake skade.   Beskytt dette området mot tilbakeslag med en tilbakeslagsventil eller en kloakkløfteenhet."}</p>
    </div>
  </body>
</html>", "AW_NichtSchadloseUeberflutung");
        }
        /// <summary>
        /// Takes no arguments and always returns the same texts. The bracketed standard reference
        /// is just part of the summary string and is not parsed anywhere here.
        /// </summary>
        public static DitaText AW_NichtSchadlosUeberflutbar()
        {
            // The summary is a plain literal with no holes. The HTML string is still interpolated
            // because its paragraph is inserted through a hole holding a constant string, which is
            // also why the CSS braces stay doubled.
            return new DitaText("Trykkavlastningspunktet ble ikke planlagt i et område som kan oversvømmes uten skader. [DIN 1986-100 | avsnitt 14.9.2]",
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
        <p class=""p"">{"Flytt trykkavlastningspunktet til et område som kan oversvømmes uten skader, eller juster områdets egenskaper."}</p>
    </div>
  </body>
</html>", "AW_NichtSchadlosUeberflutbar");
        }
        /// <summary>
        /// Positive counterpart to the previous method, keyed with a _Success suffix. Here the
        /// summary and the paragraph carry the identical sentence.
        /// </summary>
        public static DitaText AW_NichtSchadlosUeberflutbar_Success()
        {
            return new DitaText("Alle ekspansjonspunkter er plassert i områder som kan oversvømmes uten å ta skade.",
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
        <p class=""p"">{"Alle ekspansjonspunkter er plassert i områder som kan oversvømmes uten å ta skade."}</p>
    </div>
  </body>
</html>", "AW_NichtSchadlosUeberflutbar_Success");
        }
        /// <summary>
        /// The outlet name is inserted twice: once in the summary and once in the HTML paragraph.
        /// For example, "NA-3" yields "Nødutløpet 'NA-3' ..." and "Plasser nødutløpet 'NA-3' ...".
        /// </summary>
        public static DitaText AW_NotentwässerungAufSchadlosÜberflutbareFlächeValidierung(string notauslauf)
        {
            // The parenthesised hole contains a nested regular interpolated string. Its own hole
            // is resolved first, and the result then becomes the paragraph content. The line
            // breaks around the parentheses are code layout only and add no whitespace to the
            // output.
            return new DitaText($"Nødutløpet '{notauslauf}' er ikke plassert over et område som kan oversvømmes uten at det oppstår skade.",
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
        <p class=""p"">{(
        $"Plasser nødutløpet '{notauslauf}' over et område som kan oversvømmes uten skade."
        )}</p>
    </div>
  </body>
</html>", "AW_NotentwässerungAufSchadlosÜberflutbareFlächeValidierung");
        }
        /// <summary>
        /// Takes no arguments. The summary reports that chaining retention components is
        /// unsupported, and the paragraph states the rule that each flow path may have one
        /// retention chamber.
        /// </summary>
        public static DitaText AW_Nur1RegenrueckhalteraumProFliessweg()
        {
            return new DitaText("Det er ikke støtte for sammenkobling av komponenter for fordrøyningskammer for regnvann.",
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
        <p class=""p"">{"Det kan bare være ett fordrøyningskammer per strømningsbane. Vennligst tilpass tegningen i henhold til dette."}</p>
    </div>
  </body>
</html>", "AW_Nur1RegenrueckhalteraumProFliessweg");
        }
        /// <summary>
        /// The component name is quoted in the summary only. The paragraph's nested interpolated
        /// string has no holes, so it is the same for every call.
        /// </summary>
        public static DitaText AW_OffenerSchachtInnerhalbGebäude(string bauteilName)
        {
            return new DitaText($"'{bauteilName}' kan bare installeres utenfor bygningen. [DIN 1986-100 | avsnitt 5.4.2]",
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
        <p class=""p"">{(
        $"Det må ikke være noen åpen kum inne i bygningen."
        )}</p>
    </div>
  </body>
</html>", "AW_OffenerSchachtInnerhalbGebäude");
        }
        /// <summary>
        /// The first argument fills the capacity slot and the second goes after "Qsoll =" in
        /// parentheses, so swapping them swaps their places in the sentence. For example, ("8,5
        /// l/s", "10,2 l/s") gives "på 8,5 l/s er overskredet (Qsoll = 10,2 l/s)."
        /// </summary>
        public static DitaText AW_Produktdaten_MaximalQueberschritten(string qIst, string qSoll)
        {
            return new DitaText($"Maksimal dreneringskapasitet for taknedløpet på {qIst} er overskredet (Qsoll = {qSoll}).",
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
        <p class=""p"">{(
        $"Vennligst juster takarealet som skal dreneres, eller velg et annet produkt."
        )}</p>
    </div>
  </body>
</html>", "AW_Produktdaten_MaximalQueberschritten");
        }
        public static DitaText AW_ProdukteigenschaftNichtVorhanden(string produkteigenschaft)
        {
            // The property name is placed between escaped double quotes. The summary literal
            // begins with a space character, and that space is part of the returned text.
            return new DitaText($" Egenskapen \"{produkteigenschaft}\" er ikke tilgjengelig for det prosjekterte produktet.",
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
        <p class=""p"">{(
        $"Juster produktsekvensen eller endre egenskapene."
        )}</p>
    </div>
  </body>
</html>", "AW_ProdukteigenschaftNichtVorhanden");
        }
        /// <summary>
        /// Takes no arguments. The paragraph explains the term used in the summary, describing the
        /// volume between the switch-on and switch-off levels, and it has no closing full stop.
        /// </summary>
        public static DitaText AW_PumpStationNutzvolumen()
        {
            return new DitaText("Bruksvolumet er ikke spesifisert i pumpestasjonen. [DIN EN 12056-4 | avsnitt 3.1.8]",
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
        <p class=""p"">{"Nyttevolumet er det pumpbare volumet mellom innkoblingsnivået og utkoblingsnivået"}</p>
    </div>
  </body>
</html>", "AW_PumpStationNutzvolumen");
        }
        /// <summary>
        /// Takes no arguments. The summary reports the missing throttle discharge, and the
        /// paragraph says where to enter it.
        /// </summary>
        public static DitaText AW_RegenrueckhalteraumDrosselabflussFehlt()
        {
            return new DitaText("I komponenten for oppsamlingsrom for regnvann mangler det et strupeutslipp.",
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
        <p class=""p"">{"Vennligst skriv inn strupeutløpet i komponentegenskapene til komponenten for regnvannsoppsamlingskammer."}</p>
    </div>
  </body>
</html>", "AW_RegenrueckhalteraumDrosselabflussFehlt");
        }
        /// <summary>
        /// Takes no arguments. This pairs with the previous method, but it reports the missing
        /// volume instead of the missing throttle discharge.
        /// </summary>
        public static DitaText AW_RegenrueckhalteraumVolumenFehlt()
        {
            return new DitaText("Det tilhørende volumet mangler i komponenten for fordrøyningskammer for regnvann.",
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
        <p class=""p"">{"Vennligst skriv inn volumet i komponentegenskapene til regnvannskammerkomponenten."}</p>
    </div>
  </body>
</html>", "AW_RegenrueckhalteraumVolumenFehlt");
        }
        /// <summary>
        /// Argument order matters: the first string is the available volume and the second is the
        /// required one, and the sentence states the first is smaller. For example, ("12 m³", "15
        /// m³") reads "på 12 m³ er mindre enn det nødvendige volumet på 15 m³".
        /// </summary>
        public static DitaText AW_RegenrueckhalteraumZuKlein(string regenrückhalteraum, string benötigtesVolumen)
        {
            return new DitaText($"Regnvannsvolumet på {regenrückhalteraum} er mindre enn det nødvendige volumet på {benötigtesVolumen}.",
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
        <p class=""p"">{$@"Vennligst øk det tilgjengelige volumet i komponentegenskapene til komponenten for regnvannskammeret."}</p>
    </div>
  </body>
</html>", "AW_RegenrueckhalteraumZuKlein");
        }
        /// <summary>
        /// Takes no arguments. The summary states the required relation between the two rainfall
        /// values, and the paragraph points the user to the options.
        /// </summary>
        public static DitaText AW_RegenspendeNotentwässerungZuKlein()
        {
            return new DitaText("Nedbørmengden for nødavløp må være større enn den normale nedbørmengden.",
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
        <p class=""p"">{"Korriger nedbørsmengden i alternativene."}</p>
    </div>
  </body>
</html>", "AW_RegenspendeNotentwässerungZuKlein");
        }
        /// <summary>
        /// Takes no arguments. The paragraph expands on the summary by naming the project
        /// geocoordinates as the source the options' rainfall data is compared with.
        /// </summary>
        public static DitaText AW_RegenspendenUngueltig()
        {
            return new DitaText("Nedbørsdataene i alternativene og i prosjektdataene stemmer ikke overens.",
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
        <p class=""p"">{"Nedbørsdataene som er lagret i alternativene, stemmer ikke overens med nedbørsdataene for geokoordinatene som er angitt i prosjektdataene."}</p>
    </div>
  </body>
</html>", "AW_RegenspendenUngueltig");
        }
        /// <summary>
        /// The summary and the paragraph use the same sentence. Each quotes the component name with
        /// escaped quotes inside a plain string literal.
        /// </summary>
        public static DitaText AW_RegenspendeNur1Eingang()
        {
            return new DitaText("Komponenten \"Regndispenserbytte\" kan bare ha én innkommende seksjon.",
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
        <p class=""p"">{"Komponenten \"Regndispenserbytte\" kan bare ha én innkommende seksjon."}</p>
    </div>
  </body>
</html>", "AW_RegenspendeNur1Eingang");
        }
        /// <summary>
        /// Takes the same label as AW_NichtSchadloseUeberflutung and fills it into the same quoted
        /// spot, but the sentence says the area can be flooded without damage. The HTML paragraph
        /// does not include the label.
        /// </summary>
        public static DitaText AW_Rueckstau_Success(string flächenBezeichnung)
        {
            return new DitaText($"Ved tilbakeslag kommer vannet ut fra området \"{flächenBezeichnung}\", som kan oversvømmes uten skade.",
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
        <p class=""p"">{$@" Hvis vannet stuver opp, kommer det ut på det området som kan oversvømmes uten skade."}</p>
    </div>
  </body>
</html>", "AW_Rueckstau_Success");
        }
        /// <summary>
        /// Takes no arguments. The paragraph text is identical to that of
        /// AW_SW_GrundleitungMindestensDN80; the two differ only in the diameter and reference in
        /// the summary and in the key.
        /// </summary>
        public static DitaText AW_RW_GrundleitungMindestensDN100()
        {
            return new DitaText("Et underjordisk rør må ha en nominell diameter på minst DN 100. [DIN 1986-100 | avsnitt 14.2.7.3]",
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
        <p class=""p"">{"I alternativene velger du rørserier som inneholder de nødvendige nominelle breddene (eller større)."}</p>
    </div>
  </body>
</html>", "AW_RW_GrundleitungMindestensDN100");
        }
        /// <summary>
        /// Takes no arguments. Both the summary and the paragraph cite standard clauses as plain
        /// text, and nothing here parses them.
        /// </summary>
        public static DitaText AW_SammelanschlussleitungAnwendungsgrenzenUeberschritten()
        {
            return new DitaText("Anvendelsesgrensene for kollektive tilkoblingsrør er overskredet; dette er et kollektivt rør. [DIN1986-100 | avsnitt 14.1.3.3]",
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
        <p class=""p"">{"Hvis en av bruksgrensene ikke kan overholdes, er det snakk om et kollektorrør som må ventileres og dimensjoneres i henhold til DIN1986-100, pkt. 14.1.5."}</p>
    </div>
  </body>
</html>", "AW_SammelanschlussleitungAnwendungsgrenzenUeberschritten");
        }
        /// <summary>
        /// Takes no arguments. The 45° limit lives only in the summary text and is not a parameter,
        /// so changing it means editing the string.
        /// </summary>
        public static DitaText AW_SammelhauptlüftungUmlenkung()
        {
            return new DitaText("Kollektive hovedventilasjonssystemer må utformes med nedbøyninger på mindre enn eller lik 45°. [DIN 1986-100 | avsnitt 6.5.2]",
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
        <p class=""p"">{"Vennligst sjekk seksjonsegenskapene."}</p>
    </div>
  </body>
</html>", "AW_SammelhauptlüftungUmlenkung");
        }
        /// <summary>
        /// The first argument follows a literal "DN ", so the caller passes just the nominal size.
        /// For example, ("150", "160 mm") gives "større enn DN 150 og en innvendig diameter større
        /// enn eller lik 160 mm".
        /// </summary>
        public static DitaText AW_SammelHauptZuKlein(string größteHauptlüftung, string mindestDurchmesser)
        {
            // The HTML string here is indented differently from the other methods, but that only
            // affects the source layout. The verbatim content starts after the opening quote, so
            // it begins with a line break, as in the other methods.
            return new DitaText($"Kollektiv hovedventilasjon for liten: ingen rør med en nominell diameter større enn DN {größteHauptlüftung} og en innvendig diameter større enn eller lik {mindestDurchmesser} er tilgjengelig. [DIN 1986-100 | avsnitt 14.1.6.2]",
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
        <p class=""p"">{(
        $"Kontroller hvilke rør som er tilgjengelige for seksjonen."
        )}</p>
    </div>
  </body>
</html>", "AW_SammelHauptZuKlein");
        }
        /// <summary>
        /// Takes three strings in the order present height, open-area name, maximum allowed height.
        /// Only the name is wrapped in single quotes. For example, ("4 cm", "Gårdsplass", "3 cm")
        /// gives "Fallhøyden på 4 cm i det åpne området 'Gårdsplass' overskrider ... på 3 cm.".
        /// </summary>
        public static DitaText AW_StauhoehenAufFreiflaechenValidierung(string stauhöheVorhanden, string freifläche, string maxZulStauhöhe)
        {
            return new DitaText($"Fallhøyden på {stauhöheVorhanden} i det åpne området '{freifläche}' overskrider den maksimalt tillatte fallhøyden på {maxZulStauhöhe}.",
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
        <p class=""p"">{$@" Reduser området som skal dreneres."}</p>
    </div>
  </body>
</html>", "AW_StauhoehenAufFreiflaechenValidierung");
        }
        /// <summary>
        /// Same argument order as the open-area variant above, but for a roof area. The advice
        /// paragraph also offers replacing the chosen product.
        /// </summary>
        public static DitaText AW_StauhoehenValidierung(string stauhöheVorhanden, string dachfläche, string maxZulStauhöhe)
        {
            return new DitaText($"Vannstanden på {stauhöheVorhanden} i takområdet '{dachfläche}' overskrider den maksimalt tillatte vannstanden på {maxZulStauhöhe}.",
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
        <p class=""p"">{$@" Reduser arealet som skal dreneres, eller bytt ut det valgte produktet."}</p>
    </div>
  </body>
</html>", "AW_StauhoehenValidierung");
        }
        /// <summary>
        /// Same structure as AW_RW_GrundleitungMindestensDN100, with DN 80 and a different clause
        /// in the summary and its own key string.
        /// </summary>
        public static DitaText AW_SW_GrundleitungMindestensDN80()
        {
            return new DitaText("Et underjordisk rør må ha en nominell diameter på minst DN 80. [DIN 1986-100 | avsnitt 14.1.5.3]",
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
        <p class=""p"">{"I alternativene velger du rørserier som inneholder de nødvendige nominelle breddene (eller større)."}</p>
    </div>
  </body>
</html>", "AW_SW_GrundleitungMindestensDN80");
        }
        /// <summary>
        /// Takes no arguments. The summary allows for one or more sections, while the paragraph
        /// asks the user to check the affected sections.
        /// </summary>
        public static DitaText AW_TeilstreckentypNichtBestimmbar()
        {
            return new DitaText("Seksjonstype(r) kan ikke bestemmes.",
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
        <p class=""p"">{"Seksjonstypen kunne ikke bestemmes ut fra tegningen. Vennligst sjekk de berørte seksjonene."}</p>
    </div>
  </body>
</html>", "AW_TeilstreckentypNichtBestimmbar");
        }
        /// <summary>
        /// The same four-hole sentence is written out twice, once as the summary and once inside
        /// the paragraph. Editing one copy without the other makes them diverge. For example,
        /// ("30", "4", "5", "45") gives "Vinkelen 30 grader mellom seksjonen 4 og seksjonen 5 må
        /// være større enn 45 grader."
        /// </summary>
        public static DitaText AW_TeilstreckenWinkelGroesser90Grad(string winkel, string teilstrecke1, string teilstrecke2, string minWinkel)
        {
            return new DitaText($"Vinkelen {winkel} grader mellom seksjonen {teilstrecke1} og seksjonen {teilstrecke2} må være større enn {minWinkel} grader.",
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
        <p class=""p"">{(
        $"Vinkelen {winkel} grader mellom seksjonen {teilstrecke1} og seksjonen {teilstrecke2} må være større enn {minWinkel} grader."
        )}</p>
    </div>
  </body>
</html>", "AW_TeilstreckenWinkelGroesser90Grad");
        }
        /// <summary>
        /// Mirror of the previous method with an upper bound: the last argument fills "mindre enn
        /// eller lik {maxWinkel}". The sentence is again duplicated in the summary and the
        /// paragraph.
        /// </summary>
        public static DitaText AW_TeilstreckenWinkelKleiner90Grad(string winkel, string teilstrecke1, string teilstrecke2, string maxWinkel)
        {
            return new DitaText($"Vinkelen {winkel} grader mellom seksjonen {teilstrecke1} og seksjonen {teilstrecke2} må være mindre enn eller lik {maxWinkel} grader.",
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
        <p class=""p"">{(
        $"Vinkelen {winkel} grader mellom seksjonen {teilstrecke1} og seksjonen {teilstrecke2} må være mindre enn eller lik {maxWinkel} grader."
        )}</p>
    </div>
  </body>
</html>", "AW_TeilstreckenWinkelKleiner90Grad");
        }
        /// <summary>
        /// The section number goes into the parentheses at the end of both the summary and the
        /// paragraph. For example, "12" gives "(TS-nr.: 12)" in the summary and "(TS nr.: 12)" in
        /// the paragraph.
        /// </summary>
        public static DitaText AW_TsOhneGefaelle(string teilstreckeNr)
        {
            return new DitaText($"Ingen gradient kunne bestemmes i seksjonen. Kontroller gradienten og TS-typen (TS-nr.: {teilstreckeNr}).",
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
        <p class=""p"">{(
        $"Ingen gradient kunne bestemmes i seksjonen. Kontroller gradienten og TS-typen (TS nr.: {teilstreckeNr})."
        )}</p>
    </div>
  </body>
</html>", "AW_TsOhneGefaelle");
        }
        /// <summary>
        /// Takes no arguments. The summary carries the rule and its reference, while the paragraph
        /// only asks the user to check their entries.
        /// </summary>
        public static DitaText AW_UebergangInnenAussenInFallleitung()
        {
            return new DitaText("Overgangen mellom innside og utside kan bare utføres i horisontale rør. [DIN 1986-100 | avsnitt 1]",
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
        <p class=""p"">{"Vennligst kontroller oppføringene du har gjort."}</p>
    </div>
  </body>
</html>", "AW_UebergangInnenAussenInFallleitung");
        }
    }
}
