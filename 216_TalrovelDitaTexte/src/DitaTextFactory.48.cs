/*
 * Builds Portuguese-language message objects for checks on ring mains, flushing paths, flow
 * velocities, rest pressure and PWC/PWH water content. Each public static method constructs and
 * returns a new DitaText with three parts: a one-line short text, a complete HTML page as the long
 * text, and a resource key string equal to the method's own name. The class has no fields and no
 * shared state, so the methods can be called in any order and any number of times. Methods that
 * take string arguments insert them into the texts as they are, so number formats and units come
 * from the caller. Several messages come in pairs: a violation variant and a `_Success` variant.
 */
namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no input. The short text and the paragraph in the long page carry the same
        /// sentence as two separate literals, so editing only one of them makes the two forms
        /// disagree.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText DieFliessgeschwindigkeitenInDerRingleitungKoennenNichtEingehaltenWerden()
        {
            // The long text is a verbatim interpolated string. Doubled quotes become single quotes
            // in the HTML attributes, and the CSS braces are doubled so the compiler reads them as
            // literal braces rather than holes. The only real hole is the `{"..."}` that places
            // the message sentence into the paragraph.
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: "As velocidades de fluxo na conduta circular não podem ser mantidas.", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"As velocidades de fluxo na conduta circular não podem ser mantidas."}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "DieFliessgeschwindigkeitenInDerRingleitungKoennenNichtEingehaltenWerden"
            );
        }

        /// <summary>
        /// Parameterless like the method above. The short sentence is repeated word for word inside
        /// the paragraph of the long page.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText DieFuerDieRingleitungsauslegungBerechnetenVolumenstroemeSindFehlerhaft()
        {
            // The verbatim literal starts directly after its opening quote, so `contentLong`
            // begins with a line break before the `html` tag. Every method in this class produces
            // that same leading newline.
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: "Os caudais volumétricos calculados para a conceção da tubagem circular estão incorrectos.", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Os caudais volumétricos calculados para a conceção da tubagem circular estão incorrectos."}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "DieFuerDieRingleitungsauslegungBerechnetenVolumenstroemeSindFehlerhaft"
            );
        }

        /// <summary>
        /// The resource key is a short string, unlike the sentence-length keys of its neighbours.
        /// It is a plain literal rather than `nameof`, so renaming the method leaves the key
        /// unchanged.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText DruckRegulierungInRing()
        {
            // The stylesheet link uses the relative `href` `commonltr.css`, so whatever renders
            // this HTML resolves it against its own base location. The inline style block sets the
            // font on its own, independent of that file.
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: "Os redutores de pressão não são permitidos numa conduta circular.", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Os redutores de pressão não são permitidos numa conduta circular."}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "DruckRegulierungInRing"
            );
        }

        /// <summary>
        /// Another fixed message: identical wording in `contentShort` and in the paragraph, with no
        /// arguments and nothing computed.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText EinVomRingVersorgterVerbraucherDarfKeinerNutzungseinheitAngehoeren()
        {
            // The META tag declares UTF-8. This matters here because the texts contain accented
            // characters such as ã, ç and é, which a viewer assuming another charset would display
            // wrongly.
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: "Um consumidor abastecido pelo anel não deve pertencer a nenhuma unidade de utilização.", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Um consumidor abastecido pelo anel não deve pertencer a nenhuma unidade de utilização."}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "EinVomRingVersorgterVerbraucherDarfKeinerNutzungseinheitAngehoeren"
            );
        }

        /// <summary>
        /// Here the short and long texts differ. The short one states the problem and ends in a
        /// bracketed tag, while the long page holds a separate instruction, so each string must be
        /// kept up to date on its own.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText EsDuerfenKeineApparateInEinemRingVerwendetWerden()
        {
            // The paragraph hole receives a different constant sentence from `contentShort`. The
            // bracketed tag appears only in the short form.
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: "O aparelho no anel principal não é suportado. [TELVIRO]", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Por favor, retire o aparelho do anel de distribuição."}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "EsDuerfenKeineApparateInEinemRingVerwendetWerden"
            );
        }

        /// <summary>
        /// Same split as the method above: the short text gives the diagnosis plus a bracketed tag,
        /// and the long text asks the user to check the ring network for unconnected pipes.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText EsWurdeKeinRingZwischenAbgangUndZugangErkannt()
        {
            // Nothing here is parameterized, so two calls yield separate instances with equal
            // content.
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: "Não foi reconhecida qualquer ligação entre a saída e a entrada do anel. [TELVIRO]", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Por favor, verifique se existem tubos não ligados ou defeitos na rede de anéis."}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "EsWurdeKeinRingZwischenAbgangUndZugangErkannt"
            );
        }

        /// <summary>
        /// `anzahlRinge` is a string, so the caller formats the count itself. It appears only in
        /// the short text, and the long page is the same for any count. For example, "3" gives
        /// "...aspetos 3 foram reconhecidos...". A null argument interpolates as an empty string,
        /// leaving two spaces between "aspetos" and "foram".
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText EsWurdenMehrereRingeZwischenAbgangUndZugangErkannt(string anzahlRinge)
        {
            // `contentShort` is written as a `$@` verbatim interpolated string although it fits on
            // one line. The paragraph's inner `$"..."` has no holes, so it yields the same text as
            // a plain literal.
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: $@"Foram reconhecidos os seguintes aspetos {anzahlRinge} foram reconhecidos anéis entre a saída e a entrada. [TELVIRO]", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Verificar o encaminhamento dos cabos do anel e verificar se existem ligações não autorizadas no anel. O anel não deve ser ligado à rede eléctrica."}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "EsWurdenMehrereRingeZwischenAbgangUndZugangErkannt"
            );
        }

        /// <summary>
        /// The long text adds the reason behind the short notice (filter before the pressure
        /// reducer, to limit wear and pressure loss), so the two strings differ in content.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FilterHinterDruckregulierungseinheitNichtEmpfohlen()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: "O filtro foi planeado após a mudança do nível de pressão. [TELVIRO]", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"O filtro deve ser instalado antes do DEA ou do redutor de pressão para evitar o desgaste dos acessórios e reduzir as perdas de pressão."}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "FilterHinterDruckregulierungseinheitNichtEmpfohlen"
            );
        }

        /// <summary>
        /// Fixed text repeated in both forms. The short form ends with a bracketed tag that the
        /// paragraph omits.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText ImRingDuerfenNurVavVerwendetWerden()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: "No anel só pode ser utilizado o VAV. [TELVIRO]", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"No anel só pode ser utilizado o VAV."}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "ImRingDuerfenNurVavVerwendetWerden"
            );
        }

        /// <summary>
        /// The `Internal_` prefix of the method name is mirrored in the resource key. The text
        /// itself starts with an internal-error marker and is identical in both forms.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText Internal_DieFliessrichtungDerZirkulationDarfBeiDerBerechnungDerVolumenstromverteilungNichtVeraendertWerden()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: "Erro interno: a direção do fluxo da circulação não deve ser alterada ao calcular a distribuição do fluxo volumétrico.", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Erro interno: a direção do fluxo da circulação não deve ser alterada ao calcular a distribuição do fluxo volumétrico."}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "Internal_DieFliessrichtungDerZirkulationDarfBeiDerBerechnungDerVolumenstromverteilungNichtVeraendertWerden"
            );
        }

        /// <summary>
        /// `Druckverlust` arrives already formatted as text and is inserted into both forms through
        /// two separate interpolations, so both show the same value. Passing "0.42 bar" ends both
        /// sentences with "...perda de pressão de 0.42 bar.".
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText Internal_EsKonnteKeineNullstelleGefundenWerden(string Druckverlust)
        {
            // `contentShort` and the nested `$"..."` in the long page contain the same template,
            // so any wording change must be made in both places.
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: $"Não foi possível encontrar um ponto zero. Em vez disso, foi calculada uma perda de pressão de {Druckverlust}.", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Não foi possível encontrar um ponto zero. Em vez disso, foi calculada uma perda de pressão de {Druckverlust}."}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "Internal_EsKonnteKeineNullstelleGefundenWerden"
            );
        }

        /// <summary>
        /// Wraps a caller-supplied error text. `Fehlermeldung` comes first, unchanged, followed by
        /// the label and `Durchgangsteilstrecke`. With "Iteração falhou." and "TS 4" the result
        /// reads "Iteração falhou. Secção de passagem: TS 4.", so the caller's own closing
        /// punctuation decides how the two parts join.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText Internal_HardyCross(string Fehlermeldung, string Durchgangsteilstrecke)
        {
            // Both arguments are inserted without HTML encoding, so characters such as < or & in
            // them are read as markup by whatever renders `contentLong`. A null argument becomes
            // an empty string.
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: $"{Fehlermeldung} Secção de passagem: {Durchgangsteilstrecke}.", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{Fehlermeldung} Secção de passagem: {Durchgangsteilstrecke}."}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "Internal_HardyCross"
            );
        }

        /// <summary>
        /// Fixed text, identical in both forms, reporting a ring for which no outlet pipe was
        /// found.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText KeinRingAbgangGefunden()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: "Anel inválido: não foi encontrado nenhum tubo de saída do anel.", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Anel inválido: não foi encontrado nenhum tubo de saída do anel."}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "KeinRingAbgangGefunden"
            );
        }

        /// <summary>
        /// The five string arguments feed only `contentShort`, in the order limit, medium, actual
        /// velocity, nominal size, volume flow. The long page is a fixed checklist. For example,
        /// "2.0 m/s", "PWC", "2.4 m/s", "20", "0.8 l/s" give "...de 2.0 m/s é excedida na secção
        /// principal do anel PWC (2.4 m/s para DN 20 e 0.8 l/s).".
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText MaximaleFliessgeschwindigkeitUeberschritten(string maximale_Fliessgeschwindigkeit, string Medium, string Fliessgeschwindigkeit, string Nennweite, string Volumenstrom)
        {
            // The paragraph uses a `$@` verbatim string so the `<ul>` list can span several source
            // lines. Its line breaks and indentation are copied into the HTML, where rendering
            // collapses them to whitespace.
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: $"Máx. A velocidade máxima do fluxo de {maximale_Fliessgeschwindigkeit} é excedida na secção principal do anel {Medium} ({Fliessgeschwindigkeit} para DN {Nennweite} e {Volumenstrom}).", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Verificar     <ul>
  <li>os materiais dos tubos utilizados</li>
  <li>a determinação dos diâmetros nominais</li>
  <li>os caudais volumétricos</li>
  <li>o traçado da tubagem</li>
</ul>"}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "MaximaleFliessgeschwindigkeitUeberschritten"
            );
        }

        /// <summary>
        /// `maximaler_Wasserinhalt` fills the rule slot and `tatsaechlicher_WasserInhalt` the
        /// parenthesised actual value. Both appear only in the short text, followed by a bracketed
        /// standard reference.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText MaximalZulaessigerPwcWasserinhaltUeberschritten(
            string maximaler_Wasserinhalt, 
            string tatsaechlicher_WasserInhalt)
        {
            // The paragraph string ends in trailing spaces, which stay in the stored text. HTML
            // rendering collapses them, so they do not show on screen.
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: $"A regra {maximaler_Wasserinhalt} é ultrapassada no tubo de ligação individual PWC ({tatsaechlicher_WasserInhalt}). [DIN 1988-200 | Para. 8.1]", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Verificar o comprimento do tubo e o diâmetro nominal ou planear um fluxo forçado através da circulação (PWH) ou da tecnologia de lavagem (PWC).   "}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "MaximalZulaessigerPwcWasserinhaltUeberschritten"
            );
        }

        /// <summary>
        /// Success counterpart of the method above. It reports the rule as met for all PWC
        /// individual connection pipes and takes only the rule value, which appears in both forms.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText MaximalZulaessigerPwcWasserinhaltUeberschritten_Success(
            string maximaler_Wasserinhalt)
        {
            // The bracketed standard reference is appended to `contentShort` only. The paragraph
            // repeats the sentence without it.
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: $"A regra {maximaler_Wasserinhalt} é cumprida para todas as tubagens de ligação individual PWC. [DIN 1988-200 | Para. 8.1]", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"A regra {maximaler_Wasserinhalt} é cumprida para todas as tubagens de ligação individual PWC."}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "MaximalZulaessigerPwcWasserinhaltUeberschritten_Success"
            );
        }

        /// <summary>
        /// Four formatted values fill the short sentence in the order limit, medium, component,
        /// excess. All are strings, so swapping two arguments at a call site still compiles and
        /// silently produces a misleading sentence.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText MaximalZulaessigerRuhedruckUeberschritten(
            string maximaler_Druck, 
            string Medium, 
            string Bauteil, 
            string Druckueberschuss)
        {
            // The long page ignores the arguments and lists six points to check, again written as
            // a multi-line verbatim list inside the paragraph.
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: $"A pressão de repouso máxima permitida de {maximaler_Druck} é excedida na ligação {Medium} de {Bauteil} por {Druckueberschuss}. [DIN EN 806-2 | Para. 16.1]", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Verificar     <ul>
  <li>a pressão mínima de alimentação do nível de pressão</li>
  <li>a pressão máxima de repouso dos consumidores nas opções de projeto</li>
  <li>a altura geodésica do consumidor</li>
  <li>o traçado da tubagem ou a estrutura da rede</li>
  <li>a pressão mínima de alimentação do consumidor</li>
  <li>a necessidade de um redutor de pressão</li>
</ul>"}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "MaximalZulaessigerRuhedruckUeberschritten"
            );
        }

        /// <summary>
        /// Success counterpart without parameters. The short text carries the standard reference in
        /// brackets, and the paragraph repeats the sentence without it.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText MaximalZulaessigerRuhedruckUeberschritten_Success()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: "A pressão de repouso máxima permitida é mantida em todos os pontos de tomada. [DIN EN 806-2 | Para. 16.1]", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"A pressão de repouso máxima permitida é mantida em todos os pontos de tomada."}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "MaximalZulaessigerRuhedruckUeberschritten_Success"
            );
        }

        /// <summary>
        /// Fixed rule text stating that all flow paths ending at the same B valve must share one
        /// pressure level. The short form ends in a bracketed tag that the paragraph omits.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText MehrAlsEineDruckstufeInSpuelAnlage()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: "Todos os caminhos de fluxo que terminam na mesma válvula B devem pertencer ao mesmo nível de pressão. [TELVIRO]", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Todos os caminhos de fluxo que terminam na mesma válvula B devem pertencer ao mesmo nível de pressão."}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "MehrAlsEineDruckstufeInSpuelAnlage"
            );
        }

        /// <summary>
        /// The caller supplies both nominal sizes as text: `Nennweite1` for the current, larger
        /// section and `Nennweite2` for the previous one. The method does not compare them and
        /// formats whatever it receives. With "40" and "32" the sentence reads "DN 40 é maior do
        /// que DN 32 da secção anterior.".
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText NennweitenVergroesserungImRing(string Nennweite1, string Nennweite2)
        {
            // The "DN " prefix is part of the template, so callers pass the bare size. Passing "DN
            // 40" would print "DN DN 40" in both forms.
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: $"Aumento do diâmetro nominal no anel: DN {Nennweite1} é maior do que DN {Nennweite2} da secção anterior.", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Aumento do diâmetro nominal no anel: DN {Nennweite1} é maior do que DN {Nennweite2} da secção anterior."}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "NennweitenVergroesserungImRing"
            );
        }

        /// <summary>
        /// `regelName` and `Volumen` appear only in the short text, where `Volumen` follows the
        /// label for non-circulating volume. The long page explains how the volume is determined
        /// but does not repeat either value.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText PwhLeitungVerstoesstGegen3LiterRegel(
            string regelName, 
            string Volumen)
        {
            // The paragraph opens with an explanatory sentence and then the three-item checklist.
            // Both sit in the same verbatim string inside one `<p>` element.
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: $"A regra {regelName} é ultrapassada no percurso do fluxo. Volume não circulante: {Volumen} [DIN 1988-200 | Para. 9.1]", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Todas as secções não circulantes no percurso do fluxo ou no anel são tidas em conta na determinação do volume. Verificar     <ul>
  <li>a ligação de um sistema de circulação</li>
  <li>o traçado da tubagem</li>
  <li>as dimensões das secções</li>
</ul>"}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "PwhLeitungVerstoesstGegen3LiterRegel"
            );
        }

        /// <summary>
        /// `regelName` is used twice: as the rule name in `contentShort` and as the threshold the
        /// volume stays below in the paragraph. The caller's string therefore has to read sensibly
        /// in both positions.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText PwhLeitungVerstoesstGegen3LiterRegel_Success(string regelName)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: $"A regra {regelName} é respeitada para todos os percursos de fluxo de PWH. [DIN 1988-200 | Para. 9.1]", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"O volume não circulante das vias de escoamento de água quente sanitária é inferior a {regelName}."}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "PwhLeitungVerstoesstGegen3LiterRegel_Success"
            );
        }

        /// <summary>
        /// Fixed text repeated in both forms, reporting a ring pipe that has no associated pressure
        /// level.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText RingleitungOhneZugehoerigeDruckstufe()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: "Tubo em anel sem nível de pressão associado.", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Tubo em anel sem nível de pressão associado."}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "RingleitungOhneZugehoerigeDruckstufe"
            );
        }

        /// <summary>
        /// Short and long texts differ. The short form names what the ring lacks and ends in a
        /// bracketed tag, while the paragraph carries a separate recommendation about placing a VAV
        /// for inspection.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText RingMussZweiVavsEnthalten()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: "Anel sem fecho de inspeção. [TELVIRO]", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"A Telviro recomenda o planeamento de um VAV para fins de inspeção nas secções após o divisor de fluxo para a rede em anel."}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "RingMussZweiVavsEnthalten"
            );
        }

        /// <summary>
        /// No arguments. The short text only states that the tapping-profile and ejection-time
        /// calculations are unsupported, while the long page lists in two items which results are
        /// skipped.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText RingTstueckZapfprofilMessage()
        {
            // The list is written inside the paragraph's verbatim string, so its line breaks and
            // indentation pass into the HTML unchanged.
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: "Os cálculos do perfil de batimento e do tempo de ejeção não são suportados para percursos de fluxo com tês principais em anel.", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"A determinação do perfil de vazamento e do tempo de ejeção não é suportada para percursos de fluxo com um tê de linha em anel. <ul>
  <li>O tempo de ejeção após estagnação não é calculado.</li>
  <li>A classe de conforto VDI6003 não é calculada.</li>
</ul>"}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "RingTstueckZapfprofilMessage"
            );
        }

        /// <summary>
        /// Fixed rule text for flushing paths with cold-water circulation: exactly one cold-water
        /// regulating valve. The bracketed tag appears only in `contentShort`.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText SpuelfliesswegMitPwccMussGenauEinRegulierVentilEnthalten()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: "Cada caminho de fluxo de lavagem com circulação de água fria deve conter exatamente uma válvula reguladora de água fria. [TELVIRO]", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Cada caminho de fluxo de lavagem com circulação de água fria deve conter exatamente uma válvula reguladora de água fria."}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "SpuelfliesswegMitPwccMussGenauEinRegulierVentilEnthalten"
            );
        }

        /// <summary>
        /// Same fixed-text pattern as the method below. The two differ only in the valve letter (A
        /// here, B there) and the resource key.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText SpuelfliesswegMussGenauEinAVentilEnthalten()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: "Cada caminho de fluxo de descarga deve conter exatamente uma válvula de descarga A. [TELVIRO]", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Cada caminho de fluxo de descarga deve conter exatamente uma válvula de descarga A."}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "SpuelfliesswegMussGenauEinAVentilEnthalten"
            );
        }

        /// <summary>
        /// The B-valve counterpart of the method above. The paragraph repeats the short sentence
        /// without the bracketed tag.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText SpuelfliesswegMussGenauEinBVentilEnthalten()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: "Cada caminho de fluxo de descarga deve conter exatamente uma válvula de descarga B. [TELVIRO]", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Cada caminho de fluxo de descarga deve conter exatamente uma válvula de descarga B."}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "SpuelfliesswegMussGenauEinBVentilEnthalten"
            );
        }

        /// <summary>
        /// Fixed text, identical in both forms and without a bracketed tag, reporting a flushing
        /// path whose start is not connected to a PWC section.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText SpuelfliesswegNichtMitPwcVerbunden()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                contentShort: "O início do percurso do fluxo de lavagem não está ligado a uma secção PWC.", 
                contentLong: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"O início do percurso do fluxo de lavagem não está ligado a uma secção PWC."}</p>
    </div>
  </body>
</html>", 
                stringResourceName: "SpuelfliesswegNichtMitPwcVerbunden"
            );
        }
    }
}
