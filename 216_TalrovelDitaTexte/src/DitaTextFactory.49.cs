/*
 * Builds Portuguese validation messages for a water-piping design check as DitaText values, with
 * one static method per message. Each method makes one DitaText constructor call with three
 * arguments: a one-line title, a complete HTML page and a key string that repeats the method name.
 * Every page has the same head: a UTF-8 meta tag, a stylesheet link and an inline body font rule.
 * String parameters go only into the title, and the page paragraph holds a constant hint. No state
 * is shared, so the methods can be called in any order, and each call builds a new object.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Returns the message that flush pipes behind a ring line are not supported. It takes no
        /// input, so every call gives the same text. The title ends with a bracketed tag, and the
        /// body repeats the sentence without it.
        /// </summary>
        public static DitaText SpuelleitungHinterRing()
        {
            // The arguments are, in order, title, HTML page and key. In a verbatim interpolated
            // string, doubled braces in the style rule produce literal braces; a single brace
            // would open an interpolation hole and break compilation. Doubled quotes produce one
            // quote character. The paragraph hole holds only a constant literal, so the page text
            // never varies.
            return new DitaText(
                "Os tubos de descarga não são suportados por trás de um anel [TELVIRO]",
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
        <p class=""p"">{"Os tubos de descarga não são suportados por trás de um anel"}</p>
    </div>
  </body>
</html>",
                "SpuelleitungHinterRing");
        }

        /// <summary>
        /// Message that flush-relevant consumers are allowed only outside ring lines. The title
        /// states the rule, and the body gives the remedy: remove the flush-relevant property from
        /// the consumer's component properties, or remove the flushing equipment.
        /// </summary>
        public static DitaText SpuelrelevanteVerbraucherSindNurAusserhalbVonRingleitungenErlaubt()
        {
            // The paragraph hole holds a regular literal, so the quotes around the property name
            // are written as \" there. The verbatim title would write the same character as a
            // doubled quote.
            return new DitaText(
                "Os consumidores relevantes para a descarga só são permitidos fora da rede de anéis. [TELVIRO]",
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
        <p class=""p"">{"Por favor, remova a propriedade \"Relevante para a descarga\" nas propriedades dos componentes do consumidor ou remova a tecnologia de descarga."}</p>
    </div>
  </body>
</html>",
                "SpuelrelevanteVerbraucherSindNurAusserhalbVonRingleitungenErlaubt");
        }

        /// <summary>
        /// Message that a measuring fitting cannot be connected to the named unit. The body advises
        /// choosing a unit with built-in volume flow measurement.
        /// </summary>
        public static DitaText Spueltechnik_ControlPlusKannNichtMitHs2VerbundenWerden()
        {
            // The title is a $@ literal with no holes, so the $ does nothing and the title is
            // constant. The body literal starts with a space right after the opening p tag, and
            // HTML rendering drops that leading whitespace.
            return new DitaText($@"A armadura de medição Control-Plus não pode ser ligada a um HS2. [TELVIRO]",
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
        <p class=""p"">{@" Por favor, selecione um HS2 com medição de caudal volumétrico integrada."}</p>
    </div>
  </body>
</html>",
                "Spueltechnik_ControlPlusKannNichtMitHs2VerbundenWerden");
        }

        /// <summary>
        /// Message for an end-of-line flushing unit that has no inspection shut-off. The body
        /// recommends planning an angle-seat valve in the section upstream for inspection.
        /// </summary>
        public static DitaText Spueltechnik_FehlendeAbsperrung()
        {
            return new DitaText($@"Unidade de descarga terminal sem fecho de inspeção. [TELVIRO]",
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
        <p class=""p"">{"A Telviro recomenda o planeamento de uma válvula de assento angular para fins de inspeção na secção anterior para unidades de lavagem de terminais."}</p>
    </div>
  </body>
</html>",
                "Spueltechnik_FehlendeAbsperrung");
        }

        /// <summary>
        /// Message that no master has been assigned to a valve; it tells the user to set the added
        /// control property on a component to "Sim" (yes). The title and body carry the same
        /// sentence, and only the title adds the bracketed tag.
        /// </summary>
        public static DitaText Spueltechnik_FehlenderMaster()
        {
            // The quoted word appears twice with different escapes: a doubled quote in the
            // verbatim title and \" in the regular body literal. Both render as the same quote, so
            // a wording change must be made in both places.
            return new DitaText($@"Não foi atribuído nenhum mestre a uma válvula, altere a propriedade do controlo adicionado a um componente para ""Sim""! [TELVIRO]",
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
        <p class=""p"">{"Não foi atribuído nenhum mestre a uma válvula, altere a propriedade do controlo adicionado a um componente para \"Sim\"!"}</p>
    </div>
  </body>
</html>",
                "Spueltechnik_FehlenderMaster");
        }

        /// <summary>
        /// Same pattern and instruction as the missing-master message, but for a valve with no
        /// slave assigned. Title and body match apart from the tag.
        /// </summary>
        public static DitaText Spueltechnik_FehlenderSlave()
        {
            // Apart from the missing item and the key, this call matches the master, leak-set,
            // logic and timer-set versions, so a change to the shared instruction has to be
            // repeated in all five.
            return new DitaText(
                $@"Nenhuma válvula foi atribuída a um escravo, altere a propriedade do controlo adicionado a um componente para ""Sim""! [TELVIRO]",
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
        <p class=""p"">{"Nenhuma válvula foi atribuída a um escravo, altere a propriedade do controlo adicionado a um componente para \"Sim\"!"}</p>
    </div>
  </body>
</html>",
                "Spueltechnik_FehlenderSlave");
        }

        /// <summary>
        /// Message that no valve has a leak set assigned. It uses the same instruction, tag and
        /// escaping as the master and slave messages.
        /// </summary>
        public static DitaText Spueltechnik_KeinVentilMitLeckageset()
        {
            return new DitaText(
                $@"Não foi atribuído um conjunto de fugas a nenhuma válvula, altere a propriedade do controlo adicionado a um componente para ""Sim""! [TELVIRO]",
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
        <p class=""p"">{"Não foi atribuído um conjunto de fugas a nenhuma válvula, altere a propriedade do controlo adicionado a um componente para \"Sim\"!"}</p>
    </div>
  </body>
</html>",
                "Spueltechnik_KeinVentilMitLeckageset");
        }

        /// <summary>
        /// Message that no valve has logic assigned. It follows the same title-equals-body pattern
        /// as the other missing-assignment messages.
        /// </summary>
        public static DitaText Spueltechnik_KeinVentilMitLogic()
        {
            return new DitaText(
                $@"Não foi atribuída nenhuma lógica a uma válvula, altere a propriedade do controlo adicionado a um componente para ""Sim""! [TELVIRO]",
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
        <p class=""p"">{"Não foi atribuída nenhuma lógica a uma válvula, altere a propriedade do controlo adicionado a um componente para \"Sim\"!"}</p>
    </div>
  </body>
</html>",
                "Spueltechnik_KeinVentilMitLogic");
        }

        /// <summary>
        /// Message that no valve has a timer set assigned. This is the last of the five
        /// missing-assignment messages that share one instruction sentence.
        /// </summary>
        public static DitaText Spueltechnik_KeinVentilMitTimerset()
        {
            return new DitaText(
                $@"Não foi atribuído um conjunto de temporizadores a nenhuma válvula, altere a propriedade do controlo adicionado a um componente para ""Sim""! [TELVIRO]",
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
        <p class=""p"">{"Não foi atribuído um conjunto de temporizadores a nenhuma válvula, altere a propriedade do controlo adicionado a um componente para \"Sim\"!"}</p>
    </div>
  </body>
</html>",
                "Spueltechnik_KeinVentilMitTimerset");
        }

        /// <summary>
        /// Message that the unit's maximum flushing capacity, as recommended by its manufacturer,
        /// is exceeded. The body asks the user to change the named part or to split the flushing
        /// capacity over several flow paths.
        /// </summary>
        public static DitaText Spueltechnik_MaximaleSpuelleistungHS2Ueberschritten()
        {
            // Unlike most titles here, this one ends with a full stop and no bracketed tag.
            return new DitaText(
                $@"A capacidade máxima de descarga do HS2, de acordo com as recomendações do fabricante, foi excedida.",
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
        <p class=""p"">{"Por favor, altere o DMB ou divida a capacidade de lavagem por várias vias de fluxo."}</p>
    </div>
  </body>
</html>",
                "Spueltechnik_MaximaleSpuelleistungHS2Ueberschritten");
        }

        /// <summary>
        /// Both arguments are strings and are inserted into the title unchanged, so the caller
        /// supplies units and number format. For example, "3" and "25 °C" give a title that starts
        /// "3 As secções" and reads "&gt; 25 °C." in the middle. A null argument becomes empty text
        /// in the title.
        /// </summary>
        public static DitaText Spueltechnik_TeilstreckeIstZuWarmUndMussGespueltWerden(string AnzahlTeilstrecken,
            string umgebungstemperaturMax)
        {
            // The title ends with a bracketed reference to a standard's paragraph instead of the
            // fixed tag. The body hole is a $@ literal with no holes, so it is constant; it asks
            // the user to flush the sections with end-of-line flushing units or to check the
            // ambient temperatures.
            return new DitaText(
                $@"{AnzahlTeilstrecken} As secções não são lavadas e têm uma temperatura ambiente > {umgebungstemperaturMax}. [DIN 1988-200 | Para. 3.6]",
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
        <p class=""p"">{$@"Lavar as secções utilizando dispositivos de lavagem de terminais ou verificar as temperaturas ambiente."}</p>
    </div>
  </body>
</html>",
                "Spueltechnik_TeilstreckeIstZuWarmUndMussGespueltWerden");
        }

        /// <summary>
        /// Message that the component for the general control connection is no longer supported.
        /// The body tells the user to place the control directly on the components.
        /// </summary>
        public static DitaText Spueltechnik_VeralteteSymbole()
        {
            // The title ends with a trailing space and has no bracketed tag. This is the only
            // title shown with trailing whitespace.
            return new DitaText($@"O componente para a ligação geral do sistema de controlo já não é suportado. ",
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
        <p class=""p"">{@"Por favor, introduza o controlo diretamente nos componentes LORRIVAN."}</p>
    </div>
  </body>
</html>",
                "Spueltechnik_VeralteteSymbole");
        }

        /// <summary>
        /// Leitungslaenge is inserted as the branch-pipe length near the end of the title. For
        /// example, "12 m" gives "...tubo de derivação de 12 m." followed by the standard
        /// reference.
        /// </summary>
        public static DitaText StichleitungZuEinemNurSporadischDurchflossenenBauteil(string Leitungslaenge)
        {
            // The body asks the user to check the branch pipe's length and nominal diameter. The
            // trailing spaces in that literal collapse when the HTML is rendered.
            return new DitaText(
                $@"Os componentes de fluxo esporádico foram ligados com um tubo de derivação de {Leitungslaenge}. [DIN 1988-200 | Para. 10.2.5]",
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
        <p class=""p"">{$@"Verificar o comprimento e o diâmetro nominal do tubo de derivação.   "}</p>
    </div>
  </body>
</html>",
                "StichleitungZuEinemNurSporadischDurchflossenenBauteil");
        }

        /// <summary>
        /// Success message stating that no connecting pipe to a sporadically used component is at
        /// risk of stagnation. It has no parameters, so it names no pipe. The body explains the
        /// test: pipe length divided by inner diameter is compared with the length/diameter ratio
        /// stored in the options.
        /// </summary>
        public static DitaText StichleitungZuEinemNurSporadischDurchflossenenBauteil_Success()
        {
            // This hole spans several lines, but only the literal's characters reach the page. The
            // line breaks and indentation around the expression are C# whitespace inside the
            // braces and are not output.
            return new DitaText(
                $@"Todas as tubagens de ligação a componentes de fluxo esporádico não correm o risco de estagnação. [DIN 1988-200 | Para. 10.2.5]",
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
        <p class=""p"">{
                        "Se um tubo de ligação a um componente com fluxo esporádico está em risco de estagnação depende da relação entre o comprimento do tubo de ligação e o diâmetro interno do tubo. Se este rácio for maior do que o rácio \"comprimento/diâmetro\" guardado nas opções, teria sido gerada uma mensagem correspondente."
                    }</p>
    </div>
  </body>
</html>",
                "StichleitungZuEinemNurSporadischDurchflossenenBauteil_Success");
        }

        /// <summary>
        /// Message that a flow divider sits in a cold-water section with no circulation or
        /// flushing. The body says forced flow is needed and asks the user to complete the flow
        /// path with flush-relevant consumers or flushing equipment.
        /// </summary>
        public static DitaText StroemungsteilerOhneSpuelung()
        {
            // The runs of spaces inside the body literal are kept in the string but collapse to
            // single spaces when the HTML is displayed.
            return new DitaText($@"O divisor de fluxo está localizado numa secção de PWC sem circulação ou sem descarga. [TELVIRO]",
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
        <p class=""p"">{
                        $@"Para garantir o funcionamento do separador de caudal, é necessário um fluxo forçado.    Por favor, complete o percurso do fluxo com consumidores relevantes para a lavagem ou tecnologia de lavagem.   "
                    }</p>
    </div>
  </body>
</html>",
                "StroemungsteilerOhneSpuelung");
        }

        /// <summary>
        /// Message that a flow divider sits in a hot-water section without circulation and that the
        /// section must be connected to circulation. The title uses the abbreviation, and the body
        /// spells out domestic hot water.
        /// </summary>
        public static DitaText StroemungsteilerOhneZirkulation()
        {
            return new DitaText($@"Separador de caudal em secção de PWH sem circulação. A secção deve estar ligada à circulação. [TELVIRO]",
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
        <p class=""p"">{$@"Separador de caudal em secção de água quente sanitária sem circulação. A secção tem de estar ligada à circulação."}</p>
    </div>
  </body>
</html>",
                "StroemungsteilerOhneZirkulation");
        }

        /// <summary>
        /// The four strings fill the title in this order: maximum draw, peak flow, circulation flow
        /// and total. The total is passed in, not computed here, so nothing checks that it equals
        /// the sum. Example: "2.0 l/s", "1.5 l/s", "0.6 l/s", "2.1 l/s", since 1.5 + 0.6 = 2.1
        /// exceeds 2.0.
        /// </summary>
        public static DitaText ThermoBoxMaximaleEntnahmeUeberschritten(string maximaleEntnahme, string spitzenVolumenstrom,
            string zirkulationsVolumenstrom, string geforderteEntnahme)
        {
            // The body explains that the network's second-peak flow can differ greatly from the
            // minute peak used to size the hot-water heater. It says to choose a suitable product
            // if the calculated peak lasts longer.
            return new DitaText(
                $@"O caudal volúmico máximo de retirada da estação de água doce KTS de ({maximaleEntnahme}) é excedido pelo caudal volúmico de pico ({spitzenVolumenstrom}) mais o caudal volúmico de circulação ({zirkulationsVolumenstrom}). Total: ({geforderteEntnahme}). [TELVIRO]",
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
        <p class=""p"">{
                        $@"      O caudal volúmico de pico do cálculo da rede de tubagens de acordo com a norma DIN 1988-300 (segundo pico) pode divergir muito do pico minuto, que é utilizado para o dimensionamento do aquecimento de AQS de acordo com a norma DIN EN 12831-3, dependendo da utilização e da propriedade. No entanto, se o caudal de pico calculado for necessário durante um período de tempo mais longo, deve ser selecionado um produto adequado.   "
                    }</p>
    </div>
  </body>
</html>",
                "ThermoBoxMaximaleEntnahmeUeberschritten");
        }

        /// <summary>
        /// thermobox names the station, and auslegungstemp is its flow temperature from the quick
        /// design; both appear only in the title. For example, "60 °C" ends the sentence as "fluxo
        /// de 60 °C." The body asks for the input form to be completed for a detailed calculation
        /// and for the product to be fixed afterwards.
        /// </summary>
        public static DitaText ThermoBoxOhneProdukt(string thermobox, string auslegungstemp)
        {
            return new DitaText(
                $@"O {thermobox} foi projetado utilizando o desenho rápido com uma temperatura de fluxo de {auslegungstemp}. [TELVIRO]",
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
        <p class=""p"">{
                        $@"   Para um cálculo pormenorizado da estação de água doce, incluindo as temperaturas do tanque de compensação e de outros sistemas, preencher o formulário de introdução de dados KTS e enviá-lo para KTS@fabricante.example.   Após o projeto detalhado, é favor fixar o produto.   "
                    }</p>
    </div>
  </body>
</html>",
                "ThermoBoxOhneProdukt");
        }

        /// <summary>
        /// Both lengths are strings placed into the title as the current and the maximum ring-pipe
        /// length. For example, "45 m" and "30 m" report that hygienic flow cannot be ensured at 45
        /// m when the maximum is 30 m.
        /// </summary>
        public static DitaText TStueckRingleitungsLaengeIstUeberschrittenPwc(string aktuelle_laenge, string maximale_laenge)
        {
            // The body hole is a multi-line verbatim literal that contains ul and li tags.
            // Interpolation does no HTML escaping, so the tags are emitted as markup and render as
            // a two-item checklist: pipe routing and actual pipe lengths.
            return new DitaText(
                $@"O fluxo higiénico através do tubo anelar não pode ser garantido para comprimentos de tubo {aktuelle_laenge} (comprimento máximo {maximale_laenge}). [TELVIRO]",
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
        <p class=""p"">{
                        $@"Por favor, verifique    <ul>
  <li>o traçado dos tubos</li>
  <li>os comprimentos reais dos tubos</li>
</ul>"
                    }</p>
    </div>
  </body>
</html>",
                "TStueckRingleitungsLaengeIstUeberschrittenPwc");
        }

        /// <summary>
        /// The four strings fill the title in order: the reducer's pressure loss, the inlet
        /// pressure, the outlet pressure it falls below, and the highest possible outlet pressure.
        /// The title has no bracketed tag.
        /// </summary>
        public static DitaText TW_DruckMindererAusserhalbRegelbereich(string berechneterDruckVerlustVonBauteil,
            string berechneter_Eingangsdruck, string berechneter_Ausgangssdruck, string maximalerAusgangsdruck)
        {
            // The body is a constant asking the user to check the reducer's technical data and
            // whether it is needed.
            return new DitaText(
                $@"A perda de pressão no redutor de pressão ({berechneterDruckVerlustVonBauteil}) é tão grande que, a uma pressão de entrada de {berechneter_Eingangsdruck}, a pressão de saída desce abaixo de {berechneter_Ausgangssdruck}. Pressão de saída máxima possível: {maximalerAusgangsdruck}.",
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
        <p class=""p"">{@"Verificar os dados técnicos e a necessidade do redutor de pressão."}</p>
    </div>
  </body>
</html>",
                "TW_DruckMindererAusserhalbRegelbereich");
        }

        /// <summary>
        /// The title reports that druckDifferenz is below minimalDruckDifferenz. For example, "0.3
        /// bar" and "0.5 bar" give "A diferença de pressão de 0.3 bar ... inferior a 0.5 bar." The
        /// method only formats text and compares nothing.
        /// </summary>
        public static DitaText TW_DruckMindererDifferenzZuKlein(string druckDifferenz, string minimalDruckDifferenz)
        {
            // The body literal begins with a space, which rendering drops. It states that no
            // pressure-reducing device is needed.
            return new DitaText($@"A diferença de pressão de {druckDifferenz} no redutor de pressão é inferior a {minimalDruckDifferenz}.",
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
        <p class=""p"">{
                        $@" Não há necessidade de um dispositivo redutor de pressão."
                    }</p>
    </div>
  </body>
</html>",
                "TW_DruckMindererDifferenzZuKlein");
        }

        /// <summary>
        /// Message that the reducer's nominal size is larger than the section's. The body advises
        /// planning the reducer with at most the section's nominal size.
        /// </summary>
        public static DitaText TW_DruckMindererGroesserAlsTeilstrecke()
        {
            return new DitaText($@"O tamanho nominal do redutor de pressão é maior do que o tamanho nominal da secção.",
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
        <p class=""p"">{@"Para um funcionamento ótimo de um redutor de pressão, este deve ser planeado com um tamanho de secção nominal máximo."}</p>
    </div>
  </body>
</html>",
                "TW_DruckMindererGroesserAlsTeilstrecke");
        }

        /// <summary>
        /// The title and body are the same as in the other unsupported-control message. This one
        /// adds the bracketed tag, and the two differ only in that tag and in their keys.
        /// </summary>
        public static DitaText TW_LORRIVAN_Hygienespuelung_Regelung()
        {
            return new DitaText($@"O tipo de controlo selecionado não é suportado. [TELVIRO]",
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
        <p class=""p"">{@"Por favor, verifique as definições que efectuou."}</p>
    </div>
  </body>
</html>",
                "TW_LORRIVAN_Hygienespuelung_Regelung");
        }

        /// <summary>
        /// Five strings go into the title. produktHerstellerName fills the trailing brackets, so
        /// the tag comes from the caller rather than being fixed. For example, "1.0 bar", "0.2
        /// bar", a medium name and a component name report that 1.0 bar is undercut by 0.2 bar at
        /// that component's connection.
        /// </summary>
        public static DitaText TW_MindestRuhedruckUnterschritten(string minimumRuheDruck, string fehlenderDruck,
            string medium, string bauteil, string produktHerstellerName)
        {
            // The body hole is a multi-line literal with a list. It renders three checks: the
            // pressure zone's minimum supply pressure, the consumer's geodetic height, and the
            // pipe routing or network structure.
            return new DitaText(
                $@"A pressão de repouso mínima exigida de {minimumRuheDruck} é reduzida por {fehlenderDruck} na ligação {medium} de {bauteil}. [{produktHerstellerName}]",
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
        <p class=""p"">{
                        $@"Verificar     <ul>
  <li>a pressão mínima de alimentação do nível de pressão</li>
  <li>a altura geodésica do consumidor</li>
  <li>o traçado da tubagem ou a estrutura da rede</li>
</ul>"
                    }</p>
    </div>
  </body>
</html>",
                "TW_MindestRuhedruckUnterschritten");
        }

        /// <summary>
        /// Untagged version of the unsupported-control message, with its own key. Both versions
        /// have the same body asking the user to check the settings.
        /// </summary>
        public static DitaText TW_RegelungWirdNichtUnterstuetzt()
        {
            return new DitaText($@"O tipo de controlo selecionado não é suportado.",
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
        <p class=""p"">{@"Por favor, verifique as definições que efectuou."}</p>
    </div>
  </body>
</html>",
                "TW_RegelungWirdNichtUnterstuetzt");
        }

        /// <summary>
        /// Message that a backflow disconnector upstream of a sanitary flush is not allowed. The
        /// title and body are the same sentence, and there is no tag. The key keeps the method
        /// name's non-ASCII letters exactly.
        /// </summary>
        public static DitaText TW_RückflussverhindererVorHygienespülung()
        {
            return new DitaText($@"Não é permitido um desconector a montante de uma descarga sanitária.",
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
        <p class=""p"">{@"Não é permitido um desconector a montante de uma descarga sanitária."}</p>
    </div>
  </body>
</html>",
                "TW_RückflussverhindererVorHygienespülung");
        }

        /// <summary>
        /// mischverbraucherTyp goes into the parentheses in the title, naming the kind of outlet.
        /// For example, "Chuveiro" names showers. The body says a thermostatic mixer must be used
        /// to provide the required scald protection.
        /// </summary>
        public static DitaText TW_VerbruehSchutzFehlt(string mischverbraucherTyp)
        {
            return new DitaText(
                $@"A proteção contra escaldadura exigida não é cumprida nos pontos de tomada de água ({mischverbraucherTyp}). [DIN EN 806-2 | Para. 9.3]",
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
        <p class=""p"">{$@"Deve ser utilizada uma misturadora termostática para garantir a proteção contra escaldões necessária."}</p>
    </div>
  </body>
</html>",
                "TW_VerbruehSchutzFehlt");
        }

        /// <summary>
        /// Success counterpart of the scald-protection message. It has no parameter, so it names no
        /// outlet type. The title ends with the same standard reference.
        /// </summary>
        public static DitaText TW_VerbruehSchutzFehlt_Success()
        {
            return new DitaText(
                $@"A proteção exigida contra escaldões nos pontos de tomada de água é cumprida. [DIN EN 806-2 | Para. 9.3]",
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
        <p class=""p"">{@"A proteção necessária contra escaldaduras nos pontos de tomada de água é cumprida."}</p>
    </div>
  </body>
</html>",
                "TW_VerbruehSchutzFehlt_Success");
        }

        /// <summary>
        /// Success message stating that water-treatment measures against scale have been taken into
        /// account. Its title cites a standard paragraph without the separator bar used in the
        /// other references. The key contains a non-ASCII letter copied from the method name.
        /// </summary>
        public static DitaText TW_WasserhärteValidierung_Success()
        {
            return new DitaText(
                $@"As medidas de tratamento da água para evitar a formação de pedras foram tidas em conta. [DIN 1988-200 para. 12.3.2]",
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
        <p class=""p"">{@"Foram tidas em conta as medidas de tratamento da água para evitar a formação de pedras."}</p>
    </div>
  </body>
</html>",
                "TW_WasserhärteValidierung_Success");
        }
    }
}
