/*
 * Builds Portuguese-language validation and diagnostic messages as DitaText values, with one
 * static method per message in a partial static class. Each method passes three arguments to the
 * DitaText constructor: a one-line summary with any caller-supplied values interpolated, a full
 * HTML page, and the method's own name taken with nameof. The HTML page is the same in every
 * method: a charset meta tag, a stylesheet link, an inline body style and one div holding a single
 * paragraph. Only that paragraph's text changes between methods. The methods share no state, so
 * they can be called in any order, and each one builds its strings from its own parameters.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Both flow values arrive already formatted as strings and appear only in the summary. The
        /// HTML paragraph gives fixed guidance instead. For example, förderstrom "4,2 m³/h" and
        /// maxFörderstrom "3,0 m³/h" produce a summary that reads "O caudal de pico requerido de
        /// 4,2 m³/h não pode ser transportado (máx. 3,0 m³/h com alimentação adicional)."
        /// </summary>
        public static DitaText TW_TrennstationFoerderstromZuGross(string förderstrom, string maxFörderstrom)
        {
            // The HTML template is a verbatim interpolated string. In it, doubled quotes become
            // single quotes and doubled braces become literal braces, so the CSS rule "body { ...
            // }" survives interpolation. A single brace there would be read as an interpolation
            // hole and would not compile. The paragraph hole holds a nested interpolated string.
            // Here that string has no holes, so it yields just its literal text.
            return new DitaText($"O caudal de pico requerido de {förderstrom} não pode ser transportado (máx. {maxFörderstrom} com alimentação adicional).",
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
        <p class=""p"">{$"Por favor, divida os consumidores em várias estações de separação."}</p>
    </div>
  </body>
</html>", nameof(TW_TrennstationFoerderstromZuGross));
        }

        /// <summary>
        /// förderstrom appears only in the summary, and the paragraph gives fixed guidance without
        /// the value. Interpolation turns a null argument into an empty string. A null therefore
        /// leaves a doubled space after "de" in the summary rather than throwing.
        /// </summary>
        public static DitaText TW_TrennstationZweiterZulaufWirdBenoetigt(string förderstrom)
        {
            return new DitaText($"O caudal de pico necessário de {förderstrom} não pode ser transportado permanentemente. Por conseguinte, é necessária uma segunda entrada.",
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
        <p class=""p"">{$"Por favor, planeie uma segunda entrada e o fornecimento para a mesma."}</p>
    </div>
  </body>
</html>", nameof(TW_TrennstationZweiterZulaufWirdBenoetigt));
        }

        /// <summary>
        /// There are no parameters, so every call yields the same two texts. The bracketed tag at
        /// the end of the summary is not repeated in the HTML. Its paragraph explains why the
        /// missing tank matters instead.
        /// </summary>
        public static DitaText TW_TrennstationMagFehlt()
        {
            return new DitaText($"Não foi planeado nenhum tanque de expansão com membrana após a estação de separação. [TELVIRO]",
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
        <p class=""p"">{$"As alterações de temperatura no sistema levam a flutuações de pressão, que podem causar avarias ou interrupções no funcionamento. Estas flutuações de pressão são absorvidas e eliminadas com um vaso de expansão com membrana, que também reduz o número de ciclos devido a retiradas muito pequenas no lado da pressão."}</p>
    </div>
  </body>
</html>", nameof(TW_TrennstationMagFehlt));
        }

        /// <summary>
        /// The summary and the HTML paragraph carry the same wording as two separate literals.
        /// Editing one therefore needs the same edit in the nested string inside the paragraph, or
        /// the two texts will drift apart.
        /// </summary>
        public static DitaText UebergangEinspritzleitungFehltInEinspritzschaltung()
        {
            return new DitaText($"Foi reconhecido um circuito de injeção. Por favor, substitua a válvula de injeção por um componente de tubo de injeção de transferência.",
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
        <p class=""p"">{$"Foi reconhecido um circuito de injeção. Por favor, substitua a válvula de injeção por um componente de tubo de injeção de transferência."}</p>
    </div>
  </body>
</html>", nameof(UebergangEinspritzleitungFehltInEinspritzschaltung));
        }

        /// <summary>
        /// The texts are fixed. The summary states where the component may be used, and the
        /// paragraph only asks for the intended use and installation to be checked.
        /// </summary>
        public static DitaText UebergangEinspritzleitungAusserhalbVonBypass()
        {
            return new DitaText($"Um componente de tubo de injeção de transferência só pode ser utilizado em combinação com um circuito de injeção.",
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
        <p class=""p"">{$"Por favor, verifique a utilização prevista e a situação de instalação."}</p>
    </div>
  </body>
</html>", nameof(UebergangEinspritzleitungAusserhalbVonBypass));
        }

        /// <summary>
        /// All three values appear only in the summary, in this order: component, consumer
        /// temperature, generator temperature. For example, bauteil "HK1" with "55 °C" and "70 °C"
        /// gives "...no consumidor de calor (HK1, 55 °C) não corresponde à temperatura do fluxo do
        /// gerador de calor (70 °C)." Swapping the two temperature arguments swaps which value is
        /// attributed to which device.
        /// </summary>
        public static DitaText UngültigeVorlauftemperatur(string bauteil, string VerbraucherVorlaufTemperatur, string ThermischerErzeugerVorlaufTemperatur)
        {
            return new DitaText($"A temperatura do fluxo no consumidor de calor ({bauteil}, {VerbraucherVorlaufTemperatur}) não corresponde à temperatura do fluxo do gerador de calor ({ThermischerErzeugerVorlaufTemperatur}).",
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
        <p class=""p"">{$"Ajustar a temperatura do caudal no consumidor de calor."}</p>
    </div>
  </body>
</html>", nameof(UngültigeVorlauftemperatur));
        }

        /// <summary>
        /// The summary and the paragraph are identical fixed strings. This method and the next one
        /// build the same structure. Each passes its own name through nameof, which keeps the two
        /// messages distinguishable even though their layout matches.
        /// </summary>
        public static DitaText UnzulaessigeEditierteUmlenkungImInliner()
        {
            return new DitaText($"Deformação editada inadmissível numa secção de inliner.",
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
        <p class=""p"">{$"Deformação editada inadmissível numa secção de inliner."}</p>
    </div>
  </body>
</html>", nameof(UnzulaessigeEditierteUmlenkungImInliner));
        }

        /// <summary>
        /// The texts are fixed, and the summary is repeated word for word in the paragraph. Only
        /// the wording and the name passed by nameof set this message apart from the previous one.
        /// </summary>
        public static DitaText UnzulaessigeGezeichneteUmlenkungImInliner()
        {
            return new DitaText($"Desvio impermeável desenhado numa secção de inliner.",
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
        <p class=""p"">{$"Desvio impermeável desenhado numa secção de inliner."}</p>
    </div>
  </body>
</html>", nameof(UnzulaessigeGezeichneteUmlenkungImInliner));
        }

        /// <summary>
        /// Both values are wrapped in literal double quotes in both texts. The summary uses \"
        /// escapes. The paragraph's nested string is a regular literal inside the verbatim
        /// template's hole, so it also uses \" rather than doubled quotes. For example,
        /// propertyName "Länge" and beschriftungsViewModel "Rohr" give "A funcionalidade de
        /// etiquetagem "Länge" de "Rohr" já não está disponível."
        /// </summary>
        public static DitaText UnbekanntesBeschriftungsProperty(string propertyName, string beschriftungsViewModel)
        {
            return new DitaText($"A funcionalidade de etiquetagem \"{propertyName}\" de \"{beschriftungsViewModel}\" já não está disponível. Actualize o modelo de etiquetagem.",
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
        <p class=""p"">{$"A funcionalidade de etiquetagem \"{propertyName}\" de \"{beschriftungsViewModel}\" já não está disponível. Actualize o modelo de etiquetagem."}</p>
    </div>
  </body>
</html>", nameof(UnbekanntesBeschriftungsProperty));
        }

        /// <summary>
        /// This method does not compare the two hardness values. The caller decides when the entry
        /// hardness is at or below the target and passes both already formatted. For example, "6
        /// °dH" and "8 °dH" appear in that order in both the summary and the paragraph.
        /// </summary>
        public static DitaText TW_UeberfluessigerEnthaerter(string aktuelleWasserhärte, string zielWasserhärte)
        {
            return new DitaText($"O sistema de amaciamento não é necessário, uma vez que a dureza de entrada {aktuelleWasserhärte} é inferior ou igual à dureza alvo {zielWasserhärte}.",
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
        <p class=""p"">{$"O sistema de amaciamento não é necessário, uma vez que a dureza de entrada {aktuelleWasserhärte} é inferior ou igual à dureza alvo {zielWasserhärte}."}</p>
    </div>
  </body>
</html>", nameof(TW_UeberfluessigerEnthaerter));
        }

        /// <summary>
        /// The single value is placed after "nas secções" in both texts. The bracketed standard
        /// reference is appended only to the summary, so the paragraph ends at the value followed
        /// by a period.
        /// </summary>
        public static DitaText TW_WasserhärteValidierung(string AnzahlTeilstreckenInError)
        {
            return new DitaText($"As medidas de tratamento da água para evitar a formação de pedras são recomendadas nas secções {AnzahlTeilstreckenInError}. [DIN 1988-200 para. 12.3.2]",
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
        <p class=""p"">{$"As medidas de tratamento da água para evitar a formação de pedras são recomendadas nas secções {AnzahlTeilstreckenInError}."}</p>
    </div>
  </body>
</html>", nameof(TW_WasserhärteValidierung));
        }

        /// <summary>
        /// The summary is a verbatim interpolated string. It behaves like a regular one here
        /// because the text contains no backslashes or quotes. Symbol goes into both texts, so a
        /// Symbol of "XY" yields "Componente de desenho desconhecido: XY" in each.
        /// </summary>
        public static DitaText UnbekanntesZeichnungsBauteil(string Symbol)
        {
            return new DitaText($@"Componente de desenho desconhecido: {Symbol}",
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
        <p class=""p"">{$@"Componente de desenho desconhecido: {Symbol}"}</p>
    </div>
  </body>
</html>", nameof(UnbekanntesZeichnungsBauteil));
        }

        /// <summary>
        /// The summary is a plain literal rather than an interpolated string, because it has no
        /// holes. The paragraph's nested interpolated string has no holes either, so both texts are
        /// constant.
        /// </summary>
        public static DitaText UngueltigeRohrsegmentDaten()
        {
            return new DitaText("O objeto contém dados inválidos para um segmento de tubagem.",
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
        <p class=""p"">{$"O objeto contém dados inválidos para um segmento de tubagem."}</p>
    </div>
  </body>
</html>", nameof(UngueltigeRohrsegmentDaten));
        }

        /// <summary>
        /// handle appears only in the summary, enclosed in single quotes. The paragraph asks for
        /// the object to be deleted and redrawn without naming it. For example, handle "2F1A" gives
        /// "O objeto com o identificador: '2F1A' contém dados de objeto alargados (XData)
        /// inválidos."
        /// </summary>
        public static DitaText UngueltigeXDaten(string handle)
        {
            return new DitaText($"O objeto com o identificador: '{handle}' contém dados de objeto alargados (XData) inválidos.",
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
        <p class=""p"">{$@"O objeto apresentado deve ser eliminado e redesenhado."}</p>
    </div>
  </body>
</html>", nameof(UngueltigeXDaten));
        }

        /// <summary>
        /// The summary ends with a bracketed standard reference. The paragraph drops that reference
        /// and asks for a ventilation pipe to be added.
        /// </summary>
        public static DitaText UnbeluefteteFallleitung()
        {
            return new DitaText("O tubo de queda não tem ventilação [DIN 1986-100 | Para. 6.5.1]",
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
        <p class=""p"">{$"Por favor, adicione um tubo de ventilação para o tubo de descarga."}</p>
    </div>
  </body>
</html>", nameof(UnbeluefteteFallleitung));
        }

        /// <summary>
        /// The paragraph repeats the summary's first sentence without the bracketed reference, then
        /// adds a request to check the piping.
        /// </summary>
        public static DitaText UngueltigerLueftungsZusammenschluss()
        {
            return new DitaText("Combinação de tubagem de ventilação FT e SW [DIN 1986-100 | Para. 6.5.4]",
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
        <p class=""p"">{$"Combinação de tubagem de ventilação FT e SW. Por favor, verifique a tubagem."}</p>
    </div>
  </body>
</html>", nameof(UngueltigerLueftungsZusammenschluss));
        }

        /// <summary>
        /// The texts are fixed. The summary reports that the circuit could not be recognised, and
        /// the paragraph only asks for the network to be checked.
        /// </summary>
        public static DitaText UngueltigerZirkulationskreis()
        {
            return new DitaText("O circuito de circulação não pôde ser reconhecido.",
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
        <p class=""p"">{$"Por favor, verifique a rede."}</p>
    </div>
  </body>
</html>", nameof(UngueltigerZirkulationskreis));
        }

        /// <summary>
        /// The texts are fixed. The summary names the disallowed interconnection, and the paragraph
        /// points to checking the flow path and the type of ventilation or interconnection.
        /// </summary>
        public static DitaText UngueltigeLueftungsTeilstrecke()
        {
            return new DitaText("Interligação não permitida de secções de ventilação no percurso do fluxo de ventilação",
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
        <p class=""p"">{$"Por favor, verifique o percurso do fluxo e o tipo de ventilação ou interligação."}</p>
    </div>
  </body>
</html>", nameof(UngueltigeLueftungsTeilstrecke));
        }

        /// <summary>
        /// The summary states that this section may have only one incoming section. The paragraph
        /// gives only a generic request to check the drawing.
        /// </summary>
        public static DitaText TW_ZuvieleEingehendeTeilstrecken()
        {
            return new DitaText("Erro de desenho: esta secção pode ter apenas uma secção de entrada.",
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
        <p class=""p"">{$"Por favor, verifique o desenho."}</p>
    </div>
  </body>
</html>", nameof(TW_ZuvieleEingehendeTeilstrecken));
        }

        /// <summary>
        /// The summary and the paragraph are the same fixed sentence, so every call yields
        /// identical texts.
        /// </summary>
        public static DitaText TW_UngueltigerBypassInZirkulationskreis()
        {
            return new DitaText("Bypass inválido no circuito de circulação.",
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
        <p class=""p"">{$"Bypass inválido no circuito de circulação."}</p>
    </div>
  </body>
</html>", nameof(TW_UngueltigerBypassInZirkulationskreis));
        }

        /// <summary>
        /// The summary and the paragraph are the same fixed sentence. Any change to the rule's
        /// wording has to be made in both literals.
        /// </summary>
        public static DitaText UngueltigeTeilstreckeHinterRing()
        {
            return new DitaText("A sub-rede por detrás de um anel deve ser autónoma.",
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
        <p class=""p"">{$"A sub-rede por detrás de um anel deve ser autónoma."}</p>
    </div>
  </body>
</html>", nameof(UngueltigeTeilstreckeHinterRing));
        }

        /// <summary>
        /// Both valve names are quoted only in the summary, and the argument order sets their order
        /// in the sentence. For example, "A" and "B" give "Não é permitida a mistura de "A" e "B"."
        /// The paragraph asks for one variant to be chosen and names neither.
        /// </summary>
        public static DitaText TW_UnerlaubteMischungVonAutoRegulierventilen(string regulierventil1, string regulierventil2)
        {
            return new DitaText($"Não é permitida a mistura de \"{regulierventil1}\" e \"{regulierventil2}\".",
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
        <p class=""p"">{$"Decidir a favor de uma variante."}</p>
    </div>
  </body>
</html>", nameof(TW_UnerlaubteMischungVonAutoRegulierventilen));
        }

        /// <summary>
        /// The summary carries a bracketed standard reference. The paragraph instead lists the
        /// kinds of components that are not allowed in the flow path and why.
        /// </summary>
        public static DitaText TW_UngueltigesBauteilInHydrFliessweg()
        {
            return new DitaText("Componente não permitido no percurso do fluxo para o LWÜ [DIN 1988-600 | Parágrafo 4.2]",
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
        <p class=""p"">{$"Para garantir a segurança do abastecimento em caso de incêndio, não são permitidos componentes como filtros, redutores de pressão e um sistema de aumento de pressão no percurso do fluxo para a LWÜ ou para a boca de incêndio de parede do tipo F."}</p>
    </div>
  </body>
</html>", nameof(TW_UngueltigesBauteilInHydrFliessweg));
        }

        /// <summary>
        /// The summary and the paragraph are the same fixed sentence, with no parameters.
        /// </summary>
        public static DitaText UngueltigeBauteilverbindung()
        {
            return new DitaText("Ligação de componentes inválida.",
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
        <p class=""p"">{$"Ligação de componentes inválida."}</p>
    </div>
  </body>
</html>", nameof(UngueltigeBauteilverbindung));
        }

        /// <summary>
        /// nameof is evaluated at compile time, so renaming this long identifier also changes the
        /// third argument passed to DitaText. The summary and the paragraph are identical fixed
        /// text.
        /// </summary>
        public static DitaText UengueltigeDruckstufe_DerFliesswegErstrecktSichUeberMehrAlsEineDruckstufe()
        {
            return new DitaText("Nível de pressão inválido: o percurso do caudal estende-se por mais do que um nível de pressão.",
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
        <p class=""p"">{$"Nível de pressão inválido: o percurso do caudal estende-se por mais do que um nível de pressão."}</p>
    </div>
  </body>
</html>", nameof(UengueltigeDruckstufe_DerFliesswegErstrecktSichUeberMehrAlsEineDruckstufe));
        }

        /// <summary>
        /// The summary and the paragraph are identical fixed text. As with the other pressure-level
        /// method, the method name travels as the third constructor argument.
        /// </summary>
        public static DitaText UengueltigeDruckstufe_EineDruckregulierungseinheitDarfNichtTeilEinerZirkulierendenLeitungSein()
        {
            return new DitaText("Nível de pressão inválido: uma unidade de regulação de pressão não pode fazer parte de uma tubagem de circulação.",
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
        <p class=""p"">{$"Nível de pressão inválido: uma unidade de regulação de pressão não pode fazer parte de uma tubagem de circulação."}</p>
    </div>
  </body>
</html>", nameof(UengueltigeDruckstufe_EineDruckregulierungseinheitDarfNichtTeilEinerZirkulierendenLeitungSein));
        }

        /// <summary>
        /// The four values appear in both texts as two path and pressure pairs. For example, "FW1",
        /// "1,2 bar", "FW2", "1,5 bar" give "...Percurso do caudal FW1: 1,2 bar. Percurso do caudal
        /// FW2: 1,5 bar." Passing a pressure in a path position swaps the labels, because the
        /// method only places strings.
        /// </summary>
        public static DitaText UnterschiedlicherFliessdruckFuerDenselbenVerbraucher(string erster_Fliessweg, string Fliessdruck_erster_Fliessweg, string Entnahmefliessweg, string Fliessdruck)
        {
            return new DitaText($"Diferentes pressões de caudal para o mesmo consumidor. Percurso do caudal {erster_Fliessweg}: {Fliessdruck_erster_Fliessweg}. Percurso do caudal {Entnahmefliessweg}: {Fliessdruck}.",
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
        <p class=""p"">{$"Diferentes pressões de caudal para o mesmo consumidor. Percurso do caudal {erster_Fliessweg}: {Fliessdruck_erster_Fliessweg}. Percurso do caudal {Entnahmefliessweg}: {Fliessdruck}."}</p>
    </div>
  </body>
</html>", nameof(UnterschiedlicherFliessdruckFuerDenselbenVerbraucher));
        }

        /// <summary>
        /// The id is wrapped in double quotes in both texts, using \" escapes in each. The sibling
        /// method for usage units uses single quotes instead.
        /// </summary>
        public static DitaText TW_unbekannteNutzungsart(string nutzungsartId)
        {
            return new DitaText($"O tipo de utilização desconhecido \"{nutzungsartId}\" é ignorado.",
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
        <p class=""p"">{$"O tipo de utilização desconhecido \"{nutzungsartId}\" é ignorado."}</p>
    </div>
  </body>
</html>", nameof(TW_unbekannteNutzungsart));
        }

        /// <summary>
        /// The id is wrapped in single quotes in both texts, so no escaping is needed. The summary
        /// and the paragraph are otherwise identical.
        /// </summary>
        public static DitaText TW_unbekannteNutzungseinheit(string nutzungseinheitId)
        {
            return new DitaText($"A unidade de utilização desconhecida '{nutzungseinheitId}' é ignorada.",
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
        <p class=""p"">{$"A unidade de utilização desconhecida '{nutzungseinheitId}' é ignorada."}</p>
    </div>
  </body>
</html>", nameof(TW_unbekannteNutzungseinheit));
        }

        /// <summary>
        /// Both temperatures appear in both texts: the mixer value in parentheses and the flow
        /// value at the end. For example, "45 °C" and "60 °C" give "...no misturador (45 °C) é
        /// ignorada para um circuito de desvio. O cálculo continua com a temperatura de entrada de
        /// 60 °C."
        /// </summary>
        public static DitaText UmlenkschaltungVorlauftemperaturWirdIgnoriert(string mischerTemperatur, string vorlaufTemperatur)
        {
            return new DitaText($"A temperatura do caudal introduzida no misturador ({mischerTemperatur}) é ignorada para um circuito de desvio. O cálculo continua com a temperatura de entrada de {vorlaufTemperatur}.",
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
        <p class=""p"">{$"A temperatura do caudal introduzida no misturador ({mischerTemperatur}) é ignorada para um circuito de desvio. O cálculo continua com a temperatura de entrada de {vorlaufTemperatur}."}</p>
    </div>
  </body>
</html>", nameof(UmlenkschaltungVorlauftemperaturWirdIgnoriert));
        }

        /// <summary>
        /// There are no parameters. The summary states the rule about the feed line, and the
        /// paragraph narrows where it mainly applies without repeating the summary.
        /// </summary>
        public static DitaText UnnötigesRohrnetzMag()
        {
            return new DitaText("A tubagem de alimentação do vaso de expansão com membrana não deve conter uma válvula de fecho.",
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
        <p class=""p"">{$"Isto aplica-se em particular aos MAGs que são atribuídos a um gerador térmico."}</p>
    </div>
  </body>
</html>", nameof(UnnötigesRohrnetzMag));
        }
    }
}
