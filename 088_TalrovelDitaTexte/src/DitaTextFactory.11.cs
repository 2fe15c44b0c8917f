/*
 * Builds the fixed user messages for checks on a hydraulic heating distribution network and on
 * inliner sections, each returned as a DitaText. Every method is static and holds no state, so the
 * methods can be called in any order. Each one passes three values: a one-line summary, a small
 * HTML page around a body paragraph, and its own method name through nameof. The methods do no
 * formatting and only insert their string parameters into the text, so callers must supply
 * numbers, units and names already formatted. The HTML shell is identical in every method; only
 * the summary and the paragraph change.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no input, so every call yields the same summary and body. The third argument is
        /// the string "HzMagFehlt", so renaming the method also changes the value passed along with
        /// the message.
        /// </summary>
        public static DitaText HzMagFehlt()
        {
            // The HTML is a verbatim interpolated string. Quotes inside it are doubled and the CSS
            // braces are written {{ }} so they stay literal, while the single {...} hole inserts
            // the paragraph. A lone quote would end the string and a lone brace would open an
            // interpolation hole. The string starts with a line break before <html>, and the
            // stylesheet href is relative, so it resolves against wherever the page is loaded
            // from.
            return new DitaText("A diaphragm expansion vessel is required in the hydraulic distribution system.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"A diaphragm expansion vessel is required in the hydraulic distribution system."}</p>
    </div>
  </body>
</html>", nameof(HzMagFehlt));
        }

        /// <summary>
        /// The count is inserted as given, and only into the summary: "3" yields "A total of 3
        /// diaphragm expansion vessels are required ...". A null count leaves a gap, because
        /// interpolating a null string yields an empty string.
        /// </summary>
        public static DitaText HzMagsFehlen(string AnzahlMags)
        {
            // The body does not repeat the count; instead it states in words how many vessels are
            // needed, one per thermal generator plus one for the rest of the network. The inner $
            // has no placeholder, so the paragraph text is fixed whatever count is passed.
            return new DitaText(
                $"A total of {AnzahlMags} diaphragm expansion vessels are required in the hydraulic distribution system.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"One expansion vessel is required for each thermal generator. One expansion vessel is also required for the rest of the distribution system network."}</p>
    </div>
  </body>
</html>", nameof(HzMagsFehlen));
        }

        /// <summary>
        /// Summary and body carry the same two sentences. The 6 bar response pressure is part of
        /// the literal text, not a parameter, so a different pressure needs an edit in both places.
        /// </summary>
        public static DitaText HzSicherheitsVentilFehlt()
        {
            return new DitaText("A safety valve is required in the hydraulic distribution system. For the design of a diaphragm expansion vessel, a safety valve with a response pressure of 6 bar is assumed if necessary.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"A safety valve is required in the hydraulic distribution system. For the design of a diaphragm expansion vessel, a safety valve with a response pressure of 6 bar is assumed if necessary."}</p>
    </div>
  </body>
</html>", nameof(HzSicherheitsVentilFehlt));
        }

        /// <summary>
        /// Summary and body are the same sentence, and the method takes no input, so the message
        /// cannot identify which section failed to record.
        /// </summary>
        public static DitaText HZ_HydraulischeAbschnitteErfassungsFehler()
        {
            return new DitaText("Errors when recording the hydraulic sections.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Errors when recording the hydraulic sections."}</p>
    </div>
  </body>
</html>", nameof(HZ_HydraulischeAbschnitteErfassungsFehler));
        }

        /// <summary>
        /// The minimum volume goes into both summary and body and no unit is added, so the caller's
        /// string must carry one: "500 l" yields "... minimum volume of 500 l.". The nameof
        /// argument keeps the ü of the method name.
        /// </summary>
        public static DitaText HZ_KeinPufferspeicherVerfügbar(string volumenMin)
        {
            return new DitaText($"No buffer tank available with the required minimum volume of {volumenMin}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"No buffer tank available with the required minimum volume of {volumenMin}."}</p>
    </div>
  </body>
</html>", nameof(HZ_KeinPufferspeicherVerfügbar));
        }

        /// <summary>
        /// Both temperatures appear only in the summary, primary first and secondary second; the
        /// body is a generic hint to check the heat exchanger temperatures. This summary requires
        /// primary lower than secondary, the reverse of HZ_WT_PrimaerGroesserSekundaerTemperatur,
        /// which shares this body. Both parameters are strings, so swapping the arguments swaps the
        /// values in the sentence without any error.
        /// </summary>
        public static DitaText HZ_KT_PrimaerKleinerSekundaerTemperatur(string primäreVorlaufTemperatur, string sekundäreVorlaufTemperatur)
        {
            return new DitaText($"The primary flow temperature {primäreVorlaufTemperatur} must be lower than the secondary flow temperature {sekundäreVorlaufTemperatur}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please check the temperatures at the inlet and outlet of the heat exchanger."}</p>
    </div>
  </body>
</html>", nameof(HZ_KT_PrimaerKleinerSekundaerTemperatur));
        }

        /// <summary>
        /// The summary states that networks with more than one thermal generator need a licence.
        /// The body does not repeat this but gives only a sales contact line. The nameof argument
        /// keeps the ü of the method name.
        /// </summary>
        public static DitaText HZ_LizenzFür_MultiKessel_fehlt()
        {
            return new DitaText("Distribution systems with more than one thermal generator are only taken into account with a corresponding licence.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Please contact Talrovel Sales for further information: sales@vendor.example."}</p>
    </div>
  </body>
</html>", nameof(HZ_LizenzFür_MultiKessel_fehlt));
        }

        /// <summary>
        /// Summary and body are the same sentence, stating the rule of at least one circulation
        /// circuit per thermal generator. Because the method takes no input, the message cannot say
        /// which generator lacks a circuit.
        /// </summary>
        public static DitaText HZ_Mindestens1ZirkulationsKreis()
        {
            return new DitaText("For technical reasons, at least one circulation circuit is required for each thermal generator.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"For technical reasons, at least one circulation circuit is required for each thermal generator."}</p>
    </div>
  </body>
</html>", nameof(HZ_Mindestens1ZirkulationsKreis));
        }

        /// <summary>
        /// Both values appear only in the summary, in parameter order. For example, "2 kW" and "5
        /// kW" yield "The required power of 2 kW is less than 5 kW.". The body is a generic request
        /// to check the entries.
        /// </summary>
        public static DitaText HZ_Mindest_Leistung_Hinweis(string leistung, string minleistung)
        {
            return new DitaText($"The required power of {leistung} is less than {minleistung}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please check the entries you have made."}</p>
    </div>
  </body>
</html>", nameof(HZ_Mindest_Leistung_Hinweis));
        }

        /// <summary>
        /// The three strings fill the summary in parameter order: mass flow, consumer power, then
        /// minimum mass flow. For example, "10 kg/h", "0.5 kW" and "20 kg/h" yield "The required
        /// mass flow of 10 kg/h for the consumer with 0.5 kW is less than 20 kg/h.". All three are
        /// strings, so arguments passed in the wrong order compile and silently scramble the
        /// sentence. The body is the same generic request used by HZ_Mindest_Leistung_Hinweis.
        /// </summary>
        public static DitaText HZ_Mindest_Massenstrom_Hinweis(string massenstrom, string leistung, string minmassenstrm)
        {
            return new DitaText($"The required mass flow of {massenstrom} for the consumer with {leistung} is less than {minmassenstrm}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please check the entries you have made."}</p>
    </div>
  </body>
</html>", nameof(HZ_Mindest_Massenstrom_Hinweis));
        }

        /// <summary>
        /// Plural form for several mixer circuits; summary and body are the same sentence.
        /// HZ_MischerschaltungNichtErkannt is the single-circuit form, and its body adds a cause to
        /// check.
        /// </summary>
        public static DitaText HZ_MischerSchaltungenNichtErkannt()
        {
            return new DitaText("One or more mixer circuits were not recognised.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"One or more mixer circuits were not recognised."}</p>
    </div>
  </body>
</html>", nameof(HZ_MischerSchaltungenNichtErkannt));
        }

        /// <summary>
        /// Single-circuit form. Its body replaces the summary with the cause to check: consumers
        /// supplied via different hydraulic circuits.
        /// </summary>
        public static DitaText HZ_MischerschaltungNichtErkannt()
        {
            return new DitaText("The mixer circuit could not be recognised", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Please check that consumers are not supplied via different hydraulic circuits."}</p>
    </div>
  </body>
</html>", nameof(HZ_MischerschaltungNichtErkannt));
        }

        /// <summary>
        /// Fixed text for a buffer tank design that lacks the recharging capacity; summary and body
        /// match.
        /// </summary>
        public static DitaText HZ_NachladeLeistungPufferspeicherFehlt()
        {
            return new DitaText("For the design of the buffer storage tank, the specification of the recharging capacity is missing.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"For the design of the buffer storage tank, the specification of the recharging capacity is missing."}</p>
    </div>
  </body>
</html>", nameof(HZ_NachladeLeistungPufferspeicherFehlt));
        }

        /// <summary>
        /// The share is followed by a literal % in both summary and body, so the caller must pass a
        /// bare number: "85" yields "The heat generator covers 85% of the maximum demand.". A value
        /// that already ends in % prints the sign twice.
        /// </summary>
        public static DitaText HZ_QAbgabeWaermeErzeugerAnteilBedarf(string anteilInProzent)
        {
            return new DitaText($"The heat generator covers {anteilInProzent}% of the maximum demand.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"The heat generator covers {anteilInProzent}% of the maximum demand."}</p>
    </div>
  </body>
</html>", nameof(HZ_QAbgabeWaermeErzeugerAnteilBedarf));
        }

        /// <summary>
        /// The summary only says no output has been entered. The body adds the consequence shown to
        /// the user: the pipe network is sized solely from the summed consumer output.
        /// </summary>
        public static DitaText HZ_QAbgabeWaermeErzeugerNichtAngegeben()
        {
            return new DitaText("No output power has yet been entered for the heat generator.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"The output of the heat generator has not been specified. The pipe network is dimensioned solely on the basis of the totalised output of the consumers."}</p>
    </div>
  </body>
</html>", nameof(HZ_QAbgabeWaermeErzeugerNichtAngegeben));
        }

        /// <summary>
        /// Both outputs appear in summary and body inside parentheses, generator first and largest
        /// consumer second. No unit is appended, so "8 kW" and "12 kW" yield "... heat generator (8
        /// kW) is not sufficient to supply the largest consumer (12 kW).".
        /// </summary>
        public static DitaText HZ_QAbgabeWaermeErzeugerZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            return new DitaText($"The output of the heat generator ({erzeugerLeistungInkW}) is not sufficient to supply the largest consumer ({verbraucherLeistungInkW}).", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"The output of the heat generator ({erzeugerLeistungInkW}) is not sufficient to supply the largest consumer ({verbraucherLeistungInkW})."}</p>
    </div>
  </body>
</html>", nameof(HZ_QAbgabeWaermeErzeugerZuKlein));
        }

        /// <summary>
        /// The component name is quoted only in the summary. The body is a generic sentence that
        /// names no component.
        /// </summary>
        public static DitaText HZ_RegulierVentilNichtEinstellbar(string bauteilName)
        {
            return new DitaText($"The regulating valve '{bauteilName}' cannot be adjusted, please check the component.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Adjustment of this component is not possible."}</p>
    </div>
  </body>
</html>", nameof(HZ_RegulierVentilNichtEinstellbar));
        }

        /// <summary>
        /// The valve name and the XP band value are both placed in single quotes, and summary and
        /// body are the same text. The band string is inserted as given, so any unit must be part
        /// of it.
        /// </summary>
        public static DitaText HZ_RegulierVentilXpBandError(string bauteilName, string regelDifferenz)
        {
            return new DitaText($"The thermostatic valve '{bauteilName}' does not support the XP band of '{regelDifferenz}'. Please select a different thermostatic valve or XP band.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"The thermostatic valve '{bauteilName}' does not support the XP band of '{regelDifferenz}'. Please select a different thermostatic valve or XP band."}</p>
    </div>
  </body>
</html>", nameof(HZ_RegulierVentilXpBandError));
        }

        /// <summary>
        /// Fixed text requiring a short pipe section between an end component and a manifold;
        /// summary and body match.
        /// </summary>
        public static DitaText HZ_RohrstueckZwischenStopfenUndVerteiler()
        {
            return new DitaText("For technical software reasons, a (short) pipe section must be planned between the end component and a manifold.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"For technical software reasons, a (short) pipe section must be planned between the end component and a manifold."}</p>
    </div>
  </body>
</html>", nameof(HZ_RohrstueckZwischenStopfenUndVerteiler));
        }

        /// <summary>
        /// The summary says partial sections cannot be designed because no mass flow was found; the
        /// body only asks for a check of the drawn network. HZ_TeilstreckeOhneMassenstrom is the
        /// message for a single section without mass flow.
        /// </summary>
        public static DitaText HZ_TeilstreckenMassenstromNichtGesetzt()
        {
            return new DitaText("Partial sections cannot be designed as no mass flow could be determined.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Please check the drawn network."}</p>
    </div>
  </body>
</html>", nameof(HZ_TeilstreckenMassenstromNichtGesetzt));
        }

        /// <summary>
        /// Single-section counterpart of HZ_TeilstreckenMassenstromNichtGesetzt. Here summary and
        /// body are the same sentence.
        /// </summary>
        public static DitaText HZ_TeilstreckeOhneMassenstrom()
        {
            return new DitaText("Section without mass flow: please check the drawn network.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Section without mass flow: please check the drawn network."}</p>
    </div>
  </body>
</html>", nameof(HZ_TeilstreckeOhneMassenstrom));
        }

        /// <summary>
        /// The valve manufacturer comes first and the controller manufacturer second, each in
        /// single quotes, only in the summary. The body asks whether the pairing is permissible or
        /// needs accessories, and names neither manufacturer.
        /// </summary>
        public static DitaText HZ_ThermostatkopfPasstNichtZumVentil(string ventilhersteller, string reglerhersteller)
        {
            return new DitaText($"The manufacturer combination of valve '{ventilhersteller}' and controller '{reglerhersteller}' must be checked.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please check whether this combination is permissible and whether additional accessories may be required."}</p>
    </div>
  </body>
</html>", nameof(HZ_ThermostatkopfPasstNichtZumVentil));
        }

        /// <summary>
        /// Fixed text for pipe routing that combines hydraulic sections in a disallowed way. The
        /// body shortens it to a request to check the network.
        /// </summary>
        public static DitaText HZ_UngueltigeLeitungsfuehrung()
        {
            return new DitaText("Incorrect pipe routing with unauthorised combination of hydraulic sections.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Please check the network."}</p>
    </div>
  </body>
</html>", nameof(HZ_UngueltigeLeitungsfuehrung));
        }

        /// <summary>
        /// The KV value is inserted as given after a colon, only in the summary: "0" yields "The
        /// component has an invalid KV value: 0.". The body asks for a check of the component's KV
        /// value without repeating it.
        /// </summary>
        public static DitaText HZ_UngueltigerKvWert(string kvWert)
        {
            return new DitaText($"The component has an invalid KV value: {kvWert}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please check the KV value set for the component."}</p>
    </div>
  </body>
</html>", nameof(HZ_UngueltigerKvWert));
        }

        /// <summary>
        /// The summary states the rule that a consumer's flow and return must connect to the
        /// regulation of one hydraulic section. The body rephrases that rule as what to check.
        /// </summary>
        public static DitaText HZ_VerbraucherAnUnterschiedlichenHydraulischenAbschnitten()
        {
            return new DitaText("The flow and return of the consumer must be connected to the regulation technology of the same hydraulic section.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Check whether the flow and return of the consumer are routed to the same regulation technology."}</p>
    </div>
  </body>
</html>", nameof(HZ_VerbraucherAnUnterschiedlichenHydraulischenAbschnitten));
        }

        /// <summary>
        /// The string fills the quoted type slot of the summary only. The body states the rule that
        /// a consumer unit is either not connected at all or fully connected. The nameof argument
        /// keeps the ä of the method name.
        /// </summary>
        public static DitaText HZ_VerbraucherNichtVollständigAngeschlossen(string bauteilName)
        {
            return new DitaText($"The consumer of type '{bauteilName}' is not fully connected.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"A consumer unit must either not be connected at all or connected completely."}</p>
    </div>
  </body>
</html>", nameof(HZ_VerbraucherNichtVollständigAngeschlossen));
        }

        /// <summary>
        /// The consumer label is quoted only in the summary. The body asks the user to adjust the
        /// power at the consumer.
        /// </summary>
        public static DitaText HZ_VerbraucherOhneLeistung(string bauteil)
        {
            return new DitaText($"No power is entered in consumer '{bauteil}'.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please adjust the power at the consumer."}</p>
    </div>
  </body>
</html>", nameof(HZ_VerbraucherOhneLeistung));
        }

        /// <summary>
        /// Mirror of HZ_KT_PrimaerKleinerSekundaerTemperatur, with the same parameters and body,
        /// but this summary requires the primary flow temperature to be greater than the secondary.
        /// Only the summary tells the two messages apart, so the caller must pick the one that
        /// matches the direction of its check.
        /// </summary>
        public static DitaText HZ_WT_PrimaerGroesserSekundaerTemperatur(string primäreVorlaufTemperatur, string sekundäreVorlaufTemperatur)
        {
            return new DitaText($"The primary flow temperature {primäreVorlaufTemperatur} must be greater than the secondary flow temperature {sekundäreVorlaufTemperatur}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please check the temperatures at the inlet and outlet of the heat exchanger."}</p>
    </div>
  </body>
</html>", nameof(HZ_WT_PrimaerGroesserSekundaerTemperatur));
        }

        /// <summary>
        /// Fixed text for a circulation circuit without a pump, and the body turns it into the
        /// instruction to add one. Unlike most names here it has no HZ_ prefix, and nameof passes
        /// it as written.
        /// </summary>
        public static DitaText InDemZirkulationskreisWurdeKeinePumpeGefunden()
        {
            return new DitaText("There is no pump in the circulation circuit.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Please add a pump to the circulation circuit."}</p>
    </div>
  </body>
</html>", nameof(InDemZirkulationskreisWurdeKeinePumpeGefunden));
        }

        /// <summary>
        /// The component label is quoted in both summary and body, which are the same sentence.
        /// </summary>
        public static DitaText InlinerBauteilUngueltig(string bauteil)
        {
            return new DitaText($"Invalid component: '{bauteil}' in inliner section.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Invalid component: '{bauteil}' in inliner section."}</p>
    </div>
  </body>
</html>", nameof(InlinerBauteilUngueltig));
        }

        /// <summary>
        /// Fixed text for an inliner header component with no matching base component; summary and
        /// body match.
        /// </summary>
        public static DitaText InlinerFussbauteilFehlt()
        {
            return new DitaText("There is an inliner header component without a corresponding base component.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"There is an inliner header component without a corresponding base component."}</p>
    </div>
  </body>
</html>", nameof(InlinerFussbauteilFehlt));
        }

        /// <summary>
        /// Forbids insulation on the inliner inner pipe. InlinerInnenRohrVorGedaemmt is the
        /// separate message for pre-insulated pipe material assigned to that pipe.
        /// </summary>
        public static DitaText InlinerInnenRohrGedaemmt()
        {
            return new DitaText("Inliner inner pipe must not be insulated.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Inliner inner pipe must not be insulated."}</p>
    </div>
  </body>
</html>", nameof(InlinerInnenRohrGedaemmt));
        }

        /// <summary>
        /// Counterpart of InlinerInnenRohrGedaemmt for pre-insulated pipe material; summary and
        /// body match.
        /// </summary>
        public static DitaText InlinerInnenRohrVorGedaemmt()
        {
            return new DitaText("No pre-insulated pipe material may be assigned to the inliner inner pipe.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"No pre-insulated pipe material may be assigned to the inliner inner pipe."}</p>
    </div>
  </body>
</html>", nameof(InlinerInnenRohrVorGedaemmt));
        }
    }
}
