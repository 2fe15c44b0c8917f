/*
 * Builds the fixed user-facing messages for pipe-network checks. Each public static method returns
 * a new DitaText made from three parts: a one-line English title, an HTML document for the
 * description, and the method's own name. The methods share no state and need no call order, and
 * each call allocates fresh strings and a fresh object. Parameterised methods take values already
 * formatted as strings and splice them into the title or paragraph unchanged, so units, rounding
 * and escaping are the caller's concern. All descriptions reuse the same HTML skeleton and vary
 * only the text of their single paragraph.
 */
using System;
using System.Linq;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    /// <summary>
    /// Statische Klasse zur Erstellung von Dita-Texten.
    /// </summary>
    public static class DitaTextFactory
    {
        /// <summary>
        /// Die Fallleitungsverzugslänge darf 2m nicht unter schreiten.        
        /// </summary>
        /// <returns></returns>
        public static DitaText AW_FallleitungsverzugKleinerGleich2m()
        {
            // Plain, non-interpolated title: the limit, the rule and the cited clause are fixed
            // text, so this message takes no arguments and returns identical content on each call.
            var titel = "Connections in a downpipe delay <=2m are not permitted. [DIN 1986-100 | Para. 6.2.2.3]";
            // The $@ prefix makes this string both verbatim and interpolated. Doubled quotes
            // become single quotes in the HTML attributes, and doubled braces become the literal
            // braces of the CSS rule. The text starts with a line break because the opening quote
            // ends its source line. Undoubling a brace pair would make the compiler read the CSS
            // as an interpolation hole.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Please check the design of the pipe network."}</p>
    </div>
  </body>
</html>";
            // nameof resolves at compile time to the method's own identifier, here
            // "AW_FallleitungsverzugKleinerGleich2m", so the third argument follows any rename of
            // the method.
            return new DitaText(titel, beschreibung, nameof(AW_FallleitungsverzugKleinerGleich2m));
        }

        /// <summary>
        /// Die Fallleitungsverzugs wird nach der Geberit Vorschrift hydraulisch optimiert bemessen.
        /// </summary>
        /// <returns></returns>
        public static DitaText AW_FallleitungsverzugsBemessungGeberit()
        {
            // Counterpart of AW_FallleitungsverzugsBemessungStandard: both report the sizing basis
            // for downpipe offsets, but this one names a manufacturer rule and its bracketed tag
            // cites no standard clause.
            var titel = "Downpipe draughts are dimensioned hydraulically optimised according to Geberit regulations. [Geberit]";
            // The paragraph hole holds an ordinary string literal, not a verbatim one, so a quote
            // inside it needs a backslash escape rather than doubling, and braces in it print as
            // plain characters.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Downpipe draughts are dimensioned hydraulically optimised according to Geberit regulations."}</p>
    </div>
  </body>
</html>";
            // Passes the title, the HTML and "AW_FallleitungsverzugsBemessungGeberit" to a new
            // DitaText; nothing is cached, so two calls yield two distinct objects.
            return new DitaText(titel, beschreibung, nameof(AW_FallleitungsverzugsBemessungGeberit));
        }

        /// <summary>
        /// Die Fallleitungsverzugs wird nach der Prandlt-Colebrook Vorschrift hydraulisch optimiert bemessen.
        /// </summary>
        /// <returns></returns>
        public static DitaText AW_FallleitungsverzugsBemessungStandard()
        {
            // Same shape as the manufacturer variant but cites a standard clause; the paragraph
            // below repeats this sentence without its bracketed reference.
            var titel = "Downpipe draughts are dimensioned hydraulically optimised according to Prandtl-Colebrook. [DIN EN 12056-2 | Para. 6.6.1]";
            // The markup matches the other sizing message exactly; only the sentence in the
            // paragraph differs.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Downpipe draughts are dimensioned hydraulically optimised according to Prandtl-Colebrook."}</p>
    </div>
  </body>
</html>";
            // The key argument evaluates to "AW_FallleitungsverzugsBemessungStandard".
            return new DitaText(titel, beschreibung, nameof(AW_FallleitungsverzugsBemessungStandard));
        }

        /// <summary>
        /// Die Mindestlüftungsquerschnitt von DN {mindestNennweite} der Lüftungsleitungen wird nicht eingehalten.
        /// </summary>
        /// <returns></returns>
        public static DitaText AW_MindestLueftungsNennweiteWirdNichtEingehalten(string mindestNennweite)
        {
            // mindestNennweite is spliced directly after "DN " with no formatting, so the caller
            // passes the bare nominal size. With "100", the title reads "The minimum cross-section
            // of DN 100 of the ventilation pipe is not adhered to." A null argument interpolates
            // as an empty string, giving "DN  of".
            var titel = $@"The minimum cross-section of DN {mindestNennweite} of the ventilation pipe is not adhered to.";
            // The paragraph hole is a nested $@ string with no holes of its own, so it yields a
            // constant sentence; the description does not repeat the nominal size.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Please check the entries you have made."}</p>
    </div>
  </body>
</html>";
            // The key does not depend on the parameter, so every nominal size produces the same
            // third argument.
            return new DitaText(titel, beschreibung, nameof(AW_MindestLueftungsNennweiteWirdNichtEingehalten));
        }

        /// <summary>
        /// Belüftete Anschlussleitung nicht länger als 70 einzelner Objekte 10 m
        /// </summary>
        /// <param name="laengemax"></param>
        /// <param name="gesamtlaenge"></param>
        /// <param name="laengemaxbelueftet"></param>
        /// <returns></returns>
        public static DitaText AW_ObjektbisEndeDN70Unbelueftet(string laengemax, string gesamtlaenge, string laengemaxbelueftet)
        {
            var titel = $@"An unventilated connection pipe smaller than or equal to DN70 must not be longer than {laengemax} ({gesamtlaenge}). [DIN 1986-100 | Para. 14.1.3.3]";

            // laengemaxbelueftet appears only here, in the description, naming the length
            // reachable by venting. The run of spaces before "The length" collapses to one when
            // the HTML is rendered.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Please check the design of the pipe network.   The length can be extended to {laengemaxbelueftet} by venting the individual connection pipe."}</p>
    </div>
  </body>
</html>";

            // The three caller values affect only the title and description; the key stays
            // "AW_ObjektbisEndeDN70Unbelueftet".
            return new DitaText(titel, beschreibung, nameof(AW_ObjektbisEndeDN70Unbelueftet));
        }

        /// <summary>
        /// Objekte oberhalb der Rückstauebene dürfen nicht über ein Rückstauventil entwässert werden.
        /// </summary>
        /// <returns></returns>
        public static DitaText AW_ObjekteOberhalbDerRückstauebeneMitRückstauVerschluss()
        {
            // This string is interpolated but has no holes, so the $ changes nothing. The title
            // ends with a bracketed tag where most messages cite a standard clause.
            var titel = $@"Properties located above the backflow level must not be drained via a backflow valve. [Boiler]";
            // The paragraph restates the rule without the bracketed tag, so a reader who sees only
            // the description still gets the requirement.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Objects above the backflow level must not be drained via a backflow valve."}</p>
    </div>
  </body>
</html>";

            // The key contains the letter ü because nameof copies the identifier exactly as
            // written.
            return new DitaText(titel, beschreibung, nameof(AW_ObjekteOberhalbDerRückstauebeneMitRückstauVerschluss));
        }

        /// <summary>
        /// Belüftete Anschlussleitung maximale Δh von {maxheight} ({versatz}).  
        /// DIN 1986-100 14.1.3.2
        /// </summary>
        /// <param name="maxheight"></param>
        /// <param name="versatz"></param>
        /// <returns></returns>
        public static DitaText AW_ObjektZuFallleitungHoeheBelueftet(string maxheight, string versatz)
        {
            // maxheight follows "Δh of", and versatz appears in brackets. For example, "1.00 m"
            // and "1.35 m" yield "must not exceed Δh of 1.00 m (1.35 m)". The Δ is a literal
            // non-ASCII character, so the file's encoding must preserve it.
            var titel = $@"A ventilated connection pipe must not exceed Δh of {maxheight} ({versatz}). [DIN 1986-100 | Para. 14.1.3.2]";

            // The ventilated variant gives only the generic check prompt. Its trailing space
            // inside the paragraph is ignored when rendered. The unventilated variant adds a
            // relaxed limit instead.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Please check the design of the pipe network. "}</p>
    </div>
  </body>
</html>";

            // Key is "AW_ObjektZuFallleitungHoeheBelueftet".
            return new DitaText(titel, beschreibung, nameof(AW_ObjektZuFallleitungHoeheBelueftet));
        }

        /// <summary>
        /// Unbelüftete Anschlussleitung maximale Δh von {maxheight} ({versatz}).  
        /// DIN 1986-100 14.1.3.3
        /// </summary>
        /// <param name="maxheight"></param>
        /// <param name="versatz"></param>
        /// <returns></returns>
        public static DitaText AW_ObjektZuFallleitungHoeheUnbeluefet(string maxheight, string versatz, string maxheightbelueftet)
        {
            var titel = $@"An unventilated connection pipe must not exceed Δh of {maxheight} ({versatz}). [DIN 1986-100 | Para. 14.1.3.3]";

            // maxheightbelueftet sits inside the nested string in the hole and is resolved when
            // the outer string is built. For example, "2.00 m" gives "The height can be extended
            // to 2.00 m by ventilating the individual connection pipe."
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Please check the design of the pipe network. The height can be extended to {maxheightbelueftet} by ventilating the individual connection pipe. "}</p>
    </div>
  </body>
</html>";

            // Wraps the three strings in a new DitaText; the key is taken from the method name by
            // nameof.
            return new DitaText(titel, beschreibung, nameof(AW_ObjektZuFallleitungHoeheUnbeluefet));
        }

        /// <summary>
        /// Eine belüftete Anschlussleitung darf maximal 10 Meter ({gesamtlaenge}) lang sein.
        /// </summary>
        /// <returns></returns>
        public static DitaText AW_ObjektZuFallleitungtLaengeBelueftet(string gesamtlaenge)
        {
            var titel = $@"An aerated connection pipe must not be longer than 10 metres ({gesamtlaenge}). [DIN 1986-100 | Para. 14.1.3.2]";

            // Uses the same generic design-check paragraph as the ventilated height message.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Please check the design of the pipe network. "}</p>
    </div>
  </body>
</html>";

            // Key is "AW_ObjektZuFallleitungtLaengeBelueftet".
            return new DitaText(titel, beschreibung, nameof(AW_ObjektZuFallleitungtLaengeBelueftet));
        }

        /// <summary>
        /// Unbelüftete Anschlussleitung maximalen Länge von {maxlaenge} ({gesamtlaenge}) lang sein. 
        /// DIN 1986-100 14.1.3.3
        /// </summary>
        /// <returns></returns>
        public static DitaText AW_ObjektZuFallleitungtLaengeUnbelueftet(string maxlaenge, string gesamtlaenge)
        {
            // Unlike the ventilated length check, the limit here is a parameter, maxlaenge, placed
            // before the bracketed gesamtlaenge. For example, "3.0 m" and "3.8 m" render "longer
            // than 3.0 m (3.8 m)".
            var titel = $@"An unventilated connection pipe must not be longer than {maxlaenge} ({gesamtlaenge}). [DIN 1986-100 | Para. 14.1.3.3]";

            // This description offers no relaxed alternative, unlike
            // AW_ObjektbisEndeDN70Unbelueftet, which names the vented limit.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Please check the design of the pipe network. "}</p>
    </div>
  </body>
</html>";

            // Key is "AW_ObjektZuFallleitungtLaengeUnbelueftet".
            return new DitaText(titel, beschreibung, nameof(AW_ObjektZuFallleitungtLaengeUnbelueftet));
        }

        /// <summary>
        /// Unbelüftete Anschlussleitung darf max. 270 Umlenkungen haben. 
        /// DIN 1986-100
        /// </summary>
        /// <returns></returns>
        public static DitaText AW_ObjektZuFallleitungUmlenkungUnbelueftet(string gesamtwinkel)
        {
            // The 270° bound is literal text, and only gesamtwinkel is supplied. For example,
            // "315°" yields "more than 270° deflections (315°)". The template adds no degree sign
            // after the value, so the caller must include it.
            var titel = $@"An unventilated connection pipe may not have more than 270° deflections ({gesamtwinkel}). [DIN 1986-100 | Para. 14.1.3.1]";

            // The long run of spaces before "Ventilation" collapses to one in rendered HTML. The
            // second sentence names venting as the way to lift the deflection limit.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Please check the design of the pipe network.      Ventilation of the connection pipe cancels the limitation of the maximum deflections. "}</p>
    </div>
  </body>
</html>";

            // Key is "AW_ObjektZuFallleitungUmlenkungUnbelueftet".
            return new DitaText(titel, beschreibung, nameof(AW_ObjektZuFallleitungUmlenkungUnbelueftet));
        }

        /// <summary>
        /// Die Kanalanbindung befindet sich oberhalb der Rückstauebene.
        /// </summary>
        /// <returns></returns>
        public static DitaText AW_RSE_KanalanbindungOberhalb()
        {
            // Fixed title with no clause reference; the $@ prefix has no holes to fill.
            var titel = $@"The sewer connection is located above the backflow level.";

            // The paragraph "Please check the drawing." is shared with
            // AW_RSE_LüftungspunktUnterhalb; both report positions relative to the backflow level.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Please check the drawing."}</p>
    </div>
  </body>
</html>";

            // Key is "AW_RSE_KanalanbindungOberhalb".
            return new DitaText(titel, beschreibung, nameof(AW_RSE_KanalanbindungOberhalb));
        }

        /// <summary>
        /// Lüftungspunkte oder Lüftungsventile befinden sich unterhalb der Rückstauebene.
        /// </summary>
        /// <returns></returns>
        public static DitaText AW_RSE_LüftungspunktUnterhalb()
        {
            // Fixed title with no citation, covering both end points and valves in one sentence.
            var titel = $@"Ventilation end points or ventilation valves below the backflow level.";

            // The paragraph is identical to the sewer-connection message, so only the title and
            // key tell the two apart.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Please check the drawing."}</p>
    </div>
  </body>
</html>";

            // The key carries the ü from the identifier unchanged.
            return new DitaText(titel, beschreibung, nameof(AW_RSE_LüftungspunktUnterhalb));
        }

        /// <summary>
        /// Entwässerungsgegenstände unterhalb der Rückstauebene sind über eine Hebeanlage zu entwässern oder benötigen ein Rückstauverschluss zum Schutz vor Rückstau.
        /// </summary>
        /// <returns></returns>
        public static DitaText AW_RSE_ObjekteunterhalbohneAHA()
        {
            // The title cites a standard clause and names both remedies, a lifting system or a
            // valve.
            var titel = $@"Drainage objects below the backwater level must be drained via a lifting system or require a backwater valve to protect against backwater. [DIN EN 12056-4 | Para. 4]";

            // This is the longest fixed paragraph here: two sentences that favour lifting units
            // with backflow loops over the valve alternative named in the title.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Protection against backwater is provided by sewage lifting units with backflow loops (see Figures 1 and 2). Only the design with a backflow loop offers a high degree of protection against backwater."}</p>
    </div>
  </body>
</html>";

            // Key is "AW_RSE_ObjekteunterhalbohneAHA".
            return new DitaText(titel, beschreibung, nameof(AW_RSE_ObjekteunterhalbohneAHA));
        }

        /// <summary>
        /// Vor und hinter einen Rückstauverschluss muss mindestens 1 Meter Beruhigungsstrecke eingeplant werden.
        /// </summary>
        /// <returns></returns>
        public static DitaText AW_RückstauVerschlussOhneBeruhigungsstrecke()
        {
            // The 1 metre distance is literal text, and the title ends with a bracketed tag
            // instead of a clause.
            var titel = $@"A calming section of at least 1 metre must be planned before and after a backflow valve. [Boiler]";

            // The paragraph repeats the requirement with the distance abbreviated to "1 m" and
            // without the tag.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"A calming section of at least 1 m must be planned before and after a backflow valve."}</p>
    </div>
  </body>
</html>";

            // Key is "AW_RückstauVerschlussOhneBeruhigungsstrecke".
            return new DitaText(titel, beschreibung, nameof(AW_RückstauVerschlussOhneBeruhigungsstrecke));
        }

        /// <summary>
        /// Es ist nicht zulässig unterschiedliche Nutzungen an eine Sammelanschlussleitung anzuschließen
        /// </summary>
        /// <returns></returns>
        public static DitaText AW_SammelanschlussleitungUnterschiedlicheNutzung()
        {
            // The title joins two constant literals with +, which the compiler folds into one
            // string. The second piece starts with a space to separate the citation, and no full
            // stop precedes the bracket.
            var titel = "It is not permitted to connect different uses to one collective connection pipe"
                        + " [DIN 1986-100 | Para. 14.1.3.3]";

            // The hole contains a plain string literal, so the outer $@ affects only the
            // skeleton's braces and quotes here.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Please change the type of utilisation or adapt the structure of the pipe network accordingly."}</p>
    </div>
  </body>
</html>";

            // Key is "AW_SammelanschlussleitungUnterschiedlicheNutzung".
            return new DitaText(titel, beschreibung, nameof(AW_SammelanschlussleitungUnterschiedlicheNutzung));
        }

        /// <summary>
        /// Richtungsänderungen einer Teilstrecke vom Typ '{teilstreckenTyp}' dürfen nur mit Bögen ≤ 45°.
        /// </summary>
        /// <returns></returns>
        public static DitaText AW_SammelGrundLeitungMit90GradWinkel(string teilstreckenTyp)
        {
            // teilstreckenTyp is wrapped in single quotes in the output; a type name A gives
            // "Changes of direction in a section of type 'A' may only be carried out with bends ≤
            // 45°." followed by the citation.
            var titel = $@"Changes of direction in a section of type '{teilstreckenTyp}' may only be carried out with bends ≤ 45°. [DIN 1986-100 | Para. 6.1.6]";

            // The 45° advice here matches AW_SammelleitungsDruckrohrValidierung word for word.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Please only use elbows and T-pieces with 45° angles."}</p>
    </div>
  </body>
</html>";

            // Key is "AW_SammelGrundLeitungMit90GradWinkel".
            return new DitaText(titel, beschreibung, nameof(AW_SammelGrundLeitungMit90GradWinkel));
        }

        /// <summary>
        /// Richtungsänderungen einer Teilstrecke vom Typ '{teilstreckenTyp}' dürfen nur mit Bögen ≤ 45° ausgeführt werden..
        /// </summary>
        /// <returns></returns>
        public static DitaText AW_SammelleitungsDruckrohrValidierung(string teilstreckenTyp)
        {
            // Same sentence shape as AW_SammelGrundLeitungMit90GradWinkel but with no bracketed
            // reference, so the citation and the key tell the two titles apart.
            var titel = $@"Changes of direction in a section of type '{teilstreckenTyp}' may only be made with bends ≤ 45°.";

            // Markup and paragraph are identical to the previous method.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Please only use elbows and T-pieces with 45° angles."}</p>
    </div>
  </body>
</html>";

            // Key is "AW_SammelleitungsDruckrohrValidierung".
            return new DitaText(titel, beschreibung, nameof(AW_SammelleitungsDruckrohrValidierung));
        }

        /// <summary>
        /// Teilstrecke(n) sind im LT-Layer zu zeichnen.
        /// </summary>
        /// <returns></returns>
        public static DitaText AW_SWFTLeitungenOhneAbflussvolumenstrom(string AnzahlTeilstrecken)
        {
            // AnzahlTeilstrecken leads the title, so "3" gives "3 Section(s) are to be drawn on
            // the LT layer."; the "(s)" suffix covers any count without a singular or plural
            // branch.
            var titel = $@"{AnzahlTeilstrecken} Section(s) are to be drawn on the LT layer.";

            // The paragraph explains the cause, ventilation sections drawn in another medium, and
            // names LT as the target medium.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"There are ventilation sections in a different medium. Please change the medium of the section to ventilation (LT)."}</p>
    </div>
  </body>
</html>";

            // Key is "AW_SWFTLeitungenOhneAbflussvolumenstrom".
            return new DitaText(titel, beschreibung, nameof(AW_SWFTLeitungenOhneAbflussvolumenstrom));
        }

        /// <summary>
        /// Der umgesteuerte Strang kann nicht bemessen werden, da keine angeschlossene Fallleitung gefunden wurde.
        /// </summary>
        /// <returns></returns>
        public static DitaText AW_UmgehungslueftungOhneFallleitung()
        {
            // Ordinary, non-interpolated string: it states only that dimensioning fails, and the
            // reason appears in the description.
            var titel = "The section with incoming bypass ventilation cannot be dimensioned. [DIN 1986-100 | Para. 14.1.6.3]";

            // The hole holds a verbatim @ string without $, so braces in it would print literally
            // and quotes in it would need doubling.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"The section with incoming bypass ventilation cannot be dimensioned because no connected downpipe was found. Please check the section types and make changes if necessary."}</p>
    </div>
  </body>
</html>";

            // Key is "AW_UmgehungslueftungOhneFallleitung".
            return new DitaText(titel, beschreibung, nameof(AW_UmgehungslueftungOhneFallleitung));
        }

        /// <summary>
        /// Unzulässiger Mediumswechsel von '{Medium1}' zu '{Medium2}' im Fließweg
        /// </summary>
        /// <param name="Medium1"></param>
        /// <param name="Medium2"></param>
        /// <returns></returns>
        public static DitaText AW_UnzulässigerMediumsWechselInFließweg(string Medium1, string Medium2)
        {
            // Medium1 and Medium2 appear in from-to order, each in single quotes. For example, 'A'
            // and 'B' give "from 'A' to 'B' in the flow path". No values are checked, so equal
            // arguments still produce a message.
            var titel = $@"Inadmissible change of medium from '{Medium1}' to '{Medium2}' in the flow path.";

            // The description does not repeat the media; it only asks the user to check the
            // components.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Please check the components involved."}</p>
    </div>
  </body>
</html>";

            // The key contains ä and ß, copied from the identifier by nameof.
            return new DitaText(titel, beschreibung, nameof(AW_UnzulässigerMediumsWechselInFließweg));
        }

        /// <summary>
        /// Eine Senke wurde festgestellt.
        /// </summary>
        /// <returns></returns>
        public static DitaText AW_ZeichnungSenkeInLeitungssystem()
        {
            // Fixed title with no clause reference.
            var titel = $@"A depression has been found.";

            // The paragraph gives the consequence to avoid, fully filled pipes, rather than a
            // remedy.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Fully filled pipes due to sinks are to be avoided."}</p>
    </div>
  </body>
</html>";

            // Key is "AW_ZeichnungSenkeInLeitungssystem".
            return new DitaText(titel, beschreibung, nameof(AW_ZeichnungSenkeInLeitungssystem));
        }

        /// <summary>
        /// Einleitung in eine Fallleitung benötigt 88.5. Grad
        /// </summary>
        /// <returns></returns>
        public static DitaText FallleitungBenoetigt90GradEinleitung()
        {
            // The 88.5° angle is fixed in the text, and the method takes no measured angle to show
            // beside it.
            var titel = $@"The discharge into a downpipe should be at 88.5°. [DIN 1986-100 | Para. 6.2.2.1]";

            // The paragraph asks for the connection angle to be adjusted but gives no value.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Please adjust the angle of the connection pipe to the downpipe accordingly."}</p>
    </div>
  </body>
</html>";

            // The key is "FallleitungBenoetigt90GradEinleitung", which has no AW_ prefix, unlike
            // most keys above.
            return new DitaText(titel, beschreibung, nameof(FallleitungBenoetigt90GradEinleitung));
        }

        /// <summary>
        /// Hauptlüftungsleitungen müssen über einen Lüftungspunkt und nicht über ein Lüftungsventil angeschlossen werden (Ausnahme: Einfamilienhaus). 
        /// DIN 1986-100 / Abschnitt 6.5.5
        /// </summary>
        /// <returns></returns>
        public static DitaText LueftungsVentilInHauptLueftung()
        {
            // The title states the single-family exception in brackets and cites "Section" where
            // most titles write "Para.".
            var titel = $@"Main ventilation systems must be connected through a ventilation end point and not through a ventilation valve (exception: single-family house). [DIN 1986-100 | Section 6.5.5]";

            // The paragraph repeats the title sentence without the citation.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Main ventilation systems must be connected through a ventilation end point and not through a ventilation valve (exception: single-family house)."}</p>
    </div>
  </body>
</html>";

            // Key is "LueftungsVentilInHauptLueftung".
            return new DitaText(titel, beschreibung, nameof(LueftungsVentilInHauptLueftung));
        }

        /// <summary>
        /// Nicht nach Tab 7 Din1986-100 dimensionierbar
        /// </summary>
        /// <returns></returns>
        public static DitaText NichtNachTab7Din1986Dimensionierbar()
        {
            // The title names the exceeded limits, while the table reference appears only in the
            // method name and key.
            var titel = $@"The collective connection pipe exceeds the application limits for unventilated collective connection pipes. [DIN 1986-100 | Para. 14.1.3.3]";

            // The nested $@ string spans several source lines, so its line breaks and indentation
            // go into the HTML. The two-item list follows the "Please check" text inside the
            // paragraph markup.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Please check     <ul>
  <li>the ventilation of the manifold</li>
  <li>the assignment of the section type</li>
</ul>"}</p>
    </div>
  </body>
</html>";

            // Key is "NichtNachTab7Din1986Dimensionierbar".
            return new DitaText(titel, beschreibung, nameof(NichtNachTab7Din1986Dimensionierbar));
        }

        /// <summary>
        /// Innenliegende Regenfallleitung müssen gegen Schwitzwasser geschützt werden.
        /// </summary>
        public static DitaText RW_DaemmungInnenliegend()
        {
            // This message carries the RW_ prefix and cites Para. 6.3.2; it takes no input.
            var titel = $@"Internal rainwater pipes must be protected against condensation. [DIN 1986-100 | Para. 6.3.2]";

            // A single-sentence prompt pointing to the insulation.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Please check the insulation."}</p>
    </div>
  </body>
</html>";
            // Each call produces identical texts, as nothing here depends on input.
            return new DitaText(titel, beschreibung, nameof(RW_DaemmungInnenliegend));
        }

       
        /// <summary>
        /// Die maximale geodätische Höhe {maximaleGeodätischeHöhe} des Rohrsystems {rohrSystem} wurde überschritten: {maxRealeGeodätischeHöhe}
        /// </summary>
        /// <returns></returns>
        public static DitaText RW_EinsatzRohrsystemStauhoehe(string maximaleGeodätischeHöhe, string rohrSystem, string maxRealeGeodätischeHöhe, string herstellerVerweis)
        {
            // Four caller strings fill the title. herstellerVerweis follows the full stop with no
            // space, so it must carry its own leading space, for example " [X]". If it is empty or
            // null, the title simply ends after the full stop.
            var titel = $@"The maximum geodetic height of {maximaleGeodätischeHöhe} for the pipe system {rohrSystem} has been exceeded: {maxRealeGeodätischeHöhe}.{herstellerVerweis}";

            // The description offers two routes: recheck the height and system, or ask the pipe
            // system's manufacturer.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Please check the selected pipe system and the maximum geodetic height or consult the manufacturer of the pipe system."}</p>
    </div>
  </body>
</html>";

            // Key is "RW_EinsatzRohrsystemStauhoehe".
            return new DitaText(titel, beschreibung, nameof(RW_EinsatzRohrsystemStauhoehe));
        }

        /// <summary>
        /// Mischer nicht geeignet für diese Anwendung
        /// </summary>
        /// <returns></returns>
        public static DitaText HzPumpeVorMischer()
        {
            // Fixed title naming only the mixer.
            var titel = $@"Mixer is not suitable for this application.";

            // The paragraph offers two remedies: a different circuit configuration or a valve in
            // place of the mixer.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Please change the circuit configuration or replace the mixer with a valve."}</p>
    </div>
  </body>
</html>";

            // Key is "HzPumpeVorMischer".
            return new DitaText(titel, beschreibung, nameof(HzPumpeVorMischer));
        }

        /// <summary>
        /// Der maximale Fülldruck des MAG muss größer als der minimale Fülldruck sein.
        /// </summary>
        /// <returns></returns>
        public static DitaText HZ_MAG_paMaxkleinerpaMin(string maximalerFülldruckInBar, string minimalerFülldruckInBar)
        {
            // Both pressures are inserted as given, so units must be in the strings. For example,
            // "2.5 bar" and "2.8 bar" give "The maximum filling pressure 2.5 bar of the MAG must
            // be greater than the minimum filling pressure 2.8 bar." No comparison happens here.
            var titel = $@"The maximum filling pressure {maximalerFülldruckInBar} of the MAG must be greater than the minimum filling pressure {minimalerFülldruckInBar}.";

            // The nested multi-line $@ string carries a two-item list, and its line breaks stay in
            // the output.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Please check the following:<ul>
  <li>Selection of a MAG product with a larger nominal volume</li>
  <li>Check whether the water content of the system has been edited correctly</li>
</ul>"}</p>
    </div>
  </body>
</html>";

            // Key is "HZ_MAG_paMaxkleinerpaMin".
            return new DitaText(titel, beschreibung, nameof(HZ_MAG_paMaxkleinerpaMin));
        }

        /// <summary>
        /// Empfehlung: Auslegung eines MAG-Herstellers mit einer größeren Solldruckspanne am Manometer am MAG vom ersten Einspeisevorgang bis zum Erreichen des maximalen Fülldruckes
        /// </summary>
        /// <returns></returns>
        public static DitaText HZ_MAG_Reflex_Empfehlung(string maximalerFülldruckInBar, string druckdifferenz, string vordruckInBar)
        {
            // druckdifferenz sits between "should be" and "greater", so it needs its unit. For
            // example, "3.0 bar", "0.5 bar" and "1.5 bar" read "...3.0 bar of the MAG should be
            // 0.5 bar greater than the initial pressure of 1.5 bar...". "Should" and the bracketed
            // tag mark this as a recommendation.
            var titel = $@"The maximum filling pressure {maximalerFülldruckInBar} of the MAG should be {druckdifferenz} greater than the initial pressure of {vordruckInBar} to ensure a safer water supply. [Reflex]";

            // The description suggests only a product with a larger nominal volume, one of the two
            // checks listed for HZ_MAG_paMaxkleinerpaMin.
            var beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Please check whether there is a MAG product with a larger nominal volume."}</p>
    </div>
  </body>
</html>";

            // Key is "HZ_MAG_Reflex_Empfehlung".
            return new DitaText(titel, beschreibung, nameof(HZ_MAG_Reflex_Empfehlung));
        }
    }
}
