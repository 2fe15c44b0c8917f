/*
 * Builds the fixed user-facing notices for pipe-network design checks (drainage, pressurised
 * drainage, ventilation, lifting units, separators) as DitaText objects, one static factory method
 * per notice. Each method passes three values to the DitaText constructor: a one-line short text,
 * a complete HTML page, and a key string that matches the method name. The HTML page always comes
 * from the same template, which links commonltr.css and puts a single paragraph of text into its
 * {0} slot. The methods keep no state and do no validation, so the caller decides when a notice
 * applies, and calls can happen in any order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// The short text states the rule, and a separate hint sentence goes into the HTML
        /// paragraph through {0}. The doubled {{ and }} in the CSS rule make string.Format output
        /// single braces; a single brace there would throw FormatException at call time. The
        /// doubled quotes belong to the verbatim string and produce plain quotes in the HTML. The
        /// key is the method name spelled exactly, including its casing.
        /// </summary>
        public static DitaText AW_DirekteNebenLueftungOhneHauptLueftung()
            => new DitaText(
                "A direct secondary ventilation system must end in a main ventilation system.",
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
</html>", "Please check the affected sections."),
@"AW_DirekteNebenLueftungOhneHauptLueftung"
);      

        /// <summary>
        /// The short text and the HTML paragraph use the same sentence. The method has no
        /// parameters, so every call returns a new DitaText with identical content.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungDimensionierungAbgebrochen()
            => new DitaText(
                "The nominal width optimisation was cancelled. The best nominal width distribution up to that point was adopted as the result.",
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
</html>", "The nominal width optimisation was cancelled. The best nominal width distribution up to that point was adopted as the result."),
@"AW_DruckEntwaesserungDimensionierungAbgebrochen"
);      

        /// <summary>
        /// This is a parameterless notice with the same sentence in the short text and in the HTML
        /// paragraph. It follows the same template and key pattern as the methods around it.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungFallleitungFehlt()
            => new DitaText(
                "Incomplete pressurised drainage system. A downpipe is missing in the flow path.",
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
</html>", "Incomplete pressurised drainage system. A downpipe is missing in the flow path."),
@"AW_DruckEntwaesserungFallleitungFehlt"
);      

        /// <summary>
        /// The three strings fill the short text in order. For example, ("500 hPa", "40 hPa", "20
        /// hPa") gives "...geodetic pressure of 500 hPa in the flow path is 40 hPa greater ...
        /// Internal maximum: 20 hPa." The inner HTML string has no placeholders, so string.Format
        /// ignores the three arguments there. Its leading and trailing spaces end up inside the
        /// paragraph unchanged. A null argument becomes empty text and does not throw.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMaxAbweichungInternUeberschritten(System.String verfügbarerDruck, System.String fließDruck, System.String maxDruckÜberschreitung)
            => new DitaText(
                string.Format(@"Too much available pressure: the geodetic pressure of {0} in the flow path is {1} greater than the pressure loss at the target volume flow. Internal maximum: {2}.", verfügbarerDruck, fließDruck, maxDruckÜberschreitung),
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
</html>", string.Format("       No nominal diameter distribution was found so that the available pressure in the flow path is sufficiently reduced by the resulting pressure loss at the set flow rate.       Please check the set pipe series and calculation options.     ", verfügbarerDruck, fließDruck, maxDruckÜberschreitung)),
@"AW_DruckEntwaesserungMaxAbweichungInternUeberschritten"
);      

        /// <summary>
        /// Only the word "Maximum" separates this short text from the internal variant above. The
        /// HTML sentence uses just {2} and writes a literal " hPa" after it. A third argument of
        /// "20" therefore reads "a maximum of 20 hPa greater", while "20 hPa" would show the unit
        /// twice. The first two arguments are ignored in the HTML.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMaxAbweichungUeberschritten(System.String verfügbarerDruck, System.String fließDruck, System.String maxDruckÜberschreitung)
            => new DitaText(
                string.Format(@"Too much available pressure: the geodetic pressure of {0} in the flow path is {1} greater than the pressure loss at the target volume flow. Maximum: {2}.", verfügbarerDruck, fließDruck, maxDruckÜberschreitung),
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
</html>", string.Format("       No nominal diameter distribution was found, so that the available pressure in the flow path is sufficiently reduced by the resulting pressure loss at the set flow rate.       The available pressure may be a maximum of {2} hPa greater than the pressure loss of the flow path.       Please check the set pipe series and calculation options.     ", verfügbarerDruck, fließDruck, maxDruckÜberschreitung)),
@"AW_DruckEntwaesserungMaxAbweichungUeberschritten"
);      

        /// <summary>
        /// The short text uses only {0} and {1}, and string.Format ignores the third and fourth
        /// arguments there. The HTML paragraph uses all four: the limit, the current pressure, the
        /// allowed downpipe length and the current length. Adding a placeholder above {3} to either
        /// format string throws FormatException, because only four arguments are passed.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMaxUnterdruckUeberschritten(System.String maxunterdruck, System.String vorhandenerDruck, System.String maximalZulässigeFallleitungshöhe, System.String aktuelleHöhe)
            => new DitaText(
                string.Format(@"The maximum permissible negative pressure of {0} was exceeded. The current internal pressure is: {1}.", maxunterdruck, vorhandenerDruck, maximalZulässigeFallleitungshöhe, aktuelleHöhe),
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
</html>", string.Format("       The maximum permissible negative pressure of {0} has been exceeded. The current internal pressure is: {1}. The length of the downpipe to the expansion point must not exceed {2}. The current length of the downpipe is {3}.      ", maxunterdruck, vorhandenerDruck, maximalZulässigeFallleitungshöhe, aktuelleHöhe)),
@"AW_DruckEntwaesserungMaxUnterdruckUeberschritten"
);      

        /// <summary>
        /// The two arguments appear only in the short text. For example, ("300 hPa", "25 hPa")
        /// gives "exceeds the available pressure of 300 hPa by 25 hPa". The HTML sentence has no
        /// placeholders, so it stays the same for every input.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMinAbweichungUnterschritten(System.String verfügbarerDruck, System.String fehlenderDruck)
            => new DitaText(
                string.Format(@"Insufficient available pressure: the pressure loss in the flow path exceeds the available pressure of {0} by {1}.", verfügbarerDruck, fehlenderDruck),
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
</html>", string.Format("       No nominal size distribution was found for which the pressure loss in the flow path was low enough.       Please check the set pipe series and calculation options.     ", verfügbarerDruck, fehlenderDruck)),
@"AW_DruckEntwaesserungMinAbweichungUnterschritten"
);      

        /// <summary>
        /// The first argument is the velocity limit and the second is the target flow, shown in
        /// that order in the short text. The HTML paragraph is a fixed advice sentence that ignores
        /// both.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMinFliessgUnterschritten(System.String mindestFliessGeschw, System.String sollVolumenstrom)
            => new DitaText(
                string.Format(@"The minimum flow velocity {0} is not met by any of the available pipes for the target volume flow {1}.", mindestFliessGeschw, sollVolumenstrom),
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
</html>", string.Format(@"Please check the flow velocities set in the options and select suitable pipe series if necessary.", mindestFliessGeschw, sollVolumenstrom)),
@"AW_DruckEntwaesserungMinFliessgUnterschritten"
);      

        /// <summary>
        /// This is a parameterless notice. The short text states the rule, and the HTML paragraph
        /// only points the user to the affected section.
        /// </summary>
        public static DitaText AW_DruckentwaesserungsFliesswegOhneDachablauf()
            => new DitaText(
                "A pressurised drainage flow path must always start with a roof drain.",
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
</html>", "Please check the associated section."),
@"AW_DruckentwaesserungsFliesswegOhneDachablauf"
);      

        /// <summary>
        /// The short text here is a heading-like phrase without a full stop. The rule itself is
        /// stated in the HTML paragraph.
        /// </summary>
        public static DitaText AW_DruckleitungOhneHebeanlage()
            => new DitaText(
                "Pressure pipe without lifting unit",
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
</html>", "A pressure pipe must start with a sewage lifting unit."),
@"AW_DruckleitungOhneHebeanlage"
);      

        /// <summary>
        /// The short text and the HTML paragraph are identical, and the method takes no arguments.
        /// </summary>
        public static DitaText AW_DruckrohrLeitungOhneEingehendeTS()
            => new DitaText(
                "Invalid pressurised pipework: there is no incoming waste water sub-section.",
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
</html>", "Invalid pressurised pipework: there is no incoming waste water sub-section."),
@"AW_DruckrohrLeitungOhneEingehendeTS"
);      

        /// <summary>
        /// The section type is placed inside single quotes in the short text. For example,
        /// "Collector" gives "Invalid section type 'Collector' instead of downpipe." The HTML
        /// sentence has no placeholder, so the argument does not appear there.
        /// </summary>
        public static DitaText AW_DR_EndetNichtMitFallleitung(System.String teilstreckenTyp)
            => new DitaText(
                string.Format(@"Invalid section type '{0}' instead of downpipe.", teilstreckenTyp),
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
</html>", string.Format(@"A pressurised drainage flow path must end in a downpipe.", teilstreckenTyp)),
@"AW_DR_EndetNichtMitFallleitung"
);      

        /// <summary>
        /// The bracketed citation is plain literal text inside the short message. It is not a
        /// placeholder, so it is never formatted or looked up.
        /// </summary>
        public static DitaText AW_DR_FallNennweitenVergroesserung()
            => new DitaText(
                "Nominal diameter increase in downpipes [DIN 1986-100 | Para. 14.3.2]",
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
</html>", "An increase in diameter in the course of the downpipe should be avoided, as it usually leads to a break in the pressurised flow."),
@"AW_DR_FallNennweitenVergroesserung"
);      

        /// <summary>
        /// This is a parameterless notice. The HTML paragraph gives the reason behind the rule
        /// stated in the short text.
        /// </summary>
        public static DitaText AW_DuekerNichtWaagerecht()
            => new DitaText(
                "Transport pockets may only be planned horizontally.",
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
</html>", "To prevent the condensate from running back, transport pockets must be installed horizontally."),
@"AW_DuekerNichtWaagerecht"
);      

        /// <summary>
        /// The short text forbids more than one lifting station per flow path. The HTML paragraph
        /// only asks the user to check the network, and no counts are passed in.
        /// </summary>
        public static DitaText AW_eineHebeanlageimFließweg()
            => new DitaText(
                "It is not permitted to plan several lifting stations in one flow path.",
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
</html>", "Please check the design of the pipe network."),
@"AW_eineHebeanlageimFließweg"
);      

        /// <summary>
        /// Both heights are quoted in the short text, with the input height first. For example,
        /// ("2.50 m", "3.00 m") gives "The input height '2.50 m' must be greater than or equal to
        /// the output height '3.00 m'." The method does not compare the values, and the HTML
        /// sentence ignores them.
        /// </summary>
        public static DitaText AW_EingangsHöheGrößerGleichAusgangsHöhe(System.String eingangshöhe, System.String ausgangshöhe)
            => new DitaText(
                string.Format(@"The input height '{0}' must be greater than or equal to the output height '{1}'.", eingangshöhe, ausgangshöhe),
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
</html>", string.Format(@"Please check the values for the input and output height.", eingangshöhe, ausgangshöhe)),
@"AW_EingangsHöheGrößerGleichAusgangsHöhe"
);      

        /// <summary>
        /// The area name appears in single quotes only in the short text. The HTML paragraph states
        /// the general requirement and does not use the argument.
        /// </summary>
        public static DitaText AW_Entwaesserungsflaechen_Abflusswirksam(System.String entwässerungsflächenName)
            => new DitaText(
                string.Format(@"The drainage area '{0}' is not drained.", entwässerungsflächenName),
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
</html>", string.Format(@"All drainage areas must be drained.", entwässerungsflächenName)),
@"AW_Entwaesserungsflaechen_Abflusswirksam"
);      

        /// <summary>
        /// Both the short text and the HTML paragraph insert the same value right before the
        /// literal " l/s". The argument should therefore be the bare number: "4" yields "nominal
        /// size NS 4 l/s".
        /// </summary>
        public static DitaText AW_EsKonnteKeinPassenderFettabscheiderErmitteltWerden(System.String ns)
            => new DitaText(
                string.Format(@"No suitable grease separator for the nominal size NS {0} l/s could be determined.", ns),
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
</html>", string.Format("No suitable grease separator for the nominal size NS {0} l/s could be determined.", ns)),
@"AW_EsKonnteKeinPassenderFettabscheiderErmitteltWerden"
);      

        /// <summary>
        /// This is a parameterless notice about product suitability. The HTML paragraph asks the
        /// user to choose a different product.
        /// </summary>
        public static DitaText AW_FaekalienHebeanlage()
            => new DitaText(
                "The selected product is not suitable for sewage containing faecal matter.",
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
</html>", "Please select another product with the appropriate properties."),
@"AW_FaekalienHebeanlage"
);      

        /// <summary>
        /// The count arrives already as a string and fills "for {0} component(s)", so "3" gives
        /// "for 3 component(s)". The HTML hint has no placeholder and ignores the count.
        /// </summary>
        public static DitaText AW_FehlendeDeckelhoehe(System.String anzahlBauteile)
            => new DitaText(
                string.Format("The entry of 'cover height' is required for {0} component(s) for height validation.", anzahlBauteile),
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
</html>", string.Format(@"Please add the 'cover height' in the properties of the component.", anzahlBauteile)),
@"AW_FehlendeDeckelhoehe"
);      

        /// <summary>
        /// The hint is a regular string literal rather than a verbatim one, so its quotes are
        /// escaped with backslashes instead of being doubled. The HTML paragraph shows the
        /// component name in double quotes.
        /// </summary>
        public static DitaText AW_FehlenderBackFlip()
            => new DitaText(
                "There is no BackFlip at the start of the downpipe after the downpipe delay. [Geberit]",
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
</html>", "To ensure the increased drainage capacity, the \"BackFlip\" component is required at the start of the downpipe."),
@"AW_FehlenderBackFlip"
);      

        /// <summary>
        /// This notice follows the same pattern as the one above, but its hint sentence has no
        /// quotes around the component name. The bracketed tag in the short text is literal text.
        /// </summary>
        public static DitaText AW_FehlenderBottomTurn()
            => new DitaText(
                "There is no BottomTurn at the end of the downpipe. [Geberit]",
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
</html>", "To ensure the increased drainage capacity, the BottomTurn component is required at the end of the downpipe."),
@"AW_FehlenderBottomTurn"
);      

        /// <summary>
        /// This is a parameterless notice about a missing pipe-bottom value. The HTML paragraph
        /// says the value only needs to be entered when a height calculation is wanted.
        /// </summary>
        public static DitaText AW_FehlendeRohrSohle()
            => new DitaText(
                "The input of 'Pipe invert' is required for the elevation calculation.",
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
</html>", "Please add the 'Pipe base' in the properties of the component if a height calculation is required."),
@"AW_FehlendeRohrSohle"
);      

        /// <summary>
        /// The HTML paragraph repeats the short text without the bracketed tag. The method takes no
        /// arguments.
        /// </summary>
        public static DitaText AW_FehlendesVakuumVentil()
            => new DitaText(
                "There is no vacuum valve in the flow path. [ACO]",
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
</html>", "There is no vacuum valve in the flow path."),
@"AW_FehlendesVakuumVentil"
);      

        /// <summary>
        /// The short text inserts the distance with no unit, while the HTML sentence writes a
        /// literal "m" after {0}. A value of "20" therefore reads "every 20 in collecting pipes" in
        /// the short text and "every 20m." in the HTML.
        /// </summary>
        public static DitaText AW_FehlendeTransportTasche(System.String maxDuekerAbstand)
            => new DitaText(
                string.Format("Transport pockets must be provided at least every {0} in collecting pipes. [ACO]", maxDuekerAbstand),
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
</html>", string.Format(@"To prevent the condensate from running back, transport pockets must be provided every {0}m.", maxDuekerAbstand)),
@"AW_FehlendeTransportTasche"
);      

        /// <summary>
        /// This is a parameterless notice. The short text names the missing input, and the HTML
        /// paragraph says where to enter it.
        /// </summary>
        public static DitaText AW_FettabscheiderNenngroesseNsFehlt()
            => new DitaText(
                "The nominal size NS is required to design the grease separator.",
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
</html>", "Please enter the nominal size NS in the component properties."),
@"AW_FettabscheiderNenngroesseNsFehlt"
);      

        /// <summary>
        /// The open-space name fills both the short text and the HTML sentence, each time inside
        /// single quotes. For example, "Court A" gives "Add a drain to the open space 'Court A'."
        /// </summary>
        public static DitaText AW_FreiflächenMitAbflusswirksamerLeistungValidierung(System.String freifläche)
            => new DitaText(
                string.Format("The open space '{0}' with drainage capacity does not have a drain.", freifläche),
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
</html>", string.Format(@"Add a drain to the open space '{0}'.", freifläche)),
@"AW_FreiflächenMitAbflusswirksamerLeistungValidierung"
);      

        /// <summary>
        /// The short text asks for a gradient greater than 0°. The long HTML paragraph lists the
        /// system limits the user should check, and it is passed as a plain string with no
        /// placeholders.
        /// </summary>
        public static DitaText AW_Gefaelle0UndNichtSuperTube()
            => new DitaText(
                "A gradient of greater than 0° is required for the design of the section.",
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
</html>", "Please check whether the system limits of Geberit Silent-Pro SuperTube have been exceeded, e.g. whether there are unauthorised horizontal changes of direction, whether the length of the downpipe delay has been observed or whether the maximum flow rate according to the Geberit regulations has been exceeded."),
@"AW_Gefaelle0UndNichtSuperTube"
);      

        /// <summary>
        /// The short text shows the limit ({0}) and then the actual sum ({1}), for example ("5000
        /// m²", "6200 m²") gives "...area of 5000 m² (actual: 6200 m²)". The HTML sentence uses
        /// only {0}, so the actual sum does not appear there.
        /// </summary>
        public static DitaText AW_GesamtFlaecheZuGross(System.String maximalZulässigeFläche, System.String flächenSumme)
            => new DitaText(
                string.Format(@"The sum of the drainage areas exceeds the maximum permissible area of {0} (actual: {1}). [DIN 1986-100 | Para. 14.2.1]", maximalZulässigeFläche, flächenSumme),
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
</html>", string.Format(@"For drainage areas larger than {0}, the drainage of the areas must be verified using a simulation.", maximalZulässigeFläche, flächenSumme)),
@"AW_GesamtFlaecheZuGross"
);      

        /// <summary>
        /// The nominal width follows the literal "DN " in both texts, so "50" gives "(available: DN
        /// 50)". The HTML paragraph repeats the short text word for word.
        /// </summary>
        public static DitaText AW_HauptlüftungKleinerDn70(System.String nennweite)
            => new DitaText(
                string.Format(@"Main ventilation systems must be designed in at least DN 70 (available: DN {0}).", nennweite),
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
</html>", string.Format(@"Main ventilation systems must be designed in at least DN 70 (available: DN {0}).", nennweite)),
@"AW_HauptlüftungKleinerDn70"
);      

        /// <summary>
        /// This is the last parameterless notice in the class. The bracketed citation stays literal
        /// text, and the HTML paragraph explains when a lower pump rate is acceptable.
        /// </summary>
        public static DitaText AW_HebeanlageBegrenzteVerwendung()
            => new DitaText(
                "Small lifting stations are only suitable for limited use. [DIN EN 12050-3 | Para. 1]",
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
</html>", "For sewage lifting units for limited use in accordance with EN 12050-3, Qp can be smaller than the incoming Qww if the manufacturer specifies the extent of the deviation."),
@"AW_HebeanlageBegrenzteVerwendung"
);      
    }
}
