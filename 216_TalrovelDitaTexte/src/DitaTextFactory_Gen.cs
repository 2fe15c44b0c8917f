/*
 * Builds the Portuguese message objects for checks on heating, drinking water and wall hydrant
 * networks. Each public static method takes zero or more values that are already formatted as
 * strings and puts them into a one-line summary. It then places an action hint, or in one case the
 * summary, into a fixed HTML page and returns a DitaText holding both texts and an id. The page is
 * a verbatim composite format string passed to string.Format with exactly one argument, so its
 * only placeholder is {0} and its CSS braces are doubled. The methods share no state and never
 * call each other, so they can be called in any order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports an underfloor heating element that has no R value. The text of bauteil goes
        /// inside single quotes in the summary, so FussbodenheizungOhneRWert("FB-1") gives a
        /// summary ending in 'FB-1'. A null bauteil interpolates as an empty string, which leaves
        /// empty quotes.
        /// </summary>
        public static DitaText FussbodenheizungOhneRWert(string bauteil)
        {
            var kurz = $"Não foi introduzido qualquer valor R no piso radiante '{bauteil}'.";
            // The page starts with a line break because the verbatim literal continues on the line
            // after @". string.Format turns each {{ and }} into a single brace, so the body rule
            // reaches the page as body { ... }. A single brace added to this template would make
            // string.Format throw a FormatException, and a second numbered placeholder would throw
            // because only one argument is passed.
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            // The hint has no interpolation holes, so the $ prefix leaves it unchanged. It is the
            // value that replaces {0}.
            var aktion = $"Introduza um valor R para o aquecimento por baixo do pavimento.";

            // The hint is passed as a format argument, not as part of the format string, so braces
            // inside it would be copied literally rather than parsed. nameof yields the method
            // name as a constant, so renaming the method also changes the id stored in the result.
            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{aktion}"), id: nameof(FussbodenheizungOhneRWert));
        }

        /// <summary>
        /// Takes no parameters, so every call builds the same summary, page and id. The hint asks
        /// the user to add a pump or check the pipe route.
        /// </summary>
        public static DitaText GenauEinePumpeProHydraulischemKreis()
        {
            var kurz = $"Em todas as redes hidráulicas deve estar presente uma bomba.";
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            var aktion = $"Por favor, adicione uma bomba ou verifique o trajeto da tubagem.";

            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{aktion}"), id: nameof(GenauEinePumpeProHydraulischemKreis));
        }

        /// <summary>
        /// geschwindigkeitAktuell and geschwindigkeitMax arrive as finished text, including any
        /// unit, and appear in that order in the summary before a bracketed standard reference.
        /// Both are plain strings, so swapping the arguments swaps the values in the sentence and
        /// nothing detects it.
        /// </summary>
        public static DitaText GrundleitungFliessgeschwindigkeitMaxÜberschritten(string geschwindigkeitAktuell, string geschwindigkeitMax)
        {
            var kurz = $"A velocidade do fluxo {geschwindigkeitAktuell} na secção é demasiado elevada. Não deve exceder {geschwindigkeitMax}. [DIN 1986-100 | Para. 14.1.5.3]";
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            // The hint does not use either speed. It only points to choosing suitable pipe series
            // in the options.
            var aktion = $"Selecionar as linhas de tubos adequadas nas opções.";

            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{aktion}"), id: nameof(GrundleitungFliessgeschwindigkeitMaxÜberschritten));
        }

        /// <summary>
        /// The summary names restdruck as the residual pressure set in the options and shows
        /// vorhandenerRestdruck in parentheses as the value that exceeds it. Only the summary uses
        /// these parameters.
        /// </summary>
        public static DitaText HeizungRestdruckUeberschritten(string restdruck, string vorhandenerRestdruck)
        {
            var kurz = $"A pressão residual de {restdruck} definida nas opções foi excedida ({vorhandenerRestdruck}).";
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            // The hint is one sentence followed by a two-item unordered list. The pieces are
            // concatenated into one string with CRLF breaks, and the whole markup, list included,
            // is inserted into the p element of the template.
            var aktion = $"Por favor, verifique a utilização de tecnologia de regulação adicional. " +
    "    <ul>\r\n  <li>Reduzir a pressão residual através da ligação roscada de retorno.</li>\r\n  " +
    "<li>Utilizar uma regulação de vários estágios com uma unidade de controlo a montante.</li>\r\n</ul>";

            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{aktion}"), id: nameof(HeizungRestdruckUeberschritten));
        }

        /// <summary>
        /// This is the success counterpart of the residual pressure message: the summary reports
        /// hydraulic balancing as done and gives maxRestDruck as the largest deviation.
        /// </summary>
        public static DitaText HeizungRestdruckUeberschritten_Success(string maxRestDruck)
        {
            var kurz = $"O equilíbrio hidráulico foi efectuado. O desvio máximo é {maxRestDruck}.";
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            // No separate hint is built here. The summary itself is formatted into the page, so
            // both texts carry the same sentence and maxRestDruck appears in each.
            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{kurz}"), id: nameof(HeizungRestdruckUeberschritten_Success));
        }

        /// <summary>
        /// Takes no parameters, and the hint repeats the summary word for word, so the page body
        /// only restates the summary. Several of the parameterless messages below follow the same
        /// pattern.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltKeinenWaermeerzeuger()
        {
            var kurz = $"O percurso do fluxo de aquecimento não inclui um gerador de calor.";
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            var aktion = $"O percurso do fluxo de aquecimento não inclui um gerador de calor.";

            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{aktion}"), id: nameof(HeizungsFliesswegEnthaeltKeinenWaermeerzeuger));
        }

        /// <summary>
        /// The summary and hint are the same sentence about more than one return fitting on a
        /// heating flow path. The id comes from a method name with a non-ASCII letter, which nameof
        /// copies unchanged.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEineRücklaufverschraubung()
        {
            var kurz = $"O percurso do fluxo de aquecimento contém mais do que uma conexão de retorno.";
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            var aktion = $"O percurso do fluxo de aquecimento contém mais do que uma conexão de retorno.";

            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{aktion}"), id: nameof(HeizungsFliesswegEnthaeltMehrAlsEineRücklaufverschraubung));
        }

        /// <summary>
        /// The summary and hint both report more than one section-separating valve on the heating
        /// flow path. The call takes no input, so the result is fixed.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEinTeilstreckentrennendesVentil()
        {
            var kurz = $"O percurso do fluxo de aquecimento contém mais do que uma válvula de corte separadora de secções.";
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            var aktion = $"O percurso do fluxo de aquecimento contém mais do que uma válvula de corte separadora de secções.";

            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{aktion}"), id: nameof(HeizungsFliesswegEnthaeltMehrAlsEinTeilstreckentrennendesVentil));
        }

        /// <summary>
        /// This has the same shape as the two methods above, with the thermostatic valve as the
        /// item counted more than once.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEinThermostatventil()
        {
            var kurz = $"O percurso do fluxo de aquecimento contém mais do que uma válvula termostática.";
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            var aktion = $"O percurso do fluxo de aquecimento contém mais do que uma válvula termostática.";

            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{aktion}"), id: nameof(HeizungsFliesswegEnthaeltMehrAlsEinThermostatventil));
        }

        /// <summary>
        /// Anzahl is the number of generators in series. It is interpolated mid-sentence as given,
        /// so formatting the number is the caller's job, and a null or empty value leaves a gap in
        /// the sentence. The hint ignores it and asks the user to check that the flow direction to
        /// consumers is clearly defined.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltZuVieleWaermeerzeuger(string Anzahl)
        {
            var kurz = $"Não é suportado um percurso de fluxo com geradores {Anzahl} em série.";
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            var aktion = $"Verifique se a direção do fluxo para os consumidores está sempre claramente definida.";

            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{aktion}"), id: nameof(HeizungsFliesswegEnthaeltZuVieleWaermeerzeuger));
        }

        /// <summary>
        /// EntnahmeVolumenstrom is the withdrawal flow and Löschwasserbedarf the extinguishing
        /// water demand. They appear in that order, followed by a bracketed standard reference. The
        /// hint is a fixed sentence offering two remedies.
        /// </summary>
        public static DitaText HydrantEntnahmeVolumenstromKleinerLoeschwasserbedarf(string EntnahmeVolumenstrom, string Löschwasserbedarf)
        {
            var kurz = $"O caudal volúmico de retirada da instalação de água potável de {EntnahmeVolumenstrom} é menor numa secção do que a necessidade de água de extinção de {Löschwasserbedarf}. [DIN 1988-600 | Para. 4.2]";
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            var aktion = $"O sistema de tubagem deve ser modificado estruturalmente ou as bocas de incêndio de parede devem ser alimentadas através de um sistema de reforço de pressão separado, de acordo com a norma DIN 14462.";

            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{aktion}"), id: nameof(HydrantEntnahmeVolumenstromKleinerLoeschwasserbedarf));
        }

        /// <summary>
        /// The three values fill the summary in parameter order: the allowed maximum flow pressure,
        /// the component it belongs to, and the amount by which it is exceeded. For example, ("8
        /// bar", "WH-2", "0.5 bar") reads as 8 bar of WH-2 exceeded by 0.5 bar.
        /// </summary>
        public static DitaText HydrantFliessdruckUeberschritten(string maximaler_Druck, string Bauteil, string Druckueberschuss)
        {
            var kurz = $"A pressão de fluxo máxima permitida de {maximaler_Druck} de {Bauteil} é excedida por {Druckueberschuss}. [DIN 14462 | Para. 4.1.4]";
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            // "Verificar " is followed by a six-item list of things to check. Like the other list
            // hints, the markup ends up inside the single p element of the page.
            var aktion = $"Verificar " +
    "    <ul>\r\n  <li>a pressão mínima de alimentação do nível de pressão</li>\r\n  " +
    "<li>a pressão máxima do caudal da boca de incêndio nas opções de projeto</li>\r\n  " +
    "<li>a altura geodésica da boca de incêndio</li>\r\n  <li>o traçado da tubagem ou a estrutura da rede</li>\r\n  " +
    "<li>a pressão mínima de alimentação da boca de incêndio</li>\r\n  <li>a necessidade de um redutor de pressão</li>\r\n</ul>";

            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{aktion}"), id: nameof(HydrantFliessdruckUeberschritten));
        }

        /// <summary>
        /// This mirrors HydrantFliessdruckUeberschritten for the static rather than the flow
        /// pressure, with the same parameter order and standard reference. The only difference in
        /// the hint list is its second item.
        /// </summary>
        public static DitaText HydrantRuhedruckUeberschritten(string maximaler_Druck, string Bauteil, string Druckueberschuss)
        {
            var kurz = $"A pressão de repouso máxima permitida de {maximaler_Druck} de {Bauteil} é excedida por {Druckueberschuss}. [DIN 14462 | Para. 4.1.4]";
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            var aktion = $"Verificar " +
    "    <ul>\r\n  <li>a pressão mínima de alimentação do nível de pressão</li>\r\n  " +
    "<li>a pressão máxima de repouso da boca de incêndio nas opções de projeto</li>\r\n  " +
    "<li>a altura geodésica da boca de incêndio</li>\r\n  <li>o traçado da tubagem ou a estrutura da rede</li>\r\n  " +
    "<li>a pressão mínima de alimentação da boca de incêndio</li>\r\n  <li>a necessidade de um redutor de pressão</li>\r\n</ul>";

            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{aktion}"), id: nameof(HydrantRuhedruckUeberschritten));
        }

        /// <summary>
        /// VorhandenesVolumen goes in parentheses after a limit that is written directly into the
        /// sentence. The limit is not a parameter, so changing it means editing this literal. The
        /// escaped quotes put double quotes around the hydrant type name.
        /// </summary>
        public static DitaText HydrantTypSEinzelZuleitungsVolumen(string VorhandenesVolumen)
        {
            var kurz = $"O volume máximo permitido do tubo de ligação individual para a \"boca de incêndio de parede tipo S\" de 1,5 litros foi ultrapassado. ({VorhandenesVolumen}). [DIN 1988-600 | Para. 4.1.5]";
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            // The hint gives two options: loop the tap point or add an automatic flushing group on
            // the supply line.
            var aktion = $"Por favor, faça um loop no ponto de utilização ou coloque um grupo de lavagem automática na linha de abastecimento.";

            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{aktion}"), id: nameof(HydrantTypSEinzelZuleitungsVolumen));
        }

        public static DitaText HydraulischeWeicheSchaltungNichtErkannt()
        {
            var kurz = $"O separador hidráulico não foi ligado corretamente.";
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            // The leading and trailing spaces of the literal are kept, and string.Format inserts
            // them unchanged inside the p element. HTML rendering collapses such whitespace, so
            // they do not show on the page.
            var aktion = $"     Por favor, ligue o separador hidráulico corretamente.       ";

            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{aktion}"), id: nameof(HydraulischeWeicheSchaltungNichtErkannt));
        }

        /// <summary>
        /// This is the singular, parameterless form: one diaphragm expansion vessel is required.
        /// The hint repeats the summary.
        /// </summary>
        public static DitaText HzMagFehlt()
        {
            var kurz = $"No sistema de distribuição hidráulica é necessário um vaso de expansão com membrana.";
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            var aktion = $"No sistema de distribuição hidráulica é necessário um vaso de expansão com membrana.";

            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{aktion}"), id: nameof(HzMagFehlt));
        }

        /// <summary>
        /// This is the plural form. AnzahlMags gives the total number of vessels required and
        /// appears only in the summary. The hint explains the count as one vessel per heat
        /// generator plus one for the rest of the network.
        /// </summary>
        public static DitaText HzMagsFehlen(string AnzahlMags)
        {
            var kurz = $"É necessário um total de {AnzahlMags} vasos de expansão com diafragma no sistema de distribuição hidráulica.";
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            var aktion = $"É necessário um vaso de expansão para cada gerador térmico. Também é necessário um vaso de expansão para o resto da rede do sistema de distribuição.";

            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{aktion}"), id: nameof(HzMagsFehlen));
        }

        /// <summary>
        /// The summary and hint are one identical sentence. The response pressure of the assumed
        /// safety valve is part of the literal, not a parameter.
        /// </summary>
        public static DitaText HzSicherheitsVentilFehlt()
        {
            var kurz = $"É necessária uma válvula de segurança no sistema de distribuição hidráulica. Para o projeto de um vaso de expansão com membrana, assume-se, se necessário, uma válvula de segurança com uma pressão de resposta de 6 bar.";
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            var aktion = $"É necessária uma válvula de segurança no sistema de distribuição hidráulica. Para o projeto de um vaso de expansão com membrana, assume-se, se necessário, uma válvula de segurança com uma pressão de resposta de 6 bar.";

            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{aktion}"), id: nameof(HzSicherheitsVentilFehlt));
        }

        /// <summary>
        /// This parameterless message reports errors in recording the hydraulic sections, and the
        /// page body repeats the summary.
        /// </summary>
        public static DitaText HZ_HydraulischeAbschnitteErfassungsFehler()
        {
            var kurz = $"Erros no registo das secções hidráulicas.";
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            var aktion = $"Erros no registo das secções hidráulicas.";

            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{aktion}"), id: nameof(HZ_HydraulischeAbschnitteErfassungsFehler));
        }

        /// <summary>
        /// volumenMin is interpolated into both the summary and the hint, so the required minimum
        /// volume shows in both texts. It is inserted into the HTML as given.
        /// </summary>
        public static DitaText HZ_KeinPufferspeicherVerfügbar(string volumenMin)
        {
            var kurz = $"Não está disponível nenhum depósito de reserva com o volume mínimo exigido de {volumenMin}.";
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            var aktion = $"Não está disponível nenhum depósito de reserva com o volume mínimo exigido de {volumenMin}.";

            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{aktion}"), id: nameof(HZ_KeinPufferspeicherVerfügbar));
        }

        /// <summary>
        /// The two temperatures appear in parameter order, primary first and secondary second. The
        /// hint only points to checking the heat exchanger inlet and outlet temperatures and does
        /// not use them.
        /// </summary>
        public static DitaText HZ_KT_PrimaerKleinerSekundaerTemperatur(string primäreVorlaufTemperatur, string sekundäreVorlaufTemperatur)
        {
            var kurz = $"A temperatura do caudal primário {primäreVorlaufTemperatur} tem de ser inferior à temperatura do caudal secundário {sekundäreVorlaufTemperatur}.";
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            var aktion = $"Verificar as temperaturas à entrada e à saída do permutador de calor.";

            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{aktion}"), id: nameof(HZ_KT_PrimaerKleinerSekundaerTemperatur));
        }

        /// <summary>
        /// The summary says multi-generator systems are only considered with a matching licence.
        /// The hint is a fixed contact line.
        /// </summary>
        public static DitaText HZ_LizenzFür_MultiKessel_fehlt()
        {
            var kurz = $"Os sistemas de distribuição com mais de um gerador térmico só são tidos em conta com uma licença correspondente.";
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            var aktion = $"Para mais informações, contactar o departamento comercial da Talrovel: vendas@vendor.example.";

            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{aktion}"), id: nameof(HZ_LizenzFür_MultiKessel_fehlt));
        }

        /// <summary>
        /// The summary and hint are one sentence requiring at least one circulation circuit per
        /// heat generator.
        /// </summary>
        public static DitaText HZ_Mindestens1ZirkulationsKreis()
        {
            var kurz = $"Por razões técnicas, é necessário pelo menos um circuito de circulação para cada gerador térmico.";
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            var aktion = $"Por razões técnicas, é necessário pelo menos um circuito de circulação para cada gerador térmico.";

            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{aktion}"), id: nameof(HZ_Mindestens1ZirkulationsKreis));
        }

        /// <summary>
        /// leistung and minleistung appear in that order, the requested output and the lower bound
        /// it falls below. The hint is the same generic request to check the inputs that
        /// HZ_Mindest_Massenstrom_Hinweis uses.
        /// </summary>
        public static DitaText HZ_Mindest_Leistung_Hinweis(string leistung, string minleistung)
        {
            var kurz = $"O resultado pretendido de {leistung} é inferior a {minleistung}.";
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            var aktion = $"Por favor, verifique as entradas que efectuou.";

            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{aktion}"), id: nameof(HZ_Mindest_Leistung_Hinweis));
        }

        /// <summary>
        /// The three values fill the summary in order: the required mass flow, the output of the
        /// consumer it belongs to, and the minimum it falls below. Only the summary uses them.
        /// </summary>
        public static DitaText HZ_Mindest_Massenstrom_Hinweis(string massenstrom, string leistung, string minmassenstrm)
        {
            var kurz = $"O caudal mássico necessário de {massenstrom} para o consumidor com {leistung} é inferior a {minmassenstrm}.";
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            var aktion = $"Por favor, verifique as entradas que efectuou.";

            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{aktion}"), id: nameof(HZ_Mindest_Massenstrom_Hinweis));
        }

        /// <summary>
        /// This is the plural case, where one or more mixer circuits were not recognised, and the
        /// hint repeats the summary. HZ_MischerschaltungNichtErkannt below differs in case and
        /// number in its name and has its own hint.
        /// </summary>
        public static DitaText HZ_MischerSchaltungenNichtErkannt()
        {
            var kurz = $"Um ou mais circuitos misturadores não foram reconhecidos.";
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            var aktion = $"Um ou mais circuitos misturadores não foram reconhecidos.";

            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{aktion}"), id: nameof(HZ_MischerSchaltungenNichtErkannt));
        }

        /// <summary>
        /// This is the singular mixer circuit message. Its hint asks the user to check that
        /// consumers are not fed through different hydraulic circuits.
        /// </summary>
        public static DitaText HZ_MischerschaltungNichtErkannt()
        {
            var kurz = $"O circuito do misturador não pôde ser reconhecido";
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            var aktion = $"Verificar se os consumidores não são alimentados através de circuitos hidráulicos diferentes.";

            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{aktion}"), id: nameof(HZ_MischerschaltungNichtErkannt));
        }

        /// <summary>
        /// The summary and hint both report that the recharge capacity needed to size the buffer
        /// tank is missing. There are no parameters.
        /// </summary>
        public static DitaText HZ_NachladeLeistungPufferspeicherFehlt()
        {
            var kurz = $"Para o projeto do tanque de armazenamento tampão, falta a especificação da capacidade de recarga.";
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            var aktion = $"Para o projeto do tanque de armazenamento tampão, falta a especificação da capacidade de recarga.";

            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{aktion}"), id: nameof(HZ_NachladeLeistungPufferspeicherFehlt));
        }

        /// <summary>
        /// A percent sign follows anteilInProzent in the literal, so the caller passes only the
        /// number. For example, "80" gives "80%", while passing "80%" would print "80%%". The value
        /// is used in both the summary and the hint.
        /// </summary>
        public static DitaText HZ_QAbgabeWaermeErzeugerAnteilBedarf(string anteilInProzent)
        {
            var kurz = $"O gerador de calor cobre {anteilInProzent}% da procura máxima.";
            var lang = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";

            var aktion = $"O gerador de calor cobre {anteilInProzent}% da procura máxima.";

            return new DitaText(kurz: kurz, lang: string.Format(lang, $"{aktion}"), id: nameof(HZ_QAbgabeWaermeErzeugerAnteilBedarf));
        }
    }
}
