/*
 * Builds Portuguese user messages as DitaText objects for problems found in heating, cooling,
 * inliner and pipe network designs. Each static method takes only strings and returns a new
 * DitaText built from three arguments: a one-line text, a full HTML page with a fixed head and one
 * paragraph, and a key string spelled like the method's own name. The HTML is a verbatim
 * interpolated string, so doubled quotes become single quotes and doubled braces become literal
 * CSS braces. The paragraph is inserted through an interpolation hole, sometimes repeating the
 * one-line text and sometimes giving a hint instead. The methods share no state and can be called
 * in any order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no input, so every call yields the same texts; the one-line text says no output
        /// power was entered, while the paragraph adds that the network is then sized from the
        /// total consumer power alone.
        /// </summary>
        public static DitaText HZ_QAbgabeWaermeErzeugerNichtAngegeben()
        {
            // The key is a string literal rather than nameof, so renaming the method leaves the
            // key unchanged; in the style line the doubled braces turn into the single braces CSS
            // needs, and a single brace added there would be read as an interpolation hole.
            return new DitaText("Ainda não foi introduzida nenhuma potência de saída para o gerador de calor.",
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
        <p class=""p"">{"A saída do gerador de calor não foi especificada. A rede de tubagens é dimensionada apenas com base na potência total dos consumidores."}</p>
    </div>
  </body>
</html>", "HZ_QAbgabeWaermeErzeugerNichtAngegeben");
        }

        /// <summary>
        /// Both values are strings and are placed unchanged inside parentheses, so any unit must
        /// already be part of them; for example ("8 kW", "10 kW") gives "A produção do gerador de
        /// calor (8 kW) não é suficiente para abastecer o maior consumidor (10 kW)." A null
        /// argument is interpolated as empty text, leaving "()".
        /// </summary>
        public static DitaText HZ_QAbgabeWaermeErzeugerZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            // The one-line text and the paragraph are two separate copies of the same template, so
            // a change in wording has to be made in both places to keep them alike.
            return new DitaText($"A produção do gerador de calor ({erzeugerLeistungInkW}) não é suficiente para abastecer o maior consumidor ({verbraucherLeistungInkW}).",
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
        <p class=""p"">{$"A produção do gerador de calor ({erzeugerLeistungInkW}) não é suficiente para abastecer o maior consumidor ({verbraucherLeistungInkW})."}</p>
    </div>
  </body>
</html>", "HZ_QAbgabeWaermeErzeugerZuKlein");
        }

        /// <summary>
        /// bauteilName appears only in the one-line text, inside single quotes; the paragraph is a
        /// fixed sentence that does not name the valve.
        /// </summary>
        public static DitaText HZ_RegulierVentilNichtEinstellbar(string bauteilName)
        {
            // The hole in the paragraph holds an interpolated string with no placeholders, so it
            // inserts the same constant sentence on every call.
            return new DitaText($"A válvula de regulação '{bauteilName}' não pode ser ajustada, verifique o componente.",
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
        <p class=""p"">{$"O ajuste deste componente não é possível."}</p>
    </div>
  </body>
</html>", "HZ_RegulierVentilNichtEinstellbar");
        }

        /// <summary>
        /// Both values appear in single quotes in both texts; for example ("V1", "2 K") yields "A
        /// válvula termostática 'V1' não suporta a banda XP de '2 K'." followed by the request to
        /// choose another valve or band.
        /// </summary>
        public static DitaText HZ_RegulierVentilXpBandError(string bauteilName, string regelDifferenz)
        {
            return new DitaText($"A válvula termostática '{bauteilName}' não suporta a banda XP de '{regelDifferenz}'. Por favor, selecione uma válvula termostática diferente ou uma banda XP.",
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
        <p class=""p"">{$"A válvula termostática '{bauteilName}' não suporta a banda XP de '{regelDifferenz}'. Por favor, selecione uma válvula termostática diferente ou uma banda XP."}</p>
    </div>
  </body>
</html>", "HZ_RegulierVentilXpBandError");
        }

        /// <summary>
        /// Takes no input, and the paragraph repeats the one-line text word for word, asking for a
        /// short pipe section between the end component and a manifold.
        /// </summary>
        public static DitaText HZ_RohrstueckZwischenStopfenUndVerteiler()
        {
            return new DitaText("Por razões técnicas de software, deve ser planeada uma secção de tubagem (curta) entre o componente final e um coletor.",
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
        <p class=""p"">{$"Por razões técnicas de software, deve ser planeada uma secção de tubagem (curta) entre o componente final e um coletor."}</p>
    </div>
  </body>
</html>", "HZ_RohrstueckZwischenStopfenUndVerteiler");
        }

        /// <summary>
        /// Says sections cannot be drawn because the mass flow cannot be determined; the paragraph
        /// only asks to check the drawn network and does not repeat this reason.
        /// </summary>
        public static DitaText HZ_TeilstreckenMassenstromNichtGesetzt()
        {
            return new DitaText("Não é possível desenhar secções parciais porque não é possível determinar o fluxo de massa.",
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
        <p class=""p"">{$"Por favor, verifique a rede desenhada."}</p>
    </div>
  </body>
</html>", "HZ_TeilstreckenMassenstromNichtGesetzt");
        }

        /// <summary>
        /// Close in meaning to the method above but with its own key, so callers can still tell the
        /// two cases apart; here the paragraph repeats the one-line text unchanged.
        /// </summary>
        public static DitaText HZ_TeilstreckeOhneMassenstrom()
        {
            return new DitaText($"Secção sem caudal mássico: verificar a rede desenhada.",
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
        <p class=""p"">{$"Secção sem caudal mássico: verificar a rede desenhada."}</p>
    </div>
  </body>
</html>", "HZ_TeilstreckeOhneMassenstrom");
        }

        /// <summary>
        /// Both manufacturer names are wrapped in double quotes, written as escaped quotes in a
        /// regular interpolated string; the paragraph leaves the names out and asks whether the
        /// combination is allowed and whether extra accessories are needed.
        /// </summary>
        public static DitaText HZ_ThermostatkopfPasstNichtZumVentil(string ventilhersteller, string reglerhersteller)
        {
            return new DitaText($"A combinação do fabricante da válvula \"{ventilhersteller}\" e do controlador \"{reglerhersteller}\" deve ser verificada.",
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
        <p class=""p"">{$"Por favor, verifique se esta combinação é permitida e se podem ser necessários acessórios adicionais."}</p>
    </div>
  </body>
</html>", "HZ_ThermostatkopfPasstNichtZumVentil");
        }

        /// <summary>
        /// Fixed message about pipe routing that combines hydraulic sections in a way not allowed;
        /// the paragraph only asks to check the network.
        /// </summary>
        public static DitaText HZ_UngueltigeLeitungsfuehrung()
        {
            return new DitaText($"Encaminhamento incorreto da tubagem com combinação não autorizada de secções hidráulicas.",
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
</html>", "HZ_UngueltigeLeitungsfuehrung");
        }

        /// <summary>
        /// kvWert is a string, so the caller decides its formatting; for example "0" gives "O
        /// componente tem um valor KV inválido: 0." The paragraph does not repeat the value and
        /// only asks to check the value set on the component.
        /// </summary>
        public static DitaText HZ_UngueltigerKvWert(string kvWert)
        {
            return new DitaText($"O componente tem um valor KV inválido: {kvWert}.",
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
        <p class=""p"">{$"Verifique o valor KV definido para o componente."}</p>
    </div>
  </body>
</html>", "HZ_UngueltigerKvWert");
        }

        /// <summary>
        /// Fixed message saying the consumer's supply and return must connect to control equipment
        /// of the same hydraulic section; the paragraph rephrases this as a check.
        /// </summary>
        public static DitaText HZ_VerbraucherAnUnterschiedlichenHydraulischenAbschnitten()
        {
            return new DitaText("O fluxo e o retorno do consumidor devem ser ligados à tecnologia de regulação da mesma secção hidráulica.",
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
        <p class=""p"">{$"Verificar se o caudal e o retorno do consumidor são encaminhados para a mesma tecnologia de regulação."}</p>
    </div>
  </body>
</html>", "HZ_VerbraucherAnUnterschiedlichenHydraulischenAbschnitten");
        }

        /// <summary>
        /// The method name and its key both contain the letter ä, so any lookup by key must use
        /// that exact spelling; bauteilName appears in double quotes in the one-line text only.
        /// </summary>
        public static DitaText HZ_VerbraucherNichtVollständigAngeschlossen(string bauteilName)
        {
            return new DitaText($"O consumidor do tipo \"{bauteilName}\" não está totalmente ligado.",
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
        <p class=""p"">{$"Uma unidade consumidora não deve estar ligada de todo ou deve estar completamente ligada."}</p>
    </div>
  </body>
</html>", "HZ_VerbraucherNichtVollständigAngeschlossen");
        }

        /// <summary>
        /// bauteil appears in single quotes in the one-line text only; the paragraph asks to set
        /// the power on the consumer without naming it.
        /// </summary>
        public static DitaText HZ_VerbraucherOhneLeistung(string bauteil)
        {
            return new DitaText($"Não foi introduzida qualquer potência no consumidor '{bauteil}'.",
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
        <p class=""p"">{$"Por favor, ajuste a potência no consumidor."}</p>
    </div>
  </body>
</html>", "HZ_VerbraucherOhneLeistung");
        }

        /// <summary>
        /// Both temperatures are inserted bare, with no unit or quotes added; for example ("60 °C",
        /// "70 °C") gives "A temperatura do caudal primário 60 °C tem de ser superior à temperatura
        /// do caudal secundário 70 °C." The paragraph names neither value.
        /// </summary>
        public static DitaText HZ_WT_PrimaerGroesserSekundaerTemperatur(string primäreVorlaufTemperatur, string sekundäreVorlaufTemperatur)
        {
            return new DitaText($"A temperatura do caudal primário {primäreVorlaufTemperatur} tem de ser superior à temperatura do caudal secundário {sekundäreVorlaufTemperatur}.",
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
        <p class=""p"">{$"Verificar as temperaturas à entrada e à saída do permutador de calor."}</p>
    </div>
  </body>
</html>", "HZ_WT_PrimaerGroesserSekundaerTemperatur");
        }

        /// <summary>
        /// Fixed message that the circulation circuit has no pump; the paragraph asks for one to be
        /// added.
        /// </summary>
        public static DitaText InDemZirkulationskreisWurdeKeinePumpeGefunden()
        {
            return new DitaText("Não existe uma bomba no circuito de circulação.",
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
        <p class=""p"">{$"Por favor, adicione uma bomba ao circuito de circulação."}</p>
    </div>
  </body>
</html>", "InDemZirkulationskreisWurdeKeinePumpeGefunden");
        }

        /// <summary>
        /// bauteil appears in single quotes in both texts; a null argument would show as two quotes
        /// with nothing between them.
        /// </summary>
        public static DitaText InlinerBauteilUngueltig(string bauteil)
        {
            return new DitaText($"Componente inválido: '{bauteil}' na secção inliner.",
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
        <p class=""p"">{$"Componente inválido: '{bauteil}' na secção inliner."}</p>
    </div>
  </body>
</html>", "InlinerBauteilUngueltig");
        }

        /// <summary>
        /// Forms a pair with the method whose key ends in KopfbauteilFehlt: this one covers a head
        /// component with no matching base, the other the reverse; both texts are identical.
        /// </summary>
        public static DitaText InlinerFussbauteilFehlt()
        {
            return new DitaText($"Existe um componente de cabeçalho inliner sem um componente de base correspondente.",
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
        <p class=""p"">{$"Existe um componente de cabeçalho inliner sem um componente de base correspondente."}</p>
    </div>
  </body>
</html>", "InlinerFussbauteilFehlt");
        }

        /// <summary>
        /// Fixed message that the inner inliner pipe must not be insulated; the paragraph repeats
        /// it unchanged.
        /// </summary>
        public static DitaText InlinerInnenRohrGedaemmt()
        {
            return new DitaText($"O tubo interior Inliner não deve ser isolado.",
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
        <p class=""p"">{$"O tubo interior Inliner não deve ser isolado."}</p>
    </div>
  </body>
</html>", "InlinerInnenRohrGedaemmt");
        }

        /// <summary>
        /// Close to the method above but about assigning a pre-insulated pipe material to the inner
        /// pipe, with its own key.
        /// </summary>
        public static DitaText InlinerInnenRohrVorGedaemmt()
        {
            return new DitaText($"Nenhum material de tubo pré-isolado pode ser atribuído ao tubo interior do inliner.",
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
        <p class=""p"">{$"Nenhum material de tubo pré-isolado pode ser atribuído ao tubo interior do inliner."}</p>
    </div>
  </body>
</html>", "InlinerInnenRohrVorGedaemmt");
        }

        /// <summary>
        /// Mirror of the method above that reports a missing base component; this one reports a
        /// base component with no matching head.
        /// </summary>
        public static DitaText InlinerKopfbauteilFehlt()
        {
            return new DitaText($"Existe um componente de base inliner sem um componente de cabeça correspondente.",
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
        <p class=""p"">{$"Existe um componente de base inliner sem um componente de cabeça correspondente."}</p>
    </div>
  </body>
</html>", "InlinerKopfbauteilFehlt");
        }

        /// <summary>
        /// Both lengths are strings placed in parentheses in both texts; for example ("10 m", "9,5
        /// m") gives "O comprimento da secção de revestimento interior (10 m) não corresponde à
        /// soma dos tubos de revestimento (9,5 m)."
        /// </summary>
        public static DitaText InlinerLaengeUngueltig(string innenrohrlaenge, string aussenrohrlaenge)
        {
            return new DitaText($"O comprimento da secção de revestimento interior ({innenrohrlaenge}) não corresponde à soma dos tubos de revestimento ({aussenrohrlaenge}).",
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
        <p class=""p"">{$"O comprimento da secção de revestimento interior ({innenrohrlaenge}) não corresponde à soma dos tubos de revestimento ({aussenrohrlaenge})."}</p>
    </div>
  </body>
</html>", "InlinerLaengeUngueltig");
        }

        /// <summary>
        /// Joins the two pipe values with a literal "!=" between single quotes in both texts, for
        /// example ("DN20", "DN25") gives "'DN20' != 'DN25'"; the method itself does not compare
        /// them, so equal values produce the same message.
        /// </summary>
        public static DitaText InlinerRohreMuessenGleichSein(string rohr1, string rohr2)
        {
            return new DitaText($"Tubagens diferentes para duas secções consecutivas de inliner: '{rohr1}' != '{rohr2}'.",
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
        <p class=""p"">{$"Tubagens diferentes para duas secções consecutivas de inliner: '{rohr1}' != '{rohr2}'."}</p>
    </div>
  </body>
</html>", "InlinerRohreMuessenGleichSein");
        }

        /// <summary>
        /// The parameters start with capital letters, unlike most others here; both texts are
        /// identical and start with "Erro interno", and for example ("X", null) ends in "(Causa:
        /// )".
        /// </summary>
        public static DitaText Internal_BauteilFuerSymbolKannNichtErstelltWerden(string Symbol, string Ursache)
        {
            return new DitaText($"Erro interno: O componente {Symbol} não pode ser criado. (Causa: {Ursache})",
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
        <p class=""p"">{$"Erro interno: O componente {Symbol} não pode ser criado. (Causa: {Ursache})"}</p>
    </div>
  </body>
</html>", "Internal_BauteilFuerSymbolKannNichtErstelltWerden");
        }

        /// <summary>
        /// Takes no input; both texts are the same fixed sentence about an internal error, and the
        /// key repeats the long method name.
        /// </summary>
        public static DitaText Internal_BerechneteMindestnennweiteNichtGesetztImVerbraucherDerDruckRegulierungseinheit()
        {
            return new DitaText($"Erro interno: o diâmetro nominal mínimo calculado não está definido no consumidor da unidade de regulação da pressão",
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
        <p class=""p"">{$"Erro interno: o diâmetro nominal mínimo calculado não está definido no consumidor da unidade de regulação da pressão"}</p>
    </div>
  </body>
</html>", "Internal_BerechneteMindestnennweiteNichtGesetztImVerbraucherDerDruckRegulierungseinheit");
        }

        /// <summary>
        /// Both values are inserted bare, for example ("42", "N1") gives "Outro nó com o ID 42 já
        /// se encontra na rede N1."; both texts are identical.
        /// </summary>
        public static DitaText Internal_EinAndererKnotenBefindetSichBereitsImNetzwerk(string Knoten, string Netzwerk)
        {
            return new DitaText($"Outro nó com o ID {Knoten} já se encontra na rede {Netzwerk}.",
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
        <p class=""p"">{$"Outro nó com o ID {Knoten} já se encontra na rede {Netzwerk}."}</p>
    </div>
  </body>
</html>", "Internal_EinAndererKnotenBefindetSichBereitsImNetzwerk");
        }

        /// <summary>
        /// The one-line text says the room configuration for room-based drawing cannot be loaded;
        /// the paragraph uses escaped quotes inside its nested string to quote the tool view name,
        /// and the result sits inside the HTML as ordinary double quotes.
        /// </summary>
        public static DitaText InvalidRoomConfiguration()
        {
            return new DitaText($"A configuração definida para a divisão para o desenho baseado na divisão não pode ser carregada.",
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
        <p class=""p"">{$"Active a vista da ferramenta \"Desenho baseado na divisão\" e verifique o conjunto de configuração da divisão."}</p>
    </div>
  </body>
</html>", "InvalidRoomConfiguration");
        }

        /// <summary>
        /// The one-line text and the paragraph both say only that each flow path must end in a
        /// consumer, while the key speaks of exactly one end component; callers go by the key,
        /// users by the text.
        /// </summary>
        public static DitaText JederFliesswegMussGenauEinEndbauteilEnthalten()
        {
            return new DitaText($"Cada caminho de fluxo deve terminar num consumidor.",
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
        <p class=""p"">{$"Cada caminho de fluxo deve terminar num consumidor."}</p>
    </div>
  </body>
</html>", "JederFliesswegMussGenauEinEndbauteilEnthalten");
        }

        /// <summary>
        /// Companion to the method above for the start of a flow path; here the text does say
        /// "exatamente um", and both texts are identical.
        /// </summary>
        public static DitaText JederFliesswegMussGenauEinStartbauteilEnthalten()
        {
            return new DitaText($"Cada caminho de fluxo deve conter exatamente um componente inicial.",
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
        <p class=""p"">{$"Cada caminho de fluxo deve conter exatamente um componente inicial."}</p>
    </div>
  </body>
</html>", "JederFliesswegMussGenauEinStartbauteilEnthalten");
        }

        /// <summary>
        /// Fixed message that a flow path has no cooling generator; it pairs with the method below,
        /// which covers too many generators.
        /// </summary>
        public static DitaText KaelteFliesswegEnthaeltKeinenKaelteerzeuger()
        {
            return new DitaText($"O percurso do fluxo não inclui um gerador de arrefecimento.",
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
        <p class=""p"">{$"O percurso do fluxo não inclui um gerador de arrefecimento."}</p>
    </div>
  </body>
</html>", "KaelteFliesswegEnthaeltKeinenKaelteerzeuger");
        }

        /// <summary>
        /// Anzahl is a string placed between "geradores" and "em série", so "3" yields "geradores 3
        /// em série"; the paragraph does not include the count and instead asks to check that the
        /// flow direction to the consumers is clearly defined.
        /// </summary>
        public static DitaText KaelteFliesswegEnthaeltZuVieleKaelteerzeuger(string Anzahl)
        {
            return new DitaText($"Não é suportado um percurso de fluxo com geradores {Anzahl} em série.",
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
        <p class=""p"">{$"Verifique se a direção do fluxo para os consumidores está sempre claramente definida."}</p>
    </div>
  </body>
</html>", "KaelteFliesswegEnthaeltZuVieleKaelteerzeuger");
        }

        /// <summary>
        /// Both temperatures appear bare in both texts; for example ("6 °C", "8 °C") gives "A
        /// temperatura de fluxo especificada 6 °C do misturador é inferior à temperatura 8 °C à
        /// entrada do misturador."
        /// </summary>
        public static DitaText KaelteMischerVorlaufTemperaturZuKlein(string mischerTemperatur, string vorlaufTemperatur)
        {
            return new DitaText($"A temperatura de fluxo especificada {mischerTemperatur} do misturador é inferior à temperatura {vorlaufTemperatur} à entrada do misturador.",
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
        <p class=""p"">{$"A temperatura de fluxo especificada {mischerTemperatur} do misturador é inferior à temperatura {vorlaufTemperatur} à entrada do misturador."}</p>
    </div>
  </body>
</html>", "KaelteMischerVorlaufTemperaturZuKlein");
        }
    }
}
