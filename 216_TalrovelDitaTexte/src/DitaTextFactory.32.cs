/*
 * Builds Portuguese rule-violation messages as DitaText objects. Each static method fills its
 * message text with its string arguments and returns a new DitaText made of three parts: a
 * one-line summary, a complete HTML page, and a key string equal to the method's own name. Every
 * HTML page shares one fixed head: a UTF-8 meta tag, the commonltr.css stylesheet link and an
 * inline body style. The pages differ only in the single paragraph inside the taskbody div. The
 * methods share no state and can be called in any order, and each call creates a fresh DitaText.
 */
using System; using System.Text; using System.Collections.Generic; using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte {
    public static partial class DitaTextFactory {
        /// <summary>
        /// Both placeholders go only into the summary; the HTML paragraph is a fixed hint that uses
        /// neither argument. With aufstauhöhe "60 mm" and maxhöhe "55 mm", the summary reads "O
        /// nível de refluxo 60 mm excede a especificação normativa de 55 mm." followed by the
        /// bracketed reference. The braces in the CSS rule are doubled because the page is an
        /// interpolated string, where a single brace would open an interpolation hole and the code
        /// would not compile.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhöheDruckentwässerung_55mm(String aufstauhöhe, string maxhöhe) {
            return new DitaText($@"O nível de refluxo {aufstauhöhe} excede a especificação normativa de {maxhöhe}. [DIN 1986-100 | Para. 14.2.5]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Por favor, verifique a entrada da área a ser drenada."}</p>
    </div>
  </body>
</html>", @"AW_UeberschreitungAufstauhöheDruckentwässerung_55mm");
        }

        /// <summary>
        /// For the same arguments, this returns the same summary and HTML as the methods before and
        /// after it. Only the third constructor argument, the key, tells the three apart, so a
        /// consumer must read that key to separate the cases.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhöhe_35mmKleinerDN125(String aufstauhöhe, string maxhöhe) {
            return new DitaText($@"O nível de refluxo {aufstauhöhe} excede a especificação normativa de {maxhöhe}. [DIN 1986-100 | Para. 14.2.5]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Por favor, verifique a entrada da área a ser drenada."}</p>
    </div>
  </body>
</html>", @"AW_UeberschreitungAufstauhöhe_35mmKleinerDN125");
        }

        /// <summary>
        /// The summary and hint match the two preceding methods, and the key string is the only
        /// output that differs. A null argument is interpolated as an empty string, so the call
        /// does not throw and the summary just loses that value, for example ending in "de ." when
        /// maxhöhe is null.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhöhe_45mmGroesserGleichDN125(String aufstauhöhe, string maxhöhe) {
            return new DitaText($@"O nível de refluxo {aufstauhöhe} excede a especificação normativa de {maxhöhe}. [DIN 1986-100 | Para. 14.2.5]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Por favor, verifique a entrada da área a ser drenada."}</p>
    </div>
  </body>
</html>", @"AW_UeberschreitungAufstauhöhe_45mmGroesserGleichDN125");
        }

        /// <summary>
        /// The dimension is inserted after the literal "DN " prefix, so the caller passes only the
        /// number: "125" gives "(DN 125)". The HTML hint is fixed and does not repeat the value.
        /// </summary>
        public static DitaText AW_UmgehungsleitungGroesserDN100(String dimension) {
            return new DitaText($@"O DN 100 é ultrapassado para o tubo de derivação (DN {dimension}). [DIN 1986-100 | Para. 14.1.6.3]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"O tubo de derivação deve ter o mesmo diâmetro nominal que o tubo de descida, mas não superior a DN 100."}</p>
    </div>
  </body>
</html>", @"AW_UmgehungsleitungGroesserDN100");
        }

        public static DitaText AW_UnbeluefteteSammelleitungBrauchtDn70UeberDach() {
            // With no parameters, every call returns the same content. The summary is a plain
            // verbatim string, while the HTML stays interpolated only for its nested paragraph
            // hole, which holds the same sentence as the summary.
            return new DitaText(@"Um coletor sem ventilação requer um tubo de ventilação DN70 acima do telhado.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Um coletor sem ventilação requer um tubo de ventilação DN70 acima do telhado."}</p>
    </div>
  </body>
</html>", @"AW_UnbeluefteteSammelleitungBrauchtDn70UeberDach");
        }

        /// <summary>
        /// The argument is wrapped in quotation marks, written as doubled quotes because that is
        /// the escape in a verbatim string. It appears as given in both the summary and the HTML
        /// paragraph, so "Lüftung" yields Ao fundir "Lüftung" com águas residuais in both places.
        /// </summary>
        public static DitaText AW_UnerlaubteLueftungImDurchgang(String lueftungsTeilstreckenTyp) {
            return new DitaText($@"Ao fundir ""{lueftungsTeilstreckenTyp}"" com águas residuais, a ventilação deve ser ligada através do ramal.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Ao fundir ""{lueftungsTeilstreckenTyp}"" com águas residuais, a ventilação deve ser ligada através do ramal."}</p>
    </div>
  </body>
</html>", @"AW_UnerlaubteLueftungImDurchgang");
        }

        /// <summary>
        /// Takes no parameters. The summary reports a detected loop, and the paragraph asks the
        /// user to check the pipe route.
        /// </summary>
        public static DitaText AW_UnerlaubteSchleife() {
            return new DitaText(@"Curto-circuito/loop detectado.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Por favor, verifique o trajeto da tubagem."}</p>
    </div>
  </body>
</html>", @"AW_UnerlaubteSchleife");
        }

        /// <summary>
        /// The area name appears in single quotes in the summary only; the HTML hint reads the same
        /// whatever name is passed.
        /// </summary>
        public static DitaText AW_UngueltigeDachflaechenReferenz(String flächenBezeichnung) {
            return new DitaText($@"A área '{flächenBezeichnung}' especificada no processo não está definida.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Certifique-se de que é definido um telhado ou uma área aberta com este nome."}</p>
    </div>
  </body>
</html>", @"AW_UngueltigeDachflaechenReferenz");
        }

        /// <summary>
        /// Takes no parameters and reports a flow path that contains the same section twice. The
        /// summary stays one line, while the longer HTML paragraph explains the duplicate and its
        /// likely cause.
        /// </summary>
        public static DitaText AW_UngueltigerFliesswegDoppelteTeilstrecke() {
            return new DitaText(@"Percurso de fluxo inválido: secção duplicada encontrada.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Verifique o percurso do fluxo encontrado. A secção especificada está contida duas vezes no percurso do fluxo. É provável que haja uma ligação não autorizada de secções."}</p>
    </div>
  </body>
</html>", @"AW_UngueltigerFliesswegDoppelteTeilstrecke");
        }

        /// <summary>
        /// Both arguments appear in single quotes, type first and medium second. Because both are
        /// strings, swapping them at the call site compiles and simply swaps them in the message.
        /// </summary>
        public static DitaText AW_UngültigerTeilstreckentyp(String teilstreckenTyp, String medium) {
            return new DitaText($@"O tipo de secção determinado '{teilstreckenTyp}' não está disponível para o meio '{medium}'.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Não foi possível determinar o tipo de secção a partir do desenho. Por favor, verifique as secções em questão."}</p>
    </div>
  </body>
</html>", @"AW_UngültigerTeilstreckentyp");
        }

        /// <summary>
        /// Takes no parameters. The summary states the one-rain-event rule, and the HTML gives the
        /// remedy of splitting the network.
        /// </summary>
        public static DitaText AW_UnterschiedlicheRegenereignisse() {
            return new DitaText(@"Apenas um evento de chuva pode ser atribuído a uma secção.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Separar a rede através de pontos de alívio de pressão ou componentes de ligação adicionais."}</p>
    </div>
  </body>
</html>", @"AW_UnterschiedlicheRegenereignisse");
        }

        /// <summary>
        /// Only the summary receives teilstreckenTyp, in doubled-quote quotation marks; the HTML
        /// hint is generic.
        /// </summary>
        public static DitaText AW_UnzulaessigerTeilstreckenTypNachFall(String teilstreckenTyp) {
            return new DitaText($@"Tipo de secção inadmissível ""{teilstreckenTyp}"": na drenagem sob pressão, um tubo de queda só pode ser seguido de outro tubo de queda ou de um atraso.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Certifique-se de que o tipo de secção é permitido no ponto relevante da rede."}</p>
    </div>
  </body>
</html>", @"AW_UnzulaessigerTeilstreckenTypNachFall");
        }

        /// <summary>
        /// The HTML paragraph repeats the summary sentence but leaves out the bracketed tag at its
        /// end.
        /// </summary>
        public static DitaText AW_VAC_FließwegOhneFußstück() {
            return new DitaText(@"Não existe uma secção de base no percurso do fluxo. [ACO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Não existe uma secção de base no percurso do fluxo."}</p>
    </div>
  </body>
</html>", @"AW_VAC_FließwegOhneFußstück");
        }

        /// <summary>
        /// The summary and the HTML carry slightly different wordings of the same statement, and
        /// each call returns a new object with that fixed content.
        /// </summary>
        public static DitaText AW_VAC_FließwegOhnePumpe() {
            return new DitaText(@"Não existe uma bomba de vácuo no percurso do fluxo.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Não existe bomba de vácuo no trajeto do fluxo."}</p>
    </div>
  </body>
</html>", @"AW_VAC_FließwegOhnePumpe");
        }

        /// <summary>
        /// Takes no parameters. The summary and the paragraph are the same sentence.
        /// </summary>
        public static DitaText AW_VAC_FließwegOhneSammelTank() {
            return new DitaText(@"Não existe um depósito de recolha de condensados no percurso do fluxo.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Não existe um depósito de recolha de condensados no percurso do fluxo."}</p>
    </div>
  </body>
</html>", @"AW_VAC_FließwegOhneSammelTank");
        }

        /// <summary>
        /// The two bounds are written in order, minimum then maximum: "2 m" and "10 m" give "entre
        /// 2 m e 10 m". The HTML hint names no lengths.
        /// </summary>
        public static DitaText AW_VAC_LaengenSammelanschluss(String minLängeSammelanschluss, String maxLängeSammelanschluss) {
            return new DitaText($@"O comprimento da tubagem de ligação colectiva deve situar-se entre {minLängeSammelanschluss} e {maxLängeSammelanschluss}. [ACO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Verificar o posicionamento do depósito de recolha ou do tubo de elevação."}</p>
    </div>
  </body>
</html>", @"AW_VAC_LaengenSammelanschluss");
        }

        /// <summary>
        /// Unlike most methods here, the HTML paragraph repeats the limit and adds a positioning
        /// hint, so the argument appears twice in the output.
        /// </summary>
        public static DitaText AW_VAC_MaxLaengeEinzelanschluss(String maxLängeEinzelanschluss) {
            return new DitaText($@"O comprimento do tubo de ligação individual mais comprido ligado a um depósito de recolha não pode exceder {maxLängeEinzelanschluss}. [ACO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"O comprimento do tubo de ligação individual mais comprido ligado a um depósito de recolha não pode exceder {maxLängeEinzelanschluss}. Verificar o posicionamento do depósito de recolha."}</p>
    </div>
  </body>
</html>", @"AW_VAC_MaxLaengeEinzelanschluss");
        }

        /// <summary>
        /// All four strings go only into the summary, in the order pump name, maximum, actual
        /// length, riser height; the HTML paragraph is fixed. With "P1", "50 m", "62 m" and "3 m",
        /// the text reads "...de 50 m (real: 62 m) para um tubo de elevação de 3 m...". All four
        /// are strings, so a call with swapped arguments still compiles.
        /// </summary>
        public static DitaText AW_VAC_MaxSummeSchlauchLaengen(String pumpenName, String maxSchlauchLänge, String istLänge, string steigleitungsHöhe) {
            return new DitaText($@"A bomba de vácuo ""{pumpenName}"" não deve exceder um comprimento máximo de mangueira de {maxSchlauchLänge} (real: {istLänge}) para um tubo de elevação de {steigleitungsHöhe} num tanque de recolha. [ACO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"O comprimento máximo da mangueira ligada a um depósito de recolha foi excedido. Verificar os comprimentos e o posicionamento do depósito."}</p>
    </div>
  </body>
</html>", @"AW_VAC_MaxSummeSchlauchLaengen");
        }

        /// <summary>
        /// The section type appears quoted in both the summary and the paragraph. The count of one
        /// is literal text, not a parameter.
        /// </summary>
        public static DitaText AW_VAC_MehrAls1EingangsTeilstrecke(String teilstreckenTyp) {
            return new DitaText($@"Uma secção parcial de vácuo do tipo ""{teilstreckenTyp}"" só pode ter 1 secção parcial de entrada.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Uma secção parcial de vácuo do tipo ""{teilstreckenTyp}"" só pode ter 1 secção parcial de entrada."}</p>
    </div>
  </body>
</html>", @"AW_VAC_MehrAls1EingangsTeilstrecke");
        }

        /// <summary>
        /// The minimum volume comes first and the actual volume follows in parentheses after
        /// "Atual:". The HTML hint suggests a remedy and names neither value.
        /// </summary>
        public static DitaText AW_VAC_MindestvolumenRohrnetz(String mindestVolumenRohrnetz, String istVolumenRohrnetz) {
            return new DitaText($@"O volume mínimo da rede de tubagens de {mindestVolumenRohrnetz} não foi atingido. (Atual: {istVolumenRohrnetz}). [ACO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Verificar a estrutura da rede e planear um tanque de vácuo, se necessário."}</p>
    </div>
  </body>
</html>", @"AW_VAC_MindestvolumenRohrnetz");
        }

        /// <summary>
        /// vorherigerTyp names the preceding section and aktuellerTyp the one after it. Both appear
        /// quoted in the summary and the paragraph, so passing them in reverse would invert the
        /// reported sequence.
        /// </summary>
        public static DitaText AW_VAC_UnerlaubterTeilstreckenTyp(String vorherigerTyp, String aktuellerTyp) {
            return new DitaText($@"Uma secção parcial de vácuo do tipo ""{vorherigerTyp}"" não deve ser seguida de uma secção parcial do tipo ""{aktuellerTyp}"".", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Uma secção parcial de vácuo do tipo ""{vorherigerTyp}"" não deve ser seguida de uma secção parcial do tipo ""{aktuellerTyp}""."}</p>
    </div>
  </body>
</html>", @"AW_VAC_UnerlaubterTeilstreckenTyp");
        }

        /// <summary>
        /// The found type comes before the expected type: "A" and "B" yield "Tipo de secção
        /// inesperado 'A'. Esperado: 'B'." in both the summary and the paragraph.
        /// </summary>
        public static DitaText AW_VAC_UnerwarteterTeilstreckenTyp(String gefundenerTeilstreckenTyp, String erwarteterTeilstreckenTyp) {
            return new DitaText($@"Tipo de secção inesperado '{gefundenerTeilstreckenTyp}'. Esperado: '{erwarteterTeilstreckenTyp}'.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Tipo de secção inesperado '{gefundenerTeilstreckenTyp}'. Esperado: '{erwarteterTeilstreckenTyp}'."}</p>
    </div>
  </body>
</html>", @"AW_VAC_UnerwarteterTeilstreckenTyp");
        }

        /// <summary>
        /// Takes no parameters. The summary and paragraph are the same sentence about the valve's
        /// required position as the collector's first component.
        /// </summary>
        public static DitaText AW_VAC_VakuumVentilNichtErstesBauteil() {
            return new DitaText(@"A válvula de vácuo deve ser planeada como o primeiro componente do coletor.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"A válvula de vácuo deve ser planeada como o primeiro componente do coletor."}</p>
    </div>
  </body>
</html>", @"AW_VAC_VakuumVentilNichtErstesBauteil");
        }

        /// <summary>
        /// Takes no parameters; the content is fixed and the same in both the summary and the
        /// paragraph.
        /// </summary>
        public static DitaText AW_VAC_VakuumVentilNichtHoechsterPunkt() {
            return new DitaText(@"Não pode haver componentes mais altos do que a válvula de vácuo no percurso do fluxo.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Não pode haver componentes mais altos do que a válvula de vácuo no percurso do fluxo."}</p>
    </div>
  </body>
</html>", @"AW_VAC_VakuumVentilNichtHoechsterPunkt");
        }

        /// <summary>
        /// The paragraph extends the summary sentence with a request to check deflections and the
        /// riser route, and it drops the bracketed tag.
        /// </summary>
        public static DitaText AW_VAC_WinkelInSteigleitung() {
            return new DitaText(@"Não podem ser planeadas deflexões dentro de um tubo de vácuo. [ACO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Não podem ser planeadas deflexões dentro de um tubo de vácuo. Por favor, verifique as deflexões e o trajeto do tubo ascendente."}</p>
    </div>
  </body>
</html>", @"AW_VAC_WinkelInSteigleitung");
        }

        /// <summary>
        /// The summary states where the valve may be planned, and the HTML paragraph gives the
        /// reason instead of repeating the rule.
        /// </summary>
        public static DitaText AW_VakuumAbsperrVentilNurVertikal() {
            return new DitaText(@"Uma válvula de corte de vácuo só pode ser planeada em colectores de circulação vertical. [ACO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"As válvulas devem ser instaladas na parte vertical da tubagem para evitar possíveis falhas ou possíveis depósitos no mecanismo de bloqueio."}</p>
    </div>
  </body>
</html>", @"AW_VakuumAbsperrVentilNurVertikal");
        }

        /// <summary>
        /// The 1:2 ratio is fixed text in both parts. The method evaluates no lengths itself; it
        /// only builds the message, so the ratio it names comes from none of its inputs.
        /// </summary>
        public static DitaText AW_VakuumEinzelanschlussleitungLängenProSammler() {
            return new DitaText(@"A relação entre o tubo de ligação individual mais longo e mais curto não pode ser superior a 1:2. [ACO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Para garantir o equilíbrio hidráulico, a relação entre o tubo de ligação individual mais curto e o mais comprido não pode ser superior a 1:2. Ajustar o comprimento dos tubos de ligação individuais."}</p>
    </div>
  </body>
</html>", @"AW_VakuumEinzelanschlussleitungLängenProSammler");
        }

        /// <summary>
        /// The maximum comes first and the actual count second. The paragraph repeats the summary
        /// without the bracketed tag, so both arguments appear twice in the output.
        /// </summary>
        public static DitaText AW_VakuumPumpeMaximaleAnzahlSammeltanks(String maxAnzahlSammeltanks, String istAnzahlSammeltanks) {
            return new DitaText($@"O número máximo de depósitos de recolha de {maxAnzahlSammeltanks} foi ultrapassado (real: {istAnzahlSammeltanks}) [ACO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"O número máximo de depósitos de recolha de {maxAnzahlSammeltanks} foi ultrapassado (real: {istAnzahlSammeltanks})"}</p>
    </div>
  </body>
</html>", @"AW_VakuumPumpeMaximaleAnzahlSammeltanks");
        }

        /// <summary>
        /// The first argument is the limit and the second the current total of height offsets, and
        /// both appear only in the summary. The HTML paragraph instead lists what that total must
        /// include.
        /// </summary>
        public static DitaText AW_VakuumPumpeMaximaleLaengeSteigleitungen(String maxHoehenversprung, String istHoehenversprung) {
            return new DitaText($@"A altura máxima total dos desvios de altura de {maxHoehenversprung} é ultrapassada (atual: {istHoehenversprung}) [ACO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Esta altura deve incluir todos os risers no lado de sucção, tubos verticais devido a obstáculos, bolsas de transporte e a altura do tubo vertical."}</p>
    </div>
  </body>
</html>", @"AW_VakuumPumpeMaximaleLaengeSteigleitungen");
        }
    }
}
