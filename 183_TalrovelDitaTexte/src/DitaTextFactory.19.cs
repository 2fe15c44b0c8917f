/*
 * Builds Dutch-language message objects for checks on ring mains, flushing paths, flow velocity,
 * PWC water content and rest pressure. Every method fills the same HTML page shell around a single
 * paragraph. It then returns a new DitaText made from a plain-text message, that HTML page and a
 * key string that repeats the method's own name. Where a method takes string parameters, they are
 * interpolated into the plain text, the HTML paragraph or both, depending on the method. Nothing
 * reads or writes shared state, so calls are independent, can happen in any order, and each
 * returns its own DitaText.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    /// <summary>
    /// Holds no fields, so the returned DitaText is the only output of any method and nothing
    /// carries over between calls.
    /// </summary>
    public static class DitaTextFactory
    {
        /// <summary>
        /// Uses the same sentence for the plain text and the HTML paragraph, and takes no input, so
        /// every call yields equal content.
        /// </summary>
        public static DitaText DieFliessgeschwindigkeitenInDerRingleitungKoennenNichtEingehaltenWerden()
        {
            // In this verbatim interpolated string, a doubled quote gives one quote and doubled
            // braces give literal CSS braces. The single-brace hole splices a string literal into
            // the paragraph. The result starts with a line break because the markup begins on the
            // line after the opening quote.
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"De stroomsnelheden in de ringleiding kunnen niet worden gehandhaafd."}</p>
    </div>
  </body>
</html>";
            // Argument order is plain text, then HTML, then key. The key is a literal copy of the
            // method name, so renaming the method leaves the key unchanged, and the two must be
            // kept in step by hand.
            return new DitaText("De stroomsnelheden in de ringleiding kunnen niet worden gehandhaafd.", htmlString, "DieFliessgeschwindigkeitenInDerRingleitungKoennenNichtEingehaltenWerden");
        }

        /// <summary>
        /// Another parameterless message whose plain text and HTML paragraph carry the identical
        /// sentence.
        /// </summary>
        public static DitaText DieFuerDieRingleitungsauslegungBerechnetenVolumenstroemeSindFehlerhaft()
        {
            // The head and style block are copied verbatim in every method, so a change to the
            // page shell has to be repeated in each one.
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"De berekende flows voor het ringleidingontwerp zijn onjuist."}</p>
    </div>
  </body>
</html>";
            // The key passed here is the exact method name, matching the pattern used throughout
            // the class.
            return new DitaText("De berekende flows voor het ringleidingontwerp zijn onjuist.", htmlString, "DieFuerDieRingleitungsauslegungBerechnetenVolumenstroemeSindFehlerhaft");
        }

        /// <summary>
        /// The key is shorter than the sentence it labels. The key follows the method name, not the
        /// message wording.
        /// </summary>
        public static DitaText DruckRegulierungInRing()
        {
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Drukreduceerventielen zijn niet toegestaan in een ringleiding."}</p>
    </div>
  </body>
</html>";
            return new DitaText("Drukreduceerventielen zijn niet toegestaan in een ringleiding.", htmlString, "DruckRegulierungInRing");
        }

        /// <summary>
        /// Parameterless, with one sentence used for both the plain text and the HTML paragraph.
        /// </summary>
        public static DitaText EinVomRingVersorgterVerbraucherDarfKeinerNutzungseinheitAngehoeren()
        {
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Een verbruiker die door de ringleiding wordt gevoed, mag tot geen enkele gebruikseenheid behoren."}</p>
    </div>
  </body>
</html>";
            return new DitaText("Een verbruiker die door de ringleiding wordt gevoed, mag tot geen enkele gebruikseenheid behoren.", htmlString, "EinVomRingVersorgterVerbraucherDarfKeinerNutzungseinheitAngehoeren");
        }

        /// <summary>
        /// Here the two texts differ. The HTML paragraph gives the corrective step, and the plain
        /// text states the problem and ends with a bracketed source tag.
        /// </summary>
        public static DitaText EsDuerfenKeineApparateInEinemRingVerwendetWerden()
        {
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Verwijder het apparaat uit de ringleiding."}</p>
    </div>
  </body>
</html>";
            // The bracketed tag appears only in the plain text. It is not in the HTML built above.
            return new DitaText("Het apparaat in de ringleiding wordt niet ondersteund. [TELVIRO]", htmlString, "EsDuerfenKeineApparateInEinemRingVerwendetWerden");
        }

        /// <summary>
        /// Follows the same split: the HTML paragraph asks the user to inspect the ring main, and
        /// the plain text reports the missing connection.
        /// </summary>
        public static DitaText EsWurdeKeinRingZwischenAbgangUndZugangErkannt()
        {
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Controleer de ringleiding op niet-aangesloten leidingen of defecten."}</p>
    </div>
  </body>
</html>";
            // As in the other tagged messages, the source tag sits at the end of the plain-text
            // sentence only.
            return new DitaText("Er is geen verbinding tussen de aansluiting en de inlaat van de ringleiding. [TELVIRO]", htmlString, "EsWurdeKeinRingZwischenAbgangUndZugangErkannt");
        }

        /// <summary>
        /// The ring count arrives as an already formatted string. It appears only in the plain
        /// text. A null argument is rendered as an empty string by interpolation.
        /// </summary>
        public static DitaText EsWurdenMehrereRingeZwischenAbgangUndZugangErkannt(string anzahlRinge)
        {
            // The nested $"..." in the paragraph has no holes, so the HTML is the same whatever
            // anzahlRinge holds.
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controleer de kabelgeleiding van de ring en controleer de ring op onbevoegde aansluitingen. De ringleiding mag niet worden aangesloten op het elektriciteitsnet."}</p>
    </div>
  </body>
</html>";
            // The count is inserted mid-sentence as given. For example, "3" yields "Het volgende
            // werd herkend 3 tussen aansluiting en inlaat ...", with no number formatting done
            // here.
            return new DitaText($"Het volgende werd herkend {anzahlRinge} tussen aansluiting en inlaat werden ringleidingen herkend. [TELVIRO]", htmlString, "EsWurdenMehrereRingeZwischenAbgangUndZugangErkannt");
        }

        /// <summary>
        /// Parameterless. The HTML explains where the filter belongs and why, and the plain text
        /// states the detected placement in one short sentence.
        /// </summary>
        public static DitaText FilterHinterDruckregulierungseinheitNichtEmpfohlen()
        {
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Het filter moet vóór de DEA of drukreduceerventiel worden geïnstalleerd om slijtage aan de fittingen te voorkomen en drukverliezen te beperken."}</p>
    </div>
  </body>
</html>";
            // The key keeps the method name, even though the plain text here is worded differently
            // from both that name and the HTML.
            return new DitaText("Filter was gepland na de verandering van de drukfase. [TELVIRO]", htmlString, "FilterHinterDruckregulierungseinheitNichtEmpfohlen");
        }

        /// <summary>
        /// Parameterless, and both texts carry the same sentence. The plain text adds the bracketed
        /// tag.
        /// </summary>
        public static DitaText ImRingDuerfenNurVavVerwendetWerden()
        {
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"In de ringleiding mag alleen afsluiter worden gebruikt."}</p>
    </div>
  </body>
</html>";
            return new DitaText("In de ringleiding mag alleen afsluiter worden gebruikt. [TELVIRO]", htmlString, "ImRingDuerfenNurVavVerwendetWerden");
        }

        /// <summary>
        /// The Internal_ prefix in the name and key matches the "Interne fout" wording, and the
        /// text is identical in both outputs.
        /// </summary>
        public static DitaText Internal_DieFliessrichtungDerZirkulationDarfBeiDerBerechnungDerVolumenstromverteilungNichtVeraendertWerden()
        {
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Interne fout: de stroomrichting van de circulatie mag niet worden veranderd bij het berekenen van de volumestroomverdeling."}</p>
    </div>
  </body>
</html>";
            // The long method name is repeated in full as the key literal, so it must match
            // character for character.
            return new DitaText("Interne fout: de stroomrichting van de circulatie mag niet worden veranderd bij het berekenen van de volumestroomverdeling.", htmlString, "Internal_DieFliessrichtungDerZirkulationDarfBeiDerBerechnungDerVolumenstromverteilungNichtVeraendertWerden");
        }

        /// <summary>
        /// Druckverlust is a caller-formatted string. It is placed in both the HTML paragraph and
        /// the plain text at the same position.
        /// </summary>
        public static DitaText Internal_EsKonnteKeineNullstelleGefundenWerden(string Druckverlust)
        {
            // The nested $"..." inside the outer hole does the parameter substitution. The outer
            // verbatim string then embeds its result as the paragraph text.
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Er kon geen nulpunt worden gevonden. In plaats daarvan werd een drukverlies van {Druckverlust} berekend."}</p>
    </div>
  </body>
</html>";
            // Given "150 Pa", both outputs read "... een drukverlies van 150 Pa berekend."
            return new DitaText($"Er kon geen nulpunt worden gevonden. In plaats daarvan werd een drukverlies van {Druckverlust} berekend.", htmlString, "Internal_EsKonnteKeineNullstelleGefundenWerden");
        }

        /// <summary>
        /// Builds the text entirely from the two arguments. Fehlermeldung comes first, followed by
        /// a fixed label, the section identifier and a period.
        /// </summary>
        public static DitaText Internal_HardyCross(string Fehlermeldung, string Durchgangsteilstrecke)
        {
            // The paragraph has no fixed sentence of its own, so the HTML is only as meaningful as
            // the Fehlermeldung text the caller supplies.
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{Fehlermeldung} Doorgangssectie: {Durchgangsteilstrecke}."}</p>
    </div>
  </body>
</html>";
            // For Fehlermeldung "Keine Konvergenz." and Durchgangsteilstrecke "12", the text
            // becomes "Keine Konvergenz. Doorgangssectie: 12.". A null argument leaves an empty
            // slot, and the label and period remain.
            return new DitaText($"{Fehlermeldung} Doorgangssectie: {Durchgangsteilstrecke}.", htmlString, "Internal_HardyCross");
        }

        /// <summary>
        /// Parameterless, with the same sentence in both outputs and no source tag.
        /// </summary>
        public static DitaText KeinRingAbgangGefunden()
        {
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Ongeldige ringleiding: geen aansluiting van de ring gevonden."}</p>
    </div>
  </body>
</html>";
            return new DitaText("Ongeldige ringleiding: geen aansluiting van de ring gevonden.", htmlString, "KeinRingAbgangGefunden");
        }

        /// <summary>
        /// All five parameters are used only in the plain text. The HTML is a fixed checklist that
        /// no argument affects.
        /// </summary>
        public static DitaText MaximaleFliessgeschwindigkeitUeberschritten(string maximale_Fliessgeschwindigkeit, string Medium, string Fliessgeschwindigkeit, string Nennweite, string Volumenstrom)
        {
            // Inside the nested non-verbatim string, each \r\n escape becomes a real carriage
            // return and line feed. This differs from the verbatim outer string, where a backslash
            // would be kept literally.
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controleer     <ul>\r\n  <li>de gebruikte buismaterialen</li>\r\n  <li>de bepaling van de nominale diameters</li>\r\n  <li>de flows</li>\r\n  <li>het leidingtracé</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>";
            // With values "2.0 m/s", "PWC", "2.4 m/s", "20" and "0.5 l/s", the bracket reads "(2.4
            // m/s voor DN 20 en 0.5 l/s)". The "DN " prefix is fixed here, so the Nennweite
            // argument is passed without it.
            return new DitaText($"Max. Max. stroomsnelheid van {maximale_Fliessgeschwindigkeit} wordt overschreden in {Medium} ringleidingssectie ({Fliessgeschwindigkeit} voor DN {Nennweite} en {Volumenstrom}).", htmlString, "MaximaleFliessgeschwindigkeitUeberschritten");
        }
        /// <summary>
        /// The failure counterpart of the _Success method below. It takes both the limit and the
        /// measured content, but neither appears in the HTML, which only gives remedies.
        /// </summary>
        public static DitaText MaximalZulaessigerPwcWasserinhaltUeberschritten(string maximaler_Wasserinhalt, string tatsaechlicher_WasserInhalt)
        {
            // The paragraph ends with trailing spaces inside the literal, and they are carried
            // into the HTML unchanged.
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controleer de buislengte en de nominale diameter of plan een gedwongen doorstroming door circulatie (PWH) of spoeltechniek (PWC).   "}</p>
    </div>
  </body>
</html>";
            // The limit fills the rule slot and the actual content goes in parentheses. For
            // example, "3 l" and "4.2 l" give "De regel 3 l wordt overschreden ... (4.2 l)."
            // followed by the bracketed source reference.
            return new DitaText($"De regel {maximaler_Wasserinhalt} wordt overschreden in de PWC individuele aansluitleiding ({tatsaechlicher_WasserInhalt}). [DIN 1988-200 | Paragraaf. 8.1]", htmlString, "MaximalZulaessigerPwcWasserinhaltUeberschritten");
        }

        /// <summary>
        /// The success variant needs only the limit, because no actual value is reported when the
        /// rule holds.
        /// </summary>
        public static DitaText MaximalZulaessigerPwcWasserinhaltUeberschritten_Success(string maximaler_Wasserinhalt)
        {
            // Unlike the failure variant, this HTML paragraph includes the parameter, so both
            // outputs name the rule.
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"De regel {maximaler_Wasserinhalt} wordt nageleefd voor alle individuele PWC-aansluitleidingen."}</p>
    </div>
  </body>
</html>";
            // The plain text adds a bracketed source reference after the same sentence that is
            // used in the HTML.
            return new DitaText($"De regel {maximaler_Wasserinhalt} wordt nageleefd voor alle individuele PWC-aansluitleidingen. [DIN 1988-200 | Paragraaf 8.1]", htmlString, "MaximalZulaessigerPwcWasserinhaltUeberschritten_Success");
        }

        /// <summary>
        /// maximaler_Druck, Bauteil and Druckueberschuss all go into the plain text only. The HTML
        /// is a fixed six-item checklist of things to verify.
        /// </summary>
        public static DitaText MaximalZulaessigerRuhedruckUeberschritten(string maximaler_Druck, string Bauteil, string Druckueberschuss)
        {
            // The list items are joined by \r\n escapes, which the nested regular string turns
            // into line-break characters in the markup.
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controleer     <ul>\r\n  <li>de minimale toevoerdruk van de druktrap</li>\r\n  <li>de maximale rustdruk van de verbruikers in de ontwerpopties</li>\r\n  <li>de geodetische hoogte van de verbruiker</li>\r\n  <li>het leidingtracé of de netwerkstructuur</li>\r\n  <li>de minimale toevoerdruk van de verbruiker</li>\r\n  <li>de noodzaak van een drukreduceerventiel</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>";
            // For example, "5 bar", "WC" and "0.5 bar" give "... rustdruk van 5 bar wordt
            // overschreden in de aansluiting van WC door 0.5 bar." followed by the bracketed
            // reference.
            return new DitaText($"De maximaal toelaatbare rustdruk van {maximaler_Druck} wordt overschreden in de aansluiting van {Bauteil} door {Druckueberschuss}. [DIN EN 806-2 | Paragraaf. 16.1]", htmlString, "MaximalZulaessigerRuhedruckUeberschritten");
        }

        /// <summary>
        /// Parameterless success message. The $ prefix on the plain text has no holes, so that text
        /// is constant.
        /// </summary>
        public static DitaText MaximalZulaessigerRuhedruckUeberschritten_Success()
        {
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"De maximaal certificaat rustdruk wordt gehandhaafd op alle aftappunten."}</p>
    </div>
  </body>
</html>";
            // Ends with the same bracketed reference as the failure variant, which ties the two
            // messages to the same rule.
            return new DitaText($"De maximaal certificaat rustdruk wordt gehandhaafd op alle aftappunten. [DIN EN 806-2 | Paragraaf 16.1]", htmlString, "MaximalZulaessigerRuhedruckUeberschritten_Success");
        }

        /// <summary>
        /// Parameterless. Only the plain text carries the source tag, and the sentence is otherwise
        /// identical.
        /// </summary>
        public static DitaText MehrAlsEineDruckstufeInSpuelAnlage()
        {
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Alle stromingstrajecten die eindigen in dezelfde B-afsluiter moeten tot dezelfde druktrap behoren."}</p>
    </div>
  </body>
</html>";
            return new DitaText("Alle stromingstrajecten die eindigen in dezelfde B-afsluiter moeten tot dezelfde druktrap behoren. [TELVIRO]", htmlString, "MehrAlsEineDruckstufeInSpuelAnlage");
        }

        /// <summary>
        /// Both diameters appear in both outputs, with a fixed "DN " prefix. Nennweite1 is the
        /// section being reported, and Nennweite2 is the preceding one.
        /// </summary>
        public static DitaText NennweitenVergroesserungImRing(string Nennweite1, string Nennweite2)
        {
            // Given "25" and "20", the paragraph reads "DN 25 is groter dan DN 20 van de vorige
            // sectie."
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Nominale diameter toename in de ringleiding: DN {Nennweite1} is groter dan DN {Nennweite2} van de vorige sectie."}</p>
    </div>
  </body>
</html>";
            // Repeats the same interpolated sentence as the HTML, so both outputs always agree for
            // a given pair of arguments.
            return new DitaText($"Nominale diameter toename in de ringleiding: DN {Nennweite1} is groter dan DN {Nennweite2} van de vorige sectie.", htmlString, "NennweitenVergroesserungImRing");
        }

        /// <summary>
        /// regelName and Volumen appear only in the plain text. The HTML explains how the volume is
        /// counted and lists items to check.
        /// </summary>
        public static DitaText PwhLeitungVerstoesstGegen3LiterRegel(string regelName, string Volumen)
        {
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Alle niet-circulerende delen in het stromingstraject of de ringleiding worden meegerekend bij het bepalen van het volume. Controleer     <ul>\r\n  <li>de aansluiting van een circulatiesysteem</li>\r\n  <li>het leidingtracé</li>\r\n  <li>de afmetingen van de secties</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>";
            // With regelName "3-Liter" and Volumen "3.4 l", the text reads "De regel 3-Liter wordt
            // overschreden ... Niet-circulerend volume: 3.4 l" followed by the bracketed
            // reference.
            return new DitaText($"De regel {regelName} wordt overschreden in het stromingstraject. Niet-circulerend volume: {Volumen} [DIN 1988-200 | Paragraaf. 9.1]", htmlString, "PwhLeitungVerstoesstGegen3LiterRegel");
        }
        /// <summary>
        /// Success variant of the method above. regelName appears in both outputs, but the HTML
        /// compares the volume with it while the plain text says the rule is kept.
        /// </summary>
        public static DitaText PwhLeitungVerstoesstGegen3LiterRegel_Success(string regelName)
        {
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Het niet-circulerende volume van de PWH-stroomtrajecten is kleiner dan {regelName}."}</p>
    </div>
  </body>
</html>";
            // The key adds _Success to the failure key, in the same way as the other success
            // methods in this class.
            return new DitaText($"De regel {regelName} wordt aangehouden voor alle PWH-stroomtrajecten. [DIN 1988-200 | Paragraaf. 9.1]", htmlString, "PwhLeitungVerstoesstGegen3LiterRegel_Success");
        }

        /// <summary>
        /// Parameterless, and the short sentence is reused unchanged for the HTML paragraph.
        /// </summary>
        public static DitaText RingleitungOhneZugehoerigeDruckstufe()
        {
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Ringleiding zonder bijbehorende druktrap."}</p>
    </div>
  </body>
</html>";
            return new DitaText("Ringleiding zonder bijbehorende druktrap.", htmlString, "RingleitungOhneZugehoerigeDruckstufe");
        }

        /// <summary>
        /// The HTML carries a longer recommendation, and the plain text reports the missing
        /// inspection shutoff with the bracketed tag.
        /// </summary>
        public static DitaText RingMussZweiVavsEnthalten()
        {
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Telviro raadt aan een afsluiter voor inspectiedoeleinden te plannen in de secties na de stromingsdeler voor ringleidingen."}</p>
    </div>
  </body>
</html>";
            return new DitaText("Ringleiding zonder inspectieafsluiting. [TELVIRO]", htmlString, "RingMussZweiVavsEnthalten");
        }

        /// <summary>
        /// The HTML lists the two calculations that are skipped. The plain text states only that
        /// the feature is unsupported.
        /// </summary>
        public static DitaText RingTstueckZapfprofilMessage()
        {
            // The literal mixes sentence text with <ul> markup and \r\n escapes, so the list
            // appears inside the paragraph element.
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"De bepaling van het tapprofiel en de uitwerptijd wordt niet ondersteund voor stromingstrajecten met een T-stuk van de ringleiding. <ul>\r\n  <li>De uitwerptijd na stagnatie wordt niet berekend.</li>\r\n  <li>De VDI6003 comfortklasse wordt niet berekend.</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>";
            return new DitaText("Berekeningen van tapprofielen en uitwerptijden worden niet ondersteund voor stromingstrajecten met T-stukken van ringleidingen.", htmlString, "RingTstueckZapfprofilMessage");
        }

        /// <summary>
        /// Parameterless. The same sentence is used in both outputs, and the plain text adds the
        /// source tag.
        /// </summary>
        public static DitaText SpuelfliesswegMitPwccMussGenauEinRegulierVentilEnthalten()
        {
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Elk spoeltraject met koudwatercirculatie moet precies één ininregelafsluiter bevatten."}</p>
    </div>
  </body>
</html>";
            return new DitaText("Elk spoeltraject met koudwatercirculatie moet precies één ininregelafsluiter bevatten. [TELVIRO]", htmlString, "SpuelfliesswegMitPwccMussGenauEinRegulierVentilEnthalten");
        }

        /// <summary>
        /// Paired with the B-valve method below. The two differ only in the valve letter and the
        /// key.
        /// </summary>
        public static DitaText SpuelfliesswegMussGenauEinAVentilEnthalten()
        {
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Elk spoelpad moet precies één spoelafsluiter A bevatten."}</p>
    </div>
  </body>
</html>";
            return new DitaText("Elk spoelpad moet precies één spoelafsluiter A bevatten. [TELVIRO]", htmlString, "SpuelfliesswegMussGenauEinAVentilEnthalten");
        }

        /// <summary>
        /// Mirrors the A-valve message with B in place of A, including the same tag and structure.
        /// </summary>
        public static DitaText SpuelfliesswegMussGenauEinBVentilEnthalten()
        {
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Elk spoelpad moet precies één spoelafsluiter B bevatten."}</p>
    </div>
  </body>
</html>";
            return new DitaText("Elk spoelpad moet precies één spoelafsluiter B bevatten. [TELVIRO]", htmlString, "SpuelfliesswegMussGenauEinBVentilEnthalten");
        }

        /// <summary>
        /// Parameterless, with an identical sentence in both outputs and no source tag.
        /// </summary>
        public static DitaText SpuelfliesswegNichtMitPwcVerbunden()
        {
            var htmlString = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Het begin van het spoeltraject is niet gekoppeld aan een PWC-sectie."}</p>
    </div>
  </body>
</html>";
            // Like every method here, it returns a new DitaText whose key is the literal method
            // name.
            return new DitaText("Het begin van het spoeltraject is niet gekoppeld aan een PWC-sectie.", htmlString, "SpuelfliesswegNichtMitPwcVerbunden");
        }
    }
}
