/*
 * Builds the user-facing texts for pipe-network check results, each as a DitaText made from a
 * one-line message, an HTML page and a key string. Each method is a static factory with no shared
 * state, so callers may use them in any order and each call returns a new object. Every HTML page
 * uses the same skeleton: a head that links a stylesheet and sets a 10pt font, then one paragraph
 * inside a task-body div. All parameters are strings, inserted into the text exactly as passed, so
 * callers must format numbers and units beforehand. A null argument shows up as empty text, as C#
 * interpolation does with null.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;
    using System;

    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no input, so every call gives the same texts. The short text reports the loop, and
        /// the HTML paragraph only tells the user to check the pipe routing.
        /// </summary>
        public static DitaText AW_UnerlaubteSchleife()
        {
            // In this verbatim interpolated string the CSS braces are written doubled so they come
            // out as single braces, and {"..."} inserts a plain string literal. To put a parameter
            // in that paragraph, the inner literal needs its own $ prefix, as the methods further
            // down do. The HTML text begins with a line break because the string starts right
            // after $@". The third argument repeats the method name as a literal, so renaming the
            // method does not change it.
            return new DitaText("Short circuit/loop detected.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Please check the pipe routing."}</p>
    </div>
  </body>
</html>", "AW_UnerlaubteSchleife");
        }

        /// <summary>
        /// The area name appears, in single quotes, only in the short text; the HTML hint stays
        /// generic. For example, "North" gives "The area 'North' specified in the process is not
        /// defined." A null name gives "The area '' ...".
        /// </summary>
        public static DitaText AW_UngueltigeDachflaechenReferenz(string flächenBezeichnung)
        {
            return new DitaText(
                $"The area '{flächenBezeichnung}' specified in the process is not defined.",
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
        <p class=""p"">{"Please ensure that a roof or open area with this name is defined."}</p>
    </div>
  </body>
</html>", "AW_UngueltigeDachflaechenReferenz");
        }

        /// <summary>
        /// Fixed text for a flow path that contains the same section twice. The HTML paragraph adds
        /// the likely cause, a linking of sections that is not allowed.
        /// </summary>
        public static DitaText AW_UngueltigerFliesswegDoppelteTeilstrecke()
        {
            return new DitaText("Invalid flow path: duplicate section found.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Please check the flow path found. The specified section is contained twice in the flow path. There is probably an unauthorised linking of sections."}</p>
    </div>
  </body>
</html>", "AW_UngueltigerFliesswegDoppelteTeilstrecke");
        }

        /// <summary>
        /// Both values go only into the short text, section type first and then medium. Both
        /// parameters are strings, so swapping them still compiles and just produces a misleading
        /// sentence. The key literal keeps the ü exactly as it is in the method name.
        /// </summary>
        public static DitaText AW_UngültigerTeilstreckentyp(string teilstreckenTyp, string medium)
        {
            return new DitaText(
                $"The determined section type '{teilstreckenTyp}' is not available for the medium '{medium}'.",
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
        <p class=""p"">{"The section type could not be determined from the drawing. Please check the sections concerned."}</p>
    </div>
  </body>
</html>", "AW_UngültigerTeilstreckentyp");
        }

        /// <summary>
        /// Fixed text. The short message states the one-rain-event-per-section rule, and the HTML
        /// gives the remedy of separating the network with pressure relief points or extra
        /// connection components.
        /// </summary>
        public static DitaText AW_UnterschiedlicheRegenereignisse()
        {
            return new DitaText("Only one rain event may be assigned to a section.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Separate the network using pressure relief points or additional connection components."}</p>
    </div>
  </body>
</html>", "AW_UnterschiedlicheRegenereignisse");
        }

        /// <summary>
        /// The section type appears in quotes in the short text only. For example, "Bend" gives
        /// "Inadmissible section type 'Bend': in pressure drainage, a downpipe may only be followed
        /// by a further downpipe or a delay." The HTML paragraph is generic.
        /// </summary>
        public static DitaText AW_UnzulaessigerTeilstreckenTypNachFall(string teilstreckenTyp)
        {
            return new DitaText(
                $"Inadmissible section type '{teilstreckenTyp}': in pressure drainage, a downpipe may only be followed by a further downpipe or a delay.",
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
        <p class=""p"">{"Please ensure that the section type is permitted at the relevant point in the network."}</p>
    </div>
  </body>
</html>", "AW_UnzulaessigerTeilstreckenTypNachFall");
        }

        /// <summary>
        /// The short text ends with a bracketed tag that the HTML paragraph leaves out. Apart from
        /// that tag, both carry the same sentence.
        /// </summary>
        public static DitaText AW_VAC_FließwegOhneFußstück()
        {
            return new DitaText("There is no base section in the flow path. [Norvex]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"There is no base section in the flow path."}</p>
    </div>
  </body>
</html>", "AW_VAC_FließwegOhneFußstück");
        }

        /// <summary>
        /// Fixed text. The short text and the HTML paragraph carry exactly the same sentence.
        /// </summary>
        public static DitaText AW_VAC_FließwegOhnePumpe()
        {
            return new DitaText("There is no vacuum pump in the flow path.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"There is no vacuum pump in the flow path."}</p>
    </div>
  </body>
</html>", "AW_VAC_FließwegOhnePumpe");
        }

        /// <summary>
        /// Fixed text. As with the missing-pump case, the short text and the HTML paragraph are the
        /// same sentence.
        /// </summary>
        public static DitaText AW_VAC_FließwegOhneSammelTank()
        {
            return new DitaText("There is no condensate collection tank in the flow path.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"There is no condensate collection tank in the flow path."}</p>
    </div>
  </body>
</html>", "AW_VAC_FließwegOhneSammelTank");
        }

        /// <summary>
        /// The minimum comes first, then the maximum, and both go into the short text as given. For
        /// example, ("5 m", "30 m") gives "The length of the collective connection pipe must be
        /// between 5 m and 30 m." followed by the bracketed tag. The HTML paragraph only points to
        /// the tank or riser position.
        /// </summary>
        public static DitaText AW_VAC_LaengenSammelanschluss(string minLängeSammelanschluss, string maxLängeSammelanschluss)
        {
            return new DitaText(
                $"The length of the collective connection pipe must be between {minLängeSammelanschluss} and {maxLängeSammelanschluss}. [Norvex]",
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
        <p class=""p"">{"Check the positioning of the collection tank or riser pipe."}</p>
    </div>
  </body>
</html>", "AW_VAC_LaengenSammelanschluss");
        }

        /// <summary>
        /// The limit appears in both texts. The HTML paragraph uses a nested $"..." so that the
        /// parameter is filled in there too, and the CSS braces outside it stay escaped by
        /// doubling.
        /// </summary>
        public static DitaText AW_VAC_MaxLaengeEinzelanschluss(string maxLängeEinzelanschluss)
        {
            // For example, "40 m" gives a short text ending in "must not exceed 40 m." followed by
            // the tag. The HTML sentence words the same rule with "single" instead of "individual"
            // and adds a hint to check the tank position.
            return new DitaText(
                $"The length of the longest individual connection pipe connected to a collection tank must not exceed {maxLängeEinzelanschluss}. [Norvex]",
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
        <p class=""p"">{$"The length of the longest single connection pipe connected to a collection tank must not exceed {maxLängeEinzelanschluss}. Check the positioning of the collection tank."}</p>
    </div>
  </body>
</html>", "AW_VAC_MaxLaengeEinzelanschluss");
        }

        /// <summary>
        /// Four strings are inserted in this order: pump name, maximum hose length, actual length
        /// and riser height. For example, ("P1", "200 m", "230 m", "4 m") gives "The vacuum pump
        /// 'P1' must not exceed a maximum hose length of 200 m (actual: 230 m) for a riser pipe of
        /// 4 m on a collection tank." The HTML text takes no parameters.
        /// </summary>
        public static DitaText AW_VAC_MaxSummeSchlauchLaengen(string pumpenName, string maxSchlauchLänge, string istLänge, string steigleitungsHöhe)
        {
            return new DitaText(
                $"The vacuum pump '{pumpenName}' must not exceed a maximum hose length of {maxSchlauchLänge} (actual: {istLänge}) for a riser pipe of {steigleitungsHöhe} on a collection tank. [Norvex]",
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
        <p class=""p"">{"The maximum hose length connected to a collection tank is exceeded. Please check the lengths and positioning of the tank."}</p>
    </div>
  </body>
</html>", "AW_VAC_MaxSummeSchlauchLaengen");
        }

        /// <summary>
        /// This is the only method that builds its HTML into a local before calling the
        /// constructor. The result has the same form as the others, and the sentence with the
        /// section type appears in both texts.
        /// </summary>
        public static DitaText AW_VAC_MehrAls1EingangsTeilstrecke(string teilstreckenTyp)
        {
            // The nested $"..." fills the section type into the paragraph. The surrounding string
            // keeps the doubled braces, so the CSS block comes out intact.
            var htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"A vacuum partial section of type '{teilstreckenTyp}' may only have 1 incoming partial section."}</p>
    </div>
  </body>
</html>";
            // The short text repeats the paragraph's sentence word for word, so a wording change
            // has to be made in both places.
            return new DitaText(
                $"A vacuum partial section of type '{teilstreckenTyp}' may only have 1 incoming partial section.",
                htmlText, "AW_VAC_MehrAls1EingangsTeilstrecke");
        }

        /// <summary>
        /// The required volume comes first, then the actual one. For example, ("50 l", "32 l")
        /// gives "The minimum volume of the pipe network of 50 l has not been reached. (Actual: 32
        /// l)." followed by the tag. The HTML suggests adding a vacuum tank.
        /// </summary>
        public static DitaText AW_VAC_MindestvolumenRohrnetz(string mindestVolumenRohrnetz, string istVolumenRohrnetz)
        {
            return new DitaText(
                $"The minimum volume of the pipe network of {mindestVolumenRohrnetz} has not been reached. (Actual: {istVolumenRohrnetz}). [Norvex]",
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
        <p class=""p"">{"Please check the structure of the network and plan a vacuum tank if necessary."}</p>
    </div>
  </body>
</html>", "AW_VAC_MindestvolumenRohrnetz");
        }

        /// <summary>
        /// The previous section's type comes first and the following one second, and both texts
        /// carry the same sentence. For example, ("Riser", "Valve") gives "A vacuum partial section
        /// of type 'Riser' must not be followed by a partial section of type 'Valve'."
        /// </summary>
        public static DitaText AW_VAC_UnerlaubterTeilstreckenTyp(string vorherigerTyp, string aktuellerTyp)
        {
            return new DitaText(
                $"A vacuum partial section of type '{vorherigerTyp}' must not be followed by a partial section of type '{aktuellerTyp}'.",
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
        <p class=""p"">{$"A vacuum partial section of type '{vorherigerTyp}' must not be followed by a partial section of type '{aktuellerTyp}'."}</p>
    </div>
  </body>
</html>", "AW_VAC_UnerlaubterTeilstreckenTyp");
        }

        /// <summary>
        /// The found type comes first and the expected type second, in both texts. For example,
        /// ("Bend", "Valve") gives "Unexpected section type 'Bend'. Expected: 'Valve'."
        /// </summary>
        public static DitaText AW_VAC_UnerwarteterTeilstreckenTyp(string gefundenerTeilstreckenTyp, string erwarteterTeilstreckenTyp)
        {
            return new DitaText(
                $"Unexpected section type '{gefundenerTeilstreckenTyp}'. Expected: '{erwarteterTeilstreckenTyp}'.",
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
        <p class=""p"">{$"Unexpected section type '{gefundenerTeilstreckenTyp}'. Expected: '{erwarteterTeilstreckenTyp}'."}</p>
    </div>
  </body>
</html>", "AW_VAC_UnerwarteterTeilstreckenTyp");
        }

        /// <summary>
        /// Fixed text, and the short text and the HTML paragraph are the same.
        /// </summary>
        public static DitaText AW_VAC_VakuumVentilNichtErstesBauteil()
        {
            return new DitaText("The vacuum valve must be planned as the first component of the manifold.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"The vacuum valve must be planned as the first component of the manifold."}</p>
    </div>
  </body>
</html>", "AW_VAC_VakuumVentilNichtErstesBauteil");
        }

        /// <summary>
        /// Fixed text, and the same sentence is used in both the short text and the HTML paragraph.
        /// </summary>
        public static DitaText AW_VAC_VakuumVentilNichtHoechsterPunkt()
        {
            return new DitaText("There must be no components higher than the vacuum valve in the flow path.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"There must be no components higher than the vacuum valve in the flow path."}</p>
    </div>
  </body>
</html>", "AW_VAC_VakuumVentilNichtHoechsterPunkt");
        }

        /// <summary>
        /// The short text carries the tag. The HTML paragraph repeats the rule and adds a hint to
        /// check the deflections and the riser route.
        /// </summary>
        public static DitaText AW_VAC_WinkelInSteigleitung()
        {
            return new DitaText("No deflections may be planned within a vacuum riser. [Norvex]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"No deflections may be planned within a vacuum riser. Please check the deflections and the route of the riser."}</p>
    </div>
  </body>
</html>", "AW_VAC_WinkelInSteigleitung");
        }

        /// <summary>
        /// The short text states the vertical-only rule with the tag. The HTML paragraph gives the
        /// reason instead: avoiding failure or deposits on the locking mechanism.
        /// </summary>
        public static DitaText AW_VakuumAbsperrVentilNurVertikal()
        {
            return new DitaText("A vacuum shut-off valve may only be planned in vertically running manifolds. [Norvex]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"The valves should be installed in the vertical part of the pipework to avoid possible failure or possible deposits on the locking mechanism."}</p>
    </div>
  </body>
</html>", "AW_VakuumAbsperrVentilNurVertikal");
        }

        /// <summary>
        /// Fixed text about the 1:2 length ratio between individual connection pipes on one
        /// collector. The HTML paragraph adds the hydraulic-balancing reason and asks for the pipe
        /// lengths to be adjusted.
        /// </summary>
        public static DitaText AW_VakuumEinzelanschlussleitungLängenProSammler()
        {
            return new DitaText("The ratio between the longest and shortest individual connection pipe must not be greater than 1:2. [Norvex]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"To ensure hydraulic balancing, the ratio between the shortest and longest individual connection pipe must not be greater than 1:2. Please adjust the length of the individual connection pipes."}</p>
    </div>
  </body>
</html>", "AW_VakuumEinzelanschlussleitungLängenProSammler");
        }

        /// <summary>
        /// The maximum comes first, then the actual count. For example, ("3", "5") gives "The
        /// maximum number of collection tanks of 3 is exceeded (actual: 5)" and then the tag, with
        /// no full stop. The HTML paragraph repeats the sentence without the tag.
        /// </summary>
        public static DitaText AW_VakuumPumpeMaximaleAnzahlSammeltanks(string maxAnzahlSammeltanks, string istAnzahlSammeltanks)
        {
            return new DitaText(
                $"The maximum number of collection tanks of {maxAnzahlSammeltanks} is exceeded (actual: {istAnzahlSammeltanks}) [Norvex]",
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
        <p class=""p"">{$"The maximum number of collection tanks of {maxAnzahlSammeltanks} is exceeded (actual: {istAnzahlSammeltanks})"}</p>
    </div>
  </body>
</html>", "AW_VakuumPumpeMaximaleAnzahlSammeltanks");
        }

        /// <summary>
        /// The allowed total height comes first, then the actual one, and they appear only in the
        /// short text. For example, ("6 m", "7.5 m") gives "...height differences of 6 m is
        /// exceeded (actual: 7.5 m)". The HTML paragraph lists what counts toward that height.
        /// </summary>
        public static DitaText AW_VakuumPumpeMaximaleLaengeSteigleitungen(string maxHoehenversprung, string istHoehenversprung)
        {
            return new DitaText(
                $"The maximum total height of the height differences of {maxHoehenversprung} is exceeded (actual: {istHoehenversprung}) [Norvex]",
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
        <p class=""p"">{"This height must include all risers on the suction side, vertical pipes due to obstacles, transport pockets and the height of the vertical pipe."}</p>
    </div>
  </body>
</html>", "AW_VakuumPumpeMaximaleLaengeSteigleitungen");
        }

        /// <summary>
        /// Fixed text, and the same sentence is used in both texts; only the short text carries the
        /// tag.
        /// </summary>
        public static DitaText AW_VakuumVentilAusserhalbSammelleitung()
        {
            return new DitaText("A vacuum valve may only be planned within a manifold. [Norvex]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"A vacuum valve may only be planned within a manifold."}</p>
    </div>
  </body>
</html>", "AW_VakuumVentilAusserhalbSammelleitung");
        }

        /// <summary>
        /// The pressure value appears in both texts through the nested $"...". For example, "0.4
        /// bar" gives "The available geodetic pressure of the flow path of 0.4 bar is not
        /// sufficient."
        /// </summary>
        public static DitaText AW_VerfuegbarerDruckZuKlein(string verfuegbarerDruck)
        {
            return new DitaText(
                $"The available geodetic pressure of the flow path of {verfuegbarerDruck} is not sufficient.",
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
        <p class=""p"">{$"The available geodetic pressure of the flow path of {verfuegbarerDruck} is not sufficient."}</p>
    </div>
  </body>
</html>", "AW_VerfuegbarerDruckZuKlein");
        }

        /// <summary>
        /// The recommended maximum comes first and the actual sum second; the actual value appears
        /// only in parentheses in the short text. For example, ("2 m", "3.5 m") gives "...exceeds
        /// the recommendation of 2 m (3.5 m)." The HTML uses only the maximum, together with the
        /// fixed 10° gradient rule.
        /// </summary>
        public static DitaText AW_ZuLangerVersprungInFallleitung(string maxVersprungInMeter, string versprungInMeter)
        {
            return new DitaText(
                $"The sum of the horizontal offsets of the downpipe exceeds the recommendation of {maxVersprungInMeter} ({versprungInMeter}).",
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
        <p class=""p"">{$"Please check the section type. For horizontal offsets of more than {maxVersprungInMeter}, the gradient from section entry to section exit must be less than 10°."}</p>
    </div>
  </body>
</html>", "AW_ZuLangerVersprungInFallleitung");
        }

        /// <summary>
        /// The component name goes into both texts with the same sentence. The message ties
        /// identical connection positions to a scaling problem of the component.
        /// </summary>
        public static DitaText BauteilAnschlussPositionenSindIdentisch(string Bauteil)
        {
            return new DitaText(
                $"The component '{Bauteil}' cannot be recorded as the connection positions of the component do not differ. This indicates a problem with the scaling of the component.",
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
        <p class=""p"">{$"The component '{Bauteil}' cannot be recorded as the connection positions of the component do not differ. This indicates a problem with the scaling of the component."}</p>
    </div>
  </body>
</html>", "BauteilAnschlussPositionenSindIdentisch");
        }

        /// <summary>
        /// The attribute name is quoted in the short text only. The HTML paragraph simply asks the
        /// user to adjust the labelling settings.
        /// </summary>
        public static DitaText BauteilBeschriftungsAttributNichtBerechenbar(string PropertyName)
        {
            return new DitaText(
                $"The labelling setting contains the attribute '{PropertyName}', which is not available for the component to be labelled.",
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
        <p class=""p"">{"Please adjust the labelling settings."}</p>
    </div>
  </body>
</html>", "BauteilBeschriftungsAttributNichtBerechenbar");
        }

        /// <summary>
        /// The details are placed after a colon, and a full stop is added after them. Details that
        /// already end with a full stop therefore give two, e.g. ("Pump A", "no size found.") ends
        /// in "...no size found..". Both texts share the sentence.
        /// </summary>
        public static DitaText BauteilDimensionierungNichtMoeglich(string bauteilName, string fehlerDetails)
        {
            return new DitaText(
                $"Dimensioning of the component '{bauteilName}' is not possible: {fehlerDetails}.",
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
        <p class=""p"">{$"Dimensioning of the component '{bauteilName}' is not possible: {fehlerDetails}."}</p>
    </div>
  </body>
</html>", "BauteilDimensionierungNichtMoeglich");
        }

        /// <summary>
        /// The count is passed as a string and inserted as given. For example, "4" gives "A total
        /// of 4 components are not connected to the pipe network." The HTML asks for the
        /// unconnected consumers to be connected.
        /// </summary>
        public static DitaText BauteileSindNichtMitRohrnetzVerbunden(string Anzahl_Bauteile)
        {
            return new DitaText(
                $"A total of {Anzahl_Bauteile} components are not connected to the pipe network.",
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
        <p class=""p"">{"Please connect unconnected components (consumers) conclusively to the pipe network."}</p>
    </div>
  </body>
</html>", "BauteileSindNichtMitRohrnetzVerbunden");
        }

        /// <summary>
        /// The component comes first, then the output connection, and both texts carry the same
        /// sentence. For example, ("Tank 1", "Out") gives "Component 'Tank 1' is connected
        /// incorrectly: the output connection 'Out' cannot be an input."
        /// </summary>
        public static DitaText BauteilFalschAngeschlossen_AusgangAlsEingang(string Bauteil, string AusgangsAnschluss)
        {
            return new DitaText(
                $"Component '{Bauteil}' is connected incorrectly: the output connection '{AusgangsAnschluss}' cannot be an input.",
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
        <p class=""p"">{$"Component '{Bauteil}' is connected incorrectly: the output connection '{AusgangsAnschluss}' cannot be an input."}</p>
    </div>
  </body>
</html>", "BauteilFalschAngeschlossen_AusgangAlsEingang");
        }
    }
}
