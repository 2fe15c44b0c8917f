/*
 * Builds Portuguese diagnostic messages as DitaText objects, with one static factory method for
 * each kind of message, inside a partial class. Each method puts its string arguments into a
 * sentence (Aktion), and in some cases builds a second sentence with the remedy (Korrektur). It
 * places one of the two in a fixed XHTML page and passes the plain sentence, the page and a
 * literal key to the DitaText constructor. The methods share no state and need no call order, and
 * each call builds new strings. All arguments are strings, so the caller must format any numbers
 * and units.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no arguments, so the message never changes. The plain text gets the literal suffix
        /// " [ACO]", but the XHTML paragraph shows the sentence without it, so the two outputs
        /// differ for this key.
        /// </summary>
        public static DitaText AW_VakuumVentilAusserhalbSammelleitung()
        {
            string Aktion = "Uma válvula de vácuo só pode ser planeada dentro de um coletor.";


            // The template is a verbatim interpolated string. Doubled quotes come out as single
            // quotes, and the doubled braces around the CSS body rule come out as literal braces
            // rather than interpolation holes, so only {Aktion} is replaced. The META tag declares
            // UTF-8, which the accented Portuguese characters need. Each method in this file
            // repeats this template. The copies differ only in which string fills the paragraph
            // and, in one method, in HTML encoding, so a change to the page layout has to be made
            // in every copy.
            string xhtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Aktion}</p>
    </div>
  </body>
</html>";


            // The first argument is the plain one-line message, the second is the XHTML page and
            // the third is a string literal that matches the method name. Because the key is a
            // literal and not nameof, renaming the method leaves the key unchanged.
            return new DitaText(
                    $"{Aktion} [ACO]",
                    xhtml, "AW_VakuumVentilAusserhalbSammelleitung");
        }
        /// <summary>
        /// The pressure value from the caller is inserted as given, including any unit text. For
        /// example, "0.5 bar" gives "... do fluxo de 0.5 bar não é suficiente.". A null argument
        /// becomes an empty string in the interpolation rather than throwing. The plain text and
        /// the paragraph hold the same sentence.
        /// </summary>
        public static DitaText AW_VerfuegbarerDruckZuKlein(string verfuegbarerDruck)
        {
            string Aktion = $"A pressão geodésica disponível do percurso do fluxo de {verfuegbarerDruck} não é suficiente.";


            string xhtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Aktion}</p>
    </div>
  </body>
</html>";


            return new DitaText(
                    $"{Aktion}",
                    xhtml, "AW_VerfuegbarerDruckZuKlein");
        }

        /// <summary>
        /// The plain text and the XHTML hold different sentences here. The paragraph holds the
        /// Aktion advice, which names only the maximum and a fixed 10° slope. The plain text is a
        /// separate summary and the only place versprungInMeter appears. With a maximum of "2 m"
        /// and an actual value of "3.4 m", the plain text ends with "... recomendação de 2 m (3.4
        /// m).".
        /// </summary>
        public static DitaText AW_ZuLangerVersprungInFallleitung(string maxVersprungInMeter, string versprungInMeter)
        {
            string Aktion = $"Verificar o tipo de secção. Para desvios horizontais superiores a {maxVersprungInMeter}, a inclinação desde a entrada da secção até à saída da secção deve ser inferior a 10°.";


            string xhtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Aktion}</p>
    </div>
  </body>
</html>";


            return new DitaText(
                    $"A soma dos desvios horizontais do tubo de queda excede a recomendação de {maxVersprungInMeter} ({versprungInMeter}).",
                    xhtml, "AW_ZuLangerVersprungInFallleitung");
        }
        /// <summary>
        /// The component name sits inside escaped double quotes (\" in a regular interpolated
        /// string), not the single quotes most other messages here use. The plain text and the
        /// paragraph match.
        /// </summary>
        public static DitaText BauteilAnschlussPositionenSindIdentisch(string Bauteil)
        {
            string Aktion = $"O componente \"{Bauteil}\" não pode ser registado porque as posições de ligação do componente não diferem. Isto indica um problema com o dimensionamento do componente.";


            string xhtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Aktion}</p>
    </div>
  </body>
</html>";


            return new DitaText(
                    $"{Aktion}",
                    xhtml, "BauteilAnschlussPositionenSindIdentisch");
        }
        /// <summary>
        /// Aktion, which names the attribute, becomes the plain text. The XHTML paragraph shows
        /// only the fixed Korrektur advice, so PropertyName never appears in the page. Korrektur
        /// has the $ prefix but no holes, so its value is constant.
        /// </summary>
        public static DitaText BauteilBeschriftungsAttributNichtBerechenbar(string PropertyName)
        {
            string Aktion = $"A definição de etiquetagem contém o atributo '{PropertyName}', que não está disponível para o componente a etiquetar.";
            string Korrektur = $"Por favor, ajuste as definições de etiquetagem.";


            string xhtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Korrektur}</p>
    </div>
  </body>
</html>";


            return new DitaText(
                    $"{Aktion}",
                    xhtml, "BauteilBeschriftungsAttributNichtBerechenbar");
        }

        /// <summary>
        /// The sentence ends with a period that is added after fehlerDetails. For example, the
        /// details "DN too small" give "...: DN too small.", so detail text that already ends in a
        /// period gets a second one.
        /// </summary>
        public static DitaText BauteilDimensionierungNichtMoeglich(string bauteilName, string fehlerDetails)
        {
            string Aktion = $"O dimensionamento do componente '{bauteilName}' não é possível: {fehlerDetails}.";


            string xhtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Aktion}</p>
    </div>
  </body>
</html>";


            return new DitaText(
                    $"{Aktion}",
                    xhtml, "BauteilDimensionierungNichtMoeglich");
        }
        /// <summary>
        /// The count comes in as a string and is placed after "Um total de" unchanged, so "3" gives
        /// "Um total de 3 componentes ...". Only the plain text carries the count. The page carries
        /// the Korrektur instruction to connect the consumers.
        /// </summary>
        public static DitaText BauteileSindNichtMitRohrnetzVerbunden(string Anzahl_Bauteile)
        {
            string Aktion = $"Um total de {Anzahl_Bauteile} componentes não estão ligados à rede de tubagens.";
            string Korrektur = $"Por favor, ligue os componentes não ligados (consumidores) de forma conclusiva à rede de tubagens.";


            string xhtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Korrektur}</p>
    </div>
  </body>
</html>";


            return new DitaText(
                    $"{Aktion}",
                    xhtml, "BauteileSindNichtMitRohrnetzVerbunden");
        }
        /// <summary>
        /// Both names sit inside single quotes. The plain text and the paragraph hold the same
        /// sentence.
        /// </summary>
        public static DitaText BauteilFalschAngeschlossen_AusgangAlsEingang(string Bauteil, string AusgangsAnschluss)
        {
            string Aktion = $"O componente '{Bauteil}' está ligado incorretamente: a ligação de saída '{AusgangsAnschluss}' não pode ser uma entrada.";


            string xhtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Aktion}</p>
    </div>
  </body>
</html>";


            return new DitaText(
                    $"{Aktion}",
                    xhtml, "BauteilFalschAngeschlossen_AusgangAlsEingang");
        }
        /// <summary>
        /// Same message family as the method above, but it takes only the component name. The
        /// outlet toward the consumer is named in fixed text and not passed in.
        /// </summary>
        public static DitaText BauteilFalschAngeschlossen_AusgangZumVerbraucherKannKeinEingangSein(string Bauteil)
        {
            string Aktion = $"O componente '{Bauteil}' está ligado incorretamente: A saída para o consumidor não pode ser uma entrada.";


            string xhtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Aktion}</p>
    </div>
  </body>
</html>";


            return new DitaText(
                    $"{Aktion}",
                    xhtml, "BauteilFalschAngeschlossen_AusgangZumVerbraucherKannKeinEingangSein");
        }
        /// <summary>
        /// The outlet-as-inlet message above with the roles swapped. EingangsAnschluss names the
        /// inlet connection, inside single quotes.
        /// </summary>
        public static DitaText BauteilFalschAngeschlossen_EingangAlsAusgang(string Bauteil, string EingangsAnschluss)
        {
            string Aktion = $"O componente '{Bauteil}' está ligado incorretamente: A ligação de entrada '{EingangsAnschluss}' não pode ser uma saída.";


            string xhtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Aktion}</p>
    </div>
  </body>
</html>";


            return new DitaText(
                    $"{Aktion}",
                    xhtml, "BauteilFalschAngeschlossen_EingangAlsAusgang");
        }
        /// <summary>
        /// The count is the first word of the sentence, so "2" with "X" gives "2 O(s) componente(s)
        /// do tipo 'X' ...". No singular or plural form is chosen, because the "(s)" text covers
        /// both. The page shows only the Korrektur text, which refers to a "Rodar" function in the
        /// message.
        /// </summary>
        public static DitaText BauteilIstFalschHerumEingebaut(string Bauteilanzahl, string Bauteil)
        {
            string Aktion = $"{Bauteilanzahl} O(s) componente(s) do tipo '{Bauteil}' são instalados contra a direção do fluxo.";
            string Korrektur = $"Por favor, ajuste o alinhamento ou utilize a função \"Rodar\" na mensagem.";


            string xhtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Korrektur}</p>
    </div>
  </body>
</html>";


            return new DitaText(
                    $"{Aktion}",
                    xhtml, "BauteilIstFalschHerumEingebaut");
        }
        /// <summary>
        /// The positive counterpart of BauteilIstFalschHerumEingebaut, with a fixed sentence. It
        /// also returns a DitaText, so callers get the same type for success reports and problem
        /// reports.
        /// </summary>
        public static DitaText BauteilIstFalschHerumEingebaut_Success()
        {
            string Aktion = $"Todos os componentes foram desenhados de acordo com a sua direção de fluxo.";


            string xhtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Aktion}</p>
    </div>
  </body>
</html>";


            return new DitaText(
                    $"{Aktion}",
                    xhtml, "BauteilIstFalschHerumEingebaut_Success");
        }
        /// <summary>
        /// The single-component form of BauteileSindNichtMitRohrnetzVerbunden. The component name
        /// appears only in the plain text, and the page shows the Korrektur instruction.
        /// </summary>
        public static DitaText BauteilIstNichtMitRohrnetzVerbunden(string bauteil)
        {
            string Aktion = $"O componente '{bauteil}' não está ligado à rede de tubagens.";
            string Korrektur = $"Por favor, ligue o componente de forma conclusiva à rede de tubagens.";


            string xhtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Korrektur}</p>
    </div>
  </body>
</html>";


            return new DitaText(
                    $"{Aktion}",
                    xhtml, "BauteilIstNichtMitRohrnetzVerbunden");
        }
        /// <summary>
        /// The first type goes inside escaped double quotes, and the second goes in bare after
        /// "como", so it reads as a role within the sentence. For example, "A" and "B" give: O tipo
        /// de componente "A" não pode ser utilizado como B.
        /// </summary>
        public static DitaText BauteilKannNichtSoVerwendetWerden(string Bauteiltyp1, string Bauteiltyp2)
        {
            string Aktion = $"O tipo de componente \"{Bauteiltyp1}\" não pode ser utilizado como {Bauteiltyp2}.";


            string xhtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Aktion}</p>
    </div>
  </body>
</html>";


            return new DitaText(
                    $"{Aktion}",
                    xhtml, "BauteilKannNichtSoVerwendetWerden");
        }
        /// <summary>
        /// The plain text and the paragraph hold the same sentence, with the component name inside
        /// single quotes.
        /// </summary>
        public static DitaText BauteilKonnteNichtVonDerBauteilbibliothekErstelltWerden(string Bauteil)
        {
            string Aktion = $"O componente '{Bauteil}' não pôde ser criado pela biblioteca de componentes.";


            string xhtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Aktion}</p>
    </div>
  </body>
</html>";


            return new DitaText(
                    $"{Aktion}",
                    xhtml, "BauteilKonnteNichtVonDerBauteilbibliothekErstelltWerden");
        }
        /// <summary>
        /// Takes no arguments. The plain text is the short statement, and the page holds the longer
        /// Korrektur about rerouting the pipe or reducing the outlets.
        /// </summary>
        public static DitaText BauteilKreuzungsPunktWirdNichtUnterstuetzt()
        {
            string Aktion = $"Ponto de passagem não suportado.";
            string Korrektur = $"Corrigir o traçado da tubagem de modo a reduzir o número de saídas ou a não encaminhar a tubagem através do ponto de passagem.";


            string xhtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Korrektur}</p>
    </div>
  </body>
</html>";


            return new DitaText(
                    $"{Aktion}",
                    xhtml, "BauteilKreuzungsPunktWirdNichtUnterstuetzt");
        }
        /// <summary>
        /// The component text starts the sentence and is not quoted. The second fixed sentence
        /// states that a smaller dimension had to be selected. The plain text and the paragraph
        /// match.
        /// </summary>
        public static DitaText BauteilProduktInTeilstreckenNennweiteNichtVerfuegbar(string bauteil)
        {
            string Aktion = $"{bauteil} não está disponível na largura nominal da secção. Teve de ser selecionada uma dimensão mais pequena.";


            string xhtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Aktion}</p>
    </div>
  </body>
</html>";


            return new DitaText(
                    $"{Aktion}",
                    xhtml, "BauteilProduktInTeilstreckenNennweiteNichtVerfuegbar");
        }
        /// <summary>
        /// Argument order matters. bauteil fills the first parentheses and produktfolge the second,
        /// after "configuração atual do material". Passing the arguments in the wrong order swaps
        /// the values in the text without any error. Only the plain text carries the values, and
        /// the page shows Korrektur.
        /// </summary>
        public static DitaText BauteilProduktNichtVerfuegbar(string bauteil, string produktfolge)
        {
            string Aktion = $"A sequência de produtos definida no componente ({bauteil}) não está disponível na configuração atual do material ({produktfolge}).";
            string Korrektur = $"Cancelar a definição ou alterar a configuração do material.";


            string xhtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Korrektur}</p>
    </div>
  </body>
</html>";


            return new DitaText(
                    $"{Aktion}",
                    xhtml, "BauteilProduktNichtVerfuegbar");
        }
        /// <summary>
        /// Four strings are inserted in order: the component, the actual volume flow, the curve
        /// minimum and the curve maximum. No comparison happens here. The caller decides that the
        /// flow is out of range and passes values that are already formatted, for example "1.2
        /// l/s", "0.5 l/s" and "1.0 l/s".
        /// </summary>
        public static DitaText BauteilWirdAusserhalbSeinerKennlinieBetrieben(string Bauteil, string tatsaechlicher_Volumenstrom, string minimaler_Volumenstrom_nach_Kennlinie, string maximaler_Volumenstrom_nach_Kennlinie)
        {
            string Aktion = $"O componente da secção '{Bauteil}' é operado fora da sua curva caraterística. Fluxo do volume da secção: {tatsaechlicher_Volumenstrom}. Mínimo da curva caraterística: {minimaler_Volumenstrom_nach_Kennlinie}. Máximo: {maximaler_Volumenstrom_nach_Kennlinie}.";


            string xhtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Aktion}</p>
    </div>
  </body>
</html>";


            return new DitaText(
                    $"{Aktion}",
                    xhtml, "BauteilWirdAusserhalbSeinerKennlinieBetrieben");
        }
        /// <summary>
        /// A fixed message that ends with a question. The plain text and the paragraph are the
        /// same.
        /// </summary>
        public static DitaText BeimischverfahrenBittePruefenSieDieSchaltung()
        {
            string Aktion = $"Procedimento de mistura: Por favor, verifique o circuito. O circuito de circulação da secção de derivação não pôde ser claramente atribuído a um circuito de circulação. Possivelmente, o bypass está definido incorretamente?";


            string xhtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Aktion}</p>
    </div>
  </body>
</html>";


            return new DitaText(
                    $"{Aktion}",
                    xhtml, "BeimischverfahrenBittePruefenSieDieSchaltung");
        }
        /// <summary>
        /// Fixed text. The "2" is part of the literal, not a parameter, so the allowed number of
        /// branches cannot be changed by callers.
        /// </summary>
        public static DitaText BeimischverfahrenEsIstNurEineEinfacheVerzweigungIn2WegeMoeglich()
        {
            string Aktion = $"Procedimento de mistura: Só é possível uma simples ramificação em 2 caminhos. Se tal for pretendido, colocar várias peças em T uma após a outra.";


            string xhtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Aktion}</p>
    </div>
  </body>
</html>";


            return new DitaText(
                    $"{Aktion}",
                    xhtml, "BeimischverfahrenEsIstNurEineEinfacheVerzweigungIn2WegeMoeglich");
        }
        /// <summary>
        /// Fixed text with no holes, the same in the plain text and the page.
        /// </summary>
        public static DitaText BeimischverfahrenVorlaufTeilstreckeTeiltSichAuf()
        {
            string Aktion = $"Processo de mistura: A secção de fluxo ramifica-se em duas vias de fluxo. Não é possível ligar um bypass de circulação neste ponto. Por favor, ligue o bypass noutro ponto.";


            string xhtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Aktion}</p>
    </div>
  </body>
</html>";


            return new DitaText(
                    $"{Aktion}",
                    xhtml, "BeimischverfahrenVorlaufTeilstreckeTeiltSichAuf");
        }
        /// <summary>
        /// Nennweite follows the literal "DN ", so the caller passes only the number. For example,
        /// "50" gives "... tubo em DN 50.", while passing "DN 50" would give "DN DN 50".
        /// </summary>
        public static DitaText BeimUebergangZurNaechstenDruckstufeWirdDieRohrverjuengungNichtEingehalten(string Nennweite)
        {
            string Aktion = $"A conicidade constante da tubagem não é mantida durante a transição para o próximo nível de pressão. Continuar com o tubo em DN {Nennweite}.";


            string xhtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Aktion}</p>
    </div>
  </body>
</html>";


            return new DitaText(
                    $"{Aktion}",
                    xhtml, "BeimUebergangZurNaechstenDruckstufeWirdDieRohrverjuengungNichtEingehalten");
        }
        /// <summary>
        /// Works like BauteilBeschriftungsAttributNichtBerechenbar, except that the Aktion speaks
        /// of an object instead of a component and the key differs. The page again shows only the
        /// Korrektur.
        /// </summary>
        public static DitaText BeschriftungsAttributNichtBerechenbar(string PropertyName)
        {
            string Aktion = $"A definição de etiquetagem contém o atributo '{PropertyName}', que não está disponível para o objeto a etiquetar.";
            string Korrektur = $"Por favor, ajuste as definições de etiquetagem.";


            string xhtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Korrektur}</p>
    </div>
  </body>
</html>";


            return new DitaText(
                    $"{Aktion}",
                    xhtml, "BeschriftungsAttributNichtBerechenbar");
        }
        /// <summary>
        /// Fehlermeldung is appended after a colon with no period added, so the sentence ends
        /// however the error text ends.
        /// </summary>
        public static DitaText BeschriftungsVorlageKannNichtGeladenWerden(string Beschriftungsvorlage, string Fehlermeldung)
        {
            string Aktion = $"O modelo de etiquetagem '{Beschriftungsvorlage}' não pode ser carregado: {Fehlermeldung}";


            // In this file, only this template passes Aktion through
            // System.Net.WebUtility.HtmlEncode. Characters such as <, > and & in the template name
            // or error text become entities in the page, while the plain text keeps them
            // unchanged.
            string xhtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{System.Net.WebUtility.HtmlEncode(Aktion)}</p>
    </div>
  </body>
</html>";


            return new DitaText(
                    $"{Aktion}",
                    xhtml, "BeschriftungsVorlageKannNichtGeladenWerden");
        }
        /// <summary>
        /// The maximum and medium temperatures are inserted as given inside "(máx. … / média …)",
        /// for example "90 °C" and "95 °C". The values are not compared here. The page shows only
        /// the Korrektur asking for a change of product.
        /// </summary>
        public static DitaText BetriebstemperaturUeberschritten(string bauteil, string maximaleBetriebstemperaturInGradC, string mediumTemperaturInGradC)
        {
            string Aktion = $"A temperatura do meio excede a temperatura máxima de funcionamento do componente \"{bauteil}\" (máx. {maximaleBetriebstemperaturInGradC} / média {mediumTemperaturInGradC}).";
            string Korrektur = $"Por favor, mude o produto.";


            string xhtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Korrektur}</p>
    </div>
  </body>
</html>";


            return new DitaText(
                    $"{Aktion}",
                    xhtml, "BetriebstemperaturUeberschritten");
        }
        /// <summary>
        /// The count string goes before "elementos de curvatura" and appears only in the plain
        /// text. The page shows only the advice about the pipe series or a bendable material.
        /// </summary>
        public static DitaText Bogenelement(string anzahl)
        {
            string Aktion = $"O programa encontrou {anzahl} elementos de curvatura cujo tubo não pode ser curvado.";
            string Korrektur = $"Por favor, verifique a série de tubos definida ou selecione um material de tubo dobrável diferente.";


            string xhtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Korrektur}</p>
    </div>
  </body>
</html>";


            return new DitaText(
                    $"{Aktion}",
                    xhtml, "Bogenelement");
        }
        /// <summary>
        /// A fixed message with no holes. The plain text and the paragraph match, and the key is
        /// the method name.
        /// </summary>
        public static DitaText BypassleitungMitFalschemRuecklaufVerbunden()
        {
            string Aktion = $"O tubo de derivação não está ligado a um tubo de retorno do mesmo circuito hidráulico.";


            string xhtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Aktion}</p>
    </div>
  </body>
</html>";


            return new DitaText(
                    $"{Aktion}",
                    xhtml, "BypassleitungMitFalschemRuecklaufVerbunden");
        }
    }
}
