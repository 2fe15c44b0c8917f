/*
 * Builds DitaText messages for checks on pipe networks, valves, pressure stages and drawings, with
 * one static method per message kind. Each method passes the DitaText constructor three values in
 * the same order: a one-line summary, a complete HTML page whose only paragraph holds a longer
 * explanation, and an identifier string equal to the method's own name. Summaries that carry
 * caller values are built with string.Format, and fixed summaries are plain literals. No method
 * reads or writes shared state, so the methods can be called in any order and any number of times.
 */
using System;
using System.Linq;

using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// The circulation system name appears quoted before a colon with no space after it. For
        /// example, "Loop A" gives "'Loop A':The simulation calculation must still be carried
        /// out…". The detail paragraph is a fixed sentence, so the name shows only in the summary.
        /// </summary>
        public static DitaText TW_Simualtionspflicht_thermisch(string zirkulationsAnlage){ 
						// The HTML page is itself a format string: {0} inside the paragraph
						// receives the detail text. The CSS braces are written as {{ and }} so
						// that string.Format emits single braces. A single unescaped brace in the
						// template would make string.Format throw a FormatException. Every method
						// below repeats this template.
						return new DitaText(
					string.Format(@"'{0}':The simulation calculation must still be carried out for complete verification of the hydronic balancing.", zirkulationsAnlage),
					string.Format(@"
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
</html>", string.Format(@"The operating points determined in the standard can deviate from the real operating points. A physical simulation is therefore essential to ensure hydronic balancing. Please carry out the simulation for the circulation system.", zirkulationsAnlage)),
					"TW_Simualtionspflicht_thermisch");
            }

        /// <summary>
        /// The summary takes three preformatted strings. For example, kvSoll "2.5", kvMin "0.1" and
        /// kvMax "1.8" give "…(target: 2.5) … (KV range: 0.1 - 1.8)." The values are inserted
        /// exactly as passed, so units and decimal separators must already be part of them.
        /// </summary>
        public static DitaText TW_StatischesRegulierVentilKonnteNichtEingestelltWerden(string kvSoll, string kvMin, string kvMax){ 
						// The detail paragraph is the same sentence on every call; only the
						// summary shows the KV figures.
						return new DitaText(
					string.Format(@"The required KV value (target: {0}) from the calculation cannot be set by the selected regulating valve (KV range: {1} - {2}).", kvSoll, kvMin, kvMax),
					string.Format(@"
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
</html>", string.Format(@"The hydraulic balancing of the system must be verified with the simulation.", kvSoll, kvMin, kvMax)),
					"TW_StatischesRegulierVentilKonnteNichtEingestelltWerden");
            }

        /// <summary>
        /// The summary and the detail paragraph are the same sentence with the station quoted. A
        /// null station formats as an empty string, which gives "''" in both places.
        /// </summary>
        public static DitaText TW_TrennstationFoerderdruckFehlt(string station){ 
						// The last constructor argument repeats the method name verbatim, as in
						// every method here. Renaming the method does not change this string.
						return new DitaText(
					string.Format(@"For the safety isolating station '{0}', the delivery pressure is missing.", station),
					string.Format(@"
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
</html>", string.Format(@"For the safety isolating station '{0}', the delivery pressure is missing.", station)),
					"TW_TrennstationFoerderdruckFehlt");
            }

        /// <summary>
        /// Both flow values are shown as given. For example, "12 m³/h" and "8 m³/h" produce "The
        /// required peak flow rate of 12 m³/h cannot be conveyed (max. 8 m³/h with additional
        /// feed)." The paragraph gives only the fixed advice to divide the consumers.
        /// </summary>
        public static DitaText TW_TrennstationFoerderstromZuGross(string förderstrom, string maxFörderstrom){ 
						return new DitaText(
					string.Format(@"The required peak flow rate of {0} cannot be conveyed (max. {1} with additional feed).", förderstrom, maxFörderstrom),
					string.Format(@"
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
</html>", string.Format(@"Please divide the consumers into several separation stations.", förderstrom, maxFörderstrom)),
					"TW_TrennstationFoerderstromZuGross");
            }

        /// <summary>
        /// With no parameters, the summary is a literal rather than a format result. The detail
        /// text is passed as the format argument of the page, so its characters are not parsed and
        /// braces in it would need no doubling.
        /// </summary>
        public static DitaText TW_TrennstationMagFehlt(){ 
						// The argument order stays the same here: summary first, then the HTML
						// page, then the identifier.
						return new DitaText(
					
					"No diaphragm expansion tank was planned after the separating station. [TELVIRO]",
					string.Format(@"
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
</html>", "Temperature changes in the system lead to pressure fluctuations, which can cause malfunctions or interruptions in operation. These pressure fluctuations are absorbed and eliminated with a diaphragm expansion vessel, which also reduces the number of cycles due to very small withdrawals on the pressure side."),
					"TW_TrennstationMagFehlt");
            }

        /// <summary>
        /// Only the summary shows the flow rate. For example, "5 l/s" yields "The required peak
        /// flow rate of 5 l/s cannot be permanently conveyed. A second inlet is therefore
        /// required." The paragraph asks in fixed wording for a second inlet.
        /// </summary>
        public static DitaText TW_TrennstationZweiterZulaufWirdBenoetigt(string förderstrom){ 
						// The detail sentence here runs through string.Format as a format string
						// of its own. Any brace added to it must therefore be doubled, unlike the
						// literal detail texts of the methods without parameters.
						return new DitaText(
					string.Format(@"The required peak flow rate of {0} cannot be permanently conveyed. A second inlet is therefore required.", förderstrom),
					string.Format(@"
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
</html>", string.Format(@"Please plan a second inlet and the supply for this.", förderstrom)),
					"TW_TrennstationZweiterZulaufWirdBenoetigt");
            }

        /// <summary>
        /// The method does not compare the two hardness strings; it only words a result that the
        /// caller has already reached. For example, "8 °dH" and "10 °dH" read "…the input hardness
        /// 8 °dH is less than or equal to the target hardness 10 °dH." The summary and the
        /// paragraph carry this same sentence.
        /// </summary>
        public static DitaText TW_UeberfluessigerEnthaerter(string aktuelleWasserhärte, string zielWasserhärte){ 
						return new DitaText(
					string.Format(@"The softening system is not required as the input hardness {0} is less than or equal to the target hardness {1}.", aktuelleWasserhärte, zielWasserhärte),
					string.Format(@"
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
</html>", string.Format(@"The softening system is not required as the input hardness {0} is less than or equal to the target hardness {1}.", aktuelleWasserhärte, zielWasserhärte)),
					"TW_UeberfluessigerEnthaerter");
            }

        /// <summary>
        /// For nutzungsartId "X", the summary and the paragraph both read "Unknown utilisation type
        /// 'X' is ignored." Leaving the entry out is not done here; this method only builds the
        /// text.
        /// </summary>
        public static DitaText TW_unbekannteNutzungsart(string nutzungsartId){ 
						// The inner string.Format fills the sentence first, and its result becomes
						// argument {0} of the outer call. Caller values therefore never pass
						// through the template's own format parsing.
						return new DitaText(
					string.Format(@"Unknown utilisation type '{0}' is ignored.", nutzungsartId),
					string.Format(@"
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
</html>", string.Format(@"Unknown utilisation type '{0}' is ignored.", nutzungsartId)),
					"TW_unbekannteNutzungsart");
            }

        /// <summary>
        /// This message has the same shape as the utilisation-type message, with the unit id
        /// quoted. For example, "U7" gives "Unknown utilisation unit 'U7' is ignored." in both
        /// places.
        /// </summary>
        public static DitaText TW_unbekannteNutzungseinheit(string nutzungseinheitId){ 
						return new DitaText(
					string.Format(@"Unknown utilisation unit '{0}' is ignored.", nutzungseinheitId),
					string.Format(@"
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
</html>", string.Format(@"Unknown utilisation unit '{0}' is ignored.", nutzungseinheitId)),
					"TW_unbekannteNutzungseinheit");
            }

        /// <summary>
        /// Both valve names are quoted in argument order. For example, "A" and "B" yield "Mixture
        /// of 'A' and 'B' not permitted.", and swapping the arguments swaps the names in the text.
        /// The paragraph asks in fixed wording for one variant to be chosen.
        /// </summary>
        public static DitaText TW_UnerlaubteMischungVonAutoRegulierventilen(string regulierventil1, string regulierventil2){ 
						// The summary is the only part of this message that names the valves.
						return new DitaText(
					string.Format(@"Mixture of '{0}' and '{1}' not permitted.", regulierventil1, regulierventil2),
					string.Format(@"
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
</html>", string.Format(@"Please decide in favour of one variant.", regulierventil1, regulierventil2)),
					"TW_UnerlaubteMischungVonAutoRegulierventilen");
            }

        /// <summary>
        /// The summary and the paragraph are the same literal sentence, so the text does not
        /// identify which circuit or bypass is meant.
        /// </summary>
        public static DitaText TW_UngueltigerBypassInZirkulationskreis(){ 
						return new DitaText(
					
					"Invalid bypass in circulation circuit.",
					string.Format(@"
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
</html>", "Invalid bypass in circulation circuit."),
					"TW_UngueltigerBypassInZirkulationskreis");
            }

        /// <summary>
        /// The summary is a fixed literal that carries a standard reference in brackets. The
        /// paragraph explains the rule at more length and leaves out that reference.
        /// </summary>
        public static DitaText TW_UngueltigesBauteilInHydrFliessweg(){ 
						return new DitaText(
					
					"Impermissible component in the flow path to the LWÜ [DIN 1988-600 | Para. 4.2]",
					string.Format(@"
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
</html>", "To ensure supply reliability in the event of fire, components such as filters, pressure reducers and a pressure booster system are not permitted in the flow path to the LWÜ or type F wall hydrant."),
					"TW_UngueltigesBauteilInHydrFliessweg");
            }

        /// <summary>
        /// The count is passed as a string and inserted unchanged. For example, "3" gives
        /// "…recommended in 3 sections. [DIN 1988-200 para. 12.3.2]". Only the summary carries the
        /// bracketed reference; the paragraph repeats the sentence without it.
        /// </summary>
        public static DitaText TW_WasserhärteValidierung(string AnzahlTeilstreckenInError){ 
						// The page links commonltr.css by a relative href and adds an inline rule
						// for the body font. The browser resolves that link against the location
						// from which the HTML is displayed.
						return new DitaText(
					string.Format(@"Water treatment measures to prevent stone formation are recommended in {0} sections. [DIN 1988-200 para. 12.3.2]", AnzahlTeilstreckenInError),
					string.Format(@"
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
</html>", string.Format(@"Water treatment measures to prevent stone formation are recommended in {0} sections.", AnzahlTeilstreckenInError)),
					"TW_WasserhärteValidierung");
            }

        /// <summary>
        /// The summary states that a section may have only one incoming section. The paragraph only
        /// asks for the drawing to be checked, and neither text names the section.
        /// </summary>
        public static DitaText TW_ZuvieleEingehendeTeilstrecken(){ 
						return new DitaText(
					
					"Drawing error: this section may only have one incoming section.",
					string.Format(@"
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
</html>", "Please check the drawing."),
					"TW_ZuvieleEingehendeTeilstrecken");
            }

        /// <summary>
        /// Both strings are fixed. The summary states the rule for the transfer injection pipe
        /// component, and the paragraph asks for the intended use and the installation to be
        /// checked.
        /// </summary>
        public static DitaText UebergangEinspritzleitungAusserhalbVonBypass(){ 
						return new DitaText(
					
					"A transfer injection pipe component may only be used in combination with an injection circuit.",
					string.Format(@"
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
</html>", "Please check the intended use and the installation situation."),
					"UebergangEinspritzleitungAusserhalbVonBypass");
            }

        /// <summary>
        /// The summary and the paragraph are the same literal, and both already contain the
        /// instruction to replace the injection valve.
        /// </summary>
        public static DitaText UebergangEinspritzleitungFehltInEinspritzschaltung(){ 
						return new DitaText(
					
					"An injection circuit has been recognised. Please replace the injection valve with a transfer injection pipe component.",
					string.Format(@"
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
</html>", "An injection circuit has been recognised. Please replace the injection valve with a transfer injection pipe component."),
					"UebergangEinspritzleitungFehltInEinspritzschaltung");
            }

        /// <summary>
        /// The summary and the paragraph are the same literal sentence. The identifier passed last
        /// repeats this long method name in full.
        /// </summary>
        public static DitaText UengueltigeDruckstufe_DerFliesswegErstrecktSichUeberMehrAlsEineDruckstufe(){ 
						return new DitaText(
					
					"Invalid pressure stage: the flow path extends over more than one pressure stage.",
					string.Format(@"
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
</html>", "Invalid pressure stage: the flow path extends over more than one pressure stage."),
					"UengueltigeDruckstufe_DerFliesswegErstrecktSichUeberMehrAlsEineDruckstufe");
            }

        /// <summary>
        /// The summary and the paragraph match, as in the other pressure-stage message. Only the
        /// method name and the identifier tell the two messages apart.
        /// </summary>
        public static DitaText UengueltigeDruckstufe_EineDruckregulierungseinheitDarfNichtTeilEinerZirkulierendenLeitungSein(){ 
						return new DitaText(
					
					"Invalid pressure stage: a pressure regulation unit must not be part of a circulating pipe.",
					string.Format(@"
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
</html>", "Invalid pressure stage: a pressure regulation unit must not be part of a circulating pipe."),
					"UengueltigeDruckstufe_EineDruckregulierungseinheitDarfNichtTeilEinerZirkulierendenLeitungSein");
            }

        /// <summary>
        /// The mixer temperature fills the first slot and the incoming temperature the second. For
        /// example, "60 °C" and "55 °C" give "The flow temperature (60 °C) entered in the mixer is
        /// ignored … incoming temperature of 55 °C." This method does not switch which temperature
        /// the calculation uses; it only reports the switch.
        /// </summary>
        public static DitaText UmlenkschaltungVorlauftemperaturWirdIgnoriert(string mischerTemperatur, string vorlaufTemperatur){ 
						// The summary and the paragraph are each formatted separately with the
						// same two values, so they read identically.
						return new DitaText(
					string.Format(@"The flow temperature ({0}) entered in the mixer is ignored in the case of a diverter circuit. The calculation continues with the incoming temperature of {1}.", mischerTemperatur, vorlaufTemperatur),
					string.Format(@"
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
</html>", string.Format(@"The flow temperature ({0}) entered in the mixer is ignored in the case of a diverter circuit. The calculation continues with the incoming temperature of {1}.", mischerTemperatur, vorlaufTemperatur)),
					"UmlenkschaltungVorlauftemperaturWirdIgnoriert");
            }

        /// <summary>
        /// The property name comes first and the view model second, both quoted. For example,
        /// "Width" and "PipeLabel" give "Labelling feature 'Width' of 'PipeLabel' is no longer
        /// available. Please update the labelling template."
        /// </summary>
        public static DitaText UnbekanntesBeschriftungsProperty(string propertyName, string beschriftungsViewModel){ 
						return new DitaText(
					string.Format(@"Labelling feature '{0}' of '{1}' is no longer available. Please update the labelling template.", propertyName, beschriftungsViewModel),
					string.Format(@"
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
</html>", string.Format(@"Labelling feature '{0}' of '{1}' is no longer available. Please update the labelling template.", propertyName, beschriftungsViewModel)),
					"UnbekanntesBeschriftungsProperty");
            }

        /// <summary>
        /// The symbol follows the colon without quotes. For example, "XY" gives "Unknown drawing
        /// component: XY", and an empty symbol leaves the text ending in ": ".
        /// </summary>
        public static DitaText UnbekanntesZeichnungsBauteil(string Symbol){ 
						return new DitaText(
					string.Format(@"Unknown drawing component: {0}", Symbol),
					string.Format(@"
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
</html>", string.Format(@"Unknown drawing component: {0}", Symbol)),
					"UnbekanntesZeichnungsBauteil");
            }

        /// <summary>
        /// The summary carries a bracketed standard reference. The paragraph only asks for a
        /// ventilation pipe to be added for the downpipe.
        /// </summary>
        public static DitaText UnbeluefteteFallleitung(){ 
						return new DitaText(
					
					"Downpipe has no ventilation [DIN 1986-100 | Para. 6.5.1]",
					string.Format(@"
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
</html>", "Please add a ventilation pipe for the downpipe."),
					"UnbeluefteteFallleitung");
            }

        /// <summary>
        /// The summary and the paragraph are the same short literal, so nothing in the text names
        /// the connection concerned.
        /// </summary>
        public static DitaText UngueltigeBauteilverbindung(){ 
						return new DitaText(
					
					"Invalid component connection.",
					string.Format(@"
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
</html>", "Invalid component connection."),
					"UngueltigeBauteilverbindung");
            }

        /// <summary>
        /// The summary names the interlinking problem. The paragraph points at the flow path and at
        /// the ventilation or interlinking type as the things to check.
        /// </summary>
        public static DitaText UngueltigeLueftungsTeilstrecke(){ 
						return new DitaText(
					
					"Impermissible interlinking of ventilation sections in the ventilation flow path",
					string.Format(@"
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
</html>", "Please check the flow path and the type of ventilation or interlinking."),
					"UngueltigeLueftungsTeilstrecke");
            }

        /// <summary>
        /// The summary keeps the bracketed standard reference. The paragraph rewords it without the
        /// reference and adds a request to check the pipework.
        /// </summary>
        public static DitaText UngueltigerLueftungsZusammenschluss(){ 
						return new DitaText(
					
					"Combination of FT and SW ventilation pipework [DIN 1986-100 | Para. 6.5.4]",
					string.Format(@"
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
</html>", "Combination of FT and SW ventilation pipework. Please check the pipework."),
					"UngueltigerLueftungsZusammenschluss");
            }

        /// <summary>
        /// The summary and the paragraph are the same literal; neither text names the object or the
        /// segment.
        /// </summary>
        public static DitaText UngueltigeRohrsegmentDaten(){ 
						return new DitaText(
					
					"The object contains invalid data for a pipe segment.",
					string.Format(@"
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
</html>", "The object contains invalid data for a pipe segment."),
					"UngueltigeRohrsegmentDaten");
            }

        /// <summary>
        /// The summary reports that the circuit was not recognised. The paragraph only asks for the
        /// network to be checked.
        /// </summary>
        public static DitaText UngueltigerZirkulationskreis(){ 
						return new DitaText(
					
					"Circulation circuit could not be recognised.",
					string.Format(@"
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
</html>", "Please check the network."),
					"UngueltigerZirkulationskreis");
            }

        /// <summary>
        /// The summary and the paragraph carry the same sentence about the sub-network behind a
        /// ring.
        /// </summary>
        public static DitaText UngueltigeTeilstreckeHinterRing(){ 
						return new DitaText(
					
					"The sub-network behind a ring must be self-contained.",
					string.Format(@"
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
</html>", "The sub-network behind a ring must be self-contained."),
					"UngueltigeTeilstreckeHinterRing");
            }

        /// <summary>
        /// The handle appears quoted in the summary only. For example, "1A2" gives "The object with
        /// the handle: '1A2' contains invalid extended object data (XData)." The paragraph gives a
        /// fixed instruction to delete and redraw the object.
        /// </summary>
        public static DitaText UngueltigeXDaten(string handle){ 
						return new DitaText(
					string.Format(@"The object with the handle: '{0}' contains invalid extended object data (XData).", handle),
					string.Format(@"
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
</html>", string.Format(@"The displayed object must be deleted and redrawn.", handle)),
					"UngueltigeXDaten");
            }

        /// <summary>
        /// The three values fill the summary in order: component, consumer temperature, then
        /// generator temperature. For example, "HK1", "70 °C" and "80 °C" give "(HK1, 70 °C) does
        /// not correspond to the flow temperature of the heat generator (80 °C)." The paragraph
        /// asks in fixed wording for the consumer's temperature to be adjusted.
        /// </summary>
        public static DitaText UngültigeVorlauftemperatur(string bauteil, string VerbraucherVorlaufTemperatur, string ThermischerErzeugerVorlaufTemperatur){ 
						return new DitaText(
					string.Format(@"The flow temperature at the heat consumer ({0}, {1}) does not correspond to the flow temperature of the heat generator ({2}).", bauteil, VerbraucherVorlaufTemperatur, ThermischerErzeugerVorlaufTemperatur),
					string.Format(@"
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
</html>", string.Format(@"Please adjust the flow temperature at the heat consumer.", bauteil, VerbraucherVorlaufTemperatur, ThermischerErzeugerVorlaufTemperatur)),
					"UngültigeVorlauftemperatur");
            }

        /// <summary>
        /// The summary forbids a shut-off valve in the supply line to the expansion vessel. The
        /// paragraph narrows this rule to MAGs that are assigned to a thermal generator.
        /// </summary>
        public static DitaText UnnötigesRohrnetzMag(){ 
						return new DitaText(
					
					"The supply line to the diaphragm expansion vessel must not contain a shut-off valve.",
					string.Format(@"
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
</html>", "This applies in particular to MAGs that are assigned to a thermal generator."),
					"UnnötigesRohrnetzMag");
            }

        /// <summary>
        /// The four values are read as two pairs, each a flow path followed by its pressure. For
        /// example, "F1", "2.1 bar", "F2" and "1.8 bar" give "Flow path F1: 2.1 bar. Flow path F2:
        /// 1.8 bar."
        /// </summary>
        public static DitaText UnterschiedlicherFliessdruckFuerDenselbenVerbraucher(string erster_Fliessweg, string Fliessdruck_erster_Fliessweg, string Entnahmefliessweg, string Fliessdruck){ 
						// The summary and the paragraph are formatted from the same sentence and
						// the same four values, so both show both pairs.
						return new DitaText(
					string.Format(@"Different flow pressure for the same consumer. Flow path {0}: {1}. Flow path {2}: {3}.", erster_Fliessweg, Fliessdruck_erster_Fliessweg, Entnahmefliessweg, Fliessdruck),
					string.Format(@"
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
</html>", string.Format(@"Different flow pressure for the same consumer. Flow path {0}: {1}. Flow path {2}: {3}.", erster_Fliessweg, Fliessdruck_erster_Fliessweg, Entnahmefliessweg, Fliessdruck)),
					"UnterschiedlicherFliessdruckFuerDenselbenVerbraucher");
            }
    }
}
