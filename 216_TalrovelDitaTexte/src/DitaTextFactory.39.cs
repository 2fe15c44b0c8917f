/*
 * Builds localized help messages for plan and calculation problems: each public static method
 * returns a new DitaText made from a one-line Portuguese message, a complete HTML help page, and a
 * string literal equal to the method's own name. The methods share one HTML skeleton, filled by
 * string.Format. The skeleton's single {0} placeholder receives a help paragraph. That paragraph
 * is either a fixed literal or is itself produced by an inner string.Format over the method's
 * string parameters. The methods keep no state and do not depend on one another, so any of them
 * can be called at any time and in any order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
  /// <summary>
  /// Stellt Fabrikmethoden zur Formatierung von DitaText-Hilfetexte bereit.
  /// </summary>
  public static partial class DitaTextFactory
  {
    /// <summary>
    /// Der minimale Füllungsgrad wird unterschritten.
    /// </summary>
    public static DitaText MinimalerFüllungsgradUnterschritten(string füllingsgradmin, string effektiverFüllungsGrad)
    {
      // Both placeholders sit directly before a literal percent sign, so callers pass bare
      // numbers: füllingsgradmin "30" and effektiverFüllungsGrad "25" yield "de 30% não é atingido
      // (25%)". The help paragraph has no placeholders, so the two values appear only in the short
      // message. The skeleton's CSS braces are doubled so string.Format emits them literally; a
      // single brace there would make string.Format throw a FormatException.
      return new DitaText(
        string.Format(/*TALROVEL_START_TRANSLATE*/"O nível de enchimento mínimo de {0}% não é atingido ({1}%).", füllingsgradmin, effektiverFüllungsGrad),
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format(/*TALROVEL_START_TRANSLATE*/@"Se o nível de enchimento for demasiado baixo, o efeito de esponja é reduzido ou deixa de ser produzido. Verificar a inclinação e as dimensões da secção."/*TALROVEL_END_TRANSLATE*/, füllingsgradmin, effektiverFüllungsGrad)), "MinimalerFüllungsgradUnterschritten");
    }
    /// <summary>
    /// Der Druckverlust über den Mischer liegt außerhalb des Auslegungszielwerts.
    /// </summary>
    public static DitaText MischerDruckverlustNichtOptimal(string optimalerDruckVerlustMin, string optimalerDruckVerlustMax, string druckverlust)
    {
      // The three values fill a bracketed range followed by the measured value, in parameter
      // order. For example, min "5 kPa", max "15 kPa" and druckverlust "20 kPa" give "[5 kPa - 15
      // kPa] (20 kPa)". No unit is added by the template. The help paragraph inserts an HTML list
      // into the skeleton's paragraph and uses none of the three values.
      return new DitaText(
        string.Format(/*TALROVEL_START_TRANSLATE*/"A perda de pressão através do misturador está fora do valor-alvo de projeto de [{0} - {1}] ({2}).", optimalerDruckVerlustMin, optimalerDruckVerlustMax, druckverlust),
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format(/*TALROVEL_START_TRANSLATE*/@"Verificar    <ul>
  <li>os caudais volumétricos e a distribuição da rede</li>
  <li>a sequência de produtos definida ou o produto definido</li>
</ul>"/*TALROVEL_END_TRANSLATE*/, optimalerDruckVerlustMin, optimalerDruckVerlustMax, druckverlust)), "MischerDruckverlustNichtOptimal");
    }
    /// <summary>
    /// Die Schaltung des Mischers wurde nicht erkannt.
    /// </summary>
    public static DitaText MischerSchaltungNichtErkannt()
    {
      // With no parameters, the short message is a plain literal. The help text goes straight into
      // the skeleton as a format argument rather than through its own string.Format. Because text
      // substituted into {0} is not parsed as a format string, this list markup could contain
      // braces without escaping. It names four supported circuit types as list items.
      return new DitaText(
        /*TALROVEL_START_TRANSLATE*/"O circuito do misturador não foi reconhecido."/*TALROVEL_END_TRANSLATE*/,
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", /*TALROVEL_START_TRANSLATE*/@"Os circuitos suportados são:    <ul>
  <li>Circuito de deflexão</li>
  <li>Circuito de mistura</li>
  <li>Circuito de bypass</li>
  <li>Circuito de injeção</li>
</ul>"/*TALROVEL_END_TRANSLATE*/), "MischerSchaltungNichtErkannt");
    }
    /// <summary>
    /// Die Verkettung der Schaltungen ist unzulässig.
    /// </summary>
    public static DitaText MischerSchaltungsVerkettungUnzulaessig()
    {
      // Follows the same parameterless shape as the neighbouring methods: a literal short message
      // and a literal list passed as the single argument of the skeleton's string.Format. The list
      // offers three alternative remedies. Any edit to the markup only needs to keep the verbatim
      // string's doubled quotes, since it is never used as a format string.
      return new DitaText(
        /*TALROVEL_START_TRANSLATE*/"Reconhecimento da interligação inadmissível de circuitos."/*TALROVEL_END_TRANSLATE*/,
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", /*TALROVEL_START_TRANSLATE*/@"Ao interligar circuitos, as quantidades entre os circuitos devem ser variáveis ou constantes.  <ul>
  <li>Modificar o circuito em conformidade.</li>
  <li>Verificar o número de bombas; se necessário, uma bomba é incluída no componente de arranque selecionado.</li>
  <li>Separar os circuitos com um separador hidráulico.</li>
</ul>"/*TALROVEL_END_TRANSLATE*/), "MischerSchaltungsVerkettungUnzulaessig");
    }
    /// <summary>
    /// Die Vorlauftemperatur des Mischers ist zu groß.
    /// </summary>
    public static DitaText MischerVorlaufTemperaturZuGross(string mischerTemperatur, string vorlaufTemperatur)
    {
      // The same sentence is formatted twice, once for the short message and once inside the help
      // paragraph. The two temperatures therefore appear in both texts in the same order:
      // mischerTemperatur first as the specified flow temperature, then vorlaufTemperatur as the
      // mixer inlet temperature. A null argument is rendered by string.Format as an empty string,
      // leaving an empty slot rather than failing.
      return new DitaText(
        string.Format(/*TALROVEL_START_TRANSLATE*/"A temperatura de fluxo especificada {0} do misturador é superior à temperatura {1} na entrada do misturador.", mischerTemperatur, vorlaufTemperatur),
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format(/*TALROVEL_START_TRANSLATE*/@"A temperatura de fluxo especificada {0} do misturador é superior à temperatura {1} na entrada do misturador."/*TALROVEL_END_TRANSLATE*/, mischerTemperatur, vorlaufTemperatur)), "MischerVorlaufTemperaturZuGross");
    }
    /// <summary>
    /// Achtung: Mit dem gewählten Dämmungsprodukt kann keine ausreichende Dämmung erfolgen.
    /// </summary>
    public static DitaText MitDemGewaehltenDaemmungsproduktKannKeineAusreichendeDaemmungErfolgen(string Rohr)
    {
      // The pipe name is quoted inside the short message. The help paragraph is a verbatim string
      // holding a list, followed by a trailing sentence placed after the closing list tag. It
      // contains no placeholder, so Rohr reaches only the short message. Whitespace inside the
      // verbatim literal is kept as written and collapses when the HTML is rendered.
      return new DitaText(
        string.Format(/*TALROVEL_START_TRANSLATE*/"O produto de isolamento selecionado do catálogo não pode fornecer isolamento suficiente para o tubo '{0}'.", Rohr),
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format(/*TALROVEL_START_TRANSLATE*/@"Por favor, verifique   <ul>
  <li>a percentagem de espessura do isolamento</li>
  <li>do produto de isolamento selecionado</li>
</ul>      Ou mude para o isolamento de acordo com os regulamentos ou manualmente."/*TALROVEL_END_TRANSLATE*/, Rohr)), "MitDemGewaehltenDaemmungsproduktKannKeineAusreichendeDaemmungErfolgen");
    }
    /// <summary>
    /// Mit einem EtaTherm-Ventil werden in dieser Einbaulage bessere Einregulierungsergebnisse erzielt.
    /// </summary>
    public static DitaText MitEtaThermVerbesserteEinregulierungsErgebnisse()
    {
      // The short message ends with a bracketed suffix that the help paragraph lacks. Apart from
      // that, the two texts match. Both are literals, and the help sentence is passed as the
      // skeleton's argument without an inner string.Format call.
      return new DitaText(
        /*TALROVEL_START_TRANSLATE*/"Com uma válvula EtaTherm, obtêm-se melhores resultados de equilibragem nesta posição de instalação. [TELVIRO]"/*TALROVEL_END_TRANSLATE*/,
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", /*TALROVEL_START_TRANSLATE*/"Com uma válvula EtaTherm, obtêm-se melhores resultados de equilibragem nesta posição de instalação."/*TALROVEL_END_TRANSLATE*/), "MitEtaThermVerbesserteEinregulierungsErgebnisse");
    }
    /// <summary>
    /// Mit einem MultiTherm-Ventil werden in dieser Einbaulage bessere Einregulierungsergebnisse erzielt.
    /// </summary>
    public static DitaText MitMultiThermVerbesserteEinregulierungsErgebnisse()
    {
      // Mirrors the method above with a different valve name. The short message again carries the
      // bracketed suffix, and the help paragraph does not. Keeping the two methods in step means
      // editing both literals whenever the wording changes.
      return new DitaText(
        /*TALROVEL_START_TRANSLATE*/"Com uma válvula Multitherm, obtêm-se melhores resultados de equilibragem nesta posição de instalação. [TELVIRO]"/*TALROVEL_END_TRANSLATE*/,
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", /*TALROVEL_START_TRANSLATE*/"Com uma válvula Multitherm, obtêm-se melhores resultados de equilibragem nesta posição de instalação."/*TALROVEL_END_TRANSLATE*/), "MitMultiThermVerbesserteEinregulierungsErgebnisse");
    }
    /// <summary>
    /// Potenzielle Probleme beim Erfassen der Zeichnung wurden erkannt.
    /// </summary>
    public static DitaText MoeglicheProblemBeiErfassungDerZeichnung(string Anzahl)
    {
      // Anzahl is a string, so the caller decides how the count is written. The template inserts
      // the value between "foram" and "reconhecidos" exactly as given. The identical sentence,
      // with the same value, is repeated as the help paragraph through the inner string.Format.
      return new DitaText(
        string.Format(/*TALROVEL_START_TRANSLATE*/"Os potenciais problemas foram {0} reconhecidos aquando da criação do desenho.", Anzahl),
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format(/*TALROVEL_START_TRANSLATE*/@"Os potenciais problemas foram {0} reconhecidos aquando da criação do desenho."/*TALROVEL_END_TRANSLATE*/, Anzahl)), "MoeglicheProblemBeiErfassungDerZeichnung");
    }
    /// <summary>
    /// Vergrößerung der Nennweite: DN größer als DN im Abgehend.
    /// </summary>
    public static DitaText NennweitenVergroesserungAbgehend(string nennweiteZuGroß, string nennweiteAbgehend)
    {
      // The first placeholder receives the enlarged nominal size and the second the size of the
      // outgoing section. Each is preceded by a literal "DN ", so "50" and "40" read as "DN 50 é
      // maior do que DN 40". The help paragraph is a fixed remark and uses neither value.
      return new DitaText(
        string.Format(/*TALROVEL_START_TRANSLATE*/"Aumento do diâmetro nominal: DN {0} é maior do que DN {1} de uma secção de saída.", nennweiteZuGroß, nennweiteAbgehend),
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format(/*TALROVEL_START_TRANSLATE*/@"Este erro deve ser considerado como um aviso se estiver disponível um cálculo as-built."/*TALROVEL_END_TRANSLATE*/, nennweiteZuGroß, nennweiteAbgehend)), "NennweitenVergroesserungAbgehend");
    }
    /// <summary>
    /// Vergrößerung der Nennweite: DN größer als DN im Eingehend.
    /// </summary>
    public static DitaText NennweitenVergroesserungEingehend(string nennweiteZuGroß, string nennweiteEingehend)
    {
      // Shares its structure with the outgoing variant above; only the section direction and the
      // help sentence's wording differ. Because the arguments go into the same two slots, a caller
      // that swaps them would state the comparison backwards. The help paragraph ignores both
      // values.
      return new DitaText(
        string.Format(/*TALROVEL_START_TRANSLATE*/"Aumento do diâmetro nominal: DN {0} é maior do que o DN {1} de uma secção de entrada.", nennweiteZuGroß, nennweiteEingehend),
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format(/*TALROVEL_START_TRANSLATE*/@"Este erro deve ser considerado como um aviso se estiver disponível um cálculo de stock."/*TALROVEL_END_TRANSLATE*/, nennweiteZuGroß, nennweiteEingehend)), "NennweitenVergroesserungEingehend");
    }
    /// <summary>
    /// Verkleinerung der Nennweite: DN kleiner als DN im Abgehend.
    /// </summary>
    public static DitaText NennweitenVerkleinerungAbgehend(string nennweiteZuKlein, string nennweiteAbgehend)
    {
      // The first value is the reduced nominal size and the second the outgoing section's size.
      // For example, "25" and "32" give "DN 25 é inferior ao DN 32". The help paragraph advises
      // choosing pipe series in the options and contains no placeholders.
      return new DitaText(
        string.Format(/*TALROVEL_START_TRANSLATE*/"Redução do diâmetro nominal: DN {0} é inferior ao DN {1} de uma secção de saída.", nennweiteZuKlein, nennweiteAbgehend),
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format(/*TALROVEL_START_TRANSLATE*/@"Nas opções, selecionar séries de tubos que contenham os diâmetros nominais necessários ou maiores e verificar na rede os diâmetros nominais especificados."/*TALROVEL_END_TRANSLATE*/, nennweiteZuKlein, nennweiteAbgehend)), "NennweitenVerkleinerungAbgehend");
    }
    /// <summary>
    /// Verkleinerung der Nennweite: DN kleiner als DN im Eingehend.
    /// </summary>
    public static DitaText NennweitenVerkleinerungEingehend(string nennweiteZuKlein, string nennweiteEingehend)
    {
      // This is the incoming counterpart of the reduction message, with the same two slots in the
      // same order. Its help sentence carries the same advice as the outgoing variant, in slightly
      // different wording, so text searches over these messages should not assume the two are
      // identical.
      return new DitaText(
        string.Format(/*TALROVEL_START_TRANSLATE*/"Redução do diâmetro nominal: DN {0} é inferior ao DN {1} de uma secção de entrada.", nennweiteZuKlein, nennweiteEingehend),
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format(/*TALROVEL_START_TRANSLATE*/@"Nas opções, selecione as séries de tubos que contêm os diâmetros nominais necessários ou superiores e verifique a rede para obter os diâmetros nominais especificados."/*TALROVEL_END_TRANSLATE*/, nennweiteZuKlein, nennweiteEingehend)), "NennweitenVerkleinerungEingehend");
    }
    /// <summary>
    /// Teilstrecke unverbunden
    /// </summary>
    public static DitaText NichtAngeschlosseneLtTeilstrecke()
    {
      // Both texts are literals without placeholders, so this method returns equal content on
      // every call. The short message states the problem, and the help paragraph asks the user to
      // check the section's connection.
      return new DitaText(
        /*TALROVEL_START_TRANSLATE*/"A secção de ventilação não tem tubos de saída."/*TALROVEL_END_TRANSLATE*/,
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", /*TALROVEL_START_TRANSLATE*/"Por favor, verifique a ligação da secção de ventilação."/*TALROVEL_END_TRANSLATE*/), "NichtAngeschlosseneLtTeilstrecke");
    }
    /// <summary>
    /// Nicht genügend Druck in der Teilstrecke
    /// </summary>
    public static DitaText NichtGenuegendDruckInTeilstrecke(string fehlender_Druck)
    {
      // The missing pressure is inserted as given, before the phrase about the pressure loss of
      // the following sections. The message therefore states a lower bound, not a total. For
      // example, "200 Pa" reads "falta pelo menos 200 Pa mais a perda de pressão". The same
      // sentence fills the help paragraph.
      return new DitaText(
        string.Format(/*TALROVEL_START_TRANSLATE*/"Pressão insuficiente na secção parcial: falta pelo menos {0} mais a perda de pressão das secções parciais subsequentes.", fehlender_Druck),
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format(/*TALROVEL_START_TRANSLATE*/@"Pressão insuficiente na secção parcial: falta pelo menos {0} mais a perda de pressão das secções parciais subsequentes."/*TALROVEL_END_TRANSLATE*/, fehlender_Druck)), "NichtGenuegendDruckInTeilstrecke");
    }
    /// <summary>
    /// Anschluss nicht verbunden
    /// Parameter: L oder R, Name des Anschlusses
    /// </summary>
    public static DitaText NichtVerbundenerAnschluss(string medium, string anschluss)
    {
      // medium follows "Ligação" directly, and anschluss is wrapped in single quotes. For example,
      // medium "R" and anschluss "Pump 1" give "Ligação R não ligada de 'Pump 1'". The short
      // message and the help paragraph are produced from the same format text.
      return new DitaText(
        string.Format(/*TALROVEL_START_TRANSLATE*/"Ligação {0} não ligada de '{1}'", medium, anschluss),
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format(/*TALROVEL_START_TRANSLATE*/@"Ligação {0} não ligada de '{1}'"/*TALROVEL_END_TRANSLATE*/, medium, anschluss)), "NichtVerbundenerAnschluss");
    }
    /// <summary>
    /// Nutzungseinheitensymbol wird nicht mehr unterstützt.
    /// </summary>
    public static DitaText NutzungseinheitenSymbolNichtMehrUnterstuezt()
    {
      // The short message and the help paragraph are the same two-sentence literal. The second
      // sentence points the user to the consumer properties. With no parameters, the result
      // depends only on these literals.
      return new DitaText(
        /*TALROVEL_START_TRANSLATE*/"O símbolo da unidade de utilização já não é suportado. A unidade de utilização pode agora ser selecionada diretamente nas propriedades do consumidor."/*TALROVEL_END_TRANSLATE*/,
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", /*TALROVEL_START_TRANSLATE*/"O símbolo da unidade de utilização já não é suportado. A unidade de utilização pode agora ser selecionada diretamente nas propriedades do consumidor."/*TALROVEL_END_TRANSLATE*/), "NutzungseinheitenSymbolNichtMehrUnterstuezt");
    }
    /// <summary>
    /// Rohr mit 1 offenen Rohrende
    /// </summary>
    public static DitaText OpenPipe1()
    {
      // The digit 1 is part of the literal text, not a format placeholder. That is why the short
      // message needs no string.Format call, and the help text passed into the skeleton is
      // inserted unchanged.
      return new DitaText(
        /*TALROVEL_START_TRANSLATE*/"Tubo com 1 extremidade aberta"/*TALROVEL_END_TRANSLATE*/,
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", /*TALROVEL_START_TRANSLATE*/"Tubo com 1 extremidade aberta"/*TALROVEL_END_TRANSLATE*/), "OpenPipe1");
    }
    /// <summary>
    /// Rohr mit 2 offenen Rohrenden
    /// </summary>
    public static DitaText OpenPipe2()
    {
      // As in the one-end variant, the count 2 is fixed inside the literals. Counts supplied at
      // run time go through OpenPipes instead, which takes the number as a string parameter.
      return new DitaText(
        /*TALROVEL_START_TRANSLATE*/"Tubo com 2 extremidades de tubo abertas"/*TALROVEL_END_TRANSLATE*/,
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", /*TALROVEL_START_TRANSLATE*/"Tubo com 2 extremidades de tubo abertas"/*TALROVEL_END_TRANSLATE*/), "OpenPipe2");
    }
    /// <summary>
    /// Es gibt insgesamt x offene Rohrenden
    /// </summary>
    public static DitaText OpenPipes(string anzahl)
    {
      // The count is inserted between "total de" and "extremidades" in both texts. Because the
      // noun is always plural, a value of "1" still produces plural wording; the fixed-text
      // OpenPipe1 method carries its own singular wording.
      return new DitaText(
        string.Format(/*TALROVEL_START_TRANSLATE*/"Há um total de {0} extremidades de tubagens abertas", anzahl),
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format(/*TALROVEL_START_TRANSLATE*/@"Há um total de {0} extremidades de tubagens abertas"/*TALROVEL_END_TRANSLATE*/, anzahl)), "OpenPipes");
    }
    /// <summary>
    /// Die Optionen x und y werden deaktiviert, weil...
    /// </summary>
    public static DitaText OptionenDeaktiviertWeilVerfuegbarerDruckZuKlein(string vorgabe, string verfuegbarer_Druck_pro_Meter, string minimaler_Druck_pro_Meter)
    {
      // The three values fill, in order, the sizing target inside the first quoted option name,
      // the available pressure per metre on the least favourable flow path, and the minimum it
      // falls below. The short message escapes quotes with backslashes. The verbatim help string
      // doubles them instead, so both texts render the same quotation marks.
      return new DitaText(
        string.Format(/*TALROVEL_START_TRANSLATE*/"Desativar as opções \"Linhas de alimentação individuais e de chão para {0} dimensionadas\" e \"As linhas de distribuição principais tendem a ser mais pequenas\", uma vez que a pressão disponível no percurso de fluxo mais desfavorável com {1} é inferior a {2}.", vorgabe, verfuegbarer_Druck_pro_Meter, minimaler_Druck_pro_Meter),
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format(/*TALROVEL_START_TRANSLATE*/@"Desativar as opções ""Linhas de alimentação individuais e de chão para {0} dimensionadas"" e ""As linhas de distribuição principais tendem a ser mais pequenas"", uma vez que a pressão disponível no percurso de fluxo mais desfavorável com {1} é inferior a {2}."/*TALROVEL_END_TRANSLATE*/, vorgabe, verfuegbarer_Druck_pro_Meter, minimaler_Druck_pro_Meter)), "OptionenDeaktiviertWeilVerfuegbarerDruckZuKlein");
    }
    /// <summary>
    /// Die unter den Optionen definierte Produktfolge für 'abgehende Teilstrecken' ist in der aktuellen Materialkonfig...
    /// </summary>
    public static DitaText OptionenProduktNichtVerfuegbar(string symbolIdOderTeilstreckenTyp, string produktfolge)
    {
      // The first value is quoted as the section type or symbol, and the second appears as the ID
      // in the parenthesis: "para 'X' ... (ID='Y')". The help paragraph only asks the user to
      // adjust the design options or the material configuration, and it receives neither value.
      return new DitaText(
        string.Format(/*TALROVEL_START_TRANSLATE*/"A sequência de produtos definida nas opções para '{0}' não está disponível na configuração atual do material (ID='{1}').", symbolIdOderTeilstreckenTyp, produktfolge),
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format(/*TALROVEL_START_TRANSLATE*/@"Por favor, ajuste as opções de design ou altere a configuração do material."/*TALROVEL_END_TRANSLATE*/, symbolIdOderTeilstreckenTyp, produktfolge)), "OptionenProduktNichtVerfuegbar");
    }
    /// <summary>
    /// Ein Rohrsegment mit Länge 0 wurde gefunden.
    /// </summary>
    public static DitaText PipeSegmentLaenge0()
    {
      // The "0" in the sentence is literal text. Because the help sentence is passed as an
      // argument and not as a format string, its wording can be changed freely without affecting
      // the skeleton's placeholder.
      return new DitaText(
        /*TALROVEL_START_TRANSLATE*/"Foi encontrado um segmento de tubagem com comprimento 0."/*TALROVEL_END_TRANSLATE*/,
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", /*TALROVEL_START_TRANSLATE*/"Foi encontrado um segmento de tubagem com comprimento 0."/*TALROVEL_END_TRANSLATE*/), "PipeSegmentLaenge0");
    }
    /// <summary>
    /// Position des Anschlusses nicht gesetzt
    /// </summary>
    public static DitaText PositionVonAnschlussNichtGesetzt(string Anschluss)
    {
      // The connection name appears in single quotes after a fixed "Erro na introdução de dados"
      // prefix. The same sentence, produced by the inner string.Format call, fills the help
      // paragraph, so both texts name the same connection.
      return new DitaText(
        string.Format(/*TALROVEL_START_TRANSLATE*/"Erro na introdução de dados: A posição da ligação '{0}' não está definida.", Anschluss),
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format(/*TALROVEL_START_TRANSLATE*/@"Erro na introdução de dados: A posição da ligação '{0}' não está definida."/*TALROVEL_END_TRANSLATE*/, Anschluss)), "PositionVonAnschlussNichtGesetzt");
    }
    /// <summary>
    /// Beim Kopieren von Teilstrecken gab es Probleme.
    /// </summary>
    public static DitaText ProblemeBeimKopierenVonTeilstrecken()
    {
      // The method is fully parameterless, so the message does not say which sections failed to
      // copy. Any such detail would have to be reported by the caller separately from this
      // DitaText.
      return new DitaText(
        /*TALROVEL_START_TRANSLATE*/"Havia problemas quando se copiavam secções parciais."/*TALROVEL_END_TRANSLATE*/,
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", /*TALROVEL_START_TRANSLATE*/"Havia problemas quando se copiavam secções parciais."/*TALROVEL_END_TRANSLATE*/), "ProblemeBeimKopierenVonTeilstrecken");
    }
    /// <summary>
    /// Für das Bauteil kann die Produktfolge nicht ermittelt werden.
    /// </summary>
    public static DitaText ProduktFolgeFuerBauteilKannNichtErmitteltWerden(string Bauteilname)
    {
      // The component name is wrapped in double quotes: \" in the regular short-message literal
      // and "" in the verbatim help literal. Both render as the same character. The same sentence
      // fills both texts.
      return new DitaText(
        string.Format(/*TALROVEL_START_TRANSLATE*/"A sequência de produtos para o componente \"{0}\" não pode ser determinada.", Bauteilname),
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format(/*TALROVEL_START_TRANSLATE*/@"A sequência de produtos para o componente ""{0}"" não pode ser determinada."/*TALROVEL_END_TRANSLATE*/, Bauteilname)), "ProduktFolgeFuerBauteilKannNichtErmitteltWerden");
    }
    /// <summary>
    /// Die Produktfolge vom Bauteil enthält keine Produkte.
    /// </summary>
    public static DitaText ProduktFolgeVonBauteilEnthältKeineProdukte(string Bauteilname)
    {
      // It keeps the same two-slot pattern as the previous method, with the component name in
      // double quotes in both texts. Only the predicate differs: the product sequence is empty
      // rather than undeterminable.
      return new DitaText(
        string.Format(/*TALROVEL_START_TRANSLATE*/"A sequência de produtos do componente \"{0}\" não contém quaisquer produtos.", Bauteilname),
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format(/*TALROVEL_START_TRANSLATE*/@"A sequência de produtos do componente ""{0}"" não contém quaisquer produtos."/*TALROVEL_END_TRANSLATE*/, Bauteilname)), "ProduktFolgeVonBauteilEnthältKeineProdukte");
    }
    /// <summary>
    /// Die Produktfolge vom Bauteil enthält mehr als 1 Produkt.
    /// </summary>
    public static DitaText ProduktFolgeVonBauteilEnthältMehrAls1Produkt(string Bauteilname)
    {
      // This is the third product-sequence variant, and the count "1" is literal text. It pairs
      // with the empty-sequence method above: one reports zero products, this one reports more
      // than one. Both name the component in the same quoted form.
      return new DitaText(
        string.Format(/*TALROVEL_START_TRANSLATE*/"A sequência de produtos do componente \"{0}\" contém mais de 1 produto.", Bauteilname),
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format(/*TALROVEL_START_TRANSLATE*/@"A sequência de produtos do componente ""{0}"" contém mais de 1 produto."/*TALROVEL_END_TRANSLATE*/, Bauteilname)), "ProduktFolgeVonBauteilEnthältMehrAls1Produkt");
    }
    /// <summary>
    /// Das Produkt für das Bauteil kann nicht ermittelt werden.
    /// </summary>
    public static DitaText ProduktFuerBauteilKannNichtErmitteltWerden(string Bauteilname, string Rohr1, string Rohr2, string Rohr3, string Grund)
    {
      // Five placeholders must be matched by five arguments, and all five are always passed here.
      // The component and three pipe names are quoted, and Grund follows the colon unquoted, so it
      // can be a full sentence. The help paragraph is a fixed check list and uses none of the five
      // values.
      return new DitaText(
        string.Format(/*TALROVEL_START_TRANSLATE*/"Não é possível determinar o produto do componente \"{0}\" com os tubos ligados \"{1}\", \"{2}\", \"{3}\": {4}", Bauteilname, Rohr1, Rohr2, Rohr3, Grund),
        string.Format(/*TALROVEL_START_TRANSLATE*/
@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format(/*TALROVEL_START_TRANSLATE*/@"Por favor, verifique:     <ul>
  <li>o encaminhamento dos cabos</li>
  <li>as dimensões das secções ligadas</li>
  <li>a sequência de tubagens das secções ligadas</li>
</ul>"/*TALROVEL_END_TRANSLATE*/, Bauteilname, Rohr1, Rohr2, Rohr3, Grund)), "ProduktFuerBauteilKannNichtErmitteltWerden");
    }
  }
}
