/*
 * Builds DitaText messages about hydraulic and ventilation network checks. Each static method
 * takes zero or more preformatted strings and formats them into a one-line English text and a full
 * HTML page. It then passes both, together with a literal key equal to the method's own name, to
 * the DitaText constructor. Every page shares the same head, with its charset meta tag, stylesheet
 * link and inline font rule, and differs only in the paragraph inside the taskbody div. No state
 * is kept between calls, so the methods can be called in any order and each call builds new
 * strings.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// The short text carries the pressure value, while the HTML paragraph holds only the noise
        /// advice and a three-item list, so the page alone does not show the value. The nested
        /// verbatim string keeps its line breaks, so the ul element lands inside the p element as
        /// written. Example: Differenzdruck "20 kPa" yields "The maximum permissible pressure loss
        /// of 20 kPa is exceeded at the thermostatic valve."
        /// </summary>
        public static DitaText MaximalerDruckverlustFuerThermostatVentilUeberschritten(string Differenzdruck) => new DitaText(
        $@"The maximum permissible pressure loss of {Differenzdruck} is exceeded at the thermostatic valve.",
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
            $@"The noise limit is exceeded due to the high pressure loss.     <ul>
  <li>Please check the structure of the pipework</li>
  <li>Check the product setting of the valve</li>
  <li>Introduce a further control level</li>
</ul>"
        }</p>
    </div>
  </body>
</html>",
        "MaximalerDruckverlustFuerThermostatVentilUeberschritten");

        /// <summary>
        /// The short text and the paragraph format the same three values into the same sentence, so
        /// a wording change must be made in both places. The counts arrive as strings, and no
        /// numeric comparison happens here. Example: ("valves", "2", "3") gives "Maximum permitted
        /// number of valves in the flow path exceeded (permitted: 2, available: 3)". A null
        /// argument becomes an empty string in its hole, as with any interpolation.
        /// </summary>
        public static DitaText MaximalZulaessigeAnzahlVonBauteilenImFliesswegUeberschritten(
        string Bauteiltyp,
        string maximale_Anzahl,
        string tatsaechliche_Anzahl) => new DitaText($@"Maximum permitted number of {Bauteiltyp} in the flow path exceeded (permitted: {maximale_Anzahl}, available: {tatsaechliche_Anzahl})",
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
        <p class=""p"">{$"Maximum permitted number of {Bauteiltyp} in the flow path exceeded (permitted: {maximale_Anzahl}, available: {tatsaechliche_Anzahl})"}</p>
    </div>
  </body>
</html>",
        "MaximalZulaessigeAnzahlVonBauteilenImFliesswegUeberschritten");

        /// <summary>
        /// Takes no values, and the nested interpolated string has no holes, so the paragraph
        /// equals the fixed short text. The doubled braces in the style rule are escapes that the
        /// outer interpolated string turns into single braces, which gives valid CSS in the page.
        /// </summary>
        public static DitaText MehrAls1Einspritzventil() => new DitaText($@"The bypass circuit may only contain exactly 1 injection valve.",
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
        <p class=""p"">{$@"The bypass circuit may only contain exactly 1 injection valve."}</p>
    </div>
  </body>
</html>",
        "MehrAls1Einspritzventil");

        /// <summary>
        /// The short text is a plain string literal rather than an interpolated one, which changes
        /// nothing because it has no holes. Only the HTML argument needs interpolation, for its
        /// nested paragraph and the brace escapes in the style rule.
        /// </summary>
        public static DitaText MehrAls1UebergangEinspritzleitungBauteil() => new DitaText("The injection circuit may only contain exactly 1 transfer injection pipe component.",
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
        <p class=""p"">{$"The injection circuit may only contain exactly 1 transfer injection pipe component."}</p>
    </div>
  </body>
</html>",
        "MehrAls1UebergangEinspritzleitungBauteil");

        /// <summary>
        /// The short text states a limit of 2 ventilation ducts, while the paragraph asks that at
        /// most 2 be disconnected. The two strings are separate literals, so editing one leaves the
        /// other unchanged.
        /// </summary>
        public static DitaText MehrAls2AbgehendeLtLeitungen() => new DitaText($@"No more than 2 ventilation ducts are permitted",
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
        <p class=""p"">{$@"Please ensure that a maximum of 2 ventilation ducts are disconnected."}</p>
    </div>
  </body>
</html>",
        "MehrAls2AbgehendeLtLeitungen");

        /// <summary>
        /// The two medium names fill the sentence in the order given: the first names the section
        /// being limited, and the second the kind it may join only once. Example: ("return",
        /// "flow") yields "A return section may only be connected to exactly one flow section." in
        /// both texts.
        /// </summary>
        public static DitaText MehrAlsEineTeilstreckeBeimUebergangVonVerzweigungAufSammelNetzwerk(string MediumRuecklaufTeilstrecke, string MediumVorlaufTeilstrecke) => new DitaText(
        $@"A {MediumRuecklaufTeilstrecke} section may only be connected to exactly one {MediumVorlaufTeilstrecke} section.",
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
        <p class=""p"">{$@"A {MediumRuecklaufTeilstrecke} section may only be connected to exactly one {MediumVorlaufTeilstrecke} section."}</p>
    </div>
  </body>
</html>",
        "MehrAlsEineTeilstreckeBeimUebergangVonVerzweigungAufSammelNetzwerk");

        /// <summary>
        /// ProduktLink is placed into both texts as passed. Example with null: the hole formats as
        /// empty, giving "More than one product found for ." with a space left before the period.
        /// </summary>
        public static DitaText MehrAlsEinProduktGefunden(string ProduktLink) => new DitaText($@"More than one product found for {ProduktLink}.",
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
        <p class=""p"">{$@"More than one product found for {ProduktLink}."}</p>
    </div>
  </body>
</html>",
        "MehrAlsEinProduktGefunden");

        /// <summary>
        /// Parameterless message. The same two-sentence text appears as both the short text and the
        /// paragraph: first the unclear layer assignment, then the instruction to connect only
        /// components of one layer.
        /// </summary>
        public static DitaText MindestensEinAnschlussDesBauteilsKannKeinemLayerZugeordnetWerden() => new DitaText(
        $@"At least one connection of the component cannot be clearly assigned to a layer. Only connect components of the same layer.",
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
        <p class=""p"">{$@"At least one connection of the component cannot be clearly assigned to a layer. Only connect components of the same layer."}</p>
    </div>
  </body>
</html>",
        "MindestensEinAnschlussDesBauteilsKannKeinemLayerZugeordnetWerden");

        /// <summary>
        /// ursache sits directly before the closing period, so a cause string that already ends in
        /// a period produces two. For example, "no pipe data." gives "Cause: no pipe data..". Both
        /// texts use the identical sentence.
        /// </summary>
        public static DitaText MindestVolumenstromFuerTurbulenteRingdurchstroemungKonnteNichtErmitteltWerden(string ursache) => new DitaText($@"The required downstream volume flow for a turbulent ring flow could not be determined. Cause: {ursache}.",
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
        <p class=""p"">{$@"The required downstream volume flow for a turbulent ring flow could not be determined. Cause: {ursache}."}</p>
    </div>
  </body>
</html>",
        "MindestVolumenstromFuerTurbulenteRingdurchstroemungKonnteNichtErmitteltWerden");

        /// <summary>
        /// The short text receives both percentages, while the paragraph gives only the explanation
        /// and the advice to check gradient and dimensions. A percent sign follows each hole, so
        /// callers pass bare numbers: ("50", "32") yields "The filling level of min. 50% is not
        /// reached (32%)."
        /// </summary>
        public static DitaText MinimalerFüllungsgradUnterschritten(string füllingsgradmin, string effektiverFüllungsGrad) => new DitaText($@"The filling level of min. {füllingsgradmin}% is not reached ({effektiverFüllungsGrad}%).",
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
        <p class=""p"">{$@"If the filling level is too low, the sponging effect is reduced or no longer given. Please check the gradient and dimensions of the section."}</p>
    </div>
  </body>
</html>",
        "MinimalerFüllungsgradUnterschritten");

        /// <summary>
        /// The target range is written in square brackets, followed by the measured loss in
        /// parentheses. Example: ("5 kPa", "15 kPa", "22 kPa") yields "...outside the design target
        /// value of [5 kPa - 15 kPa] (22 kPa)." The paragraph carries no values, only a two-item
        /// checklist.
        /// </summary>
        public static DitaText MischerDruckverlustNichtOptimal(string optimalerDruckVerlustMin, string optimalerDruckVerlustMax, string druckverlust) => new DitaText(
        $@"The pressure loss across the mixer is outside the design target value of [{optimalerDruckVerlustMin} - {optimalerDruckVerlustMax}] ({druckverlust}).",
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
            $@"Please check    <ul>
  <li>the volume flows and the distribution of the network</li>
  <li>the set product sequence or the set product</li>
</ul>"
        }</p>
    </div>
  </body>
</html>",
        "MischerDruckverlustNichtOptimal");

        /// <summary>
        /// Fixed message whose page lists the four supported circuits as bullet items. Adding a
        /// circuit means adding an li line inside the nested verbatim string, whose line breaks and
        /// indentation are copied into the page unchanged.
        /// </summary>
        public static DitaText MischerSchaltungNichtErkannt() => new DitaText(
        $@"Mixer circuit was not recognised.",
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
            $@"Supported circuits are:    <ul>
  <li>Deflection circuit</li>
  <li>Mixing circuit</li>
  <li>Bypass circuit</li>
  <li>Injection circuit</li>
</ul>"
        }</p>
    </div>
  </body>
</html>",
        "MischerSchaltungNichtErkannt");

        /// <summary>
        /// Fixed message. The page explains that quantities between linked circuits must be either
        /// variable or constant, and it lists three remedies. The text sits in a nested verbatim
        /// string, so any double quote added there must be written twice.
        /// </summary>
        public static DitaText MischerSchaltungsVerkettungUnzulaessig() => new DitaText(
        $@"Inadmissible interlinking of circuits recognised.",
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
            $@"When linking circuits, the quantities between the circuits must be either variable or constant.  <ul>
  <li>Modify the circuit accordingly.</li>
  <li>Check the number of pumps; if necessary, a pump is included in the selected start component.</li>
  <li>Separate the circuits using a hydraulic separator.</li>
</ul>"
        }</p>
    </div>
  </body>
</html>",
        "MischerSchaltungsVerkettungUnzulaessig");

        /// <summary>
        /// Both texts name the mixer setpoint first and the inlet temperature second. Example: ("70
        /// °C", "60 °C") gives "The specified flow temperature 70 °C of the mixer is greater than
        /// the temperature 60 °C at the input of the mixer." No comparison is made here; the caller
        /// decides when the message applies.
        /// </summary>
        public static DitaText MischerVorlaufTemperaturZuGross(string mischerTemperatur, string vorlaufTemperatur) => new DitaText(
        $@"The specified flow temperature {mischerTemperatur} of the mixer is greater than the temperature {vorlaufTemperatur} at the input of the mixer.",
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
        <p class=""p"">{$@"The specified flow temperature {mischerTemperatur} of the mixer is greater than the temperature {vorlaufTemperatur} at the input of the mixer."}</p>
    </div>
  </body>
</html>",
        "MischerVorlaufTemperaturZuGross");

        /// <summary>
        /// Rohr is wrapped in single quotes in the short text only. The page leaves out the pipe
        /// name and instead lists two checks, followed by text after the closing ul that offers
        /// insulation by regulation or by hand.
        /// </summary>
        public static DitaText MitDemGewaehltenDaemmungsproduktKannKeineAusreichendeDaemmungErfolgen(string Rohr) => new DitaText($@"The insulation product selected from the catalogue cannot provide sufficient insulation for pipe '{Rohr}'.",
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
            $@"Please check   <ul>
  <li>the percentage insulation thickness</li>
  <li>the selected insulation product</li>
</ul>      Or switch to insulation according to the regulations or manually."
        }</p>
    </div>
  </body>
</html>",
        "MitDemGewaehltenDaemmungsproduktKannKeineAusreichendeDaemmungErfolgen");

        /// <summary>
        /// The short text ends with a bracketed tag that the paragraph leaves out, so the page
        /// shows only the recommendation sentence.
        /// </summary>
        public static DitaText MitEtaThermVerbesserteEinregulierungsErgebnisse() => new DitaText($@"With an EtaTherm valve, improved balancing results are achieved at this installation position. [TELVIRO]",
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
        <p class=""p"">{$@"With an EtaTherm valve, improved balancing results are achieved at this installation position."}</p>
    </div>
  </body>
</html>",
        "MitEtaThermVerbesserteEinregulierungsErgebnisse");

        /// <summary>
        /// Same shape as the EtaTherm message with the valve name swapped. The bracketed tag again
        /// appears only in the short text, not in the page.
        /// </summary>
        public static DitaText MitMultiThermVerbesserteEinregulierungsErgebnisse() => new DitaText($@"With a Multitherm valve, improved balancing results are achieved at this installation position. [TELVIRO]",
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
        <p class=""p"">{$@"With a Multitherm valve, improved balancing results are achieved at this installation position."}</p>
    </div>
  </body>
</html>",
        "MitMultiThermVerbesserteEinregulierungsErgebnisse");

        /// <summary>
        /// Anzahl sits mid-sentence, right after "were", and the same sentence fills both texts.
        /// Example: "3" yields "Possible problems were 3 recognised when the drawing was created."
        /// </summary>
        public static DitaText MoeglicheProblemBeiErfassungDerZeichnung(string Anzahl) => new DitaText($@"Possible problems were {Anzahl} recognised when the drawing was created.",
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
        <p class=""p"">{$@"Possible problems were {Anzahl} recognised when the drawing was created."}</p>
    </div>
  </body>
</html>",
        "MoeglicheProblemBeiErfassungDerZeichnung");

        /// <summary>
        /// The short text puts the prefix DN before both diameters, so callers pass the number
        /// alone: ("50", "40") gives "Nominal diameter enlargement: DN 50 is larger than DN 40 of
        /// an outgoing section." The paragraph carries no values and speaks of an as-built
        /// calculation.
        /// </summary>
        public static DitaText NennweitenVergroesserungAbgehend(string nennweiteZuGroß, string nennweiteAbgehend) => new DitaText(
        $@"Nominal diameter enlargement: DN {nennweiteZuGroß} is larger than DN {nennweiteAbgehend} of an outgoing section.",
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
        <p class=""p"">{$@"This error should be regarded as a warning if an as-built calculation is available."}</p>
    </div>
  </body>
</html>",
        "NennweitenVergroesserungAbgehend");

        /// <summary>
        /// Mirrors the outgoing variant, with "incoming" in the short text. Its paragraph is a
        /// separate literal that speaks of a stock calculation, so the two pages differ in wording.
        /// </summary>
        public static DitaText NennweitenVergroesserungEingehend(string nennweiteZuGroß, string nennweiteEingehend) => new DitaText(
        $@"Nominal diameter enlargement: DN {nennweiteZuGroß} is larger than DN {nennweiteEingehend} of an incoming section.",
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
        <p class=""p"">{$@"This error should be regarded as a warning if a stock calculation is available."}</p>
    </div>
  </body>
</html>",
        "NennweitenVergroesserungEingehend");

        /// <summary>
        /// Reduction counterpart of the enlargement messages, where the first value is the smaller
        /// diameter. Example: ("32", "40") yields "Nominal diameter reduction: DN 32 is smaller
        /// than DN 40 of an outgoing section." The paragraph advice matches the incoming variant
        /// below word for word.
        /// </summary>
        public static DitaText NennweitenVerkleinerungAbgehend(string nennweiteZuKlein, string nennweiteAbgehend) => new DitaText(
        $@"Nominal diameter reduction: DN {nennweiteZuKlein} is smaller than DN {nennweiteAbgehend} of an outgoing section.",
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
        <p class=""p"">{$@"Please select pipe series in the options that contain the required nominal diameters or larger and check the network for specified nominal diameters."}</p>
    </div>
  </body>
</html>",
        "NennweitenVerkleinerungAbgehend");

        /// <summary>
        /// Incoming variant of the reduction message. Its paragraph repeats the outgoing variant's
        /// advice as a separate literal, so the two pages stay alike only if both literals are
        /// edited together.
        /// </summary>
        public static DitaText NennweitenVerkleinerungEingehend(string nennweiteZuKlein, string nennweiteEingehend) => new DitaText(
        $@"Nominal diameter reduction: DN {nennweiteZuKlein} is smaller than DN {nennweiteEingehend} of an incoming section.",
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
        <p class=""p"">{$@"Please select pipe series in the options that contain the required nominal diameters or larger and check the network for specified nominal diameters."}</p>
    </div>
  </body>
</html>",
        "NennweitenVerkleinerungEingehend");

        /// <summary>
        /// Fixed message: the short text reports a ventilation section with no outgoing pipes, and
        /// the page only asks for its connection to be checked.
        /// </summary>
        public static DitaText NichtAngeschlosseneLtTeilstrecke() => new DitaText($@"Ventilation section has no outgoing pipes.",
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
        <p class=""p"">{$@"Please check the connection of the ventilation section."}</p>
    </div>
  </body>
</html>",
        "NichtAngeschlosseneLtTeilstrecke");

        /// <summary>
        /// fehlender_Druck is a lower bound. The text says at least this value, plus the losses of
        /// later sections, is missing, so the value passed does not include those later losses.
        /// Example: "2 kPa" gives "...at least 2 kPa plus pressure loss of subsequent partial
        /// sections is missing."
        /// </summary>
        public static DitaText NichtGenuegendDruckInTeilstrecke(string fehlender_Druck) => new DitaText($@"Insufficient pressure in partial section: at least {fehlender_Druck} plus pressure loss of subsequent partial sections is missing.",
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
        <p class=""p"">{$@"Insufficient pressure in partial section: at least {fehlender_Druck} plus pressure loss of subsequent partial sections is missing."}</p>
    </div>
  </body>
</html>",
        "NichtGenuegendDruckInTeilstrecke");

        /// <summary>
        /// medium comes before the word "connection", and anschluss is wrapped in single quotes:
        /// ("flow", "Pump 1") yields "Unconnected flow connection of 'Pump 1'". Neither text ends
        /// with a period.
        /// </summary>
        public static DitaText NichtVerbundenerAnschluss(string medium, string anschluss) => new DitaText($@"Unconnected {medium} connection of '{anschluss}'",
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
        <p class=""p"">{$@"Unconnected {medium} connection of '{anschluss}'"}</p>
    </div>
  </body>
</html>",
        "NichtVerbundenerAnschluss");

        /// <summary>
        /// Fixed notice. Both texts say the symbol is no longer supported and point to the consumer
        /// properties instead.
        /// </summary>
        public static DitaText NutzungseinheitenSymbolNichtMehrUnterstuezt() => new DitaText($@"The symbol for the utilisation unit is no longer supported. The utilisation unit can now be selected directly in the consumer properties.",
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
        <p class=""p"">{$@"The symbol for the utilisation unit is no longer supported. The utilisation unit can now be selected directly in the consumer properties."}</p>
    </div>
  </body>
</html>",
        "NutzungseinheitenSymbolNichtMehrUnterstuezt");

        /// <summary>
        /// Fixed text for a single open pipe end. The count is part of the literal, unlike
        /// OpenPipes, which takes the count as a string.
        /// </summary>
        public static DitaText OpenPipe1() => new DitaText($@"Pipe with 1 open pipe end",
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
        <p class=""p"">{$@"Pipe with 1 open pipe end"}</p>
    </div>
  </body>
</html>",
        "OpenPipe1");

        /// <summary>
        /// Same as OpenPipe1, with the count 2 written into the literal. The caller decides which
        /// of the two fixed variants, or OpenPipes, to use.
        /// </summary>
        public static DitaText OpenPipe2() => new DitaText($@"Pipe with 2 open pipe ends",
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
        <p class=""p"">{$@"Pipe with 2 open pipe ends"}</p>
    </div>
  </body>
</html>",
        "OpenPipe2");

        /// <summary>
        /// anzahl is inserted as a string and the sentence stays plural for every value: "1" yields
        /// "There are a total of 1 open pipe ends", and "7" yields "There are a total of 7 open
        /// pipe ends".
        /// </summary>
        public static DitaText OpenPipes(string anzahl) => new DitaText($@"There are a total of {anzahl} open pipe ends",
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
        <p class=""p"">{$@"There are a total of {anzahl} open pipe ends"}</p>
    </div>
  </body>
</html>",
        "OpenPipes");

        /// <summary>
        /// vorgabe lands inside the first quoted option name, and the two pressure-per-metre values
        /// appear only as wording; nothing is compared here. Example: ("80 Pa/m", "60 Pa/m", "100
        /// Pa/m") gives "...supply lines for 80 Pa/m dimensioned'... with 60 Pa/m is less than 100
        /// Pa/m." Both texts use the identical sentence.
        /// </summary>
        public static DitaText OptionenDeaktiviertWeilVerfuegbarerDruckZuKlein(string vorgabe, string verfuegbarer_Druck_pro_Meter, string minimaler_Druck_pro_Meter) => new DitaText(
        $@"Please deactivate the options 'Floor and individual supply lines for {vorgabe} dimensioned' and 'Main distribution lines tend to be smaller', as the available pressure in the most unfavourable flow path with {verfuegbarer_Druck_pro_Meter} is less than {minimaler_Druck_pro_Meter}.",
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
        <p class=""p"">{$@"Please deactivate the options 'Floor and individual supply lines for {vorgabe} dimensioned' and 'Main distribution lines tend to be smaller', as the available pressure in the most unfavourable flow path with {verfuegbarer_Druck_pro_Meter} is less than {minimaler_Druck_pro_Meter}."}</p>
    </div>
  </body>
</html>",
        "OptionenDeaktiviertWeilVerfuegbarerDruckZuKlein");
    }
}
