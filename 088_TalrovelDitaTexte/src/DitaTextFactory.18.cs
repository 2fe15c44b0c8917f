/*
 * Builds the DitaText messages for problems found in pipe, ventilation, pressure, zeta value and
 * drawing checks. Each static method first forms a one-line plain text from fixed wording and its
 * string arguments. It then passes that text, an HTML page and its own name (via nameof) to the
 * DitaText constructor, so the three always travel together. Every page in this file repeats the
 * same head: UTF-8 charset, a commonltr.css link and an inline Segoe UI style. Only the paragraph
 * inside the taskbody div varies, so a styling change must be made in every method. The methods
 * keep no state, can be called in any order and each call returns a new DitaText.
 */
using System;
using System.Linq;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no parameters, so the plain text is a literal and is identical on every call, and
        /// the HTML paragraph repeats that same text.
        /// </summary>
        public static DitaText UnzulaessigeEditierteUmlenkungImInliner()
        {
            var sprachunabhaengig = "Inadmissible edited deflection within an inliner section.";
            // Inside this $@ string, doubled quotes give a single quote in the HTML and {{ }} give
            // literal CSS braces. A single brace there would open an interpolation hole and the
            // file would not compile.
            return new DitaText(sprachunabhaengig, $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{sprachunabhaengig}</p>
    </div>
  </body>
</html>", nameof(UnzulaessigeEditierteUmlenkungImInliner));
        }

        /// <summary>
        /// Same shape as the edited-deflection message, and only the plain text and the nameof
        /// value differ. The third argument is therefore what tells the two apart.
        /// </summary>
        public static DitaText UnzulaessigeGezeichneteUmlenkungImInliner()
        {
            var sprachunabhaengig = "Impermissibly drawn deflection within an inliner section.";
            return new DitaText(sprachunabhaengig, $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{sprachunabhaengig}</p>
    </div>
  </body>
</html>", nameof(UnzulaessigeGezeichneteUmlenkungImInliner));
        }

        /// <summary>
        /// The argument is appended after the colon as it is: "A, B" gives "Inadmissible
        /// combination of outgoing ventilation ducts: A, B". A null argument interpolates as an
        /// empty string and leaves the text ending in ": ".
        /// </summary>
        public static DitaText UnzulaessigeKombinationLtTypen(String teilstreckenTypListe)
        {
            var sprachunabhaengig = $"Inadmissible combination of outgoing ventilation ducts: {teilstreckenTypListe}";
            // The HTML paragraph holds a fixed request to check the combination instead of the
            // plain text, so the passed list appears only in the first argument. The nested $"..."
            // has no holes and yields the literal sentence.
            return new DitaText(sprachunabhaengig, $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please ensure that this is an authorised combination of outgoing ventilation ducts."}</p>
    </div>
  </body>
</html>", nameof(UnzulaessigeKombinationLtTypen));
        }



        /// <summary>
        /// As with the outgoing-duct message, the passed list ends the plain text and is absent
        /// from the HTML hint.
        /// </summary>
        public static DitaText UnzulaessigeKombinationLtWw(string teilstreckenTypListe)
        {
            var sprachunabhaengig = $"Inadmissible combination of ventilation and waste water pipe types: {teilstreckenTypListe}";
            return new DitaText(sprachunabhaengig, $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please ensure that this is a permitted combination of ventilation and wastewater pipe types."}</p>
    </div>
  </body>
</html>", nameof(UnzulaessigeKombinationLtWw));
        }

        /// <summary>
        /// Its HTML hint is word for word the sentence in UnzulaessigeKombinationLtWw, so changing
        /// that wording means editing both methods.
        /// </summary>
        public static DitaText UnzulaessigeKombinationVonAwTeilstrecken(string teilstreckenTypListe)
        {
            var sprachunabhaengig = $"Inadmissible combination of wastewater pipe types: {teilstreckenTypListe}";
            return new DitaText(sprachunabhaengig, $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please ensure that this is a permitted combination of ventilation and wastewater pipe types."}</p>
    </div>
  </body>
</html>", nameof(UnzulaessigeKombinationVonAwTeilstrecken));
        }

        /// <summary>
        /// Six values fill the text in parameter order. For example ("A", "B", "C", "E1", "E2",
        /// "T") gives "Inadmissible change of medium from A to B within the C flow path from
        /// sub-component E1 to E2 of component T."
        /// </summary>
        public static DitaText UnzulaessigerWechselDesMediumsInnerhalbVonBauteil(string Medium1, string Medium2, string FliesswegMedium, string Einbauteil1, string Einbauteil2, string Bauteil)
        {
            var sprachunabhaengig = $"Inadmissible change of medium from {Medium1} to {Medium2} within the {FliesswegMedium} flow path from sub-component {Einbauteil1} to {Einbauteil2} of component {Bauteil}.";
            // The HTML paragraph repeats the plain text, so both outputs carry all six values.
            return new DitaText(sprachunabhaengig, $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{sprachunabhaengig}</p>
    </div>
  </body>
</html>", nameof(UnzulaessigerWechselDesMediumsInnerhalbVonBauteil));
        }

        /// <summary>
        /// Unlike the component variant, this one takes no sub-components. It names two components,
        /// and the flow path runs between them. For example ("A", "B", "C", "T1", "T2") gives
        /// "...within the C flow path between the components T1 and T2."
        /// </summary>
        public static DitaText UnzulaessigerWechselDesMediumsInnerhalbVonFliessweg(string Medium1, string Medium2, string FliesswegMedium, string Bauteil1, string Bauteil2)
        {
            var sprachunabhaengig = $"Inadmissible change of medium from {Medium1} to {Medium2} within the {FliesswegMedium} flow path between the components {Bauteil1} and {Bauteil2}.";
            return new DitaText(sprachunabhaengig, $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{sprachunabhaengig}</p>
    </div>
  </body>
</html>", nameof(UnzulaessigerWechselDesMediumsInnerhalbVonFliessweg));
        }

        /// <summary>
        /// Both type names are wrapped in single quotes, so an empty argument still shows as '' in
        /// the text. Argument order matters: the drawn type comes first and the fixed type second.
        /// </summary>
        public static DitaText UnzulaessigeTeilstreckenTypFestlegung(string teilstreckenTypAusZeichnung, string festgelegteTeilstreckenTyp)
        {
            var sprachunabhaengig = $"It is not permitted to change the section type from '{teilstreckenTypAusZeichnung}' to '{festgelegteTeilstreckenTyp}'.";
            return new DitaText(sprachunabhaengig, $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{sprachunabhaengig}</p>
    </div>
  </body>
</html>", nameof(UnzulaessigeTeilstreckenTypFestlegung));
        }

        /// <summary>
        /// Four preformatted strings go in, and none of them is parsed or compared here. For
        /// example ("18 l", "25 l", "3 bar", "6 bar") gives "Nominal volume 18 l &gt;= 25 l and
        /// max. pressure 3 bar &gt;= 6 bar of safety valve."
        /// </summary>
        public static DitaText UnzureichendesMagProdukt(string produktNennvolumen, string mindestNennVolumen, string produktMaxDruck, string sicherheitsVentilMaxDruck)
        {
            // The ">=" signs are literal text placed between each product value and the value it
            // is set against.
            var sprachunabhaengig = $"Membrane expansion vessel product does not fulfil all requirements: Nominal volume {produktNennvolumen} >= {mindestNennVolumen} and max. pressure {produktMaxDruck} >= {sicherheitsVentilMaxDruck} of safety valve.";
            return new DitaText(sprachunabhaengig, $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{sprachunabhaengig}</p>
    </div>
  </body>
</html>", nameof(UnzureichendesMagProdukt));
        }

        /// <summary>
        /// The two temperatures appear only in the plain text, while the HTML shows a fixed
        /// checklist.
        /// </summary>
        public static DitaText VerbraucherVorlaufTemperaturWeichtAb(string festgelegteVorlaufTemperatur, string systemVorlaufTemperatur)
        {
            var sprachunabhaengig = $"The specified flow temperature {festgelegteVorlaufTemperatur} of the consumer differs from the temperature {systemVorlaufTemperatur} at the consumer's inlet.";
            // The paragraph holds an interpolation whose hole is another verbatim string. "Please
            // check " is therefore followed directly by a two-item <ul>, all of it fixed text with
            // no parameters.
            return new DitaText(sprachunabhaengig, $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please check {@"    <ul>
  <li>the temperatures at the heat or cold generator, mixer and consumer</li>
  <li>the switching type</li>
</ul>"}"}</p>
    </div>
  </body>
</html>", nameof(VerbraucherVorlaufTemperaturWeichtAb));
        }

        /// <summary>
        /// Values are shown as given, with no units added by the template, so any unit must come
        /// inside each argument. The parameter names tag the minimum as millimetres and the other
        /// two as metres.
        /// </summary>
        public static DitaText VerdaechtigeRohrlaenge(String tatsaechliche_Rohrlaenge_in_Metern, String minimale_Rohrlaenge_in_Millimetern, String maximale_Rohrlaenge_in_Metern)
        {
            // For example ("0.01 m", "10 mm", "100 m") gives "Suspected pipe length: 0.01 m.
            // Lengths from 10 mm to 100 m are OK."
            var sprachunabhaengig = $"Suspected pipe length: {tatsaechliche_Rohrlaenge_in_Metern}. Lengths from {minimale_Rohrlaenge_in_Millimetern} to {maximale_Rohrlaenge_in_Metern} are OK.";
            return new DitaText(sprachunabhaengig, $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{sprachunabhaengig}</p>
    </div>
  </body>
</html>", nameof(VerdaechtigeRohrlaenge));
        }

        /// <summary>
        /// The nine values are split between the two outputs. The first three go only into the
        /// plain text and the remaining six only into the HTML details list.
        /// </summary>
        public static DitaText VerfuegbarerDruckProMeterImUnguenstigstenFliesswegZuKlein(String minimalerDruckProMeter, String druckstufe, String druckProMeter, String eingangsDruck, String geodätischerDruckverlust, String apparateDruckverlust, String mindestFließdruck, String verfügbarerDruck, String fließwegLänge)
        {
            // For example ("10 Pa/m", "A", "5 Pa/m") gives "...greater than 10 Pa/m if possible.
            // In pressure stage 'A' this is 5 Pa/m."
            var sprachunabhaengig = $"The available pressure in the most unfavourable flow path should be greater than {minimalerDruckProMeter} if possible. In pressure stage '{druckstufe}' this is {druckProMeter}.";
            // The details list is built by + concatenation of verbatim pieces inside an
            // interpolation hole, with each value placed in its own <li>. A fixed list of six
            // possible solutions follows it. The "-" and "=" prefixes lay out the available
            // pressure as inlet pressure less three losses, but the method only places the given
            // strings and calculates nothing.
            return new DitaText(sprachunabhaengig, $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"{@"<b>Details of the flow path:</b><ul>
  <li>Inlet pressure: " + eingangsDruck + @"</li>
  <li>- geodetic pressure loss: " + geodätischerDruckverlust + @"</li>
  <li>- Apparatus pressure loss: " + apparateDruckverlust + @"</li>
  <li>- Minimum flow pressure: " + mindestFließdruck + @"</li>
  <li>= available pressure: " + verfügbarerDruck + @"</li>
  <li>Flow path length: " + fließwegLänge + @"</li>
</ul>"}<b>Possible solutions:</b><ul>
  <li>Check minimum supply pressure pmin(V)</li>
  <li>Check the length of the flow path (if necessary, adjust partial section lengths to reality)</li>
  <li>Change pipe network geometry (favour central feed into the pipe network structure)</li>
  <li>Reduce the minimum flow pressure requirement at hydraulically unfavourable tapping points</li>
  <li>Check apparatus pressure losses (water meter, filter, softening system, flow rate - TWE, switching pressure difference of individual/group TWE)</li>
  <li>Install a pressure booster system (DEA)</li>
</ul>"}</p>
    </div>
  </body>
</html>", nameof(VerfuegbarerDruckProMeterImUnguenstigstenFliesswegZuKlein));
        }

        /// <summary>
        /// The literal text is used both as the plain text and as the HTML paragraph.
        /// </summary>
        public static DitaText VolumenstromUnbekannt()
        {
            var sprachunabhaengig = "The volume flow of the consumer is unknown as no suitable product was found.";
            return new DitaText(sprachunabhaengig, $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{sprachunabhaengig}</p>
    </div>
  </body>
</html>", nameof(VolumenstromUnbekannt));
        }

        /// <summary>
        /// The component name is single-quoted in the plain text. The HTML asks for the kvs value
        /// without naming the component.
        /// </summary>
        public static DitaText WohnungsUebergabeStationOhneKvWert(string bauteil)
        {
            var sprachunabhaengig = $"The kvs value is missing for '{bauteil}'.";
            return new DitaText(sprachunabhaengig, $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please enter the kvs value of the flat transfer station."}</p>
    </div>
  </body>
</html>", nameof(WohnungsUebergabeStationOhneKvWert));
        }


        /// <summary>
        /// The file path appears only in the plain text, and the HTML hint is fixed.
        /// </summary>
        public static DitaText XREF_BlockNichtEinfuegbar(string xrefFilePath)
        {
            var sprachunabhaengig = $"The block {xrefFilePath} could not be inserted into the drawing.";
            return new DitaText(sprachunabhaengig, $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Check the invalid block."}</p>
    </div>
  </body>
</html>", nameof(XREF_BlockNichtEinfuegbar));
        }

        /// <summary>
        /// The $ prefix has no holes, so the text is a constant like the parameterless literals
        /// elsewhere. The HTML asks for existing frames to be removed.
        /// </summary>
        public static DitaText XREF_EtagenRahmenVorhanden()
        {
            var sprachunabhaengig = $"Floor frames can only be generated in a drawing without floor frames.";
            return new DitaText(sprachunabhaengig, $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Remove existing storey frames."}</p>
    </div>
  </body>
</html>", nameof(XREF_EtagenRahmenVorhanden));
        }


        /// <summary>
        /// The three external-reference methods share the HTML hint "Check the invalid reference."
        /// and differ only in their plain text and nameof value.
        /// </summary>
        public static DitaText XREF_ExterneReferenzNichtAktualisierbar(string xRefFilePath)
        {
            var sprachunabhaengig = $"The external reference {xRefFilePath} could not be updated.";
            return new DitaText(sprachunabhaengig, $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Check the invalid reference."}</p>
    </div>
  </body>
</html>", nameof(XREF_ExterneReferenzNichtAktualisierbar));
        }

        /// <summary>
        /// The wording matches the block-insertion message, but it says "external reference" and
        /// has its own nameof value.
        /// </summary>
        public static DitaText XREF_ExterneReferenzNichtEinfuegbar(string xrefFilePath)
        {
            var sprachunabhaengig = $"The external reference {xrefFilePath} could not be inserted into the drawing.";
            return new DitaText(sprachunabhaengig, $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Check the invalid reference."}</p>
    </div>
  </body>
</html>", nameof(XREF_ExterneReferenzNichtEinfuegbar));
        }

        /// <summary>
        /// The plain text calls the path a drawing that could not be read, not a reference.
        /// </summary>
        public static DitaText XREF_ExterneReferenzUngueltig(string xRefFilePath)
        {
            var sprachunabhaengig = $"The drawing {xRefFilePath} could not be read.";
            return new DitaText(sprachunabhaengig, $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Check the invalid reference."}</p>
    </div>
  </body>
</html>", nameof(XREF_ExterneReferenzUngueltig));
        }

        /// <summary>
        /// The literal text is used both as the plain text and as the HTML paragraph.
        /// </summary>
        public static DitaText ZeichnungKonnteNichtErfasstWerden()
        {
            var sprachunabhaengig = "The drawing could not be captured.";
            return new DitaText(sprachunabhaengig, $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{sprachunabhaengig}</p>
    </div>
  </body>
</html>", nameof(ZeichnungKonnteNichtErfasstWerden));
        }
        
        /// <summary>
        /// The symbol id is single-quoted in the plain text. The HTML says connections may need
        /// reconnecting without naming the symbol.
        /// </summary>
        public static DitaText ZeichnungskonvertierungSymbolAktualisiert(string symbolId)
        {
            var sprachunabhaengig = $"The '{symbolId}' symbol has been updated.";
            return new DitaText(sprachunabhaengig, $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"The connections may need to be reconnected."}</p>
    </div>
  </body>
</html>", nameof(ZeichnungskonvertierungSymbolAktualisiert));
        }

        /// <summary>
        /// The old id comes first and the new id second, so swapping the arguments reverses the
        /// reported replacement.
        /// </summary>
        public static DitaText ZeichnungskonvertierungSymbolAusgetauscht(string oldSymbolId, string newSymbolId)
        {
            var sprachunabhaengig = $"The symbol '{oldSymbolId}' has been replaced by the symbol '{newSymbolId}'.";
            return new DitaText(sprachunabhaengig, $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"If necessary, the connections must be reconnected."}</p>
    </div>
  </body>
</html>", nameof(ZeichnungskonvertierungSymbolAusgetauscht));
        }

        /// <summary>
        /// The two connection situations are joined with "/". For example ("a", "b", "T") gives
        /// "The zeta values a/b of 'T' cannot be determined."
        /// </summary>
        public static DitaText ZetawerteVonBauteilKoennenNichtErmitteltWerden(string Anschlusssituation1, string Anschlusssituation2, string Bauteil)
        {
            var sprachunabhaengig = $"The zeta values {Anschlusssituation1}/{Anschlusssituation2} of '{Bauteil}' cannot be determined.";
            return new DitaText(sprachunabhaengig, $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{sprachunabhaengig}</p>
    </div>
  </body>
</html>", nameof(ZetawerteVonBauteilKoennenNichtErmitteltWerden));
        }

        /// <summary>
        /// The text states that the calculation continues with a zeta value of 0, but nothing in
        /// this method sets that value.
        /// </summary>
        public static DitaText ZetawertFuerDasInlinerFormstueckNichtVerfuegbar()
        {
            var sprachunabhaengig = "The zeta value for the inliner moulding is not available. The calculation continues with a zeta value of 0.";
            return new DitaText(sprachunabhaengig, $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{sprachunabhaengig}</p>
    </div>
  </body>
</html>", nameof(ZetawertFuerDasInlinerFormstueckNichtVerfuegbar));
        }

        /// <summary>
        /// The nominal width follows "DN " directly, so "50" gives "...for the sockets/nipples in
        /// DN 50 is not specified...".
        /// </summary>
        public static DitaText ZetawertFuerMuffenIstNichtAngegeben(String Nennweite)
        {
            var sprachunabhaengig = $"The zeta value for the sockets/nipples in DN {Nennweite} is not specified in the VDI data set. The calculation is continued with a zeta value of 0.";
            return new DitaText(sprachunabhaengig, $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{sprachunabhaengig}</p>
    </div>
  </body>
</html>", nameof(ZetawertFuerMuffenIstNichtAngegeben));
        }

        /// <summary>
        /// Each of the three values is single-quoted, in this order: adapter, incoming pipe,
        /// outgoing pipe. For example ("X", "P1", "P2") gives "Zeta value of the adapter 'X' for
        /// connecting 'P1' to 'P2'...".
        /// </summary>
        public static DitaText ZetawertKannNichtErmitteltWerden(string Adapter, string Eingehendes_Rohr, string Abgehendes_Rohr)
        {
            var sprachunabhaengig = $"Zeta value of the adapter '{Adapter}' for connecting '{Eingehendes_Rohr}' to '{Abgehendes_Rohr}' of the immediately following section cannot be determined.";
            return new DitaText(sprachunabhaengig, $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{sprachunabhaengig}</p>
    </div>
  </body>
</html>", nameof(ZetawertKannNichtErmitteltWerden));
        }

        /// <summary>
        /// Both names are single-quoted, and the HTML paragraph repeats the full text.
        /// </summary>
        public static DitaText ZetawertVonAdapterKannFuerBauteilNichtErmitteltWerden(string Adapter, string Verzweigungsbauteil)
        {
            var sprachunabhaengig = $"Zeta value of adapter '{Adapter}' for component '{Verzweigungsbauteil}' cannot be determined.";
            return new DitaText(sprachunabhaengig, $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{sprachunabhaengig}</p>
    </div>
  </body>
</html>", nameof(ZetawertVonAdapterKannFuerBauteilNichtErmitteltWerden));
        }

        /// <summary>
        /// The connection situation is shown unquoted before the quoted component. For example
        /// ("a", "T") gives "Zeta value a of 'T' cannot be determined."
        /// </summary>
        public static DitaText ZetawertVonBauteilKannNichtErmitteltWerden(string Anschlusssituation, string Bauteil)
        {
            var sprachunabhaengig = $"Zeta value {Anschlusssituation} of '{Bauteil}' cannot be determined.";
            return new DitaText(sprachunabhaengig, $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{sprachunabhaengig}</p>
    </div>
  </body>
</html>", nameof(ZetawertVonBauteilKannNichtErmitteltWerden));
        }
    }
}
