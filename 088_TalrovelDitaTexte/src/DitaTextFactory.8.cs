/*
 * Builds the user-facing messages that the piping and hydraulics calculations report. Each message
 * is a DitaText made of a one-line plain-text message, a full HTML help page and a string key.
 * Every factory method here is static, takes any variable parts as preformatted strings and
 * returns a new DitaText without keeping state, so callers may use them in any order. Each HTML
 * page shares the same head, which links commonltr.css and sets the body font inline, and puts its
 * text in one paragraph inside a taskbody div. This part of the partial class covers pump,
 * generator group, circulation, product selection, insulation and downpipe checks.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports a circulation circuit holding more than one pump. The count in Anzahl_Pumpen
        /// appears only in the short text; the HTML page carries just the instruction to delete the
        /// extra pumps. The string is inserted as given, so the caller controls number formatting:
        /// "3" yields "(found: 3)".
        /// </summary>
        public static DitaText EinZirkulationskreisDarfNurEinePumpeEnthalten(string Anzahl_Pumpen)
        {
            // The HTML argument is a verbatim interpolated string, so quotes inside it are doubled
            // and the CSS braces are written as {{ and }} to come out as single braces. A single
            // brace there would open an interpolation hole. The paragraph text is itself an inner
            // interpolated string placed in a hole. The last argument repeats the method name as a
            // literal, which a rename would leave unchanged.
            return new DitaText(
                $"A circulation circuit may only contain one pump (found: {Anzahl_Pumpen}).",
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
        <p class=""p"">{$"Please delete the additionally inserted pumps."}</p>
    </div>
  </body>
</html>",
                "EinZirkulationskreisDarfNurEinePumpeEnthalten"
            );
        }

        /// <summary>
        /// Gives the same pump-count message as the plain variant above, with an added note that
        /// the flat transfer station already has a pump. The HTML page is identical to that
        /// variant, so only the short text tells the two cases apart.
        /// </summary>
        public static DitaText EinZirkulationskreisMitThermoStationEnthaeltBereitsEinePumpe(string Anzahl_Pumpen)
        {
            return new DitaText(
                $"A circulation circuit may only contain one pump (found: {Anzahl_Pumpen}). Please note that the flat transfer station already contains a pump.",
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
        <p class=""p"">{$"Please delete the additionally inserted pumps."}</p>
    </div>
  </body>
</html>",
                "EinZirkulationskreisMitThermoStationEnthaeltBereitsEinePumpe"
            );
        }

        /// <summary>
        /// Tells the user which comfort class the current extraction flow reaches and what flow a
        /// named class would need. All four values are preformatted strings placed in order. For
        /// example, "B", "A", "0.5 l/s" and "0.3 l/s" give "...maximum comfort class of B. The
        /// comfort class A is possible with an extraction volume flow of 0.5 l/s (currently: 0.3
        /// l/s)." None of the values appear in the HTML page.
        /// </summary>
        public static DitaText EntnahmeKleinerAlsMöglicheKomfortklassen(
            string aktuellekomfortklasse,
            string ausstosszeitkomfortklasse,
            string ausstosszeitkomfortklassenvolumenstrom,
            string aktuellervolumenstrom)
        {
            // The inner string here is also verbatim, so its line breaks and the leading spaces
            // before the list carry into the page. The ul list sits inside the p element as
            // written.
            return new DitaText(
                $"The extraction volume flow enables a maximum comfort class of {aktuellekomfortklasse}. The comfort class {ausstosszeitkomfortklasse} is possible with an extraction volume flow of {ausstosszeitkomfortklassenvolumenstrom} (currently: {aktuellervolumenstrom}).",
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
        <p class=""p"">{$@"       Please increase the extraction flow rate by:       <ul>
  <li>Increasing the calculation flow rate</li>
  <li>Increasing the available withdrawal pressure</li>
</ul>"}</p>
    </div>
  </body>
</html>",
                "EntnahmeKleinerAlsMöglicheKomfortklassen"
            );
        }

        /// <summary>
        /// Produces the notice that a stored result is recalculated because its format changed.
        /// optionaleDetails follows the period directly, with no separator, in both texts, so a
        /// caller that wants a gap must include a leading space. An empty string, or null, which
        /// interpolation renders as nothing, leaves just the fixed sentence.
        /// </summary>
        public static DitaText ErgebnisKonnteNichtGeladenWerden(string optionaleDetails)
        {
            return new DitaText(
                $"The calculation is recalculated because the format of the saved result has changed.{optionaleDetails}",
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
        <p class=""p"">{$"The calculation is recalculated because the format of the saved result has changed.{optionaleDetails}"}</p>
    </div>
  </body>
</html>",
                "ErgebnisKonnteNichtGeladenWerden"
            );
        }

        /// <summary>
        /// Wraps an error text from the dimensioning of the first flow path. Fehlermeldung follows
        /// "First flow path not dimensionable: " in both the short text and the HTML paragraph, so
        /// both show the same wording.
        /// </summary>
        public static DitaText ErsterFliesswegNichtDimensionierbar(string Fehlermeldung)
        {
            return new DitaText(
                $"First flow path not dimensionable: {Fehlermeldung}",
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
        <p class=""p"">{$"First flow path not dimensionable: {Fehlermeldung}"}</p>
    </div>
  </body>
</html>",
                "ErsterFliesswegNichtDimensionierbar"
            );
        }

        /// <summary>
        /// Takes no arguments and asks for the output of every generator in a group to be
        /// specified. The HTML page adds the request to enter the output for all producers in the
        /// group.
        /// </summary>
        public static DitaText ErzeugergruppeAbgabeleistungenFehlen()
        {
            return new DitaText(
                $" The output of each generator must be specified.",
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
        <p class=""p"">{$"The output of each producer must be specified. Please enter the output for all producers in the group."}</p>
    </div>
  </body>
</html>",
                "ErzeugergruppeAbgabeleistungenFehlen"
            );
        }

        /// <summary>
        /// Reports that generators in one group have differing fluids. The HTML page adds the
        /// instruction to specify the same fluid for them.
        /// </summary>
        public static DitaText ErzeugergruppeFluideUnterschiedlich()
        {
            return new DitaText(
                $"The producers must not have different fluids.",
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
        <p class=""p"">{$"The generators must not have different fluids. Please specify the same fluid for the generators."}</p>
    </div>
  </body>
</html>",
                "ErzeugergruppeFluideUnterschiedlich"
            );
        }

        /// <summary>
        /// Reports that no hydraulic separator, buffer storage tank or heat exchanger lies between
        /// the generator group and the consumer. The short text and the HTML paragraph carry the
        /// same sentence.
        /// </summary>
        public static DitaText ErzeugergruppeHydraulischeTrennungFehlt()
        {
            return new DitaText(
                $"There is no hydraulic separator, buffer storage tank or heat exchanger between the generator group and the consumer.",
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
        <p class=""p"">{$"There is no hydraulic separator, buffer storage tank or heat exchanger between the generator group and the consumer."}</p>
    </div>
  </body>
</html>",
                "ErzeugergruppeHydraulischeTrennungFehlt"
            );
        }

        /// <summary>
        /// Compares one cooling/heating generator's output with that of the largest consumer. Both
        /// values arrive as preformatted strings and appear in the same order in both texts. For
        /// example, "20 kW" and "25 kW" give "...generator (20 kW) is not sufficient to supply the
        /// largest consumer (25 kW)."
        /// </summary>
        public static DitaText ErzeugergruppeQAbgabeZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            return new DitaText(
                $"The output of the cooling/heating generator ({erzeugerLeistungInkW}) is not sufficient to supply the largest consumer ({verbraucherLeistungInkW}).",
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
        <p class=""p"">{$"The output of the cooling/heating generator ({erzeugerLeistungInkW}) is not sufficient to supply the largest consumer ({verbraucherLeistungInkW})."}</p>
    </div>
  </body>
</html>",
                "ErzeugergruppeQAbgabeZuKlein"
            );
        }

        /// <summary>
        /// Group-wide counterpart of the message above, with the same structure and arguments. The
        /// sentence names the producer group's output instead of a single generator's.
        /// </summary>
        public static DitaText ErzeugergruppeSummeQAbgabeZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            return new DitaText(
                $"The output of the producer group ({erzeugerLeistungInkW}) is not sufficient to supply the largest consumer ({verbraucherLeistungInkW}).",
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
        <p class=""p"">{$"The output of the producer group ({erzeugerLeistungInkW}) is not sufficient to supply the largest consumer ({verbraucherLeistungInkW})."}</p>
    </div>
  </body>
</html>",
                "ErzeugergruppeSummeQAbgabeZuKlein"
            );
        }

        /// <summary>
        /// Reports unequal flow temperatures within a hydraulic section. The HTML page adds a hint
        /// to check the flow temperatures at mixers and generators.
        /// </summary>
        public static DitaText ErzeugergruppeVorlauftemperaturenUnterschiedlich()
        {
            return new DitaText(
                $"The flow temperatures within a hydraulic section must be identical.",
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
        <p class=""p"">{$"The flow temperatures within a hydraulic section must be identical. Please check the flow temperatures at mixers and generators."}</p>
    </div>
  </body>
</html>",
                "ErzeugergruppeVorlauftemperaturenUnterschiedlich"
            );
        }

        /// <summary>
        /// Reports a return section that cannot form a hydraulic circuit because it does not start
        /// at a flow section of the same heat or cooling generator. It takes no parameters and uses
        /// the same sentence in both texts.
        /// </summary>
        public static DitaText EsGibtKeinenHeizungsvorlaufDerMitDieserRuecklaufTeilstreckeVerbundenIst()
        {
            return new DitaText(
                $"No hydraulic circuit can be formed, as the return flow does not start at a flow section of the same heat or cooling generator.",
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
        <p class=""p"">{$"No hydraulic circuit can be formed, as the return flow does not start at a flow section of the same heat or cooling generator."}</p>
    </div>
  </body>
</html>",
                "EsGibtKeinenHeizungsvorlaufDerMitDieserRuecklaufTeilstreckeVerbundenIst"
            );
        }

        /// <summary>
        /// Reports a chilled water circulation section with no connected chilled water flow path of
        /// the same cooler. It takes no parameters and uses identical wording in both texts.
        /// </summary>
        public static DitaText EsGibtKeinenKaltwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst()
        {
            return new DitaText(
                $"There is no chilled water flow path of the same chilled water cooler connected to this chilled water circulation section.",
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
        <p class=""p"">{$"There is no chilled water flow path of the same chilled water cooler connected to this chilled water circulation section."}</p>
    </div>
  </body>
</html>",
                "EsGibtKeinenKaltwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst"
            );
        }

        /// <summary>
        /// Whatever the method name suggests, the returned text states only that the circulation
        /// flow path must start with a layer connector. This appears in both the short text and the
        /// HTML page.
        /// </summary>
        public static DitaText EsGibtKeinenWarmwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst()
        {
            return new DitaText(
                $"The circulation flow path must start with a layer connector.",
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
        <p class=""p"">{$"The circulation flow path must start with a layer connector."}</p>
    </div>
  </body>
</html>",
                "EsGibtKeinenWarmwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst"
            );
        }

        /// <summary>
        /// Reports that no connection could be determined for a component at a given connection.
        /// The three strings fill the target name, the component and the connection, in that order.
        /// The HTML page omits all three and instead lists the pipe sequence and the component's
        /// product sequence as things to check.
        /// </summary>
        public static DitaText EsKannKeinAdapterAufRohrOderBauteilErmitteltWerden(
            string RohrOderBauteilAnschlussName,
            string Bauteil,
            string Anschluss)
        {
            return new DitaText(
                $"No connection to {RohrOderBauteilAnschlussName} can be determined for the component {Bauteil} with the connection {Anschluss}.",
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
        <p class=""p"">{$@"Please check    <ul>
  <li>the pipe sequence</li>
  <li>the product sequence of the component</li>
</ul>"}</p>
    </div>
  </body>
</html>",
                "EsKannKeinAdapterAufRohrOderBauteilErmitteltWerden"
            );
        }

        /// <summary>
        /// Cold water counterpart of the circulation message: no circuit can be created because the
        /// circulation does not start at a cold water section of the same chilled water cooler.
        /// </summary>
        public static DitaText EsKannKeinKaltwasserZirkulationsKreisGebildetWerden()
        {
            return new DitaText(
                $"No circulation circuit can be created, as the circulation does not start at a cold water section of the same chilled water cooler.",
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
        <p class=""p"">{$"No circulation circuit can be created, as the circulation does not start at a cold water section of the same chilled water cooler."}</p>
    </div>
  </body>
</html>",
                "EsKannKeinKaltwasserZirkulationsKreisGebildetWerden"
            );
        }

        /// <summary>
        /// Hot water counterpart: the circulation does not start at a hot water section of the same
        /// DHW heater. The wording is identical in both texts.
        /// </summary>
        public static DitaText EsKannKeinWarmwasserZirkulationsKreisGebildetWerden()
        {
            return new DitaText(
                $"No circulation circuit can be created, as the circulation does not start at a hot water section of the same DHW heater.",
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
        <p class=""p"">{$"No circulation circuit can be created, as the circulation does not start at a hot water section of the same DHW heater."}</p>
    </div>
  </body>
</html>",
                "EsKannKeinWarmwasserZirkulationsKreisGebildetWerden"
            );
        }

        /// <summary>
        /// Reports that no device of the named kind has a small enough pressure loss at the peak
        /// flow. Apparat is wrapped in single quotes, and all three values appear in both texts.
        /// For example, "filter", "1.2 l/s" and "100 hPa" give "No 'filter' could be found whose
        /// pressure loss at a peak volume flow of 1.2 l/s is less than 100 hPa."
        /// </summary>
        public static DitaText EsKonnteKeinApparatGefundenWerdenDessenDruckverlustKleinGenugIst(
            string Apparat,
            string Auslegungsvolumenstrom,
            string maximal_zulaessige_Druckdifferenz)
        {
            return new DitaText(
                $"No '{Apparat}' could be found whose pressure loss at a peak volume flow of {Auslegungsvolumenstrom} is less than {maximal_zulaessige_Druckdifferenz}.",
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
        <p class=""p"">{$"No '{Apparat}' could be found whose pressure loss at a peak volume flow of {Auslegungsvolumenstrom} is less than {maximal_zulaessige_Druckdifferenz}."}</p>
    </div>
  </body>
</html>",
                "EsKonnteKeinApparatGefundenWerdenDessenDruckverlustKleinGenugIst"
            );
        }

        /// <summary>
        /// Reports a missing fire protection sleeve for a nominal diameter. tsDn is placed after
        /// "DN " only in the short text. The HTML page asks for the sleeve's nominal width to be
        /// matched to the TS width without repeating the value.
        /// </summary>
        public static DitaText EsKonnteKeinePassendeBrandSchutzManschetteErmitteltWerden(string tsDn)
        {
            return new DitaText(
                $"There is no fire protection sleeve available for the nominal diameter DN {tsDn}.",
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
        <p class=""p"">{$"Please adjust the nominal width of the fire protection sleeve to the nominal TS width."}</p>
    </div>
  </body>
</html>",
                "EsKonnteKeinePassendeBrandSchutzManschetteErmitteltWerden"
            );
        }

        /// <summary>
        /// Reports that no pump generates the required pressure difference at the given volume
        /// flow. Both strings appear, in the same positions, in the short text and the HTML
        /// paragraph. The template adds no units, so any unit must already be part of the passed
        /// strings.
        /// </summary>
        public static DitaText EsKonnteKeinePassendePumpeErmitteltWerden(
            string Druckdifferenz,
            string VolumenstromMitEinheit)
        {
            return new DitaText(
                $"No suitable pump could be found that generates a pressure difference of {Druckdifferenz} at the volume flow {VolumenstromMitEinheit}.",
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
        <p class=""p"">{$"No suitable pump could be found that generates a pressure difference of {Druckdifferenz} at the volume flow {VolumenstromMitEinheit}."}</p>
    </div>
  </body>
</html>",
                "EsKonnteKeinePassendePumpeErmitteltWerden"
            );
        }

        /// <summary>
        /// Takes no parameters. It tells the user that no inliner moulding was found and points to
        /// the pipe series of the 'Inliner cladding pipe' section type, with the same text in both
        /// forms.
        /// </summary>
        public static DitaText EsKonnteKeinInlinerFormstueckErmitteltWerden()
        {
            return new DitaText(
                $"No inliner moulding could be determined. You may have to adapt the pipe series for the section type 'Inliner cladding pipe'.",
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
        <p class=""p"">{$"No inliner moulding could be determined. You may have to adapt the pipe series for the section type 'Inliner cladding pipe'."}</p>
    </div>
  </body>
</html>",
                "EsKonnteKeinInlinerFormstueckErmitteltWerden"
            );
        }

        /// <summary>
        /// Reports that no product exists for a component at the given nominal diameter or larger.
        /// Bauteil is quoted and Nennweite follows "DN ". For example, "valve" and "50" give "...
        /// for 'valve' in nominal diameter DN 50 or larger."
        /// </summary>
        public static DitaText EsKonnteKeinPassendesProduktErmitteltWerden(string Bauteil, string Nennweite)
        {
            return new DitaText(
                $"No suitable product could be found for '{Bauteil}' in nominal diameter DN {Nennweite} or larger.",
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
        <p class=""p"">{$"No suitable product could be found for '{Bauteil}' in nominal diameter DN {Nennweite} or larger."}</p>
    </div>
  </body>
</html>",
                "EsKonnteKeinPassendesProduktErmitteltWerden"
            );
        }

        /// <summary>
        /// Reports that no pipe separator meets all three limits at once: maximum flow velocity at
        /// the design flow rate, pressure loss below the limit, and its own maximum flow rate. The
        /// three strings fill velocity, design flow and pressure limit, in that order. The template
        /// adds no units, so callers pass values already formatted with them.
        /// </summary>
        public static DitaText EsKonnteKeinRohrtrennerGefundenWerdenDessenDruckverlustKleinGenugIst(
            string maximale_Stroemungsgeschwindigkeit_in_MeterProSec,
            string Auslegungsvolumenstrom_in_LtrProSec,
            string maximal_zulaessige_Druckdifferenz_in_hPa)
        {
            return new DitaText(
                $"No pipe separator could be found that complies with the maximum flow velocity of {maximale_Stroemungsgeschwindigkeit_in_MeterProSec} at a design flow rate of {Auslegungsvolumenstrom_in_LtrProSec}, whose pressure loss is less than {maximal_zulaessige_Druckdifferenz_in_hPa} and whose maximum flow rate is not exceeded.",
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
        <p class=""p"">{$"No pipe separator could be found that complies with the maximum flow velocity of {maximale_Stroemungsgeschwindigkeit_in_MeterProSec} at a design flow rate of {Auslegungsvolumenstrom_in_LtrProSec}, whose pressure loss is less than {maximal_zulaessige_Druckdifferenz_in_hPa} and whose maximum flow rate is not exceeded."}</p>
    </div>
  </body>
</html>",
                "EsKonnteKeinRohrtrennerGefundenWerdenDessenDruckverlustKleinGenugIst"
            );
        }

        /// <summary>
        /// Reports an insulation product sequence that mixes insulation shells and wrap insulation.
        /// Both texts require all products to be of the same type.
        /// </summary>
        public static DitaText EsSindNurWickeldaemmungenOderDaemmschalenErlaubt()
        {
            return new DitaText(
                $"The product sequence for the insulation contains insulation shells and wrap insulation. All products must be of the same type.",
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
        <p class=""p"">{$"The product sequence for the insulation contains insulation shells and wrap insulation. All products must be of the same type."}</p>
    </div>
  </body>
</html>",
                "EsSindNurWickeldaemmungenOderDaemmschalenErlaubt"
            );
        }

        /// <summary>
        /// States the limit of one DHW heater per DHW flow path. It takes no parameters and uses
        /// the same sentence in both texts.
        /// </summary>
        public static DitaText EsWirdDerzeitNurEinTrinkwassererwaermerProWarmwasserfliesswegUnterstuetzt()
        {
            return new DitaText(
                $"Only one DHW heater per DHW flow path is currently supported.",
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
        <p class=""p"">{$"Only one DHW heater per DHW flow path is currently supported."}</p>
    </div>
  </body>
</html>",
                "EsWirdDerzeitNurEinTrinkwassererwaermerProWarmwasserfliesswegUnterstuetzt"
            );
        }

        /// <summary>
        /// Cold water counterpart of the message above: one cold water cooler per PWC flow path,
        /// with identical wording in both texts.
        /// </summary>
        public static DitaText EsWirdNurEinKaltwasserKuehlerProKaltwasserfliesswegUnterstuetzt()
        {
            return new DitaText(
                $"Only one cold water cooler per PWC flow path is currently supported.",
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
        <p class=""p"">{$"Only one cold water cooler per PWC flow path is currently supported."}</p>
    </div>
  </body>
</html>",
                "EsWirdNurEinKaltwasserKuehlerProKaltwasserfliesswegUnterstuetzt"
            );
        }

        /// <summary>
        /// Reports that no deflection fitting for an angle and nominal diameter exists in the pipe
        /// sequence. winkel and Nennweite appear in both texts. For example, "45°" and "100" give
        /// "No suitable deflection 45° in DN 100 was found in the pipe sequence."
        /// </summary>
        public static DitaText EsWurdeKeinPassenderWinkelGefunden(string winkel, string Nennweite)
        {
            return new DitaText(
                $"No suitable deflection {winkel} in DN {Nennweite} was found in the pipe sequence.",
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
        <p class=""p"">{$"No suitable deflection {winkel} in DN {Nennweite} was found in the pipe sequence."}</p>
    </div>
  </body>
</html>",
                "EsWurdeKeinPassenderWinkelGefunden"
            );
        }

        /// <summary>
        /// Takes the same arguments as the variant above, but its text also tells the user that the
        /// calculation continues with a zeta value of 0. The shorter variant says nothing about
        /// continuing.
        /// </summary>
        public static DitaText EsWurdeKeinPassenderWinkelGefundenWeiterMitZetaWert0(string winkel, string Nennweite)
        {
            return new DitaText(
                $"No suitable deflection {winkel} in DN {Nennweite} was found in the pipe sequence. The calculation is continued with a zeta value of 0.",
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
        <p class=""p"">{$"No suitable deflection {winkel} in DN {Nennweite} was found in the pipe sequence. The calculation is continued with a zeta value of 0."}</p>
    </div>
  </body>
</html>",
                "EsWurdeKeinPassenderWinkelGefundenWeiterMitZetaWert0"
            );
        }

        /// <summary>
        /// Reports that no pipe of at least DN 70 is available. Only the short text cites DIN
        /// 1986-100 para. 14.1.4. The 70 is fixed in the text, not passed in. The HTML page asks
        /// the user to check the pipe product sequence and the diagram for specified nominal
        /// diameters.
        /// </summary>
        public static DitaText FallleitungDnKleiner70()
        {
            return new DitaText(
                $"There is no pipe available that is at least DN 70. [DIN 1986-100 | Para. 14.1.4]",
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
        <p class=""p"">{$"Please check the pipe product sequence and the diagram for specified nominal diameters."}</p>
    </div>
  </body>
</html>",
                "FallleitungDnKleiner70"
            );
        }
    }
}
