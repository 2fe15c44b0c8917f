/*
 * Builds fixed validation messages for pipe-network checks as DitaText objects, with one static
 * factory method per message. Each method passes three named arguments to the DitaText
 * constructor: a one-line summary, a complete HTML page holding a single detail paragraph, and a
 * documentation key that repeats the method's own name. The methods share no state and can be
 * called in any order. Each call allocates a new object. Methods that take string parameters
 * splice those values, unchanged, into the summary or into the detail paragraph.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    /// <summary>
    /// Every HTML page below repeats the same head: a UTF-8 content-type meta tag, an empty title,
    /// a link to commonltr.css and an inline style. The doubled braces in that style are
    /// interpolation escapes and come out as single braces. A change to the shared page layout has
    /// to be repeated in each method, because nothing here builds the page from a common helper.
    /// </summary>
    public static class DitaTextFactory
    {
        /// <summary>
        /// Takes no parameters, so the summary, page and key are the same on every call. The
        /// summary states the rule with a bracketed source tag, and the paragraph explains the same
        /// requirement at more length.
        /// </summary>
        public static DitaText AW_FallleitungsverzugEinleitungGrößer22m()
        {
            // The xmlText literal is verbatim and interpolated, so it starts with a line break and
            // keeps the indentation as written. The paragraph text enters through an interpolation
            // hole holding a plain literal, so it is inserted as-is with no HTML escaping.
            return new DitaText(
                text: "Minimální vzdálenost 1,5 m za vtokovým obloukem remízy není dodržena. [DIN 1986-100 | odst. 6.2.2.4]",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Od výšky spádu 22 m musí být přípojky v oblasti kolena vedeny v minimální vzdálenosti 1,5 m za vstupním obloukem do vodorovného potrubí."}</p>
    </div>
  </body>
</html>",
                dokuVerweis: "AW_FallleitungsverzugEinleitungGrößer22m");
        }

        /// <summary>
        /// Constant message whose summary and detail differ: the summary names the rule and its
        /// source, while the paragraph only asks for a check of the pipe network's layout.
        /// </summary>
        public static DitaText AW_FallleitungsverzugKleinerGleich2m()
        {
            return new DitaText(
                text: "Připojení do spádového potrubí se zpožděním <=2m není povoleno. [DIN 1986-100 | odst. 6.2.2.3]",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Zkontrolujte provedení potrubní sítě."}</p>
    </div>
  </body>
</html>",
                dokuVerweis: "AW_FallleitungsverzugKleinerGleich2m");
        }

        /// <summary>
        /// The summary and the paragraph carry the same sentence, except that the summary adds a
        /// bracketed source tag. Keep the two in step when editing the wording.
        /// </summary>
        public static DitaText AW_FallleitungsverzugsBemessungGeberit()
        {
            return new DitaText(
                text: "Tahy spádového potrubí jsou hydraulicky optimalizovány podle předpisů Geberit. [Geberit]",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Tahy spádového potrubí jsou hydraulicky optimalizovány podle předpisů Geberit."}</p>
    </div>
  </body>
</html>",
                dokuVerweis: "AW_FallleitungsverzugsBemessungGeberit");
        }

        /// <summary>
        /// Follows the same pattern as the method above, with one sentence used twice and only the
        /// summary carrying the bracketed source tag. Its documentation key differs, so each
        /// message can link to its own documentation.
        /// </summary>
        public static DitaText AW_FallleitungsverzugsBemessungStandard()
        {
            return new DitaText(
                text: "Tahy potrubí jsou hydraulicky optimalizovány podle Prandtla-Colebrooka. [DIN EN 12056-2 | odst. 6.6.1]",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Tahy potrubí jsou hydraulicky optimalizovány podle Prandtla-Colebrooka."}</p>
    </div>
  </body>
</html>",
                dokuVerweis: "AW_FallleitungsverzugsBemessungStandard");
        }

        /// <summary>
        /// mindestNennweite is placed right after "DN " in the summary, so an argument of "100"
        /// reads "DN 100". A null argument interpolates as an empty string and leaves "DN "
        /// followed by a space. The paragraph is an interpolated string with no holes, so it never
        /// changes.
        /// </summary>
        public static DitaText AW_MindestLueftungsNennweiteWirdNichtEingehalten(string mindestNennweite)
        {
            return new DitaText(
                text: $"Minimální průřez DN {mindestNennweite} větracího potrubí není dodržen.",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Zkontrolujte provedené záznamy."}</p>
    </div>
  </body>
</html>",
                dokuVerweis: "AW_MindestLueftungsNennweiteWirdNichtEingehalten");
        }

        /// <summary>
        /// laengemax and gesamtlaenge go into the summary as the limit and a parenthesised value.
        /// For example, "4 m" and "5,2 m" give "… než. 4 m (5,2 m)." laengemaxbelueftet appears
        /// only in the detail paragraph.
        /// </summary>
        public static DitaText AW_ObjektbisEndeDN70Unbelueftet(string laengemax, string gesamtlaenge, string laengemaxbelueftet)
        {
            // The paragraph literal is a regular interpolated string, not a verbatim one, so \t
            // becomes a real tab. The paragraph therefore starts with a space, a tab and two
            // spaces, which HTML rendering collapses into one space.
            return new DitaText(
                text: $"Nevětrané připojovací potrubí menší nebo rovno DN70 nesmí být delší než. {laengemax} ({gesamtlaenge}). [DIN 1986-100 | odst. 14.1.3.3]",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$" \t  Zkontrolujte návrh potrubní sítě. Odvětráváním jednotlivých připojovacích potrubí lze prodloužit délku na {laengemaxbelueftet} lze prodloužit."}</p>
    </div>
  </body>
</html>", dokuVerweis: "AW_ObjektbisEndeDN70Unbelueftet");
        }

        /// <summary>
        /// Takes no parameters, and the summary and the paragraph hold the same sentence. The
        /// bracketed tag exists only in the summary.
        /// </summary>
        public static DitaText AW_ObjekteOberhalbDerRückstauebeneMitRückstauVerschluss()
        {
            return new DitaText(
                text: "Předměty umístěné nad úrovní zpětného toku se nesmí vypouštět přes zpětný ventil. [Kotel]",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Předměty umístěné nad úrovní zpětného toku se nesmí vypouštět přes zpětný ventil."}</p>
    </div>
  </body>
</html>",
                dokuVerweis: "AW_ObjekteOberhalbDerRückstauebeneMitRückstauVerschluss");
        }

        /// <summary>
        /// maxheight and versatz both go into the summary, the second one in parentheses. The
        /// paragraph is constant and ends with a trailing space, which has no visible effect in
        /// HTML.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungHoeheBelueftet(string maxheight, string versatz)
        {
            return new DitaText(
                text: $"Větraný připojovací kabel nesmí překročit Δh {maxheight} nesmí překročit ({versatz}). [DIN 1986-100 | odst. 14.1.3.2]",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Zkontrolujte provedení potrubní sítě. "}</p>
    </div>
  </body>
</html>",
                dokuVerweis: "AW_ObjektZuFallleitungHoeheBelueftet");
        }

        /// <summary>
        /// Mirrors the method above but adds maxheightbelueftet, which is used only in the
        /// paragraph. That paragraph starts with the same space-tab-space run as the DN70 length
        /// message and also ends in spaces, and a browser collapses both runs when it renders the
        /// page.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungHoeheUnbeluefet(string maxheight, string versatz, string maxheightbelueftet)
        {
            return new DitaText(
                text: $"Nevětraný připojovací kabel nesmí překročit Δh {maxheight} nesmí překročit ({versatz}). [DIN 1986-100 | odst. 14.1.3.3]",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$" \t  Zkontrolujte provedení potrubní sítě. Odvětráním jednotlivých připojovacích trubek lze výšku prodloužit na {maxheightbelueftet} lze prodloužit.   "}</p>
    </div>
  </body>
</html>",
                dokuVerweis: "AW_ObjektZuFallleitungHoeheUnbeluefet");
        }

        /// <summary>
        /// Only gesamtlaenge is a parameter. The 10-metre limit is written into the summary
        /// literal, so changing that limit means editing the string, whereas the unventilated
        /// variant below takes its limit as an argument.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungtLaengeBelueftet(string gesamtlaenge)
        {
            // gesamtlaenge appears in parentheses after the fixed limit, so "12 m" yields "… 10
            // metrů (12 m)."
            return new DitaText(
                text: $"Větraný připojovací kabel nesmí být delší než 10 metrů ({gesamtlaenge}). [DIN 1986-100 | odst. 14.1.3.2]",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Zkontrolujte provedení potrubní sítě. "}</p>
    </div>
  </body>
</html>",
                dokuVerweis: "AW_ObjektZuFallleitungtLaengeBelueftet");
        }

        /// <summary>
        /// maxlaenge and gesamtlaenge fill the limit and the parenthesised value in that order.
        /// Passing them swapped would still build a valid text, because nothing checks or parses
        /// either string.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungtLaengeUnbelueftet(string maxlaenge, string gesamtlaenge)
        {
            return new DitaText(
                text: $"Nevětraný připojovací kabel nesmí být delší než {maxlaenge} ({gesamtlaenge}). [DIN 1986-100 | odst. 14.1.3.3]",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Zkontrolujte provedení potrubní sítě. "}</p>
    </div>
  </body>
</html>",
                dokuVerweis: "AW_ObjektZuFallleitungtLaengeUnbelueftet");
        }

        /// <summary>
        /// gesamtwinkel appears in parentheses after the fixed 270° limit written in the literal.
        /// The paragraph contains a run of several spaces between its two sentences, which HTML
        /// display reduces to one.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungUmlenkungUnbelueftet(string gesamtwinkel)
        {
            return new DitaText(
                text: $"Nevětraný připojovací kabel nesmí mít větší výchylky než 270° ({gesamtwinkel}). [DIN 1986-100 | odst. 14.1.3.1]",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Zkontrolujte provedení potrubní sítě.      Omezení maximálních průhybů se ruší odvětráním připojovacího potrubí. "}</p>
    </div>
  </body>
</html>",
                dokuVerweis: "AW_ObjektZuFallleitungUmlenkungUnbelueftet");
        }

        /// <summary>
        /// Takes no parameters. The $ prefix on the summary has no holes to fill, so the summary
        /// behaves like a plain literal.
        /// </summary>
        public static DitaText AW_RSE_KanalanbindungOberhalb()
        {
            return new DitaText(
                text: $"Vypouštěcí přípojka je umístěna nad úrovní zpětného toku.",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Podívejte se na výkres."}</p>
    </div>
  </body>
</html>",
                dokuVerweis: "AW_RSE_KanalanbindungOberhalb");
        }

        /// <summary>
        /// Constant message built the same way as the one above: an interpolated summary without
        /// holes, plus a short paragraph asking for the drawing to be checked.
        /// </summary>
        public static DitaText AW_RSE_LüftungspunktUnterhalb()
        {
            return new DitaText(
                text: $"Koncové body ventilace nebo ventily ventilace pod úrovní zpětného toku.",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Zkontrolujte výkres."}</p>
    </div>
  </body>
</html>",
                dokuVerweis: "AW_RSE_LüftungspunktUnterhalb");
        }

        /// <summary>
        /// Takes no parameters. The paragraph adds guidance beyond the summary rule, and the
        /// bracketed tag appears only in the summary.
        /// </summary>
        public static DitaText AW_RSE_ObjekteunterhalbohneAHA()
        {
            return new DitaText(
                text: "Odvodňovací objekty pod úrovní zpětného vzdutí musí být odvodněny pomocí zvedacího systému nebo musí být proti zpětnému vzdutí chráněny zpětnou klapkou. [DIN EN 12056-4 | odst. 4]",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Ochranu proti zpětné vodě zajišťují kanalizační zvedací zařízení se zpětnými smyčkami (viz obr. 1 a 2). Pouze provedení se zpětnou smyčkou nabízí vysoký stupeň ochrany proti zpětné vodě."}</p>
    </div>
  </body>
</html>",
                dokuVerweis: "AW_RSE_ObjekteunterhalbohneAHA");
        }

        /// <summary>
        /// The summary and the paragraph state the same minimum-length rule in slightly different
        /// wording, and only the summary carries the bracketed tag.
        /// </summary>
        public static DitaText AW_RückstauVerschlussOhneBeruhigungsstrecke()
        {
            return new DitaText(
                text: "Před a za zpětnou klapkou musí být naplánován zklidněný úsek o délce nejméně 1 m. [Kotel]",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Před a za zpětným ventilem musí být naplánován uklidňovací úsek o délce nejméně 1 m."}</p>
    </div>
  </body>
</html>",
                dokuVerweis: "AW_RückstauVerschlussOhneBeruhigungsstrecke");
        }

        /// <summary>
        /// Constant message in which the paragraph gives the remedy (change the kind of use or
        /// restructure the network) rather than repeating the summary.
        /// </summary>
        public static DitaText AW_SammelanschlussleitungUnterschiedlicheNutzung()
        {
            return new DitaText(
                text: "Není dovoleno připojovat různá použití k jednomu společnému připojovacímu potrubí. [DIN 1986-100 | odst. 14.1.3.3]",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Změňte druh využití nebo odpovídajícím způsobem upravte strukturu potrubní sítě."}</p>
    </div>
  </body>
</html>",
                dokuVerweis: "AW_SammelanschlussleitungUnterschiedlicheNutzung");
        }

        /// <summary>
        /// teilstreckenTyp goes into the summary only, with nothing around it to escape or trim.
        /// The paragraph is constant and is shared word for word with the next method.
        /// </summary>
        public static DitaText AW_SammelGrundLeitungMit90GradWinkel(string teilstreckenTyp)
        {
            // The argument list has a blank line before dokuVerweis. That is layout only and
            // changes nothing in the constructed object.
            return new DitaText(
                text: $"Změny směru v úseku typu{teilstreckenTyp}' lze realizovat pouze s ohyby ≤ 45°. [DIN 1986-100 | odstavec 6.1.6]",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Používejte pouze kolena a T-kusy s úhlem 45°."}</p>
    </div>
  </body>
</html>",

                dokuVerweis: "AW_SammelGrundLeitungMit90GradWinkel");
        }

        /// <summary>
        /// Same paragraph as the method above and almost the same summary, but without the
        /// bracketed source tag. The separate key lets the two cases resolve to different
        /// documentation.
        /// </summary>
        public static DitaText AW_SammelleitungsDruckrohrValidierung(string teilstreckenTyp)
        {
            return new DitaText(
                text: $"Změny směru v úseku typu{teilstreckenTyp}' lze provádět pouze s ohyby ≤ 45°.",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Používejte pouze kolena a T-kusy s úhlem 45°."}</p>
    </div>
  </body>
</html>",
                dokuVerweis: "AW_SammelleitungsDruckrohrValidierung");
        }

        /// <summary>
        /// The summary is a verbatim interpolated string, so AnzahlTeilstrecken starts the sentence
        /// unchanged. For example, "3" gives "3 Úseky se kreslí …". The paragraph is also verbatim
        /// with no holes.
        /// </summary>
        public static DitaText AW_SWFTLeitungenOhneAbflussvolumenstrom(string AnzahlTeilstrecken)
        {
            return new DitaText(
                text: $@"{AnzahlTeilstrecken} Úseky se kreslí do vrstvy LT.",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Na jiném médiu jsou ventilační úseky. Upravte prosím médium úseku na větrání (LT)."}</p>
    </div>
  </body>
</html>",
                dokuVerweis: "AW_SWFTLeitungenOhneAbflussvolumenstrom");
        }

        /// <summary>
        /// Constant message. The paragraph repeats the summary and adds a reason, namely that no
        /// connected pipe was found, which the summary leaves out.
        /// </summary>
        public static DitaText AW_UmgehungslueftungOhneFallleitung()
        {
            return new DitaText(
                text: $"Úsek s přívodním obtokovým větráním nelze dimenzovat. [DIN 1986-100 | odst. 14.1.6.3]",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Úsek s přívodním obtokovým větráním nelze dimenzovat, protože nebylo nalezeno žádné připojené potrubí. Zkontrolujte typy sekcí a případně proveďte změny."}</p>
    </div>
  </body>
</html>",
                dokuVerweis: "AW_UmgehungslueftungOhneFallleitung");
        }

        /// <summary>
        /// Medium1 and Medium2 go into the summary in that order, as the medium changed from and
        /// the medium changed to. Swapping the arguments reverses the reported direction.
        /// </summary>
        public static DitaText AW_UnzulässigerMediumsWechselInFließweg(string Medium1, string Medium2)
        {
            return new DitaText(
                text: $"Neoprávněná změna média z{Medium1}' na{Medium2}' v průtokové cestě.",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Zkontrolujte příslušné součásti."}</p>
    </div>
  </body>
</html>",
                dokuVerweis: "AW_UnzulässigerMediumsWechselInFließweg");
        }

        /// <summary>
        /// Takes no parameters. The summary is an interpolated string with no holes, and the
        /// paragraph gives the reason such a sag should be avoided.
        /// </summary>
        public static DitaText AW_ZeichnungSenkeInLeitungssystem()
        {
            return new DitaText(
                text: $"Byla zjištěna deprese.",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Je třeba se vyhnout plně zaplněným trubkám kvůli prohlubním."}</p>
    </div>
  </body>
</html>",

                dokuVerweis: "AW_ZeichnungSenkeInLeitungssystem");
        }

        /// <summary>
        /// This name lacks the AW_ prefix used by most methods here, and dokuVerweis still repeats
        /// the name exactly. Renaming the method therefore needs the key changed by hand to keep
        /// the two equal.
        /// </summary>
        public static DitaText FallleitungBenoetigt90GradEinleitung()
        {
            return new DitaText(
                text: "Výtok do výfukového potrubí by měl mít teplotu 88,5°. [DIN 1986-100 | odst. 6.2.2.1]",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Upravte odpovídajícím způsobem úhel napojení připojovacího potrubí na spádovou trubku."}</p>
    </div>
  </body>
</html>",
                dokuVerweis: "FallleitungBenoetigt90GradEinleitung");
        }

        /// <summary>
        /// The same sentence appears in the summary and in the paragraph, and only the summary adds
        /// the bracketed source tag.
        /// </summary>
        public static DitaText LueftungsVentilInHauptLueftung()
        {
            return new DitaText(
                text: "Hlavní větrací systémy musí být připojeny přes koncový bod větrání, nikoli přes větrací ventil (výjimka: rodinný dům). [DIN 1986-100 | odst. 6.5.5]",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Hlavní větrací systémy musí být připojeny přes koncový bod větrání, nikoli přes větrací ventil (výjimka: rodinný dům)."}</p>
    </div>
  </body>
</html>",
                dokuVerweis: "LueftungsVentilInHauptLueftung");
        }

        /// <summary>
        /// The paragraph literal is verbatim and contains ul and li tags. Because the interpolation
        /// inserts it without escaping, that markup becomes part of the page structure inside the p
        /// element instead of showing as text.
        /// </summary>
        public static DitaText NichtNachTab7Din1986Dimensionierbar()
        {
            return new DitaText(
                text: "Připojovací potrubí sběrače překračuje limity použití pro nevětrané připojovací potrubí sběrače. [DIN 1986-100 | odst. 14.1.3.3]",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Zkontrolujte     <ul>
  <li>větrání rozdělovače</li>
  <li>přiřazení typu sekce</li>
</ul>"}</p>
    </div>
  </body>
</html>",
                dokuVerweis: "NichtNachTab7Din1986Dimensionierbar");
        }

        /// <summary>
        /// Carries the RW_ prefix in both the method name and the documentation key. Summary and
        /// paragraph are constant.
        /// </summary>
        public static DitaText RW_DaemmungInnenliegend()
        {
            return new DitaText(
                text: "Vnitřní dešťové potrubí musí být chráněno proti kondenzaci. [DIN 1986-100 | odst. 6.3.2]",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Zkontrolujte izolaci."}</p>
    </div>
  </body>
</html>",

                dokuVerweis: "RW_DaemmungInnenliegend");
        }

        /// <summary>
        /// All four parameters go into the summary only. herstellerVerweis is appended directly
        /// after the period with no space, so the caller must supply any leading space. For
        /// example, "10 m", "X", "12 m" and "" give "… 10 m pro potrubní systém X je překročena: 12
        /// m."
        /// </summary>
        public static DitaText RW_EinsatzRohrsystemStauhoehe(string maximaleGeodätischeHöhe, string rohrSystem, string maxRealeGeodätischeHöhe, string herstellerVerweis)
        {
            // The paragraph is an interpolated string with no holes, so it reads the same for
            // every argument set.
            return new DitaText(
                text: $"Maximální geodetická výška {maximaleGeodätischeHöhe} pro potrubní systém {rohrSystem} je překročena: {maxRealeGeodätischeHöhe}.{herstellerVerweis}",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Zkontrolujte zvolený potrubní systém a maximální geodetickou výšku nebo se obraťte na výrobce potrubního systému."}</p>
    </div>
  </body>
</html>",
                dokuVerweis: "RW_EinsatzRohrsystemStauhoehe");
        }

        /// <summary>
        /// Constant message. Both strings carry the $ prefix without holes, so neither depends on
        /// any input, and each call returns the same content in a new object.
        /// </summary>
        public static DitaText HzPumpeVorMischer()
        {
            return new DitaText(
                text: $"Míchačka není pro danou aplikaci vhodná.",
                xmlText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Změňte návrh obvodu nebo vyměňte směšovač za ventil."}</p>
    </div>
  </body>
</html>",
                dokuVerweis: "HzPumpeVorMischer");
        }

    }
}
