/*
 * Builds Portuguese-language message objects for drinking-water checks. Each static method takes
 * zero to three caller-formatted strings and returns a new DitaText made of a one-line summary, an
 * HTML document and a key string. The summary usually ends with a bracketed reference tag. The
 * HTML wraps a longer explanation in one fixed page skeleton that links commonltr.css and sets an
 * inline body font rule. The methods hold no state and call nothing but the DitaText constructor,
 * so they can be called in any order, and every call allocates a fresh object. Most checks come in
 * pairs ending in NichtVorhanden and Vorhanden that differ only in wording, and the key literal
 * always repeats the method name.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{

    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Returns the message for a missing sampling point after the unit named by
        /// druckerhöhungsanlage; the same argument is spliced into both the summary and the HTML
        /// paragraph. The doubled braces in the style rule are escapes inside the verbatim
        /// interpolated string and come out as single CSS braces. The nested $"..." in the
        /// paragraph hole is evaluated first, and its result becomes the paragraph content. For
        /// druckerhöhungsanlage = "DEA-1", the summary reads "... pressão DEA-1 não disponível.
        /// [DIN EN 806-2 | Para. 12.2.5]".
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachDruckerhöhungsanlageNichtVorhanden(string druckerhöhungsanlage) => new DitaText(
            $"Ponto de amostragem PWC de acordo com o sistema de aumento de pressão {druckerhöhungsanlage} não disponível. [DIN EN 806-2 | Para. 12.2.5]",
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
        <p class=""p"">{$"Ponto de recolha de amostras PWC após sistema de aumento de pressão {druckerhöhungsanlage} não disponível."}</p>
    </div>
  </body>
</html>", "TW_PwcProbenahmestelleNachDruckerhöhungsanlageNichtVorhanden"
        );

        /// <summary>
        /// Positive counterpart of the method above: same parameter, page skeleton and reference
        /// tag, but the wording says the point is available. If the skeleton or tag is edited in
        /// only one method of a pair, the two outcomes of one check render differently.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachDruckerhöhungsanlageVorhanden(string druckerhöhungsanlage) => new DitaText(
            $"Ponto de amostragem PWC de acordo com o sistema de aumento de pressão {druckerhöhungsanlage} disponível. [DIN EN 806-2 | Para. 12.2.5]",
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
        <p class=""p"">{$"Ponto de amostragem de PWC após sistema de aumento de pressão {druckerhöhungsanlage} disponível."}</p>
    </div>
  </body>
</html>", "TW_PwcProbenahmestelleNachDruckerhöhungsanlageVorhanden"
        );

        /// <summary>
        /// The summary and the paragraph use different Portuguese wording for the softening unit,
        /// but both receive wasserenthärtungsanlage unchanged. An empty string therefore leaves a
        /// double space before "não disponível" in both texts, for example "água  não disponível".
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachWasserenthärtungsanlageNichtVorhanden(string wasserenthärtungsanlage) => new DitaText(
            $"Ponto de amostragem PWC Após o sistema de descalcificação da água {wasserenthärtungsanlage} não disponível. [DIN EN 806-2 | Para. 12.2.5]",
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
        <p class=""p"">{$"Ponto de amostragem de PWC Após o descalcificador {wasserenthärtungsanlage} não disponível."}</p>
    </div>
  </body>
</html>", "TW_PwcProbenahmestelleNachWasserenthärtungsanlageNichtVorhanden"
        );

        /// <summary>
        /// Available variant of the softener check. The summary phrase differs from the missing
        /// variant's, while the paragraph keeps the same word for the unit; only the final word and
        /// the key distinguish the two results.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachWasserenthärtungsanlageVorhanden(string wasserenthärtungsanlage) => new DitaText(
            $"Ponto de amostragem PWC de acordo com o sistema de amaciamento de água {wasserenthärtungsanlage} disponível. [DIN EN 806-2 | Para. 12.2.5]",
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
        <p class=""p"">{$"Ponto de amostragem de PWC após o descalcificador {wasserenthärtungsanlage} disponível."}</p>
    </div>
  </body>
</html>", "TW_PwcProbenahmestelleNachWasserenthärtungsanlageVorhanden"
        );

        /// <summary>
        /// Message for a missing sampling point after the meter passed as wasserzaehler. The
        /// parameter is spelled without the umlaut, while the method name and the key literal keep
        /// "Wasserzähler", so only the umlaut form appears in the returned key.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachWasserzählerNichtVorhanden(string wasserzaehler) => new DitaText(
            $"Ponto de amostragem PWC de acordo com o contador de água {wasserzaehler} não disponível. [DIN EN 806-2 | Para. 12.2.5]",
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
        <p class=""p"">{$"Ponto de amostragem de PWC de acordo com o contador de água {wasserzaehler} não disponível."}</p>
    </div>
  </body>
</html>", "TW_PwcProbenahmestelleNachWasserzählerNichtVorhanden"
        );

        /// <summary>
        /// Available variant of the meter check. The summary and paragraph carry almost the same
        /// sentence, differing only in "de PWC" in the paragraph, and both place the meter argument
        /// directly before the status word.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachWasserzählerVorhanden(string wasserzaehler) => new DitaText(
            $"Ponto de amostragem PWC de acordo com o contador de água {wasserzaehler} disponível. [DIN EN 806-2 | Para. 12.2.5]",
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
        <p class=""p"">{$"Ponto de amostragem de PWC de acordo com o contador de água {wasserzaehler} disponível."}</p>
    </div>
  </body>
</html>", "TW_PwcProbenahmestelleNachWasserzählerVorhanden"
        );

        /// <summary>
        /// "Vor" variant of the booster check: the summary says "antes do" and the paragraph says
        /// "a montante do", but both describe the point upstream of the named unit. The reference
        /// tag is the same as for the "Nach" methods above.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleVorDruckerhöhungsanlageNichtVorhanden(string druckerhöhungsanlage) => new DitaText(
            $"Ponto de amostragem PWC antes do sistema de aumento de pressão {druckerhöhungsanlage} não disponível. [DIN EN 806-2 | Para. 12.2.5]",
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
        <p class=""p"">{$"Ponto de amostragem de PWC a montante do sistema de aumento de pressão {druckerhöhungsanlage} não disponível."}</p>
    </div>
  </body>
</html>", "TW_PwcProbenahmestelleVorDruckerhöhungsanlageNichtVorhanden"
        );

        /// <summary>
        /// Available upstream booster message. Here the summary and the paragraph use the same
        /// upstream phrasing, so swapping the argument order or text in one place does not need to
        /// be mirrored for meaning, only for consistency.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleVorDruckerhöhungsanlageVorhanden(string druckerhöhungsanlage) => new DitaText(
            $"Ponto de amostragem PWC a montante do sistema de aumento de pressão {druckerhöhungsanlage} disponível. [DIN EN 806-2 | Para. 12.2.5]",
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
        <p class=""p"">{$"Ponto de amostragem PWC a montante do sistema de aumento de pressão {druckerhöhungsanlage} disponível."}</p>
    </div>
  </body>
</html>", "TW_PwcProbenahmestelleVorDruckerhöhungsanlageVorhanden"
        );

        /// <summary>
        /// Missing sampling point upstream of the softener. The summary names the softening system,
        /// and the paragraph uses a shorter term for the same unit; both interpolate
        /// wasserenthärtungsanlage at the same position before the status.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleVorWasserenthärtungsanlageNichtVorhanden(string wasserenthärtungsanlage) => new DitaText(
            $"Ponto de amostragem PWC antes do sistema de amaciamento de água {wasserenthärtungsanlage} não disponível. [DIN EN 806-2 | Para. 12.2.5]",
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
        <p class=""p"">{$"Ponto de amostragem de PWC a montante do descalcificador {wasserenthärtungsanlage} não disponível."}</p>
    </div>
  </body>
</html>", "TW_PwcProbenahmestelleVorWasserenthärtungsanlageNichtVorhanden"
        );

        /// <summary>
        /// Available upstream softener message. It mirrors the missing variant character for
        /// character except for dropping "não" and changing the key, which keeps paired outputs
        /// aligned when compared side by side.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleVorWasserenthärtungsanlageVorhanden(string wasserenthärtungsanlage) => new DitaText(
            $"Ponto de amostragem PWC antes do sistema de amaciamento de água {wasserenthärtungsanlage} disponível. [DIN EN 806-2 | Para. 12.2.5]",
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
        <p class=""p"">{$"Ponto de amostragem de PWC a montante do descalcificador {wasserenthärtungsanlage} disponível."}</p>
    </div>
  </body>
</html>", "TW_PwcProbenahmestelleVorWasserenthärtungsanlageVorhanden"
        );

        /// <summary>
        /// Takes a section number as a string and places it inside parentheses after "TS n.º:". For
        /// teilstreckennummer = "12", both texts contain "(TS n.º: 12)". A null argument formats as
        /// an empty string in C# interpolation, giving "(TS n.º: )" rather than an exception.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleAnbindungZirkusammelleitungNichtVorhanden(string teilstreckennummer) => new DitaText(
            $"O ponto de amostragem PWH-C não está disponível para ligação ao coletor de circulação (TS n.º: {teilstreckennummer}). [DIN EN 806-2 | Para. 12.2.5]",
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
        <p class=""p"">{$"Ponto de recolha de amostras PWH-C para ligação ao coletor de circulação (TS n.º: {teilstreckennummer}) não disponível."}</p>
    </div>
  </body>
</html>", "TW_PwhcProbenahmestelleAnbindungZirkusammelleitungNichtVorhanden"
        );

        /// <summary>
        /// Available variant for the circulation-manifold connection. The section number appears
        /// once in each text, and the paragraph ends right after the closing parenthesis, with the
        /// status word placed earlier in the sentence.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleAnbindungZirkusammelleitungVorhanden(string teilstreckennummer) => new DitaText(
            $"Ponto de amostragem PWH-C disponível para ligação ao coletor de circulação (TS n.º: {teilstreckennummer}). [DIN EN 806-2 | Para. 12.2.5]",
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
        <p class=""p"">{$"Ponto de amostragem PWH-C disponível para ligação ao coletor de circulação (TS n.º: {teilstreckennummer})."}</p>
    </div>
  </body>
</html>", "TW_PwhcProbenahmestelleAnbindungZirkusammelleitungVorhanden"
        );

        /// <summary>
        /// Missing sampling point in the least favourable circulation circuit. The paragraph writes
        /// "n.º TS" while the summary writes "TS n.º", so searching the rendered output for one
        /// label form matches only one of the two texts.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleUngünstigsterZirkukreisNichtVorhanden(string teilstreckennummer) => new DitaText(
            $"Célula de amostragem PWH-C no circuito de circulação menos favorável (TS n.º: {teilstreckennummer}) não disponível. [DIN EN 806-2 | Para. 12.2.5]",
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
        <p class=""p"">{$"Célula de recolha de amostras PWH-C no circuito de circulação menos favorável (n.º TS: {teilstreckennummer}) não disponível."}</p>
    </div>
  </body>
</html>", "TW_PwhcProbenahmestelleUngünstigsterZirkukreisNichtVorhanden"
        );

        /// <summary>
        /// Available variant for the least favourable circuit. The paragraph uses "n.º de TS" and
        /// "presente" where the summary uses "TS n.º" and "disponível"; both still carry the same
        /// section-number argument.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleUngünstigsterZirkukreisVorhanden(string teilstreckennummer) => new DitaText(
            $"Célula de amostragem PWH-C disponível no circuito de circulação menos favorável (TS n.º: {teilstreckennummer}). [DIN EN 806-2 | Para. 12.2.5]",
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
        <p class=""p"">{$"Célula de recolha de amostras PWH-C presente no circuito de circulação menos favorável (n.º de TS: {teilstreckennummer})."}</p>
    </div>
  </body>
</html>", "TW_PwhcProbenahmestelleUngünstigsterZirkukreisVorhanden"
        );

        /// <summary>
        /// From here through the water-heater outlet methods, the reference tag switches to "[DIN
        /// 1988-200 | Para. 3.9]". The pump argument is interpolated after "bomba de circulação" in
        /// both texts.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleVorZirkuPumpeNichtVorhanden(string pumpe) => new DitaText(
            $"Ponto de amostragem PWH-C antes da bomba de circulação {pumpe} não disponível. [DIN 1988-200 | Para. 3.9]",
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
        <p class=""p"">{$"Ponto de recolha de amostras PWH-C a montante da bomba de circulação {pumpe} não disponível."}</p>
    </div>
  </body>
</html>", "TW_PwhcProbenahmestelleVorZirkuPumpeNichtVorhanden"
        );

        /// <summary>
        /// Available variant of the pump check. The differing indentation of the argument lines
        /// lies outside the string literals and does not change the produced text, since the
        /// verbatim HTML content starts at the line beginnings inside the literal.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleVorZirkuPumpeVorhanden(string pumpe) => new DitaText(
           $"Ponto de amostragem PWH-C antes da bomba de circulação {pumpe} disponível. [DIN 1988-200 | Para. 3.9]",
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
        <p class=""p"">{$"Ponto de amostragem PWH-C a montante da bomba de circulação {pumpe} disponível."}</p>
    </div>
  </body>
</html>", "TW_PwhcProbenahmestelleVorZirkuPumpeVorhanden"
       );

        /// <summary>
        /// Missing sampling point at the outlet of the unit passed as trinkwassererwärmer. The
        /// argument follows "saída de" in both texts, so a value such as "TWE 1" yields "... saída
        /// de TWE 1 não disponível."
        /// </summary>
        public static DitaText TW_PwhProbenahmestelleAustrittTweNichtVorhanden(string trinkwassererwärmer) => new DitaText(
            $"Ponto de amostragem de PWH na saída de {trinkwassererwärmer} não disponível. [DIN 1988-200 | Para. 3.9]",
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
        <p class=""p"">{$"Ponto de amostragem PWH à saída de {trinkwassererwärmer} não disponível."}</p>
    </div>
  </body>
</html>", "TW_PwhProbenahmestelleAustrittTweNichtVorhanden"
        );

        /// <summary>
        /// Available variant of the outlet check. Its status word comes before the location in both
        /// texts ("disponível na saída de ..."), unlike the missing variant, where it ends the
        /// sentence.
        /// </summary>
        public static DitaText TW_PwhProbenahmestelleAustrittTweVorhanden(string trinkwassererwärmer) => new DitaText(
           $"Ponto de amostragem PWH disponível na saída de {trinkwassererwärmer}. [DIN 1988-200 | Para. 3.9]",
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
        <p class=""p"">{$"Ponto de recolha de amostras PWH disponível à saída de {trinkwassererwärmer}."}</p>
    </div>
  </body>
</html>", "TW_PwhProbenahmestelleAustrittTweVorhanden"
       );

        /// <summary>
        /// The two arguments appear only in the summary; the HTML body is fixed. For
        /// erforderlicherVolumenstrom = "0.5 l/s" and erreichterAnteil = "40", the summary contains
        /// "de 0.5 l/s ou 40 % do V". The paragraph hole holds a regular (non-verbatim) literal, so
        /// \r\n are escape sequences producing CRLF, and the embedded ul and li tags become list
        /// markup inside the paragraph.
        /// </summary>
        public static DitaText TW_RingNichtTurbulentDurchstroemt(string erforderlicherVolumenstrom, string erreichterAnteil) => new DitaText(
          $"Um fluxo turbulento através do anel resulta de uma extração a jusante de {erforderlicherVolumenstrom} ou {erreichterAnteil} % do V atrás do divisor de fluxo. [TELVIRO]",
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
        <p class=""p"">{"Verificar: Desenho geométrico     <ul>\r\n  <li>O traçado dos tubos no desenho corresponde ao que foi efetivamente planeado?</li>\r\n  <li>Os anéis podem ser divididos para reduzir o comprimento dos anéis?</li>\r\n  <li>Quantos consumidores são abastecidos pela tubagem em anel? Se necessário, utilizar um tubo com dispositivo de descarga automática?</li>\r\n</ul>Reduzir as resistências no anel    <ul>\r\n  <li>Todos os comprimentos, desvios e temperaturas de entrada de água (ligação à casa) foram corretamente introduzidos?</li>\r\n  <li>O material do tubo a utilizar foi definido?</li>\r\n  <li>O material do tubo é instalado em barras ou rolos?</li>\r\n  <li>Vão ser utilizadas curvas ou acessórios?</li>\r\n  <li>As peças em T estão planeadas de acordo com a direção do fluxo? Peça em T na passagem ou peça em T na saída?</li>\r\n  <li>Analisar as perdas de carga no interior da conduta anelar e, se necessário, reduzir as velocidades de escoamento na conduta anelar.</li>\r\n</ul>Aumentar a tomada de água a jusante     <ul>\r\n  <li>Selecionar o limitador de caudal no dispositivo de lavagem automática.</li>\r\n  <li>Ligar consumidores permanentes a jusante do anel.</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>", "TW_RingNichtTurbulentDurchstroemt"
       );

        /// <summary>
        /// Single-argument variant whose summary interpolates only the flushing flow. The checklist
        /// is a separate copy of the one above with two items reworded, so an edit to either list
        /// has to be made in both literals.
        /// </summary>
        public static DitaText TW_RingNichtTurbulentDurchstroemtVonSpueleinrichtung(string erforderlicherVolumenstrom) => new DitaText(
          $"Um fluxo turbulento através do anel resulta de um fluxo de volume de lavagem de {erforderlicherVolumenstrom}).",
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
        <p class=""p"">{"Verificar: Desenho geométrico     <ul>\r\n  <li>O traçado dos tubos no desenho corresponde ao que foi efetivamente planeado?</li>\r\n  <li>Os anéis podem ser divididos para reduzir o seu comprimento?</li>\r\n  <li>Quantos consumidores são alimentados pelo circuito em anel? Se necessário, utilizar um tubo com dispositivo de descarga automática?</li>\r\n</ul>Reduzir as resistências no anel    <ul>\r\n  <li>Todos os comprimentos, desvios e temperaturas de entrada de água (ligação à casa) foram corretamente introduzidos?</li>\r\n  <li>O material do tubo a utilizar foi definido?</li>\r\n  <li>O material do tubo é instalado em barras ou rolos?</li>\r\n  <li>Vão ser utilizadas curvas ou acessórios?</li>\r\n  <li>As peças em T estão planeadas de acordo com a direção do fluxo? Peça em T na passagem ou peça em T na saída?</li>\r\n  <li>Analisar as perdas de carga no interior da conduta anelar e, se necessário, reduzir as velocidades de escoamento na conduta anelar.</li>\r\n</ul>Aumentar a tomada de água a jusante     <ul>\r\n  <li>Selecionar o limitador de caudal no dispositivo de lavagem automática.</li>\r\n  <li>Ligar consumidores permanentes a jusante do anel.</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>", "TW_RingNichtTurbulentDurchstroemtVonSpueleinrichtung"
        );

        /// <summary>
        /// Takes no parameters; the $ prefix on literals without holes yields constant text, yet
        /// each call still builds a new DitaText. The summary ends with a bracketed source tag
        /// instead of a standard reference.
        /// </summary>
        public static DitaText TW_RohrTrennerAbsperrungFehlt() => new DitaText(
           $"Para trabalhos de manutenção, não estão previstas válvulas de fecho diretamente a montante e a jusante do separador de tubos. [TELVIRO]",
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
        <p class=""p"">{$"A Telviro recomenda o planeamento de uma válvula de fecho para trabalhos de manutenção a montante e a jusante de um separador de tubos."}</p>
    </div>
  </body>
</html>", "TW_RohrTrennerAbsperrungFehlt"
       );

        /// <summary>
        /// Parameterless message stating that dirt traps belong upstream of a separation station.
        /// Like the method above, its output never varies, and its summary carries the same
        /// bracketed source tag.
        /// </summary>
        public static DitaText TW_SchmutzfaengerVorTrennstation() => new DitaText(
            $"A montante de uma estação de separação devem ser instalados colectores de sujidade. [TELVIRO]",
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
        <p class=""p"">{$"A Telviro recomenda o planeamento de um coletor de sujidade a montante de uma estação de separação."}</p>
    </div>
  </body>
</html>", "TW_SchmutzfaengerVorTrennstation"
        );

        /// <summary>
        /// The circulation system name is wrapped in single quotes in the summary only; the
        /// paragraph is a fixed request to check the circulation in the simulation. No reference
        /// tag is appended to this summary.
        /// </summary>
        public static DitaText TW_Simualtionspflicht_statisch(string zirkulationsAnlage) => new DitaText(
            $"A simulação ainda não foi efectuada para o sistema de circulação regulado estaticamente '{zirkulationsAnlage}'.",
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
        <p class=""p"">{$"Por favor, verifique a circulação na simulação."}</p>
    </div>
  </body>
</html>", "TW_Simualtionspflicht_statisch"
        );

        /// <summary>
        /// The argument leads the summary, quoted and followed by a colon: for zirkulationsAnlage =
        /// "Z1", the summary starts "'Z1': O cálculo de simulação...". The paragraph is constant
        /// and explains why a physical simulation is required.
        /// </summary>
        public static DitaText TW_Simualtionspflicht_thermisch(string zirkulationsAnlage) => new DitaText(
            $"'{zirkulationsAnlage}': O cálculo de simulação deve ainda ser efectuado para verificar completamente o equilíbrio hidrónico.",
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
        <p class=""p"">{$"Os pontos de funcionamento determinados na norma podem divergir dos pontos de funcionamento reais. Por conseguinte, é essencial uma simulação física para garantir o equilíbrio hidrónico. Efetuar a simulação para o sistema de circulação."}</p>
    </div>
  </body>
</html>", "TW_Simualtionspflicht_thermisch"
        );

        /// <summary>
        /// Receives the target value and the valve's range as preformatted strings and only places
        /// them in the summary; it compares nothing. For kvSoll = "2.5", kvMin = "0.4" and kvMax =
        /// "1.6", the summary reads "(objetivo: 2.5) ... (intervalo KV: 0.4 - 1.6)". The paragraph
        /// ignores all three values.
        /// </summary>
        public static DitaText TW_StatischesRegulierVentilKonnteNichtEingestelltWerden(string kvSoll, string kvMin, string kvMax) => new DitaText(
            $"O valor KV necessário (objetivo: {kvSoll}) do cálculo não pode ser definido pela válvula de controlo selecionada (intervalo KV: {kvMin} - {kvMax}).",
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
        <p class=""p"">{$"O equilíbrio hidrónico do sistema deve ser verificado com a simulação."}</p>
    </div>
  </body>
</html>", "TW_StatischesRegulierVentilKonnteNichtEingestelltWerden"
        );
    }

}
