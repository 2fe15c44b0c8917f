/*
 * Builds Portuguese-language message objects that report problems found while designing and
 * calculating piping and plant networks, such as wrong dimensions, invalid component combinations
 * and circuits that cannot be formed. Every method is static, keeps no state and can be called in
 * any order. Each call constructs a fresh Messages.Contracts.DitaText from three arguments: a
 * short plain-text sentence, a complete HTML document whose body holds one detail paragraph, and
 * the method's own name from nameof. The HTML shell is the same in each method, so only the
 * sentence, the paragraph and any caller-supplied strings differ. Callers pass values already
 * formatted as strings, and those strings go into the texts unchanged.
 */
namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes the actual and the maximum pressure loss as preformatted strings. Both appear only
        /// in the short sentence. The detail paragraph is a fixed request to pick another product,
        /// so the HTML carries no numbers.
        /// </summary>
        public static Messages.Contracts.DitaText DruckZuGrossFuerRueckflussVerhinderer(string druckverlustRueckFlussVerhinderer, string maximalerDruckverlust)
        {
            // The HTML is a verbatim interpolated string. Doubled quotes give one quote character,
            // and doubled braces in the CSS rule give literal braces. Single braces open an
            // interpolation hole, so any CSS added here must double its braces. The last argument
            // is the compile-time method name from nameof, so it changes automatically when the
            // method is renamed.
            return new Messages.Contracts.DitaText(
                $"A perda de pressão {druckverlustRueckFlussVerhinderer} para o desconector selecionado excede a perda de pressão máxima de {maximalerDruckverlust}.",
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
        <p class=""p"">{$"Por favor, selecione um produto diferente."}</p>
    </div>
  </body>
</html>",
                nameof(DruckZuGrossFuerRueckflussVerhinderer));
        }

        /// <summary>
        /// splitTeilstreckenAnzahl is wrapped in single quotes in both texts. For example, "3"
        /// gives "As secções '3' foram criadas por divisão...". The sentence and the paragraph are
        /// separate copies of the same wording, so a change to one must be repeated in the other.
        /// </summary>
        public static Messages.Contracts.DitaText DurchSplitErzeugteTeilstrecken(string splitTeilstreckenAnzahl)
        {
            // The paragraph hole holds a nested regular interpolated string. Inside it, the holes
            // use single braces and the verbatim doubling rules of the surrounding HTML do not
            // apply.
            return new Messages.Contracts.DitaText(
                $"As secções '{splitTeilstreckenAnzahl}' foram criadas por divisão após a mudança de vertical/horizontal.",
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
        <p class=""p"">{$"As secções '{splitTeilstreckenAnzahl}' foram criadas por divisão após a mudança de vertical/horizontal."}</p>
    </div>
  </body>
</html>",
                nameof(DurchSplitErzeugteTeilstrecken));
        }

        /// <summary>
        /// Takes no arguments, so the result is the same on every call. The detail paragraph says
        /// more than the sentence: it names the regulator types that must not sit upstream and adds
        /// that the valves influence each other.
        /// </summary>
        public static Messages.Contracts.DitaText DynamischeVentileDuerfenNichtInReiheGeschaltetWerden()
        {
            // The $ prefix on the inner paragraph string has no holes to fill, so that string is a
            // constant, the same as a plain literal.
            return new Messages.Contracts.DitaText(
                "As válvulas dinâmicas não podem ser ligadas em série.",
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
        <p class=""p"">{$"Nenhum regulador de caudal volúmico ou de pressão diferencial pode ser instalado a montante de uma válvula termostática controlada por caudal volúmico. As válvulas influenciam-se mutuamente."}</p>
    </div>
  </body>
</html>",
                nameof(DynamischeVentileDuerfenNichtInReiheGeschaltetWerden));
        }

        /// <summary>
        /// duWert and mindestNennweite are placed next to each other with one space between them.
        /// With arguments "x" and "y", the sentence ends "...valor de ligação x y.". Any unit or
        /// label must therefore already be part of the strings the caller passes.
        /// </summary>
        public static Messages.Contracts.DitaText EALmitFestemDuNichtKorrektDimensioniert(string duWert, string mindestNennweite)
        {
            // The paragraph asks the user to check the connection value or to choose a pipe series
            // that offers the required nominal diameter. It uses neither argument, so it reads the
            // same for every call.
            return new Messages.Contracts.DitaText(
                $"Não está disponível nenhum tubo cujo diâmetro nominal seja maior ou igual ao diâmetro nominal necessário para o valor de ligação {duWert} {mindestNennweite}.",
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
        <p class=""p"">{$"Verifique o valor de ligação especificado ou selecione a série de tubos nas opções que contêm o diâmetro nominal necessário (ou superior)."}</p>
    </div>
  </body>
</html>",
                nameof(EALmitFestemDuNichtKorrektDimensioniert));
        }

        /// <summary>
        /// Takes no arguments. The sentence and the paragraph carry the same wording as two
        /// separate literals.
        /// </summary>
        public static Messages.Contracts.DitaText EineDruckregulierungseinheitDarfNurVonEinerDruckstufeVersorgtWerden()
        {
            // Here the paragraph hole holds a plain string literal rather than an interpolated
            // one. The outer interpolation inserts it as it is, with the same result as writing
            // the text straight into the HTML.
            return new Messages.Contracts.DitaText(
                "Um regulador de pressão só pode ser alimentado por um nível de pressão.",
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
        <p class=""p"">{"Um regulador de pressão só pode ser alimentado por um nível de pressão."}</p>
    </div>
  </body>
</html>",
                nameof(EineDruckregulierungseinheitDarfNurVonEinerDruckstufeVersorgtWerden));
        }

        /// <summary>
        /// Returns a fixed message with no arguments; the sentence and the paragraph match word for
        /// word.
        /// </summary>
        public static Messages.Contracts.DitaText EinePWHTeilstreckeDarfKeineZirkulationspumpeEnthalten()
        {
            // The paragraph text sits inside a hole as a regular literal. A double quote added
            // there would need C# backslash escaping, not the doubled quotes used in the
            // surrounding verbatim HTML.
            return new Messages.Contracts.DitaText(
                "Uma secção PWH não pode conter uma bomba de circulação.",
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
        <p class=""p"">{"Uma secção PWH não pode conter uma bomba de circulação."}</p>
    </div>
  </body>
</html>",
                nameof(EinePWHTeilstreckeDarfKeineZirkulationspumpeEnthalten));
        }

        /// <summary>
        /// Fixed message with no arguments; both texts state the same rule about
        /// pressure-regulating components in a circulation pipe.
        /// </summary>
        public static Messages.Contracts.DitaText EineZirkulationsleitungDarfKeineDruckregulierendenBauteileEnthalten()
        {
            // The meta tag declares utf-8, which covers the accented Portuguese characters, such
            // as ã, ç and é, used in the sentence and the paragraph.
            return new Messages.Contracts.DitaText(
                "Uma tubagem de circulação não deve conter quaisquer componentes reguladores de pressão.",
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
        <p class=""p"">{"Uma tubagem de circulação não deve conter quaisquer componentes reguladores de pressão."}</p>
    </div>
  </body>
</html>",
                nameof(EineZirkulationsleitungDarfKeineDruckregulierendenBauteileEnthalten));
        }

        /// <summary>
        /// Fixed message with no arguments; the sentence and the paragraph both state that a
        /// single-chamber manifold cannot be connected to two different media at once.
        /// </summary>
        public static Messages.Contracts.DitaText EinkammernVerteilerHatKeinEindeutigesMedium()
        {
            // The inline style sets the body font family, a 10pt size and normal style. The div
            // classes "body taskbody" and the paragraph class "p" are the hooks the linked
            // commonltr.css can use to style the content.
            return new Messages.Contracts.DitaText(
                "Um coletor de câmara única não pode ser ligado a dois meios diferentes ao mesmo tempo.",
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
        <p class=""p"">{"Um coletor de câmara única não pode ser ligado a dois meios diferentes ao mesmo tempo."}</p>
    </div>
  </body>
</html>",
                nameof(EinkammernVerteilerHatKeinEindeutigesMedium));
        }

        /// <summary>
        /// The sentence states that an injection valve needs a bypass circuit. The paragraph only
        /// asks the user to check the intended use and the installation, so the two texts differ.
        /// </summary>
        public static Messages.Contracts.DitaText EinspritzventilAusserhalbVonBypass()
        {
            return new Messages.Contracts.DitaText(
                "Uma válvula de injeção só pode ser utilizada em combinação com um circuito de bypass.",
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
        <p class=""p"">{"Por favor, verifique a utilização prevista e a situação de instalação."}</p>
    </div>
  </body>
</html>",
                nameof(EinspritzventilAusserhalbVonBypass));
        }

        /// <summary>
        /// Covers the reverse case of EinspritzventilAusserhalbVonBypass: a bypass circuit was
        /// found without an injection valve.
        /// </summary>
        public static Messages.Contracts.DitaText EinspritzventilFehltInBypass()
        {
            // The sentence and the paragraph are identical here; both ask the user to add an
            // injection valve.
            return new Messages.Contracts.DitaText(
                "Foi reconhecido um circuito de bypass. Por favor, adicione uma válvula de injeção.",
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
        <p class=""p"">{"Foi reconhecido um circuito de bypass. Por favor, adicione uma válvula de injeção."}</p>
    </div>
  </body>
</html>",
                nameof(EinspritzventilFehltInBypass));
        }

        /// <summary>
        /// anschlussNennweite appears only in the sentence. The paragraph is fixed and points the
        /// user to pipe series that contain the connection diameter of the attached drainage
        /// objects, or a larger one.
        /// </summary>
        public static Messages.Contracts.DitaText EinzelanschlussLeitungNichtKorrektDimensioniert(string anschlussNennweite)
        {
            // The nested $ string in the paragraph has no holes. The argument is not repeated in
            // the HTML.
            return new Messages.Contracts.DitaText(
                $"Não está disponível nenhum tubo cujo diâmetro nominal seja maior ou igual ao diâmetro nominal da ligação {anschlussNennweite}.",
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
        <p class=""p"">{$"Por favor, selecione a série de tubos nas opções que contêm o diâmetro nominal da ligação (ou superior) dos objectos de drenagem ligados."}</p>
    </div>
  </body>
</html>",
                nameof(EinzelanschlussLeitungNichtKorrektDimensioniert));
        }

        /// <summary>
        /// Anzahl_Pumpen is the number of pumps found, already formatted as a string, and is shown
        /// in parentheses. For example, "2" gives "(encontrado: 2)". The paragraph asks the user to
        /// remove the extra pumps.
        /// </summary>
        public static Messages.Contracts.DitaText EinZirkulationskreisDarfNurEinePumpeEnthalten(string Anzahl_Pumpen)
        {
            // The paragraph is constant, so only the short sentence varies between calls.
            return new Messages.Contracts.DitaText(
                $"Um circuito de circulação só pode conter uma bomba (encontrado: {Anzahl_Pumpen}).",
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
        <p class=""p"">{$"É favor eliminar as bombas inseridas adicionalmente."}</p>
    </div>
  </body>
</html>",
                nameof(EinZirkulationskreisDarfNurEinePumpeEnthalten));
        }

        /// <summary>
        /// Repeats the pump-count sentence of EinZirkulationskreisDarfNurEinePumpeEnthalten and
        /// adds a note that the flat transfer station already contains a pump. The paragraph
        /// wording differs slightly from that method ("Por favor, elimine" here, "É favor eliminar"
        /// there), so the two cannot share one literal without changing the text.
        /// </summary>
        public static Messages.Contracts.DitaText EinZirkulationskreisMitThermoStationEnthaeltBereitsEinePumpe(string Anzahl_Pumpen)
        {
            return new Messages.Contracts.DitaText(
                $"Um circuito de circulação só pode conter uma bomba (encontrado: {Anzahl_Pumpen}). Tenha em atenção que a estação de transferência plana já contém uma bomba.",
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
        <p class=""p"">{$"Por favor, elimine as bombas inseridas adicionalmente."}</p>
    </div>
  </body>
</html>",
                nameof(EinZirkulationskreisMitThermoStationEnthaeltBereitsEinePumpe));
        }

        /// <summary>
        /// Takes four preformatted strings: the comfort class the current extraction flow allows, a
        /// reachable comfort class, the flow needed for that class, and the current flow. All four
        /// go into the sentence in that order. For example, "B", "A", "0.5" and "0.3" read as class
        /// B now, class A possible at 0.5, currently 0.3. None of the four appear in the paragraph.
        /// </summary>
        public static Messages.Contracts.DitaText EntnahmeKleinerAlsMöglicheKomfortklassen
            (string aktuellekomfortklasse
           , string ausstosszeitkomfortklasse
           , string ausstosszeitkomfortklassenvolumenstrom
           , string aktuellervolumenstrom)
        {
            // Inside the paragraph hole, the + operators join one interpolated string and three
            // regular literals into a single value before it is inserted. The result is the
            // request text followed by a ul element with two li items, separated by \r\n. The
            // leading spaces in each piece stay in the output. The last piece is a verbatim
            // literal, but it has no quotes or backslashes, so it equals "</ul>".
            return new Messages.Contracts.DitaText(
                $"O caudal volúmico máximo de extração permite a classe de conforto {aktuellekomfortklasse}. A classe de conforto {ausstosszeitkomfortklasse} é possível com um caudal volúmico de extração de {ausstosszeitkomfortklassenvolumenstrom} (atualmente: {aktuellervolumenstrom}).",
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
        <p class=""p"">{$"       Por favor, aumente o caudal de extração em: " +
      "      <ul>\r\n" +
      "  <li>Aumentando o caudal de cálculo</li>\r\n" +
      "  <li>Aumentando a pressão de extração disponível</li>\r\n" +
      @"</ul>"}</p>
    </div>
  </body>
</html>",
                nameof(EntnahmeKleinerAlsMöglicheKomfortklassen));
        }

        /// <summary>
        /// optionaleDetails follows the period directly, with no separator. A caller who wants a
        /// gap must start the value with a space. An empty string leaves the sentence ending at the
        /// period, and a null argument is also inserted as an empty string by C# interpolation.
        /// </summary>
        public static Messages.Contracts.DitaText ErgebnisKonnteNichtGeladenWerden(string optionaleDetails)
        {
            // The paragraph repeats the full sentence, so optionaleDetails appears twice in the
            // result: once in the plain text and once in the HTML.
            return new Messages.Contracts.DitaText(
                $"O cálculo é recalculado porque o formato do resultado guardado foi alterado.{optionaleDetails}",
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
        <p class=""p"">{$"O cálculo é recalculado porque o formato do resultado guardado foi alterado.{optionaleDetails}"}</p>
    </div>
  </body>
</html>",
                nameof(ErgebnisKonnteNichtGeladenWerden));
        }

        /// <summary>
        /// Fehlermeldung is appended after the colon and a space in both texts. For example, "x"
        /// yields "Primeiro percurso de fluxo não dimensionável: x". The method adds no other
        /// context, so the caller's string carries the whole reason.
        /// </summary>
        public static Messages.Contracts.DitaText ErsterFliesswegNichtDimensionierbar(string Fehlermeldung)
        {
            return new Messages.Contracts.DitaText(
                $"Primeiro percurso de fluxo não dimensionável: {Fehlermeldung}",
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
        <p class=""p"">{$"Primeiro percurso de fluxo não dimensionável: {Fehlermeldung}"}</p>
    </div>
  </body>
</html>",
                nameof(ErsterFliesswegNichtDimensionierbar));
        }

        /// <summary>
        /// Takes no arguments. The short sentence and the paragraph use different wording
        /// ("gerador" in the sentence, "produtor" in the paragraph), and only the paragraph asks
        /// the user to enter the output for every producer in the group.
        /// </summary>
        public static Messages.Contracts.DitaText ErzeugergruppeAbgabeleistungenFehlen()
        {
            return new Messages.Contracts.DitaText(
                " A saída de cada gerador deve ser especificada.",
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
        <p class=""p"">{"A saída de cada produtor deve ser especificada. Introduzir a saída para todos os produtores do grupo."}</p>
    </div>
  </body>
</html>",
                nameof(ErzeugergruppeAbgabeleistungenFehlen));
        }

        /// <summary>
        /// Fixed message. As in ErzeugergruppeAbgabeleistungenFehlen, the sentence and the
        /// paragraph use different terms for the generators, and only the paragraph asks for the
        /// same fluid on all of them.
        /// </summary>
        public static Messages.Contracts.DitaText ErzeugergruppeFluideUnterschiedlich()
        {
            return new Messages.Contracts.DitaText(
                "Os produtores não podem ter fluidos diferentes.",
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
        <p class=""p"">{"Os geradores não podem ter fluidos diferentes. Por favor, especifique o mesmo fluido para os geradores."}</p>
    </div>
  </body>
</html>",
                nameof(ErzeugergruppeFluideUnterschiedlich));
        }

        /// <summary>
        /// Fixed message with identical sentence and paragraph. It reports that no hydraulic
        /// separator, buffer tank or heat exchanger lies between the producer group and the
        /// consumer.
        /// </summary>
        public static Messages.Contracts.DitaText ErzeugergruppeHydraulischeTrennungFehlt()
        {
            return new Messages.Contracts.DitaText(
                "Não existe um separador hidráulico, um tanque tampão ou um permutador de calor entre o grupo produtor e o consumidor.",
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
        <p class=""p"">{"Não existe um separador hidráulico, um tanque tampão ou um permutador de calor entre o grupo produtor e o consumidor."}</p>
    </div>
  </body>
</html>",
                nameof(ErzeugergruppeHydraulischeTrennungFehlt));
        }

        /// <summary>
        /// Takes the generator output and the largest consumer's load as preformatted strings, each
        /// shown in parentheses. For example, "10 kW" and "12 kW" give "(10 kW) não é suficiente...
        /// (12 kW)". Both texts are identical and contain both values.
        /// </summary>
        public static Messages.Contracts.DitaText ErzeugergruppeQAbgabeZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            return new Messages.Contracts.DitaText(
                $"A saída do gerador de arrefecimento/aquecimento ({erzeugerLeistungInkW}) não é suficiente para abastecer o maior consumidor ({verbraucherLeistungInkW}).",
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
        <p class=""p"">{$"A saída do gerador de arrefecimento/aquecimento ({erzeugerLeistungInkW}) não é suficiente para abastecer o maior consumidor ({verbraucherLeistungInkW})."}</p>
    </div>
  </body>
</html>",
                nameof(ErzeugergruppeQAbgabeZuKlein));
        }

        /// <summary>
        /// Same arguments, in the same order, as ErzeugergruppeQAbgabeZuKlein, but the sentence
        /// refers to the combined output of the producer group rather than to a single generator.
        /// Callers must keep the producer value first and the consumer value second.
        /// </summary>
        public static Messages.Contracts.DitaText ErzeugergruppeSummeQAbgabeZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            return new Messages.Contracts.DitaText(
                $"A produção do grupo de produtores ({erzeugerLeistungInkW}) não é suficiente para abastecer o maior consumidor ({verbraucherLeistungInkW}).",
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
        <p class=""p"">{$"A produção do grupo de produtores ({erzeugerLeistungInkW}) não é suficiente para abastecer o maior consumidor ({verbraucherLeistungInkW})."}</p>
    </div>
  </body>
</html>",
                nameof(ErzeugergruppeSummeQAbgabeZuKlein));
        }

        /// <summary>
        /// Fixed message. The sentence uses "escoamento" and the paragraph "fluxo" for flow
        /// temperature, and the paragraph adds a request to check the temperatures at mixers and
        /// generators.
        /// </summary>
        public static Messages.Contracts.DitaText ErzeugergruppeVorlauftemperaturenUnterschiedlich()
        {
            return new Messages.Contracts.DitaText(
                "As temperaturas de escoamento numa secção hidráulica devem ser idênticas.",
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
        <p class=""p"">{"As temperaturas de fluxo dentro de uma secção hidráulica devem ser idênticas. Por favor, verifique as temperaturas de fluxo nos misturadores e geradores."}</p>
    </div>
  </body>
</html>",
                nameof(ErzeugergruppeVorlauftemperaturenUnterschiedlich));
        }

        /// <summary>
        /// Fixed message with identical texts. It reports that no hydraulic circuit can be formed
        /// because the return flow does not start at a flow section of the same heat or cold
        /// generator.
        /// </summary>
        public static Messages.Contracts.DitaText EsGibtKeinenHeizungsvorlaufDerMitDieserRuecklaufTeilstreckeVerbundenIst()
        {
            return new Messages.Contracts.DitaText(
                "Não é possível formar um circuito hidráulico, uma vez que o fluxo de retorno não começa numa secção de fluxo do mesmo gerador de calor ou de frio.",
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
        <p class=""p"">{"Não é possível formar um circuito hidráulico, uma vez que o fluxo de retorno não começa numa secção de fluxo do mesmo gerador de calor ou de frio."}</p>
    </div>
  </body>
</html>",
                nameof(EsGibtKeinenHeizungsvorlaufDerMitDieserRuecklaufTeilstreckeVerbundenIst));
        }

        /// <summary>
        /// Fixed message with identical texts. It reports that no chilled-water flow path from the
        /// same chiller is connected to this chilled-water circulation section.
        /// </summary>
        public static Messages.Contracts.DitaText EsGibtKeinenKaltwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst()
        {
            return new Messages.Contracts.DitaText(
                "Não existe um percurso de fluxo de água refrigerada do mesmo refrigerador de água refrigerada ligado a esta secção de circulação de água refrigerada.",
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
        <p class=""p"">{"Não existe um percurso de fluxo de água refrigerada do mesmo refrigerador de água refrigerada ligado a esta secção de circulação de água refrigerada."}</p>
    </div>
  </body>
</html>",
                nameof(EsGibtKeinenKaltwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst));
        }

        /// <summary>
        /// The code returns a fixed message stating that the circulation flow path must begin with
        /// a layer connector. The sentence and the paragraph are the same literal text.
        /// </summary>
        public static Messages.Contracts.DitaText EsGibtKeinenWarmwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst()
        {
            return new Messages.Contracts.DitaText(
                "O percurso do fluxo de circulação deve começar com um conetor de camadas.",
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
        <p class=""p"">{"O percurso do fluxo de circulação deve começar com um conetor de camadas."}</p>
    </div>
  </body>
</html>",
                nameof(EsGibtKeinenWarmwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst));
        }

        /// <summary>
        /// Takes three preformatted names: the pipe or component connection no fitting could be
        /// found for, the component, and that component's connection. All three appear only in the
        /// sentence, in that order.
        /// </summary>
        public static Messages.Contracts.DitaText EsKannKeinAdapterAufRohrOderBauteilErmitteltWerden(string RohrOderBauteilAnschlussName, string Bauteil, string Anschluss)
        {
            // The hole joins the request "Por favor, verifique" with a ul element whose two li
            // items ask the user to check the pipe sequence and the component's product sequence.
            // As in EntnahmeKleinerAlsMöglicheKomfortklassen, the + concatenation is evaluated
            // inside the hole and inserted as one string.
            return new Messages.Contracts.DitaText(
                $"Não é possível determinar qualquer ligação a {RohrOderBauteilAnschlussName} para o componente {Bauteil} com a ligação {Anschluss}.",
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
        <p class=""p"">{$"Por favor, verifique    <ul>\r\n" +
      "  <li>a sequência da tubagem</li>\r\n" +
      "  <li>a sequência de produtos do componente</li>\r\n" +
      @"</ul>"}</p>
    </div>
  </body>
</html>",
                nameof(EsKannKeinAdapterAufRohrOderBauteilErmitteltWerden));
        }

        /// <summary>
        /// Fixed message for the chilled-water case: circulation does not start at a cold-water
        /// section of the same chiller. EsKannKeinWarmwasserZirkulationsKreisGebildetWerden is the
        /// hot-water counterpart.
        /// </summary>
        public static Messages.Contracts.DitaText EsKannKeinKaltwasserZirkulationsKreisGebildetWerden()
        {
            return new Messages.Contracts.DitaText(
                "Não pode ser criado nenhum circuito de circulação, uma vez que a circulação não começa numa secção de água fria do mesmo refrigerador de água gelada.",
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
        <p class=""p"">{"Não pode ser criado nenhum circuito de circulação, uma vez que a circulação não começa numa secção de água fria do mesmo refrigerador de água gelada."}</p>
    </div>
  </body>
</html>",
                nameof(EsKannKeinKaltwasserZirkulationsKreisGebildetWerden));
        }

        /// <summary>
        /// Fixed message for the hot-water case: circulation does not start at a hot-water section
        /// of the same domestic hot water heater. Both texts are identical.
        /// </summary>
        public static Messages.Contracts.DitaText EsKannKeinWarmwasserZirkulationsKreisGebildetWerden()
        {
            return new Messages.Contracts.DitaText(
                "Não pode ser criado qualquer circuito de circulação, uma vez que a circulação não começa numa secção de água quente do mesmo aquecedor de AQS.",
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
        <p class=""p"">{"Não pode ser criado qualquer circuito de circulação, uma vez que a circulação não começa numa secção de água quente do mesmo aquecedor de AQS."}</p>
    </div>
  </body>
</html>",
                nameof(EsKannKeinWarmwasserZirkulationsKreisGebildetWerden));
        }

        /// <summary>
        /// Apparat is wrapped in quote characters produced by \" escapes inside regular
        /// interpolated strings. For example, "filtro" yields "nenhum \"filtro\" cuja perda...".
        /// The peak flow and the maximum allowed pressure difference follow in that order. The
        /// paragraph repeats the sentence with all three values.
        /// </summary>
        public static Messages.Contracts.DitaText EsKonnteKeinApparatGefundenWerdenDessenDruckverlustKleinGenugIst(string Apparat, string Auslegungsvolumenstrom, string maximal_zulaessige_Druckdifferenz)
        {
            return new Messages.Contracts.DitaText(
                $"Não foi possível encontrar nenhum \"{Apparat}\" cuja perda de pressão com um caudal volúmico de pico de {Auslegungsvolumenstrom} seja inferior a {maximal_zulaessige_Druckdifferenz}.",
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
        <p class=""p"">{$"Não foi possível encontrar nenhum \"{Apparat}\" cuja perda de pressão com um caudal volúmico de pico de {Auslegungsvolumenstrom} seja inferior a {maximal_zulaessige_Druckdifferenz}."}</p>
    </div>
  </body>
</html>",
                nameof(EsKonnteKeinApparatGefundenWerdenDessenDruckverlustKleinGenugIst));
        }
    }
}
