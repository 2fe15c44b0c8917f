/*
 * Builds Czech message objects for drinking-water installation checks. Each public static method
 * returns a new DitaText made from three strings: a one-line text, a complete HTML page, and a key
 * literal equal to the method's own name. Most methods take one preformatted string, such as a
 * component name or section number, and splice it into both texts. Two methods take no argument,
 * and a few use their arguments only in the short text. The methods share no state, so they can be
 * called in any order, and each call allocates a new object.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte {
    public static partial class DitaTextFactory {
        /// <summary>
        /// Returns the negative message for the PWC sampling point after a pressure booster. A null
        /// argument interpolates as an empty string, so the sentence gets a gap instead of an
        /// exception.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachDruckerhöhungsanlageNichtVorhanden(string druckerhöhungsanlage) {
            // DitaText receives its arguments in the order short text, HTML page, key. In the
            // verbatim interpolated HTML, doubled quotes produce single quotes in attributes and
            // doubled braces produce literal CSS braces. A single brace in the style rule would be
            // read as an interpolation hole and would not compile.
            return new DitaText(
                $@"Místo odběru vzorků PWC za systémem zvyšování tlaku {druckerhöhungsanlage} není k dispozici. [DIN EN 806-2 | odst. 12.2.5]",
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
        <p class=""p"">{$"Bod odběru vzorků PWC za soupravou pro zvýšení tlaku {druckerhöhungsanlage} Není k dispozici."}</p>
    </div>
  </body>
</html>",
                "TW_PwcProbenahmestelleNachDruckerhöhungsanlageNichtVorhanden"
            );
        }

        /// <summary>
        /// Positive counterpart of the method above. It takes the same parameter and uses the same
        /// HTML skeleton, but drops the negation "není" so both texts say the sampling point is
        /// available ("k dispozici").
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachDruckerhöhungsanlageVorhanden(string druckerhöhungsanlage) {
            // The paragraph content is a nested regular interpolated string. Its result goes into
            // the markup as plain text with no HTML encoding, so characters such as < or & in the
            // argument appear in the page unchanged.
            return new DitaText(
                $@"Místo odběru vzorků PWC za systémem zvyšování tlaku {druckerhöhungsanlage} k dispozici. [DIN EN 806-2 | odst. 12.2.5]",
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
        <p class=""p"">{$"Místo odběru vzorků PWC za systémem zvyšování tlaku {druckerhöhungsanlage} k dispozici."}</p>
    </div>
  </body>
</html>",
                "TW_PwcProbenahmestelleNachDruckerhöhungsanlageVorhanden"
            );
        }

        /// <summary>
        /// Negative message for the PWC sampling point after a water softener. The softener name is
        /// inserted into the short text and into the HTML paragraph.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachWasserenthärtungsanlageNichtVorhanden(string wasserenthärtungsanlage) {
            // The third argument is a hard-coded literal that equals the method name; it is not
            // built with nameof. Renaming the method leaves the key unchanged, so the two must be
            // edited together.
            return new DitaText(
                $@"Místo odběru vzorků PWC Za změkčovačem vody {wasserenthärtungsanlage} není k dispozici. [DIN EN 806-2 | odst. 12.2.5]",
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
        <p class=""p"">{$"Místo odběru vzorků PWC Za změkčovačem vody {wasserenthärtungsanlage} Není k dispozici."}</p>
    </div>
  </body>
</html>",
                "TW_PwcProbenahmestelleNachWasserenthärtungsanlageNichtVorhanden"
            );
        }

        /// <summary>
        /// Positive softener variant. Apart from the removed negation, its wording matches the
        /// negative method above.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachWasserenthärtungsanlageVorhanden(string wasserenthärtungsanlage) {
            // Only the sentences differ from method to method. The head, stylesheet link and
            // inline font rule are repeated word for word in every method, so a style change has
            // to be copied into each one.
            return new DitaText(
                $@"Místo odběru vzorků PWC za změkčovačem vody {wasserenthärtungsanlage} k dispozici. [DIN EN 806-2 | odst. 12.2.5]",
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
        <p class=""p"">{$"Místo odběru vzorků PWC za změkčovačem vody {wasserenthärtungsanlage} k dispozici."}</p>
    </div>
  </body>
</html>",
                "TW_PwcProbenahmestelleNachWasserenthärtungsanlageVorhanden"
            );
        }

        /// <summary>
        /// Negative message for the PWC sampling point after a water meter. The parameter is
        /// spelled wasserzaehler while the key contains ä; the key literal does not depend on the
        /// parameter name.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachWasserzählerNichtVorhanden(string wasserzaehler) {
            // Worked example: with wasserzaehler = "WZ1" the short text reads "Místo odběru vzorků
            // PWC za vodoměrem WZ1 není k dispozici." followed by the bracketed standard
            // reference.
            return new DitaText(
                $@"Místo odběru vzorků PWC za vodoměrem {wasserzaehler} není k dispozici. [DIN EN 806-2 | odst. 12.2.5]",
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
        <p class=""p"">{$"Místo odběru vzorků PWC za vodoměrem {wasserzaehler} Není k dispozici."}</p>
    </div>
  </body>
</html>",
                "TW_PwcProbenahmestelleNachWasserzählerNichtVorhanden"
            );
        }

        /// <summary>
        /// Positive water meter variant with the same parameter and reference.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachWasserzählerVorhanden(string wasserzaehler) {
            // The HTML literal starts right after $@" with a line break. The page text therefore
            // begins with a newline before <html>, and any change to the literal's layout changes
            // the produced string.
            return new DitaText(
                $@"Místo odběru vzorků PWC za vodoměrem {wasserzaehler} k dispozici. [DIN EN 806-2 | odst. 12.2.5]",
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
        <p class=""p"">{$"Místo odběru vzorků PWC za vodoměrem {wasserzaehler} k dispozici."}</p>
    </div>
  </body>
</html>",
                "TW_PwcProbenahmestelleNachWasserzählerVorhanden"
            );
        }

        /// <summary>
        /// Negative message for the sampling point before a pressure booster. The "Vor" methods use
        /// "před" (before) where the "Nach" methods use "za" (after); the rest of the pattern is
        /// the same.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleVorDruckerhöhungsanlageNichtVorhanden(string druckerhöhungsanlage) {
            // The booster name appears in both texts. An empty argument leaves two adjacent spaces
            // in each sentence.
            return new DitaText(
                $@"Místo odběru vzorků PWC před systémem zvyšování tlaku {druckerhöhungsanlage} není k dispozici. [DIN EN 806-2 | odst. 12.2.5]",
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
        <p class=""p"">{$"Místo odběru vzorků PWC před systémem zvyšování tlaku {druckerhöhungsanlage} Není k dispozici."}</p>
    </div>
  </body>
</html>",
                "TW_PwcProbenahmestelleVorDruckerhöhungsanlageNichtVorhanden"
            );
        }

        /// <summary>
        /// Positive counterpart for the sampling point before the pressure booster.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleVorDruckerhöhungsanlageVorhanden(string druckerhöhungsanlage) {
            // The short text ends with the same bracketed standard reference as the other PWC
            // sampling-point messages, so all of them carry an identical reference tag.
            return new DitaText(
                $@"Místo odběru vzorků PWC před systémem zvyšování tlaku {druckerhöhungsanlage} k dispozici. [DIN EN 806-2 | odst. 12.2.5]",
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
        <p class=""p"">{$"Místo odběru vzorků PWC před systémem zvyšování tlaku {druckerhöhungsanlage} k dispozici."}</p>
    </div>
  </body>
</html>",
                "TW_PwcProbenahmestelleVorDruckerhöhungsanlageVorhanden"
            );
        }

        /// <summary>
        /// Negative message for the sampling point before a water softener. It pairs with the
        /// "Nach" softener methods above.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleVorWasserenthärtungsanlageNichtVorhanden(string wasserenthärtungsanlage) {
            // The argument is interpolated once into the short text and once into the nested
            // paragraph string.
            return new DitaText(
                $@"Místo odběru vzorků PWC před změkčovačem vody {wasserenthärtungsanlage} není k dispozici. [DIN EN 806-2 | odst. 12.2.5]",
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
        <p class=""p"">{$"Místo odběru vzorků PWC před změkčovačem vody {wasserenthärtungsanlage} Není k dispozici."}</p>
    </div>
  </body>
</html>",
                "TW_PwcProbenahmestelleVorWasserenthärtungsanlageNichtVorhanden"
            );
        }

        /// <summary>
        /// Positive variant for the sampling point before the water softener.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleVorWasserenthärtungsanlageVorhanden(string wasserenthärtungsanlage) {
            // Builds a new DitaText on every call; nothing is cached between calls.
            return new DitaText(
                $@"Místo odběru vzorků PWC před změkčovačem vody {wasserenthärtungsanlage} k dispozici. [DIN EN 806-2 | odst. 12.2.5]",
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
        <p class=""p"">{$"Místo odběru vzorků PWC před změkčovačem vody {wasserenthärtungsanlage} k dispozici."}</p>
    </div>
  </body>
</html>",
                "TW_PwcProbenahmestelleVorWasserenthärtungsanlageVorhanden"
            );
        }

        /// <summary>
        /// Negative PWH-C message for the sampling point where the circulation collector line is
        /// connected. It takes a section number rather than a component name, shown after the "TS
        /// č." label.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleAnbindungZirkusammelleitungNichtVorhanden(string teilstreckennummer) {
            // Worked example: teilstreckennummer = "12" yields "(TS č.: 12) není k dispozici."
            // inside the short sentence. The number is used as given, so any formatting happens in
            // the caller.
            return new DitaText(
                $@"Odběrné místo PWH-C s připojením k cirkulačnímu rozdělovači (TS č.: {teilstreckennummer}) není k dispozici. [DIN EN 806-2 | odst. 12.2.5]",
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
        <p class=""p"">{$"Odběrné místo PWH-C s připojením k cirkulačnímu rozdělovači (č. TS): {teilstreckennummer}) není k dispozici."}</p>
    </div>
  </body>
</html>",
                "TW_PwhcProbenahmestelleAnbindungZirkusammelleitungNichtVorhanden"
            );
        }

        /// <summary>
        /// Positive counterpart for the collector connection. Its short text contains no
        /// availability phrase, only the location and section number.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleAnbindungZirkusammelleitungVorhanden(string teilstreckennummer) {
            // The HTML paragraph uses a different label layout from the short text, "(č. TS): 12)"
            // for the example above, so the two outputs are not character-for-character copies.
            return new DitaText(
                $@"Odběrné místo PWH-C s připojením k cirkulačnímu rozdělovači (TS č.: {teilstreckennummer}). [DIN EN 806-2 | odst. 12.2.5]",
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
        <p class=""p"">{$"Odběrné místo PWH-C s připojením k cirkulačnímu rozdělovači (č. TS): {teilstreckennummer}) k dispozici."}</p>
    </div>
  </body>
</html>",
                "TW_PwhcProbenahmestelleAnbindungZirkusammelleitungVorhanden"
            );
        }

        /// <summary>
        /// Negative message for the PWH-C sampling point in the least favourable circulation loop,
        /// identified by section number.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleUngünstigsterZirkukreisNichtVorhanden(string teilstreckennummer) {
            // The short text and the HTML paragraph use different Czech wording for the same item.
            // Code that compares the two strings should not expect them to be equal.
            return new DitaText(
                $@"Odběrná buňka PWH-C v nejméně příznivém oběhovém okruhu (TS č.: {teilstreckennummer}) není k dispozici. [DIN EN 806-2 | odst. 12.2.5]",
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
        <p class=""p"">{$"Vzorkovací komora PWH-C v nejméně příznivém cirkulačním okruhu (TS č.: {teilstreckennummer}) není k dispozici."}</p>
    </div>
  </body>
</html>",
                "TW_PwhcProbenahmestelleUngünstigsterZirkukreisNichtVorhanden"
            );
        }

        /// <summary>
        /// Positive least-favourable-loop variant. As with the collector method, it carries only
        /// the location and section number.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleUngünstigsterZirkukreisVorhanden(string teilstreckennummer) {
            // Its short text uses "TS č:" without the period that the other section-number
            // messages use, so text matching on that label must allow for both forms.
            return new DitaText(
                $@"Odběrná buňka PWH-C v nejméně příznivém oběhovém okruhu (TS č: {teilstreckennummer}). [DIN EN 806-2 | odst. 12.2.5]",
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
        <p class=""p"">{$"Vzorkovací komora PWH-C v nejméně příznivém cirkulačním okruhu (TS č.: {teilstreckennummer})."}</p>
    </div>
  </body>
</html>",
                "TW_PwhcProbenahmestelleUngünstigsterZirkukreisVorhanden"
            );
        }

        /// <summary>
        /// Negative message for the PWH-C sampling point before the circulation pump. This group
        /// cites DIN 1988-200 clause 3.9 instead of DIN EN 806-2.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleVorZirkuPumpeNichtVorhanden(string pumpe) {
            // The pump name appears in both texts. For pumpe = "P1" the short text reads "... před
            // oběhovým čerpadlem P1 není k dispozici. [DIN 1988-200 | odst. 3.9]".
            return new DitaText(
                $@"Místo odběru vzorků PWH-C před oběhovým čerpadlem {pumpe} není k dispozici. [DIN 1988-200 | odst. 3.9]",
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
        <p class=""p"">{$"Bod odběru vzorků PWH-C před oběhovým čerpadlem {pumpe} Není k dispozici."}</p>
    </div>
  </body>
</html>",
                "TW_PwhcProbenahmestelleVorZirkuPumpeNichtVorhanden"
            );
        }

        /// <summary>
        /// Positive circulation pump variant with the same reference tag.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleVorZirkuPumpeVorhanden(string pumpe) {
            // Same three-argument construction as the other methods, differing only in the
            // literals.
            return new DitaText(
                $@"Odběrné místo PWH-C před oběhovým čerpadlem {pumpe} k dispozici. [DIN 1988-200 | odst. 3.9]",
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
        <p class=""p"">{$"Odběrné místo PWH-C před oběhovým čerpadlem {pumpe} k dispozici."}</p>
    </div>
  </body>
</html>",
                "TW_PwhcProbenahmestelleVorZirkuPumpeVorhanden"
            );
        }

        /// <summary>
        /// Negative message for the PWH sampling point at the outlet of the drinking-water heater,
        /// whose name is passed in.
        /// </summary>
        public static DitaText TW_PwhProbenahmestelleAustrittTweNichtVorhanden(string trinkwassererwärmer) {
            // The heater name is spliced into both the short text and the HTML paragraph.
            return new DitaText(
                $@"Místo odběru vzorků PWH na výstupu z nádrže {trinkwassererwärmer} není k dispozici. [DIN 1988-200 | odst. 3.9]",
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
        <p class=""p"">{$"Bod odběru vzorků PWH na výstupu z potrubí {trinkwassererwärmer} není k dispozici."}</p>
    </div>
  </body>
</html>",
                "TW_PwhProbenahmestelleAustrittTweNichtVorhanden"
            );
        }

        /// <summary>
        /// Positive heater outlet variant.
        /// </summary>
        public static DitaText TW_PwhProbenahmestelleAustrittTweVorhanden(string trinkwassererwärmer) {
            // Ends the sampling-point group; the methods below report flow, equipment and
            // simulation findings instead.
            return new DitaText(
                $@"Místo odběru vzorků PWH na výstupu z nádrže {trinkwassererwärmer} k dispozici. [DIN 1988-200 | odst. 3.9]",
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
        <p class=""p"">{$"Místo odběru vzorků PWH na výstupu z potrubí {trinkwassererwärmer} k dispozici."}</p>
    </div>
  </body>
</html>",
                "TW_PwhProbenahmestelleAustrittTweVorhanden"
            );
        }

        /// <summary>
        /// Ring-line flow message with two preformatted values. Both are used only in the short
        /// text; the HTML body is a fixed checklist of things to review.
        /// </summary>
        public static DitaText TW_RingNichtTurbulentDurchstroemt(string erforderlicherVolumenstrom, string erreichterAnteil) {
            // Worked example: erforderlicherVolumenstrom = "0.5 l/s" and erreichterAnteil = "40"
            // give "... po proudu 0.5 l/s nebo 40 % V ...". Units and rounding come from the
            // caller. The inner string is regular, not verbatim, so its \r\n become real CRLF
            // breaks and the ul/li tags become list markup inside the paragraph.
            return new DitaText(
                $@"Turbulentní proudění skrz prstenec je výsledkem odběru po proudu {erforderlicherVolumenstrom} nebo {erreichterAnteil} % V za děličem proudění. [TELVIRO]",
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
        <p class=""p"">{$"Zkontrolujte si prosím: Geometrické provedení     <ul>\r\n  <li>Odpovídá vedení potrubí na výkrese skutečně plánovanému vedení?</li>\r\n  <li>Lze rozdělit prstence, aby se zkrátila jejich délka?</li>\r\n  <li>Kolik odběratelů je zásobováno kruhovým vedením, případně použijte odbočku s automatickým proplachovacím zařízením?</li>\r\n</ul>Snížit odpory v prstenci     <ul>\r\n  <li>Byly správně zadány všechny délky, průhyby a teploty přívodu vody (domovní přípojka)?</li>\r\n  <li>Byl nastaven materiál potrubí, který má být použit?</li>\r\n  <li>Je trubkový materiál instalován v tyčích nebo rolích?</li>\r\n  <li>Budou použity ohyby nebo tvarovky?</li>\r\n  <li>Jsou T-kusy naplánovány podle směru proudění? T-kus v průchodu nebo T-kus ve výtoku?</li>\r\n  <li>Analyzujte tlakové ztráty v kruhovém potrubí a v případě potřeby snižte rychlosti proudění v kruhovém potrubí.</li>\r\n</ul>Zvyšte odbočky za proudem     <ul>\r\n  <li>Zvolte omezovač průtoku na automatickém proplachovacím zařízení.</li>\r\n  <li>Připojte trvalé spotřebiče za kruhovým rozvodem.</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>",
                "TW_RingNichtTurbulentDurchstroemt"
            );
        }

        /// <summary>
        /// Variant of the ring message for flow from a flushing device. Its one value appears only
        /// in the short text, and the short text carries no bracketed reference.
        /// </summary>
        public static DitaText TW_RingNichtTurbulentDurchstroemtVonSpueleinrichtung(string erforderlicherVolumenstrom) {
            // The checklist HTML is nearly identical to the previous method's, with small wording
            // changes. Edits to one list are not applied to the other.
            return new DitaText(
                $@"Turbulentní proudění skrz prstenec vzniká v důsledku proplachovacího objemového toku {erforderlicherVolumenstrom}).",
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
        <p class=""p"">{$"Zkontrolujte prosím: Geometrické provedení     <ul>\r\n  <li>Odpovídá vedení potrubí na výkrese skutečně plánovanému vedení?</li>\r\n  <li>Mohou být prstence rozděleny, aby se zkrátila jejich délka?</li>\r\n  <li>Kolik spotřebičů je napájeno kruhovým okruhem, případně použít odbočku s automatickým proplachovacím zařízením?</li>\r\n</ul>Snížit odpory v okruhu     <ul>\r\n  <li>Byly správně zadány všechny délky, průhyby a teploty přívodu vody (domovní přípojka)?</li>\r\n  <li>Byl nastaven materiál potrubí, který má být použit?</li>\r\n  <li>Je trubkový materiál instalován v tyčích nebo rolích?</li>\r\n  <li>Budou použity ohyby nebo tvarovky?</li>\r\n  <li>Jsou T-kusy naplánovány podle směru proudění? T-kus v průchodu nebo T-kus ve výtoku?</li>\r\n  <li>Analyzujte tlakové ztráty v kruhovém potrubí a v případě potřeby snižte rychlosti proudění v kruhovém potrubí.</li>\r\n</ul>Zvyšte odbočky za proudem     <ul>\r\n  <li>Zvolte omezovač průtoku na automatickém proplachovacím zařízení.</li>\r\n  <li>Připojte trvalé spotřebiče za kruhovým rozvodem.</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>",
                "TW_RingNichtTurbulentDurchstroemtVonSpueleinrichtung"
            );
        }

        /// <summary>
        /// Takes no parameters, so both texts are constant. Every call returns equal content in a
        /// new object.
        /// </summary>
        public static DitaText TW_RohrTrennerAbsperrungFehlt() {
            // Neither the outer $@ string nor the inner $ string has a hole here, so the
            // interpolation markers add nothing and the texts are fixed at compile time.
            return new DitaText(
                $@"Přímo před a za oddělovačem potrubí musí být umístěny uzavírací ventily pro provádění údržby. [TELVIRO]",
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
        <p class=""p"">{$"Společnost Telviro doporučuje naplánovat uzavírací ventil pro údržbářské práce před a za odlučovačem potrubí."}</p>
    </div>
  </body>
</html>",
                "TW_RohrTrennerAbsperrungFehlt"
            );
        }

        /// <summary>
        /// Parameterless message about a dirt trap placed before a separation station. Its output
        /// is fixed, like the method above.
        /// </summary>
        public static DitaText TW_SchmutzfaengerVorTrennstation() {
            // The short text states a requirement, and the HTML paragraph words it as a
            // recommendation.
            return new DitaText(
                $@"Lapače nečistot musí být umístěny přímo před oddělovací stanicí. [TELVIRO]",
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
        <p class=""p"">{$"Společnost Telviro doporučuje instalovat lapač nečistot před odlučovací stanici."}</p>
    </div>
  </body>
</html>",
                "TW_SchmutzfaengerVorTrennstation"
            );
        }

        /// <summary>
        /// Message for a statically regulated circulation system. The system name appears only in
        /// the short text, after "oběhový systém".
        /// </summary>
        public static DitaText TW_Simualtionspflicht_statisch(string zirkulationsAnlage) {
            // The HTML paragraph is a fixed request to check circulation in a simulation and does
            // not repeat the system name.
            return new DitaText(
                $@"Simulace nebyla dosud provedena pro staticky regulovaný oběhový systém{zirkulationsAnlage}' dosud nebyla provedena.",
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
        <p class=""p"">{$"Zkontrolujte prosím cirkulaci v simulaci."}</p>
    </div>
  </body>
</html>",
                "TW_Simualtionspflicht_statisch"
            );
        }

        /// <summary>
        /// Message for a thermally regulated circulation system. The name is quoted in single
        /// quotes and followed by a colon at the start of the short text.
        /// </summary>
        public static DitaText TW_Simualtionspflicht_thermisch(string zirkulationsAnlage) {
            // The HTML explains that operating points set by standards can differ from real ones.
            // It does not use the parameter, so the page is identical for every system.
            return new DitaText(
                $@"'{zirkulationsAnlage}':Pro úplné ověření hydronického vyvážení je třeba ještě provést simulační výpočet.",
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
        <p class=""p"">{$"Provozní body stanovené v normách se mohou lišit od skutečných provozních bodů. Pro zajištění hydronického vyvážení je proto nezbytná fyzická simulace. Proveďte simulaci pro cirkulační soustavu."}</p>
    </div>
  </body>
</html>",
                "TW_Simualtionspflicht_thermisch"
            );
        }

        /// <summary>
        /// Reports that the target KV value could not be set on the chosen regulating valve. All
        /// three values are preformatted strings; this method does not compare them, it only places
        /// them in the text.
        /// </summary>
        public static DitaText TW_StatischesRegulierVentilKonnteNichtEingestelltWerden(string kvSoll, string kvMin, string kvMax) {
            // Worked example: kvSoll = "0.35", kvMin = "0.5", kvMax = "2.5" give "(nastavená
            // hodnota: 0.35)" and "(rozsah KV: 0.5 - 2.5)" in the short text. The HTML body stays
            // a fixed note about checking hydraulic balance by simulation.
            return new DitaText(
                $@"Požadovaná hodnota KV (nastavená hodnota: {kvSoll}) z výpočtu může záviset na zvoleném regulačním ventilu (rozsah KV: {kvMin} - {kvMax}) nelze nastavit.",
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
        <p class=""p"">{$"Hydraulické vyvážení soustavy je třeba ověřit pomocí simulace."}</p>
    </div>
  </body>
</html>",
                "TW_StatischesRegulierVentilKonnteNichtEingestelltWerden"
            );
        }
    }
}
