/*
 * Builds ready-made DitaText messages for design and validation findings about pipe sections, flat
 * transfer stations, thermostatic valves, drinking water components and similar parts. Each static
 * method takes zero or more strings and inserts them into a one-line summary and into an HTML help
 * page. It then passes summary, page and a fixed key to the DitaText constructor. The page
 * skeleton is identical in every method: a UTF-8 meta tag, a link to commonltr.css and an inline
 * body style; only the paragraph inside the taskbody div changes. No state is kept and no method
 * calls another, so calls may come in any order, and each call returns a new DitaText whose key
 * equals the method's own name.
 */
using Talrovel.Messages.Contracts;


namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
      /// <summary>
      /// Reports a labelling setting that refers to an attribute the section cannot supply.
      /// PropertyName is quoted only in the summary; the help page carries a fixed instruction, so
      /// the attribute name does not appear in the HTML.
      /// </summary>
      public static DitaText TeilstreckenBeschriftungsAttributNichtBerechenbar(string PropertyName)
      {
        // Arguments go in the order summary, HTML page, key. Inside the verbatim interpolated
        // page, "" yields one quote character and {{ }} yield literal braces, so the CSS rule
        // survives interpolation. The nested $@"..." in the paragraph is evaluated to plain text
        // first and then placed between the p tags. For PropertyName "Length" the summary reads
        // "...contains the attribute 'Length', which is not available...".
        return new DitaText($"The labelling setting contains the attribute '{PropertyName}', which is not available for the section to be labelled.",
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
        <p class=""p"">{$@"Please adjust the labelling settings."}</p>
    </div>
  </body>
</html>",
"TeilstreckenBeschriftungsAttributNichtBerechenbar");
      }

      /// <summary>
      /// Reports a section whose product sequence is missing from the current material
      /// configuration. produktfolge goes in parentheses at the end of the summary, for example
      /// "X1" gives "(X1)."; the help page only names the two possible remedies.
      /// </summary>
      public static DitaText TeilstreckeProduktNichtVerfuegbar(string produktfolge)
      {
        return new DitaText($"The product sequence defined in the section is not available in the current material configuration ({produktfolge}).",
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
        <p class=""p"">{$@"Please cancel the specification or change the material configuration."}</p>
    </div>
  </body>
</html>",
"TeilstreckeProduktNichtVerfuegbar");
      }

      /// <summary>
      /// Both texts carry the section name in single quotes, so the help page repeats the summary
      /// word for word instead of adding a remedy.
      /// </summary>
      public static DitaText TeilstreckeVonFliesswegLaesstSichNichtDimensionieren(string Teilstrecke)
      {
        // C# interpolation turns a null Teilstrecke into empty text rather than throwing, which
        // gives "Section '' of flow path cannot be dimensioned." in both texts.
        return new DitaText($"Section '{Teilstrecke}' of flow path cannot be dimensioned.",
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
        <p class=""p"">{$@"Section '{Teilstrecke}' of flow path cannot be dimensioned."}</p>
    </div>
  </body>
</html>",
"TeilstreckeVonFliesswegLaesstSichNichtDimensionieren");
      }

      /// <summary>
      /// Builds a test message. The summary inserts vorname before name, each after its own label.
      /// The help page omits both values and holds only a fixed note about argument order.
      /// </summary>
      public static DitaText Test_Message(string vorname, string name)
      {
        // The inner verbatim string spans several lines, so its line breaks and leading spaces
        // become part of the paragraph text. HTML rendering collapses that whitespace, but the raw
        // page string keeps it.
        return new DitaText($"This is a test message: First name='{vorname}', Surname='{name}'.",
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
        <p class=""p"">{$@"
      Please note: the order of arguments is different from German version of this message.
    "}</p>
    </div>
  </body>
</html>",
"Test_Message");
      }

      /// <summary>
      /// TgaNummer is inserted without quotes in both texts; for example "4711" gives "The TGA
      /// number 4711 is not unique." A null value leaves a double space where the number would
      /// stand.
      /// </summary>
      public static DitaText TgaNummerNichtEindeutig(string TgaNummer)
      {
        return new DitaText($"The TGA number {TgaNummer} is not unique.",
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
        <p class=""p"">{$@"The TGA number {TgaNummer} is not unique."}</p>
    </div>
  </body>
</html>",
"TgaNummerNichtEindeutig");
      }

      /// <summary>
      /// Takes no parameters. The $ prefix on the summary has no holes, so it yields the literal
      /// unchanged, with no closing period; the help page repeats the same sentence.
      /// </summary>
      public static DitaText ThermostationDruckverlustUeberschritten()
      {
        return new DitaText($"Maximum pressure loss in the flat transfer station exceeded",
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
        <p class=""p"">{$@"Maximum pressure loss in the flat transfer station exceeded"}</p>
    </div>
  </body>
</html>",
"ThermostationDruckverlustUeberschritten");
      }

      /// <summary>
      /// Both temperatures appear in parentheses in both texts, and the help page adds a remedy
      /// sentence. The values are strings inserted as given, so any unit or rounding must come from
      /// the caller; "12 °C" and "10 °C" read "(12 °C) is higher than the required PWH temperature
      /// (10 °C)".
      /// </summary>
      public static DitaText ThermostationEintrittsTemperaturGroesserAustritt(string eintrittstemperatur, string pwhtemperatur)
      {
        return new DitaText($"The cold water inlet temperature of the flat transfer station ({eintrittstemperatur}) is higher than the required PWH temperature ({pwhtemperatur}).",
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
        <p class=""p"">{$@"The cold water inlet temperature of the flat transfer station ({eintrittstemperatur}) is higher than the required PWH temperature ({pwhtemperatur}). Please correct the temperature at your heat generator."}</p>
    </div>
  </body>
</html>",
"ThermostationEintrittsTemperaturGroesserAustritt");
      }

      /// <summary>
      /// leistung appears only in the summary, at the end of the sentence; the help page gives a
      /// fixed remedy without the value.
      /// </summary>
      public static DitaText ThermostationLeistungUeberschritten(string leistung)
      {
        return new DitaText($"The selected flat transfer station cannot cover the required output of {leistung}.",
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
        <p class=""p"">{$@"Please split the output between several devices or reduce the hot water output."}</p>
    </div>
  </body>
</html>",
"ThermostationLeistungUeberschritten");
      }

      /// <summary>
      /// bauteil fills the slot in "in the {bauteil}." in the summary only. The help page names the
      /// flat transfer station and the 35 kW output as fixed text whatever bauteil holds.
      /// </summary>
      public static DitaText ThermostationOhneSpitzendurchfluss(string bauteil)
      {
        return new DitaText($"No peak flow rate was entered in the {bauteil}.",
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
        <p class=""p"">{$@"No peak flow rate was entered in the flat transfer station. Therefore, a drinking water output of 35 kW is calculated in accordance with VDI 2072."}</p>
    </div>
  </body>
</html>",
"ThermostationOhneSpitzendurchfluss");
      }

      /// <summary>
      /// The summary pairs both volume flows in one parenthesis, for example "1.2 l/s" and "1.0
      /// l/s" give "(1.2 l/s, max. 1.0 l/s)". The help paragraph's nested string contains ul markup
      /// with three list items, written directly after "Please check" and placed inside the p
      /// element.
      /// </summary>
      public static DitaText ThermostationSpitzenvolumenstromGroesserMaxEntnahmevolumenstrom(string spitzenvolumenstrom, string entnahmevolumenstrom)
      {
        return new DitaText($"The PWH peak volume flow at the flat transfer station is greater than the maximum withdrawal volume flow ({spitzenvolumenstrom}, max. {entnahmevolumenstrom}).",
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
        <p class=""p"">{$@"Please check     <ul>
  <li>the selected home transfer station and the permissible withdrawal flow rate</li>
  <li>the extraction volume flows PWH</li>
  <li>the pipe routing</li>
</ul>"}</p>
    </div>
  </body>
</html>",
"ThermostationSpitzenvolumenstromGroesserMaxEntnahmevolumenstrom");
      }

      /// <summary>
      /// Takes no parameters. The help page repeats the summary and adds where in the options the
      /// fluid has to be set.
      /// </summary>
      public static DitaText ThermostationUnzulaessigesFluid()
      {
        return new DitaText($"The flat transfer station may only be operated with water.",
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
        <p class=""p"">{$@"The flat transfer station may only be operated with water. Please set 'Water' as the fluid in the heating options."}</p>
    </div>
  </body>
</html>",
"ThermostationUnzulaessigesFluid");
      }

      /// <summary>
      /// Both temperatures are inserted without surrounding parentheses, so "55 °C" and "60 °C"
      /// read "heating circuit 55 °C is lower than the required PWH temperature 60 °C." The help
      /// page repeats this sentence and appends a remedy.
      /// </summary>
      public static DitaText ThermostationVorlaufKleinerPwhTemperatur(string vorlauftemperatur, string pwhtemperatur)
      {
        return new DitaText($"The flow temperature of the heating circuit {vorlauftemperatur} is lower than the required PWH temperature {pwhtemperatur}.",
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
        <p class=""p"">{$@"The flow temperature of the heating circuit {vorlauftemperatur} is lower than the required PWH temperature {pwhtemperatur}. Please increase the temperature on your heat generator."}</p>
    </div>
  </body>
</html>",
"ThermostationVorlaufKleinerPwhTemperatur");
      }

      /// <summary>
      /// Takes no parameters. The help paragraph is "Please note" followed directly by ul markup
      /// holding a single list item about the pump in the mass extract.
      /// </summary>
      public static DitaText ThermostationZirkulationNichtAngeschlossen()
      {
        return new DitaText($"A flat transfer station with circulation was drawn, but no circulation pipe was connected.",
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
        <p class=""p"">{$@"Please note    <ul>
  <li>By using the component 'Apartment transfer station with circulation connection', a pump is automatically included in the mass extract.</li>
</ul>"}</p>
    </div>
  </body>
</html>",
"ThermostationZirkulationNichtAngeschlossen");
      }

      /// <summary>
      /// Takes no parameters; summary and help paragraph are the same sentence.
      /// </summary>
      public static DitaText ThermostatventilBefindetSichNichtInVerbraucherTeilstrecke()
      {
        return new DitaText($"The thermostatic valve is not located in the same section (connection pipe) as the associated radiator.",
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
        <p class=""p"">{$@"The thermostatic valve is not located in the same section (connection pipe) as the associated radiator."}</p>
    </div>
  </body>
</html>",
"ThermostatventilBefindetSichNichtInVerbraucherTeilstrecke");
      }

      /// <summary>
      /// Produces a success statement, not an error. The bounds are joined by a hyphen with a
      /// percent sign only after the maximum, so "25" and "50" give "range of 25-50%." The caller
      /// therefore passes bare numbers, or the sign appears twice.
      /// </summary>
      public static DitaText ThermostatVentileInAutoritaetsBereich_Success(string autoritaetMin, string autoritaetMax)
      {
        return new DitaText($"All thermostatic valves are within the authority range of {autoritaetMin}-{autoritaetMax}%.",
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
        <p class=""p"">{$@"All thermostatic valves are within the authority range of {autoritaetMin}-{autoritaetMax}%."}</p>
    </div>
  </body>
</html>",
"ThermostatVentileInAutoritaetsBereich_Success");
      }

      /// <summary>
      /// Takes no parameters. The summary has no closing period, and the help page asks for the
      /// second half of the block instead of repeating the summary.
      /// </summary>
      public static DitaText ThermotrennerBlockNichtVollstaendig()
      {
        return new DitaText($"Thermal separator assembly block not complete",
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
        <p class=""p"">{$@"Please complete the second half of the thermal separator assembly block."}</p>
    </div>
  </body>
</html>",
"ThermotrennerBlockNichtVollstaendig");
      }

      /// <summary>
      /// verbraucher_Description appears in parentheses at the end of the summary only. The help
      /// page holds a fixed recommendation whose inner string ends in trailing spaces; those spaces
      /// stay in the paragraph text.
      /// </summary>
      public static DitaText ThermotrennerEinbauEmpfehlung(string verbraucher_Description)
      {
        return new DitaText($"The wall fitting is not thermally separated ({verbraucher_Description}).",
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
        <p class=""p"">{$@"To prevent unwanted heat transfer from PWH to PWC, it is recommended that a thermal break mounting block is planned.   "}</p>
    </div>
  </body>
</html>",
"ThermotrennerEinbauEmpfehlung");
      }

      /// <summary>
      /// Faktor is followed by a percent sign in both texts, for example "80" gives "(80%)", so the
      /// caller passes the number without its own sign.
      /// </summary>
      public static DitaText TrinkwasserFaktorGleichzeitigkeitKleiner100(string Faktor)
      {
        return new DitaText($"The value with which the volume flows of the individual utilisation types are calculated is less than 100% ({Faktor}%).",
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
        <p class=""p"">{$@"The value with which the volume flows of the individual utilisation types are calculated is less than 100% ({Faktor}%)."}</p>
    </div>
  </body>
</html>",
"TrinkwasserFaktorGleichzeitigkeitKleiner100");
      }

      /// <summary>
      /// bauteil is quoted in the summary only; the help page asks for the heat output to be
      /// adjusted without naming the component.
      /// </summary>
      public static DitaText TweMitHeizungsAnbindungOhneLeistung(string bauteil)
      {
        return new DitaText($"The heating capacity is missing in component '{bauteil}'.",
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
        <p class=""p"">{$@"Please adjust the heat output."}</p>
    </div>
  </body>
</html>",
"TweMitHeizungsAnbindungOhneLeistung");
      }

      /// <summary>
      /// Both temperatures appear in parentheses in the summary only; the help page gives a fixed
      /// remedy about equalising the temperatures and using a mixer.
      /// </summary>
      public static DitaText TweVorlaufTemperaturKleinerAlsPwhEntnahme(string VorlaufTemperatur, string PwhTemperatur)
      {
        return new DitaText($"The flow temperature at the DHW heater ({VorlaufTemperatur}) is lower than the required DHW temperature ({PwhTemperatur}).",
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
        <p class=""p"">{$@"Please equalise the flow temperature of the supply pipe and the DHW heater. Use a mixer to regulate the flow temperature."}</p>
    </div>
  </body>
</html>",
"TweVorlaufTemperaturKleinerAlsPwhEntnahme");
      }

      /// <summary>
      /// bauteilName is quoted in both texts. The summary ends with a bracketed tag that the help
      /// paragraph lacks, the same as in the other TW_ methods that carry it.
      /// </summary>
      public static DitaText TW_AbsperrungVorMag(string bauteilName)
      {
        return new DitaText($"The supply line to a diaphragm expansion vessel should not contain any components of type '{bauteilName}'. [TELVIRO]",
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
        <p class=""p"">{$@"The supply line to a diaphragm expansion vessel should not contain any components of type '{bauteilName}'."}</p>
    </div>
  </body>
</html>",
"TW_AbsperrungVorMag");
      }

      /// <summary>
      /// Takes no parameters. The summary states the shut-off as a requirement with the bracketed
      /// tag, while the help page rewords it as a recommendation without the tag.
      /// </summary>
      public static DitaText TW_AbsperrungVorNachTrennstation()
      {
        return new DitaText($"Shut-offs must be provided directly upstream and downstream of a separating station for maintenance work. [TELVIRO]",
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
        <p class=""p"">{$@"Telviro recommends planning a barrier for maintenance work before and after a separation station."}</p>
    </div>
  </body>
</html>",
"TW_AbsperrungVorNachTrennstation");
      }

      /// <summary>
      /// Takes no parameters and states a fulfilled condition. The bracketed tag appears in the
      /// summary only.
      /// </summary>
      public static DitaText TW_AlleRingeTurbulentDurchstroemt()
      {
        return new DitaText($"A turbulent flow through all rings is ensured by automatic flushing devices or flushing-relevant consumers. [TELVIRO]",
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
        <p class=""p"">{$@"A turbulent flow through all rings is ensured by automatic flushing devices or flushing-relevant consumers."}</p>
    </div>
  </body>
</html>",
"TW_AlleRingeTurbulentDurchstroemt");
      }

      /// <summary>
      /// The summary appends " hPa" after ausgangsdruck but no unit after the range bounds. For
      /// example "4000", "1500" and "6000" give "The output pressure of 4000 hPa cannot be set with
      /// the selected product. [ Setting range 1500 - 6000]." The help page only asks for a check
      /// of the product settings.
      /// </summary>
      public static DitaText TW_DruckmindererHinterdruck(string ausgangsdruck, string einstellbereichMin, string einstellbereichMax)
      {
        return new DitaText($"The output pressure of {ausgangsdruck} hPa cannot be set with the selected product. [ Setting range {einstellbereichMin} - {einstellbereichMax}].",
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
        <p class=""p"">{$@"Please check the product settings."}</p>
    </div>
  </body>
</html>",
"TW_DruckmindererHinterdruck");
      }

      /// <summary>
      /// Takes no parameters; summary and help paragraph are the same sentence.
      /// </summary>
      public static DitaText TW_EnthaerterOhneWasserhaerte()
      {
        return new DitaText($"For the correct design of the water softening system, the water hardness must be entered in the start component or in the options.",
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
        <p class=""p"">{$@"For the correct design of the water softening system, the water hardness must be entered in the start component or in the options."}</p>
    </div>
  </body>
</html>",
"TW_EnthaerterOhneWasserhaerte");
      }

      /// <summary>
      /// teilstreckenNennweite is prefixed with "DN ", so "32" gives "Nominal diameter DN 32 too
      /// large at the inlet of the storey manifold", with no closing period. The help paragraph
      /// explains the installation rule without the value.
      /// </summary>
      public static DitaText TW_EtagenverteilerFalschEingebaut(string teilstreckenNennweite)
      {
        return new DitaText($"Nominal diameter DN {teilstreckenNennweite} too large at the inlet of the storey manifold",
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
        <p class=""p"">{$@"Please note that a storey manifold is only intended for installation within a storey. In particular, the nominal diameter of the incoming section should not be larger than the nominal inlet diameter of the manifold."}</p>
    </div>
  </body>
</html>",
"TW_EtagenverteilerFalschEingebaut");
      }

      /// <summary>
      /// Both values get " l/min" appended, so "50" and "40" give "The flow rate of 50 l/min
      /// exceeds the flow rate limit of 40 l/min of one inlet." The help page simply asks for both
      /// inlets to be used.
      /// </summary>
      public static DitaText TW_Fk5_2ZulaeufeAnschliessen(string förderstromInLtrProMin, string durchflussMengenBegrenzungInLtrProMin)
      {
        return new DitaText($"The flow rate of {förderstromInLtrProMin} l/min exceeds the flow rate limit of {durchflussMengenBegrenzungInLtrProMin} l/min of one inlet.",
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
        <p class=""p"">{$@"Please use both inlets."}</p>
    </div>
  </body>
</html>",
"TW_Fk5_2ZulaeufeAnschliessen");
      }

      /// <summary>
      /// Takes no parameters. The help page uses the same generic drawing check as
      /// TW_KeineVerbindungZuPwcKuehler.
      /// </summary>
      public static DitaText TW_InlinerTsInMehrAls1Kreis()
      {
        return new DitaText($"The first inliner section may only be included in a single circulation circuit.",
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
        <p class=""p"">{$@"Please check the drawing."}</p>
    </div>
  </body>
</html>",
"TW_InlinerTsInMehrAls1Kreis");
      }

      /// <summary>
      /// No unit is appended to leistungInkW. The string is inserted as given, so it must already
      /// contain a unit if the summary is to show one.
      /// </summary>
      public static DitaText TW_KaelteErzeugerZuKlein(string leistungInkW)
      {
        return new DitaText($"The selected chiller cannot provide the required output of {leistungInkW}.",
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
        <p class=""p"">{$@"Please select a larger chiller or connect a chiller provided by the customer."}</p>
    </div>
  </body>
</html>",
"TW_KaelteErzeugerZuKlein");
      }

      /// <summary>
      /// Takes no parameters. The summary is prefixed with "Drawing error:", and the help page only
      /// asks for the drawing to be checked.
      /// </summary>
      public static DitaText TW_KeineVerbindungZuPwcKuehler()
      {
        return new DitaText($"Drawing error: No connection found between section and cold water cooler.",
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
        <p class=""p"">{$@"Please check the drawing."}</p>
    </div>
  </body>
</html>",
"TW_KeineVerbindungZuPwcKuehler");
      }

      /// <summary>
      /// Only wasserhärteDifferenz gets " °dH" appended, and wasserhärteMax is inserted bare: "8"
      /// and "2" give "softening of 8 is exceeded (2 °dH)." The non-ASCII letters in the
      /// identifiers are valid C# and are kept unchanged in the key string.
      /// </summary>
      public static DitaText TW_MaximalZulässigeEnthärtung(string wasserhärteMax, string wasserhärteDifferenz)
      {
        return new DitaText($"The maximum permissible softening of {wasserhärteMax} is exceeded ({wasserhärteDifferenz} °dH).",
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
        <p class=""p"">{$@"Please check the entry of the sodium content and the permissible limit values of the Drinking Water Ordinance."}</p>
    </div>
  </body>
</html>",
"TW_MaximalZulässigeEnthärtung");
      }

    }

}
