/*
 * Builds the message objects for flow-path, component, heating, underfloor heating and hydrant
 * checks. Each public static method returns a new DitaText from three parts: a one-line plain
 * message, a small HTML page, and the method's own name taken with nameof. Every HTML page uses
 * the same fixed head, with a charset meta tag, a stylesheet link and an inline body font style,
 * and puts one paragraph inside a div. Only that paragraph changes from method to method.
 * Parameters are strings that are inserted by interpolation, so numbers and units must already be
 * formatted by the caller. The methods keep no state and can be called in any order.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no parameters. The plain message and the HTML paragraph hold the same literal
        /// sentence, so a change of wording has to be made in both places.
        /// </summary>
        public static DitaText FliesswegEnthaeltKeinenVerbraucher()
        {
            // The HTML is a verbatim interpolated string. The CSS braces are written as {{ }} so
            // they stay literal braces, and the attribute quotes are doubled so they stay inside
            // the string. The paragraph text is the only interpolation hole, and nameof supplies
            // the method name as the third argument, so renaming the method changes that value.
            return new DitaText(
                "The flow path does not contain any consumers.",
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
        <p class=""p"">{"The flow path does not contain any consumers."}</p>
    </div>
  </body>
</html>",
                nameof(FliesswegEnthaeltKeinenVerbraucher));
        }

        /// <summary>
        /// Anzahl is inserted unchanged into both texts. With Anzahl "3", both read "The flow path
        /// contains 3 consumers. Only one is permitted." A null Anzahl becomes an empty string in
        /// interpolation, which gives "contains  consumers" with two spaces.
        /// </summary>
        public static DitaText FliesswegEnthaeltZuVieleVerbraucher(string Anzahl)
        {
            // The paragraph hole holds a nested interpolated string. C# allows this inside a
            // verbatim interpolated string, and it builds exactly the same sentence as the first
            // argument.
            return new DitaText(
                $"The flow path contains {Anzahl} consumers. Only one is permitted.",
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
        <p class=""p"">{$"The flow path contains {Anzahl} consumers. Only one is permitted."}</p>
    </div>
  </body>
</html>",
                nameof(FliesswegEnthaeltZuVieleVerbraucher));
        }

        /// <summary>
        /// Fixed message with the same wording in the plain text and the HTML paragraph. Callers
        /// pass nothing, so the message never changes between calls.
        /// </summary>
        public static DitaText FliesswegFalschInPwccEingebunden()
        {
            return new DitaText(
                "The flow path is not correctly integrated into the cold water circuit.",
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
        <p class=""p"">{"The flow path is not correctly integrated into the cold water circuit."}</p>
    </div>
  </body>
</html>",
                nameof(FliesswegFalschInPwccEingebunden));
        }

        /// <summary>
        /// Fehlermeldung is appended after the colon in both texts. For example, "pipe too long"
        /// gives "Flow path not dimensionable: pipe too long". An empty Fehlermeldung leaves both
        /// texts ending with a colon and a space.
        /// </summary>
        public static DitaText FliesswegNichtDimensionierbar(string Fehlermeldung)
        {
            // The plain message and the paragraph are built from two separate interpolated strings
            // with the same template. Keep them in step when changing the wording.
            return new DitaText(
                $"Flow path not dimensionable: {Fehlermeldung}",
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
        <p class=""p"">{$"Flow path not dimensionable: {Fehlermeldung}"}</p>
    </div>
  </body>
</html>",
                nameof(FliesswegNichtDimensionierbar));
        }

        /// <summary>
        /// Fixed message without a final full stop, used identically in the plain text and the HTML
        /// paragraph.
        /// </summary>
        public static DitaText FliesswegOhneStartbauteil()
        {
            return new DitaText(
                "Flow path without start component",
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
        <p class=""p"">{"Flow path without start component"}</p>
    </div>
  </body>
</html>",
                nameof(FliesswegOhneStartbauteil));
        }

        /// <summary>
        /// Fixed message about a radiator valve combined with a thermostatic valve. Both texts
        /// carry the same sentence, and no component name or count is included.
        /// </summary>
        public static DitaText FliesswegVentilHkMitThermostatventil()
        {
            return new DitaText(
                "The heating flow path with valve radiator must not contain an additional thermostatic valve.",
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
        <p class=""p"">{"The heating flow path with valve radiator must not contain an additional thermostatic valve."}</p>
    </div>
  </body>
</html>",
                nameof(FliesswegVentilHkMitThermostatventil));
        }

        /// <summary>
        /// Bauteil is wrapped in single quotes and Nennweite follows "DN". For example, ("Valve",
        /// "25") gives "'Valve' not available in nominal section size. It is designed in DN 25." in
        /// both texts.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitGroessererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            // The text says which size the component is designed in, but does not say whether that
            // size is larger or smaller. That information exists only in the method name passed as
            // the third argument.
            return new DitaText(
                $"'{Bauteil}' not available in nominal section size. It is designed in DN {Nennweite}.",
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
        <p class=""p"">{$"'{Bauteil}' not available in nominal section size. It is designed in DN {Nennweite}."}</p>
    </div>
  </body>
</html>",
                nameof(FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitGroessererNennweiteWeiterGerechnet));
        }

        /// <summary>
        /// For the same arguments this produces exactly the same plain and HTML wording as the
        /// larger-size variant above. Only the nameof value distinguishes the two results.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitKleinererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            return new DitaText(
                $"'{Bauteil}' not available in nominal section size. It is designed in DN {Nennweite}.",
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
        <p class=""p"">{$"'{Bauteil}' not available in nominal section size. It is designed in DN {Nennweite}."}</p>
    </div>
  </body>
</html>",
                nameof(FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitKleinererNennweiteWeiterGerechnet));
        }

        /// <summary>
        /// Same pattern as the plain size variants, with "product-neutral" added before "in DN".
        /// For example, ("Valve", "32") gives "'Valve' not available in nominal section width. It
        /// is designed product-neutral in DN 32."
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInGroessererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            return new DitaText(
                $"'{Bauteil}' not available in nominal section width. It is designed product-neutral in DN {Nennweite}.",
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
        <p class=""p"">{$"'{Bauteil}' not available in nominal section width. It is designed product-neutral in DN {Nennweite}."}</p>
    </div>
  </body>
</html>",
                nameof(FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInGroessererNennweiteWeiterGerechnet));
        }

        /// <summary>
        /// Counterpart to the preceding product-neutral method. Its template differs from that one
        /// only in using "size" instead of "width", so the nameof value again carries the
        /// larger/smaller distinction.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInKleinererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            return new DitaText(
                $"'{Bauteil}' not available in nominal section size. It is designed product-neutral in DN {Nennweite}.",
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
        <p class=""p"">{$"'{Bauteil}' not available in nominal section size. It is designed product-neutral in DN {Nennweite}."}</p>
    </div>
  </body>
</html>",
                nameof(FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInKleinererNennweiteWeiterGerechnet));
        }

        /// <summary>
        /// Takes only Bauteil, because the message names no size. The component name appears in
        /// single quotes in both texts, and the sentence states that a neutral product was used.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktWeiterGerechnet(string Bauteil)
        {
            return new DitaText(
                $"The selected product was not found for the component '{Bauteil}'. The calculation was continued with the corresponding neutral product.",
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
        <p class=""p"">{$"The selected product was not found for the component '{Bauteil}'. The calculation was continued with the corresponding neutral product."}</p>
    </div>
  </body>
</html>",
                nameof(FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktWeiterGerechnet));
        }

        /// <summary>
        /// Bauteil is quoted and Nennweite follows "DN". For example, ("Elbow", "20") gives "No
        /// zeta value is stored for the component 'Elbow' in DN 20. The calculation is continued
        /// with a zeta value of 0." The method only reports the zero value and sets nothing itself.
        /// </summary>
        public static DitaText FuerDasBauteilIstKeinZetawertHinterlegt(string Bauteil, string Nennweite)
        {
            return new DitaText(
                $"No zeta value is stored for the component '{Bauteil}' in DN {Nennweite}. The calculation is continued with a zeta value of 0.",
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
        <p class=""p"">{$"No zeta value is stored for the component '{Bauteil}' in DN {Nennweite}. The calculation is continued with a zeta value of 0."}</p>
    </div>
  </body>
</html>",
                nameof(FuerDasBauteilIstKeinZetawertHinterlegt));
        }

        /// <summary>
        /// Aussendurchmesser is inserted exactly as given, with no unit added. The caller's string
        /// must therefore include the unit, for example "28 mm".
        /// </summary>
        public static DitaText FuerDiesenRohraussendurchmesserGibtEsKeineDaemmung(string Aussendurchmesser)
        {
            return new DitaText(
                $"There is no insulation for the outer pipe diameter of {Aussendurchmesser}.",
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
        <p class=""p"">{$"There is no insulation for the outer pipe diameter of {Aussendurchmesser}."}</p>
    </div>
  </body>
</html>",
                nameof(FuerDiesenRohraussendurchmesserGibtEsKeineDaemmung));
        }

        /// <summary>
        /// Fixed message that names no fitting. Both texts carry the same sentence.
        /// </summary>
        public static DitaText FuerMindestensEineArmaturKonnteKeinProduktErmitteltWerden()
        {
            return new DitaText(
                "No product could be determined for at least one fitting.",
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
        <p class=""p"">{"No product could be determined for at least one fitting."}</p>
    </div>
  </body>
</html>",
                nameof(FuerMindestensEineArmaturKonnteKeinProduktErmitteltWerden));
        }

        /// <summary>
        /// bauteil appears only in the plain message, in single quotes. The HTML paragraph is a
        /// general request without the component name, so the HTML part is the same for every
        /// argument.
        /// </summary>
        public static DitaText FussbodenheizungOhneLaenge(string bauteil)
        {
            // The paragraph hole uses an interpolated string that has no holes of its own. It
            // therefore evaluates to a constant sentence.
            return new DitaText(
                $"No heating circuit length is entered in the underfloor heating '{bauteil}'.",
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
        <p class=""p"">{$"Please enter a heating circuit length for the underfloor heating."}</p>
    </div>
  </body>
</html>",
                nameof(FussbodenheizungOhneLaenge));
        }

        /// <summary>
        /// Same structure as the heating-length method. bauteil goes only into the plain message,
        /// and the HTML paragraph asks for an R-value without naming the component.
        /// </summary>
        public static DitaText FussbodenheizungOhneRWert(string bauteil)
        {
            return new DitaText(
                $"No R-value is entered in the underfloor heating '{bauteil}'.",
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
        <p class=""p"">{$"Please enter an R-value for the underfloor heating."}</p>
    </div>
  </body>
</html>",
                nameof(FussbodenheizungOhneRWert));
        }

        /// <summary>
        /// Takes no parameters. The plain message states the requirement, while the HTML paragraph
        /// gives the user an instruction instead of repeating that statement.
        /// </summary>
        public static DitaText GenauEinePumpeProHydraulischemKreis()
        {
            return new DitaText(
                "A pump must be present in every hydraulic network.",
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
        <p class=""p"">{$"Please add a pump or check the pipe routing."}</p>
    </div>
  </body>
</html>",
                nameof(GenauEinePumpeProHydraulischemKreis));
        }

        /// <summary>
        /// Both velocity strings appear only in the plain message, followed by the bracketed norm
        /// reference. For example, ("3.1 m/s", "2.5 m/s") gives "The flow velocity 3.1 m/s in the
        /// section is too high. It must not exceed 2.5 m/s." The HTML paragraph is fixed advice
        /// about pipe rows in the options and uses neither argument.
        /// </summary>
        public static DitaText GrundleitungFliessgeschwindigkeitMaxÜberschritten(string geschwindigkeitAktuell, string geschwindigkeitMax)
        {
            return new DitaText(
                $"The flow velocity {geschwindigkeitAktuell} in the section is too high. It must not exceed {geschwindigkeitMax}. [DIN 1986-100 | Para. 14.1.5.3]",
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
        <p class=""p"">{$"Select suitable pipe rows in the options."}</p>
    </div>
  </body>
</html>",
                nameof(GrundleitungFliessgeschwindigkeitMaxÜberschritten));
        }

        /// <summary>
        /// restdruck is the limit from the options and vorhandenerRestdruck is shown in
        /// parentheses. For example, ("100 mbar", "130 mbar") gives "The residual pressure of 100
        /// mbar set in the options is exceeded (130 mbar)." The HTML paragraph uses neither value.
        /// </summary>
        public static DitaText HeizungRestdruckUeberschritten(string restdruck, string vorhandenerRestdruck)
        {
            // Inside the paragraph hole, a lead sentence and an HTML list are joined with +. These
            // pieces are ordinary strings, so \r\n is an escape sequence here, unlike in the
            // surrounding verbatim text. The list has two items and is built at run time on every
            // call.
            return new DitaText(
                $"The residual pressure of {restdruck} set in the options is exceeded ({vorhandenerRestdruck}).",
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
        <p class=""p"">{$"Please check the use of additional regulation technology.     " +
                        "<ul>\r\n" +
                        "  <li>Reduce the residual pressure via the return screw connection.</li>\r\n" +
                        "  <li>Use a multi-stage adjustment with an upstream control unit.</li>\r\n" +
                        "</ul>"}</p>
    </div>
  </body>
</html>",
                nameof(HeizungRestdruckUeberschritten));
        }

        /// <summary>
        /// Reports a successful balancing result. maxRestDruck is inserted into both texts, so "12
        /// mbar" gives "Hydraulic balancing was carried out. The maximum deviation is 12 mbar."
        /// </summary>
        public static DitaText HeizungRestdruckUeberschritten_Success(string maxRestDruck)
        {
            return new DitaText(
                $"Hydraulic balancing was carried out. The maximum deviation is {maxRestDruck}.",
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
        <p class=""p"">{$"Hydraulic balancing was carried out. The maximum deviation is {maxRestDruck}."}</p>
    </div>
  </body>
</html>",
                nameof(HeizungRestdruckUeberschritten_Success));
        }

        /// <summary>
        /// Fixed message with the same sentence in the plain text and the HTML paragraph.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltKeinenWaermeerzeuger()
        {
            return new DitaText(
                "The heating flow path does not include a heat generator.",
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
        <p class=""p"">{"The heating flow path does not include a heat generator."}</p>
    </div>
  </body>
</html>",
                nameof(HeizungsFliesswegEnthaeltKeinenWaermeerzeuger));
        }

        /// <summary>
        /// Fixed message about more than one return fitting. No count is passed, and both texts are
        /// identical.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEineRücklaufverschraubung()
        {
            return new DitaText(
                "The heating flow path contains more than one return fitting.",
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
        <p class=""p"">{"The heating flow path contains more than one return fitting."}</p>
    </div>
  </body>
</html>",
                nameof(HeizungsFliesswegEnthaeltMehrAlsEineRücklaufverschraubung));
        }

        /// <summary>
        /// Fixed message about section-separating shut-off valves. Both texts carry the same
        /// sentence.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEinTeilstreckentrennendesVentil()
        {
            return new DitaText(
                "The heating flow path contains more than one section-separating shut-off valve.",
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
        <p class=""p"">{"The heating flow path contains more than one section-separating shut-off valve."}</p>
    </div>
  </body>
</html>",
                nameof(HeizungsFliesswegEnthaeltMehrAlsEinTeilstreckentrennendesVentil));
        }

        /// <summary>
        /// Fixed message about more than one thermostatic valve. It takes no count, unlike the
        /// heat-generator method below.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEinThermostatventil()
        {
            return new DitaText(
                "The heating flow path contains more than one thermostatic valve.",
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
        <p class=""p"">{"The heating flow path contains more than one thermostatic valve."}</p>
    </div>
  </body>
</html>",
                nameof(HeizungsFliesswegEnthaeltMehrAlsEinThermostatventil));
        }

        /// <summary>
        /// Anzahl appears only in the plain message. With "2" it reads "A flow path with 2
        /// generators in series is not supported." The HTML paragraph is a constant request to
        /// check the flow direction and does not use the count.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltZuVieleWaermeerzeuger(string Anzahl)
        {
            return new DitaText(
                $"A flow path with {Anzahl} generators in series is not supported.",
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
        <p class=""p"">{$"Please check that the flow direction to the consumers is always clearly defined." }</p>
    </div>
  </body>
</html>",
                nameof(HeizungsFliesswegEnthaeltZuVieleWaermeerzeuger));
        }

        /// <summary>
        /// Both volume flows appear only in the plain message, together with the norm reference.
        /// The HTML paragraph is fixed remedial advice that names DIN 14462 and uses neither
        /// argument.
        /// </summary>
        public static DitaText HydrantEntnahmeVolumenstromKleinerLoeschwasserbedarf(string EntnahmeVolumenstrom, string Löschwasserbedarf)
        {
            return new DitaText(
                $"The withdrawal volume flow of the drinking water installation of {EntnahmeVolumenstrom} is less than the extinguishing water requirement of {Löschwasserbedarf} in one section. [DIN 1988-600 | Para. 4.2]",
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
        <p class=""p"">{$"The pipework system must be structurally modified or the wall hydrants must be supplied via a separate pressure booster system in accordance with DIN 14462."}</p>
    </div>
  </body>
</html>",
                nameof(HydrantEntnahmeVolumenstromKleinerLoeschwasserbedarf));
        }

        /// <summary>
        /// All three arguments go into the plain message in this order: limit, component, excess.
        /// For example, ("5 bar", "H1", "0.3 bar") gives "The maximum permissible flow pressure of
        /// 5 bar from H1 is exceeded by 0.3 bar." The HTML uses no argument.
        /// </summary>
        public static DitaText HydrantFliessdruckUeberschritten(string maximaler_Druck, string Bauteil, string Druckueberschuss)
        {
            // The paragraph hole joins "Please check" with a list of six fixed items, each ending
            // in \r\n. The trailing spaces after "Please check" become part of the text, and HTML
            // rendering collapses them.
            return new DitaText(
                $"The maximum permissible flow pressure of {maximaler_Druck} from {Bauteil} is exceeded by {Druckueberschuss}. [DIN 14462 | Para. 4.1.4]",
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
        <p class=""p"">{$"Please check     " +
                        "<ul>\r\n" +
                        "  <li>the minimum supply pressure of the pressure stage</li>\r\n" +
                        "  <li>the maximum flow pressure of the hydrant in the design options</li>\r\n" +
                        "  <li>the geodetic height of the hydrant</li>\r\n" +
                        "  <li>the pipe routing or the network structure</li>\r\n" +
                        "  <li>the minimum supply pressure of the hydrant</li>\r\n" +
                        "  <li>the need for a pressure reducer</li>\r\n" +
                        "</ul>"}</p>
    </div>
  </body>
</html>",
                nameof(HydrantFliessdruckUeberschritten));
        }

        /// <summary>
        /// Mirrors the flow-pressure method with the same three arguments in the same order. It
        /// differs in saying "resting pressure", using "of" instead of "from", and in the second
        /// list item. Keep the two lists aligned when editing either one.
        /// </summary>
        public static DitaText HydrantRuhedruckUeberschritten(string maximaler_Druck, string Bauteil, string Druckueberschuss)
        {
            return new DitaText(
                $"The maximum permissible resting pressure of {maximaler_Druck} of {Bauteil} is exceeded by {Druckueberschuss}. [DIN 14462 | Para. 4.1.4]",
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
        <p class=""p"">{$"Please check     " +
                        "<ul>\r\n" +
                        "  <li>the minimum supply pressure of the pressure stage</li>\r\n" +
                        "  <li>the maximum resting pressure of the hydrant in the design options</li>\r\n" +
                        "  <li>the geodetic height of the hydrant</li>\r\n" +
                        "  <li>the pipe routing or the network structure</li>\r\n" +
                        "  <li>the minimum supply pressure of the hydrant</li>\r\n" +
                        "  <li>the need for a pressure reducer</li>\r\n" +
                        "</ul>"}</p>
    </div>
  </body>
</html>",
                nameof(HydrantRuhedruckUeberschritten));
        }

        /// <summary>
        /// The 1.5 litre limit is literal text in the message, not a parameter, and nothing here
        /// computes it. Only the actual volume is passed, and it appears in parentheses in the
        /// plain message. The HTML paragraph gives fixed advice.
        /// </summary>
        public static DitaText HydrantTypSEinzelZuleitungsVolumen(string VorhandenesVolumen)
        {
            return new DitaText(
                $"The maximum permissible volume of the individual connection pipe for 'wall hydrant type S' of 1.5 litres was exceeded. ({VorhandenesVolumen}). [DIN 1988-600 | Para. 4.1.5]",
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
        <p class=""p"">{$"Please loop in the point of use or place an automatic flushing group in the supply line."}</p>
    </div>
  </body>
</html>",
                nameof(HydrantTypSEinzelZuleitungsVolumen));
        }

        /// <summary>
        /// The HTML paragraph string has leading and trailing spaces. Browsers collapse these when
        /// rendering, but any consumer that reads the raw HTML text will see them. The plain
        /// message states the fault, while the paragraph asks the user to fix it.
        /// </summary>
        public static DitaText HydraulischeWeicheSchaltungNichtErkannt()
        {
            return new DitaText(
                "The hydraulic separator was not connected correctly.",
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
        <p class=""p"">{$"     Please connect the hydraulic separator correctly.       "}</p>
    </div>
  </body>
</html>",
                nameof(HydraulischeWeicheSchaltungNichtErkannt));
        }
    }
}
