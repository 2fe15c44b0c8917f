/*
 * Builds Danish user messages for piping-network design checks: connection errors, sizing and
 * product availability, labelling settings, flow-direction and mixing-circuit rules. Each static
 * method formats a plain-text sentence from its string arguments with string.Format. It then
 * builds a complete HTML page around one paragraph and returns both texts, plus its own method
 * name, as a DitaText. Every HTML page uses the same head: a UTF-8 content type, a link to
 * commonltr.css and an inline body font rule. The paragraph either repeats the plain sentence or
 * gives a short instruction instead. The methods share no state and keep no cache, so they can be
 * called in any order and each call builds new strings.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte 
{ 
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports that the summed height of the vertical offsets exceeds a limit.
        /// maxHoehenversprung fills {0} and istHoehenversprung fills {1}, so ("5 m", "6,2 m") gives
        /// "...højdespringene på 5 m er overskredet (faktisk: 6,2 m)" followed by the bracketed
        /// tag.
        /// </summary>
        public static DitaText AW_VakuumPumpeMaximaleLaengeSteigleitungen(string maxHoehenversprung, string istHoehenversprung)
        {
            // The bracketed tag at the end belongs to the literal and appears only in this plain
            // text, not in the HTML paragraph.
            var text = string.Format("Den maksimale samlede højde af højdespringene på {0} er overskredet (faktisk: {1}) [Nordvak]", maxHoehenversprung, istHoehenversprung);
            // In this verbatim interpolated string, doubled quotes become single quotes and {{ }}
            // become literal braces for the CSS rule; a single brace would open an interpolation
            // hole. The paragraph explains which pipe runs count toward the height, so the two
            // values appear only in the plain text.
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
        <p class=""p"">{string.Format("Denne højde skal omfatte alle stigrør på sugesiden, lodrette rør på grund af forhindringer, transportlommer og højden på det lodrette rør.", maxHoehenversprung, istHoehenversprung)}</p>
    </div>
  </body>
</html>";
            // nameof supplies the method name as a compile-time string, here
            // "AW_VakuumPumpeMaximaleLaengeSteigleitungen", so renaming the method also changes
            // this third value.
            return new DitaText(text, htmlText, nameof(AW_VakuumPumpeMaximaleLaengeSteigleitungen));
        }

        /// <summary>
        /// Takes no input, so both texts are fixed. The plain sentence says the valve may only be
        /// installed in a manifold, while the HTML sentence says it may only be planned within one.
        /// </summary>
        public static DitaText AW_VakuumVentilAusserhalbSammelleitung()
        {
            // string.Format still parses the literal even without arguments, so adding a lone { or
            // } to this text would throw FormatException at run time; braces would have to be
            // doubled.
            var text = string.Format("En vakuumventil må kun installeres i en manifold. [Nordvak]");
            // The hole holds an ordinary string literal, which is inserted as it stands without
            // further formatting.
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
        <p class=""p"">{"En vakuumventil må kun planlægges inden for en manifold."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, htmlText, nameof(AW_VakuumVentilAusserhalbSammelleitung));
        }

        /// <summary>
        /// Both texts carry the same sentence with verfuegbarerDruck in {0}, e.g. "0,3 bar" gives
        /// "...strømningsvejen for 0,3 bar er ikke tilstrækkeligt."
        /// </summary>
        public static DitaText AW_VerfuegbarerDruckZuKlein(string verfuegbarerDruck)
        {
            // A null argument is formatted by string.Format as an empty string, which leaves two
            // adjacent spaces around the gap instead of failing.
            var text = string.Format("Det tilgængelige geodætiske tryk i strømningsvejen for {0} er ikke tilstrækkeligt.", verfuegbarerDruck);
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
        <p class=""p"">{string.Format("Det tilgængelige geodætiske tryk i strømningsvejen for {0} er ikke tilstrækkeligt.", verfuegbarerDruck)}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, htmlText, nameof(AW_VerfuegbarerDruckZuKlein));
        }

        /// <summary>
        /// {0} is the recommended maximum horizontal offset and {1} the actual sum. ("10 m", "12
        /// m") gives "...anbefalingen af 10 m (12 m)."
        /// </summary>
        public static DitaText AW_ZuLangerVersprungInFallleitung(string maxVersprungInMeter, string versprungInMeter)
        {
            var text = string.Format("Summen af de vandrette forskydninger af nedløbsrøret overstiger anbefalingen af {0} ({1}).", maxVersprungInMeter, versprungInMeter);
            // The HTML paragraph is a check instruction that shows only the maximum, stating that
            // offsets beyond it need a slope under 10° from section inlet to outlet.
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
        <p class=""p"">{string.Format("Kontroller venligst sektionstypen. For vandrette forskydninger på mere end {0} skal hældningen fra sektionens indløb til sektionens udløb være mindre end 10°.", maxVersprungInMeter, versprungInMeter)}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, htmlText, nameof(AW_ZuLangerVersprungInFallleitung));
        }

        /// <summary>
        /// Bauteil is placed inside single quotes in both texts, which carry the identical sentence
        /// about connection positions that are not distinct.
        /// </summary>
        public static DitaText BauteilAnschlussPositionenSindIdentisch(string Bauteil)
        {
            var text = string.Format("Komponenten '{0}' kan ikke registreres, da komponentens forbindelsespositioner ikke er forskellige. Dette indikerer et problem med skaleringen af komponenten.", Bauteil);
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
        <p class=""p"">{string.Format("Komponenten '{0}' kan ikke registreres, da komponentens forbindelsespositioner ikke er forskellige. Dette indikerer et problem med skaleringen af komponenten.", Bauteil)}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, htmlText, nameof(BauteilAnschlussPositionenSindIdentisch));
        }

        /// <summary>
        /// The plain text names the label attribute in quotes, while the HTML paragraph carries
        /// only the instruction to adjust the labelling settings.
        /// </summary>
        public static DitaText BauteilBeschriftungsAttributNichtBerechenbar(string PropertyName)
        {
            var text = string.Format("Mærkningsindstillingen indeholder attributten '{0}', som ikke er tilgængelig for den komponent, der skal mærkes.", PropertyName);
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
        <p class=""p"">{string.Format("Juster venligst mærkningsindstillingerne.", PropertyName)}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, htmlText, nameof(BauteilBeschriftungsAttributNichtBerechenbar));
        }

        /// <summary>
        /// fehlerDetails follows the colon and the literal appends a full stop. ("Pumpe", "ingen
        /// data") gives "Dimensionering af komponenten 'Pumpe' er ikke mulig: ingen data."; a
        /// detail text that already ends in a full stop yields two in a row.
        /// </summary>
        public static DitaText BauteilDimensionierungNichtMoeglich(string bauteilName, string fehlerDetails)
        {
            var text = string.Format("Dimensionering af komponenten '{0}' er ikke mulig: {1}.", bauteilName, fehlerDetails);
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
        <p class=""p"">{string.Format("Dimensionering af komponenten '{0}' er ikke mulig: {1}.", bauteilName, fehlerDetails)}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, htmlText, nameof(BauteilDimensionierungNichtMoeglich));
        }

        /// <summary>
        /// Anzahl_Bauteile is a count passed as text and placed between two sentences, e.g. "3"
        /// gives "...komponenterne 3 Komponenterne er ikke forbundet...". The HTML paragraph only
        /// asks the user to connect the consumers.
        /// </summary>
        public static DitaText BauteileSindNichtMitRohrnetzVerbunden(string Anzahl_Bauteile)
        {
            var text = string.Format("Overordnet set er komponenterne {0} Komponenterne er ikke forbundet til rørsystemet.", Anzahl_Bauteile);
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
        <p class=""p"">{string.Format("Tilslut venligst ikke-tilsluttede komponenter (forbrugere) endeligt til rørnettet.", Anzahl_Bauteile)}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, htmlText, nameof(BauteileSindNichtMitRohrnetzVerbunden));
        }

        /// <summary>
        /// One of three wrong-connection messages. This one names the component and the output
        /// connection used as an input, e.g. ("Ventil", "A2") gives "...Udgangstilslutningen 'A2'
        /// kan ikke være et input."
        /// </summary>
        public static DitaText BauteilFalschAngeschlossen_AusgangAlsEingang(string Bauteil, string AusgangsAnschluss)
        {
            var text = string.Format("Komponenten '{0}' er tilsluttet forkert: Udgangstilslutningen '{1}' kan ikke være et input.", Bauteil, AusgangsAnschluss);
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
        <p class=""p"">{string.Format("Komponenten '{0}' er tilsluttet forkert: Udgangstilslutningen '{1}' kan ikke være et input.", Bauteil, AusgangsAnschluss)}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, htmlText, nameof(BauteilFalschAngeschlossen_AusgangAlsEingang));
        }

        /// <summary>
        /// Names only the component; the fixed wording covers the output toward the consumer being
        /// used as an input.
        /// </summary>
        public static DitaText BauteilFalschAngeschlossen_AusgangZumVerbraucherKannKeinEingangSein(string Bauteil)
        {
            var text = string.Format("Komponenten '{0}' er tilsluttet forkert: Udgangen til belastningen kan ikke være en indgang.", Bauteil);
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
        <p class=""p"">{string.Format("Komponenten '{0}' er tilsluttet forkert: Udgangen til belastningen kan ikke være en indgang.", Bauteil)}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, htmlText, nameof(BauteilFalschAngeschlossen_AusgangZumVerbraucherKannKeinEingangSein));
        }

        /// <summary>
        /// Mirror of the output-as-input case: EingangsAnschluss fills {1} as the input connection
        /// that cannot be an output. Both texts carry the same sentence.
        /// </summary>
        public static DitaText BauteilFalschAngeschlossen_EingangAlsAusgang(string Bauteil, string EingangsAnschluss)
        {
            var text = string.Format("Komponenten '{0}' er tilsluttet forkert: Indgangsforbindelsen '{1}' kan ikke være en udgang.", Bauteil, EingangsAnschluss);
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
        <p class=""p"">{string.Format("Komponenten '{0}' er tilsluttet forkert: Indgangsforbindelsen '{1}' kan ikke være en udgang.", Bauteil, EingangsAnschluss)}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, htmlText, nameof(BauteilFalschAngeschlossen_EingangAlsAusgang));
        }

        /// <summary>
        /// The count comes first and the component type second, so ("3", "Ventil") gives "3
        /// Komponent(er) af typen 'Ventil' er installeret mod flowretningen."
        /// </summary>
        public static DitaText BauteilIstFalschHerumEingebaut(string Bauteilanzahl, string Bauteil)
        {
            var text = string.Format("{0} Komponent(er) af typen '{1}' er installeret mod flowretningen.", Bauteilanzahl, Bauteil);
            // The hole holds an ordinary C# string literal, so its quotes around the action name
            // are escaped with backslashes rather than doubled as in the surrounding verbatim
            // text.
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
        <p class=""p"">{string.Format("Juster justeringen, eller brug funktionen \"Drej\" i meddelelsen.", Bauteilanzahl, Bauteil)}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, htmlText, nameof(BauteilIstFalschHerumEingebaut));
        }

        /// <summary>
        /// Positive counterpart to BauteilIstFalschHerumEingebaut. It takes no input and puts the
        /// same confirmation sentence in both texts, under its own distinct nameof key.
        /// </summary>
        public static DitaText BauteilIstFalschHerumEingebaut_Success()
        {
            var text = string.Format("Alle komponenter er tegnet i henhold til deres strømningsretning.");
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
        <p class=""p"">{string.Format("Alle komponenter er tegnet i henhold til deres strømningsretning.", text)}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, htmlText, nameof(BauteilIstFalschHerumEingebaut_Success));
        }

        /// <summary>
        /// Single-component form of the not-connected message: the plain text names the component
        /// in quotes and the HTML paragraph asks for it to be connected to the pipe network.
        /// </summary>
        public static DitaText BauteilIstNichtMitRohrnetzVerbunden(string bauteil)
        {
            var text = string.Format("Komponenten '{0}' er ikke forbundet til rørnetværket.", bauteil);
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
        <p class=""p"">{string.Format("Tilslut venligst komponenten til rørnetværket.", bauteil)}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, htmlText, nameof(BauteilIstNichtMitRohrnetzVerbunden));
        }

        /// <summary>
        /// Takes two type names; only {0} is wrapped in quotes, so ("Pumpe", "Ventil") gives
        /// "Komponenttypen 'Pumpe' kan ikke bruges, da Ventil ikke kan bruges."
        /// </summary>
        public static DitaText BauteilKannNichtSoVerwendetWerden(string Bauteiltyp1, string Bauteiltyp2)
        {
            var text = string.Format("Komponenttypen '{0}' kan ikke bruges, da {1} ikke kan bruges.", Bauteiltyp1, Bauteiltyp2);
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
        <p class=""p"">{string.Format("Komponenttypen '{0}' kan ikke bruges, da {1} ikke kan bruges.", Bauteiltyp1, Bauteiltyp2)}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, htmlText, nameof(BauteilKannNichtSoVerwendetWerden));
        }

        /// <summary>
        /// Reports that the component library could not create the named component; both texts are
        /// the same sentence with Bauteil in quotes.
        /// </summary>
        public static DitaText BauteilKonnteNichtVonDerBauteilbibliothekErstelltWerden(string Bauteil)
        {
            var text = string.Format("Komponenten '{0}' kunne ikke oprettes af komponentbiblioteket.", Bauteil);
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
        <p class=""p"">{string.Format("Komponenten '{0}' kunne ikke oprettes af komponentbiblioteket.", Bauteil)}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, htmlText, nameof(BauteilKonnteNichtVonDerBauteilbibliothekErstelltWerden));
        }

        /// <summary>
        /// Fixed texts: the plain text names the unsupported crossing point, and the HTML paragraph
        /// gives the routing advice of fewer outlets or no run through that point.
        /// </summary>
        public static DitaText BauteilKreuzungsPunktWirdNichtUnterstuetzt()
        {
            var text = string.Format("Krydsningspunkt, der ikke understøttes.");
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
        <p class=""p"">{string.Format("Ret venligst kabelføringen, så antallet af udtag reduceres, eller så der ikke føres noget kabel via krydsningspunktet.")}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, htmlText, nameof(BauteilKreuzungsPunktWirdNichtUnterstuetzt));
        }

        /// <summary>
        /// bauteil opens the sentence unquoted, so "T-stykke" gives "T-stykke er ikke tilgængelig i
        /// nominel bredde. En mindre dimension måtte vælges."
        /// </summary>
        public static DitaText BauteilProduktInTeilstreckenNennweiteNichtVerfuegbar(string bauteil)
        {
            var text = string.Format("{0} er ikke tilgængelig i nominel bredde. En mindre dimension måtte vælges.", bauteil);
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
        <p class=""p"">{string.Format("{0} er ikke tilgængelig i nominel bredde. En mindre dimension måtte vælges.", bauteil)}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, htmlText, nameof(BauteilProduktInTeilstreckenNennweiteNichtVerfuegbar));
        }

        /// <summary>
        /// {0} is the component and {1} the material configuration, each in parentheses. The HTML
        /// paragraph only offers cancelling the setting or switching configuration.
        /// </summary>
        public static DitaText BauteilProduktNichtVerfuegbar(string bauteil, string produktfolge)
        {
            var text = string.Format("Den produktsekvens, der er defineret i komponenten ({0}) er ikke tilgængelig i den aktuelle materialekonfiguration ({1}).", bauteil, produktfolge);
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
        <p class=""p"">{string.Format("Annullér indstillingen, eller skift materialekonfiguration.", bauteil, produktfolge)}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, htmlText, nameof(BauteilProduktNichtVerfuegbar));
        }

        /// <summary>
        /// Argument order is component, actual flow, curve minimum, curve maximum. ("Pumpe", "2,5
        /// m³/h", "3,0 m³/h", "9,0 m³/h") gives "...Delvis sektionsvolumenstrøm: 2,5 m³/h. Minimum
        /// for karakteristisk kurve: 3,0 m³/h. Maximum: 9,0 m³/h."
        /// </summary>
        public static DitaText BauteilWirdAusserhalbSeinerKennlinieBetrieben(string Bauteil, string tatsaechlicher_Volumenstrom, string minimaler_Volumenstrom_nach_Kennlinie, string maximaler_Volumenstrom_nach_Kennlinie)
        {
            var text = string.Format("Sektionskomponenten '{0}' drives uden for sin karakteristiske kurve. Delvis sektionsvolumenstrøm: {1}. Minimum for karakteristisk kurve: {2}. Maximum: {3}.", Bauteil, tatsaechlicher_Volumenstrom, minimaler_Volumenstrom_nach_Kennlinie, maximaler_Volumenstrom_nach_Kennlinie);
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
        <p class=""p"">{string.Format("Sektionskomponenten '{0}' drives uden for sin karakteristiske kurve. Delvis sektionsvolumenstrøm: {1}. Minimum for karakteristisk kurve: {2}. Maximum: {3}.", Bauteil, tatsaechlicher_Volumenstrom, minimaler_Volumenstrom_nach_Kennlinie, maximaler_Volumenstrom_nach_Kennlinie)}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, htmlText, nameof(BauteilWirdAusserhalbSeinerKennlinieBetrieben));
        }

        /// <summary>
        /// First of three fixed mixing-process messages. This one covers a branch circulation
        /// circuit that cannot be assigned unambiguously; both texts are identical.
        /// </summary>
        public static DitaText BeimischverfahrenBittePruefenSieDieSchaltung()
        {
            var text = string.Format("Blandingsproces: Kontroller venligst kredsløbet. Cirkulationskredsløbet i forgreningssektionen kunne ikke klart tildeles et cirkulationskredsløb. Muligvis er bypass indstillet forkert?");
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
        <p class=""p"">{string.Format("Blandingsproces: Kontroller venligst kredsløbet. Cirkulationskredsløbet i forgreningssektionen kunne ikke klart tildeles et cirkulationskredsløb. Muligvis er bypass indstillet forkert?")}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, htmlText, nameof(BeimischverfahrenBittePruefenSieDieSchaltung));
        }

        /// <summary>
        /// Fixed text limiting a branch to two paths and advising several T-pieces in a row; both
        /// texts are identical.
        /// </summary>
        public static DitaText BeimischverfahrenEsIstNurEineEinfacheVerzweigungIn2WegeMoeglich()
        {
            var text = string.Format("Blandingsproces: Kun en enkelt forgrening i 2 stier er mulig. Placer venligst flere T-stykker efter hinanden, hvis dette ønskes.");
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
        <p class=""p"">{string.Format("Blandingsproces: Kun en enkelt forgrening i 2 stier er mulig. Placer venligst flere T-stykker efter hinanden, hvis dette ønskes.")}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, htmlText, nameof(BeimischverfahrenEsIstNurEineEinfacheVerzweigungIn2WegeMoeglich));
        }

        /// <summary>
        /// Fixed text saying the circulation bypass cannot be connected where the flow section
        /// splits into two paths.
        /// </summary>
        public static DitaText BeimischverfahrenVorlaufTeilstreckeTeiltSichAuf()
        {
            var text = string.Format("Blandingsproces: Flowundersektionen forgrener sig i to 2 flowveje. Du kan ikke tilslutte en cirkulationsbypass på dette sted. Tilslut bypasset et andet sted.");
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
        <p class=""p"">{string.Format("Blandingsproces: Flowundersektionen forgrener sig i to 2 flowveje. Du kan ikke tilslutte en cirkulationsbypass på dette sted. Tilslut bypasset et andet sted.")}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, htmlText, nameof(BeimischverfahrenVorlaufTeilstreckeTeiltSichAuf));
        }

        /// <summary>
        /// The literal already holds "DN " before {0}, so Nennweite should be the bare size: "50"
        /// gives "Fortsæt med rør i DN 50.", while "DN 50" would print the prefix twice.
        /// </summary>
        public static DitaText BeimUebergangZurNaechstenDruckstufeWirdDieRohrverjuengungNichtEingehalten(string Nennweite)
        {
            var text = string.Format("Den konstante rørkonus opretholdes ikke ved overgangen til næste tryktrin. Fortsæt med rør i DN {0}.", Nennweite);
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
        <p class=""p"">{string.Format("Den konstante rørkonus opretholdes ikke ved overgangen til næste tryktrin. Fortsæt med rør i DN {0}.", Nennweite)}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, htmlText, nameof(BeimUebergangZurNaechstenDruckstufeWirdDieRohrverjuengungNichtEingehalten));
        }

        /// <summary>
        /// Same wording as BauteilBeschriftungsAttributNichtBerechenbar but for any labelled object
        /// ("objekt") rather than a component, returned under its own nameof key.
        /// </summary>
        public static DitaText BeschriftungsAttributNichtBerechenbar(string PropertyName)
        {
            var text = string.Format("Mærkningsindstillingen indeholder attributten '{0}', som ikke er tilgængelig for det objekt, der skal mærkes.", PropertyName);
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
        <p class=""p"">{string.Format("Juster venligst mærkningsindstillingerne.", PropertyName)}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, htmlText, nameof(BeschriftungsAttributNichtBerechenbar));
        }

        /// <summary>
        /// Only the HTML paragraph passes both values through WebUtility.HtmlEncode, so characters
        /// such as &lt;, &gt; and &amp; in a template name or error message show as text; "fejl
        /// &lt;xml&gt;" becomes "fejl &amp;lt;xml&amp;gt;". The plain text keeps the raw values.
        /// </summary>
        public static DitaText BeschriftungsVorlageKannNichtGeladenWerden(string Beschriftungsvorlage, string Fehlermeldung)
        {
            var text = string.Format("Mærkningsskabelonen '{0}' kan ikke indlæses: {1}", Beschriftungsvorlage, Fehlermeldung);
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
        <p class=""p"">{string.Format("Mærkningsskabelonen '{0}' kan ikke indlæses: {1}", System.Net.WebUtility.HtmlEncode(Beschriftungsvorlage), System.Net.WebUtility.HtmlEncode(Fehlermeldung))}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, htmlText, nameof(BeschriftungsVorlageKannNichtGeladenWerden));
        }

        /// <summary>
        /// Argument order is component, maximum, medium temperature. ("Ventil", "90 °C", "95 °C")
        /// gives "...driftstemperatur 'Ventil' (maks. 90 °C / medium 95 °C)."
        /// </summary>
        public static DitaText BetriebstemperaturUeberschritten(string bauteil, string maximaleBetriebstemperaturInGradC, string mediumTemperaturInGradC)
        {
            var text = string.Format("Medietemperaturen overskrider komponentens maksimale driftstemperatur '{0}' (maks. {1} / medium {2}).", bauteil, maximaleBetriebstemperaturInGradC, mediumTemperaturInGradC);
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
        <p class=""p"">{string.Format("Skift venligst produktet.", bauteil, maximaleBetriebstemperaturInGradC, mediumTemperaturInGradC)}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, htmlText, nameof(BetriebstemperaturUeberschritten));
        }

        /// <summary>
        /// anzahl is the number of arc elements whose pipe cannot be bent, e.g. "2" gives "Følgende
        /// blev fundet 2 Der blev fundet buede elementer...". The HTML paragraph suggests checking
        /// the pipe series or choosing a bendable material.
        /// </summary>
        public static DitaText Bogenelement(string anzahl)
        {
            var text = string.Format("Følgende blev fundet {0} Der blev fundet buede elementer, hvis rør ikke kan bøjes.", anzahl);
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
        <p class=""p"">{string.Format("Tjek venligst den indstillede rørserie, eller vælg et andet bøjeligt rørmateriale.", anzahl)}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, htmlText, nameof(Bogenelement));
        }
    }
}
