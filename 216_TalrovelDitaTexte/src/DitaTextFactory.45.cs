/*
 * Builds Portuguese validation messages for piping, heating and drainage checks, each returned as
 * a new DitaText. Every static method passes three things to the DitaText constructor: a display
 * name, an HTML description made by sending a body string through HtmlTemplate, and a url. The url
 * is the method's own name taken with nameof, so the key changes if the method is renamed.
 * Parameterised methods insert the caller's strings into the text exactly as given. Nothing is
 * formatted, converted or checked here, and no state is kept, so calls can happen in any order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
  public static partial class DitaTextFactory
  {
    /// <summary>
    /// Returns the same display name as the Pwhc variant. Only the description differs: for this
    /// variant, the average ambient temperature of the circulating sections must be above the flow
    /// temperature. The url keeps the two apart, because nameof gives each method its own name.
    /// </summary>
    public static DitaText ZirkulationszweigOhneVolumenstromPwcc()
    {
      return new DitaText(
        displayName: "Não é permitido um ramal de circulação sem fluxo de volume de circulação.",
        description: HtmlTemplate(htmlBody: $"Certifique-se de que pelo menos uma secção do ramo de circulação tem um comprimento superior a 0. Além disso, a temperatura ambiente média das secções de água fria em circulação deve ser superior à temperatura de fluxo."),
        url: nameof(ZirkulationszweigOhneVolumenstromPwcc));
    }

    /// <summary>
    /// Mirror of ZirkulationszweigOhneVolumenstromPwcc with the temperature condition reversed:
    /// ambient must be below flow temperature. Callers must choose the variant that matches the
    /// medium being checked, since the shared display name alone cannot tell them apart.
    /// </summary>
    public static DitaText ZirkulationszweigOhneVolumenstromPwhc()
    {
      return new DitaText(
        displayName: "Não é permitido um ramal de circulação sem fluxo de volume de circulação.",
        description: HtmlTemplate(htmlBody: $"Certifique-se de que pelo menos uma secção do ramo de circulação tem um comprimento superior a 0. Além disso, a temperatura ambiente média das secções de água quente em circulação deve ser inferior à temperatura de fluxo."),
        url: nameof(ZirkulationszweigOhneVolumenstromPwhc));
    }

    /// <summary>
    /// The display name and the HTML body are the same constant sentence. Only the url separates
    /// this message from the neighbouring zone-valve rule.
    /// </summary>
    public static DitaText ZonenregulierVentilFolgtKeineRücklaufverschraubung()
    {
      return new DitaText(
        displayName: "Os radiadores a jusante de uma válvula de controlo de zona devem ser ligados com uma união roscada de retorno.",
        description: HtmlTemplate(htmlBody: $"Os radiadores a jusante de uma válvula de controlo de zona devem ser ligados com uma união roscada de retorno."),
        url: nameof(ZonenregulierVentilFolgtKeineRücklaufverschraubung));
    }

    public static DitaText ZonenregulierVentilFolgtThermostatventil()
    {
      return new DitaText(
        displayName: "Válvula termostática não autorizada após válvula de regulação de zona.",
        description: HtmlTemplate(htmlBody: $"Válvula termostática não autorizada após válvula de regulação de zona."),
        url: nameof(ZonenregulierVentilFolgtThermostatventil));
    }

    /// <summary>
    /// The description uses a plain interpolated string nested inside a verbatim interpolated one.
    /// The inner string is evaluated first and the outer one just embeds it, so the HTML body ends
    /// up identical to the display name. Example: Druckdifferenz "120 hPa" appears once in each
    /// text. A null argument is written as an empty string, because C# interpolation formats null
    /// that way.
    /// </summary>
    public static DitaText ZuGeringerDruckInTeilstrecke(string Druckdifferenz)
    {
      return new DitaText(
        displayName: $"Pressão insuficiente numa secção: {Druckdifferenz} está em falta. A perda de pressão das secções subsequentes também pode ser adicionada.",
        description: HtmlTemplate(htmlBody: $@"{$"Pressão insuficiente numa secção: {Druckdifferenz} está em falta. A perda de pressão das secções subsequentes também pode ser adicionada."}"),
        url: nameof(ZuGeringerDruckInTeilstrecke));
    }

    /// <summary>
    /// The display name uses all four arguments, and escaped quotes wrap the options path that
    /// contains medium. The HTML list uses only mindestWertDruckGefaelle. There the value is
    /// followed by the literal unit hPa/m, but in the display name it stands alone. For example, a
    /// caller passing "0.5" reads "0.5" in the title and "0.5 hPa/m" in the list. The extra spaces
    /// in the verbatim literal are kept as written in the HTML body.
    /// </summary>
    public static DitaText ZuGeringerDruckInTwZirkulationsFliessweg(string mittleresDruckGefaelle, string medium, string Fliessweg, string mindestWertDruckGefaelle)
    {
      return new DitaText(
        displayName: $"O gradiente de pressão médio de {mittleresDruckGefaelle} definido nas opções em \"Circulação/{medium}\" não pode ser mantido no percurso do fluxo {Fliessweg}. Valor mínimo: {mindestWertDruckGefaelle}.",
        description: HtmlTemplate(htmlBody: $@"     Verificar         <ul>
  <li>se foram definidas larguras nominais na circulação.</li>
  <li>se é possível aumentar o valor da perda de carga média para {mindestWertDruckGefaelle} hPa/m.         Tenha em atenção que esta medida aumentaria a pressão da bomba em conformidade.</li>
  <li>se é possível aumentar o valor da velocidade máxima do fluxo na circulação.</li>
</ul>"),
        url: nameof(ZuGeringerDruckInTwZirkulationsFliessweg));
    }

    /// <summary>
    /// The three arguments appear only in the display name. The HTML body is a fixed checklist for
    /// the user, written as a verbatim literal so its line breaks and ul/li markup pass through to
    /// HtmlTemplate unchanged.
    /// </summary>
    public static DitaText ZuGeringerFliesswegDruckEntnahmeFliessweg(string MinimalerFliessDruck, string Fliessweg, string FehlenderDruck)
    {
      return new DitaText(
        displayName: $"A pressão mínima do fluxo de {MinimalerFliessDruck} não é atingida no percurso do fluxo {Fliessweg}. O {FehlenderDruck} está em falta.",
        description: HtmlTemplate(htmlBody: $@"     Por favor, verifique     <ul>
  <li>as perdas de pressão no percurso do fluxo</li>
  <li>a pressão mínima de alimentação pmin(V)</li>
  <li>o comprimento do percurso do fluxo (se necessário, ajustar os comprimentos das secções parciais à realidade)</li>
  <li>a geometria da rede de tubagens (é preferível a alimentação central na estrutura da rede de tubagens)</li>
  <li>o requisito de pressão mínima do caudal nos pontos de tomada de água hidraulicamente desfavoráveis</li>
  <li>as definições das perdas de carga máximas para os aparelhos nas opções de projeto</li>
  <li>se é necessário um sistema de aumento de pressão (DEA)</li>
</ul>"),
        url: nameof(ZuGeringerFliesswegDruckEntnahmeFliessweg));
    }

    /// <summary>
    /// Both speed strings are inserted unchanged into the title and the body. The caller decides
    /// their units and precision, and no comparison of the two values happens here.
    /// </summary>
    public static DitaText ZuGrosseFliessGeschwInVerteiler(string fließGeschwindigkeitProdukt, string maxFließGeschwindigkeit)
    {
      return new DitaText(
        displayName: $"A velocidade de fluxo {fließGeschwindigkeitProdukt} no coletor é superior à velocidade de fluxo máxima permitida {maxFließGeschwindigkeit}.",
        description: HtmlTemplate(htmlBody: $@"A velocidade de fluxo {fließGeschwindigkeitProdukt} no coletor é superior à velocidade de fluxo máxima permitida {maxFließGeschwindigkeit}."),
        url: nameof(ZuGrosseFliessGeschwInVerteiler));
    }

    /// <summary>
    /// gewuenschteNennweite goes straight after the literal prefix DN, so callers should pass the
    /// bare size, such as "50", and not "DN 50". Otherwise the text would read "DN DN 50".
    /// </summary>
    public static DitaText ZuKleineNennweiteFuerHydrantenLeitung(string hydrantenTyp, string gewuenschteNennweite)
    {
      return new DitaText(
        displayName: $"Diâmetro nominal demasiado pequeno. É necessário um tubo com pelo menos DN {gewuenschteNennweite} para o tubo da boca de incêndio {hydrantenTyp}.",
        description: HtmlTemplate(htmlBody: $@"Diâmetro nominal demasiado pequeno. É necessário um tubo com pelo menos DN {gewuenschteNennweite} para o tubo da boca de incêndio {hydrantenTyp}."),
        url: nameof(ZuKleineNennweiteFuerHydrantenLeitung));
    }

    /// <summary>
    /// The maximum and current lengths are inserted in that order in both texts. Swapping the
    /// arguments would still compile, because both are strings, but the message would then be
    /// wrong.
    /// </summary>
    public static DitaText ZuleitungSicherheitsVentilZuLang(string maximaleLaenge, string aktuelleLaenge)
    {
      return new DitaText(
        displayName: $"A tubagem desde o gerador de calor até à válvula de segurança pode ter um comprimento máximo de {maximaleLaenge}. Comprimento atual: {aktuelleLaenge}.",
        description: HtmlTemplate(htmlBody: $@"A tubagem desde o gerador de calor até à válvula de segurança pode ter um comprimento máximo de {maximaleLaenge}. Comprimento atual: {aktuelleLaenge}."),
        url: nameof(ZuleitungSicherheitsVentilZuLang));
    }

    public static DitaText ZuvieleBauteileAnTStueck()
    {
      return new DitaText(
        displayName: "Apenas um componente pode ser ligado à ligação da peça em T.",
        description: HtmlTemplate(htmlBody: $"Apenas um componente pode ser ligado à ligação da peça em T."),
        url: nameof(ZuvieleBauteileAnTStueck));
    }

    public static DitaText ZuvieleBypassLeitungen()
    {
      return new DitaText(
        displayName: "Um máximo de um tubo de derivação pode ser ligado a uma secção de fluxo.",
        description: HtmlTemplate(htmlBody: $"Um máximo de um tubo de derivação pode ser ligado a uma secção de fluxo."),
        url: nameof(ZuvieleBypassLeitungen));
    }

    /// <summary>
    /// Single-generator case. The display name demands exactly one expansion vessel and takes no
    /// count argument, unlike ZuvieleHzMagsMehrkessel.
    /// </summary>
    public static DitaText ZuvieleHzMags()
    {
      return new DitaText(
        displayName: "É necessário exatamente 1 vaso de expansão com membrana no sistema de distribuição.",
        description: HtmlTemplate(htmlBody: $"Para um sistema de distribuição com apenas 1 gerador térmico, é necessário apenas 1 vaso de expansão."),
        url: nameof(ZuvieleHzMags));
    }

    /// <summary>
    /// The required count appears only in the display name. The description always states the rule
    /// in words: one vessel per heat generator plus one for the rest of the network. So the
    /// caller's count should equal the number of generators plus one, for example "3" for two
    /// generators.
    /// </summary>
    public static DitaText ZuvieleHzMagsMehrkessel(string BenötigteAnzahlMags)
    {
      return new DitaText(
        displayName: $"No sistema de distribuição devem ser desenhados exatamente {BenötigteAnzahlMags} vasos de expansão de membrana.",
        description: HtmlTemplate(htmlBody: $"É necessário um reservatório de expansão para cada gerador térmico. Também é necessário um vaso de expansão para o resto da rede do sistema de distribuição."),
        url: nameof(ZuvieleHzMagsMehrkessel));
    }

    public static DitaText ZuvieleHzSicherheitsVentile()
    {
      return new DitaText(
        displayName: "Pode ser desenhada, no máximo, uma válvula de segurança por sistema de distribuição hidráulica.",
        description: HtmlTemplate(htmlBody: $"Pode ser desenhada, no máximo, uma válvula de segurança por sistema de distribuição hidráulica."),
        url: nameof(ZuvieleHzSicherheitsVentile));
    }

    /// <summary>
    /// The display name is marked as interpolated but contains no placeholders, so it is a
    /// constant. In the verbatim body, each doubled quote becomes one literal quote character
    /// around the quoted option names. The surrounding spaces are kept in the HTML.
    /// </summary>
    public static DitaText ZuVieleMischverbraucherHinterThermostation()
    {
      return new DitaText(
        displayName: $"Para reduzir a necessidade de energia, a diretriz VDI 2072 recomenda que apenas sejam considerados os dois maiores consumidores de água quente sanitária por unidade residencial.",
        description: HtmlTemplate(htmlBody: @"   Por favor, defina os outros consumidores para ""ignorar"" o cálculo do caudal ou utilize a função rápida ""Fixar"" para ter em conta apenas os dois maiores consumidores de PWH.    "),
        url: nameof(ZuVieleMischverbraucherHinterThermostation));
    }

    /// <summary>
    /// Takes no count or location, so the text cannot say which supply area is affected. Callers
    /// must show that context another way, for example through the element the message is attached
    /// to.
    /// </summary>
    public static DitaText ZuvieleRegulierventileInVersorgungsbereich()
    {
      return new DitaText(
        displayName: $"Existem demasiadas válvulas de regulação numa área de abastecimento",
        description: HtmlTemplate(htmlBody: $"Existem demasiadas válvulas de regulação numa área de abastecimento"),
        url: nameof(ZuvieleRegulierventileInVersorgungsbereich));
    }

    public static DitaText ZuvieleRuecklaeufeAnBypass()
    {
      return new DitaText(
        displayName: "Podem ser ligadas no máximo duas secções de retorno ao bypass do misturador.",
        description: HtmlTemplate(htmlBody: $"Podem ser ligadas no máximo duas secções de retorno ao bypass do misturador."),
        url: nameof(ZuvieleRuecklaeufeAnBypass));
    }

    public static DitaText ZuVieleUngueltigeRingleitungen()
    {
      return new DitaText(
        displayName: "Demasiados tubos anulares inválidos reconhecidos.",
        description: HtmlTemplate(htmlBody: $"Demasiados tubos anulares inválidos reconhecidos."),
        url: nameof(ZuVieleUngueltigeRingleitungen));
    }

    public static DitaText ZuvieleVorlaufTeilstreckenImBypass()
    {
      return new DitaText(
        displayName: $"Uma secção de fluxo de bypass pode ser seguida por um máximo de uma secção de fluxo.",
        description: HtmlTemplate(htmlBody: $"Uma secção de fluxo de bypass pode ser seguida por um máximo de uma secção de fluxo."),
        url: nameof(ZuvieleVorlaufTeilstreckenImBypass));
    }

    /// <summary>
    /// The AW_ methods put a bracketed standard reference at the end of the display name, and the
    /// description holds the advice. Here geschwMin and geschwMax appear in both texts, while the
    /// measured speed appears only in the title. Example: "0.7 m/s", "2.3 m/s" and "2.5 m/s"
    /// produce a title ending in "0.7 m/s - 2.3 m/s (2.5 m/s)".
    /// </summary>
    public static DitaText AW_DruckleitungFließgeschwindigkeitsbereichverlassen(string geschwMin, string geschwMax, string fließgeschwindigkeit)
    {
      return new DitaText(
        displayName: $"A velocidade do fluxo está fora do intervalo permitido de {geschwMin} - {geschwMax} ({fließgeschwindigkeit}). [DIN EN 12056-4 | Para. 6.1]",
        description: HtmlTemplate(htmlBody: $"Para além das dimensões especificadas na norma EN 12056-2, deve ter-se em conta que a velocidade do fluxo na tubagem de pressão não deve ser inferior a {geschwMin} ou superior a {geschwMax}."),
        url: nameof(AW_DruckleitungFließgeschwindigkeitsbereichverlassen));
    }

    public static DitaText AW_DruckleitungInunbelüftetemAnschluss()
    {
      return new DitaText(
        displayName: $"Ligação não permitida da tubagem de pressão. [DIN EN 12056-4 | Para. 5.2]",
        description: HtmlTemplate(htmlBody: $"As tubagens de pressão das estações elevatórias de águas residuais não devem ser ligadas aos tubos de descarga de águas residuais, mas devem ser sempre ligadas ao tubo de solo arejado ou ao tubo coletor."),
        url: nameof(AW_DruckleitungInunbelüftetemAnschluss));
    }

    /// <summary>
    /// The body is a generic one-line instruction, so all the detail a user sees comes from the
    /// display name and its cited paragraph.
    /// </summary>
    public static DitaText AW_DruckleitungunterhalbRSEgrenze()
    {
      return new DitaText(
        displayName: $"A tubagem de pressão da estação elevatória de águas residuais deve ser conduzida com a base do circuito de refluxo pelo menos acima do nível de refluxo. [DIN EN 12056-4 | Para. 5.2]",
        description: HtmlTemplate(htmlBody: $"Verificar o desenho."),
        url: nameof(AW_DruckleitungunterhalbRSEgrenze));
    }

    /// <summary>
    /// laengemax is the limit and gesamtlaenge is the measured length, which is shown in
    /// parentheses after the limit. The vented and unvented variants cite different paragraphs, so
    /// the caller must choose by the pipe's ventilation state.
    /// </summary>
    public static DitaText AW_EinzelanschlussleitungLaengeBelueftet(string laengemax, string gesamtlaenge)
    {
      return new DitaText(
        displayName: $"Um tubo de ligação individual ventilado não pode ter um comprimento superior a {laengemax} ({gesamtlaenge}). [DIN 1986-100 | Para. 14.1.3.2]",
        description: HtmlTemplate(htmlBody: $"Verificar a conceção da rede de tubagens."),
        url: nameof(AW_EinzelanschlussleitungLaengeBelueftet));
    }

    /// <summary>
    /// laengemaxbelueftet is used only in the description, to tell the user how much longer the
    /// pipe could be if it were vented. It should match the limit the caller would pass to
    /// AW_EinzelanschlussleitungLaengeBelueftet. The escaped tab and the spaces around the body are
    /// kept in the HTML.
    /// </summary>
    public static DitaText AW_EinzelanschlussleitungLaengeUnbelueftet(string laengemax, string gesamtlaenge, string laengemaxbelueftet)
    {
      return new DitaText(
        displayName: $"Um tubo de ligação individual não ventilado não pode ter um comprimento superior a {laengemax} ({gesamtlaenge}). [DIN 1986-100 | Para. 14.1.3.1]",
        description: HtmlTemplate(htmlBody: $" \t  O comprimento pode ser aumentado até {laengemaxbelueftet} através da ventilação do tubo de ligação individual.   "),
        url: nameof(AW_EinzelanschlussleitungLaengeUnbelueftet));
    }

    public static DitaText AW_FallleitungAnschlussDirekteNebenlüftung()
    {
      return new DitaText(
        displayName: $"Em cada piso deve ser ligado um sistema de ventilação secundário direto ao tubo de queda. [DIN EN 12056-2 | Para. 4.3.2]",
        description: HtmlTemplate(htmlBody: $"Por favor, estabeleça uma ligação entre o tubo de queda e a ventilação secundária direta em cada piso."),
        url: nameof(AW_FallleitungAnschlussDirekteNebenlüftung));
    }

    /// <summary>
    /// This method and the next form a pair for the same fall height threshold and the same cited
    /// paragraph. This one covers the outlet bend, where connections must be at least 1 m before
    /// it. The next covers the inlet bend, where they must be at least 1 m after it. Only the url
    /// and wording tell them apart.
    /// </summary>
    public static DitaText AW_FallleitungsverzugAusleitungGrößer10m()
    {
      return new DitaText(
        displayName: $"A distância mínima de 1 metro em frente à curva de drenagem de um sumidouro não é respeitada. [DIN 1986-100 | Para. 6.2.2.3]",
        description: HtmlTemplate(htmlBody: $"A partir de uma altura de queda de 10 m, as ligações na área de uma curva devem ser encaminhadas para o tubo horizontal com uma distância mínima de 1 m em frente da curva de descarga de uma curva."),
        url: nameof(AW_FallleitungsverzugAusleitungGrößer10m));
    }

    /// <summary>
    /// Counterpart of the outlet-bend message. The 1 m distance and the 10 m fall height are fixed
    /// in the text, so a change to either rule means editing these literals.
    /// </summary>
    public static DitaText AW_FallleitungsverzugEinleitung10bis22m()
    {
      return new DitaText(
        displayName: $"A distância mínima de 1 metro atrás da curva de entrada de um tubo não é respeitada. [DIN 1986-100 | Para. 6.2.2.3]",
        description: HtmlTemplate(htmlBody: $"A partir de uma altura de queda de 10 m, as ligações na área de uma curva devem ser encaminhadas com uma distância mínima de 1 m atrás da entrada de uma curva para o tubo horizontal."),
        url: nameof(AW_FallleitungsverzugEinleitung10bis22m));
    }
  }
}
