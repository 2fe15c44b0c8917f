/*
 * Builds the user-facing diagnostic texts for design and drawing checks, each as a DitaText
 * holding three things: a short plain-text message, an HTML page for the details and a string
 * identifier. Every method works the same way. It formats the message from its arguments, inserts
 * a detail sentence into a fixed HTML page template through string.Format, and passes both to the
 * DitaText constructor with its own method name as a literal. No method keeps or shares state, so
 * they can be called in any order and as often as needed. Each call builds fresh strings.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Builds the result when an option's product sequence does not exist in the material
        /// configuration. Only the message carries the arguments; the detail paragraph is a fixed
        /// advice sentence. For example, ("S1", "PF2") gives the message "...set in the options for
        /// 'S1' is not available in the current material configuration (ID='PF2')."
        /// </summary>
        public static DitaText OptionenProduktNichtVerfuegbar(string symbolIdOderTeilstreckenTyp, string produktfolge)
        {
            // Both arguments appear inside single quotes; a null argument is formatted by
            // string.Format as an empty string, giving '' in the message.
            string message = string.Format("The product sequence set in the options for '{0}' is not available in the current material configuration (ID='{1}').", symbolIdOderTeilstreckenTyp, produktfolge);
            // Because this is a verbatim string, doubled quotes become single quotes and the text
            // starts with a line break. The CSS braces are written as {{ and }} so that
            // string.Format emits single braces. Without the doubling, Format would reject the
            // template with a FormatException. {0} inside the paragraph is the only placeholder.
            string text = @"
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
</html>";
            // Only the template is parsed as a format string here. Whatever text is inserted for
            // {0} is copied as is, so braces or markup in it reach the page literally.
            string diagnosticDetails = string.Format(text, string.Format("Please adjust the design options or change the material configuration.", symbolIdOderTeilstreckenTyp, produktfolge));

            // The identifier is a literal that repeats the method name rather than using nameof.
            // Renaming the method leaves this string unchanged, so the two have to be kept in step
            // by hand.
            return new DitaText(message, diagnosticDetails, "OptionenProduktNichtVerfuegbar");
        }

        /// <summary>
        /// Takes no arguments and returns the same texts on every call. The message and the detail
        /// paragraph carry the identical sentence about a zero-length segment.
        /// </summary>
        public static DitaText PipeSegmentLaenge0()
        {
            string message = "Pipe segment with length 0 found.";
            string text = @"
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
</html>";
            // The inserted text is a plain literal, so the only formatting work here is turning
            // the escaped CSS braces into single braces and filling the paragraph.
            string diagnosticDetails = string.Format(text, "Pipe segment with length 0 found.");

            return new DitaText(message, diagnosticDetails, "PipeSegmentLaenge0");
        }

        /// <summary>
        /// Reports a connection whose position is not set. With Anschluss "A1", the message is
        /// "Entry error: The position of connection 'A1' is not set." The HTML paragraph contains
        /// that same sentence.
        /// </summary>
        public static DitaText PositionVonAnschlussNichtGesetzt(string Anschluss)
        {
            string message = string.Format("Entry error: The position of connection '{0}' is not set.", Anschluss);
            string text = @"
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
</html>";
            // The sentence is formatted a second time rather than reusing message, so an edit to
            // one of the two copies does not carry over to the other.
            string diagnosticDetails = string.Format(text, string.Format("Entry error: The position of connection '{0}' is not set.", Anschluss));

            return new DitaText(message, diagnosticDetails, "PositionVonAnschlussNichtGesetzt");
        }

        /// <summary>
        /// Takes no arguments; the message and the paragraph are the same fixed sentence about
        /// problems when copying sections.
        /// </summary>
        public static DitaText ProblemeBeimKopierenVonTeilstrecken()
        {
            string message = "There were problems when copying partial sections.";
            string text = @"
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
</html>";
            string diagnosticDetails = string.Format(text, "There were problems when copying partial sections.");

            return new DitaText(message, diagnosticDetails, "ProblemeBeimKopierenVonTeilstrecken");
        }

        /// <summary>
        /// Reports that no product sequence could be found for a component. The component name
        /// appears quoted in both the message and the detail paragraph, for example 'WC-01'.
        /// </summary>
        public static DitaText ProduktFolgeFuerBauteilKannNichtErmitteltWerden(string Bauteilname)
        {
            string message = string.Format("The product sequence for the component '{0}' cannot be determined.", Bauteilname);
            string text = @"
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
</html>";
            string diagnosticDetails = string.Format(text, string.Format("The product sequence for the component '{0}' cannot be determined.", Bauteilname));

            return new DitaText(message, diagnosticDetails, "ProduktFolgeFuerBauteilKannNichtErmitteltWerden");
        }

        /// <summary>
        /// Reports an empty product sequence for a component. The method name and its identifier
        /// string both contain a non-ASCII umlaut, so the identifier is not plain ASCII text.
        /// </summary>
        public static DitaText ProduktFolgeVonBauteilEnthältKeineProdukte(string Bauteilname)
        {
            string message = string.Format("The product sequence of component '{0}' does not contain any products.", Bauteilname);
            string text = @"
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
</html>";
            string diagnosticDetails = string.Format(text, string.Format("The product sequence of component '{0}' does not contain any products.", Bauteilname));

            return new DitaText(message, diagnosticDetails, "ProduktFolgeVonBauteilEnthältKeineProdukte");
        }

        /// <summary>
        /// Counterpart to the empty-sequence case: here the component's sequence holds more than
        /// one product, and the name is quoted in both texts.
        /// </summary>
        public static DitaText ProduktFolgeVonBauteilEnthältMehrAls1Produkt(string Bauteilname)
        {
            string message = string.Format("The product sequence of component '{0}' contains more than 1 product.", Bauteilname);
            string text = @"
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
</html>";
            string diagnosticDetails = string.Format(text, string.Format("The product sequence of component '{0}' contains more than 1 product.", Bauteilname));

            return new DitaText(message, diagnosticDetails, "ProduktFolgeVonBauteilEnthältMehrAls1Produkt");
        }

        /// <summary>
        /// Reports a three-way component whose product cannot be resolved. The five arguments fill
        /// {0} to {4} in order: the component, three connected pipes, then the reason.
        /// </summary>
        public static DitaText ProduktFuerBauteilKannNichtErmitteltWerden(string Bauteilname, string Rohr1, string Rohr2, string Rohr3, string Grund)
        {
            // The reason text follows the colon without quotes. For example, ("T1", "R1", "R2",
            // "R3", "no match") ends with "'R3' cannot be determined: no match".
            string message = string.Format("The product for component '{0}' with the connected pipes '{1}', '{2}', '{3}' cannot be determined: {4}", Bauteilname, Rohr1, Rohr2, Rohr3, Grund);

            string text = @"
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
</html>";
            // The concatenated literal forms a three-item HTML list joined with CRLF line breaks.
            // The inner format string has no placeholders, so the component and pipe names do not
            // appear in the details. The list lands inside the template's paragraph element, so
            // the <ul> is nested within the <p>.
            string diagnosticDetails = string.Format(text, string.Format("Please check:     <ul>\r\n" +
"  <li>the cable routing</li>\r\n" +
"  <li>the dimensions of the connected sections</li>\r\n" +
"  <li>the pipe sequence of the connected sections</li>\r\n" +
"</ul>", Bauteilname, Rohr1, Rohr2, Rohr3, Grund));

            return new DitaText(message, diagnosticDetails, "ProduktFuerBauteilKannNichtErmitteltWerden");
        }

        /// <summary>
        /// Four-pipe version of the previous method. The extra pipe takes {4}, which pushes the
        /// reason to {5}. The detail list is the same three-item checklist.
        /// </summary>
        public static DitaText ProduktFuerKreuzstueckKannNichtErmitteltWerden(string Bauteilname, string Rohr1, string Rohr2, string Rohr3, string Rohr4, string Grund)
        {
            string message = string.Format("The product for component '{0}' with the connected pipes '{1}', '{2}', '{3}', '{4}' cannot be determined: {5}", Bauteilname, Rohr1, Rohr2, Rohr3, Rohr4, Grund);
            string text = @"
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
</html>";
            string diagnosticDetails = string.Format(text, string.Format("Please check:     <ul>\r\n" +
"  <li>the cable routing</li>\r\n" +
"  <li>the dimensions of the connected sections</li>\r\n" +
"  <li>the pipe sequence of the connected sections</li>\r\n" +
"</ul>", Bauteilname, Rohr1, Rohr2, Rohr3, Rohr4, Grund));

            return new DitaText(message, diagnosticDetails, "ProduktFuerKreuzstueckKannNichtErmitteltWerden");
        }

        /// <summary>
        /// Takes no arguments and builds a fixed message about a named pipe sequence that does not
        /// support cross pieces. The details give only a routing hint.
        /// </summary>
        public static DitaText ProduktFuerSuperTubeKreuzstueckKannNichtErmitteltWerden()
        {
            string message = "The 'Silent Pro SuperTube' pipe sequence does not currently support cross pieces.";
            string text = @"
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
</html>";
            string diagnosticDetails = string.Format(text, "Please change the pipe routing accordingly.");

            return new DitaText(message, diagnosticDetails, "ProduktFuerSuperTubeKreuzstueckKannNichtErmitteltWerden");
        }

        /// <summary>
        /// Reports a component that has no product yet. The name appears only in the message; the
        /// detail paragraph is a fixed instruction to choose a product in the options or in the
        /// drawing.
        /// </summary>
        public static DitaText ProduktNichtZugewiesen(string Bauteilname)
        {
            string message = string.Format("No product has yet been selected for the component '{0}'.", Bauteilname);
            string text = @"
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
</html>";
            string diagnosticDetails = string.Format(text, string.Format("Please select a product in the design options or fix the product in the drawing.", Bauteilname));

            return new DitaText(message, diagnosticDetails, "ProduktNichtZugewiesen");
        }

        /// <summary>
        /// Takes no arguments. The message forbids thermal valves in series, and the details hold a
        /// two-item list of remedies.
        /// </summary>
        public static DitaText ProZirkulationskreisIstNurEinThermischesVentilZulaessig()
        {
            string message = "Several thermal valves in series are not permitted in the circulation circuit.";

            string text = @"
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
</html>";

            // The list items carry extra leading and trailing spaces. In normal HTML text flow
            // these collapse when the page is rendered, so they do not change what is shown.
            string diagnosticDetails = string.Format(text, "Please check the control technology in the displayed circulation circuit.     <ul>\r\n" +
"  <li>       Reduce the thermal valves to one valve per circulation circuit.          </li>\r\n" +
"  <li>For shared circulation circuits, replace the thermal valves with static valves. </li>\r\n" +
"</ul>");

            return new DitaText(message, diagnosticDetails, "ProZirkulationskreisIstNurEinThermischesVentilZulaessig");
        }

        /// <summary>
        /// Reports that the selected pump cannot reach the calculated operating point. The details
        /// point to the product selection dialogue and contain no figures.
        /// </summary>
        public static DitaText PumpenLeistungNichtAusreichend()
        {
            string message = "The calculated operating point (delivery head/delivery rate) cannot be covered with the selected pump.";
            string text = @"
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
</html>";
            string diagnosticDetails = string.Format(text, string.Format("Please select a suitable pump in the product selection dialogue."));

            return new DitaText(message, diagnosticDetails, "PumpenLeistungNichtAusreichend");
        }

        /// <summary>
        /// Takes no arguments; the message and the paragraph repeat the same sentence about a
        /// return with no incoming section.
        /// </summary>
        public static DitaText PwccRuecklaufFehlendeEingehendeTeilstrecke()
        {
            string message = "Cold water return without incoming PWC/PWC-C section.";
            string text = @"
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
</html>";
            string diagnosticDetails = string.Format(text, "Cold water return without incoming PWC/PWC-C section.");

            return new DitaText(message, diagnosticDetails, "PwccRuecklaufFehlendeEingehendeTeilstrecke");
        }

        /// <summary>
        /// The count arrives as a string, so the caller decides how it is written. For example, "3"
        /// gives "...Number incoming: 3." in both texts.
        /// </summary>
        public static DitaText PwccRuecklaufZuvieleEingehendeTeilstrecken(string anzahlEingehend)
        {
            string message = string.Format("The cold water return may only have exactly one incoming PWC/PWC-C section. Number incoming: {0}.", anzahlEingehend);
            string text = @"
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
</html>";
            string diagnosticDetails = string.Format(text, string.Format("The cold water return may only have exactly one incoming PWC/PWC-C section. Number incoming: {0}.", anzahlEingehend));

            return new DitaText(message, diagnosticDetails, "PwccRuecklaufZuvieleEingehendeTeilstrecken");
        }

        /// <summary>
        /// Starts a run of methods whose identifiers begin with RBZ_. Every one of them except
        /// RBZ_FettUndSwNichtZulaessig uses the same detail sentence, "Please correct the
        /// drawing.", and differs only in its message and identifier.
        /// </summary>
        public static DitaText RBZ_AnschluesseImBereichDeckenausfaedelung()
        {
            string message = "There must not be any connections in the area of the ceiling threading.";
            string text = @"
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
</html>";
            string diagnosticDetails = string.Format(text, string.Format("Please correct the drawing."));

            return new DitaText(message, diagnosticDetails, "RBZ_AnschluesseImBereichDeckenausfaedelung");
        }

        /// <summary>
        /// Fixed message about a consumer connection placed at the connection height; takes no
        /// arguments.
        /// </summary>
        public static DitaText RBZ_AnschlussAufAnbindeHöhe()
        {
            string message = "The consumer connection must not be at the connection height.";
            string text = @"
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
</html>";
            string diagnosticDetails = string.Format(text, string.Format("Please correct the drawing."));

            return new DitaText(message, diagnosticDetails, "RBZ_AnschlussAufAnbindeHöhe");
        }

        /// <summary>
        /// Fixed message about a consumer connection placed at the return level; takes no
        /// arguments.
        /// </summary>
        public static DitaText RBZ_AnschlussAufRückführungsHöhe()
        {
            string message = "The consumer connection must not be located at the return level.";
            string text = @"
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
</html>";
            string diagnosticDetails = string.Format(text, string.Format("Please correct the drawing."));

            return new DitaText(message, diagnosticDetails, "RBZ_AnschlussAufRückführungsHöhe");
        }

        /// <summary>
        /// The bevel value is inserted unchanged, including any unit the caller adds.
        /// RBZ_BauteilFase builds an identical message and details, so only the identifier tells
        /// the two results apart.
        /// </summary>
        public static DitaText RBZ_BauteilAnschlussFase(string FaseLength)
        {
            string message = string.Format("Component cannot be connected to a vertical pipe with a bevel of {0}.", FaseLength);
            string text = @"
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
</html>";
            string diagnosticDetails = string.Format(text, string.Format("Please correct the drawing."));

            return new DitaText(message, diagnosticDetails, "RBZ_BauteilAnschlussFase");
        }

        /// <summary>
        /// Inserts the connection-pipe height as given. For example, "250 mm" gives "...with a
        /// height of 250 mm", without a closing full stop.
        /// </summary>
        public static DitaText RBZ_BauteilAnschlussleitungHoehe(string SammelAnschlussHeight)
        {
            string message = string.Format("Component cannot be connected to a connection pipe with a height of {0}", SammelAnschlussHeight);
            string text = @"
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
</html>";
            string diagnosticDetails = string.Format(text, string.Format("Please correct the drawing."));

            return new DitaText(message, diagnosticDetails, "RBZ_BauteilAnschlussleitungHoehe");
        }

        /// <summary>
        /// Fixed message stating that consumer connections must not lie on top of each other; takes
        /// no arguments.
        /// </summary>
        public static DitaText RBZ_BauteilAnschlussUebereinander()
        {
            string message = "The connections of consumers must not lie on top of each other.";
            string text = @"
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
</html>";
            string diagnosticDetails = string.Format(text, string.Format("Please correct the drawing."));

            return new DitaText(message, diagnosticDetails, "RBZ_BauteilAnschlussUebereinander");
        }

        /// <summary>
        /// Fixed message stating that consumer connections are too close together. No distance is
        /// passed in or shown.
        /// </summary>
        public static DitaText RBZ_BauteilAnschlussZuDicht()
        {
            string message = "The consumer connections are too close together.";
            string text = @"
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
</html>";
            string diagnosticDetails = string.Format(text, string.Format("Please correct the drawing."));

            return new DitaText(message, diagnosticDetails, "RBZ_BauteilAnschlussZuDicht");
        }

        /// <summary>
        /// Produces the same message text as RBZ_BauteilAnschlussFase for the same bevel value. The
        /// only difference in the result is the identifier "RBZ_BauteilFase".
        /// </summary>
        public static DitaText RBZ_BauteilFase(string FaseLength)
        {
            string message = string.Format("Component cannot be connected to a vertical pipe with a bevel of {0}.", FaseLength);
            string text = @"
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
</html>";
            string diagnosticDetails = string.Format(text, string.Format("Please correct the drawing."));

            return new DitaText(message, diagnosticDetails, "RBZ_BauteilFase");
        }

        /// <summary>
        /// The Verzug argument fills the height in the message about a distribution pipe. It is
        /// passed through as text, with no check or unit added.
        /// </summary>
        public static DitaText RBZ_BauteilVerteillleitung(string Verzug)
        {
            string message = string.Format("Component cannot be connected to a distribution pipe with a height of {0}.", Verzug);
            string text = @"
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
</html>";
            string diagnosticDetails = string.Format(text, string.Format("Please correct the drawing."));

            return new DitaText(message, diagnosticDetails, "RBZ_BauteilVerteillleitung");
        }

        /// <summary>
        /// Fixed message forbidding a ventilation valve between the last two consumers; takes no
        /// arguments.
        /// </summary>
        public static DitaText RBZ_BeluefungsventilZwischenVerbraucher()
        {
            string message = "Ventilation valve cannot be placed between the last two consumers.";
            string text = @"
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
</html>";
            string diagnosticDetails = string.Format(text, string.Format("Please correct the drawing."));

            return new DitaText(message, diagnosticDetails, "RBZ_BeluefungsventilZwischenVerbraucher");
        }

        /// <summary>
        /// The 1.75 m minimum is part of the literal text and comes from no parameter. A check that
        /// uses a different limit would still show 1.75 m here.
        /// </summary>
        public static DitaText RBZ_DeckenausfaedelungHoeheZuGering()
        {
            string message = "The upper distribution system must be at least 1.75 m above the floor in the case of a ceiling threading.";
            string text = @"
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
</html>";
            string diagnosticDetails = string.Format(text, string.Format("Please correct the drawing."));

            return new DitaText(message, diagnosticDetails, "RBZ_DeckenausfaedelungHoeheZuGering");
        }

        /// <summary>
        /// Fixed message about too little vertical clearance for direct secondary ventilation;
        /// takes no arguments.
        /// </summary>
        public static DitaText RBZ_DirekteNebenlueftungAbstand()
        {
            string message = "Direct secondary ventilation cannot be designed due to insufficient vertical clearance.";
            string text = @"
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
</html>";
            string diagnosticDetails = string.Format(text, string.Format("Please correct the drawing."));

            return new DitaText(message, diagnosticDetails, "RBZ_DirekteNebenlueftungAbstand");
        }

        /// <summary>
        /// Fixed message for direct secondary ventilation outside the room boundaries; takes no
        /// arguments.
        /// </summary>
        public static DitaText RBZ_DirekteNebenlueftungRaumgrenze()
        {
            string message = "Direct secondary ventilation cannot be designed outside room boundaries.";
            string text = @"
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
</html>";
            string diagnosticDetails = string.Format(text, string.Format("Please correct the drawing."));

            return new DitaText(message, diagnosticDetails, "RBZ_DirekteNebenlueftungRaumgrenze");
        }

        /// <summary>
        /// Fixed message stating that the chamfer for a ventilation valve on the collective
        /// connection pipe cannot be created.
        /// </summary>
        public static DitaText RBZ_FaseBelueftungsVentil()
        {
            string message = "Chamfer for ventilation valve on collective connection pipe cannot be created.";
            string text = @"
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
</html>";
            string diagnosticDetails = string.Format(text, string.Format("Please correct the drawing."));

            return new DitaText(message, diagnosticDetails, "RBZ_FaseBelueftungsVentil");
        }

        /// <summary>
        /// Only RBZ_ method whose details are not the generic drawing sentence. It advises against
        /// mixing water and grease connections in one room.
        /// </summary>
        public static DitaText RBZ_FettUndSwNichtZulaessig()
        {
            string message = "The combination of consumers with SW and grease connections is not permitted.";
            string text = @"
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
</html>";
            string diagnosticDetails = string.Format(text, string.Format("Please do not combine consumers with water and grease connections in one room."));

            return new DitaText(message, diagnosticDetails, "RBZ_FettUndSwNichtZulaessig");
        }

        /// <summary>
        /// Fixed message for a horizontal incoming pipe lying in the area of a component
        /// connection; takes no arguments.
        /// </summary>
        public static DitaText RBZ_HorizontaleLeitungZuNaheAnAnschluss()
        {
            string message = "A horizontal incoming pipe is located in the area of a component connection.";
            string text = @"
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
</html>";
            string diagnosticDetails = string.Format(text, string.Format("Please correct the drawing."));

            return new DitaText(message, diagnosticDetails, "RBZ_HorizontaleLeitungZuNaheAnAnschluss");
        }

        /// <summary>
        /// Fixed message stating that construction is not possible within the room boundaries;
        /// takes no arguments.
        /// </summary>
        public static DitaText RBZ_KonstruktionInnerhalbRaumgrenzeNichtMoeglich()
        {
            string message = "Construction is not possible within the room boundaries.";
            string text = @"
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
</html>";
            string diagnosticDetails = string.Format(text, string.Format("Please correct the drawing."));

            return new DitaText(message, diagnosticDetails, "RBZ_KonstruktionInnerhalbRaumgrenzeNichtMoeglich");
        }

        /// <summary>
        /// Fixed message for a room height that is too low. No actual or required height is passed
        /// in, so neither appears in the texts.
        /// </summary>
        public static DitaText RBZ_RaumHoeheZuGering()
        {
            string message = "The room height is too low.";
            string text = @"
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
</html>";
            string diagnosticDetails = string.Format(text, string.Format("Please correct the drawing."));

            return new DitaText(message, diagnosticDetails, "RBZ_RaumHoeheZuGering");
        }
    }
}
