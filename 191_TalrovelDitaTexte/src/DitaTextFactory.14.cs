/*
 * Builds Norwegian-language message objects for checks on ring mains, flow speeds, pressures and
 * water volumes, with one static method per message. Each method fills a fixed HTML page template
 * with a paragraph of text. It then passes a short text, that HTML and a key string to the
 * DitaText constructor and returns the new object. Methods with parameters take values that are
 * already formatted as strings and place them with string.Format, so units and number formatting
 * are left to the caller. No state is shared between calls, so the methods can be called in any
 * order.
 */
namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Returns the message for a ring whose inlet is not joined to the pipe network. The short
        /// text reports the unconnected inlet, and the HTML asks the user to connect the inlet of
        /// the flow splitter or of the ring tee.
        /// </summary>
        public static Messages.Contracts.DitaText BitteSchliessenSieDenEingangDesStroemungsteilersAn()
        {
            // Every method here uses this form of verbatim interpolated template. Doubled quotes
            // come out as single quotes. The CSS rule's doubled braces come out as literal braces,
            // because a single brace would open an interpolation hole and the code would not
            // compile. The string begins with a line break, since the text starts right after the
            // opening quote. The charset meta tag declares UTF-8 so the Norwegian letters are read
            // correctly, and commonltr.css is a relative link resolved against wherever the HTML
            // is loaded.
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Vennligst koble innløpet til strømningsdeleren eller ringens T-stykke til rørnettet."}</p>
    </div>
  </body>
</html>";
            // The arguments are a short one-line text, the full HTML page, and a string equal to
            // this method's name. That key is a plain literal, so renaming the method does not
            // change it, and the two must be kept in step by hand.
            return new Messages.Contracts.DitaText("Ringens innløp er ikke koblet til rørnettet.", html, "BitteSchliessenSieDenEingangDesStroemungsteilersAn");
        }

        /// <summary>
        /// Returns the message for a ring access that is not joined to the network. Its short text
        /// differs from the inlet message above, while its HTML paragraph is the same, so a user
        /// sees the same advice for both.
        /// </summary>
        public static Messages.Contracts.DitaText BitteSchliessenSieDenZugangDesStroemungsteilersAn()
        {
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Vennligst koble innløpet til strømningsdeleren eller ringens T-stykke til rørnettet."}</p>
    </div>
  </body>
</html>";
            // The key is this method's own name. It differs from the inlet message's key even
            // though the HTML bodies match, so callers can still tell the two messages apart by
            // key.
            return new Messages.Contracts.DitaText("Tilgangen til ringen er ikke koblet til rørnettet.", html, "BitteSchliessenSieDenZugangDesStroemungsteilersAn");
        }

        /// <summary>
        /// Returns a message stating that the flow speeds in the ring main cannot be kept. The
        /// short text and the paragraph carry the same sentence.
        /// </summary>
        public static Messages.Contracts.DitaText DieFliessgeschwindigkeitenInDerRingleitungKoennenNichtEingehaltenWerden()
        {
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Strømningshastighetene i ringledningen kan ikke opprettholdes."}</p>
    </div>
  </body>
</html>";
            return new Messages.Contracts.DitaText("Strømningshastighetene i ringledningen kan ikke opprettholdes.", html, "DieFliessgeschwindigkeitenInDerRingleitungKoennenNichtEingehaltenWerden");
        }

        /// <summary>
        /// Returns a message stating that the volume flows calculated for the ring design are
        /// wrong. It takes no values, so the specific flows do not appear in either text.
        /// </summary>
        public static Messages.Contracts.DitaText DieFuerDieRingleitungsauslegungBerechnetenVolumenstroemeSindFehlerhaft()
        {
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Volumstrømmene som er beregnet for ringledningsdesignet, er feil."}</p>
    </div>
  </body>
</html>";
            return new Messages.Contracts.DitaText("Volumstrømmene som er beregnet for ringledningsdesignet, er feil.", html, "DieFuerDieRingleitungsauslegungBerechnetenVolumenstroemeSindFehlerhaft");
        }

        /// <summary>
        /// Returns the rule message that pressure reductions are not allowed in a ring main. The
        /// short text and the paragraph are identical.
        /// </summary>
        public static Messages.Contracts.DitaText DruckRegulierungInRing()
        {
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Trykkreduksjoner er ikke tillatt i en ringledning."}</p>
    </div>
  </body>
</html>";
            return new Messages.Contracts.DitaText("Trykkreduksjoner er ikke tillatt i en ringledning.", html, "DruckRegulierungInRing");
        }

        /// <summary>
        /// Returns the rule message that a consumer supplied by the ring must not belong to any
        /// usage unit.
        /// </summary>
        public static Messages.Contracts.DitaText EinVomRingVersorgterVerbraucherDarfKeinerNutzungseinheitAngehoeren()
        {
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"En forbruker som forsynes av ringen, må ikke tilhøre noen bruksenhet."}</p>
    </div>
  </body>
</html>";
            return new Messages.Contracts.DitaText("En forbruker som forsynes av ringen, må ikke tilhøre noen bruksenhet.", html, "EinVomRingVersorgterVerbraucherDarfKeinerNutzungseinheitAngehoeren");
        }

        /// <summary>
        /// Returns the message for an appliance found in the ring main. The short text reports it
        /// as unsupported, and the paragraph asks for it to be removed. Only the short text ends
        /// with a bracketed tag; the HTML paragraph leaves it out.
        /// </summary>
        public static Messages.Contracts.DitaText EsDuerfenKeineApparateInEinemRingVerwendetWerden()
        {
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Vennligst fjern enheten fra ringledningen."}</p>
    </div>
  </body>
</html>";
            return new Messages.Contracts.DitaText("Apparatet i ringledningen støttes ikke. [TELVIRO]", html, "EsDuerfenKeineApparateInEinemRingVerwendetWerden");
        }

        /// <summary>
        /// Returns the message used when no connection between the ring's outlet and inlet was
        /// recognised. The HTML advises checking the ring main for unconnected pipes or defects.
        /// </summary>
        public static Messages.Contracts.DitaText EsWurdeKeinRingZwischenAbgangUndZugangErkannt()
        {
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Vennligst sjekk ringledningen for rør som ikke er tilkoblet eller defekter."}</p>
    </div>
  </body>
</html>";
            return new Messages.Contracts.DitaText("Ingen forbindelse mellom ringens utløp og innløp ble gjenkjent. [TELVIRO]", html, "EsWurdeKeinRingZwischenAbgangUndZugangErkannt");
        }

        /// <summary>
        /// Returns the message for more than one ring found between outlet and inlet. anzahlRinge
        /// is the count as text and fills {0} of the short text, so "3" is printed in place of {0}.
        /// </summary>
        public static Messages.Contracts.DitaText EsWurdenMehrereRingeZwischenAbgangUndZugangErkannt(string anzahlRinge)
        {
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Kontroller kabelføringen til ringen, og kontroller ringen for uautoriserte tilkoblinger. Ringen må ikke være koblet til strømnettet.", anzahlRinge)}</p>
    </div>
  </body>
</html>";
            // The format string has a single placeholder {0}, which matches the one argument. A
            // null anzahlRinge is printed as an empty string by string.Format.
            return new Messages.Contracts.DitaText(string.Format("Følgende ble gjenkjent {0} ringer ble gjenkjent mellom utløp og innløp. [TELVIRO]", anzahlRinge), html, "EsWurdenMehrereRingeZwischenAbgangUndZugangErkannt");
        }

        /// <summary>
        /// Returns the advice message for a filter planned after the change of pressure stage. The
        /// paragraph explains that the filter should sit before the pressure reducing valve, to
        /// limit wear on the fittings and reduce pressure loss.
        /// </summary>
        public static Messages.Contracts.DitaText FilterHinterDruckregulierungseinheitNichtEmpfohlen()
        {
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Filteret bør installeres før DEA eller trykkreduksjonsventilen for å forhindre slitasje på armaturene og redusere trykktap."}</p>
    </div>
  </body>
</html>";
            return new Messages.Contracts.DitaText("Filteret ble planlagt etter endringen av trykktrinnet. [TELVIRO]", html, "FilterHinterDruckregulierungseinheitNichtEmpfohlen");
        }

        /// <summary>
        /// Returns the rule message that only VAV may be used in the ring. VAV is kept as written
        /// in both texts.
        /// </summary>
        public static Messages.Contracts.DitaText ImRingDuerfenNurVavVerwendetWerden()
        {
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Kun VAV kan brukes i ringen."}</p>
    </div>
  </body>
</html>";
            return new Messages.Contracts.DitaText("Kun VAV kan brukes i ringen. [TELVIRO]", html, "ImRingDuerfenNurVavVerwendetWerden");
        }

        /// <summary>
        /// Returns an internal-error message. It states that the circulation's flow direction must
        /// not change while the volume flow distribution is being calculated. Both texts begin with
        /// an internal-error label.
        /// </summary>
        public static Messages.Contracts.DitaText Internal_DieFliessrichtungDerZirkulationDarfBeiDerBerechnungDerVolumenstromverteilungNichtVeraendertWerden()
        {
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Intern feil: Sirkulasjonens strømningsretning må ikke endres ved beregning av volumstrømfordelingen."}</p>
    </div>
  </body>
</html>";
            return new Messages.Contracts.DitaText("Intern feil: Sirkulasjonens strømningsretning må ikke endres ved beregning av volumstrømfordelingen.", html, "Internal_DieFliessrichtungDerZirkulationDarfBeiDerBerechnungDerVolumenstromverteilungNichtVeraendertWerden");
        }

        /// <summary>
        /// Returns the internal message for a failed zero search. Druckverlust is the pressure loss
        /// calculated instead, passed as preformatted text. With Druckverlust "120 Pa", both the
        /// short text and the paragraph end with "på 120 Pa.".
        /// </summary>
        public static Messages.Contracts.DitaText Internal_EsKonnteKeineNullstelleGefundenWerden(string Druckverlust)
        {
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Det ble ikke funnet noe nullpunkt. I stedet ble det beregnet et trykktap på {0}.", Druckverlust)}</p>
    </div>
  </body>
</html>";
            return new Messages.Contracts.DitaText(string.Format("Det ble ikke funnet noe nullpunkt. I stedet ble det beregnet et trykktap på {0}.", Druckverlust), html, "Internal_EsKonnteKeineNullstelleGefundenWerden");
        }

        /// <summary>
        /// Returns an internal message that puts a given error text in front of a passage section
        /// name. With Fehlermeldung "No convergence" and Durchgangsteilstrecke "TS 4", both texts
        /// read "No convergence Passasjeavsnitt: TS 4.". Any period at the end of Fehlermeldung is
        /// kept, so the caller controls that punctuation.
        /// </summary>
        public static Messages.Contracts.DitaText Internal_HardyCross(string Fehlermeldung, string Durchgangsteilstrecke)
        {
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("{0} Passasjeavsnitt: {1}.", Fehlermeldung, Durchgangsteilstrecke)}</p>
    </div>
  </body>
</html>";
            return new Messages.Contracts.DitaText(string.Format("{0} Passasjeavsnitt: {1}.", Fehlermeldung, Durchgangsteilstrecke), html, "Internal_HardyCross");
        }

        /// <summary>
        /// Returns the message for an invalid ring in which no outgoing pipe was found.
        /// </summary>
        public static Messages.Contracts.DitaText KeinRingAbgangGefunden()
        {
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Ugyldig ring: ingen utgående rør fra ringen funnet."}</p>
    </div>
  </body>
</html>";
            return new Messages.Contracts.DitaText("Ugyldig ring: ingen utgående rør fra ringen funnet.", html, "KeinRingAbgangGefunden");
        }

        /// <summary>
        /// Returns the message for a ring main section whose flow speed exceeds the maximum. The
        /// five values arrive as text and fill {0} to {4} of the short text in parameter order.
        /// With "2,0 m/s", "PWC", "2,4 m/s", "20" and "0,75 l/s", it says 2,0 m/s is exceeded in
        /// the PWC ring section (2,4 m/s for DN 20 and 0,75 l/s).
        /// </summary>
        public static Messages.Contracts.DitaText MaximaleFliessgeschwindigkeitUeberschritten(string maximale_Fliessgeschwindigkeit, string Medium, string Fliessgeschwindigkeit, string Nennweite, string Volumenstrom)
        {
            // The list markup is an ordinary string literal inside the hole, so \r\n become real
            // line breaks; in the surrounding verbatim text the backslashes would stay literal.
            // Because this text goes through string.Format, any literal brace added to it must be
            // doubled, or Format throws FormatException.
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Vennligst sjekk     <ul>\r\n  <li>rørmaterialene som brukes</li>\r\n  <li>fastsettelsen av nominelle diametre</li>\r\n  <li>volumstrømmene</li>\r\n  <li>rørføringen</li>\r\n</ul>", maximale_Fliessgeschwindigkeit, Medium, Fliessgeschwindigkeit, Nennweite, Volumenstrom)}</p>
    </div>
  </body>
</html>";
            // The placeholder order must match the parameter order. If the arguments were
            // reordered without changing the text, the medium would, for example, land where the
            // speed belongs.
            return new Messages.Contracts.DitaText(string.Format("Maks. Maks. strømningshastighet på {0} er overskredet i {1} ringledningsseksjon ({2} for DN {3} og {4}).", maximale_Fliessgeschwindigkeit, Medium, Fliessgeschwindigkeit, Nennweite, Volumenstrom), html, "MaximaleFliessgeschwindigkeitUeberschritten");
        }

        /// <summary>
        /// Returns the rule message for exceeded water content in PWC single connection pipes.
        /// maximaler_Wasserinhalt fills the rule slot {0`} and tatsaechlicher_WasserInhalt the
        /// bracketed actual value {1}. With "3 l" and "3,4 l", the short text says rule 3 l is
        /// exceeded in those pipes (3,4 l).
        /// </summary>
        public static Messages.Contracts.DitaText MaximalZulaessigerPwcWasserinhaltUeberschritten(string maximaler_Wasserinhalt, string tatsaechlicher_WasserInhalt)
        {
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Kontroller rørlengden og den nominelle diameteren, eller planlegg en tvungen strømning gjennom sirkulasjons- (PWH) eller spyleteknologi (PWC).   ", maximaler_Wasserinhalt, tatsaechlicher_WasserInhalt)}</p>
    </div>
  </body>
</html>";
            return new Messages.Contracts.DitaText(string.Format("Regelen {0} overskrides i PWC individuelle tilkoblingsrør ({1}). [DIN 1988-200 | avsnitt 8.1]", maximaler_Wasserinhalt, tatsaechlicher_WasserInhalt), html, "MaximalZulaessigerPwcWasserinhaltUeberschritten");
        }

        /// <summary>
        /// Success counterpart of the message above, taking only the limit value. Both texts say
        /// that rule {0} is met for all PWC single connection pipes, and only the short text adds
        /// the bracketed reference.
        /// </summary>
        public static Messages.Contracts.DitaText MaximalZulaessigerPwcWasserinhaltUeberschritten_Success(string maximaler_Wasserinhalt)
        {
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Regelen {0} overholdes for alle PWC individuelle tilkoblingsrør.", maximaler_Wasserinhalt)}</p>
    </div>
  </body>
</html>";
            return new Messages.Contracts.DitaText(string.Format("Regelen {0} overholdes for alle PWC individuelle tilkoblingsrør. [DIN 1988-200 | avsnitt 8.1]", maximaler_Wasserinhalt), html, "MaximalZulaessigerPwcWasserinhaltUeberschritten_Success");
        }

        /// <summary>
        /// Returns the message for a static pressure above the permitted maximum at a component.
        /// maximaler_Druck, Medium, Bauteil and Druckueberschuss fill {0} to {3} in order. With "5
        /// bar", "PWC", "WC 1" and "0,8 bar", the short text says 5 bar is exceeded in the PWC
        /// connection of WC 1 by 0,8 bar.
        /// </summary>
        public static Messages.Contracts.DitaText MaximalZulaessigerRuhedruckUeberschritten(string maximaler_Druck, string Medium, string Bauteil, string Druckueberschuss)
        {
            // The HTML gives a checklist of six items, built the same way as the flow-speed list.
            // Its \r\n escapes are handled because they sit in an ordinary string inside the hole.
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Vennligst sjekk     <ul>\r\n  <li>minimum forsyningstrykk for trykktrinnet</li>\r\n  <li>det maksimale hviletrykket til forbrukerne i designalternativene</li>\r\n  <li>den geodetiske høyden til forbrukeren</li>\r\n  <li>rørføringen eller nettverksstrukturen</li>\r\n  <li>minimumsforsyningstrykket til forbrukeren</li>\r\n  <li>behovet for en trykkreduksjon</li>\r\n</ul>", maximaler_Druck, Medium, Bauteil, Druckueberschuss)}</p>
    </div>
  </body>
</html>";
            return new Messages.Contracts.DitaText(string.Format("Det maksimalt tillatte hviletrykket på {0} overskrides i {1}-tilkoblingen til {2} av {3}. [DIN EN 806-2 | avsnitt 16.1]", maximaler_Druck, Medium, Bauteil, Druckueberschuss), html, "MaximalZulaessigerRuhedruckUeberschritten");
        }

        /// <summary>
        /// Success counterpart that takes no values. It states that the permitted static pressure
        /// is kept at all draw-off points, and only the short text carries the bracketed reference.
        /// </summary>
        public static Messages.Contracts.DitaText MaximalZulaessigerRuhedruckUeberschritten_Success()
        {
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Det maksimalt tillatte hviletrykket opprettholdes ved alle tappepunkter."}</p>
    </div>
  </body>
</html>";
            return new Messages.Contracts.DitaText("Det maksimalt tillatte hviletrykket opprettholdes ved alle tappepunkter. [DIN EN 806-2 | avsnitt 16.1]", html, "MaximalZulaessigerRuhedruckUeberschritten_Success");
        }

        /// <summary>
        /// Returns the rule message that all flow paths ending in the same B valve must belong to
        /// one pressure stage.
        /// </summary>
        public static Messages.Contracts.DitaText MehrAlsEineDruckstufeInSpuelAnlage()
        {
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Alle strømningsveier som ender i samme B-ventil, må tilhøre samme trykktrinn."}</p>
    </div>
  </body>
</html>";
            return new Messages.Contracts.DitaText("Alle strømningsveier som ender i samme B-ventil, må tilhøre samme trykktrinn. [TELVIRO]", html, "MehrAlsEineDruckstufeInSpuelAnlage");
        }

        /// <summary>
        /// Returns the message for a nominal diameter that grows along the ring. Nennweite1 fills
        /// {0}, the larger DN, and Nennweite2 fills {1}, the DN of the previous section. With "25"
        /// and "20", both texts say DN 25 is larger than DN 20 in the previous section; swapping
        /// the arguments reverses the statement.
        /// </summary>
        public static Messages.Contracts.DitaText NennweitenVergroesserungImRing(string Nennweite1, string Nennweite2)
        {
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Økning av nominell diameter i ringen: DN {0} er større enn DN {1} i forrige avsnitt.", Nennweite1, Nennweite2)}</p>
    </div>
  </body>
</html>";
            return new Messages.Contracts.DitaText(string.Format("Økning av nominell diameter i ringen: DN {0} er større enn DN {1} i forrige avsnitt.", Nennweite1, Nennweite2), html, "NennweitenVergroesserungImRing");
        }

        /// <summary>
        /// Returns the rule message for a flow path whose non-circulating volume breaks the rule
        /// named by regelName. Volumen is printed after the short text's volume label. With
        /// "3-liter" and "3,6 l", it says rule 3-liter is exceeded and gives 3,6 l as the
        /// non-circulating volume.
        /// </summary>
        public static Messages.Contracts.DitaText PwhLeitungVerstoesstGegen3LiterRegel(string regelName, string Volumen)
        {
            // The paragraph explains that every non-circulating section on the flow path or ring
            // counts toward the volume. It then lists three things to check.
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Alle ikke-sirkulerende seksjoner i strømningsbanen eller ringen tas med i beregningen når volumet bestemmes. Vennligst sjekk     <ul>\r\n  <li>tilkoblingen av et sirkulasjonssystem</li>\r\n  <li>rørføringen</li>\r\n  <li>dimensjonene på seksjonene</li>\r\n</ul>", regelName, Volumen)}</p>
    </div>
  </body>
</html>";
            return new Messages.Contracts.DitaText(string.Format("Regelen {0} overskrides i strømningsbanen. Ikke-sirkulerende volum: {1} [DIN 1988-200 | Paragraf 9.1]", regelName, Volumen), html, "PwhLeitungVerstoesstGegen3LiterRegel");
        }

        /// <summary>
        /// Success counterpart taking only regelName. The short text says the rule is followed for
        /// all PWH flow paths, and the paragraph places regelName as the bound the non-circulating
        /// volume stays under.
        /// </summary>
        public static Messages.Contracts.DitaText PwhLeitungVerstoesstGegen3LiterRegel_Success(string regelName)
        {
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Det ikke-sirkulerende volumet i PWH-strømningsveiene er mindre enn {0}.", regelName)}</p>
    </div>
  </body>
</html>";
            return new Messages.Contracts.DitaText(string.Format("Regelen {0} følges for alle PWH-strømningsveier. [DIN 1988-200 | Paragraf 9.1]", regelName), html, "PwhLeitungVerstoesstGegen3LiterRegel_Success");
        }

        /// <summary>
        /// Returns the message for ring pipes with no assigned pressure stage. It takes no values,
        /// so the affected pipe is not named in the text.
        /// </summary>
        public static Messages.Contracts.DitaText RingleitungOhneZugehoerigeDruckstufe()
        {
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Ringrør uten tilhørende trykktrinn."}</p>
    </div>
  </body>
</html>";
            return new Messages.Contracts.DitaText("Ringrør uten tilhørende trykktrinn.", html, "RingleitungOhneZugehoerigeDruckstufe");
        }

        /// <summary>
        /// Returns the advice message for a ring without an inspection shut-off. The paragraph
        /// recommends planning a VAV in the sections after the flow splitter.
        /// </summary>
        public static Messages.Contracts.DitaText RingMussZweiVavsEnthalten()
        {
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Telviro anbefaler å planlegge en VAV for inspeksjonsformål i seksjonene etter strømningsdeleren for ringledninger."}</p>
    </div>
  </body>
</html>";
            return new Messages.Contracts.DitaText("Ring uten inspeksjonsavstengning. [TELVIRO]", html, "RingMussZweiVavsEnthalten");
        }

        /// <summary>
        /// Returns the notice that tapping profile and push-out time are not calculated for flow
        /// paths with a ring tee. Unlike the other lists, this one sits in a constant hole without
        /// string.Format, so any braces added to the list text print as written.
        /// </summary>
        public static Messages.Contracts.DitaText RingTstueckZapfprofilMessage()
        {
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Beregning av tappeprofil og utstøtningstid støttes ikke for strømningsveier med ringledningstee. <ul>\r\n  <li>Utstøtingstiden etter stagnasjon beregnes ikke.</li>\r\n  <li>VDI6003-komfortklassen beregnes ikke.</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>";
            return new Messages.Contracts.DitaText("Beregninger av tappeprofil og utstøtningstid støttes ikke for strømningsveier med ringledninger.", html, "RingTstueckZapfprofilMessage");
        }

        /// <summary>
        /// Returns the rule that each flushing path with cold water circulation must contain
        /// exactly one cold water regulating valve.
        /// </summary>
        public static Messages.Contracts.DitaText SpuelfliesswegMitPwccMussGenauEinRegulierVentilEnthalten()
        {
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Hver spylebane med kaldtvannssirkulasjon må inneholde nøyaktig én reguleringsventil for kaldtvann."}</p>
    </div>
  </body>
</html>";
            return new Messages.Contracts.DitaText("Hver spylebane med kaldtvannssirkulasjon må inneholde nøyaktig én reguleringsventil for kaldtvann. [TELVIRO]", html, "SpuelfliesswegMitPwccMussGenauEinRegulierVentilEnthalten");
        }

        /// <summary>
        /// Returns the rule that each flushing path must contain exactly one A flushing valve. Like
        /// the message above, it takes no values, and its short text only adds a bracketed tag to
        /// the paragraph sentence.
        /// </summary>
        public static Messages.Contracts.DitaText SpuelfliesswegMussGenauEinAVentilEnthalten()
        {
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Hver spylebane må inneholde nøyaktig én A-spyleventil."}</p>
    </div>
  </body>
</html>";
            return new Messages.Contracts.DitaText("Hver spylebane må inneholde nøyaktig én A-spyleventil. [TELVIRO]", html, "SpuelfliesswegMussGenauEinAVentilEnthalten");
        }
    }
}
