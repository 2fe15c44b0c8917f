/*
 * Builds Portuguese user-facing messages for pipe-network design checks, each returned as a
 * DitaText made from three strings: a one-line short text, a complete HTML page for a detail view,
 * and a key string. Every factory method is static and keeps no state, so each call interpolates
 * its string arguments and constructs a fresh object, and no call order matters. All the HTML
 * pages share one fixed head with a relative stylesheet link and an inline font rule, and put a
 * single paragraph inside a task-body div. Some methods repeat the short text in that paragraph,
 * while others put a hint there instead. Bracketed norm references appear only in the short texts.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    public static partial class DitaTextFactory
    {
        #region Fehler

        /// <summary>
        /// Reports that no fire-protection sleeve fits a nominal size. tsDn is inserted after "DN"
        /// in the short text only, so with "100" it ends in "DN 100.", while the HTML paragraph
        /// holds a fixed hint to match the sleeve size to the TS size and never shows the value.
        /// Because the third argument repeats the method name as a literal string, renaming the
        /// method leaves the key unchanged unless the literal is edited too; the same holds for
        /// every method here.
        /// </summary>
        public static DitaText EsKonnteKeinePassendeBrandSchutzManschetteErmitteltWerden(string tsDn)
        {
            // In the $@ verbatim interpolated HTML string, each doubled quote emits one quote
            // character, and the CSS braces are doubled so they are not read as placeholders. The
            // paragraph placeholder contains a nested interpolated string whose result is inserted
            // as it stands, with no HTML encoding applied by this code.
            return new DitaText($@"Não existe manga de proteção contra incêndios disponível para o diâmetro nominal DN {tsDn}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Ajustar a largura nominal da manga de proteção contra incêndios à largura nominal da TS."}</p>
    </div>
  </body>
</html>", "EsKonnteKeinePassendeBrandSchutzManschetteErmitteltWerden");;
        }

        /// <summary>
        /// Both texts carry the same sentence with the pressure difference and the volume flow
        /// inserted in that order. No unit symbol is appended after either value, so any unit must
        /// already be part of the strings passed in. For example, "200 hPa" and "1.2 l/s" appear
        /// exactly as given.
        /// </summary>
        public static DitaText EsKonnteKeinePassendePumpeErmitteltWerden(string Druckdifferenz, string VolumenstromMitEinheit)
        {
            // C# interpolation inserts a null argument as an empty string rather than throwing. A
            // null Druckdifferenz therefore yields "diferença de pressão de  com", with a doubled
            // space.
            return new DitaText($@"Não foi possível encontrar uma bomba adequada que gere uma diferença de pressão de {Druckdifferenz} com o caudal volúmico {VolumenstromMitEinheit}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Não foi possível encontrar uma bomba adequada que gere uma diferença de pressão de {Druckdifferenz} com o caudal volúmico {VolumenstromMitEinheit}."}</p>
    </div>
  </body>
</html>", "EsKonnteKeinePassendePumpeErmitteltWerden");;
        }

        /// <summary>
        /// Takes no arguments, so both texts are constants. The short text is a plain literal, and
        /// the paragraph wraps the same literal in a placeholder, which gives identical wording in
        /// both views.
        /// </summary>
        public static DitaText EsKonnteKeinInlinerFormstueckErmitteltWerden()
        {
            return new DitaText("Não foi possível determinar o encaixe do inliner. Poderá ter de adaptar a série de tubos para o tipo de secção 'Tubo de revestimento de inliner'.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Não foi possível determinar o encaixe do inliner. Poderá ter de adaptar a série de tubos para o tipo de secção 'Tubo de revestimento de inliner'."}</p>
    </div>
  </body>
</html>", "EsKonnteKeinInlinerFormstueckErmitteltWerden");;
        }

        /// <summary>
        /// Bauteil is wrapped in single quotes, and Nennweite follows "DN" and comes before "ou
        /// superior". For example, Bauteil "X" and Nennweite "50" give "para 'X' em diâmetro
        /// nominal DN 50 ou superior." in both the short text and the paragraph.
        /// </summary>
        public static DitaText EsKonnteKeinPassendesProduktErmitteltWerden(string Bauteil, string Nennweite)
        {
            return new DitaText($@"Não foi possível encontrar nenhum produto adequado para '{Bauteil}' em diâmetro nominal DN {Nennweite} ou superior.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Não foi possível encontrar nenhum produto adequado para '{Bauteil}' em diâmetro nominal DN {Nennweite} ou superior."}</p>
    </div>
  </body>
</html>", "EsKonnteKeinPassendesProduktErmitteltWerden");;
        }

        /// <summary>
        /// Three preformatted strings fill the speed, design-flow and allowed pressure-loss slots,
        /// in parameter order. All three are plain strings with no unit text added, so swapping
        /// arguments at a call site silently swaps the values in the sentence. The parameter names
        /// describe units that only the caller's formatting can supply.
        /// </summary>
        public static DitaText EsKonnteKeinRohrtrennerGefundenWerdenDessenDruckverlustKleinGenugIst(string maximale_Stroemungsgeschwindigkeit_in_MeterProSec, string Auslegungsvolumenstrom_in_LtrProSec, string maximal_zulaessige_Druckdifferenz_in_hPa)
        {
            // The same sentence is built twice, once for the short text and once inside the
            // paragraph placeholder. A wording change must therefore be made in both places to
            // keep the two views consistent.
            return new DitaText($@"Não foi possível encontrar um separador de tubagens que cumpra a velocidade máxima de {maximale_Stroemungsgeschwindigkeit_in_MeterProSec} a um caudal volúmico de projeto de {Auslegungsvolumenstrom_in_LtrProSec}, cuja perda de pressão seja inferior a {maximal_zulaessige_Druckdifferenz_in_hPa} e cujo caudal máximo não seja excedido.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Não foi possível encontrar um separador de tubagens que cumpra a velocidade máxima de {maximale_Stroemungsgeschwindigkeit_in_MeterProSec} a um caudal volúmico de projeto de {Auslegungsvolumenstrom_in_LtrProSec}, cuja perda de pressão seja inferior a {maximal_zulaessige_Druckdifferenz_in_hPa} e cujo caudal máximo não seja excedido."}</p>
    </div>
  </body>
</html>", "EsKonnteKeinRohrtrennerGefundenWerdenDessenDruckverlustKleinGenugIst");;
        }

        /// <summary>
        /// Fixed message about an insulation product sequence that mixes two product kinds. This
        /// method performs no check on any sequence; it only supplies the wording, which is the
        /// same in both views.
        /// </summary>
        public static DitaText EsSindNurWickeldaemmungenOderDaemmschalenErlaubt()
        {
            return new DitaText("A sequência de produtos para o isolamento contém cascas de isolamento e isolamento envolvente. Todos os produtos devem ser do mesmo tipo.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"A sequência de produtos para o isolamento contém cascas de isolamento e isolamento envolvente. Todos os produtos devem ser do mesmo tipo."}</p>
    </div>
  </body>
</html>", "EsSindNurWickeldaemmungenOderDaemmschalenErlaubt");;
        }

        /// <summary>
        /// Fixed text for a hot-water flow path with more than one heater. The paragraph uses an
        /// interpolated string with no placeholders, so it matches the short text word for word.
        /// </summary>
        public static DitaText EsWirdDerzeitNurEinTrinkwassererwaermerProWarmwasserfliesswegUnterstuetzt()
        {
            return new DitaText("Atualmente, só é suportado um aquecedor de AQS por caminho de fluxo de AQS.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Atualmente, só é suportado um aquecedor de AQS por caminho de fluxo de AQS."}</p>
    </div>
  </body>
</html>", "EsWirdDerzeitNurEinTrinkwassererwaermerProWarmwasserfliesswegUnterstuetzt");;
        }

        /// <summary>
        /// Counterpart of the previous method for cold-water flow paths and coolers. It has the
        /// same structure and identical short and paragraph wording, and it takes no inputs.
        /// </summary>
        public static DitaText EsWirdNurEinKaltwasserKuehlerProKaltwasserfliesswegUnterstuetzt()
        {
            return new DitaText("Atualmente, só é suportado um arrefecedor de água fria por cada caminho de fluxo PWC.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Atualmente, só é suportado um arrefecedor de água fria por cada caminho de fluxo PWC."}</p>
    </div>
  </body>
</html>", "EsWirdNurEinKaltwasserKuehlerProKaltwasserfliesswegUnterstuetzt");;
        }

        /// <summary>
        /// The angle and the nominal size are inserted in that order, with "DN" written before the
        /// size. For example, winkel "90°" and Nennweite "25" give "deflexão adequada 90° em DN
        /// 25". No degree sign is added by the template.
        /// </summary>
        public static DitaText EsWurdeKeinPassenderWinkelGefunden(string winkel, string Nennweite)
        {
            return new DitaText($@"Não foi encontrada uma deflexão adequada {winkel} em DN {Nennweite} na sequência de tubagem.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Não foi encontrada uma deflexão adequada {winkel} em DN {Nennweite} na sequência de tubagem."}</p>
    </div>
  </body>
</html>", "EsWurdeKeinPassenderWinkelGefunden");;
        }

        /// <summary>
        /// Has the same slots and values as the previous method, plus a sentence saying the
        /// calculation continues with a zeta value of 0. The factory itself sets no zeta value, so
        /// any continuation with zero is done by whatever code issues this message.
        /// </summary>
        public static DitaText EsWurdeKeinPassenderWinkelGefundenWeiterMitZetaWert0(string winkel, string Nennweite)
        {
            return new DitaText($@"Não foi encontrada nenhuma deflexão adequada {winkel} em DN {Nennweite} na sequência de tubagem. O cálculo é continuado com um valor zeta de 0.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Não foi encontrada nenhuma deflexão adequada {winkel} em DN {Nennweite} na sequência de tubagem. O cálculo é continuado com um valor zeta de 0."}</p>
    </div>
  </body>
</html>", "EsWurdeKeinPassenderWinkelGefundenWeiterMitZetaWert0");;
        }

        #endregion

        #region Hinweis

        /// <summary>
        /// The size 70 is literal text and no argument is taken, so the message cannot report the
        /// size actually found. The paragraph replaces the norm reference with advice to check the
        /// pipe product sequence and the diagram.
        /// </summary>
        public static DitaText FallleitungDnKleiner70()
        {
            return new DitaText("Não existe nenhum tubo disponível que seja pelo menos DN 70. [DIN 1986-100 | Para. 14.1.4]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Por favor, verifique a sequência de produtos de tubos e o diagrama para diâmetros nominais especificados."}</p>
    </div>
  </body>
</html>", "FallleitungDnKleiner70");;
        }

        /// <summary>
        /// The 10-metre length and the 45° angle are fixed wording; no length or angle is measured
        /// here. The paragraph restates the rule and adds the reason of noise and air leaks, but
        /// drops the bracketed reference.
        /// </summary>
        public static DitaText FallleitungenAnbindungFehlerhaft()
        {
            return new DitaText("Os tubos de queda com mais de 10 metros devem ser ligados aos tubos colectores ou subterrâneos num ângulo de 45°. [DIN 1986-100 | Para. 6.2.2]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Para evitar ruídos e fugas de ar, os tubos de queda com mais de 10 metros de comprimento devem ser ligados a 45° aos tubos colectores ou subterrâneos."}</p>
    </div>
  </body>
</html>", "FallleitungenAnbindungFehlerhaft");;
        }

        /// <summary>
        /// Reports a passed check rather than a failure. The returned DitaText has the same shape
        /// as the error messages, so nothing in this method marks it as a success except its
        /// wording and its key string.
        /// </summary>
        public static DitaText FallleitungenAnschlussfrei_Success()
        {
            return new DitaText("Os tubos de queda foram planeados com \"zonas livres de ligação\". [DIN 1986-100 | Para. 6.2.2]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"As zonas livres de ligação foram verificadas de acordo com a norma."}</p>
    </div>
  </body>
</html>", "FallleitungenAnschlussfrei_Success");;
        }

        /// <summary>
        /// The short text states the rule about how a chain must end. The paragraph gives only a
        /// generic request to change the drawing, which is the same paragraph that
        /// FallleitungMussMitHauptLueftungAnfangen uses.
        /// </summary>
        public static DitaText FallleitungEndetMitFallleitungsverzug()
        {
            return new DitaText("Uma cadeia de tubos de queda só pode terminar com um tubo de queda e não com um atraso de tubo de queda.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Por favor, modifique o desenho em conformidade."}</p>
    </div>
  </body>
</html>", "FallleitungEndetMitFallleitungsverzug");;
        }

        /// <summary>
        /// This is one of four fixed zone messages that pair a length band with a zone kind. This
        /// one covers falls above 22 metres, with a 1.5-metre discharge-free run after the
        /// transition; the decimal comma is part of the literal.
        /// </summary>
        public static DitaText FallleitungenGroesser22MeterEinleitungAnschlussfrei()
        {
            return new DitaText("Os tubos de queda com mais de 22 metros requerem uma \"zona livre de ligação\": após a transição para o tubo coletor, não deve haver descarga durante pelo menos 1,5 metros. [DIN 1986-100 | Para. 6.2.2.3]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Os tubos de queda com mais de 22 metros requerem uma \"zona livre de ligação\": após a transição para o tubo coletor, não deve haver descarga durante pelo menos 1,5 metros."}</p>
    </div>
  </body>
</html>", "FallleitungenGroesser22MeterEinleitungAnschlussfrei");;
        }

        /// <summary>
        /// Covers the same band above 22 metres, but the rule concerns the last fall-pipe segment,
        /// which must be at least 2 metres long. The paragraph repeats the short text without the
        /// bracketed reference.
        /// </summary>
        public static DitaText FallleitungenGroesser22MeterEndeAnschlussfrei()
        {
            return new DitaText("Os tubos de queda com mais de 22 metros requerem uma \"zona livre de ligações\": o último segmento do tubo de queda deve ter pelo menos 2 metros de comprimento. [DIN 1986-100 | Para. 6.2.2.3]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Os tubos de queda com mais de 22 metros requerem uma \"zona livre de ligações\": o último segmento do tubo de queda deve ter pelo menos 2 metros de comprimento."}</p>
    </div>
  </body>
</html>", "FallleitungenGroesser22MeterEndeAnschlussfrei");;
        }

        /// <summary>
        /// Covers the band from over 10 to 22 metres, which has a shorter discharge-free run of 1
        /// metre after the transition than the band above 22 metres.
        /// </summary>
        public static DitaText FallleitungenKleiner22MeterEinleitungAnschlussfrei()
        {
            return new DitaText("Os tubos de queda com mais de 10 m a 22 m requerem uma \"zona livre de ligação\": não pode haver descarga durante pelo menos 1 m após a transição para o tubo coletor. [DIN 1986-100 | Para. 6.2.2.3]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Os tubos de queda com mais de 10 m a 22 m requerem uma \"zona livre de ligação\": não pode haver descarga durante pelo menos 1 m após a transição para o tubo coletor."}</p>
    </div>
  </body>
</html>", "FallleitungenKleiner22MeterEinleitungAnschlussfrei");;
        }

        /// <summary>
        /// Covers the lower band's end-segment rule. The 2-metre minimum is the same value that the
        /// above-22-metre variant states, so only the band wording differs between the two texts.
        /// </summary>
        public static DitaText FallleitungenKleiner22MeterEndeAnschlussfrei()
        {
            return new DitaText("Os tubos de queda com mais de 10 m a 22 m requerem uma \"zona livre de ligações\": o último segmento do tubo de queda deve ter pelo menos 2 m de comprimento. [DIN 1986-100 | Para. 6.2.2.3]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Os tubos de queda com mais de 10 m a 22 m requerem uma \"zona livre de ligações\": o último segmento do tubo de queda deve ter pelo menos 2 m de comprimento."}</p>
    </div>
  </body>
</html>", "FallleitungenKleiner22MeterEndeAnschlussfrei");;
        }

        /// <summary>
        /// The short text states the bypass requirement above 22 metres. The paragraph adds that
        /// connection-free zones alone are not enough to balance the pressure swings, so the two
        /// views differ in content, not only in the reference.
        /// </summary>
        public static DitaText FallleitungenUmgehungsleitungErforderlich()
        {
            return new DitaText("Os tubos de queda com mais de 22 metros requerem um tubo de derivação. [DIN 1986-100 | Para. 6.2.2.4]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Para tubos de queda com mais de 22 metros, deve ser sempre previsto um tubo de derivação. Não é suficiente para compensar as flutuações de pressão esperadas apenas com \"áreas de tubos sem ligação\"."}</p>
    </div>
  </body>
</html>", "FallleitungenUmgehungsleitungErforderlich");;
        }

        /// <summary>
        /// The method name contains umlauts, which are valid in C# identifiers, and the key literal
        /// repeats them exactly. selectedRohrDn appears only in the short text, while the count 4
        /// and the size 80 are fixed wording. For example, "70" gives "DN 70 do tubo selecionado é
        /// inferior a DN 80".
        /// </summary>
        public static DitaText FallleitungMehrAls4Küchenabläufe(string selectedRohrDn)
        {
            return new DitaText($@"Existem mais de 4 ralos de cozinha e o diâmetro nominal DN {selectedRohrDn} do tubo selecionado é inferior a DN 80. [DIN 1986-100 | Para. 14.1.4]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Por favor, verifique a sequência de produtos de tubos e o diagrama para diâmetros nominais fixos."}</p>
    </div>
  </body>
</html>", "FallleitungMehrAls4Küchenabläufe");;
        }

        /// <summary>
        /// Takes no input and returns a fixed rule about the first fall-pipe section. The paragraph
        /// is the generic request to modify the drawing.
        /// </summary>
        public static DitaText FallleitungMussMitHauptLueftungAnfangen()
        {
            return new DitaText("A primeira secção de um tubo de queda deve ser ligada a um sistema de ventilação principal.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Por favor, modifique o desenho em conformidade."}</p>
    </div>
  </body>
</html>", "FallleitungMussMitHauptLueftungAnfangen");;
        }

        /// <summary>
        /// mindestRohrGröße follows "de, pelo menos," with no unit appended, so "100 mm" must
        /// arrive already formatted. The paragraph drops the value and the table reference and
        /// gives the generic advice to check the product sequence and the diagram.
        /// </summary>
        public static DitaText FallleitungRwMindestGroesse(string mindestRohrGröße)
        {
            return new DitaText($@"Não está disponível nenhum tubo com um diâmetro interno de, pelo menos, {mindestRohrGröße}. [DIN EN 12056-3 | Tabela 8]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Por favor, verifique a sequência de produtos de tubos e o diagrama para diâmetros nominais especificados."}</p>
    </div>
  </body>
</html>", "FallleitungRwMindestGroesse");;
        }

        /// <summary>
        /// Three values fill the spacing, the target count and the actual count. For example, "10
        /// m", "3" and "2" give "a cada 10 m ... (Objetivo: 3, realidade: 2)".
        /// </summary>
        public static DitaText FallrohrstützenInFallleitungen(string abstandFallrohrStütze, string Soll, string Ist)
        {
            // The paragraph is not a copy of the short text: it labels the actual value "Real"
            // instead of "realidade" and leaves out the bracketed tag. An edit to one sentence
            // needs a matching edit to the other.
            return new DitaText($@"Nos tubos de queda, deve ser fornecido um suporte de tubo de queda a cada {abstandFallrohrStütze}, mas pelo menos um por tubo de queda. (Objetivo: {Soll}, realidade: {Ist}) [ACO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Nos tubos de queda, deve ser fornecido um suporte de tubo de queda a cada {abstandFallrohrStütze}, mas pelo menos um por tubo de queda. (Objetivo: {Soll}, Real: {Ist})"}</p>
    </div>
  </body>
</html>", "FallrohrstützenInFallleitungen");;
        }

        /// <summary>
        /// In this verbatim string each doubled quote becomes a literal quote around a value. Found
        /// type "A", link "B" and expected type "C" render as do tipo "A" ... item ID "B" ... do
        /// tipo "C", identically in both views.
        /// </summary>
        public static DitaText FalscherProduktTypFuerHerstellerIdArtikelnummer(string GefundenerTyp, string DatanormLink, string ErwarteterTyp)
        {
            return new DitaText($@"Existe apenas um produto do tipo ""{GefundenerTyp}"" para o item ID ""{DatanormLink}"". No entanto, é esperado um produto do tipo ""{ErwarteterTyp}"".", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Existe apenas um produto do tipo ""{GefundenerTyp}"" para o item ID ""{DatanormLink}"". No entanto, é esperado um produto do tipo ""{ErwarteterTyp}""."}</p>
    </div>
  </body>
</html>", "FalscherProduktTypFuerHerstellerIdArtikelnummer");;
        }

        /// <summary>
        /// The component name is put in single quotes and its handle in parentheses. For example,
        /// "V1" and "2F" give "o componente 'V1' (2F)". Empty strings still produce the quotes and
        /// parentheses around nothing.
        /// </summary>
        public static DitaText FehlendeMesseinrichtung(string Bauteil, string Bauteil_Handle)
        {
            return new DitaText($@"Verifique a base de dados de componentes: o componente '{Bauteil}' ({Bauteil_Handle}) deve ser atribuído a um dispositivo de medição e contagem.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Verifique a base de dados de componentes: o componente '{Bauteil}' ({Bauteil_Handle}) deve ser atribuído a um dispositivo de medição e contagem."}</p>
    </div>
  </body>
</html>", "FehlendeMesseinrichtung");;
        }

        /// <summary>
        /// Fixed message about a missing temperature sensor in a flow path. There is no parameter
        /// to identify the path, so the caller has to give any location by other means.
        /// </summary>
        public static DitaText FehlenderTemperaturSensorImSpuelFliessweg()
        {
            return new DitaText("Falta um sensor de temperatura no percurso do fluxo.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Falta um sensor de temperatura no percurso do fluxo."}</p>
    </div>
  </body>
</html>", "FehlenderTemperaturSensorImSpuelFliessweg");;
        }

        /// <summary>
        /// Fixed message about a missing return-mix pipe. The short text and the paragraph are the
        /// same sentence.
        /// </summary>
        public static DitaText FehlendeRuecklaufbeimischung()
        {
            return new DitaText("Não é ligado qualquer tubo de retorno de mistura.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Não é ligado qualquer tubo de retorno de mistura."}</p>
    </div>
  </body>
</html>", "FehlendeRuecklaufbeimischung");;
        }

        /// <summary>
        /// Block, Layer and Handle are inserted in that order, with the layer and the handle each
        /// in single quotes. For example, "B", "L" and "H" render as bloco "B bloco (layer: 'L' /
        /// handle: 'H'). The sentence ends without a full stop in both views.
        /// </summary>
        public static DitaText FehlendesBauteilFuerBlock(string Block, string Layer, string Handle)
        {
            return new DitaText($@"Para o bloco ""{Block} bloco (layer: '{Layer}' / handle: '{Handle}') não é armazenado qualquer componente", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Para o bloco ""{Block} bloco (layer: '{Layer}' / handle: '{Handle}') não é armazenado qualquer componente"}</p>
    </div>
  </body>
</html>", "FehlendesBauteilFuerBlock");;
        }        

        #endregion
    }
}
