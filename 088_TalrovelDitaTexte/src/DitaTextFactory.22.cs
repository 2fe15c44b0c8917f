/*
 * Builds the user-facing messages for ring-main, flushing, pressure, water-content and
 * flow-velocity checks. Every static method returns a new DitaText from three positional
 * arguments: a one-line short text, a full HTML page and the method's own name through nameof. The
 * HTML pages share one fixed head, which links commonltr.css and sets an inline body font, and
 * they differ only in the paragraph inside the task body div. Parameterised methods take strings
 * and insert them as given into the short text, and in some cases into the page paragraph too. No
 * state is kept between calls, and no call order is required.
 */
using Talrovel.Messages.Contracts;
namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Returns the message for a ring main that contains an apparatus. It takes no input, so
        /// every call yields the same short text, the same page and the same key string.
        /// </summary>
        public static DitaText EsDuerfenKeineApparateInEinemRingVerwendetWerden()
        {
            // The arguments are positional: short text first, then the HTML page, then the method
            // name. The doubled braces in the style rule are how an interpolated verbatim string
            // emits single braces, so the CSS reaches the page as "body { ... }". Without the $
            // prefix the braces would stay doubled and the hole text itself would be written into
            // the page.
            return new DitaText
            (
                "The apparatus in the ring main is not supported. [TELVIRO]",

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
        <p class=""p"">{"Please remove the device from the ring main."}</p>
    </div>
  </body>
</html>",
                nameof(EsDuerfenKeineApparateInEinemRingVerwendetWerden)
            );
        }

        /// <summary>
        /// Message for a ring whose outlet and inlet were not recognised as connected. The page
        /// paragraph asks the user to look for unconnected pipes or defects.
        /// </summary>
        public static DitaText EsWurdeKeinRingZwischenAbgangUndZugangErkannt()
        {
            // The paragraph is inserted through an interpolation hole that holds a regular string
            // literal. Its content could therefore use C# escapes such as \r\n or \" without the
            // quoting rules of the surrounding verbatim page.
            return new DitaText
            (
                "No connection between the outlet and inlet of the ring was recognised. [TELVIRO]",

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
        <p class=""p"">{"Please check the ring main for unconnected pipes or defects."}</p>
    </div>
  </body>
</html>",
                nameof(EsWurdeKeinRingZwischenAbgangUndZugangErkannt)
            );
        }

        /// <summary>
        /// anzahlRinge is inserted as given into the short text only. The page paragraph has a $
        /// prefix but no hole, so the count never appears in the HTML. A null argument interpolates
        /// as an empty string, which leaves the sentence with no number.
        /// </summary>
        public static DitaText EsWurdenMehrereRingeZwischenAbgangUndZugangErkannt(string anzahlRinge)
        {
            // With anzahlRinge set to "3", the short text carries "3 rings" at the hole, while the
            // returned page is identical for every argument.
            return new DitaText
            (
                $"The following were recognised {anzahlRinge} rings were recognised between outlet and inlet. [TELVIRO]",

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
        <p class=""p"">{$"Please check the cable routing of the ring and check the ring for unauthorised connections. The ring must not be connected to the mains supply."}</p>
    </div>
  </body>
</html>",
                nameof(EsWurdenMehrereRingeZwischenAbgangUndZugangErkannt)
            );
        }

        /// <summary>
        /// Message for a filter planned after the pressure stage change. The page explains that the
        /// filter belongs ahead of the pressure-reducing components to limit wear on the fittings
        /// and reduce pressure losses.
        /// </summary>
        public static DitaText FilterHinterDruckregulierungseinheitNichtEmpfohlen()
        {
            // Same three-part construction as the other messages; only the short text and the
            // paragraph differ.
            return new DitaText
            (
                "Filter was planned after the pressure stage change. [TELVIRO]",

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
        <p class=""p"">{"The filter should be installed before the DEA or pressure reducer to prevent wear on the fittings and reduce pressure losses."}</p>
    </div>
  </body>
</html>",
                nameof(FilterHinterDruckregulierungseinheitNichtEmpfohlen)
            );
        }

        /// <summary>
        /// Message stating that only VAV may be used in a ring. The short text and the page
        /// paragraph are the same sentence, except that only the short text carries the bracketed
        /// tag.
        /// </summary>
        public static DitaText ImRingDuerfenNurVavVerwendetWerden()
        {
            // nameof yields the method's name as a compile-time string. Renaming this method
            // therefore also changes the key stored in the returned DitaText.
            return new DitaText
            (
                "Only VAV may be used in the ring. [TELVIRO]",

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
        <p class=""p"">{"Only VAV may be used in the ring."}</p>
    </div>
  </body>
</html>",
                nameof(ImRingDuerfenNurVavVerwendetWerden)
            );
        }

        /// <summary>
        /// Message for an internal error in the volume-flow distribution, raised when the
        /// circulation flow direction changed during the calculation. Unlike the ring and flushing
        /// checks, the short text has no bracketed tag.
        /// </summary>
        public static DitaText Internal_DieFliessrichtungDerZirkulationDarfBeiDerBerechnungDerVolumenstromverteilungNichtVeraendertWerden()
        {
            return new DitaText
            (
                "Internal error: the flow direction of the circulation must not be changed when calculating the volume flow distribution.",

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
        <p class=""p"">{"Internal error: the flow direction of the circulation must not be changed when calculating the volume flow distribution."}</p>
    </div>
  </body>
</html>",
                nameof(Internal_DieFliessrichtungDerZirkulationDarfBeiDerBerechnungDerVolumenstromverteilungNichtVeraendertWerden)
            );
        }

        /// <summary>
        /// Druckverlust is inserted as given into both the short text and the page paragraph, so
        /// its formatting and unit come from the caller. For example, "120 mbar" yields "...a
        /// pressure loss of 120 mbar was calculated." in both places.
        /// </summary>
        public static DitaText Internal_EsKonnteKeineNullstelleGefundenWerden(string Druckverlust)
        {
            // In the page, the paragraph is itself an interpolated string nested in a hole of the
            // outer verbatim string. That nesting is how the parameter reaches the HTML.
            return new DitaText
            (
                $"No zero point could be found. Instead, a pressure loss of {Druckverlust} was calculated.",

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
        <p class=""p"">{$"No zero point could be found. Instead, a pressure loss of {Druckverlust} was calculated."}</p>
    </div>
  </body>
</html>",
                nameof(Internal_EsKonnteKeineNullstelleGefundenWerden)
            );
        }

        /// <summary>
        /// Wraps a caller-supplied error text. The short text is Fehlermeldung, then " Passage
        /// section: ", then Durchgangsteilstrecke and a full stop, and the page repeats exactly
        /// that sentence.
        /// </summary>
        public static DitaText Internal_HardyCross(string Fehlermeldung, string Durchgangsteilstrecke)
        {
            // For example, Fehlermeldung "Iteration did not converge." and Durchgangsteilstrecke
            // "TS 12" give "Iteration did not converge. Passage section: TS 12.". A null
            // Fehlermeldung leaves only " Passage section: TS 12.".
            return new DitaText
            (
                $"{Fehlermeldung} Passage section: {Durchgangsteilstrecke}.",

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
        <p class=""p"">{$"{Fehlermeldung} Passage section: {Durchgangsteilstrecke}."}</p>
    </div>
  </body>
</html>",
                nameof(Internal_HardyCross)
            );
        }

        /// <summary>
        /// Message for an invalid ring that has no outgoing pipe. The fixed text is repeated
        /// unchanged in the page paragraph.
        /// </summary>
        public static DitaText KeinRingAbgangGefunden()
        {
            return new DitaText
            (
                "Invalid ring: no outgoing pipe from the ring found.",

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
        <p class=""p"">{"Invalid ring: no outgoing pipe from the ring found."}</p>
    </div>
  </body>
</html>",
                nameof(KeinRingAbgangGefunden)
            );
        }

        /// <summary>
        /// Takes five strings and uses all of them in the short text, in the order limit, medium,
        /// actual velocity, nominal diameter and volume flow. The page ignores them and shows a
        /// fixed checklist.
        /// </summary>
        public static DitaText MaximaleFliessgeschwindigkeitUeberschritten(string maximale_Fliessgeschwindigkeit, string Medium, string Fliessgeschwindigkeit, string Nennweite, string Volumenstrom)
        {
            // For example, "2.0 m/s", "PWC", "2.4 m/s", "20" and "0.5 l/s" give "...exceeded in
            // PWC ring main section (2.4 m/s for DN 20 and 0.5 l/s)." The short text supplies the
            // "DN " prefix itself, so Nennweite is passed without it. In the page, the \r\n
            // escapes of the regular literal lay out the <ul> items on separate lines.
            return new DitaText
            (
                $"Max. Max. flow velocity of {maximale_Fliessgeschwindigkeit} is exceeded in {Medium} ring main section ({Fliessgeschwindigkeit} for DN {Nennweite} and {Volumenstrom}).",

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
        <p class=""p"">{"Please check     <ul>\r\n  <li>the pipe materials used</li>\r\n  <li>the determination of nominal diameters</li>\r\n  <li>the volume flows</li>\r\n  <li>the pipe routing</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>",
                nameof(MaximaleFliessgeschwindigkeitUeberschritten)
            );
        }

        /// <summary>
        /// Failure message for the water-content rule of PWC individual connection pipes.
        /// maximaler_Wasserinhalt names the rule and tatsaechlicher_WasserInhalt appears in
        /// parentheses. Both go into the short text only, followed by a bracketed standard clause
        /// reference.
        /// </summary>
        public static DitaText MaximalZulaessigerPwcWasserinhaltUeberschritten(string maximaler_Wasserinhalt, string tatsaechlicher_WasserInhalt)
        {
            // The page paragraph is a verbatim interpolated string with no holes, and its trailing
            // spaces are kept, so the same advice renders for every input.
            return new DitaText
            (
                $"The {maximaler_Wasserinhalt} rule is exceeded in the PWC individual connection pipe ({tatsaechlicher_WasserInhalt}). [DIN 1988-200 | Para. 8.1]",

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
        <p class=""p"">{$@"Please check the pipe length and the nominal diameter or plan a forced flow through circulation (PWH) or flushing technology (PWC).   "}</p>
    </div>
  </body>
</html>",
                nameof(MaximalZulaessigerPwcWasserinhaltUeberschritten)
            );
        }

        /// <summary>
        /// Success counterpart of the method above. It needs only the rule name, which appears in
        /// both the short text and the page; only the short text carries the bracketed clause
        /// reference.
        /// </summary>
        public static DitaText MaximalZulaessigerPwcWasserinhaltUeberschritten_Success(string maximaler_Wasserinhalt)
        {
            // For example, maximaler_Wasserinhalt "X" yields "The X rule is adhered to for all PWC
            // individual connection pipes." as the page sentence.
            return new DitaText
            (
                $"The {maximaler_Wasserinhalt} rule is adhered to for all PWC individual connection pipes. [DIN 1988-200 | Para. 8.1]",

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
        <p class=""p"">{$"The {maximaler_Wasserinhalt} rule is adhered to for all PWC individual connection pipes."}</p>
    </div>
  </body>
</html>",
                nameof(MaximalZulaessigerPwcWasserinhaltUeberschritten_Success)
            );
        }

        /// <summary>
        /// Failure message for an exceeded resting pressure. maximaler_Druck, Druckueberschuss,
        /// Medium and Bauteil fill the short text in that order. The page shows a fixed six-item
        /// checklist and does not use the arguments.
        /// </summary>
        public static DitaText MaximalZulaessigerRuhedruckUeberschritten(string maximaler_Druck, string Druckueberschuss, string Medium, string Bauteil)
        {
            // For example, "5 bar", "0.4 bar", "PWC" and "WC-01" give "The maximum permissible
            // resting pressure of 5 bar is exceeded by 0.4 bar in the PWC connection from WC-01."
            // followed by the clause reference.
            return new DitaText
            (
                $"The maximum permissible resting pressure of {maximaler_Druck} is exceeded by {Druckueberschuss} in the {Medium} connection from {Bauteil}. [DIN EN 806-2 | Para. 16.1]",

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
        <p class=""p"">{"Please check     <ul>\r\n  <li>the minimum supply pressure of the pressure stage</li>\r\n  <li>the maximum resting pressure of the consumer in the design options</li>\r\n  <li>the geodetic height of the consumer</li>\r\n  <li>the pipe routing or the network structure</li>\r\n  <li>the minimum supply pressure of the consumer</li>\r\n  <li>the need for a pressure reducer</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>",
                nameof(MaximalZulaessigerRuhedruckUeberschritten)
            );
        }
        /// <summary>
        /// Success counterpart with no parameters. The short text and the page use the same
        /// sentence, and only the short text carries the clause reference.
        /// </summary>
        public static DitaText MaximalZulaessigerRuhedruckUeberschritten_Success()
        {
            // The $ prefixes here have no holes, so the strings are constant and each call returns
            // an equal result.
            return new DitaText
            (
                $"The maximum permissible resting pressure is maintained at all tapping points. [DIN EN 806-2 | Para. 16.1]",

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
        <p class=""p"">{$"The maximum permissible resting pressure is maintained at all tapping points."}</p>
    </div>
  </body>
</html>",
                nameof(MaximalZulaessigerRuhedruckUeberschritten_Success)
            );
        }

        /// <summary>
        /// Message for a flushing layout where flow paths ending in the same B-valve belong to
        /// different pressure stages. The short text and the page share the rule sentence, and only
        /// the short text carries the tag.
        /// </summary>
        public static DitaText MehrAlsEineDruckstufeInSpuelAnlage()
        {
            return new DitaText
                    (
                        $"All flow paths that end in the same B-valve must belong to the same pressure stage. [TELVIRO]",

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
        <p class=""p"">{$"All flow paths that end in the same B-valve must belong to the same pressure stage."}</p>
    </div>
  </body>
</html>",
                        nameof(MehrAlsEineDruckstufeInSpuelAnlage)
                    );
        }

        /// <summary>
        /// Nennweite1 is the diameter of the current ring section and Nennweite2 that of the
        /// previous one; both are inserted after "DN " in the short text and in the page. For
        /// example, "25" and "20" give "DN 25 is larger than DN 20 of the previous section."
        /// Swapping the arguments inverts the sentence.
        /// </summary>
        public static DitaText NennweitenVergroesserungImRing(string Nennweite1, string Nennweite2)
        {
            return new DitaText
            (
                $"Nominal diameter increase in the ring: DN {Nennweite1} is larger than DN {Nennweite2} of the previous section.",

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
        <p class=""p"">{$"Nominal diameter increase in the ring: DN {Nennweite1} is larger than DN {Nennweite2} of the previous section."}</p>
    </div>
  </body>
</html>",
                nameof(NennweitenVergroesserungImRing)
            );
        }

        /// <summary>
        /// Failure message for the non-circulating volume rule of PWH flow paths. regelName names
        /// the rule and Volumen gives the measured volume, both in the short text only. The page
        /// explains that all non-circulating sections count and lists three things to check.
        /// </summary>
        public static DitaText PwhLeitungVerstoesstGegen3LiterRegel(string regelName, string Volumen)
        {
            // For example, regelName "3-litre" and Volumen "3.6 l" give "The 3-litre rule is
            // exceeded in the flow path. Non-circulating volume: 3.6 l" followed by the bracketed
            // clause reference.
            return new DitaText
            (
                $"The {regelName} rule is exceeded in the flow path. Non-circulating volume: {Volumen} [DIN 1988-200 | Para. 9.1]",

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
        <p class=""p"">{"All non-circulating sections in the flow path or ring are taken into account when determining the volume. Please check     <ul>\r\n  <li>the connection of a circulation system</li>\r\n  <li>the pipe routing</li>\r\n  <li>the dimensions of the sections</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>",
                nameof(PwhLeitungVerstoesstGegen3LiterRegel)
            );
        }

        /// <summary>
        /// Success counterpart. regelName fills the short text and also the page sentence "...is
        /// less than {regelName}.", so the same value serves both as the rule name and as the
        /// volume bound shown to the user.
        /// </summary>
        public static DitaText PwhLeitungVerstoesstGegen3LiterRegel_Success(string regelName)
        {
            return new DitaText
            (
                $"The {regelName} rule is complied with for all PWH flow paths. [DIN 1988-200 | Para. 9.1]",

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
        <p class=""p"">{$"The non-circulating volume of the PWH flow paths is less than {regelName}."}</p>
    </div>
  </body>
</html>",
                nameof(PwhLeitungVerstoesstGegen3LiterRegel_Success)
            );
        }

        /// <summary>
        /// Message for a ring pipe that has no associated pressure stage. The text is fixed and
        /// carries no bracketed tag.
        /// </summary>
        public static DitaText RingleitungOhneZugehoerigeDruckstufe()
        {
            return new DitaText
            (
                "Ring pipe without associated pressure stage.",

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
        <p class=""p"">{"Ring pipe without associated pressure stage."}</p>
    </div>
  </body>
</html>",
                nameof(RingleitungOhneZugehoerigeDruckstufe)
            );
        }

        /// <summary>
        /// Returned when a ring lacks its inspection shut-off. The page recommends planning a VAV
        /// in the sections after the flow splitter.
        /// </summary>
        public static DitaText RingMussZweiVavsEnthalten()
        {
            return new DitaText
            (
                "Ring without inspection shut-off. [TELVIRO]",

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
        <p class=""p"">{"Telviro recommends planning a VAV for inspection purposes in the sections after the flow splitter for ring mains."}</p>
    </div>
  </body>
</html>",
                nameof(RingMussZweiVavsEnthalten)
            );
        }

        /// <summary>
        /// Notice that tapping profile and ejection time are not calculated for flow paths with
        /// ring main tees. The page lists the two results that are then left out.
        /// </summary>
        public static DitaText RingTstueckZapfprofilMessage()
        {
            // The page's hole holds a $-prefixed regular literal whose \r\n escapes place the <ul>
            // items on separate lines after the introductory sentence.
            return new DitaText
            (
                "Tapping profile and ejection time calculations are not supported for flow paths with ring main tees.",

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
        <p class=""p"">{$"Tapping profile and ejection time determination are not supported for flow paths with a ring line tee. <ul>\r\n  <li>The ejection time after stagnation is not calculated.</li>\r\n  <li>The VDI6003 comfort class is not calculated.</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>",
                nameof(RingTstueckZapfprofilMessage)
            );
        }

        /// <summary>
        /// Message for a flushing flow path with cold water circulation that does not contain
        /// exactly one cold water regulating valve. The wording covers both a missing valve and
        /// more than one.
        /// </summary>
        public static DitaText SpuelfliesswegMitPwccMussGenauEinRegulierVentilEnthalten()
        {
            return new DitaText
                    (
                        "Each flushing flow path with cold water circulation must contain exactly one cold water regulating valve. [TELVIRO]",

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
        <p class=""p"">{"Each flushing flow path with cold water circulation must contain exactly one cold water regulating valve."}</p>
    </div>
  </body>
</html>",
                        nameof(SpuelfliesswegMitPwccMussGenauEinRegulierVentilEnthalten)
                    );
        }

        /// <summary>
        /// Same pattern for the A flush valve: it covers a flushing flow path with no A valve or
        /// with several.
        /// </summary>
        public static DitaText SpuelfliesswegMussGenauEinAVentilEnthalten()
        {
            return new DitaText
                    (
                        "Each flush flow path must contain exactly one A flush valve. [TELVIRO]",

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
        <p class=""p"">{"Each flush flow path must contain exactly one A flush valve."}</p>
    </div>
  </body>
</html>",
                        nameof(SpuelfliesswegMussGenauEinAVentilEnthalten)
                    );
        }

        /// <summary>
        /// B flush valve counterpart of the two messages above, using the same exactly-one wording.
        /// </summary>
        public static DitaText SpuelfliesswegMussGenauEinBVentilEnthalten()
        {
            return new DitaText
                    (
                        "Each flush flow path must contain exactly one B flush valve. [TELVIRO]",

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
        <p class=""p"">{"Each flush flow path must contain exactly one B flush valve."}</p>
    </div>
  </body>
</html>",
                        nameof(SpuelfliesswegMussGenauEinBVentilEnthalten)
                    );
        }

        /// <summary>
        /// Message for a flushing flow path whose start is not linked to a PWC section. The text is
        /// fixed and carries no bracketed tag.
        /// </summary>
        public static DitaText SpuelfliesswegNichtMitPwcVerbunden()
        {
            return new DitaText
                    (
                        "The start of the flushing flow path is not linked to a PWC section.",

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
        <p class=""p"">{"The start of the flushing flow path is not linked to a PWC section."}</p>
    </div>
  </body>
</html>",
                        nameof(SpuelfliesswegNichtMitPwcVerbunden)
                    );
        }

        /// <summary>
        /// Message that flushing pipes placed behind a ring are not supported. Only the short text
        /// carries the bracketed tag.
        /// </summary>
        public static DitaText SpuelleitungHinterRing()
        {
            return new DitaText
                    (
                        "Flushing pipes are not supported behind a ring [TELVIRO]",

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
        <p class=""p"">{"Flushing pipes are not supported behind a ring"}</p>
    </div>
  </body>
</html>",
                        nameof(SpuelleitungHinterRing)
                    );
        }

        /// <summary>
        /// Message for a flushing-relevant consumer inside a ring main. The page tells the user to
        /// clear that property on the consumer or to remove the flushing technology.
        /// </summary>
        public static DitaText SpuelrelevanteVerbraucherSindNurAusserhalbVonRingleitungenErlaubt()
        {
            // The quotes around Flushing-relevant are written as \" because the hole contains a
            // regular string literal. In the surrounding verbatim text a quote is doubled instead,
            // as in the head's attributes.
            return new DitaText
                    (
                        "Flushing-relevant consumers are only permitted outside of ring mains. [TELVIRO]",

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
        <p class=""p"">{"Please remove the \"Flushing-relevant\" property in the component properties of the consumer or remove the flushing technology."}</p>
    </div>
  </body>
</html>",
                        nameof(SpuelrelevanteVerbraucherSindNurAusserhalbVonRingleitungenErlaubt)
                    );
        }

        /// <summary>
        /// Message that the Control-Plus measuring armature cannot be connected to an HS2. The page
        /// asks for an HS2 with integrated volume flow measurement, and the leading space of that
        /// paragraph string is carried into the output.
        /// </summary>
        public static DitaText Spueltechnik_ControlPlusKannNichtMitHs2VerbundenWerden()
        {
            return new DitaText
                    (
                        "The Control-Plus measuring armature cannot be connected to an HS2. [TELVIRO]",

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
        <p class=""p"">{" Please select an HS2 with integrated volume flow measurement."}</p>
    </div>
  </body>
</html>",
                        nameof(Spueltechnik_ControlPlusKannNichtMitHs2VerbundenWerden)
                    );
        }

        /// <summary>
        /// Message for a terminal flushing unit without inspection shut-off. The page recommends an
        /// angle seat valve in the preceding section.
        /// </summary>
        public static DitaText Spueltechnik_FehlendeAbsperrung()
        {
            return new DitaText
                    (
                         "Terminal flushing unit without inspection shut-off. [TELVIRO]",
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
        <p class=""p"">{"Telviro recommends planning an angle seat valve for inspection purposes in the preceding section for terminal flushing units."}</p>
    </div>
  </body>
</html>",
                        nameof(Spueltechnik_FehlendeAbsperrung)
                    );
        }

        /// <summary>
        /// Message for a valve with no master assigned. The short text and the page use the same
        /// instruction, and only the short text carries the tag.
        /// </summary>
        public static DitaText Spueltechnik_FehlenderMaster()
        {
            return new DitaText
                    (
                        "No master has been assigned to a valve, change the property of the control added to a component to 'Yes'! [TELVIRO]",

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
        <p class=""p"">{"No master has been assigned to a valve, change the property of the control added to a component to 'Yes'!"}</p>
    </div>
  </body>
</html>",
                        nameof(Spueltechnik_FehlenderMaster)
                    );
        }

        /// <summary>
        /// Counterpart for a missing slave assignment, built the same way as the missing-master
        /// message above.
        /// </summary>
        public static DitaText Spueltechnik_FehlenderSlave()
        {
            return new DitaText
                    (
                        "No valve has been assigned a slave, change the property of the control added to a component to 'Yes'! [TELVIRO]",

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
        <p class=""p"">{"No valve has been assigned a slave, change the property of the control added to a component to 'Yes'!"}</p>
    </div>
  </body>
</html>",
                        nameof(Spueltechnik_FehlenderSlave)
                    );
        }

    }
}
