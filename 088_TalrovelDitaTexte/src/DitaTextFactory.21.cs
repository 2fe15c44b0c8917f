/*
 * Builds the program's fixed messages, each as a DitaText that pairs a one-line plain text with a
 * complete HTML page and the name of the method that built it. Every method is a static expression
 * body that takes its values as ready-made strings, so number or unit formatting happens in the
 * caller. The same values are interpolated into both texts. Each HTML page is a verbatim
 * interpolated string: doubled quotes produce single quotes, and the doubled braces in the CSS
 * rule produce literal braces. The page starts with a line break and links commonltr.css, and the
 * message sits in a single paragraph inside a "body taskbody" div.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
    {
    public static partial class DitaTextFactory
        {
        
        /// <summary>
        /// Here the plain text and the HTML differ. The one-line text states the conflict between
        /// the two temperatures. The HTML paragraph holds only the request to adjust the primary
        /// return temperature, and neither temperature value appears in it. The nested string keeps
        /// its surrounding spaces inside the paragraph. As with every method here, nameof passes
        /// the literal method name, so renaming the method changes the third constructor argument.
        /// </summary>
        public static DitaText PrimaerRLtemperaturKleinerErrechneterRLtemperatur(string festgelegteRücklaufTemperatur, string errechneteSekundärRücklaufTemperatur)
            =>
            new DitaText(
                $"The set primary return temperature of {festgelegteRücklaufTemperatur} must not be lower than the calculated secondary return temperature of {errechneteSekundärRücklaufTemperatur}.",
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
        <p class=""p"">{$"     Please adjust the primary return temperature accordingly.   "}</p>
    </div>
  </body>
</html>",
                nameof(PrimaerRLtemperaturKleinerErrechneterRLtemperatur));

        /// <summary>
        /// The limit is inserted into both texts just as given. For example, "50" yields "...as
        /// there were more than 50 errors." A null argument interpolates as an empty string, which
        /// leaves "more than  errors." with two spaces.
        /// </summary>
        public static DitaText AbbruchBauteilMerkmaleLaden(string maximale_erlaubte_Fehleranzahl)
            =>
            new DitaText(
                $"Cancellation Load component characteristics, as there were more than {maximale_erlaubte_Fehleranzahl} errors.",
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
        <p class=""p"">{$"Cancellation Load component characteristics, as there were more than {maximale_erlaubte_Fehleranzahl} errors."}</p>
    </div>
  </body>
</html>",
                nameof(AbbruchBauteilMerkmaleLaden));

        /// <summary>
        /// This follows the same pattern as the component-characteristics cancellation above, but
        /// for section characteristics. FehlerAnzahl is only inserted into the text and never
        /// compared, so whatever count the caller passes appears verbatim in both the plain text
        /// and the HTML paragraph.
        /// </summary>
        public static DitaText AbbruchDesLadensVonTeilstreckenmerkmalen(string FehlerAnzahl)
            =>
            new DitaText(
                $"Cancellation of the loading of section characteristics, as there were more than {FehlerAnzahl} errors.",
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
        <p class=""p"">{$"Cancellation of the loading of section characteristics, as there were more than {FehlerAnzahl} errors."}</p>
    </div>
  </body>
</html>",
                nameof(AbbruchDesLadensVonTeilstreckenmerkmalen));

        /// <summary>
        /// There are no parameters, so the plain text is an ordinary literal. The HTML paragraph
        /// wraps an interpolated string with no holes, which yields the same sentence unchanged and
        /// makes both texts identical on every call.
        /// </summary>
        public static DitaText BeiMindestensEinerDaemmschaleFuerDieDaemmreiheFehltDieAngabeDesInnendurchmessers()
            =>
            new DitaText(
                "The internal diameter is missing for at least one insulation shell for the insulation row.",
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
        <p class=""p"">{$"The internal diameter is missing for at least one insulation shell for the insulation row."}</p>
    </div>
  </body>
</html>",
                nameof(BeiMindestensEinerDaemmschaleFuerDieDaemmreiheFehltDieAngabeDesInnendurchmessers));

        /// <summary>
        /// The component name is placed between single quotes in both texts. For example, "Pump 1"
        /// gives "The component 'Pump 1' is already included in the network."; null gives empty
        /// quotes.
        /// </summary>
        public static DitaText DasBauteilIstBereitsImNetzwerkEnthalten(string Bauteil)
            =>
            new DitaText(
                $"The component '{Bauteil}' is already included in the network.",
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
        <p class=""p"">{$"The component '{Bauteil}' is already included in the network."}</p>
    </div>
  </body>
</html>",
                nameof(DasBauteilIstBereitsImNetzwerkEnthalten));


        /// <summary>
        /// No space follows the colon, so details is appended directly. Passing " disk full" gives
        /// "...design results: disk full", while "disk full" gives "...results:disk full". Any
        /// separator must therefore come from the caller.
        /// </summary>
        public static DitaText ErgebnisKonnteNichtGespeichertWerden(string details)
            =>
            new DitaText(
                $"An error occurred when saving the design results:{details}",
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
        <p class=""p"">{$"An error occurred when saving the design results:{details}"}</p>
    </div>
  </body>
</html>",
                nameof(ErgebnisKonnteNichtGespeichertWerden));

        /// <summary>
        /// This combines a component name with a message the caller has already built. For example,
        /// ("Valve A", "pressure too high") gives "Error for component 'Valve A': pressure too
        /// high". Fehlermeldung is inserted unchanged, so it can itself be the plain text of
        /// another message.
        /// </summary>
        public static DitaText FehlerFuerBauteil(string Bauteil, string Fehlermeldung)
            =>
            new DitaText(
                $"Error for component '{Bauteil}': {Fehlermeldung}",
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
        <p class=""p"">{$"Error for component '{Bauteil}': {Fehlermeldung}"}</p>
    </div>
  </body>
</html>",
                nameof(FehlerFuerBauteil));

        /// <summary>
        /// Both arguments go into quoted slots in the same sentence. For example, ("Tee 3", "17")
        /// gives "...Component 'Tee 3' has 2 sections with identical ID '17'...". The count of two
        /// is fixed in the literal and does not come from any argument.
        /// </summary>
        public static DitaText Internal_BauteilHatZweiTeilstreckenMitIdentischerId(string Bauteil, string Id)
            =>
            new DitaText(
                $"Internal error: Component '{Bauteil}' has 2 sections with identical ID '{Id}'. The medium of the installation parts involved probably needs to be adapted.",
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
        <p class=""p"">{$"Internal error: Component '{Bauteil}' has 2 sections with identical ID '{Id}'. The medium of the installation parts involved probably needs to be adapted."}</p>
    </div>
  </body>
</html>",
                nameof(Internal_BauteilHatZweiTeilstreckenMitIdentischerId));

        /// <summary>
        /// The component and section names are inserted in that order into both texts. Swapping the
        /// arguments at a call site would swap the names in the message, because both parameters
        /// are strings and the compiler cannot catch the mix-up.
        /// </summary>
        public static DitaText Internal_BauteilNichtInTeilstreckeEnthalten(string Bauteil, string Teilstrecke)
            =>
            new DitaText(
                $"Internal error: Component '{Bauteil}' is not included in section '{Teilstrecke}'.",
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
        <p class=""p"">{$"Internal error: Component '{Bauteil}' is not included in section '{Teilstrecke}'."}</p>
    </div>
  </body>
</html>",
                nameof(Internal_BauteilNichtInTeilstreckeEnthalten));

        /// <summary>
        /// This has the same shape and parameter order as the "not included" variant above. Only
        /// the word "correctly" and the nameof value differ, so callers choose between the two by
        /// method and not by any flag.
        /// </summary>
        public static DitaText Internal_BauteilNichtKorrektInTeilstreckeEnthalten(string Bauteil, string Teilstrecke)
            =>
            new DitaText(
                $"Internal error: Component '{Bauteil}' is not correctly included in section '{Teilstrecke}'.",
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
        <p class=""p"">{$"Internal error: Component '{Bauteil}' is not correctly included in section '{Teilstrecke}'."}</p>
    </div>
  </body>
</html>",
                nameof(Internal_BauteilNichtKorrektInTeilstreckeEnthalten));

        /// <summary>
        /// There are three positional string parameters: the shared ID first, then the two section
        /// names. For example, ("5", "S1", "S2") gives "...duplicate section ID '5': Section 'S1'
        /// has the same ID as section 'S2'." Reordering the arguments silently changes the meaning
        /// of the sentence.
        /// </summary>
        public static DitaText Internal_DoppelteTeilstreckenId(string Id, string Teilstrecke1, string Teilstrecke2)
            =>
            new DitaText(
                $"Internal error: duplicate section ID '{Id}': Section '{Teilstrecke1}' has the same ID as section '{Teilstrecke2}'.",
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
        <p class=""p"">{$"Internal error: duplicate section ID '{Id}': Section '{Teilstrecke1}' has the same ID as section '{Teilstrecke2}'."}</p>
    </div>
  </body>
</html>",
                nameof(Internal_DoppelteTeilstreckenId));

        /// <summary>
        /// This takes no input, so the message never names which section or medium was involved.
        /// Any such detail would have to be reported separately by the caller.
        /// </summary>
        public static DitaText Internal_MediumDerTeilstreckeNichtErkannt()
            =>
            new DitaText(
                "Internal error: Medium of the section not recognised.",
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
        <p class=""p"">{$"Internal error: Medium of the section not recognised."}</p>
    </div>
  </body>
</html>",
                nameof(Internal_MediumDerTeilstreckeNichtErkannt));

        /// <summary>
        /// The leading $ on the plain text has no interpolation holes, so it behaves like a plain
        /// literal. Unlike most "Internal_" messages here, neither text starts with "Internal
        /// error:".
        /// </summary>
        public static DitaText Internal_UnbalancedDisposeOfDatabaseContainer()
            =>
            new DitaText(
                $"Unbalanced Dispose of Database Container.",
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
        <p class=""p"">{$"Unbalanced Dispose of Database Container."}</p>
    </div>
  </body>
</html>",
                nameof(Internal_UnbalancedDisposeOfDatabaseContainer));

        /// <summary>
        /// Value arrives already converted to a string, so the caller decides how the unknown enum
        /// value is rendered. For example, "7" gives "Unknown enum value in converter, value is
        /// '7'."
        /// </summary>
        public static DitaText Internal_UnknownEnumValue(string Value)
            =>
            new DitaText(
                $"Unknown enum value in converter, value is '{Value}'.",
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
        <p class=""p"">{$"Unknown enum value in converter, value is '{Value}'."}</p>
    </div>
  </body>
</html>",
                nameof(Internal_UnknownEnumValue));

        /// <summary>
        /// The property name comes first and the record name second, each in quotes. For example,
        /// ("Length", "Row 4") gives "No value is specified for the property 'Length' for the data
        /// record 'Row 4'."
        /// </summary>
        public static DitaText MissingDataMessage(string propertyName, string datensatz)
            =>
            new DitaText(
                $"No value is specified for the property '{propertyName}' for the data record '{datensatz}'.",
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
        <p class=""p"">{$"No value is specified for the property '{propertyName}' for the data record '{datensatz}'."}</p>
    </div>
  </body>
</html>",
                nameof(MissingDataMessage));

        /// <summary>
        /// This takes no parameters, so the message does not identify the affected section. The
        /// plain text and the HTML paragraph carry the same sentence.
        /// </summary>
        public static DitaText TeilstreckenMerkmaleKoennenNichtUebertragenWerdenWeilDerTeilstreckenaufbauVeraendertWurde()
            =>
            new DitaText(
                "The section characteristics of the section cannot be transferred as the copying process has changed the section structure.",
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
        <p class=""p"">{$"The section characteristics of the section cannot be transferred as the copying process has changed the section structure."}</p>
    </div>
  </body>
</html>",
                nameof(TeilstreckenMerkmaleKoennenNichtUebertragenWerdenWeilDerTeilstreckenaufbauVeraendertWurde));

        /// <summary>
        /// This is fixed text with no arguments, and the wording is identical in both texts. The
        /// HTML paragraph wraps a hole-free interpolated string, which yields the same sentence as
        /// the plain text.
        /// </summary>
        public static DitaText UnzulaessigerWechselDesMediums()
            =>
            new DitaText(
                "Unauthorised change of medium within the section.",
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
        <p class=""p"">{$"Unauthorised change of medium within the section."}</p>
    </div>
  </body>
</html>",
                nameof(UnzulaessigerWechselDesMediums));

        /// <summary>
        /// Four strings fill one sentence in this order: error text, line number in square
        /// brackets, line content, and file name. For example, ("bad value", "12", "A;B",
        /// "net.vdi") gives "Error: bad value in line [12]: A;B of file net.vdi." The file name is
        /// not quoted, and the sentence ends with a period after it.
        /// </summary>
        public static DitaText VdiImportFehler(string FehlerText, string ZeilenNummer, string ZeilenInhalt,
            string Dateiname) =>
            new DitaText(
                $"Error: {FehlerText} in line [{ZeilenNummer}]: {ZeilenInhalt} of file {Dateiname}.",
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
        <p class=""p"">{$"Error: {FehlerText} in line [{ZeilenNummer}]: {ZeilenInhalt} of file {Dateiname}."}</p>
    </div>
  </body>
</html>",
                nameof(VdiImportFehler));

        /// <summary>
        /// The file name is inserted between quotes. For example, "C:\\data\\a.xml" appears as
        /// '...' with its backslashes unchanged, because interpolation does not escape the
        /// argument.
        /// </summary>
        public static DitaText ZuLadendeDateiExistiertNicht(string Dateiname)
            =>
            new DitaText(
                $"The file '{Dateiname}' to be loaded does not exist.",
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
        <p class=""p"">{$"The file '{Dateiname}' to be loaded does not exist."}</p>
    </div>
  </body>
</html>",
                nameof(ZuLadendeDateiExistiertNicht));

        /// <summary>
        /// There are no parameters, and the plain text and the HTML paragraph state the same
        /// requirement.
        /// </summary>
        public static DitaText ZumTransformierenDerKoordinatenWirdEinCadDocumentBenoetigt()
            =>
            new DitaText(
                "A CAD document is required to transform the coordinates.",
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
        <p class=""p"">{$"A CAD document is required to transform the coordinates."}</p>
    </div>
  </body>
</html>",
                nameof(ZumTransformierenDerKoordinatenWirdEinCadDocumentBenoetigt));

        /// <summary>
        /// The units are part of the template, so callers pass bare numbers. For example, ("30",
        /// "72", "41") gives "The maximum ejection time of 30s after 72h stagnation was exceeded
        /// (ejection time: 41s)." followed by a bracketed reference. The HTML paragraph does not
        /// repeat these values; its nested verbatim string adds an unordered list of four things to
        /// check. That puts a ul element inside the p element.
        /// </summary>
        public static DitaText AusstosszeitUeberschreitetGrenzwert(string maximale_Ausstosszeit,
            string maximale_Stagnationszeit, string Austosszeit)
            =>
            new DitaText(
                $"The maximum ejection time of {maximale_Ausstosszeit}s after {maximale_Stagnationszeit}h stagnation was exceeded (ejection time: {Austosszeit}s). [DIN 1988-200 | Para. 3.6]",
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
                        $@"Please check     <ul>
  <li>the ambient temperatures</li>
  <li>the stagnant volume of the sections in terms of dimension and length</li>
  <li>the pipework with forced flow (PWH circulation or PWC flushing technology)</li>
  <li>the technical data of the consumer</li>
</ul>"
                    }</p>
    </div>
  </body>
</html>",
                nameof(AusstosszeitUeberschreitetGrenzwert));

        /// <summary>
        /// This is the counterpart that reports compliance and has no actual-time parameter. The
        /// plain text ends with a bracketed reference that differs from the one in the failure
        /// message. The HTML paragraph repeats the sentence but leaves the reference out.
        /// </summary>
        public static DitaText AusstosszeitUeberschreitetGrenzwert_Success(string maximale_Ausstosszeit,
            string maximale_Stagnationszeit)
            =>
            new DitaText(
                $"The maximum ejection time of {maximale_Ausstosszeit}s after {maximale_Stagnationszeit}h stagnation is adhered to for all relevant PWC and PWH flow paths. [DIN EN 806-2 | Para. 3.6]",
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
                        $"The maximum ejection time of {maximale_Ausstosszeit}s after {maximale_Stagnationszeit}h stagnation is adhered to for all relevant PWC and PWH flow paths."
                    }</p>
    </div>
  </body>
</html>",
                nameof(AusstosszeitUeberschreitetGrenzwert_Success));

        /// <summary>
        /// The component name is quoted at the start of both texts. For example, "Valve 2" gives
        /// "'Valve 2' is included in more than one flushing flow path."
        /// </summary>
        public static DitaText AVentilInMehrAlsEinemSpuelFliessweg(string Bauteil)
            =>
            new DitaText(
                $"'{Bauteil}' is included in more than one flushing flow path.",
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
                        $"'{Bauteil}' is included in more than one flushing flow path."
                    }</p>
    </div>
  </body>
</html>",
                nameof(AVentilInMehrAlsEinemSpuelFliessweg));


        /// <summary>
        /// The plain text says the ring's outlet is unconnected. The HTML gives the corrective
        /// action for a flow splitter or ring tee. Both texts match the next method word for word,
        /// so only the nameof value tells the two apart.
        /// </summary>
        public static DitaText BitteSchliessenSieDenAbgangDesStroemungsteilersAn()
            =>
            new DitaText(
                $"The outlet of the ring is not connected to the pipe network.",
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
                        $"Please connect the outlet of the flow splitter or ring tee to the pipe network."
                    }</p>
    </div>
  </body>
</html>",
                nameof(BitteSchliessenSieDenAbgangDesStroemungsteilersAn));

        /// <summary>
        /// The plain text and HTML are identical to the previous method. The third argument is this
        /// method's own name, so the two results can still be told apart through it.
        /// </summary>
        public static DitaText BitteSchliessenSieDenAusgangDesStroemungsteilersAn()
            =>
            new DitaText(
                $"The outlet of the ring is not connected to the pipe network.",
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
                        $"Please connect the outlet of the flow splitter or ring tee to the pipe network."
                    }</p>
    </div>
  </body>
</html>",
                nameof(BitteSchliessenSieDenAusgangDesStroemungsteilersAn));

        /// <summary>
        /// This follows the outlet pattern but names the inlet in both texts. The HTML advice is
        /// shared word for word with the next method.
        /// </summary>
        public static DitaText BitteSchliessenSieDenEingangDesStroemungsteilersAn()
            =>
            new DitaText(
                $"The inlet of the ring is not connected to the pipe network.",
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
                        $"Please connect the inlet of the flow splitter or ring tee to the pipe network."
                    }</p>
    </div>
  </body>
</html>",
                nameof(BitteSchliessenSieDenEingangDesStroemungsteilersAn));

        /// <summary>
        /// The plain text says "access" while the HTML paragraph asks to connect the inlet. The
        /// HTML matches the previous method exactly, and the two differ in the plain text and the
        /// nameof value.
        /// </summary>
        public static DitaText BitteSchliessenSieDenZugangDesStroemungsteilersAn()
            =>
            new DitaText(
                $"The access of the ring is not connected to the pipe network.",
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
                        $"Please connect the inlet of the flow splitter or ring tee to the pipe network."
                    }</p>
    </div>
  </body>
</html>",
                nameof(BitteSchliessenSieDenZugangDesStroemungsteilersAn));

        /// <summary>
        /// There are no parameters, so the message does not say which ring section or velocity
        /// limit was involved. Both texts carry the same sentence.
        /// </summary>
        public static DitaText DieFliessgeschwindigkeitenInDerRingleitungKoennenNichtEingehaltenWerden()
            =>
            new DitaText(
                $"The flow velocities in the ring main cannot be maintained.",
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
                        $"The flow velocities in the ring main cannot be maintained."
                    }</p>
    </div>
  </body>
</html>",
                nameof(DieFliessgeschwindigkeitenInDerRingleitungKoennenNichtEingehaltenWerden));

        /// <summary>
        /// This is fixed text, and the HTML paragraph repeats the plain sentence. No calculated
        /// flow values are passed in, so the message cannot show them.
        /// </summary>
        public static DitaText DieFuerDieRingleitungsauslegungBerechnetenVolumenstroemeSindFehlerhaft()
            =>
            new DitaText(
                $"The volume flows calculated for the ring line design are incorrect.",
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
                        $"The volume flows calculated for the ring line design are incorrect."
                    }</p>
    </div>
  </body>
</html>",
                nameof(DieFuerDieRingleitungsauslegungBerechnetenVolumenstroemeSindFehlerhaft));

        /// <summary>
        /// This has the same structure as the other ring messages: no input, and identical wording
        /// in the plain text and the HTML.
        /// </summary>
        public static DitaText DruckRegulierungInRing()
            =>
            new DitaText(
                $"Pressure reducers are not permitted in a ring main.",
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
                        $"Pressure reducers are not permitted in a ring main."
                    }</p>
    </div>
  </body>
</html>",
                nameof(DruckRegulierungInRing));

        /// <summary>
        /// This is the last fixed message here. It has no parameters and the same sentence in both
        /// texts, with the nameof value as the only other constructor argument.
        /// </summary>
        public static DitaText EinVomRingVersorgterVerbraucherDarfKeinerNutzungseinheitAngehoeren()
            =>
            new DitaText(
                $"A consumer supplied by the ring must not belong to any utilisation unit.",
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
                        $"A consumer supplied by the ring must not belong to any utilisation unit."
                    }</p>
    </div>
  </body>
</html>",
                nameof(EinVomRingVersorgterVerbraucherDarfKeinerNutzungseinheitAngehoeren));

        }
    }
