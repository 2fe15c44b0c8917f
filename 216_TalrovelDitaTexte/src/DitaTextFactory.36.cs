/*
 * Builds Portuguese user messages about pipe-network design problems, each returned as a DitaText
 * made of a one-line summary, a small HTML page and a key string. Every method is static and keeps
 * no state, so the methods can be called in any order and each call yields new strings. Callers
 * pass already-formatted strings, which go into the summary and, for most methods, into the HTML
 * paragraph as well. The HTML shell is the same in every method: a UTF-8 meta tag, a relative
 * stylesheet link, an inline font rule and one paragraph inside a task-body div.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no input, so its summary and body are fixed. The body adds a hint the summary
        /// lacks: insert a section-separating shut-off valve next to the balancing valve.
        /// </summary>
        public static DitaText FehlendesPartnersymbolRegulierventil()
        {
            // The CSS braces are doubled because the HTML is an interpolated verbatim string; a
            // single brace would open a hole and fail to compile. Doubled quotes likewise stand
            // for one quote character. The third argument repeats the method name as a literal, so
            // renaming the method leaves the key unchanged unless the literal is edited too.
            return new DitaText($"Falta o símbolo de parceiro para a válvula de compensação.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Por favor, insira uma válvula de corte separadora de secções junto à válvula de equilíbrio."}</p>
    </div>
  </body>
</html>", "FehlendesPartnersymbolRegulierventil");
        }

        /// <summary>
        /// Fixed message with no parameters. The body gives the rule behind it: each circulation
        /// circuit needs at least one thermal or static regulating valve.
        /// </summary>
        public static DitaText FehlendesRegulierventil()
        {
            // The paragraph text comes from a nested interpolated string with no holes, so the
            // sentence is inserted unchanged.
            return new DitaText($"Falta uma válvula de regulação.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Cada circuito de circulação requer pelo menos uma válvula de regulação térmica ou estática."}</p>
    </div>
  </body>
</html>", "FehlendesRegulierventil");
        }

        /// <summary>
        /// bauteilAnzahl goes only into the summary. The HTML body is the same for every count and
        /// explains that the content value is needed to size the diaphragm expansion tank. With
        /// "3", the summary says the content is missing for 3 componente(s).
        /// </summary>
        public static DitaText FehlendeVolumenAngabe(string bauteilAnzahl)
        {
            // Because the argument is a string, number formatting is left to the caller. A null
            // argument interpolates as empty text and leaves a gap before "componente(s)".
            return new DitaText($"O conteúdo está em falta para {bauteilAnzahl} componente(s).", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"A especificação do conteúdo é necessária para a conceção correta do tanque de expansão com diafragma."}</p>
    </div>
  </body>
</html>", "FehlendeVolumenAngabe");
        }

        /// <summary>
        /// Fehlermeldung is placed in both the summary and the body, so the same error text appears
        /// twice in the finished DitaText.
        /// </summary>
        public static DitaText FehlerBeimLadenDerBauteilBeschriftungsmerkmale(string Fehlermeldung)
        {
            // If Fehlermeldung is null or empty, both strings end right after the colon and space.
            return new DitaText($"Erro ao carregar as caraterísticas de etiquetagem de componentes e secções: {Fehlermeldung}", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Erro ao carregar as caraterísticas de etiquetagem de componentes e secções: {Fehlermeldung}"}</p>
    </div>
  </body>
</html>", "FehlerBeimLadenDerBauteilBeschriftungsmerkmale");
        }

        /// <summary>
        /// The three strings fill summary and body the same way: the component in single quotes,
        /// the product identifier in single quotes, then the details and a closing period. For
        /// Bauteil "V1", DatanormLink "ABC" and Fehlerbeschreibung "timeout", the summary ends
        /// "...componente 'V1'. Identificador do produto: 'ABC'. Pormenores: timeout."
        /// </summary>
        public static DitaText FehlerBeimLadenDerProduktDatenVonBauteil(string Bauteil, string DatanormLink, string Fehlerbeschreibung)
        {
            return new DitaText($"Erro ao inicializar os dados do produto do componente '{Bauteil}'. Identificador do produto: '{DatanormLink}'. Pormenores: {Fehlerbeschreibung}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Erro ao inicializar os dados do produto do componente '{Bauteil}'. Identificador do produto: '{DatanormLink}'. Pormenores: {Fehlerbeschreibung}."}</p>
    </div>
  </body>
</html>", "FehlerBeimLadenDerProduktDatenVonBauteil");
        }

        /// <summary>
        /// Fixed message for a wrongly connected section. The method has no parameters, so the body
        /// names no section and only asks the user to check the drawing.
        /// </summary>
        public static DitaText FehlerhaftAngeschlosseneTeilstrecke()
        {
            return new DitaText($"Secção ligada incorretamente.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Por favor, verifique o desenho."}</p>
    </div>
  </body>
</html>", "FehlerhaftAngeschlosseneTeilstrecke");
        }

        /// <summary>
        /// Both counts arrive as strings and appear in summary and body in the order given: ("6",
        /// "4") yields "...foi corrigido de 6 para 4." Swapping the arguments reverses the reported
        /// correction.
        /// </summary>
        public static DitaText FestgelegteAnzahlGeraeteZirkulationKorrigiert(string festgelegteanzahl, string maximaleanzahl)
        {
            return new DitaText($"O número especificado de dispositivos na estação de água doce foi corrigido de {festgelegteanzahl} para {maximaleanzahl}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"O número especificado de dispositivos na estação de água doce foi corrigido de {festgelegteanzahl} para {maximaleanzahl}."}</p>
    </div>
  </body>
</html>", "FestgelegteAnzahlGeraeteZirkulationKorrigiert");
        }

        /// <summary>
        /// Four strings fill one sentence that is identical in summary and body: the device name in
        /// double quotes, its pressure loss, the design flow rate and the permitted maximum. Units
        /// are whatever the caller put into each string. The sentence says the only available
        /// product exceeds the limit, but this method makes no comparison and only formats the
        /// values.
        /// </summary>
        public static DitaText FestgelegterApparatHatZuHohenDruckverlust(string apparat, string druckverlust, string auslegungsvolumenstrom, string maximalZulässigerDruckverlust)
        {
            // The quotes around apparat are written as \" in both strings. The body's nested
            // $"..." is a regular interpolated string, not a verbatim one, so it uses the
            // backslash escape too.
            return new DitaText($"O único produto disponível de \"{apparat}\" tem uma perda de pressão de {druckverlust} com um caudal volúmico de {auslegungsvolumenstrom}, o que excede a perda de pressão máxima permitida {maximalZulässigerDruckverlust}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"O único produto disponível de \"{apparat}\" tem uma perda de pressão de {druckverlust} com um caudal volúmico de {auslegungsvolumenstrom}, o que excede a perda de pressão máxima permitida {maximalZulässigerDruckverlust}."}</p>
    </div>
  </body>
</html>", "FestgelegterApparatHatZuHohenDruckverlust");
        }

        /// <summary>
        /// The four parameters appear only in the summary. It names the exceeded maximum velocity,
        /// the available nominal size and, in parentheses, the velocity in the largest pipe with
        /// its flow rate. The body ignores the parameters and lists four things to check: pipe
        /// materials, nominal sizes chosen in earlier sections, flow rates and pipe routing.
        /// </summary>
        public static DitaText FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGross(string maximale_Fliessgeschwindigkeit, string Nennweite, string Fliessgeschwindigkeit_von_groesstem_Rohr, string Volumenstrom)
        {
            // The summary writes "DN " before Nennweite, so the caller passes the bare size value;
            // a value that already starts with DN would print the prefix twice.
            return new DitaText($"Máx. A velocidade máxima do caudal de {maximale_Fliessgeschwindigkeit} é excedida com o diâmetro nominal disponível DN {Nennweite} ({Fliessgeschwindigkeit_von_groesstem_Rohr} com {Volumenstrom}).", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Verificar     <ul>
  <li>os materiais dos tubos utilizados</li>
  <li>a determinação dos diâmetros nominais nas secções anteriores</li>
  <li>os caudais volumétricos</li>
  <li>o traçado da tubagem</li>
</ul>"}</p>
    </div>
  </body>
</html>", "FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGross");
        }

        /// <summary>
        /// Differs from the method above in three ways. auswahlGrund is inserted right after the
        /// word for flow velocity in the summary. The body opens its list with "Por favor,
        /// verifique" instead of "Verificar". The key string ends in Tw, which keeps the two
        /// messages distinct.
        /// </summary>
        public static DitaText FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGrossTw(string auswahlGrund, string maximale_Fliessgeschwindigkeit, string Nennweite, string Fliessgeschwindigkeit_von_groesstem_Rohr, string Volumenstrom)
        {
            // The body's list is a nested verbatim string, so its line breaks and ul markup go
            // into the paragraph exactly as typed. This places a list element inside the p
            // element.
            return new DitaText($"Max. A velocidade do fluxo {auswahlGrund} de {maximale_Fliessgeschwindigkeit} é excedida com o diâmetro nominal disponível DN {Nennweite} ({Fliessgeschwindigkeit_von_groesstem_Rohr} com {Volumenstrom}).", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Por favor, verifique     <ul>
  <li>os materiais dos tubos utilizados</li>
  <li>a determinação dos diâmetros nominais nas secções anteriores</li>
  <li>os caudais volumétricos</li>
  <li>o traçado da tubagem</li>
</ul>"}</p>
    </div>
  </body>
</html>", "FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGrossTw");
        }

        /// <summary>
        /// The current velocity, section type and minimum velocity go only into the summary, which
        /// ends with a bracketed standard reference that the body does not repeat. The body instead
        /// points the user to the velocity settings in the options and to choosing suitable pipe
        /// lines.
        /// </summary>
        public static DitaText FliessgeschwindigkeitMinUnterschritten(string geschwindigkeitAktuell, string teilstreckenTyp, string geschwindigkeitMin)
        {
            return new DitaText($"A velocidade do fluxo {geschwindigkeitAktuell} na secção do tipo '{teilstreckenTyp}' é demasiado baixa. Tem de ser, pelo menos, {geschwindigkeitMin}. [DIN 1986-100 | Para. 14.1.5.3]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Verifique as velocidades de fluxo definidas nas opções e selecione linhas de tubos adequadas, se necessário."}</p>
    </div>
  </body>
</html>", "FliessgeschwindigkeitMinUnterschritten");
        }

        /// <summary>
        /// Four strings fill one sentence that is identical in summary and body: the section
        /// number, the maximum velocity from the pipe filter, the reduced maximum and the zeta
        /// threshold. For ("12", "2.0 m/s", "1.5 m/s", "5"), it says the specified 2.0 m/s was
        /// reduced to 1.5 m/s because of a zeta value &gt;= 5. The method computes nothing and only
        /// formats the given values.
        /// </summary>
        public static DitaText FliessgeschwZuGrossWegenZetawertZuGross(string teilstreckenNummer, string maxFließgeschwindigkeitGemäßRohrFilter, string maxGeschwindigkeitBeiGroßemZetaWert, string maxZetaWertFürGroßeFließgeschwindigkeiten)
        {
            return new DitaText($"A velocidade máxima do fluxo não é respeitada na secção {teilstreckenNummer}. A velocidade máxima de escoamento especificada de {maxFließgeschwindigkeitGemäßRohrFilter} foi reduzida para {maxGeschwindigkeitBeiGroßemZetaWert} devido a um valor zeta >= {maxZetaWertFürGroßeFließgeschwindigkeiten}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"A velocidade máxima do fluxo não é respeitada na secção {teilstreckenNummer}. A velocidade máxima de escoamento especificada de {maxFließgeschwindigkeitGemäßRohrFilter} foi reduzida para {maxGeschwindigkeitBeiGroßemZetaWert} devido a um valor zeta >= {maxZetaWertFürGroßeFließgeschwindigkeiten}."}</p>
    </div>
  </body>
</html>", "FliessgeschwZuGrossWegenZetawertZuGross");
        }

        /// <summary>
        /// Fixed message, repeated word for word in summary and body, reporting a flow path with no
        /// consumers.
        /// </summary>
        public static DitaText FliesswegEnthaeltKeinenVerbraucher()
        {
            return new DitaText($"O percurso do fluxo não contém quaisquer consumidores.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"O percurso do fluxo não contém quaisquer consumidores."}</p>
    </div>
  </body>
</html>", "FliesswegEnthaeltKeinenVerbraucher");
        }

        /// <summary>
        /// Anzahl appears as given in both strings, next to a fixed statement that only one
        /// consumer is allowed. The method does not check that the count is above one.
        /// </summary>
        public static DitaText FliesswegEnthaeltZuVieleVerbraucher(string Anzahl)
        {
            return new DitaText($"O percurso do fluxo contém {Anzahl} consumidores. Só é permitido um.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"O percurso do fluxo contém {Anzahl} consumidores. Só é permitido um."}</p>
    </div>
  </body>
</html>", "FliesswegEnthaeltZuVieleVerbraucher");
        }

        /// <summary>
        /// Fixed message, identical in summary and body, for a flow path that is not properly tied
        /// into the cold-water circuit.
        /// </summary>
        public static DitaText FliesswegFalschInPwccEingebunden()
        {
            return new DitaText($"O percurso do fluxo não está corretamente integrado no circuito de água fria.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"O percurso do fluxo não está corretamente integrado no circuito de água fria."}</p>
    </div>
  </body>
</html>", "FliesswegFalschInPwccEingebunden");
        }

        /// <summary>
        /// Fehlermeldung is appended after "não dimensionável: " in both summary and body, so the
        /// reason reads as given. An empty or null argument leaves the text ending at the colon.
        /// </summary>
        public static DitaText FliesswegNichtDimensionierbar(string Fehlermeldung)
        {
            return new DitaText($"Percurso do fluxo não dimensionável: {Fehlermeldung}", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Percurso do fluxo não dimensionável: {Fehlermeldung}"}</p>
    </div>
  </body>
</html>", "FliesswegNichtDimensionierbar");
        }

        /// <summary>
        /// Fixed message, identical in summary and body, for a flow path without a start component.
        /// Unlike most summaries in this class, it has no closing period.
        /// </summary>
        public static DitaText FliesswegOhneStartbauteil()
        {
            return new DitaText($"Percurso do fluxo sem componente de arranque", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Percurso do fluxo sem componente de arranque"}</p>
    </div>
  </body>
</html>", "FliesswegOhneStartbauteil");
        }

        /// <summary>
        /// Fixed message, identical in summary and body: a heating flow path with a valve radiator
        /// may not also contain a thermostatic valve.
        /// </summary>
        public static DitaText FliesswegVentilHkMitThermostatventil()
        {
            return new DitaText($"O percurso do fluxo de aquecimento com radiador de válvula não pode conter uma válvula termostática adicional.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"O percurso do fluxo de aquecimento com radiador de válvula não pode conter uma válvula termostática adicional."}</p>
    </div>
  </body>
</html>", "FliesswegVentilHkMitThermostatventil");
        }

        /// <summary>
        /// The summary says the component is not available in the section's nominal size and was
        /// designed in DN Nennweite. For the same arguments, its text matches the smaller-size
        /// variant below character for character, so only the key string tells the two cases apart.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitGroessererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            // Bauteil is wrapped in single quotes and Nennweite follows a fixed "DN " prefix, the
            // same pattern as the three related methods below.
            return new DitaText($"'{Bauteil}' não está disponível na largura nominal da secção. Foi concebido em DN {Nennweite}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"'{Bauteil}' não está disponível na largura nominal da secção. Foi concebido em DN {Nennweite}."}</p>
    </div>
  </body>
</html>", "FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitGroessererNennweiteWeiterGerechnet");
        }

        /// <summary>
        /// Gives the same summary and body as the larger-size variant above for the same arguments.
        /// Only the key string records that a smaller size was used.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitKleinererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            return new DitaText($"'{Bauteil}' não está disponível na largura nominal da secção. Foi concebido em DN {Nennweite}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"'{Bauteil}' não está disponível na largura nominal da secção. Foi concebido em DN {Nennweite}."}</p>
    </div>
  </body>
</html>", "FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitKleinererNennweiteWeiterGerechnet");
        }

        /// <summary>
        /// Adds to the plain size variants that a neutral product was used. Its summary and body
        /// match the smaller-size neutral variant below, so the key string is the only difference.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInGroessererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            return new DitaText($"'{Bauteil}' não disponível na largura nominal da secção. Foi concebido como produto neutro em DN {Nennweite}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"'{Bauteil}' não disponível na largura nominal da secção. Foi concebido como produto neutro em DN {Nennweite}."}</p>
    </div>
  </body>
</html>", "FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInGroessererNennweiteWeiterGerechnet");
        }

        /// <summary>
        /// Same text as the larger-size neutral variant above; only the key string differs.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInKleinererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            return new DitaText($"'{Bauteil}' não disponível na largura nominal da secção. Foi concebido como produto neutro em DN {Nennweite}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"'{Bauteil}' não disponível na largura nominal da secção. Foi concebido como produto neutro em DN {Nennweite}."}</p>
    </div>
  </body>
</html>", "FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInKleinererNennweiteWeiterGerechnet");
        }

        /// <summary>
        /// Takes no nominal size. The message only states that the selected product was not found
        /// for the component and that the calculation continued with the matching neutral product.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktWeiterGerechnet(string Bauteil)
        {
            return new DitaText($"O produto selecionado não foi encontrado para o componente '{Bauteil}'. O cálculo foi continuado com o produto neutro correspondente.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"O produto selecionado não foi encontrado para o componente '{Bauteil}'. O cálculo foi continuado com o produto neutro correspondente."}</p>
    </div>
  </body>
</html>", "FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktWeiterGerechnet");
        }

        /// <summary>
        /// Both strings state that no zeta value is stored for the component at that DN and that
        /// the calculation continues with zeta 0. The method only builds this text and sets no
        /// value itself.
        /// </summary>
        public static DitaText FuerDasBauteilIstKeinZetawertHinterlegt(string Bauteil, string Nennweite)
        {
            return new DitaText($"Não é armazenado qualquer valor zeta para o componente \"{Bauteil}\" no DN {Nennweite}. O cálculo é continuado com um valor zeta de 0.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Não é armazenado qualquer valor zeta para o componente \"{Bauteil}\" no DN {Nennweite}. O cálculo é continuado com um valor zeta de 0."}</p>
    </div>
  </body>
</html>", "FuerDasBauteilIstKeinZetawertHinterlegt");
        }

        /// <summary>
        /// Aussendurchmesser is inserted after "de" with no unit added, so the caller's string must
        /// carry its own unit.
        /// </summary>
        public static DitaText FuerDiesenRohraussendurchmesserGibtEsKeineDaemmung(string Aussendurchmesser)
        {
            return new DitaText($"Não existe isolamento para o diâmetro exterior da tubagem de {Aussendurchmesser}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Não existe isolamento para o diâmetro exterior da tubagem de {Aussendurchmesser}."}</p>
    </div>
  </body>
</html>", "FuerDiesenRohraussendurchmesserGibtEsKeineDaemmung");
        }

        /// <summary>
        /// Fixed message, identical in summary and body, saying no product could be determined for
        /// at least one fitting; it names no fitting.
        /// </summary>
        public static DitaText FuerMindestensEineArmaturKonnteKeinProduktErmitteltWerden()
        {
            return new DitaText($"Não foi possível determinar nenhum produto para pelo menos um acessório.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Não foi possível determinar nenhum produto para pelo menos um acessório."}</p>
    </div>
  </body>
</html>", "FuerMindestensEineArmaturKonnteKeinProduktErmitteltWerden");
        }

        /// <summary>
        /// bauteil appears, in single quotes, only in the summary. The body is a fixed request to
        /// enter the heating-circuit length for the underfloor heating.
        /// </summary>
        public static DitaText FussbodenheizungOhneLaenge(string bauteil)
        {
            return new DitaText($"Não foi introduzido o comprimento do circuito de aquecimento no piso radiante '{bauteil}'.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Por favor, introduza o comprimento do circuito de aquecimento para o piso radiante."}</p>
    </div>
  </body>
</html>", "FussbodenheizungOhneLaenge");
        }
    }
}
