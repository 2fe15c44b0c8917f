/*
 * Builds the messages shown to users for pipe network and pressure calculation problems. Each one
 * is a DitaText made of a plain one-line sentence, a complete HTML page and the name of the
 * factory method that produced it. Every method follows the same path: string.Format fills the
 * caller's strings into the English sentence, a second string.Format wraps a body text into a
 * fixed HTML template with one paragraph slot, and nameof supplies the last argument. The methods
 * share no state and can be called in any order. Some pages repeat the sentence, while others
 * carry a separate hint or checklist instead.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Formats a supply-pressure shortfall. Both values arrive as already formatted strings, so
        /// the units come from the caller: "3.5 bar" and "4.2 bar" give "...flow path of 3.5 bar is
        /// not sufficient. At least 4.2 bar (plus pipework pressure loss) is required."
        /// string.Format writes a null argument as an empty string rather than throwing.
        /// </summary>
        public static DitaText DerMindestversorgungsDruckDesFliesswegsReichtNichtAus(string Mindestversorgungsdruck, string benoetigter_Versorgungsdruck)
        {
            // The constructor receives the plain text first, the HTML second and the method name
            // last. The HTML body repeats the plain sentence, formatted a second time with the
            // same arguments, so a wording change must be made in both copies alike. Because the
            // last argument comes from nameof, renaming this method also changes the string it
            // passes.
            return new DitaText(
                string.Format("The minimum supply pressure of the flow path of {0} is not sufficient. At least {1} (plus pipework pressure loss) is required.", Mindestversorgungsdruck, benoetigter_Versorgungsdruck),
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
</html>", string.Format("The minimum supply pressure of the flow path of {0} is not sufficient. At least {1} (plus pipework pressure loss) is required.", Mindestversorgungsdruck, benoetigter_Versorgungsdruck)), nameof(DerMindestversorgungsDruckDesFliesswegsReichtNichtAus));
        }
        /// <summary>
        /// Reports a missing zeta value for an angle fitting. The nominal diameter is placed after
        /// "DN ", so "25" yields "in DN 25 is not specified". The sentence says the calculation
        /// goes on with zero, but this method only builds the text.
        /// </summary>
        public static DitaText DerZetawertFuerDenWinkelIstNichtInDerVdiAngegeben(string Nennweite)
        {
            // In the template, the doubled braces around the CSS rule are string.Format escapes
            // that come out as single braces. The {0} inside the paragraph is the only real
            // placeholder and receives the inner formatted sentence. Any other single brace or
            // extra placeholder added to the template would make string.Format throw a
            // FormatException.
            return new DitaText(
                string.Format("The zeta value for the angle in DN {0} is not specified in the VDI data set. The calculation continues with a zeta value of 0.", Nennweite),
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
</html>", string.Format("The zeta value for the angle in DN {0} is not specified in the VDI data set. The calculation continues with a zeta value of 0.", Nennweite)), nameof(DerZetawertFuerDenWinkelIstNichtInDerVdiAngegeben));
        }
        /// <summary>
        /// Takes no arguments, so every call yields the same fixed text.
        /// </summary>
        public static DitaText DerZirkulationskreisKonnteNichtAbgeglichenWerden() {
            // string.Format is called here without arguments but still parses the text for
            // placeholders, so a literal brace added to this sentence must be doubled or the call
            // throws.
            return new DitaText(
                string.Format("The circulation circuit cannot be synchronised."),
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
</html>", string.Format("The circulation circuit cannot be synchronised.")), nameof(DerZirkulationskreisKonnteNichtAbgeglichenWerden));
        }
        /// <summary>
        /// Names the pipe sequence in single quotes and appends the cause in parentheses at the
        /// end. For example, Rohrfolge "PE-X" and Ursache "no entry" give "...pipe sequence 'PE-X'
        /// of the section was not found. Please check the options. (Cause: no entry)".
        /// </summary>
        public static DitaText DieDatenDerRohrfolgeWurdenNichtGefunden(string Rohrfolge, string Ursache)
        {
            // The page body repeats the plain sentence with both values, which land inside the
            // paragraph exactly as given.
            return new DitaText(
                string.Format("The data of the pipe sequence '{0}' of the section was not found. Please check the options. (Cause: {1})", Rohrfolge, Ursache),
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
</html>", string.Format("The data of the pipe sequence '{0}' of the section was not found. Please check the options. (Cause: {1})", Rohrfolge, Ursache)), nameof(DieDatenDerRohrfolgeWurdenNichtGefunden));
        }
        /// <summary>
        /// Reports a pipe sequence that holds no pipes, quoting the sequence name the same way as
        /// the lookup message above.
        /// </summary>
        public static DitaText DieRohrfolgeDerTeilstreckeEnthaeltKeineRohre(string Rohrfolge)
        {
            // The plain text and the HTML paragraph carry the same sentence; the name passed last
            // is what sets this message apart from the other pipe-sequence message.
            return new DitaText(
                string.Format("The pipe sequence '{0}' of the section does not contain any pipes.", Rohrfolge),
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
</html>", string.Format("The pipe sequence '{0}' of the section does not contain any pipes.", Rohrfolge)), nameof(DieRohrfolgeDerTeilstreckeEnthaeltKeineRohre));
        }
        /// <summary>
        /// Fixed message for a zero available pressure difference. The value 0 hPa is written into
        /// the text, not filled in from an argument.
        /// </summary>
        public static DitaText DieVerfuegbareDruckdifferenzDesFliesswegsHatDenUngueltigenWert0HPa() {
            // Both copies hold the same sentence, including the note about the calculation rule,
            // so the page adds no further guidance.
            return new DitaText(
                string.Format("The available pressure difference of the flow path has the invalid value 0 hPa. Please note that the associated calculation rule must not be deactivated."),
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
</html>", string.Format("The available pressure difference of the flow path has the invalid value 0 hPa. Please note that the associated calculation rule must not be deactivated.")), nameof(DieVerfuegbareDruckdifferenzDesFliesswegsHatDenUngueltigenWert0HPa));
        }
        /// <summary>
        /// Reports an expansion-vessel initial pressure that is too close to the final pressure.
        /// With "1.5 bar", "0.5 bar" and "1.8 bar", the sentence says the initial pressure (1.5
        /// bar) must be at least 0.5 bar lower than the final pressure (1.8 bar).
        /// </summary>
        public static DitaText DifferenzMagVordruckZuEndDruckZuKlein(string vorDruck, string differenzAnsprechEndDruck, string endDruck)
        {
            // The page body is a three-item checklist with no placeholders rather than the
            // sentence, so the three pressures appear only in the plain text. The list markup is
            // placed into the paragraph slot as text and becomes part of the page, and the CRLF
            // breaks between items are plain whitespace in HTML.
            return new DitaText(
                string.Format("The initial pressure ({0}) calculated for the diaphragm expansion vessel must be at least {1} lower than the final pressure ({2}).", vorDruck, differenzAnsprechEndDruck, endDruck),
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
</html>", string.Format("Please check     " +
                    "<ul>\r\n" +
                    "  <li>the product of the associated safety valve and its set pressure</li>\r\n" +
                    "  <li>the design of the network to reduce the static pressure</li>\r\n" +
                    "  <li>the evaporation pressure of the diaphragm expansion vessel, which results from the value set in the heat generator for the safety temperature limiter (STL)</li>\r\n" +
                    "</ul>", vorDruck, differenzAnsprechEndDruck, endDruck)), nameof(DifferenzMagVordruckZuEndDruckZuKlein));
        }
        /// <summary>
        /// Fixed message used when the pressure reducer cannot be sized with the chosen product
        /// sequence. It takes no input, so it cannot name the product or the section.
        /// </summary>
        public static DitaText DimensionierungDesDruckminderersMitAusgewaehltemProduktNichtMoeglich() {
            // The page body and the plain text are the same sentence.
            return new DitaText(
                string.Format("It is not possible to dimension the pressure reducer with the selected product sequence."),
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
</html>", string.Format("It is not possible to dimension the pressure reducer with the selected product sequence.")), nameof(DimensionierungDesDruckminderersMitAusgewaehltemProduktNichtMoeglich));
        }
        /// <summary>
        /// Reports a cancelled sizing run for one section. The format puts no space before {1} or
        /// before {3}, so any separator must be part of teilstreckenDetails and details. For
        /// example, "3", " (DN 20)", "FW1" and " Timeout." give "...calculate the 3. section (DN
        /// 20) of flow path FW1. Timeout." Empty or null values simply drop those parts.
        /// </summary>
        public static DitaText DimensionierungsAbbruch(string teilstreckenCounter, string teilstreckenDetails, string fliessweg, string details) {
            // The page body replaces the sentence with a seven-item checklist and a closing
            // support note, none of which uses the four arguments. The section and flow path
            // therefore appear only in the plain text.
            return new DitaText(
                string.Format("Calculation cancellation when attempting to calculate the {0}. section{1} of flow path {2}.{3}", teilstreckenCounter, teilstreckenDetails, fliessweg, details),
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
</html>", string.Format("       Please check     " +
                    "<ul>\r\n" +
                    "  <li>the sections for specified nominal diameters</li>\r\n" +
                    "  <li>the minimum supply pressure pmin(V)</li>\r\n" +
                    "  <li>the length of the flow path (if necessary, adjust the section lengths to reality)</li>\r\n" +
                    "  <li>the pipe network geometry (centre feed into the pipe network structure is preferable)</li>\r\n" +
                    "  <li>the minimum flow pressure requirement at hydraulically unfavourable tapping fittings</li>\r\n" +
                    "  <li>the settings of the maximum pressure losses for appliances in the design options</li>\r\n" +
                    "  <li>whether a pressure boosting system (DEA) is required</li>\r\n" +
                    "</ul>" +
                    "       If you cannot solve the problem yourself, please contact support.     ", teilstreckenCounter, teilstreckenDetails, fliessweg, details)), nameof(DimensionierungsAbbruch));
        }
        /// <summary>
        /// Uses the same plain sentence and argument layout as DimensionierungsAbbruch, with the
        /// same joins without spaces before {1} and {3}. The two results differ only in the HTML
        /// and in the method name passed last.
        /// </summary>
        public static DitaText DimensionierungsAbbruchMitException(string teilstreckenCounter, string teilstreckenDetails, string fliessweg, string details) {
            // Here the page body repeats the plain sentence instead of the checklist, so the
            // section and flow path also show up in the HTML.
            return new DitaText(
                string.Format("Calculation cancellation when attempting to calculate the {0}. section{1} of flow path {2}.{3}", teilstreckenCounter, teilstreckenDetails, fliessweg, details),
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
</html>", string.Format("Calculation cancellation when attempting to calculate the {0}. section{1} of flow path {2}.{3}", teilstreckenCounter, teilstreckenDetails, fliessweg, details)), nameof(DimensionierungsAbbruchMitException));
        }
        /// <summary>
        /// Names one component in quotes when its stored connection data does not allow a
        /// connection through a double wall disc or thermal separator, for example "'Valve 1'".
        /// </summary>
        public static DitaText DoppelWandscheibeFalschAngeschlossen(string Bauteil) {
            // The page body holds only the remedy, removing the discs and connecting with a
            // T-piece, so the component name appears only in the plain text.
            return new DitaText(
                string.Format("The stored connection information of the component '{0}' is not intended for a connection via double wall disc / thermal separator.", Bauteil),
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
</html>", string.Format("Please remove the double wall discs / thermal separators and connect using a T-piece.", Bauteil)), nameof(DoppelWandscheibeFalschAngeschlossen));
        }
        /// <summary>
        /// Variant of DoppelWandscheibeFalschAngeschlossen with no component name, worded in the
        /// plural. Its remedy text also differs in spacing around the slash ("discs/thermal").
        /// </summary>
        public static DitaText DoppelWandscheibenFalschAngeschlossen() {
            // As in the singular variant, the HTML body gives the remedy rather than restating the
            // problem.
            return new DitaText(
                string.Format("The stored connection information for the components is not intended for a connection using double wall discs / thermal separators."),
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
</html>", string.Format("Please remove the double wall discs/thermal separators and connect using a T-piece.")), nameof(DoppelWandscheibenFalschAngeschlossen));
        }
        /// <summary>
        /// Reports a booster inlet pressure above its outlet pressure. The outlet value comes from
        /// the parameter named for the calculated minimum supply pressure, so "5.0 bar" and "4.0
        /// bar" give "inlet pressure (5.0 bar) is greater than the outlet pressure (4.0 bar)".
        /// </summary>
        public static DitaText DruckerhoehungsanlagenEingangsdruckIstGroesserAlsDerAusgangsdruck(string berechneter_Eingangsdruck, string berechneter_Mindestversorgungsdruck)
        {
            // The page body is a fixed advice sentence with no placeholders, so both pressures
            // appear only in the plain text.
            return new DitaText(
                string.Format("The pressure booster system inlet pressure ({0}) is greater than the outlet pressure ({1}).", berechneter_Eingangsdruck, berechneter_Mindestversorgungsdruck),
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
</html>", string.Format("Please check the technical data and the necessity of the pressure booster system.", berechneter_Eingangsdruck, berechneter_Mindestversorgungsdruck)), nameof(DruckerhoehungsanlagenEingangsdruckIstGroesserAlsDerAusgangsdruck));
        }
        /// <summary>
        /// Fixed message for a flow path of zero length. It takes no values, so the path itself is
        /// not named.
        /// </summary>
        public static DitaText DruckgefaelleKannNichtBerechnetWerden()
        {
            // The plain text and the page body are identical, with the zero length written into
            // the text.
            return new DitaText(
                string.Format("The pressure gradient cannot be calculated because the flow path has a length of 0 metres."),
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
</html>", string.Format("The pressure gradient cannot be calculated because the flow path has a length of 0 metres.")), nameof(DruckgefaelleKannNichtBerechnetWerden));
        }
        /// <summary>
        /// Reports a reducer inlet pressure below the required outlet pressure. The plain sentence
        /// uses all three values: "3.0 bar", "4.0 bar" and "3.8 bar" end in "Maximum possible
        /// outlet pressure: 3.8 bar."
        /// </summary>
        public static DitaText DruckmindererEingangsdruckIstKleinerAlsDerAusgangsdruck(string berechneter_Eingangsdruck, string berechneter_Mindestversorgungsdruck, string maximalerAusgangsdruck) {
            // The page body has its own wording and fills only {0} and {1}, so the maximum outlet
            // pressure appears only in the plain text. The five spaces inside the hint collapse to
            // one when the HTML is rendered.
            return new DitaText(
                string.Format("Pressure booster system required: the pressure reducer inlet pressure ({0}) is lower than the outlet pressure ({1}). Maximum possible outlet pressure: {2}.", berechneter_Eingangsdruck, berechneter_Mindestversorgungsdruck, maximalerAusgangsdruck),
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
</html>", string.Format("A pressure booster system may be required instead of a pressure reducer, as the inlet pressure ({0}) is lower than the outlet pressure ({1}).     Please check the technical data and the necessity of the pressure reducer.", berechneter_Eingangsdruck, berechneter_Mindestversorgungsdruck, maximalerAusgangsdruck)), nameof(DruckmindererEingangsdruckIstKleinerAlsDerAusgangsdruck));
        }
        /// <summary>
        /// Fixed message with no arguments, so it cannot say which reducer failed.
        /// </summary>
        public static DitaText DruckmindererKonnteNichtDimensioniertWerden() {
            // The same sentence is used in both forms.
            return new DitaText(
                string.Format("Pressure reducers could not be dimensioned."),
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
</html>", string.Format("Pressure reducers could not be dimensioned.")), nameof(DruckmindererKonnteNichtDimensioniertWerden));
        }
        /// <summary>
        /// Reports that zeta-value pressure losses in a section exceed a control value. The first
        /// argument fills the control value and the second the section's loss, so passing them the
        /// other way round would swap the numbers in the sentence.
        /// </summary>
        public static DitaText DruckverlustDurchTeilstreckenbauteile(string MaxZulDruckverlust, string Druckverlust) {
            // The page body is a fixed hint with leading and trailing spaces, which HTML rendering
            // collapses. The two values appear only in the plain text.
            return new DitaText(
                string.Format("The control value for pressure losses from individual resistances with zeta value ({0}) has been exceeded in the section ({1}).", MaxZulDruckverlust, Druckverlust),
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
</html>", string.Format("     Please check the dimensions of the individual resistors and the specified data.   ", MaxZulDruckverlust, Druckverlust)), nameof(DruckverlustDurchTeilstreckenbauteile));
        }
        /// <summary>
        /// Names, in quotes, the component whose pressure loss cannot be calculated.
        /// </summary>
        public static DitaText DruckverlustFuerBauteilKannNichtBerechnetWerden(string Bauteil) {
            // The plain text is passed on the same line as the constructor call, and the page body
            // repeats it with the same component name.
            return new DitaText(string.Format("The pressure loss cannot be calculated for the component '{0}'.", Bauteil),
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
</html>", string.Format("The pressure loss cannot be calculated for the component '{0}'.", Bauteil)), nameof(DruckverlustFuerBauteilKannNichtBerechnetWerden));
        }
        /// <summary>
        /// Reports a backflow preventer whose pressure loss is above the allowed maximum. For
        /// example, "0.9 bar" and "0.7 bar" give "The pressure loss 0.9 bar for the selected
        /// backflow preventer exceeds the maximum pressure loss of 0.7 bar."
        /// </summary>
        public static DitaText DruckZuGrossFuerRueckflussVerhinderer(string druckverlustRueckFlussVerhinderer, string maximalerDruckverlust) {
            // The page only asks for another product, so neither pressure loss is shown there.
            return new DitaText(
                string.Format("The pressure loss {0} for the selected backflow preventer exceeds the maximum pressure loss of {1}.", druckverlustRueckFlussVerhinderer, maximalerDruckverlust),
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
</html>", string.Format("Please select a different product.", druckverlustRueckFlussVerhinderer, maximalerDruckverlust)), nameof(DruckZuGrossFuerRueckflussVerhinderer));
        }
        /// <summary>
        /// Reports how many sections a split at a vertical/horizontal change produced. The count
        /// arrives as a string and is quoted, so "4" reads "'4' sections were created".
        /// </summary>
        public static DitaText DurchSplitErzeugteTeilstrecken(string splitTeilstreckenAnzahl) {
            // Both forms carry the same sentence with the count.
            return new DitaText(
                string.Format("'{0}' sections were created by splitting after switching from vertical/horizontal.", splitTeilstreckenAnzahl),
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
</html>", string.Format("'{0}' sections were created by splitting after switching from vertical/horizontal.", splitTeilstreckenAnzahl)), nameof(DurchSplitErzeugteTeilstrecken));
        }
        /// <summary>
        /// Fixed rule message for dynamic valves connected in series; it takes no values.
        /// </summary>
        public static DitaText DynamischeVentileDuerfenNichtInReiheGeschaltetWerden() {
            // The page body explains the rule in more detail than the plain text, naming volume
            // flow and differential pressure regulators upstream of a volume flow-controlled
            // thermostatic valve.
            return new DitaText(string.Format("Dynamic valves must not be connected in series."), string.Format(@"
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
</html>", string.Format("No volume flow or differential pressure regulator may be installed upstream of a volume flow-controlled thermostatic valve. The valves influence each other.")), nameof(DynamischeVentileDuerfenNichtInReiheGeschaltetWerden));
        }
        /// <summary>
        /// Reports that no pipe reaches the nominal diameter needed for a fixed connection value.
        /// The first argument is the diameter and the second the connection value, for example "DN
        /// 32" and "2.5".
        /// </summary>
        public static DitaText EALmitFestemDuNichtKorrektDimensioniert(string mindestNennweite, string duWert) {
            // The page body is advice without placeholders, so the diameter and the connection
            // value appear only in the plain text.
            return new DitaText(string.Format("No pipe is available whose nominal diameter is greater than or equal to the nominal diameter {0} required for the connection value {1}.", mindestNennweite, duWert),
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
</html>", string.Format("Please check the specified connection value or select pipe series in the options that contain the required nominal diameter (or larger).", mindestNennweite, duWert)), nameof(EALmitFestemDuNichtKorrektDimensioniert));
        }
        /// <summary>
        /// Fixed message for a pressure regulation unit fed from more than one pressure stage.
        /// </summary>
        public static DitaText EineDruckregulierungseinheitDarfNurVonEinerDruckstufeVersorgtWerden() {
            // Both forms hold the same sentence.
            return new DitaText(string.Format("A pressure regulation unit may only be supplied by one pressure stage."), string.Format(@"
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
</html>", string.Format("A pressure regulation unit may only be supplied by one pressure stage.")), nameof(EineDruckregulierungseinheitDarfNurVonEinerDruckstufeVersorgtWerden));
        }
        /// <summary>
        /// Fixed message for a circulation pump inside a PWH section; it takes no values.
        /// </summary>
        public static DitaText EinePWHTeilstreckeDarfKeineZirkulationspumpeEnthalten() {
            // The same sentence is used in the plain text and the page body.
            return new DitaText(string.Format("A PWH section must not contain a circulation pump."), string.Format(@"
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
</html>", string.Format("A PWH section must not contain a circulation pump.")), nameof(EinePWHTeilstreckeDarfKeineZirkulationspumpeEnthalten));
        }
        /// <summary>
        /// Fixed message for pressure-regulating components in a circulating pipe.
        /// </summary>
        public static DitaText EineZirkulationsleitungDarfKeineDruckregulierendenBauteileEnthalten() {
            // Both forms hold an identical sentence.
            return new DitaText(string.Format("A circulating pipe must not contain any pressure-regulating components."), string.Format(@"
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
</html>", string.Format("A circulating pipe must not contain any pressure-regulating components.")), nameof(EineZirkulationsleitungDarfKeineDruckregulierendenBauteileEnthalten));
        }
        /// <summary>
        /// Fixed message for a single-chamber manifold connected to two media at once.
        /// </summary>
        public static DitaText EinkammernVerteilerHatKeinEindeutigesMedium() {
            // Both forms use the same text.
            return new DitaText(string.Format("A single-chamber manifold may not be connected to two different media at the same time."), string.Format(@"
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
</html>", string.Format("A single-chamber manifold may not be connected to two different media at the same time.")), nameof(EinkammernVerteilerHatKeinEindeutigesMedium));
        }
        /// <summary>
        /// Reports an injection valve used outside a bypass circuit. It is the counterpart of
        /// EinspritzventilFehltInBypass, which reports a bypass circuit without the valve.
        /// </summary>
        public static DitaText EinspritzventilAusserhalbVonBypass() {
            // The page body gives a check hint instead of restating the rule.
            return new DitaText(string.Format("An injection valve may only be used in combination with a bypass circuit."), string.Format(@"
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
</html>", string.Format("Please check the intended use and the installation situation.")), nameof(EinspritzventilAusserhalbVonBypass));
        }
        /// <summary>
        /// Reports a detected bypass circuit that has no injection valve.
        /// </summary>
        public static DitaText EinspritzventilFehltInBypass() {
            // Both forms use the same sentence, and the request to add the valve is part of the
            // text itself.
            return new DitaText(string.Format("A bypass circuit has been recognised. Please add an injection valve."), string.Format(@"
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
</html>", string.Format("A bypass circuit has been recognised. Please add an injection valve.")), nameof(EinspritzventilFehltInBypass));
        }
        /// <summary>
        /// Reports that no pipe reaches the connection nominal diameter of a single connection
        /// line, so "DN 50" reads "...connection nominal diameter DN 50."
        /// </summary>
        public static DitaText EinzelanschlussLeitungNichtKorrektDimensioniert(string anschlussNennweite) {
            // The page body points to the pipe series options and the connected drainage objects
            // and has no placeholder, so the diameter appears only in the plain text.
            return new DitaText(string.Format("No pipe is available with a nominal diameter greater than or equal to the connection nominal diameter {0}.", anschlussNennweite),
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
</html>", string.Format("Please select pipe series in the options that contain the nominal connection diameter (or larger) of the connected drainage objects.", anschlussNennweite)), nameof(EinzelanschlussLeitungNichtKorrektDimensioniert));
        }
    }
}
