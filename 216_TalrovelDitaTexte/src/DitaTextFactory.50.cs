/*
 * Builds localized DitaText messages about ring pipes, circulation, comfort class and flow
 * pressure checks. Each static method pairs a short one-line message with a small HTML page and
 * passes both to the DitaText constructor, together with its own method name. Every page uses the
 * same head and stylesheet; only the paragraph content changes. Some methods show the short
 * message again in the page, others show a separate, longer detail text. Parameters are inserted
 * into the strings unchanged, so callers must pass text that is already formatted.
 */
using Talrovel.Messages.Contracts;
using System;
using System.Runtime.Remoting.Messaging;

namespace Talrovel.DitaTexte
{
    /// <summary>
    /// Holds no state, so each call builds a fresh DitaText and calls can run in any order.
    /// </summary>
    public static class DitaTextFactory
    {
        /// <summary>
        /// Uses the same string as both the short message and the page paragraph, so changing m
        /// changes both.
        /// </summary>
        public static DitaText UengueltigeRingleitungGefunden()
        {
            string m = "Encontrado tubo anelar inválido.";
            // In this interpolated verbatim string, "" stands for one quote and {{ }} for literal
            // CSS braces. Any brace added to the style block must also be doubled, or the compiler
            // reads it as an interpolation hole.
            string body =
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
        <p class=""p"">{m}</p>
    </div>
  </body>
</html>";

            // nameof gives the method name as a compile-time string, so renaming the method also
            // changes the name passed to DitaText.
            var dt = new DitaText(m,
                body, nameof(UengueltigeRingleitungGefunden));
            return dt;
        }

        /// <summary>
        /// The short message and the page differ here: m describes the short circuit in the ring,
        /// while the page paragraph only holds a fixed instruction to check the pipe route.
        /// </summary>
        public static DitaText UengueltigerRing_EineDirekteVerbindungVonAbgangUndZugangEinesStroemungsteilersIstNichtErlaubt()
        {
            string m = "Curto-circuito no anel: não foi encontrado nenhum tubo de saída do consumidor entre os tubos de saída e de entrada de um anel.";
            string body =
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
        <p class=""p"">{"Verificar o trajeto dos tubos."}</p>
    </div>
  </body>
</html>";

            var dt = new DitaText(m,
                body, nameof(UengueltigerRing_EineDirekteVerbindungVonAbgangUndZugangEinesStroemungsteilersIstNichtErlaubt));
            return dt;
        }

        /// <summary>
        /// Matches UngueltigePwhZirkulationHinterRing in structure; only the wording of the message
        /// differs (cold water versus hot water circulation).
        /// </summary>
        public static DitaText UngueltigePwcZirkulationHinterRing()
        {
            string m = "Não são permitidas tubagens de circulação sem o seu próprio refrigerador de água fria atrás de um anel.";
            string body =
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
        <p class=""p"">{m}</p>
    </div>
  </body>
</html>";

            var dt = new DitaText(m,
                body, nameof(UngueltigePwcZirkulationHinterRing));
            return dt;
        }

        /// <summary>
        /// As in the cold water variant, the message is reused as the page paragraph.
        /// </summary>
        public static DitaText UngueltigePwhZirkulationHinterRing()
        {
            string m = "Não são permitidas tubagens de circulação sem o seu próprio aquecedor de AQS atrás de um anel.";

            string body =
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
        <p class=""p"">{m}</p>
    </div>
  </body>
</html>";

            var dt = new DitaText(m,
                body, nameof(UngueltigePwhZirkulationHinterRing));
            return dt;
        }

        /// <summary>
        /// The page holds a multi-part hint, while the short message stays a single sentence.
        /// </summary>
        public static DitaText UngueltigeRingleitungErkannt()
        {
            string m = "Circuito de anel inválido ou curto-circuito reconhecido.";
            // The paragraph content is a nested verbatim string interpolated into the outer one.
            // It contains a <ul> list with three checks, so the list markup sits inside the p
            // element.
            string body = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"     Os circuitos em anel só são suportados na saída de separadores de caudal ou de peças em T de circuitos em anel.     Por favor, verifique     <ul>
  <li>o percurso do cabo para detetar curtos-circuitos e, se necessário, inserir curvas excessivas</li>
  <li>se existe uma peça em T nas linhas circulares sem separadores de fluxo</li>
  <li>no caso de curtos-circuitos na tecnologia de lavagem AB, que seja instalada uma válvula A antes da sobreposição dos percursos de fluxo de lavagem</li>
</ul>"}</p>
    </div>
  </body>
</html>";
            var dt = new DitaText(m, 
                body, nameof(UngueltigeRingleitungErkannt));
            return dt;
        }

        /// <summary>
        /// Takes five preformatted strings; only the short message uses them, and the page shows
        /// fixed advice.
        /// </summary>
        public static DitaText VerbraucherHatKomfortKlasseNull(string bauteilname, string sollentnahme, string sollausstosszeit, string istentnahme, string istausstosszeit)
        {
            // Places the values as (target extraction | target time) - actual: (actual extraction
            // | actual time). For example, passing "WT1", "a", "b", "c", "d" gives "… para WT1: (a
            // | b) - Atual: (c | d) [VDI 6003]".
            string nachricht = $@"Não é possível atingir uma classe de conforto de acordo com a VDI6003. Requisito mínimo para {bauteilname}: ({sollentnahme} | {sollausstosszeit}) - Atual: ({istentnahme} | {istausstosszeit}) [VDI 6003]";
            // Fixed advice with two lists: ways to raise the extraction flow, then ways to reduce
            // the non-circulating volume.
            string detail = $@"       Por favor, aumente o caudal de extração em:       <ul>
  <li>Aumentando o caudal de cálculo</li>
  <li>Aumentando a pressão de extração disponível</li>
</ul>       ou reduza o volume de não-circulação       <ul>
  <li>Reduzindo as larguras nominais</li>
  <li>Encurtando as secções ou ligando-as mais estreitamente ao sistema de circulação</li>
</ul>";

            // The page is built from two interpolated verbatim strings joined with +. The first
            // ends right after the detail hole, and the second closes the paragraph and the
            // document.
            string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{detail}" + $@"</p>
    </div>
  </body>
</html>";
            var dt = new DitaText(nachricht, text, nameof(VerbraucherHatKomfortKlasseNull));
            return dt;
        }

        /// <summary>
        /// The error text and section name are placed in one sentence, which serves as both the
        /// short message and the page paragraph.
        /// </summary>
        public static DitaText ZirkulationsvolumenstromVerteilungKannNichtBerechnetWerden(string Fehlermeldung, string Durchgangsteilstrecke)
        {
            // Fehlermeldung is inserted directly before "Secção de passagem:" with only a space in
            // between, so its own trailing punctuation decides how the sentence reads.
            string nachricht = $"A distribuição do caudal volúmico de circulação não pode ser calculada: {Fehlermeldung} Secção de passagem: {Durchgangsteilstrecke}.";

            string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{nachricht}</p>
    </div>
  </body>
</html>";
            var dt = new DitaText(nachricht, text, nameof(ZirkulationsvolumenstromVerteilungKannNichtBerechnetWerden));
            return dt;
        }

        /// <summary>
        /// Reports a passed check rather than an error and needs no input.
        /// </summary>
        public static DitaText ZuGeringerFliesswegDruckEntnahmeFliessweg_Success( )
        {
            // Only the short message carries the standard and paragraph reference; the page detail
            // repeats the sentence without it.
            string nachricht = "A pressão de caudal mínima exigida é mantida em todos os pontos de derivação. [DIN 1988-300 | Para. 5.2.1]";
            string detail = "A pressão de caudal mínima exigida é mantida em todos os pontos de derivação.";

            string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{detail}" + $@"</p>
    </div>
  </body>
</html>";
            var dt = new DitaText(nachricht, text, nameof(ZuGeringerFliesswegDruckEntnahmeFliessweg_Success));
            return dt;
        }

        /// <summary>
        /// The two values appear only in the short message; the page gives a general reason that
        /// does not depend on the inputs.
        /// </summary>
        public static DitaText ZuGrosseMischverbraucherDruckdifferenz(string maxdppwcpwh, string druckdifferenz)
        {
            // maxdppwcpwh is the limit and druckdifferenz appears after it in parentheses. For
            // example, "1 bar" and "1.5 bar" give "… PWC / PWH de 1 bar foi excedida. (1.5 bar)
            // …".
            string nachricht = $"A diferença máxima nas pressões de fluxo PWC / PWH de {maxdppwcpwh} foi excedida. ({druckdifferenz}) [DIN EN 806-2 | Para. 9.3]";
            string detail = $@"Para garantir que a válvula misturadora funciona corretamente, recomenda-se que a diferença máxima nas pressões de fluxo das vias de fluxo de derivação seja observada.";
            string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{detail}" + $@"</p>
    </div>
  </body>
</html>";
            var dt = new DitaText(nachricht, text, nameof(ZuGrosseMischverbraucherDruckdifferenz));
            return dt;
        }

        /// <summary>
        /// nennweite appears only in the short message; the page always recommends at most DN20,
        /// whatever value was passed.
        /// </summary>
        public static DitaText ZuGrosseRingNennweite(string nennweite)
        {
            string nachricht = $"Diâmetro nominal da conduta circular {nennweite}.";
            string detail = $@"Para aumentar a eficácia do separador de caudal, recomendamos o dimensionamento de larguras nominais de, no máximo, DN20 no anel. <ul>
  <li>Dividir os consumidores em vários anéis curtos.</li>
  <li>Alterar o traçado da tubagem para encurtar as secções.</li>
  <li>Reduzir as resistências individuais no sistema de tubagem.</li>
</ul>";
            string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{detail}" + $@"</p>
    </div>
  </body>
</html>";
            var dt = new DitaText(nachricht, text, nameof(ZuGrosseRingNennweite));
            return dt;
        }

        /// <summary>
        /// Unlike the other detail texts, this one uses the parameter as well, so the limit appears
        /// in both the message and the page.
        /// </summary>
        public static DitaText ZuGrosserRingVolumenstrom(string maxVolumenstrom)
        {
            string nachricht = $"O caudal total da conduta circular é superior a {maxVolumenstrom}.";
            // The limit is shown after the ΣVR_max label. For example, passing "2 l/s" gives
            // "(ΣVR_max 2 l/s)".
            string detail = $@"O fluxo higiénico através da conduta circular não pode ser assegurado se o caudal total for demasiado elevado (ΣVR_max {maxVolumenstrom}).";

            string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{detail}" + $@"</p>
    </div>
  </body>
</html>";
            var dt = new DitaText(nachricht, text, nameof(ZuGrosserRingVolumenstrom));
            return dt;
        }
    }
}
