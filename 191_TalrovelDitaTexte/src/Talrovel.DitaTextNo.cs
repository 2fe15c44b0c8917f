/*
 * Builds the user-facing messages about pipe sections, media, pressures, zeta values and drawing
 * references. Each static method takes the values to report as strings and returns one new
 * DitaText, and no state is kept between calls. Every DitaText is built from three parts in the
 * same order: a one-line plain message, a complete HTML page, and a key string that equals the
 * method's name. The HTML page wraps one paragraph in a shared head that links commonltr.css and
 * sets a Segoe UI 10pt body font. That paragraph either repeats the plain message or replaces it
 * with a hint or a detail list.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    /// <summary>
    /// Dita-Texte
    /// </summary>
    public static class DitaTextFactory
    {
        /// <summary>
        /// Feilmelding for ikke tillatt nedbøyning oppdaget innenfor en inlinerdel
        /// </summary>
        public static DitaText UnzulaessigeEditierteUmlenkungImInliner()
        {
            // The three constructor arguments follow the same order in every method here: plain
            // message, HTML page, key. The HTML is a verbatim interpolated string. Doubled quotes
            // in it produce literal quote marks, and the doubled braces in the style rule produce
            // the literal CSS braces; a single brace there would open an interpolation hole and
            // fail to compile. The paragraph hole holds a nested interpolated string with no holes
            // of its own, so it yields the same sentence as the plain message.
            return new DitaText($"Ikke tillatt redigert nedbøyning innenfor en inlinerseksjon.",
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
        <p class=""p"">{$"Ikke tillatt redigert nedbøyning innenfor en inlinerseksjon."}</p>
    </div>
  </body>
</html>",
            "UnzulaessigeEditierteUmlenkungImInliner"); }

        /// <summary>
        /// Feilmelding for ikke tillatt tegnet nedbøyning oppdaget i en inlinerseksjon
        /// </summary>
        public static DitaText UnzulaessigeGezeichneteUmlenkungImInliner()
        {
            // Same structure as the edited-deflection message, with its own wording for the drawn
            // case. The key string is a literal copy of the method name and is not derived from
            // it, so renaming the method leaves the key unchanged.
            return new DitaText($"Utillatelig tegnet nedbøyning i en inlinerseksjon.",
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
        <p class=""p"">{$"Utillatelig tegnet nedbøyning i en inlinerseksjon."}</p>
    </div>
  </body>
</html>",
            "UnzulaessigeGezeichneteUmlenkungImInliner"); }

        /// <summary>
        /// Feilmelding for ugyldig kombinasjon av utgående ventilasjonskanaler
        /// </summary>
        public static DitaText UnzulaessigeKombinationLtTypen(string teilstreckenTypListe)
        {
            // The plain message ends with the caller's list of section types, inserted as given;
            // for example "LT1, LT2" produces "...ventilasjonskanaler: LT1, LT2". The HTML
            // paragraph shows a fixed instruction sentence instead of the list. That sentence
            // passes through string.Format, so adding a literal brace to it would make
            // string.Format throw FormatException unless the brace is doubled.
            return new DitaText($"Ikke tillatt kombinasjon av utgående ventilasjonskanaler: {teilstreckenTypListe}",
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
        <p class=""p"">{string.Format("Kontroller at dette er en godkjent kombinasjon av utgående ventilasjonskanaler.", teilstreckenTypListe)}</p>
    </div>
  </body>
</html>",
            "UnzulaessigeKombinationLtTypen");}

        /// <summary>
        /// Feilmelding for ugyldig kombinasjon av ventilasjons- og spillvannsrørtyper
        /// </summary>
        public static DitaText UnzulaessigeKombinationLtWw(string teilstreckenTypListe)
        {
            // Same layout as the outgoing-channel message: the list appears only in the plain
            // message, and the HTML paragraph carries a fixed instruction. A null list
            // interpolates as an empty string, so the plain message then ends right after the
            // colon and space.
            return new DitaText($"Ikke tillatt kombinasjon av ventilasjons- og spillvannsrørtyper: {teilstreckenTypListe}",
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
        <p class=""p"">{string.Format("Kontroller at dette er en tillatt kombinasjon av ventilasjons- og spillvannsrørtyper.", teilstreckenTypListe)}</p>
    </div>
  </body>
</html>",
            "UnzulaessigeKombinationLtWw");}

        /// <summary>
        /// Forespørsel for en kombinasjon av avløpsledningstyper som ikke er tillatt
        /// </summary>
        public static DitaText UnzulaessigeKombinationVonAwTeilstrecken(string teilstreckenTypListe)
        {
            // The plain message and the HTML instruction are separate literals, so editing one
            // does not change the other. The type list goes only into the plain message, and the
            // same brace rule for string.Format applies to the instruction.
            return new DitaText($"Utillatelig kombinasjon av spillvannsrørtyper: {teilstreckenTypListe}",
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
        <p class=""p"">{string.Format("Kontroller at dette er en tillatt kombinasjon av ventilasjons- og spillvannsrørledningstyper.", teilstreckenTypListe)}</p>
    </div>
  </body>
</html>",
            "UnzulaessigeKombinationVonAwTeilstrecken");}

        /// <summary>
        /// Feilmelding for ugyldig mediumendring innen underkomponenten
        /// </summary>
        public static DitaText UnzulaessigerWechselDesMediumsInnerhalbVonBauteil(string Medium1, string Medium2, string FliesswegMedium, string Einbauteil1, string Einbauteil2, string Bauteil)
        {
            // Six strings fill one sentence in this order: the medium before, the medium after,
            // the flow path's medium, the first and second sub-component, and the enclosing
            // component. For example "A", "B", "C", "E1", "E2" and "K" read as a change from A to
            // B within the C flow path from sub-component E1 to E2 of component K. The same
            // interpolation is written twice, once for each output, so both copies must be edited
            // together to stay identical.
            return new DitaText($"Ikke tillatt endring av medium fra {Medium1} til {Medium2} innenfor {FliesswegMedium} strømningsbanen fra underkomponent {Einbauteil1} til {Einbauteil2} av komponent {Bauteil}.",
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
        <p class=""p"">{$"Ikke tillatt endring av medium fra {Medium1} til {Medium2} innenfor {FliesswegMedium} strømningsbanen fra underkomponent {Einbauteil1} til {Einbauteil2} av komponent {Bauteil}."}</p>
    </div>
  </body>
</html>",
            "UnzulaessigerWechselDesMediumsInnerhalbVonBauteil");}

        /// <summary>
        /// Feilmelding fordi mediaendring ikke er tillatt innen strømningsveien
        /// </summary>
        public static DitaText UnzulaessigerWechselDesMediumsInnerhalbVonFliessweg(string Medium1, string Medium2, string FliesswegMedium, string Bauteil1, string Bauteil2)
        {
            // Variant of the sub-component message for a change between two components along a
            // flow path. It takes five strings, and the two component names fill the "mellom ...
            // og ..." part. As in the other methods that repeat their sentence, the plain message
            // and the HTML paragraph are two copies of one interpolation.
            return new DitaText($"Ikke tillatt endring av medium fra {Medium1} til {Medium2} innenfor {FliesswegMedium} strømningsbanen mellom komponentene {Bauteil1} og {Bauteil2}.",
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
        <p class=""p"">{$"Ikke tillatt endring av medium fra {Medium1} til {Medium2} innenfor {FliesswegMedium} strømningsbanen mellom komponentene {Bauteil1} og {Bauteil2}."}</p>
    </div>
  </body>
</html>",
            "UnzulaessigerWechselDesMediumsInnerhalbVonFliessweg");}

        /// <summary>
        /// Feilmelding pga. uforenlige seksjonstyper
        /// </summary>
        public static DitaText UnzulaessigeTeilstreckenTypFestlegung(string teilstreckenTypAusZeichnung, string festgelegteTeilstreckenTyp)
        {
            // Both section types appear inside double quotes. In the plain message, and in the
            // nested literal inside the HTML hole, those quotes are backslash escapes because both
            // are regular strings; the surrounding verbatim HTML uses doubled quotes instead. With
            // "AW" and "LT" the text says that changing the section type from "AW" to "LT" is not
            // allowed.
            return new DitaText($"Det er ikke tillatt å endre seksjonstypen fra \"{teilstreckenTypAusZeichnung}\" til \"{festgelegteTeilstreckenTyp}\".",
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
        <p class=""p"">{$"Det er ikke tillatt å endre seksjonstypen fra \"{teilstreckenTypAusZeichnung}\" til \"{festgelegteTeilstreckenTyp}\"."}</p>
    </div>
  </body>
</html>",
            "UnzulaessigeTeilstreckenTypFestlegung");}

        /// <summary>
        /// Feilmelding for membranekspansjonskarprodukt som ikke oppfyller kravene
        /// </summary>
        public static DitaText UnzureichendesMagProdukt(string produktNennvolumen, string mindestNennVolumen, string produktMaxDruck, string sicherheitsVentilMaxDruck)
        {
            // The four values are inserted as preformatted strings. The ">=" signs are literal
            // text that states the requirement; this method makes no comparison. Passing "25 l",
            // "35 l", "3 bar" and "6 bar" gives "Nominelt volum 25 l >= 35 l og maks. trykk 3 bar
            // >= 6 bar", so any units must already be part of the strings.
            return new DitaText($"Membranekspansjonskarproduktet oppfyller ikke alle krav: Nominelt volum {produktNennvolumen} >= {mindestNennVolumen} og maks. trykk {produktMaxDruck} >= {sicherheitsVentilMaxDruck} på sikkerhetsventilen.",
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
        <p class=""p"">{$"Membranekspansjonskarproduktet oppfyller ikke alle krav: Nominelt volum {produktNennvolumen} >= {mindestNennVolumen} og maks. trykk {produktMaxDruck} >= {sicherheitsVentilMaxDruck} på sikkerhetsventilen."}</p>
    </div>
  </body>
</html>",
            "UnzureichendesMagProdukt");}

        /// <summary>
        /// Feilmelding hvis brukerens fremløpstemperatur er forskjellig fra fremløpstemperaturen til systemet
        /// </summary>
        public static DitaText VerbraucherVorlaufTemperaturWeichtAb(string festgelegteVorlaufTemperatur, string systemVorlaufTemperatur)
        {
            // Both temperatures appear in the plain message. The HTML paragraph is a verbatim
            // string.Format literal holding a bullet list, so the paragraph element contains ul
            // markup. The literal spans several source lines and its line breaks become part of
            // the HTML. Any brace added to it would need doubling to avoid a FormatException.
            return new DitaText($"Den spesifiserte fremløpstemperaturen {festgelegteVorlaufTemperatur} til forbrukeren avviker fra temperaturen {systemVorlaufTemperatur} ved forbrukerens innløp.",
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
        <p class=""p"">{string.Format(@"Vennligst sjekk     <ul>
  <li>temperaturene ved varme- eller kuldegeneratoren, blanderen og forbrukeren</li>
  <li>koblingstypen</li>
</ul>", festgelegteVorlaufTemperatur, systemVorlaufTemperatur)}</p>
    </div>
  </body>
</html>",
            "VerbraucherVorlaufTemperaturWeichtAb");}

        /// <summary>
        /// Feilmelding for mistenkelig rørlengde
        /// </summary>
        public static DitaText VerdaechtigeRohrlaenge(string tatsaechliche_Rohrlaenge_in_Metern, string minimale_Rohrlaenge_in_Millimetern, string maximale_Rohrlaenge_in_Metern)
        {
            // Three strings fill both the plain message and the identical HTML sentence: the
            // assumed length first, then the lower and upper bounds of the accepted range. No
            // range check or unit conversion happens here. "120 m", "10 mm" and "100 m" give
            // "Antatt rørlengde: 120 m. Lengder fra 10 mm til 100 m er OK.", printed exactly as
            // the caller formatted each value.
            return new DitaText($"Antatt rørlengde: {tatsaechliche_Rohrlaenge_in_Metern}. Lengder fra {minimale_Rohrlaenge_in_Millimetern} til {maximale_Rohrlaenge_in_Metern} er OK.",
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
        <p class=""p"">{$"Antatt rørlengde: {tatsaechliche_Rohrlaenge_in_Metern}. Lengder fra {minimale_Rohrlaenge_in_Millimetern} til {maximale_Rohrlaenge_in_Metern} er OK."}</p>
    </div>
  </body>
</html>",
            "VerdaechtigeRohrlaenge");}

        /// <summary>
        /// Feilmelding når tilgjengelig trykk per meter i den mest ugunstige strømningsveien er for lite
        /// </summary>
        // ReSharper disable once IdentifierTypo
        public static DitaText VerfuegbarerDruckProMeterImUnguenstigstenFliesswegZuKlein(string minimalerDruckProMeter, string druckstufe, string druckProMeter, string eingangsDruck, string geodätischerDruckverlust, string apparateDruckverlust, string mindestFließdruck, string verfügbarerDruck, string fließwegLänge)
        {
            // Nine strings feed two different texts. The plain message, itself a verbatim
            // interpolated string, uses only the threshold, the pressure stage in single quotes
            // and the pressure per metre. The HTML paragraph uses the other six as a breakdown,
            // followed by a fixed list of possible remedies. The minus and equals signs in the
            // breakdown are layout only. For example, 4.0 bar inlet, 0.5 bar geodetic loss, 0.8
            // bar apparatus loss and 1.0 bar minimum flow pressure read as 1.7 bar available only
            // if the caller passes that consistent value, because nothing is computed here.
            return new DitaText($@"Det tilgjengelige trykket i den mest ugunstige strømningsveien bør være større enn {minimalerDruckProMeter} hvis mulig. I trykktrinnet '{druckstufe}' er dette {druckProMeter}.",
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
        <p class=""p"">{$@"<b>Detaljer om strømningsveien:</b><ul>
  <li>Innløpstrykk: {eingangsDruck}</li>
  <li>- geodetisk trykktap: : {geodätischerDruckverlust}</li>
  <li>- Apparatets trykktap: {apparateDruckverlust}</li>
  <li>- Minimum strømningstrykk: {mindestFließdruck}</li>
  <li>= tilgjengelig trykk: {verfügbarerDruck}</li>
  <li>Strømningsveiens lengde: {fließwegLänge}</li>
</ul><b>Mulige løsninger:</b><ul>
  <li>Kontroller minimum forsyningstrykk pmin(V)</li>
  <li>Kontroller lengden på strømningsveien (om nødvendig, tilpass delstrekningslengdene til virkeligheten)</li>
  <li>Endre rørnettets geometri (favoriser sentral innmating i rørnettets struktur)</li>
  <li>Reduser kravet til minste tilførselstrykk ved hydraulisk ugunstige tappepunkter</li>
  <li>Kontroller trykktapet i apparatene (vannmåler, filter, avherdingssystem, gjennomstrømningshastighet - TWE, trykkdifferanse ved kobling av individuelle/gruppe-TWE)</li>
  <li>Installer et trykkøkningssystem (DEA)</li>
</ul>"}</p>
    </div>
  </body>
</html>",
            "VerfuegbarerDruckProMeterImUnguenstigstenFliesswegZuKlein");}

        /// <summary>
        /// Feilmelding med informasjon om at mengdestrømmen til forbrukeren ikke kunne bestemmes som følge av at det ikke er funnet noe egnet produkt
        /// </summary>
        public static DitaText VolumenstromUnbekannt()
        {
            // The plain message is a regular literal with nothing to interpolate. The HTML hole
            // repeats the same sentence through a nested interpolated string with no holes, so the
            // two outputs match only while both literals are edited together.
            return new DitaText("Forbrukerens volumstrøm er ukjent, da det ikke ble funnet noe egnet produkt.",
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
        <p class=""p"">{$"Forbrukerens volumstrøm er ukjent, da det ikke ble funnet noe egnet produkt."}</p>
    </div>
  </body>
</html>",
            "VolumenstromUnbekannt");}

        /// <summary>
        /// Feilmelding pga. manglende kvs-verdi for leilighetsoverføringsstasjonen
        /// </summary>
        public static DitaText WohnungsUebergabeStationOhneKvWert(string bauteil)
        {
            // The component name appears in single quotes in the plain message only. The HTML
            // paragraph holds a fixed request to enter the kvs value, produced by string.Format,
            // so a brace added to that request would need doubling.
            return new DitaText($"Kvs-verdien mangler for '{bauteil}'.",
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
        <p class=""p"">{string.Format("Vennligst skriv inn kvs-verdien for den flate overføringsstasjonen.", bauteil)}</p>
    </div>
  </body>
</html>",
            "WohnungsUebergabeStationOhneKvWert");}

        /// <summary>
        /// Det oppstod en feil under innsetting av blokken
        /// </summary>
        public static DitaText XREF_BlockNichtEinfuegbar(string xrefFilePath)
        {
            // The file path is inserted as given into the plain message, while the HTML paragraph
            // holds a fixed request to check the block. An empty or null path leaves two spaces in
            // a row where the name would be.
            return new DitaText($"Blokken {xrefFilePath} kunne ikke settes inn i tegningen.",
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
        <p class=""p"">{string.Format("Kontroller den ugyldige blokken.", xrefFilePath)}</p>
    </div>
  </body>
</html>",
            "XREF_BlockNichtEinfuegbar");}

        /// <summary>
        /// Feilmelding for ugyldig etasjerammeplassering
        /// </summary>
        public static DitaText XREF_EtagenRahmenVorhanden()
        {
            // Takes no arguments. The plain message states the precondition that floor frames are
            // generated only in a drawing without them. The HTML paragraph gives the remedy,
            // removing the existing frames, so in this method the two texts differ.
            return new DitaText("Etasjeskillere kan bare genereres i en tegning uten etasjeskillere.",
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
        <p class=""p"">{$"Fjern eksisterende etasjeskillerammer."}</p>
    </div>
  </body>
</html>",
            "XREF_EtagenRahmenVorhanden");}

        /// <summary>
        /// Feilmelding for den eksterne referansen som ikke kan oppdateres
        /// </summary>
        public static DitaText XREF_ExterneReferenzNichtAktualisierbar(string xRefFilePath)
        {
            // Same pattern as the other external-reference messages: the path goes into the plain
            // message, the HTML paragraph is a fixed instruction, and the key string repeats this
            // method's name.
            return new DitaText($"Den eksterne referansen {xRefFilePath} kunne ikke oppdateres.",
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
        <p class=""p"">{string.Format("Sjekk den ugyldige referansen.", xRefFilePath)}</p>
    </div>
  </body>
</html>",
            "XREF_ExterneReferenzNichtAktualisierbar");}

        /// <summary>
        /// Feilmelding for ekstern referanse som ikke kunne settes inn i tegningen
        /// </summary>
        public static DitaText XREF_ExterneReferenzNichtEinfuegbar(string xrefFilePath)
        {
            // Shares its structure and its path argument with the block-insertion message. Only
            // the wording and the key string distinguish the two results.
            return new DitaText($"Den eksterne referansen {xrefFilePath} kunne ikke settes inn i tegningen.",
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
        <p class=""p"">{string.Format("Kontroller den ugyldige referansen.", xrefFilePath)}</p>
    </div>
  </body>
</html>",
            "XREF_ExterneReferenzNichtEinfuegbar");}

        /// <summary>
        /// Feilmelding merket ekstern referanse som ugyldig
        /// </summary>
        public static DitaText XREF_ExterneReferenzUngueltig(string xRefFilePath)
        {
            // The plain message reports that the drawing at the given path could not be read. Its
            // HTML instruction is the same literal as in the not-updatable reference message, so
            // the two messages render identical hint paragraphs.
            return new DitaText($"Tegningen {xRefFilePath} kunne ikke leses.",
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
        <p class=""p"">{string.Format("Sjekk den ugyldige referansen.", xRefFilePath)}</p>
    </div>
  </body>
</html>",
            "XREF_ExterneReferenzUngueltig");}

        /// <summary>
        /// Feilmelding for tegninger som ikke kan fanges opp
        /// </summary>
        public static DitaText ZeichnungKonnteNichtErfasstWerden()
        {
            // Takes no input and returns the same texts on every call. A new DitaText is still
            // created each time, because nothing is cached.
            return new DitaText("Tegningen kunne ikke fanges opp.",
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
        <p class=""p"">{$"Tegningen kunne ikke fanges opp."}</p>
    </div>
  </body>
</html>",
            "ZeichnungKonnteNichtErfasstWerden");}

        /// <summary>
        /// Melding om at symbolet er oppdatert
        /// </summary>
        public static DitaText ZeichnungskonvertierungSymbolAktualisiert(string symbolId)
        {
            // The symbol id goes into the plain message inside escaped double quotes. The HTML
            // paragraph is a fixed note that the connections may need to be connected again.
            return new DitaText($"Symbolet \"{symbolId}\" har blitt oppdatert.",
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
        <p class=""p"">{string.Format("Det kan hende at tilkoblingene må kobles til på nytt.", symbolId)}</p>
    </div>
  </body>
</html>",
            "ZeichnungskonvertierungSymbolAktualisiert");}

        /// <summary>
        /// Melding om at symbolet er erstattet
        /// </summary>
        public static DitaText ZeichnungskonvertierungSymbolAusgetauscht(string oldSymbolId, string newSymbolId)
        {
            // The old id comes first and the new id second. The plain message says the old symbol
            // has been replaced by the new one, so swapping the arguments reverses the statement.
            // The HTML paragraph is the fixed reconnect hint.
            return new DitaText($"Symbolet \"{oldSymbolId}\" er erstattet av symbolet \"{newSymbolId}\".",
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
        <p class=""p"">{string.Format("Om nødvendig må forbindelsene kobles til på nytt.", oldSymbolId, newSymbolId)}</p>
    </div>
  </body>
</html>",
            "ZeichnungskonvertierungSymbolAusgetauscht");}

        /// <summary>
        /// Feilmelding ved sjekk av verdien til zeta som ikke kan bestemmes for komponenten
        /// </summary>
        // ReSharper disable once IdentifierTypo
        public static DitaText ZetawerteVonBauteilKoennenNichtErmitteltWerden(string Anschlusssituation1, string Anschlusssituation2, string Bauteil)
        {
            return new DitaText($"Zetaverdiene {Anschlusssituation1}/{Anschlusssituation2} til \"{Bauteil}\" kan ikke bestemmes.",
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
        <p class=""p"">{$"Zetaverdiene {Anschlusssituation1}/{Anschlusssituation2} til \"{Bauteil}\" kan ikke bestemmes."}</p>
    </div>
  </body>
</html>",
            "ZetawerteVonBauteilKoennenNichtErmitteltWerden");}

        /// <summary>
        /// Parameterless message reporting that the zeta value for the inliner fitting is
        /// unavailable.
        /// </summary>
        public static DitaText ZetawertFuerDasInlinerFormstueckNichtVerfuegbar()
        {
            // The text tells the user that the calculation continues with a zeta value of 0.
            // Building the message sets no value, so that statement holds only as far as the code
            // reporting this message actually proceeds that way.
            return new DitaText($"Zetaverdien for inlinerlisten er ikke tilgjengelig. Beregningen fortsetter med en zetaverdi på 0.",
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
        <p class=""p"">{$"Zetaverdien for inlinerlisten er ikke tilgjengelig. Beregningen fortsetter med en zetaverdi på 0."}</p>
    </div>
  </body>
</html>",
            "ZetawertFuerDasInlinerFormstueckNichtVerfuegbar");}

        /// <summary>
        /// Feilmelding: Zetaverdien for stikkontaktene/nippelen med gitt DN-diameter er ikke spesifisert i VDI-datasettene.
        /// </summary>
        public static DitaText ZetawertFuerMuffenIstNichtAngegeben(string Nennweite)
        {
            // The nominal size is inserted right after "DN ", so callers pass the bare number:
            // "25" gives "DN 25", while "DN 25" would print "DN DN 25". Like the inliner message,
            // the text says the calculation goes on with zeta 0, and that is wording only.
            return new DitaText($"Zetaverdien for stikkontaktene/nipplene i DN {Nennweite} er ikke spesifisert i VDI-datasettet. Beregningen videreføres med en zetaverdi på 0.",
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
        <p class=""p"">{$"Zetaverdien for stikkontaktene/nipplene i DN {Nennweite} er ikke spesifisert i VDI-datasettet. Beregningen videreføres med en zetaverdi på 0."}</p>
    </div>
  </body>
</html>",
            "ZetawertFuerMuffenIstNichtAngegeben");}

        /// <summary>
        /// Feilmelding for zetaverdien til adapteren som kobles til to påfølgende seksjoner
        /// </summary>
        // ReSharper disable once IdentifierTypo
        public static DitaText ZetawertKannNichtErmitteltWerden(string Adapter, string Eingehendes_Rohr, string Abgehendes_Rohr)
        {
            // Three quoted names fill one sentence: the adapter, the incoming pipe and the
            // outgoing pipe in the section that follows directly. The nested literal in the HTML
            // hole uses backslash-escaped quotes, which a regular string inside a verbatim
            // interpolation hole allows.
            return new DitaText($"Zetaverdien til adapteren \"{Adapter}\" for tilkobling av \"{Eingehendes_Rohr}\" til \"{Abgehendes_Rohr}\" i den umiddelbart påfølgende seksjonen kan ikke bestemmes.",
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
        <p class=""p"">{$"Zetaverdien til adapteren \"{Adapter}\" for tilkobling av \"{Eingehendes_Rohr}\" til \"{Abgehendes_Rohr}\" i den umiddelbart påfølgende seksjonen kan ikke bestemmes."}</p>
    </div>
  </body>
</html>",
            "ZetawertKannNichtErmitteltWerden");}

        /// <summary>
        /// Feilmelding Zetaverdien til adapter 'Adapter' kunne ikke bestemmes for komponentvariabelen 'Verzweigungsbauteil'.
        /// </summary>
        // ReSharper disable once IdentifierTypo
        public static DitaText ZetawertVonAdapterKannFuerBauteilNichtErmitteltWerden(string Adapter, string Verzweigungsbauteil)
        {
            // The adapter and the branching component are each wrapped in single quotes, so
            // neither copy of the sentence needs escaping. The key again repeats the method name
            // as a literal.
            return new DitaText($"Zetaverdien til adapter '{Adapter}' for komponent '{Verzweigungsbauteil}' kan ikke bestemmes.",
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
        <p class=""p"">{$"Zetaverdien til adapter '{Adapter}' for komponent '{Verzweigungsbauteil}' kan ikke bestemmes."}</p>
    </div>
  </body>
</html>",
            "ZetawertVonAdapterKannFuerBauteilNichtErmitteltWerden");}
    }
}
