/*
 * Builds Portuguese message texts for checks on heating and drinking-water installations as
 * DitaText values, with one static factory method per message. Every method passes three arguments
 * to the DitaText constructor: a short one-line text, a full HTML page, and a key string equal to
 * the method's own name. The HTML page always has the same head, with a stylesheet link and an
 * inline font rule, and puts its message into a single paragraph inside a task-body div. Callers
 * pass the variable parts already formatted as strings, and they are inserted exactly as given. No
 * state is shared, so calls can come in any order, and the partial class lets more factories of
 * the same kind sit in this type.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
  public static partial class DitaTextFactory
  {
    /// <summary>
    /// The number is placed into both the short text and the HTML paragraph, so both show the same
    /// sentence; for example "A12" gives "O número TGA A12 não é único." in each.
    /// </summary>
    public static DitaText TgaNummerNichtEindeutig(string TgaNummer)
    {
      // The two dollar signs make only double braces open a hole, so the single braces of the CSS
      // body rule stay literal text. The hole itself holds an ordinary interpolated string with
      // single-brace holes. The blank first line makes the HTML begin with a line break. Because
      // the closing quotes sit at column zero, no indentation is stripped. The line break before
      // the closing quotes is dropped, so the page ends right after the closing html tag.
      return new DitaText(
        $"O número TGA {TgaNummer} não é único.",
        $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"O número TGA {TgaNummer} não é único."}}</p>
    </div>
  </body>
</html>
""",
      "TgaNummerNichtEindeutig"
      );
    }
    // Aquecimento
    public static DitaText ThermostationDruckverlustUeberschritten()
    {
      // The hole holds a plain string literal, so this paragraph is fixed and reads exactly like
      // the short text above it.
      return new DitaText(
        "Perda de pressão máxima na estação de transferência plana excedida",
        $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{"Perda de pressão máxima na estação de transferência plana excedida"}}</p>
    </div>
  </body>
</html>
""",
      "ThermostationDruckverlustUeberschritten"
      );
    }
    /// <summary>
    /// Both temperatures go into both texts unchanged, with whatever unit the caller has formatted
    /// into them. The short text and the paragraph name the station in different words. Only the
    /// paragraph adds the request to correct the temperature at the heat generator.
    /// </summary>
    public static DitaText ThermostationEintrittsTemperaturGroesserAustritt(string eintrittstemperatur, string pwhtemperatur)
    {
      return new DitaText(
        $"A temperatura de entrada de água fria da estação de transferência de apartamentos ({eintrittstemperatur}) é superior à temperatura PWH necessária ({pwhtemperatur}).",
        $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"A temperatura de entrada de água fria da estação de transferência plana ({eintrittstemperatur}) é superior à temperatura PWH necessária ({pwhtemperatur}). Corrija a temperatura no seu gerador de calor."}}</p>
    </div>
  </body>
</html>
""",
      "ThermostationEintrittsTemperaturGroesserAustritt"
      );
    }
    /// <summary>
    /// The output value appears only in the short text. The HTML hole holds a string with no
    /// placeholders, so the detail page shows the same advice sentence whatever value is passed.
    /// </summary>
    public static DitaText ThermostationLeistungUeberschritten(string leistung)
    {
      return new DitaText(
        $"A estação de transferência plana selecionada não pode cobrir a saída necessária de {leistung}.",
        $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"Por favor, divida a potência entre vários aparelhos ou reduza a potência de água quente."}}</p>
    </div>
  </body>
</html>
""",
      "ThermostationLeistungUeberschritten"
      );
    }
    /// <summary>
    /// The component name is used only in the short text. The HTML paragraph is fixed, names the
    /// station generically and states a fixed output figure, so it does not change with the
    /// argument.
    /// </summary>
    public static DitaText ThermostationOhneSpitzendurchfluss(string bauteil)
    {
      return new DitaText(
        $"Não foi introduzido nenhum caudal de pico em {bauteil}.",
        $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"Não foi introduzido qualquer caudal de pico na estação de transferência plana. Por conseguinte, é calculada uma potência de água potável de 35 kW, de acordo com a VDI 2072."}}</p>
    </div>
  </body>
</html>
""",
      "ThermostationOhneSpitzendurchfluss"
      );
    }
    /// <summary>
    /// Both flow values appear only in the short text, in parentheses, with the allowed maximum
    /// after "max.". The HTML is a plain raw string without a dollar prefix, so it cannot contain
    /// holes. Its paragraph holds a three-item checklist.
    /// </summary>
    public static DitaText ThermostationSpitzenvolumenstromGroesserMaxEntnahmevolumenstrom(string spitzenvolumenstrom, string entnahmevolumenstrom)
    {
      return new DitaText(
        $"O caudal volúmico de pico da PWH na estação de transferência plana é superior ao caudal volúmico máximo de retirada ({spitzenvolumenstrom}, max. {entnahmevolumenstrom}).",
        """

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">Por favor, verifique       <ul>
  <li>a estação de transferência doméstica selecionada e o caudal de extração permitido</li>
  <li>os caudais volúmicos de extração PWH</li>
  <li>a tubagem</li>
</ul></p>
    </div>
  </body>
</html>
""",
      "ThermostationSpitzenvolumenstromGroesserMaxEntnahmevolumenstrom"
      );
    }
    /// <summary>
    /// There are no parameters, so both strings are plain literals. The HTML repeats the short
    /// sentence and adds where in the heating options the fluid must be set to water.
    /// </summary>
    public static DitaText ThermostationUnzulaessigesFluid()
    {
      return new DitaText(
        "A estação de transferência plana só pode ser operada com água.",
        """

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">A estação de transferência plana só pode ser operada com água. Nas opções de aquecimento, definir "Água" como fluido.</p>
    </div>
  </body>
</html>
""",
      "ThermostationUnzulaessigesFluid"
      );
    }
    /// <summary>
    /// Both temperatures are inserted, without parentheses, into both texts. The paragraph adds a
    /// request to raise the heat generator temperature, so the two texts differ only by that
    /// sentence.
    /// </summary>
    public static DitaText ThermostationVorlaufKleinerPwhTemperatur(string vorlauftemperatur, string pwhtemperatur)
    {
      return new DitaText(
        $"A temperatura do fluxo do circuito de aquecimento {vorlauftemperatur} é inferior à temperatura PWH necessária {pwhtemperatur}.",
        $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"A temperatura do fluxo do circuito de aquecimento {vorlauftemperatur} é inferior à temperatura PWH necessária {pwhtemperatur}. Aumente a temperatura do seu gerador de calor."}}</p>
    </div>
  </body>
</html>
""",
      "ThermostationVorlaufKleinerPwhTemperatur"
      );
    }
    /// <summary>
    /// This is a plain raw string, so the double quotes around the component name in the note can
    /// be written directly. Only a run of three quotes would end the literal. The page holds a
    /// one-item note list and does not repeat the short sentence.
    /// </summary>
    public static DitaText ThermostationZirkulationNichtAngeschlossen()
    {
      return new DitaText(
        "Foi desenhada uma estação de transferência plana com circulação, mas não foi ligado qualquer tubo de circulação.",
        """

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">Nota    <ul>
  <li>Ao utilizar o componente "Estação de transferência de apartamentos com ligação de circulação", é automaticamente incluída uma bomba no extrato de massa.</li>
</ul></p>
    </div>
  </body>
</html>
""",
      "ThermostationZirkulationNichtAngeschlossen"
      );
    }
    /// <summary>
    /// No parameters are taken, and the HTML paragraph is a literal placed in a hole, so it matches
    /// the short text word for word.
    /// </summary>
    public static DitaText ThermostatventilBefindetSichNichtInVerbraucherTeilstrecke()
    {
      return new DitaText(
        "A válvula termostática não está localizada na mesma secção (tubo de ligação) que o radiador associado.",
        $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{"A válvula termostática não está localizada na mesma secção (tubo de ligação) que o radiador associado."}}</p>
    </div>
  </body>
</html>
""",
       "ThermostatventilBefindetSichNichtInVerbraucherTeilstrecke");
    }
    /// <summary>
    /// This is a success message, not a warning. The hyphen and percent sign are added here, so
    /// callers pass bare numbers; for example "25" and "75" give "...intervalo de autoridade de
    /// 25-75%." in both texts.
    /// </summary>
    public static DitaText ThermostatVentileInAutoritaetsBereich_Success(string autoritaetMin, string autoritaetMax)
    {
      return new DitaText(
        $"Todas as válvulas termostáticas estão no intervalo de autoridade de {autoritaetMin}-{autoritaetMax}%.",
        $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"Todas as válvulas termostáticas estão no intervalo de autoridade de {autoritaetMin}-{autoritaetMax}%."}}</p>
    </div>
  </body>
</html>
""",
       "ThermostatVentileInAutoritaetsBereich_Success");
    }
    /// <summary>
    /// Both texts are fixed. The short text names the incomplete mounting block, and the HTML
    /// paragraph asks the user to add its second half.
    /// </summary>
    public static DitaText ThermotrennerBlockNichtVollstaendig()
    {
      return new DitaText(
        "Bloco de montagem do separador térmico não completo",
        """

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">Por favor, complete a segunda metade do bloco de montagem do separador térmico.</p>
    </div>
  </body>
</html>
""",
       "ThermotrennerBlockNichtVollstaendig"
      );
    }
    /// <summary>
    /// The description appears only in the short text, in parentheses. The HTML paragraph is a
    /// fixed recommendation, and the trailing spaces inside its hole string are carried into the
    /// paragraph text.
    /// </summary>
    public static DitaText ThermotrennerEinbauEmpfehlung(string verbraucher_Description)
    {
      return new DitaText(
        $"O acessório de parede não está separado termicamente ({verbraucher_Description}).",
        $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"Para evitar a transferência de calor indesejada do PWH para o PWC, recomenda-se que seja planeado um bloco de montagem com rutura térmica.   "}}</p>
    </div>
  </body>
</html>
""",
       "ThermotrennerEinbauEmpfehlung"
      );
    }
    /// <summary>
    /// A percent sign is appended after the factor, so "80" gives "(80%)" in both texts. A value
    /// that already ends in a percent sign would show two of them.
    /// </summary>
    public static DitaText TrinkwasserFaktorGleichzeitigkeitKleiner100(string Faktor)
    {
      return new DitaText(
        $"O valor com o qual os fluxos de volume dos tipos de utilização individuais são calculados é inferior a 100% ({Faktor}%).",
        $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"O valor com o qual os fluxos de volume dos tipos de utilização individuais são calculados é inferior a 100% ({Faktor}%)."}}</p>
    </div>
  </body>
</html>
""",
       "TrinkwasserFaktorGleichzeitigkeitKleiner100"
      );
    }
    /// <summary>
    /// The component name is wrapped in single quotes and appears only in the short text. The HTML
    /// only asks the user to adjust the heating output.
    /// </summary>
    public static DitaText TweMitHeizungsAnbindungOhneLeistung(string bauteil)
    {
      return new DitaText(
        $"A capacidade de aquecimento está em falta no componente '{bauteil}'.",
        $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"Por favor, ajuste a potência de aquecimento."}}</p>
    </div>
  </body>
</html>
""",
       "TweMitHeizungsAnbindungOhneLeistung"
      );
    }
    /// <summary>
    /// Both temperatures appear only in the short text, each in parentheses. The HTML paragraph
    /// gives fixed advice to match the flow temperatures and to use a mixer.
    /// </summary>
    public static DitaText TweVorlaufTemperaturKleinerAlsPwhEntnahme(string VorlaufTemperatur, string PwhTemperatur)
    {
      return new DitaText(
        $"A temperatura de fluxo no aquecedor de AQS ({VorlaufTemperatur}) é inferior à temperatura de AQS necessária ({PwhTemperatur}).",
        $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"Igualar a temperatura de fluxo do tubo de alimentação e do aquecedor de AQS. Utilize um misturador para regular a temperatura do caudal."}}</p>
    </div>
  </body>
</html>
""",
       "TweVorlaufTemperaturKleinerAlsPwhEntnahme"
      );
    }
    /// <summary>
    /// The hole content is ordinary C# code, so the escaped quotes there produce real quote
    /// characters around the component type; for example "Válvula" gives tipo "Válvula". Only the
    /// short text ends with the bracketed source tag; the paragraph leaves it out.
    /// </summary>
    public static DitaText TW_AbsperrungVorMag(string bauteilName)
    {
      return new DitaText(
        $"A tubagem de alimentação de um vaso de expansão com membrana não deve conter quaisquer componentes do tipo \"{bauteilName}\". [TELVIRO]",
        $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"A tubagem de alimentação de um vaso de expansão com membrana não deve conter quaisquer componentes do tipo \"{bauteilName}\"."}}</p>
    </div>
  </body>
</html>
""",
       "TW_AbsperrungVorMag"
      );
    }
    /// <summary>
    /// There are no parameters, and the short text holds no placeholders, so both outputs are
    /// fixed. The short text states a requirement with a bracketed source tag, while the paragraph
    /// words the same point as a recommendation.
    /// </summary>
    public static DitaText TW_AbsperrungVorNachTrennstation()
    {
      return new DitaText(
        $"Para trabalhos de manutenção, devem ser previstas válvulas de fecho diretamente a montante e a jusante de uma estação de separação. [TELVIRO]",
        $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"A Telviro recomenda o planeamento de uma barreira à frente e atrás de uma estação de separação para os trabalhos de manutenção."}}</p>
    </div>
  </body>
</html>
""",
       "TW_AbsperrungVorNachTrennstation"
      );
    }
    /// <summary>
    /// Both texts are fixed. The paragraph equals the short text without its trailing bracketed
    /// source tag.
    /// </summary>
    public static DitaText TW_AlleRingeTurbulentDurchstroemt()
    {
      return new DitaText(
        $"Um fluxo turbulento através de todos os anéis é assegurado por dispositivos de lavagem automáticos ou consumidores relevantes para a lavagem. [TELVIRO]",
        $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"Um fluxo turbulento através de todos os anéis é assegurado por dispositivos de lavagem automáticos ou consumidores relevantes para a lavagem."}}</p>
    </div>
  </body>
</html>
""",
       "TW_AlleRingeTurbulentDurchstroemt"
      );
    }
    /// <summary>
    /// Only the outlet pressure gets a unit, " hPa", appended, and the range bounds are inserted
    /// bare. For example "4000", "1500" and "6000" give "...saída de 4000 hPa... [Intervalo de
    /// definição 1500 - 6000]." The HTML only asks the user to check the product settings.
    /// </summary>
    public static DitaText TW_DruckmindererHinterdruck(string ausgangsdruck, string einstellbereichMin, string einstellbereichMax)
    {
      return new DitaText(
        $"A pressão de saída de {ausgangsdruck} hPa não pode ser definida com o produto selecionado. [Intervalo de definição {einstellbereichMin} - {einstellbereichMax}].",
        $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"Verificar as definições do produto."}}</p>
    </div>
  </body>
</html>
""",
       "TW_DruckmindererHinterdruck"
      );
    }
    /// <summary>
    /// There are no parameters, and the short text and the HTML paragraph are the same fixed
    /// sentence.
    /// </summary>
    public static DitaText TW_EnthaerterOhneWasserhaerte()
    {
      return new DitaText(
        $"Para o dimensionamento correto do sistema de descalcificação da água, a dureza da água deve ser introduzida no componente inicial ou nas opções.",
        $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"Para o dimensionamento correto do sistema de descalcificação da água, a dureza da água deve ser introduzida no componente inicial ou nas opções."}}</p>
    </div>
  </body>
</html>
""",
       "TW_EnthaerterOhneWasserhaerte"
      );
    }
    /// <summary>
    /// The prefix "DN " is added here, so "50" shows as "DN 50". The value appears only in the
    /// short text, and the paragraph explains the floor-manifold rule in fixed words.
    /// </summary>
    public static DitaText TW_EtagenverteilerFalschEingebaut(string teilstreckenNennweite)
    {
      return new DitaText(
        $"Diâmetro nominal DN {teilstreckenNennweite} demasiado grande na entrada do coletor de andares",
        $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"Tenha em atenção que um coletor de andares se destina apenas a ser instalado num andar. Em particular, o diâmetro nominal da secção de entrada não deve ser maior do que o diâmetro nominal de entrada do coletor."}}</p>
    </div>
  </body>
</html>
""",
       "TW_EtagenverteilerFalschEingebaut"
      );
    }
    /// <summary>
    /// The unit " l/min" is appended to both values, so callers pass bare numbers; for example
    /// "120" and "80" give "O caudal de 120 l/min excede o limite de caudal de 80 l/min...". The
    /// HTML asks the user to use both inlets.
    /// </summary>
    public static DitaText TW_Fk5_2ZulaeufeAnschliessen(string förderstromInLtrProMin, string durchflussMengenBegrenzungInLtrProMin)
    {
      return new DitaText(
        $"O caudal de {förderstromInLtrProMin} l/min excede o limite de caudal de {durchflussMengenBegrenzungInLtrProMin} l/min de uma entrada.",
        $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"Por favor, utilize ambas as entradas."}}</p>
    </div>
  </body>
</html>
""",
       "TW_Fk5_2ZulaeufeAnschliessen"
      );
    }
    /// <summary>
    /// Both texts are fixed. The HTML paragraph is the same generic request to check the drawing
    /// that the no-connection message below uses.
    /// </summary>
    public static DitaText TW_InlinerTsInMehrAls1Kreis()
    {
      return new DitaText(
        "A primeira secção de inliner só pode ser incluída num único circuito de circulação.",
        $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"Por favor, verifique o desenho."}}</p>
    </div>
  </body>
</html>
""",
       "TW_InlinerTsInMehrAls1Kreis"
      );
    }
    /// <summary>
    /// The capacity is inserted with no unit added here, so any unit must already be part of the
    /// passed string. The HTML offers fixed advice on choosing a larger unit.
    /// </summary>
    public static DitaText TW_KaelteErzeugerZuKlein(string leistungInkW)
    {
      return new DitaText(
        $"O chiller selecionado não pode fornecer a capacidade necessária de {leistungInkW}.",
        $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"Por favor, selecione um chiller maior ou ligue um chiller fornecido pelo cliente."}}</p>
    </div>
  </body>
</html>
""",
       "TW_KaelteErzeugerZuKlein"
      );
    }
    /// <summary>
    /// The short text opens with a drawing-error prefix. The HTML carries the same generic
    /// check-the-drawing paragraph as the inliner message above.
    /// </summary>
    public static DitaText TW_KeineVerbindungZuPwcKuehler()
    {
      return new DitaText(
        "Erro de desenho: Não foi encontrada nenhuma ligação entre a secção e o refrigerador de água fria.",
        $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"Por favor, verifique o desenho."}}</p>
    </div>
  </body>
</html>
""",
       "TW_KeineVerbindungZuPwcKuehler"
      );
    }
    /// <summary>
    /// Both values are inserted as given, the second in parentheses after the first. The HTML
    /// paragraph gives fixed advice about the sodium input and the permitted limits.
    /// </summary>
    public static DitaText TW_MaximalZulässigeEnthärtung(string wasserhärteMax, string wasserhärteDifferenz)
    {
      return new DitaText(
        $"O amolecimento máximo permitido de {wasserhärteMax} foi excedido ({wasserhärteDifferenz}).",
        $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"Por favor, verifique a entrada do teor de sódio e os valores-limite permitidos da Portaria sobre Água Potável."}}</p>
    </div>
  </body>
</html>
""",
       "TW_MaximalZulässigeEnthärtung"
      );
    }
    /// <summary>
    /// This forms a pair with the next method, which reports the opposite finding for the same
    /// heater. The heater name appears in both texts, and only the short text carries the bracketed
    /// reference.
    /// </summary>
    public static DitaText TW_PwcProbenahmestelleEintrittTweNichtVorhanden(string trinkwassererwärmer)
    {
      return new DitaText(
        $"Ponto de amostragem PWC na entrada de {trinkwassererwärmer} não disponível. [DIN 1988-200 | Para. 3.9]",
        $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"Ponto de recolha de amostras PWC à entrada de {trinkwassererwärmer} não disponível."}}</p>
    </div>
  </body>
</html>
""",
       "TW_PwcProbenahmestelleEintrittTweNichtVorhanden"
      );
    }
    /// <summary>
    /// The counterpart of the method above, for a sampling point that exists. It uses the same
    /// layout and the same rule that the bracketed reference appears in the short text only.
    /// </summary>
    public static DitaText TW_PwcProbenahmestelleEintrittTweVorhanden(string trinkwassererwärmer)
    {
      return new DitaText(
        $"Ponto de amostragem PWC disponível na entrada de {trinkwassererwärmer}. [DIN 1988-200 | Para. 3.9]",
        $$"""

<html>
  <head>
    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
    <title></title>
    <link rel="stylesheet" type="text/css" href="commonltr.css">
    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class="body taskbody">
        <p class="p">{{$"Ponto de recolha de amostras PWC disponível na entrada de {trinkwassererwärmer}."}}</p>
    </div>
  </body>
</html>
""",
       "TW_PwcProbenahmestelleEintrittTweVorhanden"
      );
    }
  }
}
