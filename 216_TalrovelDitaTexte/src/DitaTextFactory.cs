/*
 * Builds Portuguese user messages about water, heating and drainage installations as DitaText
 * objects, with one static method per message. Each method passes three things to the DitaText
 * constructor: a one-line short text, an HTML page wrapping one explanatory paragraph, and its own
 * method name as a string literal. The methods share no state and call nothing but that
 * constructor, so they can be called in any order, and each call creates a new object. Every HTML
 * page repeats the same head block, stylesheet link and inline body style, and only the paragraph
 * differs. All parameters are strings inserted as given, so the caller must format numbers, units
 * and names beforehand.
 */
namespace Talrovel.DitaTexte
{
    using System;
    using Talrovel.Messages.Contracts;

    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes the name of the offending component type and places it, in double quotes, only in
        /// the short text. The HTML paragraph is a fixed note about MAGs assigned to a thermal
        /// generator and does not repeat the name. For example, "Válvula" makes the short text end
        /// with do tipo "Válvula".
        /// </summary>
        public static DitaText AbsperrungVorMag(string bauteilName)
        {
            // The second argument is a verbatim interpolated string. Its doubled quotes each yield
            // one quote character in the HTML. The CSS braces are written as {{ and }} because a
            // single brace would open an interpolation hole and fail to compile. The third
            // argument repeats the method name as a plain literal, so renaming the method does not
            // change it.
            return new DitaText(
                $"A linha de alimentação de um vaso de expansão com membrana não deve conter quaisquer componentes do tipo \"{bauteilName}\".",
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
</html>",
                "AbsperrungVorMag");
        }

        /// <summary>
        /// Unlike the MAG message, the HTML paragraph repeats the short text word for word, so the
        /// component name appears in both. A wording change has to be made in both literals to keep
        /// them equal.
        /// </summary>
        public static DitaText AbsperrungVorSicherheitsVentil(string bauteilName)
        {
            // The paragraph content is a nested regular interpolated string inside the verbatim
            // template, so its quotes are escaped as \" rather than doubled. Writing "" there
            // would end the inner string.
            return new DitaText(
                $"A tubagem de alimentação de uma válvula de segurança não pode conter um componente do tipo \"{bauteilName}\".",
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
        <p class=""p"">{$"A tubagem de alimentação de uma válvula de segurança não pode conter um componente do tipo \"{bauteilName}\"."}</p>
    </div>
  </body>
</html>",
                "AbsperrungVorSicherheitsVentil");
        }

        /// <summary>
        /// Faktor is inserted directly before a literal percent sign, so the caller passes only the
        /// formatted number. "85" gives "(85%)", whereas "85%" would show "(85%%)". The short text
        /// and the paragraph are identical.
        /// </summary>
        public static DitaText AbwasserFaktorGleichzeitigkeitKleiner100(string Faktor)
        {
            return new DitaText(
                $"O valor com o qual os fluxos de volume dos tipos de utilização individuais são calculados é inferior a 100% ({Faktor}%).",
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
        <p class=""p"">{$"O valor com o qual os fluxos de volume dos tipos de utilização individuais são calculados é inferior a 100% ({Faktor}%)."}</p>
    </div>
  </body>
</html>",
                "AbwasserFaktorGleichzeitigkeitKleiner100");
        }

        /// <summary>
        /// Takes no input. The paragraph wraps a plain string constant in an interpolation hole,
        /// which yields the same markup as writing the text straight into the template.
        /// </summary>
        public static DitaText AlleInEineDruckregulierungseinheitEingehendenFliesswegeMuessenVomDemSelbenStartbauteilVersorgtWerden()
        {
            return new DitaText(
                "Todos os caminhos de fluxo que entram numa unidade de regulação de pressão devem ser alimentados pelo mesmo componente inicial.",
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
        <p class=""p"">{"Todos os caminhos de fluxo que entram numa unidade de regulação de pressão devem ser alimentados pelo mesmo componente inicial."}</p>
    </div>
  </body>
</html>",
                "AlleInEineDruckregulierungseinheitEingehendenFliesswegeMuessenVomDemSelbenStartbauteilVersorgtWerden");
        }

        /// <summary>
        /// Parameterless message whose HTML paragraph is identical to the short text; both ask the
        /// user to delete and re-insert the symbol manually.
        /// </summary>
        public static DitaText AltesHeizflaechenSymbol()
        {
            return new DitaText(
                "Símbolo de superfície de aquecimento desatualizado. Por favor, apague o símbolo e volte a inseri-lo manualmente.",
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
        <p class=""p"">{"Símbolo de superfície de aquecimento desatualizado. Por favor, apague o símbolo e volte a inseri-lo manualmente."}</p>
    </div>
  </body>
</html>",
                "AltesHeizflaechenSymbol");
        }

        /// <summary>
        /// Both connection names are interpolated in the order given, the first as the subject and
        /// the second as the object of the sentence. Swapping the arguments therefore swaps their
        /// roles in the message. The HTML paragraph carries the same sentence.
        /// </summary>
        public static DitaText AnschlussDarfNichtAnAnderenAnschlussAngeschlossenWerden(string Anschluss1, string Anschluss2)
        {
            return new DitaText(
                $"{Anschluss1} não deve ser ligado a {Anschluss2}.",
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
        <p class=""p"">{$"{Anschluss1} não deve ser ligado a {Anschluss2}."}</p>
    </div>
  </body>
</html>",
                "AnschlussDarfNichtAnAnderenAnschlussAngeschlossenWerden");
        }

        /// <summary>
        /// Parameterless. The short text states the length rule with its DIN 1988-600 reference,
        /// while the HTML paragraph gives a different, longer remedy about shortening the pipe.
        /// </summary>
        public static DitaText AnschlussleitungsLaengeHydrantS()
        {
            // The inner paragraph string starts and ends with runs of spaces. They stay in the
            // markup, but a browser rendering the HTML collapses them, so they do not show.
            return new DitaText(
                 "A conduta de alimentação individual para a boca de incêndio de parede do tipo S tem um comprimento superior a 10 x DN [DIN 1988-600 | Figura A.3]",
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
        <p class=""p"">{$"        Para evitar a estagnação da água, esta tubagem deve ser encurtada modificando o design da instalação de água potável (\"looping in\" do tubo de elevação/distribuição de acordo com a norma DIN 1988-600, Fig. A.3)    "}</p>
    </div>
  </body>
</html>",
                 "AnschlussleitungsLaengeHydrantS");
        }

        /// <summary>
        /// The apparatus name appears only in the short text, in single quotes. The HTML paragraph
        /// gives the fixed reason that apparatuses in circulation pipes are not supported, namely
        /// avoiding needless pressure loss.
        /// </summary>
        public static DitaText ApparatInZirkulationsteilstreckeWirdNichtUnterstuetzt(string apparat)
        {
            return new DitaText(
                $"Aparelho não autorizado na tubagem de circulação ('{apparat}').",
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
        <p class=""p"">{"Os aparelhos na tubagem de circulação não são suportados para evitar perdas de pressão desnecessárias."}</p>
    </div>
  </body>
</html>",
                "ApparatInZirkulationsteilstreckeWirdNichtUnterstuetzt");
        }

        /// <summary>
        /// Parameterless. The short text and the paragraph are the same sentence about a product
        /// that is not specified precisely enough.
        /// </summary>
        public static DitaText ArtikelnummerKannNichtBestimmtWerdenWeilDasProduktNichtGenauGenugSpezifiziertIst()
        {
            return new DitaText(
                "O número do artigo não pode ser determinado, uma vez que o produto não é especificado com precisão suficiente.",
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
        <p class=""p"">{"O número do artigo não pode ser determinado, uma vez que o produto não é especificado com precisão suficiente."}</p>
    </div>
  </body>
</html>",
                "ArtikelnummerKannNichtBestimmtWerdenWeilDasProduktNichtGenauGenugSpezifiziertIst");
        }

        /// <summary>
        /// Parameterless counterpart of the previous message, for the case where no product exists
        /// for the TGA number. The short text and the paragraph match.
        /// </summary>
        public static DitaText ArtikelnummerKannNichtBestimmtWerdenWeilKeinProduktMitDerTgaNummerExistiert()
        {
            return new DitaText(
                "O número do artigo não pode ser determinado porque não existe nenhum produto com o número TGA.",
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
        <p class=""p"">{"O número do artigo não pode ser determinado porque não existe nenhum produto com o número TGA."}</p>
    </div>
  </body>
</html>",
                "ArtikelnummerKannNichtBestimmtWerdenWeilKeinProduktMitDerTgaNummerExistiert");
        }

        /// <summary>
        /// ProduktLink is inserted unquoted at the end of both the short text and the paragraph, so
        /// whatever string the caller supplies appears in the HTML exactly as given.
        /// </summary>
        public static DitaText ArtikelnummerKonnteNichtAusVdiBestimmtWerden(string ProduktLink)
        {
            return new DitaText(
                $"Não foi possível determinar o número do artigo. Não está armazenado nenhum número de artigo no registo de dados VDI para {ProduktLink}.",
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
        <p class=""p"">{$"Não foi possível determinar o número do artigo. Não está armazenado nenhum número de artigo no registo de dados VDI para {ProduktLink}."}</p>
    </div>
  </body>
</html>",
                "ArtikelnummerKonnteNichtAusVdiBestimmtWerden");
        }

        /// <summary>
        /// Same shape as the VDI message, but reports that no unique TGA record was found. Both
        /// texts end with the ProduktLink value.
        /// </summary>
        public static DitaText ArtikelnummerKonnteNichtEindeutigBestimmtWerden(string ProduktLink)
        {
            return new DitaText(
                $"Não foi possível determinar o número do artigo. Não foi encontrado nenhum registo de dados TGA único para {ProduktLink}.",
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
        <p class=""p"">{$"Não foi possível determinar o número do artigo. Não foi encontrado nenhum registo de dados TGA único para {ProduktLink}."}</p>
    </div>
  </body>
</html>",
                "ArtikelnummerKonnteNichtEindeutigBestimmtWerden");
        }

        /// <summary>
        /// The $ prefixes on the short text and on the inner string have no holes, so they do not
        /// change the output. Any braces added to this text later would become interpolation holes.
        /// </summary>
        public static DitaText AutoTeilstreckeAlsLetzteFliesswegTeilstrecke()
        {
            return new DitaText(
                 $"Percurso de fluxo inválido. Em particular, o meio da última secção do percurso do fluxo não pode ser determinado.",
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
        <p class=""p"">{"Percurso de fluxo inválido. Em particular, o meio da última secção do percurso do fluxo não pode ser determinado."}</p>
    </div>
  </body>
</html>",
                "AutoTeilstreckeAlsLetzteFliesswegTeilstrecke");
        }

        /// <summary>
        /// The drainage area name is quoted in the short text only. The paragraph states the
        /// general rule and suggests splitting the area into several areas when one common channel
        /// is not possible. The parameter name contains ä, which is valid in a C# identifier.
        /// </summary>
        public static DitaText AW_AblaufeFlaecheAnEinKanal(string entwässerungsflächenName)
        {
            return new DitaText(
                $"Todos os esgotos da área de drenagem \"{entwässerungsflächenName}\" devem ser drenados para um canal comum.",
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
        <p class=""p"">{$"Todos os esgotos de uma área devem ser drenados para um canal comum. Se tal não for possível, dividir a área em várias áreas."}</p>
    </div>
  </body>
</html>",
                "AW_AblaufeFlaecheAnEinKanal");
        }

        /// <summary>
        /// The area name appears in the short text only. The paragraph phrases the rule as a
        /// condition: once one drain of the area discharges into a retention area, all others must
        /// discharge into that same one.
        /// </summary>
        public static DitaText AW_AlleAblaeufeInDenselbenRueckhalteraum(string entwässerungsflächenName)
        {
            return new DitaText(
                $"Todos os sumidouros da área de drenagem \"{entwässerungsflächenName}\" devem desaguar na mesma área de retenção de águas pluviais.",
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
        <p class=""p"">{$"Se um sumidouro de uma área de drenagem descarregar numa área de retenção de águas pluviais, então todos os outros sumidouros da área de drenagem devem também descarregar na mesma área de retenção de águas pluviais."}</p>
    </div>
  </body>
</html>",
                "AW_AlleAblaeufeInDenselbenRueckhalteraum");
        }

        /// <summary>
        /// Takes three preformatted strings. The nominal width follows "DN " with a space, and the
        /// two flow values get no unit appended, so any unit must come with the argument. The DIN
        /// 1986-100 reference appears only in the short text; the paragraph otherwise repeats it.
        /// </summary>
        public static DitaText AW_AnlaufBedingungMitSimulationNichtErfuellt(string rohrNennweite, string verfügbarerAnlaufVolumenstrom, string qaMin)
        {
            return new DitaText(
                $"O tubo selecionado em DN {rohrNennweite} não cumpre a condição de arranque. O caudal volúmico de arranque disponível {verfügbarerAnlaufVolumenstrom} tem de ser superior a QAₘᵢₙ = {qaMin}. [DIN 1986-100 | Para. 14.3.5]",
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
        <p class=""p"">{$"O tubo selecionado em DN {rohrNennweite} não cumpre a condição de arranque. O caudal volúmico de arranque disponível {verfügbarerAnlaufVolumenstrom} tem de ser superior a QAₘᵢₙ = {qaMin}."}</p>
    </div>
  </body>
</html>",
                "AW_AnlaufBedingungMitSimulationNichtErfuellt");
        }

        /// <summary>
        /// The method does not compute 1.2 × QAmin. qaMinPlus20Percent is shown as given, so the
        /// caller passes the already scaled value, for example "2.4" for a QAmin of 2.0. Here DN is
        /// followed directly by the width with no space, unlike the simulation variant. The
        /// paragraph is a shorter restatement without the numbers.
        /// </summary>
        public static DitaText AW_AnlaufBedingungNichtErfuellt(string rohrNennweite, string qaVorh, string qaMinPlus20Percent)
        {
            return new DitaText(
                $"O tubo selecionado em DN{rohrNennweite} não cumpre a condição de arranque para a drenagem de pressão: QAᵥₒᵣₕ = {qaVorh} tem de ser superior a 1,2 * QAₘᵢₙ = {qaMinPlus20Percent}. [DIN 1986-100 | Para. 14.3.5]",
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
        <p class=""p"">{$"       A condição de arranque QAᵥₒᵣₕ superior a 1,2 * QAₘᵢₙ não é cumprida para o tubo selecionado.     "}</p>
    </div>
  </body>
</html>",
                "AW_AnlaufBedingungNichtErfuellt");
        }

        /// <summary>
        /// Both lengths are followed by a literal "m", so the caller passes bare numbers. "1.5" and
        /// "0.8" yield "pelo menos 1.5m (atualmente: 0.8m)". The paragraph repeats only the minimum
        /// length.
        /// </summary>
        public static DitaText AW_AnschlussfreieZoneNachBackFlip(string mindestLaengeAnschlussFrei, string anschlussFreiAktuell)
        {
            return new DitaText(
                $"Após um BackFlip, é necessária uma \"zona livre de ligações\" de pelo menos {mindestLaengeAnschlussFrei}m (atualmente: {anschlussFreiAktuell}m). [Geberit]",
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
        <p class=""p"">{$"Não pode haver descarga durante pelo menos {mindestLaengeAnschlussFrei}m."}</p>
    </div>
  </body>
</html>",
                "AW_AnschlussfreieZoneNachBackFlip");
        }

        /// <summary>
        /// count is inserted between "foram" and "convertidas", so a value of "3" reads "As secções
        /// foram 3 convertidas de SW para LT." Both texts are identical.
        /// </summary>
        public static DitaText AW_AnzahlKonvertiertVonSwNachLT(string count)
        {
            return new DitaText(
                $"As secções foram {count} convertidas de SW para LT.",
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
        <p class=""p"">{$"As secções foram {count} convertidas de SW para LT."}</p>
    </div>
  </body>
</html>",
                "AW_AnzahlKonvertiertVonSwNachLT");
        }

        /// <summary>
        /// displayName is quoted in the short text only. The paragraph states that components
        /// without an assigned open area are ignored during the backflow validation.
        /// </summary>
        public static DitaText AW_BauteilOhneFreiflaeche(string displayName)
        {
            return new DitaText(
                $"O componente \"{displayName}\" não está atribuído a uma área aberta.",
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
        <p class=""p"">{$"Os componentes sem uma área aberta atribuída são ignorados durante a validação do refluxo."}</p>
    </div>
  </body>
</html>",
                "AW_BauteilOhneFreiflaeche");
        }

        /// <summary>
        /// Parameterless. The paragraph suggests checking the section's nominal width or replacing
        /// the valve with a vent end point above the roof.
        /// </summary>
        public static DitaText AW_BelueftungsventilZuKlein()
        {
            return new DitaText(
                "A largura nominal da secção não pode ser superior à das válvulas de ventilação disponíveis.",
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
        <p class=""p"">{"Por favor, verifique a largura nominal da secção ou substitua a válvula de ventilação por um ponto final de ventilação acima do telhado."}</p>
    </div>
  </body>
</html>",
                "AW_BelueftungsventilZuKlein");
        }

        /// <summary>
        /// Parameterless. The DIN reference is only in the short text, and the paragraph gives the
        /// remedy. The method name contains ü, and the identifier literal in the third argument
        /// contains it too, so both must be kept in step if the name changes.
        /// </summary>
        public static DitaText AW_BelüftungsVentilAnHebeanlage()
        {
            return new DitaText(
                "As válvulas de ventilação não devem ser utilizadas para a ventilação de tanques, por exemplo, estações elevatórias. [DIN 1986-100 | Para. 6.5.5]",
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
        <p class=""p"">{"Por favor, substitua a válvula de ventilação por um ponto final de ventilação."}</p>
    </div>
  </body>
</html>",
                "AW_BelüftungsVentilAnHebeanlage");
        }

        /// <summary>
        /// Parameterless. The short text states the placement rule, and the paragraph describes the
        /// horizontal section that must follow the BottomTurn before discharge into a collecting
        /// pipe.
        /// </summary>
        public static DitaText AW_BottomTurnNichtLetztesBauteil()
        {
            return new DitaText(
                "O BottomTurn deve ser o último componente do tubo de descarga. [Geberit]",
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
        <p class=""p"">{"O BottomTurn tem de ser seguido por uma secção horizontal antes de poder ser descarregado para um tubo coletor."}</p>
    </div>
  </body>
</html>",
                "AW_BottomTurnNichtLetztesBauteil");
        }

        /// <summary>
        /// Parameterless. The paragraph literal contains a run of spaces between its two sentences,
        /// which HTML rendering collapses to a single space.
        /// </summary>
        public static DitaText AW_DachablaufOhneDachflaeche()
        {
            return new DitaText(
                "O processo não está atribuído a uma área e não tem um processo alvo definido.",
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
        <p class=""p"">{"Certifique-se de que é especificado um telhado válido ou uma área aberta para o dreno.      Em alternativa, pode ser definida a drenagem alvo do sumidouro."}</p>
    </div>
  </body>
</html>",
                "AW_DachablaufOhneDachflaeche");
        }

        /// <summary>
        /// Parameterless message close to the previous one. It differs in its short text and in
        /// naming the drain, the assigned roof or the open area as places where an area can be
        /// given.
        /// </summary>
        public static DitaText AW_DachablaufOhneFlaeche()
        {
            return new DitaText(
                "Drenagem sem especificação de área ou objetivo de drenagem definido.",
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
        <p class=""p"">{"Certifique-se de que é especificada uma área no sumidouro ou no telhado atribuído ou na área aberta. Em alternativa, pode ser especificado o escoamento alvo do escoamento."}</p>
    </div>
  </body>
</html>",
                "AW_DachablaufOhneFlaeche");
        }

        /// <summary>
        /// Parameterless. The paragraph points to the runoff coefficient of the area assigned to
        /// the drain as the value to check.
        /// </summary>
        public static DitaText AW_DachablaufOhneSollAbfluss()
        {
            return new DitaText(
                "Não é possível determinar a drenagem alvo das águas pluviais.",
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
        <p class=""p"">{"Verifique se a área atribuída à drenagem tem um coeficiente de escoamento válido."}</p>
    </div>
  </body>
</html>",
                "AW_DachablaufOhneSollAbfluss");
        }

        /// <summary>
        /// The current and minimum lengths are inserted with no unit added, so any unit must be
        /// part of the strings. The paragraph gives the fixed remedy of adjusting the section
        /// length or the roof outlet height.
        /// </summary>
        public static DitaText AW_DachablaufTsLaengeUnterschritten(string CurTsLänge, string MinTsLänge)
        {
            return new DitaText(
                $"O comprimento da secção de {CurTsLänge} é inferior ao comprimento mínimo exigido de {MinTsLänge}.",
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
        <p class=""p"">{$"Ajustar o comprimento da secção ou a altura da saída do telhado."}</p>
    </div>
  </body>
</html>",
                "AW_DachablaufTsLaengeUnterschritten");
        }

        /// <summary>
        /// anzahlBauteile is a count passed as a string and followed by "componente(s)", so the
        /// same wording serves one or many. The paragraph asks the user to check the cover height
        /// and frost depth values.
        /// </summary>
        public static DitaText AW_DeckelGrößerRohrsohlePlusFrostfreieTiefe(string anzahlBauteile)
        {
            return new DitaText(
                $"A base da tubagem não se encontra na zona livre de gelo para {anzahlBauteile} componente(s).",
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
        <p class=""p"">{$"Verifique os valores da altura da cobertura e da profundidade de congelação."}</p>
    </div>
  </body>
</html>",
                "AW_DeckelGrößerRohrsohlePlusFrostfreieTiefe");
        }

        /// <summary>
        /// Both the component and the open-area identifier are put in single quotes in the short
        /// text. The paragraph offers three remedies: moving the component, changing the area's
        /// property, or planning a backflow valve or lifting unit. Its literal contains a run of
        /// spaces that HTML rendering collapses.
        /// </summary>
        public static DitaText AW_DeckelKleinerRse(string bauteil, string freiflächenId)
        {
            return new DitaText(
                $"O componente '{bauteil}' foi planeado na área não inundável '{freiflächenId}' e está localizado abaixo do nível de refluxo.",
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
        <p class=""p"">{$"Desloque o componente para uma área que possa ser inundada sem danos ou ajuste a propriedade da área.   Em alternativa, pode também planear uma válvula de refluxo ou uma unidade de elevação de águas residuais no percurso do fluxo."}</p>
    </div>
  </body>
</html>",
                "AW_DeckelKleinerRse");
        }
    }
}
