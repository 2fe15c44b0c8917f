/*
 * Builds Portuguese user messages as DitaText values, each pairing a one-line plain-text summary
 * with a small HTML page and a key string that repeats the method's own name. Each method is a
 * static factory with no state: it formats its string arguments into the summary with
 * string.Format, places a paragraph into a shared HTML template through an interpolated verbatim
 * string, and returns a new DitaText. Calls therefore need no order and share nothing. The
 * messages cover MAG fill-pressure checks, return temperatures, cancelled loading of component and
 * section features, internal network consistency errors, file import and loading, and
 * flushing-time checks.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Both pressures arrive as ready-made strings and go into the summary as they are, {0} the
        /// maximum and {1} the minimum. With "3,0 bar" and "3,5 bar" the summary reads "...de
        /// enchimento 3,0 bar do MAG deve ser superior à pressão mínima de enchimento 3,5 bar." A
        /// null argument formats as an empty string rather than throwing.
        /// </summary>
        public static DitaText HZ_MAG_paMaxkleinerpaMin(string maximalerFülldruckInBar, string minimalerFülldruckInBar)
        {
            // The HTML is a $@ verbatim interpolated string. Doubled quotes become literal quotes,
            // doubled braces in the CSS rule become literal braces, and only the single-brace hole
            // in the paragraph is evaluated. Inside that hole ordinary C# string rules apply, so
            // \r\n becomes a real line break between list items. The string begins with a line
            // break before <html>. The paragraph is a fixed check list with no placeholders, so
            // only the summary shows the pressures.
            return new DitaText(
                string.Format("A pressão máxima de enchimento {0} do MAG deve ser superior à pressão mínima de enchimento {1}.", maximalerFülldruckInBar, minimalerFülldruckInBar), 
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
        <p class=""p"">{string.Format("Verifique o seguinte:<ul>\r\n  <li>Selecionar um produto MAG com um volume nominal maior</li>\r\n  <li>Verificar se o conteúdo de água do sistema foi editado corretamente</li>\r\n</ul>", maximalerFülldruckInBar, minimalerFülldruckInBar)}</p>
    </div>
  </body>
</html>",
            "HZ_MAG_paMaxkleinerpaMin");
        }

        /// <summary>
        /// The summary takes three values in order: maximum fill pressure, pressure difference and
        /// pre-pressure. The difference lands between "deve" and "ser", so a caller passing "0,5
        /// bar" gets "...deve 0,5 bar ser superior à pré-pressão de...". The summary ends with a
        /// literal bracketed tag, while the HTML paragraph is one fixed sentence without
        /// placeholders.
        /// </summary>
        public static DitaText HZ_MAG_Reflex_Empfehlung(string maximalerFülldruckInBar, string druckdifferenz, string vordruckInBar)
        {
            // Placeholders {0}, {1} and {2} map to the three arguments by position. Reordering the
            // arguments in this call would move the values in the sentence without any error.
            return new DitaText(
                string.Format("A pressão máxima de enchimento {0} do MAG deve {1} ser superior à pré-pressão de {2} para garantir um abastecimento de água mais seguro. [Reflexo]", maximalerFülldruckInBar, druckdifferenz, vordruckInBar),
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
        <p class=""p"">{string.Format("Verificar se existe um produto MAG com um volume nominal superior.", maximalerFülldruckInBar, druckdifferenz, vordruckInBar)}</p>
    </div>
  </body>
</html>",
                "HZ_MAG_Reflex_Empfehlung");
        }

        /// <summary>
        /// The set return temperature fills {0} and the calculated secondary one fills {1}. Any
        /// unit must already be part of the strings, because the format adds none.
        /// </summary>
        public static DitaText PrimaerRLtemperaturKleinerErrechneterRLtemperatur(string festgelegteRücklaufTemperatur, string errechneteSekundärRücklaufTemperatur)
        {
            // The paragraph literal has leading and trailing spaces. These reach the HTML as they
            // are, and a browser collapses them when rendering.
            return new DitaText(
                string.Format("A temperatura de retorno primária definida de {0} não pode ser inferior à temperatura de retorno secundária calculada de {1}.", festgelegteRücklaufTemperatur, errechneteSekundärRücklaufTemperatur),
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
        <p class=""p"">{string.Format("     Ajustar a temperatura de retorno primária em conformidade.   ", festgelegteRücklaufTemperatur, errechneteSekundärRücklaufTemperatur)}</p>
    </div>
  </body>
</html>",
                "PrimaerRLtemperaturKleinerErrechneterRLtemperatur");
        }

        /// <summary>
        /// Summary and paragraph use the same format string, so both show the given error limit.
        /// With "50" both end "...mais de 50 erros." The limit is a string, so number formatting is
        /// left to the caller.
        /// </summary>
        public static DitaText AbbruchBauteilMerkmaleLaden(string maximale_erlaubte_Fehleranzahl)
        {
            return new DitaText(
                string.Format("Cancelamento Caraterísticas do componente de carga, uma vez que existiam mais de {0} erros.", maximale_erlaubte_Fehleranzahl),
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
        <p class=""p"">{string.Format("Cancelamento Caraterísticas do componente de carga, uma vez que existiam mais de {0} erros.", maximale_erlaubte_Fehleranzahl)}</p>
    </div>
  </body>
</html>",
                "AbbruchBauteilMerkmaleLaden");
        }

        /// <summary>
        /// Section-feature counterpart of AbbruchBauteilMerkmaleLaden. The single count is
        /// formatted into identical summary and paragraph text, so "10" gives "...mais de 10
        /// erros." in both.
        /// </summary>
        public static DitaText AbbruchDesLadensVonTeilstreckenmerkmalen(string FehlerAnzahl)
        {
            return new DitaText(
                string.Format("Cancelamento do carregamento das caraterísticas da secção, uma vez que existiam mais de {0} erros.", FehlerAnzahl),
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
        <p class=""p"">{string.Format("Cancelamento do carregamento das caraterísticas da secção, uma vez que existiam mais de {0} erros.", FehlerAnzahl)}</p>
    </div>
  </body>
</html>",
                "AbbruchDesLadensVonTeilstreckenmerkmalen");
        }

        /// <summary>
        /// Takes no arguments, so the summary is passed as a plain literal without string.Format.
        /// The HTML hole holds the same literal, and every call returns the same texts.
        /// </summary>
        public static DitaText BeiMindestensEinerDaemmschaleFuerDieDaemmreiheFehltDieAngabeDesInnendurchmessers()
        {
            return new DitaText(
                "O diâmetro interno está em falta para, pelo menos, um revestimento de isolamento para a linha de isolamento.",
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
        <p class=""p"">{"O diâmetro interno está em falta para, pelo menos, um revestimento de isolamento para a linha de isolamento."}</p>
    </div>
  </body>
</html>",
                "BeiMindestensEinerDaemmschaleFuerDieDaemmreiheFehltDieAngabeDesInnendurchmessers");
        }

        /// <summary>
        /// Bauteil is wrapped in escaped double quotes: \" inside the regular literal becomes a
        /// quote character. "Bomba 1" yields O componente "Bomba 1" já está incluído na rede. in
        /// both summary and HTML.
        /// </summary>
        public static DitaText DasBauteilIstBereitsImNetzwerkEnthalten(string Bauteil)
        {
            return new DitaText(
                string.Format("O componente \"{0}\" já está incluído na rede.", Bauteil),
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
        <p class=""p"">{string.Format("O componente \"{0}\" já está incluído na rede.", Bauteil)}</p>
    </div>
  </body>
</html>",
                "DasBauteilIstBereitsImNetzwerkEnthalten");
        }

        /// <summary>
        /// The details string follows the colon directly, with no space added, so "Disco cheio"
        /// produces "...do projeto:Disco cheio". Any separator or line break must come from the
        /// caller. An empty details string leaves the text ending at the colon.
        /// </summary>
        public static DitaText ErgebnisKonnteNichtGespeichertWerden(string details)
        {
            return new DitaText(
                string.Format("Ocorreu um erro ao guardar os resultados do projeto:{0}", details),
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
        <p class=""p"">{string.Format("Ocorreu um erro ao guardar os resultados do projeto:{0}", details)}</p>
    </div>
  </body>
</html>",
                "ErgebnisKonnteNichtGespeichertWerden");
        }

        /// <summary>
        /// The component name goes in single quotes as {0}, and the error text follows ": " as {1}.
        /// For "V1" and "fluxo zero" both texts read "Erro para o componente 'V1': fluxo zero".
        /// </summary>
        public static DitaText FehlerFuerBauteil(string Bauteil, string Fehlermeldung)
        {
            return new DitaText(
                string.Format("Erro para o componente '{0}': {1}", Bauteil, Fehlermeldung),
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
        <p class=""p"">{string.Format("Erro para o componente '{0}': {1}", Bauteil, Fehlermeldung)}</p>
    </div>
  </body>
</html>",
                "FehlerFuerBauteil");
        }

        /// <summary>
        /// Both values are set in single quotes: {0} is the component and {1} the shared section
        /// ID. The figure 2 in the sentence is fixed text, not a placeholder, so the message always
        /// speaks of two sections.
        /// </summary>
        public static DitaText Internal_BauteilHatZweiTeilstreckenMitIdentischerId(string Bauteil, string Id)
        {
            return new DitaText(
                string.Format("Erro interno: O componente '{0}' tem 2 secções com ID idêntico '{1}'. Provavelmente, o meio das peças de instalação envolvidas precisa de ser adaptado.", Bauteil, Id),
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
        <p class=""p"">{string.Format("Erro interno: O componente '{0}' tem 2 secções com ID idêntico '{1}'. Provavelmente, o meio das peças de instalação envolvidas precisa de ser adaptado.", Bauteil, Id)}</p>
    </div>
  </body>
</html>",
                "Internal_BauteilHatZweiTeilstreckenMitIdentischerId");
        }

        /// <summary>
        /// {0} is the component and {1} the section, each in single quotes. Summary and paragraph
        /// are built from the same format string.
        /// </summary>
        public static DitaText Internal_BauteilNichtInTeilstreckeEnthalten(string Bauteil, string Teilstrecke)
        {
            return new DitaText(
                string.Format("Erro interno: O componente '{0}' não está incluído na secção '{1}'.", Bauteil, Teilstrecke),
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
        <p class=""p"">{string.Format("Erro interno: O componente '{0}' não está incluído na secção '{1}'.", Bauteil, Teilstrecke)}</p>
    </div>
  </body>
</html>",
                "Internal_BauteilNichtInTeilstreckeEnthalten");
        }

        /// <summary>
        /// Same layout as Internal_BauteilNichtInTeilstreckeEnthalten with "corretamente" added;
        /// the two methods differ only in text and key.
        /// </summary>
        public static DitaText Internal_BauteilNichtKorrektInTeilstreckeEnthalten(string Bauteil, string Teilstrecke)
        {
            return new DitaText(
                string.Format("Erro interno: O componente '{0}' não está corretamente incluído na secção '{1}'.", Bauteil, Teilstrecke),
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
        <p class=""p"">{string.Format("Erro interno: O componente '{0}' não está corretamente incluído na secção '{1}'.", Bauteil, Teilstrecke)}</p>
    </div>
  </body>
</html>",
                "Internal_BauteilNichtKorrektInTeilstreckeEnthalten");
        }

        /// <summary>
        /// Takes the duplicated ID first, then the two sections sharing it. "S7", "A", "B" gives
        /// "ID de secção duplicada 'S7': A secção 'A' tem o mesmo ID que a secção 'B'." Swapping Id
        /// with a section name swaps them in the sentence, with no error raised.
        /// </summary>
        public static DitaText Internal_DoppelteTeilstreckenId(string Id, string Teilstrecke1, string Teilstrecke2)
        {
            return new DitaText(
                string.Format("Erro interno: ID de secção duplicada '{0}': A secção '{1}' tem o mesmo ID que a secção '{2}'.", Id, Teilstrecke1, Teilstrecke2),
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
        <p class=""p"">{string.Format("Erro interno: ID de secção duplicada '{0}': A secção '{1}' tem o mesmo ID que a secção '{2}'.", Id, Teilstrecke1, Teilstrecke2)}</p>
    </div>
  </body>
</html>",
                "Internal_DoppelteTeilstreckenId");
        }

        /// <summary>
        /// Parameterless internal error; the literal appears unchanged in both summary and
        /// paragraph.
        /// </summary>
        public static DitaText Internal_MediumDerTeilstreckeNichtErkannt()
        {
            return new DitaText(
                "Erro interno: Meio da secção não reconhecido.",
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
        <p class=""p"">{"Erro interno: Meio da secção não reconhecido."}</p>
    </div>
  </body>
</html>",
                "Internal_MediumDerTeilstreckeNichtErkannt");
        }

        /// <summary>
        /// Parameterless. Summary and HTML paragraph carry the same fixed literal, and the key
        /// keeps the English method name as it stands.
        /// </summary>
        public static DitaText Internal_UnbalancedDisposeOfDatabaseContainer()
        {
            return new DitaText(
                "Contentor da base de dados de eliminação de desequilíbrios.",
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
        <p class=""p"">{"Contentor da base de dados de eliminação de desequilíbrios."}</p>
    </div>
  </body>
</html>",
                "Internal_UnbalancedDisposeOfDatabaseContainer");
        }

        /// <summary>
        /// The value is placed in single quotes as {0}. Since it arrives as a string, the caller
        /// decides how it is written, for example as a name or a number.
        /// </summary>
        public static DitaText Internal_UnknownEnumValue(string Value)
        {
            return new DitaText(
                string.Format("Valor enum desconhecido no conversor, o valor é '{0}'.", Value),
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
        <p class=""p"">{string.Format("Valor enum desconhecido no conversor, o valor é '{0}'.", Value)}</p>
    </div>
  </body>
</html>",
                "Internal_UnknownEnumValue");
        }

        /// <summary>
        /// propertyName fills {0} and datensatz fills {1}, both wrapped in escaped double quotes.
        /// "Diâmetro" and "Tubo 3" give ...propriedade "Diâmetro" para o registo de dados "Tubo 3".
        /// </summary>
        public static DitaText MissingDataMessage(string propertyName, string datensatz)
        {
            return new DitaText(
                string.Format("Não é especificado qualquer valor para a propriedade \"{0}\" para o registo de dados \"{1}\".", propertyName, datensatz),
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
        <p class=""p"">{string.Format("Não é especificado qualquer valor para a propriedade \"{0}\" para o registo de dados \"{1}\".", propertyName, datensatz)}</p>
    </div>
  </body>
</html>",
                "MissingDataMessage");
        }

        /// <summary>
        /// Fixed message with no arguments. The same literal is used twice, once as the summary and
        /// once inside the HTML hole.
        /// </summary>
        public static DitaText TeilstreckenMerkmaleKoennenNichtUebertragenWerdenWeilDerTeilstreckenaufbauVeraendertWurde()
        {
            return new DitaText(
                "As caraterísticas da secção não podem ser transferidas porque o processo de cópia alterou a estrutura da secção.",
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
        <p class=""p"">{"As caraterísticas da secção não podem ser transferidas porque o processo de cópia alterou a estrutura da secção."}</p>
    </div>
  </body>
</html>",
                "TeilstreckenMerkmaleKoennenNichtUebertragenWerdenWeilDerTeilstreckenaufbauVeraendertWurde");
        }

        /// <summary>
        /// Fixed message with no arguments; summary and paragraph are the same literal.
        /// </summary>
        public static DitaText UnzulaessigerWechselDesMediums()
        {
            return new DitaText(
                "Alteração não autorizada do meio dentro da secção.",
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
        <p class=""p"">{"Alteração não autorizada do meio dentro da secção."}</p>
    </div>
  </body>
</html>",
                "UnzulaessigerWechselDesMediums");
        }

        /// <summary>
        /// Takes four values in fixed order: error text, line number, line content and file name.
        /// The square brackets around {1} are literal text, since only curly braces mark
        /// placeholders. "valor inválido", "12", "A;B", "rede.txt" yields "Erro: valor inválido na
        /// linha [12]: A;B do ficheiro rede.txt."
        /// </summary>
        public static DitaText VdiImportFehler(string FehlerText, string ZeilenNummer, string ZeilenInhalt, string Dateiname)
        {
            return new DitaText(
                string.Format("Erro: {0} na linha [{1}]: {2} do ficheiro {3}.", FehlerText, ZeilenNummer, ZeilenInhalt, Dateiname),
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
        <p class=""p"">{string.Format("Erro: {0} na linha [{1}]: {2} do ficheiro {3}.", FehlerText, ZeilenNummer, ZeilenInhalt, Dateiname)}</p>
    </div>
  </body>
</html>",
                "VdiImportFehler");
        }

        /// <summary>
        /// The file name is set in single quotes, so an empty string leaves '' in the sentence.
        /// </summary>
        public static DitaText ZuLadendeDateiExistiertNicht(string Dateiname)
        {
            return new DitaText(
                string.Format("O ficheiro '{0}' a ser carregado não existe.", Dateiname),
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
        <p class=""p"">{string.Format("O ficheiro '{0}' a ser carregado não existe.", Dateiname)}</p>
    </div>
  </body>
</html>",
                "ZuLadendeDateiExistiertNicht");
        }

        /// <summary>
        /// Fixed message with no arguments; the same literal fills summary and paragraph.
        /// </summary>
        public static DitaText ZumTransformierenDerKoordinatenWirdEinCadDocumentBenoetigt()
        {
            return new DitaText(
                "É necessário um documento CAD para transformar as coordenadas.",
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
        <p class=""p"">{"É necessário um documento CAD para transformar as coordenadas."}</p>
    </div>
  </body>
</html>",
                "ZumTransformierenDerKoordinatenWirdEinCadDocumentBenoetigt");
        }

        /// <summary>
        /// The summary adds the units itself: "s" after {0} and {2}, and "h" after {1}, so callers
        /// pass bare numbers. "20", "72" and "35" give "...de 20s após 72h de estagnação foi
        /// ultrapassado (tempo de ejeção: 35s)." The bracketed standard reference is literal text.
        /// </summary>
        public static DitaText AusstosszeitUeberschreitetGrenzwert(string maximale_Ausstosszeit, string maximale_Stagnationszeit, string Austosszeit)
        {
            // The HTML paragraph is a fixed check list whose format string has no placeholders, so
            // the three values do not appear in it. Inside the hole the list is a regular string,
            // so \r\n yields CR LF between the <ul> items. The spaces after "Verificar" collapse
            // when rendered.
            return new DitaText(
                string.Format("O tempo máximo de ejeção de {0}s após {1}h de estagnação foi ultrapassado (tempo de ejeção: {2}s). [DIN 1988-200 | Para. 3.6]", maximale_Ausstosszeit, maximale_Stagnationszeit, Austosszeit),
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
        <p class=""p"">{string.Format("Verificar     <ul>\r\n  <li>as temperaturas ambientes</li>\r\n  <li>o volume de estagnação das secções em termos de dimensão e comprimento</li>\r\n  <li>a tubagem com fluxo forçado (tecnologia de circulação PWH ou de lavagem PWC)</li>\r\n  <li>os dados técnicos do consumidor</li>\r\n</ul>", maximale_Ausstosszeit, maximale_Stagnationszeit, Austosszeit)}</p>
    </div>
  </body>
</html>",
                "AusstosszeitUeberschreitetGrenzwert");
        }

        /// <summary>
        /// Takes only the two limits, again with "s" and "h" added by the format. "20" and "72"
        /// produce "...de 20s após 72h de estagnação é respeitado...". The summary ends with a
        /// bracketed standard reference, which the HTML paragraph leaves out.
        /// </summary>
        public static DitaText AusstosszeitUeberschreitetGrenzwert_Success(string maximale_Ausstosszeit, string maximale_Stagnationszeit)
        {
            return new DitaText(
                string.Format("O tempo máximo de ejeção de {0}s após {1}h de estagnação é respeitado para todos os percursos de fluxo PWC e PWH relevantes. [DIN EN 806-2 | Para. 3.6]", maximale_Ausstosszeit, maximale_Stagnationszeit),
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
        <p class=""p"">{string.Format("O tempo máximo de ejeção de {0}s após {1}h de estagnação é respeitado para todos os percursos de fluxo PWC e PWH relevantes.", maximale_Ausstosszeit, maximale_Stagnationszeit)}</p>
    </div>
  </body>
</html>",
                "AusstosszeitUeberschreitetGrenzwert_Success");
        }

        /// <summary>
        /// The component name is wrapped in single quotes and opens the sentence. Summary and
        /// paragraph come from the same format string.
        /// </summary>
        public static DitaText AVentilInMehrAlsEinemSpuelFliessweg(string Bauteil)
        {
            return new DitaText(
                string.Format("'{0}' está incluído em mais do que um percurso de fluxo de lavagem.", Bauteil),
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
        <p class=""p"">{string.Format("'{0}' está incluído em mais do que um percurso de fluxo de lavagem.", Bauteil)}</p>
    </div>
  </body>
</html>",
                "AVentilInMehrAlsEinemSpuelFliessweg");
        }

        /// <summary>
        /// Parameterless. The summary states that the ring outlet is not connected to the pipe
        /// network, while the HTML paragraph holds a different literal asking to connect the outlet
        /// of the flow divider or ring tee.
        /// </summary>
        public static DitaText BitteSchliessenSieDenAbgangDesStroemungsteilersAn()
        {
            return new DitaText(
                "A saída do anel não está ligada à rede de tubagens.",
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
        <p class=""p"">{"Por favor, ligue a saída do divisor de fluxo ou do T de anel à rede de tubagens."}</p>
    </div>
  </body>
</html>",
                "BitteSchliessenSieDenAbgangDesStroemungsteilersAn");
        }

        /// <summary>
        /// Returns the same summary and paragraph as
        /// BitteSchliessenSieDenAbgangDesStroemungsteilersAn; only the key passed as the third
        /// argument differs.
        /// </summary>
        public static DitaText BitteSchliessenSieDenAusgangDesStroemungsteilersAn()
        {
            return new DitaText(
                "A saída do anel não está ligada à rede de tubagens.",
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
        <p class=""p"">{"Por favor, ligue a saída do divisor de fluxo ou do T de anel à rede de tubagens."}</p>
    </div>
  </body>
</html>",
                "BitteSchliessenSieDenAusgangDesStroemungsteilersAn");
        }

        /// <summary>
        /// Inlet variant. The summary says the ring inlet is not connected, and the paragraph asks
        /// to connect the inlet of the flow divider or ring tee.
        /// </summary>
        public static DitaText BitteSchliessenSieDenEingangDesStroemungsteilersAn()
        {
            return new DitaText(
                "A entrada do anel não está ligada à rede de tubagens.",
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
        <p class=""p"">{"Por favor, ligue a entrada do divisor de fluxo ou do anel em T à rede de tubagens."}</p>
    </div>
  </body>
</html>",
                "BitteSchliessenSieDenEingangDesStroemungsteilersAn");
        }

        /// <summary>
        /// The summary uses "acesso", but the HTML paragraph is the same literal as in
        /// BitteSchliessenSieDenEingangDesStroemungsteilersAn, so only the summary and the key set
        /// the two apart.
        /// </summary>
        public static DitaText BitteSchliessenSieDenZugangDesStroemungsteilersAn()
        {
            return new DitaText(
                "O acesso do anel não está ligado à rede de tubagens.",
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
        <p class=""p"">{"Por favor, ligue a entrada do divisor de fluxo ou do anel em T à rede de tubagens."}</p>
    </div>
  </body>
</html>",
                "BitteSchliessenSieDenZugangDesStroemungsteilersAn");
        }
    }
}
