/*
 * Builds Norwegian user messages for pipe-network checks as Messages.Contracts.DitaText objects.
 * Each static method takes its values as already formatted strings and interpolates them into a
 * one-line summary. It then places a detail sentence into a fixed HTML page through string.Format,
 * and passes its own method name as a string literal for the third constructor argument. The
 * methods share no state, so they can be called in any order, and each call creates a new object.
 * The class is partial, so these methods are members of one DitaTextFactory type.
 */
namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        #region AW
        /// <summary>
        /// Takes the limit first and the measured value second, both as preformatted strings, and
        /// places them in the summary in that order. The HTML detail carries neither value, only a
        /// fixed explanation of which vertical runs count toward the height. A reader who sees only
        /// the HTML part therefore gets no numbers.
        /// </summary>
        public static Messages.Contracts.DitaText AW_VakuumPumpeMaximaleLaengeSteigleitungen(string maxHoehenversprung, string istHoehenversprung)
        {
            // The template doubles the CSS braces as {{ and }} because string.Format treats a
            // single brace as the start of a placeholder. Written as "body { font-family", Format
            // would throw a FormatException. The only real placeholder, {0}, receives the detail
            // string passed right after the template. Braces inside that argument are not parsed
            // again, so values containing { or } do not break the call.
            return new Messages.Contracts.DitaText($"Den maksimale totalhøyden for høydeforskyvningene på {maxHoehenversprung} er overskredet (faktisk: {istHoehenversprung}) [ACO]", string.Format(@"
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
</html>", $"Denne høyden må inkludere alle stigerør på sugesiden, vertikale rør på grunn av hindringer, transportlommer og høyden på det vertikale røret."), "AW_VakuumPumpeMaximaleLaengeSteigleitungen");
        }
        /// <summary>
        /// Has no parameters, so every call yields the same summary, detail and key text.
        /// </summary>
        public static Messages.Contracts.DitaText AW_VakuumVentilAusserhalbSammelleitung()
        {
            // Both $ strings here contain no holes, so they behave as constants. The summary ends
            // with the [ACO] suffix, while the detail sentence does not carry it.
            return new Messages.Contracts.DitaText("En vakuumventil kan kun planlegges innenfor en fordeler. [ACO]", string.Format(@"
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
</html>", $"En vakuumventil kan bare planlegges innenfor en fordeler."), "AW_VakuumVentilAusserhalbSammelleitung");
        }
        /// <summary>
        /// Uses one value, inserted at the same spot in the summary and the detail. Unlike the two
        /// methods above, the summary has no [ACO] suffix.
        /// </summary>
        public static Messages.Contracts.DitaText AW_VerfuegbarerDruckZuKlein(string verfuegbarerDruck)
        {
            // A null verfuegbarerDruck interpolates as empty text, so both sentences would then
            // read "...strømningsbanen til  er ikke tilstrekkelig." with a doubled space and no
            // error.
            return new Messages.Contracts.DitaText($"Det tilgjengelige geodetiske trykket i strømningsbanen til {verfuegbarerDruck} er ikke tilstrekkelig.", string.Format(@"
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
</html>", $"Det tilgjengelige geodetiske trykket i strømningsbanen til {verfuegbarerDruck} er ikke tilstrekkelig."), "AW_VerfuegbarerDruckZuKlein");
        }
        /// <summary>
        /// Takes the recommended maximum first and the actual offset second. The caller must keep
        /// this order, because both are strings and a swap compiles silently.
        /// </summary>
        public static Messages.Contracts.DitaText AW_ZuLangerVersprungInFallleitung(string maxVersprungInMeter, string versprungInMeter)
        {
            // Example: with maxVersprungInMeter "3 m" and versprungInMeter "4.5 m", the summary
            // ends "...anbefalingen på 3 m (4.5 m)." The detail repeats only the maximum, inside a
            // fixed 10° gradient rule.
            return new Messages.Contracts.DitaText($"Summen av de horisontale forskyvningene på nedløpsrøret overskrider anbefalingen på {maxVersprungInMeter} ({versprungInMeter}).", string.Format(@"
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
</html>", $"Vennligst sjekk seksjonstypen. For horisontale forskyvninger på mer enn {maxVersprungInMeter} må gradienten fra seksjonens inngang til seksjonens utgang være mindre enn 10°."), "AW_ZuLangerVersprungInFallleitung");
        }
        #endregion

        /// <summary>
        /// Wraps the component name in escaped double quotes (\") within ordinary interpolated
        /// strings. The verbatim HTML template uses doubled quotes ("") only for its own attribute
        /// values.
        /// </summary>
        public static Messages.Contracts.DitaText BauteilAnschlussPositionenSindIdentisch(string Bauteil)
        {
            // The summary and the HTML detail contain the same sentence, so any wording change
            // must be made in both strings to keep them matching.
            return new Messages.Contracts.DitaText($"Komponenten \"{Bauteil}\" kan ikke registreres ettersom tilkoblingsposisjonene til komponenten ikke er forskjellige. Dette indikerer et problem med skaleringen av komponenten.", string.Format(@"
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
</html>", $"Komponenten \"{Bauteil}\" kan ikke registreres ettersom tilkoblingsposisjonene til komponenten ikke er forskjellige. Dette indikerer et problem med skaleringen av komponenten."), "BauteilAnschlussPositionenSindIdentisch");
        }

        /// <summary>
        /// Differs from BeschriftungsAttributNichtBerechenbar further down only in one word of the
        /// summary and in the key. The two methods share the same detail sentence.
        /// </summary>
        public static Messages.Contracts.DitaText BauteilBeschriftungsAttributNichtBerechenbar(string PropertyName)
        {
            // The property name appears only in the summary. The HTML detail is a fixed request to
            // adjust the labeling settings.
            return new Messages.Contracts.DitaText($"Innstillingen for merking inneholder attributtet \"{PropertyName}\", som ikke er tilgjengelig for komponenten som skal merkes.", string.Format(@"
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
</html>", $"Vennligst juster merkingsinnstillingene."), "BauteilBeschriftungsAttributNichtBerechenbar");
        }

        /// <summary>
        /// Appends fehlerDetails after a colon and then adds a period. If the caller's text already
        /// ends with a period, for example "no size found.", the message ends with two periods.
        /// </summary>
        public static Messages.Contracts.DitaText BauteilDimensionierungNichtMoeglich(string bauteilName, string fehlerDetails)
        {
            return new Messages.Contracts.DitaText($"Dimensjonering av komponenten '{bauteilName}' er ikke mulig: {fehlerDetails}.", string.Format(@"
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
</html>", $"Dimensjonering av komponenten '{bauteilName}' er ikke mulig: {fehlerDetails}."), "BauteilDimensionierungNichtMoeglich");
        }

        /// <summary>
        /// The count arrives as a string, so the caller formats the number. The sentence wording
        /// does not change with the value, whether it is "1" or "12".
        /// </summary>
        public static Messages.Contracts.DitaText BauteileSindNichtMitRohrnetzVerbunden(string Anzahl_Bauteile)
        {
            // The detail ignores the count and gives a fixed instruction to connect the
            // unconnected components.
            return new Messages.Contracts.DitaText($"Totalt {Anzahl_Bauteile} komponenter er ikke koblet til rørnettverket.", string.Format(@"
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
</html>", $"Vennligst koble ikke-tilkoblede komponenter (forbrukere) til rørnettverket."), "BauteileSindNichtMitRohrnetzVerbunden");
        }


        /// <summary>
        /// Forms a mirrored pair with BauteilFalschAngeschlossen_EingangAlsAusgang. That method
        /// takes an input connection where this one takes an output connection.
        /// </summary>
        public static Messages.Contracts.DitaText BauteilFalschAngeschlossen_AusgangAlsEingang(string Bauteil, string AusgangsAnschluss)
        {
            // Both the component and the connection name are wrapped in single quotes, and the
            // summary and detail are identical.
            return new Messages.Contracts.DitaText($"Komponent '{Bauteil}' er feil tilkoblet: utgangsforbindelsen '{AusgangsAnschluss}' kan ikke være en inngang.", string.Format(@"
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
</html>", $"Komponent '{Bauteil}' er feil tilkoblet: utgangsforbindelsen '{AusgangsAnschluss}' kan ikke være en inngang."), "BauteilFalschAngeschlossen_AusgangAlsEingang");
        }

        /// <summary>
        /// Takes only the component. The faulty connection is described by fixed wording rather
        /// than by a passed name.
        /// </summary>
        public static Messages.Contracts.DitaText BauteilFalschAngeschlossen_AusgangZumVerbraucherKannKeinEingangSein(string Bauteil)
        {
            return new Messages.Contracts.DitaText($"Komponent '{Bauteil}' er feil tilkoblet: Utgangen til forbrukeren kan ikke være en inngang.", string.Format(@"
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
</html>", $"Komponent '{Bauteil}' er feil tilkoblet: Utgangen til forbrukeren kan ikke være en inngang."), "BauteilFalschAngeschlossen_AusgangZumVerbraucherKannKeinEingangSein");
        }


        /// <summary>
        /// Connection names are placed between single quotes exactly as passed. An empty string
        /// shows as '' in the message.
        /// </summary>
        public static Messages.Contracts.DitaText BauteilFalschAngeschlossen_EingangAlsAusgang(string Bauteil, string EingangsAnschluss)
        {
            return new Messages.Contracts.DitaText($"Komponent '{Bauteil}' er feil tilkoblet: Inndataforbindelsen '{EingangsAnschluss}' kan ikke være en utdata.", string.Format(@"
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
</html>", $"Komponent '{Bauteil}' er feil tilkoblet: Inndataforbindelsen '{EingangsAnschluss}' kan ikke være en utdata."), "BauteilFalschAngeschlossen_EingangAlsAusgang");
        }


        /// <summary>
        /// Parameter order is count first, then component type. Swapping them compiles and would
        /// put the type where the number belongs, for example "Pumpe Komponent(er) av typen "3"".
        /// </summary>
        public static Messages.Contracts.DitaText BauteilIstFalschHerumEingebaut(string Bauteilanzahl, string Bauteil)
        {
            // The summary names the count and type, while the detail is a fixed hint to re-orient
            // the component or use the rotate function.
            return new Messages.Contracts.DitaText($"{Bauteilanzahl} Komponent(er) av typen \"{Bauteil}\" er installert mot strømningsretningen.", string.Format(@"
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
</html>", $"Vennligst juster justeringen eller bruk \"Roter\"-funksjonen i meldingen."), "BauteilIstFalschHerumEingebaut");
        }


        /// <summary>
        /// Success counterpart of BauteilIstFalschHerumEingebaut. It takes no arguments, and its
        /// key carries the _Success suffix so it stays distinct from the failure key.
        /// </summary>
        public static Messages.Contracts.DitaText BauteilIstFalschHerumEingebaut_Success()
        {
            return new Messages.Contracts.DitaText($"Alle komponenter ble tegnet i henhold til strømningsretningen.", string.Format(@"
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
</html>", $"Alle komponenter ble tegnet i henhold til strømningsretningen."), "BauteilIstFalschHerumEingebaut_Success");
        }


        /// <summary>
        /// Singular counterpart of BauteileSindNichtMitRohrnetzVerbunden. It names one component
        /// instead of a count, and its detail gives a fixed connect instruction.
        /// </summary>
        public static Messages.Contracts.DitaText BauteilIstNichtMitRohrnetzVerbunden(string bauteil)
        {
            return new Messages.Contracts.DitaText($"Komponenten '{bauteil}' er ikke koblet til rørnettverket.", string.Format(@"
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
</html>", $"Vennligst koble komponenten til rørnettverket."), "BauteilIstNichtMitRohrnetzVerbunden");
        }


        /// <summary>
        /// The first type is quoted and the second is inserted bare into the sentence. The caller
        /// must pass them in the order "this type" then "this role".
        /// </summary>
        public static Messages.Contracts.DitaText BauteilKannNichtSoVerwendetWerden(string Bauteiltyp1, string Bauteiltyp2)
        {
            return new Messages.Contracts.DitaText($"Komponenttypen '{Bauteiltyp1}' kan ikke brukes som {Bauteiltyp2}.", string.Format(@"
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
</html>", $"Komponenttypen '{Bauteiltyp1}' kan ikke brukes som {Bauteiltyp2}."), "BauteilKannNichtSoVerwendetWerden");
        }


        /// <summary>
        /// The same sentence is used for the summary and the detail, with the component name in
        /// single quotes.
        /// </summary>
        public static Messages.Contracts.DitaText BauteilKonnteNichtVonDerBauteilbibliothekErstelltWerden(string Bauteil)
        {
            return new Messages.Contracts.DitaText($"Komponenten '{Bauteil}' kunne ikke opprettes av komponentbiblioteket.", string.Format(@"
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
</html>", $"Komponenten '{Bauteil}' kunne ikke opprettes av komponentbiblioteket."), "BauteilKonnteNichtVonDerBauteilbibliothekErstelltWerden");
        }


        /// <summary>
        /// Takes no parameters. The summary states the problem, and the detail alone gives the
        /// remedy about rerouting pipes or reducing outlets.
        /// </summary>
        public static Messages.Contracts.DitaText BauteilKreuzungsPunktWirdNichtUnterstuetzt()
        {
            return new Messages.Contracts.DitaText($"Ikke-støttet krysningspunkt.", string.Format(@"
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
</html>", $"Korriger rørføringen slik at antall uttak reduseres eller at ingen rør føres via krysningspunktet."), "BauteilKreuzungsPunktWirdNichtUnterstuetzt");
        }


        /// <summary>
        /// The component text starts the sentence without quotes, so the caller's capitalization
        /// appears as given.
        /// </summary>
        public static Messages.Contracts.DitaText BauteilProduktInTeilstreckenNennweiteNichtVerfuegbar(string bauteil)
        {
            return new Messages.Contracts.DitaText($"{bauteil} er ikke tilgjengelig i nominell snittbredde. En mindre dimensjon måtte velges.", string.Format(@"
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
</html>", $"{bauteil} er ikke tilgjengelig i nominell snittbredde. En mindre dimensjon måtte velges."), "BauteilProduktInTeilstreckenNennweiteNichtVerfuegbar");
        }

        /// <summary>
        /// The component comes first and the product sequence second. Both appear only in the
        /// summary, in parentheses.
        /// </summary>
        public static Messages.Contracts.DitaText BauteilProduktNichtVerfuegbar(string bauteil, string produktfolge)
        {
            // The detail ignores both arguments and offers only the fixed choice of cancelling the
            // setting or changing the material configuration.
            return new Messages.Contracts.DitaText($"Produktsekvensen som er definert i komponenten ({bauteil}) er ikke tilgjengelig i den gjeldende materialkonfigurasjonen ({produktfolge}).", string.Format(@"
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
</html>", $"Avbryt innstillingen eller endre materialkonfigurasjonen."), "BauteilProduktNichtVerfuegbar");
        }


        /// <summary>
        /// Takes four strings in the order component, actual flow, curve minimum, curve maximum. No
        /// comparison happens here, and the caller decides that the flow lies outside the range.
        /// </summary>
        public static Messages.Contracts.DitaText BauteilWirdAusserhalbSeinerKennlinieBetrieben(string Bauteil, string tatsaechlicher_Volumenstrom, string minimaler_Volumenstrom_nach_Kennlinie, string maximaler_Volumenstrom_nach_Kennlinie)
        {
            // Example: with "Pumpe 1", "2.5 m³/h", "0.5 m³/h" and "2 m³/h", the summary reports
            // the actual flow, then the minimum, then the maximum, each exactly as passed with no
            // unit added.
            return new Messages.Contracts.DitaText($"Seksjonskomponenten \"{Bauteil}\" opereres utenfor sin karakteristiske kurve. Seksjonens volumstrøm: {tatsaechlicher_Volumenstrom}. Minimum for karakteristisk kurve: {minimaler_Volumenstrom_nach_Kennlinie}. Maksimum: {maximaler_Volumenstrom_nach_Kennlinie}.", string.Format(@"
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
</html>", $"Seksjonskomponenten \"{Bauteil}\" opereres utenfor sin karakteristiske kurve. Seksjonens volumstrøm: {tatsaechlicher_Volumenstrom}. Minimum for karakteristisk kurve: {minimaler_Volumenstrom_nach_Kennlinie}. Maksimum: {maximaler_Volumenstrom_nach_Kennlinie}."), "BauteilWirdAusserhalbSeinerKennlinieBetrieben");
        }


        /// <summary>
        /// Constant message with no parameters. The summary and detail are the same sentence.
        /// </summary>
        public static Messages.Contracts.DitaText BeimischverfahrenBittePruefenSieDieSchaltung()
        {
            return new Messages.Contracts.DitaText($"Blandingsprosedyre: Vennligst sjekk kretsen. Sirkulasjonskretsen i forgreningsseksjonen kunne ikke tydelig tilordnes til en sirkulasjonskrets. Muligens er bypass feil innstilt?", string.Format(@"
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
</html>", $"Blandingsprosedyre: Vennligst sjekk kretsen. Sirkulasjonskretsen i forgreningsseksjonen kunne ikke tydelig tilordnes til en sirkulasjonskrets. Muligens er bypass feil innstilt?"), "BeimischverfahrenBittePruefenSieDieSchaltung");
        }


        /// <summary>
        /// Constant message with no parameters, repeated word for word in the HTML detail.
        /// </summary>
        public static Messages.Contracts.DitaText BeimischverfahrenEsIstNurEineEinfacheVerzweigungIn2WegeMoeglich()
        {
            return new Messages.Contracts.DitaText($"Blandingsprosedyre: Kun en enkel forgrening i 2 baner er mulig. Vennligst plasser flere T-stykker etter hverandre hvis dette er ønskelig.", string.Format(@"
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
</html>", $"Blandingsprosedyre: Kun en enkel forgrening i 2 baner er mulig. Vennligst plasser flere T-stykker etter hverandre hvis dette er ønskelig."), "BeimischverfahrenEsIstNurEineEinfacheVerzweigungIn2WegeMoeglich");
        }


        /// <summary>
        /// Constant message with no parameters. The key text is the method name, so the key and the
        /// method name must be kept in step by hand if either is renamed.
        /// </summary>
        public static Messages.Contracts.DitaText BeimischverfahrenVorlaufTeilstreckeTeiltSichAuf()
        {
            return new Messages.Contracts.DitaText($"Blandingsprosess: Strømningsdelen forgrener seg i to strømningsbaner. Du kan ikke koble til en sirkulasjonsbypass på dette punktet. Vennligst koble til bypass på et annet punkt.", string.Format(@"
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
</html>", $"Blandingsprosess: Strømningsdelen forgrener seg i to strømningsbaner. Du kan ikke koble til en sirkulasjonsbypass på dette punktet. Vennligst koble til bypass på et annet punkt."), "BeimischverfahrenVorlaufTeilstreckeTeiltSichAuf");
        }


        /// <summary>
        /// The literal "DN " prefix is part of the template, so the caller passes only the size
        /// value. For example, "50" yields "Fortsett med rør i DN 50.", while passing "DN 50" would
        /// print "DN DN 50".
        /// </summary>
        public static Messages.Contracts.DitaText BeimUebergangZurNaechstenDruckstufeWirdDieRohrverjuengungNichtEingehalten(string Nennweite)
        {
            return new Messages.Contracts.DitaText($"Den konstante rørkonus opprettholdes ikke under overgangen til neste trykktrinn. Fortsett med rør i DN {Nennweite}.", string.Format(@"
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
</html>", $"Den konstante rørkonus opprettholdes ikke under overgangen til neste trykktrinn. Fortsett med rør i DN {Nennweite}."), "BeimUebergangZurNaechstenDruckstufeWirdDieRohrverjuengungNichtEingehalten");
        }


        /// <summary>
        /// General form of BauteilBeschriftungsAttributNichtBerechenbar. Its summary refers to an
        /// object rather than a component.
        /// </summary>
        public static Messages.Contracts.DitaText BeschriftungsAttributNichtBerechenbar(string PropertyName)
        {
            return new Messages.Contracts.DitaText($"Innstillingen for merking inneholder attributtet \"{PropertyName}\", som ikke er tilgjengelig for objektet som skal merkes.", string.Format(@"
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
</html>", $"Vennligst juster merkingsinnstillingene."), "BeschriftungsAttributNichtBerechenbar");
        }


        /// <summary>
        /// This is the only method here that passes its arguments through WebUtility.HtmlEncode,
        /// and it does so only for the HTML detail. The summary keeps the raw text.
        /// </summary>
        public static Messages.Contracts.DitaText BeschriftungsVorlageKannNichtGeladenWerden(string Beschriftungsvorlage, string Fehlermeldung)
        {
            // Example: a Fehlermeldung of "a < b & c" becomes "a &lt; b &amp; c" inside the HTML,
            // which the page renders as the original characters. The summary shows "a < b & c"
            // unchanged. No period is added after the error text.
            return new Messages.Contracts.DitaText($"Merkingsmalen '{Beschriftungsvorlage}' kan ikke lastes inn: {Fehlermeldung}", string.Format(@"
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
</html>", $"Merkingsmalen '{System.Net.WebUtility.HtmlEncode(Beschriftungsvorlage)}' kan ikke lastes inn: {System.Net.WebUtility.HtmlEncode(Fehlermeldung)}"), "BeschriftungsVorlageKannNichtGeladenWerden");
        }


        /// <summary>
        /// Takes the component, the maximum temperature and the medium temperature in that order.
        /// The summary shows them as "(maks. X / medium Y)" with the units left to the caller.
        /// </summary>
        public static Messages.Contracts.DitaText BetriebstemperaturUeberschritten(string bauteil, string maximaleBetriebstemperaturInGradC, string mediumTemperaturInGradC)
        {
            // The HTML detail carries none of the three values, only a fixed request to change the
            // product.
            return new Messages.Contracts.DitaText($"Medietemperaturen overskrider den maksimale driftstemperaturen til komponenten '{bauteil}' (maks. {maximaleBetriebstemperaturInGradC} / medium {mediumTemperaturInGradC}).", string.Format(@"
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
</html>", $"Vennligst bytt produktet."), "BetriebstemperaturUeberschritten");
        }


        /// <summary>
        /// The count is placed into the summary as passed. The detail is a fixed hint to check the
        /// pipe series or pick a bendable pipe material.
        /// </summary>
        public static Messages.Contracts.DitaText Bogenelement(string anzahl)
        {
            // Like every method in this class, the third constructor argument is a string literal
            // equal to the method name, so renaming the method leaves the key unchanged.
            return new Messages.Contracts.DitaText($"Programmet fant {anzahl} bøyningselementer hvis rør ikke kan bøyes.", string.Format(@"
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
</html>", $"Kontroller den angitte rørserien eller velg et annet bøybart rørmateriale."), "Bogenelement");
        }
    }
}
