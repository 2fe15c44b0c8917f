/*
 * Builds ready-made Danish user messages. Each public static method takes zero or more
 * preformatted strings and interpolates them into a one-line message and into a small HTML page,
 * then passes both, plus a key string, to the DitaText constructor. No method keeps state or calls
 * another, so they can be called in any order, and every call creates a new DitaText. All pages
 * share one shell: a head linking commonltr.css with an inline font rule, and a taskbody div whose
 * single paragraph is the only part that varies. Values arrive already formatted as text, so no
 * method parses, checks or converts a number.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    /// <summary>
    /// DitaText-Factory.
    /// </summary>
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Unzulässige Kombination von abgehende Lüftungskanäle. %s
        /// </summary>
        /// <param name="teilstreckenTypListe">Teilstrecken-Typen als formatierte Lise von Teilstrecken-Typen.</param>
        public static DitaText UnzulaessigeKombinationLtTypen(string teilstreckenTypListe)
        {
            // The second argument is a verbatim interpolated string ($@). The doubled quotes in
            // the attributes become single quotes, and the doubled braces in the CSS rule become
            // literal braces; a single brace there would be read as an interpolation hole and fail
            // to compile. The paragraph content is a nested interpolated string with no holes, so
            // it is constant, and teilstreckenTypListe appears only in the first argument. The
            // third argument is a plain literal equal to the method name, not nameof, so renaming
            // the method leaves the key unchanged.
            return new DitaText($"Uautoriseret kombination af udgående ventilationskanaler: {teilstreckenTypListe}", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Sørg for, at dette er en godkendt kombination af udgående ventilationskanaler."}</p>
    </div>
  </body>
</html>", "UnzulaessigeKombinationLtTypen");
        }
        /// <summary>
        /// Unzulässige Kombination von Ventilation-Abwasser-Teilstrecken. %s
        /// </summary>
        /// <param name="teilstreckenTypListe">Teilstrecken-Typen als formatierte Lise von Teilstrecken-Typen.</param>
        public static DitaText UnzulaessigeKombinationLtWw(string teilstreckenTypListe)
        {
            // Same shape as the method above: the list of section types goes only into the
            // one-line message, and the HTML paragraph is fixed text. A null teilstreckenTypListe
            // is interpolated as an empty string, so the message then ends right after the colon
            // instead of throwing.
            return new DitaText($"Utilladelig kombination af ventilations- og spildevandsrørtyper: {teilstreckenTypListe}", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Sørg for, at dette er en tilladt kombination af ventilations- og spildevandsrørtyper."}</p>
    </div>
  </body>
</html>", "UnzulaessigeKombinationLtWw");
        }
        /// <summary>
        /// Unzulässige Kombination von Abwasser-Teilstrecken. %s
        /// </summary>
        /// <param name="teilstreckenTypListe">Teilstrecken-Typen als formatierte Lise von Teilstrecken-Typen.</param>
        public static DitaText UnzulaessigeKombinationVonAwTeilstrecken(string teilstreckenTypListe)
        {
            // The key literal is the full method name, and callers that match messages by the
            // third argument must use this exact spelling. The paragraph text is written
            // separately from the one-line message, so changing one does not change the other.
            return new DitaText($"Utilladelig kombination af spildevandsrørtyper: {teilstreckenTypListe}", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Sørg for, at der er tale om en tilladt kombination af ventilations- og spildevandsrørtyper."}</p>
    </div>
  </body>
</html>", "UnzulaessigeKombinationVonAwTeilstrecken");
        }
        /// <summary>
        /// Unzulässiger Wechsel des Mediums innerhalb von Bauteil. %s %s %s %s %s %s
        /// </summary>
        /// <param name="Medium1">Eingehende Medium.</param>
        /// <param name="Medium2">Ausgehende Medium.</param>
        /// <param name="FliesswegMedium">Die Medium der Fließweg.</param>
        /// <param name="Einbauteil1">Einbauteil 1.</param>
        /// <param name="Einbauteil2">Einbauteil 2.</param>
        /// <param name="Bauteil">Bauteil.</param>
        public static DitaText UnzulaessigerWechselDesMediumsInnerhalbVonBauteil(string Medium1, string Medium2, string FliesswegMedium, string Einbauteil1, string Einbauteil2, string Bauteil)
        {
            // All six parameters are inserted in the same order into both the one-line message and
            // the paragraph, which repeat one template; an edit to either template has to be
            // copied to the other to keep them matching. With Medium1 "A", Medium2 "B" and
            // FliesswegMedium "C", the message begins "fra A til B inden for C-strømningsvej". The
            // flow-path medium is glued to a hyphenated suffix, so a value ending in a space
            // leaves a gap before the hyphen.
            return new DitaText($"Uautoriseret skift af medie fra {Medium1} til {Medium2} inden for {FliesswegMedium}-strømningsvej fra underkomponent {Einbauteil1} til {Einbauteil2} fra komponent {Bauteil}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Uautoriseret skift af medie fra {Medium1} til {Medium2} inden for {FliesswegMedium}-strømningsvej fra underkomponent {Einbauteil1} til {Einbauteil2} fra komponent {Bauteil}."}</p>
    </div>
  </body>
</html>", "UnzulaessigerWechselDesMediumsInnerhalbVonBauteil");
        }
        /// <summary>
        /// Unzulässiger Wechsel des Mediums innerhalb von Fließweg. %s %s %s %s %s
        /// </summary>
        /// <param name="Medium1">Eingehende Medium.</param>
        /// <param name="Medium2">Ausgehende Medium.</param>
        /// <param name="FliesswegMedium">Die Medium der Fließweg.</param>
        /// <param name="Bauteil1">Bauteil1.</param>
        /// <param name="Bauteil2">Bauteil2.</param>
        public static DitaText UnzulaessigerWechselDesMediumsInnerhalbVonFliessweg(string Medium1, string Medium2, string FliesswegMedium, string Bauteil1, string Bauteil2)
        {
            // Counterpart of the preceding method for a change between two components rather than
            // within one, with five holes. Bauteil1 and Bauteil2 are joined by "og", so swapping
            // the arguments swaps the components named in the text.
            return new DitaText($"Uautoriseret skift af medie fra {Medium1} til {Medium2} inden for {FliesswegMedium}-flowvej mellem komponenterne {Bauteil1} og {Bauteil2}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Uautoriseret skift af medie fra {Medium1} til {Medium2} inden for {FliesswegMedium}-flowvej mellem komponenterne {Bauteil1} og {Bauteil2}."}</p>
    </div>
  </body>
</html>", "UnzulaessigerWechselDesMediumsInnerhalbVonFliessweg");
        }
        /// <summary>
        /// Unzulässige Teilsteckentyp Festlegung. %s %s
        /// </summary>
        /// <param name="teilstreckenTypAusZeichnung">Teilstrecken-Typ Zeichnung.</param>
        /// <param name="festgelegteTeilstreckenTyp">Festgelegte Teilstrecken-Typ.</param>
        public static DitaText UnzulaessigeTeilstreckenTypFestlegung(string teilstreckenTypAusZeichnung, string festgelegteTeilstreckenTyp)
        {
            // Both values are wrapped in single quotes inside the text, so an empty string still
            // shows up as '' and stays visible to the reader. The paragraph copies the message
            // template word for word.
            return new DitaText($"Det er ikke tilladt at ændre sektionstypen fra '{teilstreckenTypAusZeichnung}' til '{festgelegteTeilstreckenTyp}' er ikke tilladt.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Det er ikke tilladt at ændre sektionstypen fra '{teilstreckenTypAusZeichnung}' til '{festgelegteTeilstreckenTyp}' er ikke tilladt."}</p>
    </div>
  </body>
</html>", "UnzulaessigeTeilstreckenTypFestlegung");
        }
        /// <summary>
        /// Unzureichendes MAG-Produkt. %s %s %s %s
        /// </summary>
        /// <param name="produktNennvolumen">Produkt Nennvolumen [l].</param>
        /// <param name="mindestNennVolumen">Mindest Nennvolumen [l].</param>
        /// <param name="produktMaxDruck">Produkt max Druck.</param>
        /// <param name="sicherheitsVentilMaxDruck">Sicherheitsventil max Druck.</param>
        public static DitaText UnzureichendesMagProdukt(string produktNennvolumen, string mindestNennVolumen, string produktMaxDruck, string sicherheitsVentilMaxDruck)
        {
            // The four values are printed as two comparisons, each joined by a literal ">=":
            // nominal volume against minimum volume, and product pressure against safety-valve
            // pressure. The method compares nothing itself; the figures come in as text, so units
            // and decimal separators must already be applied by the caller.
            return new DitaText($"Produktet til membranekspansionsbeholderen opfylder ikke alle krav: Nominel volumen {produktNennvolumen} >= {mindestNennVolumen} og maks. tryk {produktMaxDruck} >= {sicherheitsVentilMaxDruck} af sikkerhedsventilen.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Produktet til membranekspansionsbeholderen opfylder ikke alle krav: Nominel volumen {produktNennvolumen} >= {mindestNennVolumen} og maks. tryk {produktMaxDruck} >= {sicherheitsVentilMaxDruck} af sikkerhedsventilen."}</p>
    </div>
  </body>
</html>", "UnzureichendesMagProdukt");
        }
        /// <summary>
        /// Verbraucher Vorlauftemperatur weicht ab. %s %s
        /// </summary>
        /// <param name="festgelegteVorlaufTemperatur">Festgelegte Vorlauf-Temperatur [°C].</param>
        /// <param name="systemVorlaufTemperatur">System-Vorlauf-Temperatur [°C].</param>
        public static DitaText VerbraucherVorlaufTemperaturWeichtAb(string festgelegteVorlaufTemperatur, string systemVorlaufTemperatur)
        {
            // Both temperatures appear only in the one-line message, while the HTML holds a fixed
            // checklist. The inner string is a regular interpolated string, not a verbatim one, so
            // the line breaks between list items come from System.Environment.NewLine and differ
            // by platform (CRLF on Windows, LF elsewhere). Browsers treat them as whitespace, so
            // the rendering does not change. The ul list sits inside the p element, after a run of
            // spaces carried over from the literal.
            return new DitaText($"Den specificerede fremløbstemperatur {festgelegteVorlaufTemperatur} af forbrugeren afviger fra temperaturen {systemVorlaufTemperatur} ved forbrugerens indgang.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Kontroller venligst     <ul>{System.Environment.NewLine}  <li>temperaturerne ved varme- eller kuldegeneratoren, blanderen og forbrugeren</li>{System.Environment.NewLine}  <li>koblingstypen</li>{System.Environment.NewLine}</ul>"}</p>
    </div>
  </body>
</html>", "VerbraucherVorlaufTemperaturWeichtAb");
        }
        /// <summary>
        /// Verdächtige  Rohrlänge. %s %s %s
        /// </summary>
        /// <param name="tatsaechliche_Rohrlaenge_in_Metern">Tatsächliche Rohrlänge in Metern [m].</param>
        /// <param name="minimale_Rohrlaenge_in_Millimetern">Minimale Rohrlänge in Millimetern [mm].</param>
        /// <param name="maximale_Rohrlaenge_in_Metern">Maximale Rohrlänge in Metern [m].</param>
        public static DitaText VerdaechtigeRohrlaenge(string tatsaechliche_Rohrlaenge_in_Metern, string minimale_Rohrlaenge_in_Millimetern, string maximale_Rohrlaenge_in_Metern)
        {
            // The three lengths are shown exactly as given, and the method adds no unit text,
            // conversion or range check, so whatever units the caller includes in each string are
            // what the reader sees. The message and the paragraph repeat the same template.
            return new DitaText($"Mistænkelig rørlængde: {tatsaechliche_Rohrlaenge_in_Metern}. OK er længder fra {minimale_Rohrlaenge_in_Millimetern} til {maximale_Rohrlaenge_in_Metern}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Mistænkelig rørlængde: {tatsaechliche_Rohrlaenge_in_Metern}. OK er længder fra {minimale_Rohrlaenge_in_Millimetern} til {maximale_Rohrlaenge_in_Metern}."}</p>
    </div>
  </body>
</html>", "VerdaechtigeRohrlaenge");
        }
        /// <summary>
        /// Der verfügbarer Druck pro Meter im ungünstigsten Fließweg zu klein. %s %s %s %s %s %s %s %s %s
        /// </summary>
        /// <param name="minimalerDruckProMeter">Minimaler Druckverlust pro Meter [mbar/m].</param>
        /// <param name="druckstufe">Pressure stage.</param>
        /// <param name="druckProMeter">Druckverlust pro Meter [mbar/m].</param>
        /// <param name="eingangsDruck">Eingangsdruck [mbar].</param>
        /// <param name="geodätischerDruckverlust">Geodätischer Druckverlust Fließweg [mbar].</param>
        /// <param name="apparateDruckverlust">Apparate/Armaturen Druckverlust [mbar].</param>
        /// <param name="mindestFließdruck">Mindest Fließdruck [mbar].</param>
        /// <param name="verfügbarerDruck">Verfügbarer  Druck [mbar].</param>
        /// <param name="fließwegLänge">Fließweg Länge [m].</param>
        public static DitaText VerfuegbarerDruckProMeterImUnguenstigstenFliesswegZuKlein(string minimalerDruckProMeter, string druckstufe, string druckProMeter, string eingangsDruck, string geodätischerDruckverlust, string apparateDruckverlust, string mindestFließdruck, string verfügbarerDruck, string fließwegLänge)
        {
            // Only minimalerDruckProMeter, druckstufe and druckProMeter reach the one-line
            // message; the other six parameters fill the HTML. The paragraph uses a nested
            // verbatim interpolated string ($@) so the lists can span several source lines, and
            // those line breaks and leading spaces are copied into the output. The first list lays
            // out a pressure balance as text: inlet pressure, minus geodetic loss, apparatus loss
            // and minimum flow pressure, gives available pressure, followed by the flow-path
            // length. The method computes none of it. For example, eingangsDruck "4000 mbar"
            // renders as <li>Indløbstryk: 4000 mbar</li>. The second list is fixed advice.
            return new DitaText($"Det tilgængelige tryk i den mest ugunstige strømningsvej bør være større end {minimalerDruckProMeter} hvis det er muligt. I tryktrinnet '{druckstufe}' er dette {druckProMeter}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"<b>Detaljer om strømningsvejen:</b><ul>
  <li>Indløbstryk: {eingangsDruck}</li>
  <li>- geodetisk tryktab: {geodätischerDruckverlust}</li>
  <li>- Apparatets tryktab: {apparateDruckverlust}</li>
  <li>- Minimum flowtryk: {mindestFließdruck}</li>
  <li>= tilgængeligt tryk: {verfügbarerDruck}</li>
  <li>Flowvejens længde: {fließwegLänge}</li>
</ul><b>Mulige løsninger:</b><ul>
  <li>Kontroller det minimale forsyningstryk pmin(V)</li>
  <li>Tjek flowvejens længde (juster om nødvendigt delstrækningslængder til virkeligheden)</li>
  <li>Ændr rørnettets geometri (favoriser central indføring i rørnettets struktur)</li>
  <li>Reducer kravet til minimumsflowtryk ved hydraulisk ugunstige tappesteder</li>
  <li>Tjek apparatets tryktab (vandmåler, filter, blødgøringssystem, flowhastighed - TWE, trykforskel mellem individuelle/gruppe-TWE)</li>
  <li>Installer et trykforøgende system (DEA)</li>
</ul>"}</p>
    </div>
  </body>
</html>", "VerfuegbarerDruckProMeterImUnguenstigstenFliesswegZuKlein");
        }
        /// <summary>
        /// Verbraucher Volumenstrom unbekannt
        /// </summary>
        public static DitaText VolumenstromUnbekannt()
        {
            // Takes no arguments, so every call returns a new DitaText with identical content; the
            // message and the paragraph are the same sentence.
            return new DitaText($"Forbrugerens volumenstrøm er ukendt, da der ikke blev fundet noget egnet produkt.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Forbrugerens volumenstrøm er ukendt, da der ikke blev fundet noget egnet produkt."}</p>
    </div>
  </body>
</html>", "VolumenstromUnbekannt");
        }
        /// <summary>
        /// Wohnungsübergabestation ohne Kvs-Wert. %s
        /// </summary>
        /// <param name="bauteil">Bauteil.</param>
        public static DitaText WohnungsUebergabeStationOhneKvWert(string bauteil)
        {
            // The component name is quoted in the message only. The HTML paragraph is a fixed
            // request to enter the kvs value, so the reader learns which component is meant only
            // from the first argument.
            return new DitaText($"For '{bauteil}' mangler kvs-værdien.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Indtast venligst kvs-værdien for hjemmeoverførselsstationen."}</p>
    </div>
  </body>
</html>", "WohnungsUebergabeStationOhneKvWert");
        }
        /// <summary>
        /// XREF-Block nicht Einfügbar. %s
        /// </summary>
        /// <param name="xrefFilePath">Den XRef-Dateipfad.</param>
        public static DitaText XREF_BlockNichtEinfuegbar(string xrefFilePath)
        {
            // xrefFilePath is placed unquoted in the message, so a path containing spaces runs
            // straight into the surrounding words. The HTML gives only a generic instruction to
            // check the block.
            return new DitaText($"Blokken {xrefFilePath} kunne ikke indsættes i tegningen.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Kontroller den ugyldige blok."}</p>
    </div>
  </body>
</html>", "XREF_BlockNichtEinfuegbar");
        }
        /// <summary>
        /// XREF Etagen-Rahmen vorhanden.
        /// </summary>
        public static DitaText XREF_EtagenRahmenVorhanden()
        {
            // Parameterless. The message states a precondition, namely that floor frames can only
            // be generated in a drawing that has none, and the paragraph asks for existing ones to
            // be removed. The method itself checks nothing and only produces the text.
            return new DitaText($"Gulvrammer kan kun genereres i en tegning uden gulvrammer.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Fjern eksisterende gulvrammer."}</p>
    </div>
  </body>
</html>", "XREF_EtagenRahmenVorhanden");
        }
        /// <summary>
        /// XREF externe Referenz nicht aktualisierbar
        /// </summary>
        /// <param name="xRefFilePath">Die XRef-Dateipfad.</param>
        public static DitaText XREF_ExterneReferenzNichtAktualisierbar(string xRefFilePath)
        {
            // Same pattern as the insertion messages: the path goes into the one-line message
            // only. The parameter is spelled xRefFilePath here but xrefFilePath in neighbouring
            // methods, which matters to callers that use named arguments.
            return new DitaText($"Den eksterne reference {xRefFilePath} kunne ikke opdateres.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Tjek den ugyldige reference."}</p>
    </div>
  </body>
</html>", "XREF_ExterneReferenzNichtAktualisierbar");
        }
        /// <summary>
        /// XREF externe Referenz nicht einfügbar. %s
        /// </summary>
        /// <param name="xrefFilePath">Den XRef-Dateipfad.</param>
        public static DitaText XREF_ExterneReferenzNichtEinfuegbar(string xrefFilePath)
        {
            // Differs from XREF_BlockNichtEinfuegbar only in wording and key. Both take one path
            // and use it solely in the first argument.
            return new DitaText($"Den eksterne reference {xrefFilePath} kunne ikke indsættes i tegningen.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Kontroller den ugyldige reference."}</p>
    </div>
  </body>
</html>", "XREF_ExterneReferenzNichtEinfuegbar");
        }
        /// <summary>
        /// XREF externe Referenz ungültig. %s
        /// </summary>
        /// <param name="xRefFilePath">Die XRef-Dateipfad.</param>
        public static DitaText XREF_ExterneReferenzUngueltig(string xRefFilePath)
        {
            // The message speaks of a drawing that could not be read, while the key names an
            // invalid external reference. Code that looks messages up by key must use
            // XREF_ExterneReferenzUngueltig, not the wording.
            return new DitaText($"Tegningen {xRefFilePath} kunne ikke læses.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Tjek den ugyldige reference."}</p>
    </div>
  </body>
</html>", "XREF_ExterneReferenzUngueltig");
        }
        /// <summary>
        /// Zeichnung konnte nicht erfasst werden.
        /// </summary>
        public static DitaText ZeichnungKonnteNichtErfasstWerden()
        {
            // Parameterless and fully constant. The one-line message and the paragraph are the
            // same sentence, so both must be edited together if the wording changes.
            return new DitaText($"Tegningen kunne ikke indfanges.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Tegningen kunne ikke indfanges."}</p>
    </div>
  </body>
</html>", "ZeichnungKonnteNichtErfasstWerden");
        }
        /// <summary>
        /// Zeichnungskonvertierung: Das Symbol wurde aktualisiert. %s
        /// </summary>
        /// <param name="symbolId">Die ID des aktualisierten Symbols.</param>
        public static DitaText ZeichnungskonvertierungSymbolAktualisiert(string symbolId)
        {
            // symbolId appears only in the message, in single quotes. The HTML carries a fixed
            // hint that is shared word for word with ZeichnungskonvertierungSymbolAusgetauscht.
            return new DitaText($"Symbolet '{symbolId}' er blevet opdateret.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Det kan være nødvendigt at tilslutte forbindelserne igen."}</p>
    </div>
  </body>
</html>", "ZeichnungskonvertierungSymbolAktualisiert");
        }
        /// <summary>
        /// Zeichnungskonvertierung, Das Symbol wurde ausgetauscht. %s %s
        /// </summary>
        /// <param name="oldSymbolId">Die ID des alten Symbols.</param>
        /// <param name="newSymbolId">Die ID des neuen Symbols.</param>
        public static DitaText ZeichnungskonvertierungSymbolAusgetauscht(string oldSymbolId, string newSymbolId)
        {
            // The old and new symbol IDs are inserted in that order, so passing them swapped
            // reverses the reported replacement. The paragraph is the same constant hint as for an
            // updated symbol.
            return new DitaText($"Symbolet '{oldSymbolId}' er blevet erstattet med symbolet '{newSymbolId}' symbol.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Det kan være nødvendigt at tilslutte forbindelserne igen."}</p>
    </div>
  </body>
</html>", "ZeichnungskonvertierungSymbolAusgetauscht");
        }
        /// <summary>
        /// Zetawerte von Bauteil können nicht ermittelt werden. %s %s %s
        /// </summary>
        /// <param name="Anschlusssituation1">Anschlusssituation1.</param>
        /// <param name="Anschlusssituation2">Anschlusssituation2.</param>
        /// <param name="Bauteil">Bauteil.</param>
        public static DitaText ZetawerteVonBauteilKoennenNichtErmitteltWerden(string Anschlusssituation1, string Anschlusssituation2, string Bauteil)
        {
            // The two connection situations are joined by a slash with no spaces, so "A" and "B"
            // render as A/B, and the component name is quoted. The message and the paragraph share
            // the template.
            return new DitaText($"Zeta-værdierne {Anschlusssituation1}/{Anschlusssituation2} af '{Bauteil}' kan ikke bestemmes.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Zeta-værdierne {Anschlusssituation1}/{Anschlusssituation2} af '{Bauteil}' kan ikke bestemmes."}</p>
    </div>
  </body>
</html>", "ZetawerteVonBauteilKoennenNichtErmitteltWerden");
        }
        /// <summary>
        /// Zetawert für das Inliner-Formstück ist nicht verfügbar
        /// </summary>
        public static DitaText ZetawertFuerDasInlinerFormstueckNichtVerfuegbar()
        {
            // Parameterless. The text states that the calculation continues with a zeta value of
            // 0, but this method only builds the message; the value 0 is not applied here.
            return new DitaText($"Zeta-værdien for inliner-listen er ikke tilgængelig. Beregningen fortsættes med en zeta-værdi på 0.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Zeta-værdien for inliner-listen er ikke tilgængelig. Beregningen fortsættes med en zeta-værdi på 0."}</p>
    </div>
  </body>
</html>", "ZetawertFuerDasInlinerFormstueckNichtVerfuegbar");
        }
        /// <summary>
        /// Zetawert für die Steckmuffen ist für Nennweite nicht angegeben. %s
        /// </summary>
        /// <param name="Nennweite">Nennweite.</param>
        public static DitaText ZetawertFuerMuffenIstNichtAngegeben(string Nennweite)
        {
            // Nennweite is placed directly after the literal "DN ", so a caller passing "50" gets
            // "DN 50", and a value that already starts with DN would repeat it. Like the inliner
            // message, the text announces a zeta value of 0 without applying it.
            return new DitaText($"Zeta-værdien for stikkontakterne/nipplerne i DN {Nennweite} er ikke specificeret i VDI-datasættet. Beregningen fortsættes med en zeta-værdi på 0.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Zeta-værdien for stikkontakterne/nipplerne i DN {Nennweite} er ikke specificeret i VDI-datasættet. Beregningen fortsættes med en zeta-værdi på 0."}</p>
    </div>
  </body>
</html>", "ZetawertFuerMuffenIstNichtAngegeben");
        }
        /// <summary>
        /// Zetawert von Adapter kann nicht ermittelt werden. %s %s %s
        /// </summary>
        /// <param name="Adapter">Adapter.</param>
        /// <param name="Eingehendes_Rohr">Eingehendes Rohr.</param>
        /// <param name="Abgehendes_Rohr">Abgehendes Rohr.</param>
        public static DitaText ZetawertKannNichtErmitteltWerden(string Adapter, string Eingehendes_Rohr, string Abgehendes_Rohr)
        {
            // The three names are each wrapped in single quotes and inserted in the order adapter,
            // incoming pipe, outgoing pipe. The message and the paragraph repeat the same
            // template, so argument order matters in both places.
            return new DitaText($"Zeta-værdi af adapteren '{Adapter}' for tilslutning fra '{Eingehendes_Rohr}' til '{Abgehendes_Rohr}' i det umiddelbart følgende afsnit kan ikke bestemmes.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Zeta-værdi af adapteren '{Adapter}' for tilslutning fra '{Eingehendes_Rohr}' til '{Abgehendes_Rohr}' i det umiddelbart følgende afsnit kan ikke bestemmes."}</p>
    </div>
  </body>
</html>", "ZetawertKannNichtErmitteltWerden");
        }
        /// <summary>
        /// Zetawert von Adapter kann für Bauteil nicht ermittelt werden. %s %s
        /// </summary>
        /// <param name="Adapter">Adapter.</param>
        /// <param name="Verzweigungsbauteil">Verzweigungsbauteil.</param>
        public static DitaText ZetawertVonAdapterKannFuerBauteilNichtErmitteltWerden(string Adapter, string Verzweigungsbauteil)
        {
            // Two-argument variant for an adapter at a branch component. Both names are quoted,
            // and they appear in the message and the paragraph alike.
            return new DitaText($"Zeta-værdi af adapter '{Adapter}' for komponenten '{Verzweigungsbauteil}' kan ikke bestemmes.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Zeta-værdi af adapter '{Adapter}' for komponenten '{Verzweigungsbauteil}' kan ikke bestemmes."}</p>
    </div>
  </body>
</html>", "ZetawertVonAdapterKannFuerBauteilNichtErmitteltWerden");
        }
        /// <summary>
        /// Zetawert von Bauteil kann nicht ermittelt werden. %s %s
        /// </summary>
        /// <param name="Anschlusssituation">Anschlusssituation.</param>
        /// <param name="Bauteil">Bauteil.</param>
        public static DitaText ZetawertVonBauteilKannNichtErmitteltWerden(string Anschlusssituation, string Bauteil)
        {
            // Single-situation form of ZetawerteVonBauteilKoennenNichtErmitteltWerden.
            // Anschlusssituation is inserted unquoted directly after "Zeta-værdi", and the
            // component name is in quotes.
            return new DitaText($"Zeta-værdi {Anschlusssituation} af '{Bauteil}' kan ikke bestemmes.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Zeta-værdi {Anschlusssituation} af '{Bauteil}' kan ikke bestemmes."}</p>
    </div>
  </body>
</html>", "ZetawertVonBauteilKannNichtErmitteltWerden");
        }
        /// <summary>
        /// Zirkulationssystem überflüssig.
        /// </summary>
        public static DitaText ZirkulationsSystemUeberfluessig()
        {
            // Parameterless. The message and the paragraph word the advice differently, with the
            // paragraph adding that the circulation system may be dispensable, so each must be
            // edited on its own.
            return new DitaText($"Overflødigt cirkulationssystem: Kontroller omgivelsestemperaturer og sektionslængder.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Kontroller de berørte sektioner og deres omgivelsestemperaturer. Det kan være muligt at undvære cirkulationssystemet."}</p>
    </div>
  </body>
</html>", "ZirkulationsSystemUeberfluessig");
        }
    }
}
