/*
 * Builds Italian user messages for design checks on piping, heating and drinking-water systems,
 * each returned as a new DitaText. Every method passes three values to the constructor: a one-line
 * message with the caller's strings interpolated, a complete HTML page, and a key string spelled
 * exactly like the method's own name. All pages share the same head, stylesheet link and inline
 * body style, and differ only in the text of the single paragraph. The methods keep no state and
 * call one another nowhere, so they can be called in any order and as often as needed.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
  public static partial class DitaTextFactory
  {
    /// <summary>
    /// produktfolge is inserted only into the one-line text, in parentheses at its end. The HTML
    /// paragraph is a fixed instruction to cancel the specification or change the material
    /// configuration. A null argument interpolates as an empty string, so the message would end in
    /// "materiale ()."
    /// </summary>
    public static DitaText TeilstreckeProduktNichtVerfuegbar(string produktfolge)
    {
      // In the $@ literal, "" becomes one quote character and {{ }} become literal CSS braces. A
      // single brace would open an interpolation hole and the CSS would no longer compile. The
      // paragraph text comes from a nested $"..." inside a hole; that hole is ordinary C# code, so
      // escapes such as \" and \r\n work there as in a regular string. The page starts with a line
      // break because the text begins right after $@".
      return new DitaText(
        $"La sequenza di prodotti definita nella sezione non è disponibile nella configurazione attuale del materiale ({produktfolge}).",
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
        <p class=""p"">{$"Annullare la specifica o modificare la configurazione del materiale."}</p>
    </div>
  </body>
</html>",
        "TeilstreckeProduktNichtVerfuegbar");
    }

    /// <summary>
    /// Teilstrecke appears in single quotes in both texts with the same wording. For example, "T12"
    /// gives "La sezione 'T12' del percorso di flusso non può essere dimensionata." in the short
    /// text and in the paragraph.
    /// </summary>
    public static DitaText TeilstreckeVonFliesswegLaesstSichNichtDimensionieren(string Teilstrecke)
    {
      // The short text and the paragraph are two separate literals with equal wording, so a
      // wording change has to be made in both to keep them the same.
      return new DitaText(
        $"La sezione '{Teilstrecke}' del percorso di flusso non può essere dimensionata.",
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
        <p class=""p"">{$"La sezione '{Teilstrecke}' del percorso di flusso non può essere dimensionata."}</p>
    </div>
  </body>
</html>",
        "TeilstreckeVonFliesswegLaesstSichNichtDimensionieren");
    }

    /// <summary>
    /// name and vorname appear, labelled Name= and Vorname= in single quotes, only in the one-line
    /// text. For example, "A" and "B" give "Name='A', Vorname='B'." The paragraph is constant text.
    /// </summary>
    public static DitaText Test_Message(string name, string vorname)
    {
      // The paragraph literal keeps its leading and trailing spaces in the produced HTML string.
      // An HTML renderer collapses that whitespace when it displays the page.
      return new DitaText(
        $"Questo è un messaggio di prova: Name='{name}', Vorname='{vorname}'.",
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
        <p class=""p"">{$"       Nota: l'ordine degli argomenti è volutamente diverso dalla versione inglese.     "}</p>
    </div>
  </body>
</html>",
        "Test_Message");
    }

    /// <summary>
    /// TgaNummer is inserted without quotes in both texts. For example, "12" gives "Il numero TGA
    /// 12 non è univoco."
    /// </summary>
    public static DitaText TgaNummerNichtEindeutig(string TgaNummer)
    {
      return new DitaText(
        $"Il numero TGA {TgaNummer} non è univoco.",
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
        <p class=""p"">{$"Il numero TGA {TgaNummer} non è univoco."}</p>
    </div>
  </body>
</html>",
        "TgaNummerNichtEindeutig");
    }

    /// <summary>
    /// Takes no arguments, so both texts are constant and identical, and neither ends with a
    /// period. Each call still creates a new DitaText.
    /// </summary>
    public static DitaText ThermostationDruckverlustUeberschritten()
    {
      return new DitaText(
        $"Perdita di pressione massima nella stazione di trasferimento piano superata",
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
        <p class=""p"">{$"Perdita di pressione massima nella stazione di trasferimento piano superata"}</p>
    </div>
  </body>
</html>",
        "ThermostationDruckverlustUeberschritten");
    }

    /// <summary>
    /// eintrittstemperatur and then pwhtemperatur are inserted in that order, each in parentheses,
    /// and no unit is appended, so any unit must be part of the strings. The paragraph repeats both
    /// values in slightly different wording and adds an instruction about the heat generator
    /// temperature.
    /// </summary>
    public static DitaText ThermostationEintrittsTemperaturGroesserAustritt(string eintrittstemperatur, string pwhtemperatur)
    {
      return new DitaText(
        $"La temperatura di ingresso dell'acqua fredda della stazione di trasferimento dell'appartamento ({eintrittstemperatur}) è superiore alla temperatura richiesta per il PWH ({pwhtemperatur}).",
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
        <p class=""p"">{$"La temperatura di ingresso dell'acqua fredda della stazione di trasferimento piatta ({eintrittstemperatur}) è superiore alla temperatura PWH richiesta ({pwhtemperatur}). Correggere la temperatura del generatore di calore."}</p>
    </div>
  </body>
</html>",
        "ThermostationEintrittsTemperaturGroesserAustritt");
    }

    /// <summary>
    /// leistung is inserted only at the end of the one-line text, right after "di", and no unit is
    /// appended. The paragraph is a fixed suggestion to split the power across several devices or
    /// to lower the hot-water power.
    /// </summary>
    public static DitaText ThermostationLeistungUeberschritten(string leistung)
    {
      return new DitaText(
        $"La stazione di trasferimento piatto selezionata non può coprire l'output richiesto di {leistung}.",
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
        <p class=""p"">{$"Si prega di suddividere la potenza tra più dispositivi o di ridurre la potenza dell'acqua calda."}</p>
    </div>
  </body>
</html>",
        "ThermostationLeistungUeberschritten");
    }

    /// <summary>
    /// bauteil appears only in the one-line text. The paragraph is constant, does not mention
    /// bauteil, and states a fixed default power that was used in the calculation.
    /// </summary>
    public static DitaText ThermostationOhneSpitzendurchfluss(string bauteil)
    {
      return new DitaText(
        $"Non è stata inserita alcuna portata di picco in {bauteil}.",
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
        <p class=""p"">{$"Non è stata immessa alcuna portata di picco nella stazione di trasferimento piatto. Pertanto, è stata calcolata una potenza di acqua potabile di 35 kW in conformità alla VDI 2072."}</p>
    </div>
  </body>
</html>",
        "ThermostationOhneSpitzendurchfluss");
    }

    /// <summary>
    /// Both values go into one pair of parentheses as "(peak, max. limit)". For example, "1.2 l/s"
    /// and "1.0 l/s" give "(1.2 l/s, max. 1.0 l/s)".
    /// </summary>
    public static DitaText ThermostationSpitzenvolumenstromGroesserMaxEntnahmevolumenstrom(string spitzenvolumenstrom, string entnahmevolumenstrom)
    {
      // The paragraph's nested string is a regular one, so \r\n puts CR LF characters between the
      // ul and li tags. That list markup is copied as-is into the p element of the page.
      return new DitaText(
        $"Il flusso volumetrico di picco PWH alla stazione di trasferimento piano è maggiore del flusso volumetrico di prelievo massimo ({spitzenvolumenstrom}, max. {entnahmevolumenstrom}).",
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
        <p class=""p"">{$"Controllare       <ul>\r\n  <li>la stazione di trasferimento domestica selezionata e la portata di prelievo consentita</li>\r\n  <li>i flussi di volume di prelievo PWH</li>\r\n  <li>le tubazioni</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>",
        "ThermostationSpitzenvolumenstromGroesserMaxEntnahmevolumenstrom");
    }

    /// <summary>
    /// Takes no arguments; the one-line text and the paragraph are two different constant
    /// sentences.
    /// </summary>
    public static DitaText ThermostationUnzulaessigesFluid()
    {
      // The paragraph puts Acqua in double quotes with \". This works because the nested string is
      // a regular literal; written directly in the outer verbatim literal, the quote would have to
      // be doubled instead.
      return new DitaText(
        $"La stazione di trasferimento piatta può essere utilizzata solo con l'acqua.",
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
        <p class=""p"">{$"La stazione di trasferimento piano può funzionare solo con l'acqua. Impostare \"Acqua\" come fluido nelle opzioni di riscaldamento."}</p>
    </div>
  </body>
</html>",
        "ThermostationUnzulaessigesFluid");
    }

    /// <summary>
    /// vorlauftemperatur and pwhtemperatur are inserted in both texts without parentheses or units.
    /// Only the paragraph adds the instruction to raise the heat generator temperature.
    /// </summary>
    public static DitaText ThermostationVorlaufKleinerPwhTemperatur(string vorlauftemperatur, string pwhtemperatur)
    {
      return new DitaText(
        $"La temperatura di mandata del circuito di riscaldamento {vorlauftemperatur} è inferiore alla temperatura effettiva richiesta per il PWH {pwhtemperatur}.",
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
        <p class=""p"">{$"La temperatura di mandata del circuito di riscaldamento {vorlauftemperatur} è inferiore alla temperatura PWH richiesta {pwhtemperatur}. Aumentare la temperatura del generatore di calore."}</p>
    </div>
  </body>
</html>",
        "ThermostationVorlaufKleinerPwhTemperatur");
    }

    /// <summary>
    /// Takes no arguments. The paragraph is an introductory phrase, a run of spaces and a one-item
    /// ul list, built with \r\n and \" escapes like the other list-bearing methods.
    /// </summary>
    public static DitaText ThermostationZirkulationNichtAngeschlossen()
    {
      return new DitaText(
        $"È stata disegnata una stazione di trasferimento piatta con circolazione, ma non è stata collegata alcuna linea di ricircolo.",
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
        <p class=""p"">{$"Si prega di notare      <ul>\r\n  <li>Utilizzando il componente \"Stazione di trasferimento in appartamento con collegamento di circolazione\", una pompa viene automaticamente inclusa nell'estratto di massa.</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>",
        "ThermostationZirkulationNichtAngeschlossen");
    }

    /// <summary>
    /// Takes no arguments, and the one-line text and the paragraph are the same constant sentence.
    /// </summary>
    public static DitaText ThermostatventilBefindetSichNichtInVerbraucherTeilstrecke()
    {
      return new DitaText(
        $"La valvola termostatica non si trova nella stessa sezione (tubo di collegamento) del radiatore associato.",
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
        <p class=""p"">{$"La valvola termostatica non si trova nella stessa sezione (tubo di collegamento) del radiatore associato."}</p>
    </div>
  </body>
</html>",
        "ThermostatventilBefindetSichNichtInVerbraucherTeilstrecke");
    }

    /// <summary>
    /// The two bounds are joined with a hyphen and followed by a literal %, so callers pass bare
    /// numbers. "20" and "80" give "...di 20-80%.", while "20%" as the minimum would give
    /// "20%-80%". The same wording is used in both texts.
    /// </summary>
    public static DitaText ThermostatVentileInAutoritaetsBereich_Success(string autoritaetMin, string autoritaetMax)
    {
      return new DitaText(
        $"Tutte le valvole termostatiche rientrano nell'intervallo di autorità di {autoritaetMin}-{autoritaetMax}%.",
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
        <p class=""p"">{$"Tutte le valvole termostatiche rientrano nell'intervallo di autorità di {autoritaetMin}-{autoritaetMax}%."}</p>
    </div>
  </body>
</html>",
        "ThermostatVentileInAutoritaetsBereich_Success");
    }

    /// <summary>
    /// Takes no arguments. The one-line text has no closing period, and the paragraph asks for the
    /// second half of the mounting block to be completed.
    /// </summary>
    public static DitaText ThermotrennerBlockNichtVollstaendig()
    {
      return new DitaText(
        $"Blocco di montaggio del separatore termico non completo",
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
        <p class=""p"">{$"Completare la seconda metà del blocco di montaggio del separatore termico."}</p>
    </div>
  </body>
</html>",
        "ThermotrennerBlockNichtVollstaendig");
    }

    /// <summary>
    /// verbraucher_Description appears only in the one-line text, in parentheses. The paragraph is
    /// a constant recommendation whose trailing spaces are kept in the string.
    /// </summary>
    public static DitaText ThermotrennerEinbauEmpfehlung(string verbraucher_Description)
    {
      return new DitaText(
        $"Il raccordo a parete non è termicamente separato ({verbraucher_Description}).",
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
        <p class=""p"">{$"Per evitare il trasferimento di calore indesiderato da PWH a PWC, si raccomanda di prevedere un blocco di montaggio a taglio termico.   "}</p>
    </div>
  </body>
</html>",
        "ThermotrennerEinbauEmpfehlung");
    }

    /// <summary>
    /// Faktor is followed by a literal % inside parentheses in both texts, so "85" gives "(85%)".
    /// Passing a value that already ends in % would show two percent signs.
    /// </summary>
    public static DitaText TrinkwasserFaktorGleichzeitigkeitKleiner100(string Faktor)
    {
      return new DitaText(
        $"Il valore con cui vengono calcolati i flussi di volume dei singoli tipi di utilizzo è inferiore al 100% ({Faktor}%).",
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
        <p class=""p"">{$"Il valore con cui vengono calcolati i flussi di volume dei singoli tipi di utilizzo è inferiore al 100% ({Faktor}%)."}</p>
    </div>
  </body>
</html>",
        "TrinkwasserFaktorGleichzeitigkeitKleiner100");
    }

    /// <summary>
    /// bauteil is wrapped in double quotes written as \" in the regular interpolated literal. For
    /// example, "X" gives: Nel componente "X" manca la potenza termica. The paragraph is a constant
    /// request to set the thermal power.
    /// </summary>
    public static DitaText TweMitHeizungsAnbindungOhneLeistung(string bauteil)
    {
      return new DitaText(
        $"Nel componente \"{bauteil}\" manca la potenza termica.",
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
        <p class=""p"">{$"Si prega di regolare la potenza termica."}</p>
    </div>
  </body>
</html>",
        "TweMitHeizungsAnbindungOhneLeistung");
    }

    /// <summary>
    /// VorlaufTemperatur and PwhTemperatur appear only in the one-line text, each in parentheses
    /// and with no unit appended. The paragraph is a constant instruction.
    /// </summary>
    public static DitaText TweVorlaufTemperaturKleinerAlsPwhEntnahme(string VorlaufTemperatur, string PwhTemperatur)
    {
      return new DitaText(
        $"La temperatura di mandata del riscaldatore di acqua calda sanitaria ({VorlaufTemperatur}) è inferiore alla temperatura richiesta per l'acqua calda sanitaria ({PwhTemperatur}).",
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
        <p class=""p"">{$"Equalizzare la temperatura di mandata del tubo di alimentazione e del riscaldatore di acqua calda sanitaria. Utilizzare un miscelatore per regolare la temperatura di mandata."}</p>
    </div>
  </body>
</html>",
        "TweVorlaufTemperaturKleinerAlsPwhEntnahme");
    }

    /// <summary>
    /// bauteilName appears in double quotes in both texts. Only the one-line text ends with the
    /// bracketed suffix after the period.
    /// </summary>
    public static DitaText TW_AbsperrungVorMag(string bauteilName)
    {
      return new DitaText(
        $"Il condotto di alimentazione di un vaso di espansione a membrana non deve contenere componenti del tipo \"{bauteilName}\". [TELVIRO]",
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
        <p class=""p"">{$"Il condotto di alimentazione di un vaso di espansione a membrana non deve contenere componenti del tipo \"{bauteilName}\"."}</p>
    </div>
  </body>
</html>",
        "TW_AbsperrungVorMag");
    }

    /// <summary>
    /// Takes no arguments. The one-line text carries the bracketed suffix, and the paragraph gives
    /// the same advice in different wording.
    /// </summary>
    public static DitaText TW_AbsperrungVorNachTrennstation()
    {
      return new DitaText(
        $"Per gli interventi di manutenzione è necessario prevedere valvole di intercettazione direttamente a monte e a valle di una stazione di separazione. [TELVIRO]",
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
        <p class=""p"">{$"Telviro consiglia di prevedere una barriera davanti e dietro una stazione di separazione per gli interventi di manutenzione."}</p>
    </div>
  </body>
</html>",
        "TW_AbsperrungVorNachTrennstation");
    }

    /// <summary>
    /// Takes no arguments. The paragraph equals the one-line text without its bracketed suffix.
    /// </summary>
    public static DitaText TW_AlleRingeTurbulentDurchstroemt()
    {
      return new DitaText(
        $"Un flusso turbolento attraverso tutti gli anelli è garantito da dispositivi di risciacquo automatici o da utenze rilevanti per il risciacquo. [TELVIRO]",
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
        <p class=""p"">{$"Un flusso turbolento attraverso tutti gli anelli è garantito da dispositivi di risciacquo automatici o da utenze rilevanti per il risciacquo."}</p>
    </div>
  </body>
</html>",
        "TW_AlleRingeTurbulentDurchstroemt");
    }

    /// <summary>
    /// ausgangsdruck is followed by a literal " hPa", while the two bounds are placed in square
    /// brackets joined by " - " with no unit. For example, "3000", "1500" and "6000" give "La
    /// pressione di uscita di 3000 hPa ... [Campo di impostazione 1500 - 6000]." The paragraph is
    /// constant.
    /// </summary>
    public static DitaText TW_DruckmindererHinterdruck(string ausgangsdruck, string einstellbereichMin, string einstellbereichMax)
    {
      return new DitaText(
        $"La pressione di uscita di {ausgangsdruck} hPa non può essere impostata con il prodotto selezionato. [Campo di impostazione {einstellbereichMin} - {einstellbereichMax}].",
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
        <p class=""p"">{$"Controllare le impostazioni del prodotto."}</p>
    </div>
  </body>
</html>",
        "TW_DruckmindererHinterdruck");
    }

    /// <summary>
    /// Takes no arguments, and both texts are the same constant sentence about entering the water
    /// hardness.
    /// </summary>
    public static DitaText TW_EnthaerterOhneWasserhaerte()
    {
      return new DitaText(
        $"Per una corretta progettazione del sistema di addolcimento dell'acqua, la durezza dell'acqua deve essere inserita nel componente iniziale o nelle opzioni.",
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
        <p class=""p"">{$"Per una corretta progettazione del sistema di addolcimento dell'acqua, la durezza dell'acqua deve essere inserita nel componente iniziale o nelle opzioni."}</p>
    </div>
  </body>
</html>",
        "TW_EnthaerterOhneWasserhaerte");
    }

    /// <summary>
    /// teilstreckenNennweite follows a literal "DN ", so "50" gives "Diametro nominale DN 50 troppo
    /// grande all'ingresso del collettore per piani", with no closing period. The paragraph is
    /// constant.
    /// </summary>
    public static DitaText TW_EtagenverteilerFalschEingebaut(string teilstreckenNennweite)
    {
      return new DitaText(
        $"Diametro nominale DN {teilstreckenNennweite} troppo grande all'ingresso del collettore per piani",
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
        <p class=""p"">{$"Si noti che un collettore per piani è destinato all'installazione solo all'interno di un piano. In particolare, il diametro nominale della sezione in ingresso non deve essere più grande del diametro nominale di ingresso del collettore."}</p>
    </div>
  </body>
</html>",
        "TW_EtagenverteilerFalschEingebaut");
    }

    /// <summary>
    /// Each value is followed by a literal " l/min", so "40" and "25" give "La portata di 40 l/min
    /// supera il limite di flusso di 25 l/min di un ingresso." The first parameter name contains ö,
    /// which is a valid C# identifier; callers using named arguments must spell it the same way.
    /// </summary>
    public static DitaText TW_Fk5_2ZulaeufeAnschliessen(string förderstromInLtrProMin, string durchflussMengenBegrenzungInLtrProMin)
    {
      return new DitaText(
        $"La portata di {förderstromInLtrProMin} l/min supera il limite di flusso di {durchflussMengenBegrenzungInLtrProMin} l/min di un ingresso.",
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
        <p class=""p"">{$"Si prega di utilizzare entrambi gli ingressi."}</p>
    </div>
  </body>
</html>",
        "TW_Fk5_2ZulaeufeAnschliessen");
    }

    /// <summary>
    /// Takes no arguments. Its paragraph "Controllare il disegno." is the same text as in
    /// TW_KeineVerbindungZuPwcKuehler, so the two messages differ only in their one-line text and
    /// key.
    /// </summary>
    public static DitaText TW_InlinerTsInMehrAls1Kreis()
    {
      return new DitaText(
        $"La prima sezione del circuito di circolazione può essere inclusa solo in un singolo circuito di circolazione.",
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
        <p class=""p"">{$"Controllare il disegno."}</p>
    </div>
  </body>
</html>",
        "TW_InlinerTsInMehrAls1Kreis");
    }

    /// <summary>
    /// leistungInkW is inserted with no unit appended, so the message shows exactly the string the
    /// caller passes. For example, "12" appears as a bare number.
    /// </summary>
    public static DitaText TW_KaelteErzeugerZuKlein(string leistungInkW)
    {
      return new DitaText(
        $"Il generatore di acqua fredda selezionato non può fornire la capacità richiesta di {leistungInkW}.",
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
        <p class=""p"">{$"Selezionare un generatore di acqua fredda più grande o collegare un generatore fornito dal cliente."}</p>
    </div>
  </body>
</html>",
        "TW_KaelteErzeugerZuKlein");
    }

    /// <summary>
    /// Takes no arguments. The one-line text starts with a drawing-error prefix, and the paragraph
    /// is a fixed request to check the drawing.
    /// </summary>
    public static DitaText TW_KeineVerbindungZuPwcKuehler()
    {
      return new DitaText(
        $"Errore di disegno: non è stato trovato alcun collegamento tra la sezione e il dispositivo di raffreddamento dell'acqua fredda.",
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
        <p class=""p"">{$"Controllare il disegno."}</p>
    </div>
  </body>
</html>",
        "TW_KeineVerbindungZuPwcKuehler");
    }

  }
}
