/*
 * Builds Portuguese user messages for drainage design checks. Each method returns a new DitaText
 * made of three parts: a one-line summary, an HTML detail page, and a key. String arguments,
 * already formatted by the caller, are interpolated into the summary and, for some methods, into
 * the detail paragraph as well. The HTML is a fixed template with a stylesheet link, an inline
 * style block and one paragraph. The key passed last always equals the name of the method that
 * builds it. The methods share no state, so they can be called in any order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
    
        /// <summary>
        /// Both arguments are inserted verbatim, so the caller must include the units. For example,
        /// "0.5 bar" and "0.2 bar" give "...pressão disponível de 0.5 bar em pelo menos 0.2 bar." A
        /// null argument becomes empty text, because C# interpolation renders null as "".
        /// </summary>
        public static DitaText AW_NichtGenuegendDruckInTeilstrecke(string verfügbarerDruck, string fehlenderDruck)
        {
            // The second argument is a verbatim interpolated string. Doubled quotes produce single
            // quotes in the markup, and the doubled braces around the CSS rule produce literal
            // braces rather than holes. The only evaluated hole is the inner $"..." paragraph
            // text, which keeps its leading and trailing spaces in the output.
            return new DitaText($"Pressão disponível insuficiente: a perda de pressão no percurso do fluxo excede a pressão disponível de {verfügbarerDruck} em pelo menos {fehlenderDruck}." , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"      Não foi encontrada nenhuma distribuição de tamanho nominal para a qual a perda de pressão no percurso do fluxo fosse suficientemente baixa.      Verifique a série de tubos definida e as opções de cálculo.    "}</p>
    </div>
  </body>
</html>", "AW_NichtGenuegendDruckInTeilstrecke");
        }

        /// <summary>
        /// The area label appears only in the summary. The detail paragraph is the same for every
        /// area and advises protecting it against backflow.
        /// </summary>
        public static DitaText AW_NichtSchadloseUeberflutung(string flächenBezeichnung)
        {
            // The label is wrapped in escaped double quotes inside a regular interpolated string.
            // For example, "Pátio" yields ...da área "Pátio" que não pode.... Compare
            // AW_Rueckstau_Success, which uses the same sentence frame for the positive outcome.
            return new DitaText($"Em caso de refluxo, a água emerge da área \"{flächenBezeichnung}\" que não pode ser inundada sem causar danos.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$" Se a água recuar, emerge numa zona que não pode ser inundada sem causar danos.   Proteja esta área contra o refluxo com uma válvula de refluxo ou uma unidade de elevação de esgotos."}</p>
    </div>
  </body>
</html>", "AW_NichtSchadloseUeberflutung");
        }

        /// <summary>
        /// Takes no arguments, so every call produces identical summary, HTML and key content. The
        /// bracketed standard reference is plain text inside the summary, not a separate field.
        /// </summary>
        public static DitaText AW_NichtSchadlosUeberflutbar()
        {
            // The summary is an interpolated string with no holes, so the $ prefix has no effect
            // on its value. The detail paragraph suggests moving the point or changing the area's
            // properties.
            return new DitaText($"O ponto de descompressão não foi planeado numa área que possa ser inundada sem danos. [DIN 1986-100 | Para. 14.9.2]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Por favor, desloque o ponto de descompressão para uma área que possa ser inundada sem danos ou ajuste as propriedades da área."}</p>
    </div>
  </body>
</html>", "AW_NichtSchadlosUeberflutbar");
        }

        /// <summary>
        /// This is the success counterpart of AW_NichtSchadlosUeberflutbar. Its key carries the
        /// "_Success" suffix.
        /// </summary>
        public static DitaText AW_NichtSchadlosUeberflutbar_Success()
        {
            // The summary and the detail paragraph hold exactly the same sentence, so both views
            // show the same text.
            return new DitaText($"Todos os pontos de expansão estão localizados em áreas que podem ser inundadas sem danos.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Todos os pontos de expansão estão localizados em áreas que podem ser inundadas sem danos."}</p>
    </div>
  </body>
</html>", "AW_NichtSchadlosUeberflutbar_Success");
        }

        /// <summary>
        /// The outlet name is inserted twice: once in the summary and once in the detail paragraph,
        /// each time inside single quotes. An apostrophe inside the name is not escaped in either
        /// place.
        /// </summary>
        public static DitaText AW_NotentwässerungAufSchadlosÜberflutbareFlächeValidierung(string notauslauf)
        {
            // For notauslauf "NA-1", the summary reads "A saída de emergência 'NA-1' não está..."
            // and the paragraph reads "Colocar a tomada de emergência 'NA-1' sobre...".
            return new DitaText($"A saída de emergência '{notauslauf}' não está localizada acima de uma área que possa ser inundada sem danos.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Colocar a tomada de emergência '{notauslauf}' sobre uma área que possa ser inundada sem danos."}</p>
    </div>
  </body>
</html>", "AW_NotentwässerungAufSchadlosÜberflutbareFlächeValidierung");
        }

        /// <summary>
        /// This message has no parameters. The summary says that chaining retention-chamber
        /// components is unsupported, and the detail states the rule of one chamber per flow path.
        /// </summary>
        public static DitaText AW_Nur1RegenrueckhalteraumProFliessweg()
        {
            // Both texts are constant, so the returned content depends on nothing the caller
            // passes in.
            return new DitaText($"A interconexão dos componentes da câmara de retenção de águas pluviais não é suportada.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Só pode haver uma câmara de retenção de águas pluviais por caminho de escoamento. Por favor, adapte o desenho em conformidade."}</p>
    </div>
  </body>
</html>", "AW_Nur1RegenrueckhalteraumProFliessweg");
        }

        /// <summary>
        /// The component name appears only in the summary, inside single quotes. The detail
        /// paragraph speaks of an open manhole in general, not of the named component.
        /// </summary>
        public static DitaText AW_OffenerSchachtInnerhalbGebäude(string bauteilName)
        {
            // For bauteilName "Schacht 3", the summary becomes "O 'Schacht 3' só pode ser
            // instalado no exterior do edifício." followed by the bracketed reference.
            return new DitaText($"O '{bauteilName}' só pode ser instalado no exterior do edifício. [DIN 1986-100 | Para. 5.4.2]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Não pode haver nenhuma câmara de visita aberta no interior do edifício."}</p>
    </div>
  </body>
</html>", "AW_OffenerSchachtInnerhalbGebäude");
        }

        /// <summary>
        /// qIst fills the capacity value and qSoll fills the parenthesised "Qsoll =" value. Both
        /// arrive as preformatted strings, so unit and precision are the caller's choice.
        /// </summary>
        public static DitaText AW_Produktdaten_MaximalQueberschritten(string qIst, string qSoll)
        {
            // For qIst "3.2 l/s" and qSoll "4.1 l/s", the summary ends "...telhado de 3.2 l/s foi
            // excedida (Qsoll = 4.1 l/s)." The detail paragraph is fixed advice to adjust the roof
            // area or the product.
            return new DitaText($"A capacidade máxima de drenagem do sumidouro de telhado de {qIst} foi excedida (Qsoll = {qSoll}).", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Por favor, ajuste a área do telhado a ser drenada ou selecione um produto diferente."}</p>
    </div>
  </body>
</html>", "AW_Produktdaten_MaximalQueberschritten");
        }

        /// <summary>
        /// The property name is quoted only in the summary. The detail paragraph is generic advice
        /// and does not mention it.
        /// </summary>
        public static DitaText AW_ProdukteigenschaftNichtVorhanden(string produkteigenschaft)
        {
            // The summary string begins with a space, and that space is kept in the returned text.
            return new DitaText($" A propriedade '{produkteigenschaft}' não está disponível para o produto projetado.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Ajustar a sequência do produto ou alterar as propriedades."}</p>
    </div>
  </body>
</html>", "AW_ProdukteigenschaftNichtVorhanden");
        }

        /// <summary>
        /// This message is parameterless. The summary cites the standard, and the detail paragraph
        /// defines the usable volume as the pumpable volume between the switch-on and switch-off
        /// levels.
        /// </summary>
        public static DitaText AW_PumpStationNutzvolumen()
        {
            // The detail sentence has no closing full stop. It is inserted exactly as written.
            return new DitaText($"O volume útil não é especificado na estação de bombagem. [DIN EN 12056-4 | Para. 3.1.8]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"O volume útil é o volume bombeável entre o nível de ativação e o nível de desativação"}</p>
    </div>
  </body>
</html>", "AW_PumpStationNutzvolumen");
        }

        /// <summary>
        /// One of three retention-chamber messages in this file, alongside
        /// AW_RegenrueckhalteraumVolumenFehlt and AW_RegenrueckhalteraumZuKlein. This one reports
        /// that the throttle discharge value is missing from the component.
        /// </summary>
        public static DitaText AW_RegenrueckhalteraumDrosselabflussFehlt()
        {
            // Both texts are constant. The detail paragraph directs the user to the component's
            // properties to enter the value.
            return new DitaText($"No componente da sala de retenção de águas pluviais, falta a descarga do acelerador.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Por favor, introduza a descarga do acelerador nas propriedades do componente da câmara de retenção de águas pluviais."}</p>
    </div>
  </body>
</html>", "AW_RegenrueckhalteraumDrosselabflussFehlt");
        }

        /// <summary>
        /// This is the parameterless message for a missing volume on the retention chamber. It
        /// follows the same template as the discharge message above.
        /// </summary>
        public static DitaText AW_RegenrueckhalteraumVolumenFehlt()
        {
            // The summary and the detail are fixed strings. The detail points to the component's
            // properties.
            return new DitaText($"O volume associado está em falta no componente da câmara de retenção de águas pluviais.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Por favor, introduza o volume nas propriedades do componente da câmara de retenção de águas pluviais."}</p>
    </div>
  </body>
</html>", "AW_RegenrueckhalteraumVolumenFehlt");
        }

        /// <summary>
        /// The first argument fills the available chamber volume and the second fills the required
        /// volume. Both are caller-formatted strings, and no comparison happens here.
        /// </summary>
        public static DitaText AW_RegenrueckhalteraumZuKlein(string regenrückhalteraum, string benötigtesVolumen)
        {
            // For "12 m³" and "15 m³", the summary reads "...retenção de águas pluviais de 12 m³ é
            // inferior ao volume necessário de 15 m³." The detail paragraph asks the user to
            // increase the volume.
            return new DitaText($"O volume de retenção de águas pluviais de {regenrückhalteraum} é inferior ao volume necessário de {benötigtesVolumen}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Por favor, aumente o volume disponível nas propriedades do componente da câmara de retenção de águas pluviais."}</p>
    </div>
  </body>
</html>", "AW_RegenrueckhalteraumZuKlein");
        }

        /// <summary>
        /// This message is parameterless. It reports that the emergency-drainage rainfall rate must
        /// exceed the normal rate, and the detail points to the options.
        /// </summary>
        public static DitaText AW_RegenspendeNotentwässerungZuKlein()
        {
            // Because no values are passed in, the message names neither rate. Only the rule is
            // shown.
            return new DitaText($"A taxa de precipitação para a drenagem de emergência deve ser superior à taxa de precipitação normal.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Corrija a taxa de precipitação nas opções."}</p>
    </div>
  </body>
</html>", "AW_RegenspendeNotentwässerungZuKlein");
        }

        /// <summary>
        /// This message reports a mismatch between the rainfall data in the options and in the
        /// project data. The detail explains that the mismatch is against the data for the
        /// project's geographic coordinates.
        /// </summary>
        public static DitaText AW_RegenspendenUngueltig()
        {
            // Both strings are constant, so any two calls return equal text content and the same
            // key.
            return new DitaText($"Os dados de precipitação nas opções e nos dados do projeto não coincidem.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Os dados de precipitação armazenados nas opções não coincidem com os dados de precipitação para as coordenadas geográficas especificadas nos dados do projeto."}</p>
    </div>
  </body>
</html>", "AW_RegenspendenUngueltig");
        }

        /// <summary>
        /// The summary and the detail paragraph carry the same sentence. The component name inside
        /// it is wrapped in escaped double quotes.
        /// </summary>
        public static DitaText AW_RegenspendeNur1Eingang()
        {
            // In a regular interpolated string, \" produces a literal quote. The same escape is
            // also used inside the nested hole of the HTML string, where it is still a regular
            // string.
            return new DitaText($"O componente \"Mudança do distribuidor de chuva\" só pode ter uma secção de entrada.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"O componente \"Mudança do distribuidor de chuva\" só pode ter uma secção de entrada."}</p>
    </div>
  </body>
</html>", "AW_RegenspendeNur1Eingang");
        }

        /// <summary>
        /// This is the success counterpart of AW_NichtSchadloseUeberflutung and takes the same area
        /// label. As there, the label appears only in the summary.
        /// </summary>
        public static DitaText AW_Rueckstau_Success(string flächenBezeichnung)
        {
            // For "Pátio", the summary reads ...da área "Pátio" que pode ser inundada sem danos.
            // The detail paragraph keeps its leading space.
            return new DitaText($"Em caso de refluxo, a água emerge da área \"{flächenBezeichnung}\" que pode ser inundada sem danos.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$" Se a água recuar, emerge na área que pode ser inundada sem danos."}</p>
    </div>
  </body>
</html>", "AW_Rueckstau_Success");
        }

        /// <summary>
        /// This message has no arguments. Its sibling AW_SW_GrundleitungMindestensDN80 gives the
        /// same detail advice but states a different minimum size and reference.
        /// </summary>
        public static DitaText AW_RW_GrundleitungMindestensDN100()
        {
            // The summary uses a verbatim interpolated string ($@) with no holes and no quotes, so
            // it evaluates to exactly the characters written.
            return new DitaText($@"Um tubo subterrâneo deve ter um diâmetro nominal mínimo de DN 100. [DIN 1986-100 | Para. 14.2.7.3]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Nas opções, selecionar séries de tubos que contenham as larguras nominais necessárias (ou maiores)."}</p>
    </div>
  </body>
</html>", "AW_RW_GrundleitungMindestensDN100");
        }

        /// <summary>
        /// This message is parameterless. The summary says the application limits were exceeded,
        /// and the detail says the pipe must then be vented and sized as a collecting pipe.
        /// </summary>
        public static DitaText AW_SammelanschlussleitungAnwendungsgrenzenUeberschritten()
        {
            // The bracketed reference is written without the spaces used in the other summaries.
            // It is stored exactly as typed.
            return new DitaText($"Os limites de aplicação para tubos de ligação colectiva foram ultrapassados; trata-se de um tubo coletivo. [DIN1986-100 | Para.14.1.3.3]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Se um dos limites de aplicação não puder ser cumprido, trata-se de um tubo coletor que deve ser ventilado e dimensionado de acordo com a norma DIN1986-100, parágrafo 14.1.5."}</p>
    </div>
  </body>
</html>", "AW_SammelanschlussleitungAnwendungsgrenzenUeberschritten");
        }

        /// <summary>
        /// This message reports that collective main vents need deflections of at most 45°, then
        /// gives short fixed advice to check the section's properties.
        /// </summary>
        public static DitaText AW_SammelhauptlüftungUmlenkung()
        {
            // The degree sign is a literal character. This is possible because the HTML template
            // declares the charset as utf-8 and the C# string holds Unicode text.
            return new DitaText($"Os sistemas de ventilação colectiva principal devem ser concebidos com deflexões inferiores ou iguais a 45°. [DIN 1986-100 | Para. 6.5.2]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Verificar as propriedades da secção."}</p>
    </div>
  </body>
</html>", "AW_SammelhauptlüftungUmlenkung");
        }

        /// <summary>
        /// The first argument is inserted right after "DN " and the second fills the inner-diameter
        /// value. For example, "150" and "145 mm" give "...superior a DN 150 e um diâmetro interno
        /// superior ou igual a 145 mm."
        /// </summary>
        public static DitaText AW_SammelHauptZuKlein(string größteHauptlüftung, string mindestDurchmesser)
        {
            // The summary is a verbatim interpolated string with two holes. Since it contains no
            // quotes, verbatim and regular forms would produce the same result here.
            return new DitaText($@"Ventilação principal colectiva demasiado pequena: não está disponível nenhum tubo com um diâmetro nominal superior a DN {größteHauptlüftung} e um diâmetro interno superior ou igual a {mindestDurchmesser}. [DIN 1986-100 | Para. 14.1.6.2]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Verificar os tubos disponíveis para a secção."}</p>
    </div>
  </body>
</html>", "AW_SammelHauptZuKlein");
        }

        /// <summary>
        /// The three arguments fill the present height, the open-area name in single quotes, and
        /// the permitted maximum, in that order. The detail paragraph holds only the advice to
        /// reduce the drained area.
        /// </summary>
        public static DitaText AW_StauhoehenAufFreiflaechenValidierung(string stauhöheVorhanden, string freifläche, string maxZulStauhöhe)
        {
            // For "4 cm", "Parque" and "3 cm", the summary reads "A altura de 4 cm da área aberta
            // 'Parque' excede a altura máxima permitida de 3 cm."
            return new DitaText($"A altura de {stauhöheVorhanden} da área aberta '{freifläche}' excede a altura máxima permitida de {maxZulStauhöhe}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$" Reduzir a área a drenar."}</p>
    </div>
  </body>
</html>", "AW_StauhoehenAufFreiflaechenValidierung");
        }

        /// <summary>
        /// This mirrors AW_StauhoehenAufFreiflaechenValidierung, but for a roof area. Its detail
        /// advice also suggests changing the selected product.
        /// </summary>
        public static DitaText AW_StauhoehenValidierung(string stauhöheVorhanden, string dachfläche, string maxZulStauhöhe)
        {
            // The arguments are used in the same order as in the open-area version: the present
            // level, the roof-area name in quotes, then the permitted maximum.
            return new DitaText($"O nível de água de {stauhöheVorhanden} da área do telhado '{dachfläche}' excede o nível de água máximo permitido de {maxZulStauhöhe}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$" Reduzir a área a drenar ou mudar o produto selecionado."}</p>
    </div>
  </body>
</html>", "AW_StauhoehenValidierung");
        }

        /// <summary>
        /// This is the parameterless minimum-size message. Apart from the summary's stated size and
        /// reference, it shares its detail paragraph with AW_RW_GrundleitungMindestensDN100.
        /// </summary>
        public static DitaText AW_SW_GrundleitungMindestensDN80()
        {
            // Both texts are constant, so the result does not vary between calls.
            return new DitaText($"Um tubo subterrâneo deve ter um diâmetro nominal mínimo de DN 80. [DIN 1986-100 | Para. 14.1.5.3]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Nas opções, selecionar séries de tubos que contenham as larguras nominais necessárias (ou maiores)."}</p>
    </div>
  </body>
</html>", "AW_SW_GrundleitungMindestensDN80");
        }

        /// <summary>
        /// This message reports that one or more section types could not be determined. The summary
        /// uses parenthesised plural forms, so it fits both one and several sections.
        /// </summary>
        public static DitaText AW_TeilstreckentypNichtBestimmbar()
        {
            // No section numbers are passed in, so the detail paragraph only asks the user to
            // check the affected sections.
            return new DitaText($"O(s) tipo(s) de secção não pode(m) ser determinado(s).", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Não foi possível determinar o tipo de secção a partir do desenho. Por favor, verifique as secções afectadas."}</p>
    </div>
  </body>
</html>", "AW_TeilstreckentypNichtBestimmbar");
        }

        /// <summary>
        /// This message states a lower bound: the angle between the two sections must exceed
        /// minWinkel. The summary and the detail paragraph contain the same sentence with all four
        /// values.
        /// </summary>
        public static DitaText AW_TeilstreckenWinkelGroesser90Grad(string winkel, string teilstrecke1, string teilstrecke2, string minWinkel)
        {
            // For winkel "60", sections "4" and "5" and minWinkel "90", both texts read "O ângulo
            // 60 graus entre a secção 4 e a secção 5 deve ser superior a 90 graus."
            return new DitaText($@"O ângulo {winkel} graus entre a secção {teilstrecke1} e a secção {teilstrecke2} deve ser superior a {minWinkel} graus.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"O ângulo {winkel} graus entre a secção {teilstrecke1} e a secção {teilstrecke2} deve ser superior a {minWinkel} graus."}</p>
    </div>
  </body>
</html>", "AW_TeilstreckenWinkelGroesser90Grad");
        }

        /// <summary>
        /// This message states an upper bound: the angle must be less than or equal to maxWinkel.
        /// It is otherwise built like AW_TeilstreckenWinkelGroesser90Grad, with the text repeated
        /// in both parts.
        /// </summary>
        public static DitaText AW_TeilstreckenWinkelKleiner90Grad(string winkel, string teilstrecke1, string teilstrecke2, string maxWinkel)
        {
            // For winkel "120", sections "2" and "3" and maxWinkel "90", the sentence ends
            // "...deve ser inferior ou igual a 90 graus." Only the comparison wording differs from
            // the lower-bound message.
            return new DitaText($@"O ângulo {winkel} graus entre a secção {teilstrecke1} e a secção {teilstrecke2} deve ser inferior ou igual a {maxWinkel} graus.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"O ângulo {winkel} graus entre a secção {teilstrecke1} e a secção {teilstrecke2} deve ser inferior ou igual a {maxWinkel} graus."}</p>
    </div>
  </body>
</html>", "AW_TeilstreckenWinkelKleiner90Grad");
        }

        /// <summary>
        /// The section number appears in both texts, in a parenthesised suffix. The wording differs
        /// slightly between them: "TS no." in the summary and "TS n.º" in the detail.
        /// </summary>
        public static DitaText AW_TsOhneGefaelle(string teilstreckeNr)
        {
            // For teilstreckeNr "17", the summary ends "(TS no.: 17)." and the paragraph ends "(TS
            // n.º: 17).".
            return new DitaText($"Não foi possível determinar o gradiente na secção. Por favor, verifique o declive e o tipo de TS (TS no.: {teilstreckeNr}).", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Não foi possível determinar o gradiente na secção. Verificar o gradiente e o tipo de TS (TS n.º: {teilstreckeNr})."}</p>
    </div>
  </body>
</html>", "AW_TsOhneGefaelle");
        }

        /// <summary>
        /// This message is parameterless. The summary states where the inside/outside transition
        /// may occur, and the detail gives generic advice to check the entries.
        /// </summary>
        public static DitaText AW_UebergangInnenAussenInFallleitung()
        {
            // Both strings are fixed, so repeated calls return the same content.
            return new DitaText($"A transição interior/exterior só pode ser efectuada em tubagens horizontais. [DIN 1986-100 | Para. 1]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Por favor, verifique as entradas que efectuou."}</p>
    </div>
  </body>
</html>", "AW_UebergangInnenAussenInFallleitung");
        }

        /// <summary>
        /// Both arguments appear only in the summary. The detail paragraph is constant text stating
        /// a 70 mm figure and is not built from maxhöhe.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhoehe_70mm(string aufstauhöhe, string maxhöhe)
        {
            // For aufstauhöhe "85 mm" and maxhöhe "70 mm", the summary reads "O nível de refluxo
            // 85 mm excede 70 mm." followed by the bracketed reference.
            return new DitaText($@"O nível de refluxo {aufstauhöhe} excede {maxhöhe}. [DIN 1986-100 | Para. 14.2.5]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"A altura do remanso excede os 70 mm, por favor verifique a entrada da área a ser drenada e a estática do telhado."}</p>
    </div>
  </body>
</html>", "AW_UeberschreitungAufstauhoehe_70mm");
        }
    }
}
