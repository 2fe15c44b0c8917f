/*
 * Builds German-language messages for drainage design checks as DitaText objects, with one static
 * method per message. Every method fills the same HTML page with one paragraph of guidance. That
 * page has a UTF-8 meta tag, a relative link to commonltr.css and an inline Segoe UI 10pt body
 * style. Each method then hands three values to the DitaText constructor: a one-line summary, that
 * HTML, and its own name taken via nameof. Methods with parameters only splice the caller's
 * preformatted strings into the summary, the HTML or both; none computes, converts or checks a
 * value. No state is shared, so calls can come in any order.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    /// <summary>
    /// Static and stateless: every member constructs a new DitaText on each call, and nothing is
    /// cached between calls.
    /// </summary>
    public static class DitaTextFactory
    {
        /// <summary>
        /// Takes no input, so the summary, with its DIN 1986-100 section 6.5.3 citation, and the
        /// guidance paragraph are fixed text.
        /// </summary>
        public static DitaText AW_LüftungHebeanlage()
        {
            // The $ prefix makes this an interpolated string, which is why the CSS braces are
            // doubled as {{ and }}; dropping the $ would print the doubled braces literally. The @
            // prefix is why attribute quotes are written as "". The message sits in a {"..."} hole
            // so the paragraph can later take an interpolated expression without touching the
            // markup.
            String html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Die Lüftungsleitung der Hebeanlagen darf sowohl an Hauptlüftungs- als auch an Sekundärlüftungsleitungen angeschlossen werden, nicht jedoch an Fallleitungen."}</p>
    </div>
  </body>
</html>";

            // The third argument comes from nameof, so renaming this method also changes the
            // string passed to DitaText; any code comparing against that string would need the
            // same change.
            return new DitaText("Es ist nicht zulässig Lüftungen von Hebeanlagen an Fallleitungen anzuschließen. [DIN 1986-100 | Abs. 6.5.3]", html, nameof(AW_LüftungHebeanlage));
        }


        /// <summary>
        /// No input: the summary states the limit of one drainage object per flow path, and the
        /// paragraph only asks the user to check the affected section.
        /// </summary>
        public static DitaText AW_MehrAls1EntwaesserungsObjekt()
        {

            String html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Bitte überprüfen Sie die zugehörige Teilstrecke."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Ein Fließweg darf maximal 1 Entwässerungsobjekt enthalten.", html, nameof(AW_MehrAls1EntwaesserungsObjekt));

        }


        /// <summary>
        /// The summary and the paragraph carry the same sentence; only the summary adds the
        /// bracketed source tag.
        /// </summary>
        public static DitaText AW_MehrAlsEinVakuumVentil()
        {

            String html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Es befindet sich mehr als ein Vakuumventil im Fließweg."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Es befindet sich mehr als ein Vakuumventil im Fließweg. [ACO]", html, nameof(AW_MehrAlsEinVakuumVentil));

        }


        /// <summary>
        /// Both arguments are inserted verbatim, so callers pass them already formatted with units.
        /// They appear only in the summary, while the HTML paragraph is fixed advice about pipe
        /// series and calculation options.
        /// </summary>
        public static DitaText AW_NichtGenuegendDruckInTeilstrecke(String verfügbarerDruck, String fehlenderDruck)
        {
 

            // The inner verbatim string keeps its line breaks and leading spaces inside the <p>;
            // browsers collapse that whitespace when rendering, but the raw HTML string contains
            // it.
            String html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"
     Es wurde keine Nennweitenverteilung gefunden, bei der der Druckverlust im Fließweg
     gering genug war.
     Bitte überprüfen Sie die eingestellten Rohrreihen und Berechnungsoptionen.
   "}</p>
    </div>
  </body>
</html>";

            // Example: verfügbarerDruck "500 Pa" and fehlenderDruck "120 Pa" give "...den
            // verfügbaren Druck von 500 Pa um mindestens 120 Pa." A null argument is interpolated
            // as an empty string, leaving a gap in the sentence rather than throwing.
            return new DitaText(
                $@"Zu wenig verfügbarer Druck: der Druckverlust im Fließweg überschreitet den verfügbaren Druck von {verfügbarerDruck} um mindestens {fehlenderDruck}.",
                html, nameof(AW_NichtGenuegendDruckInTeilstrecke));

        }

        /// <summary>
        /// Failure counterpart of AW_Rueckstau_Success: it takes the same parameter and uses the
        /// same sentence pattern, but calls the surface not safely floodable. Its paragraph adds
        /// the remedy of a backflow preventer or a lifting plant.
        /// </summary>
        public static DitaText AW_NichtSchadloseUeberflutung(String flächenBezeichnung)
        {
            String html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@" Staut sich das Wasser zurück, tritt dieses auf einer nicht schadlos überflutbaren Fläche aus.
  Sichern Sie diese Fläche mit einem Rückstauverschluss oder einer Abwasserhebeanlage gegen Rückstau."}</p>
    </div>
  </body>
</html>";

            // Example: flächenBezeichnung "Hof" yields "...überflutbaren Fläche 'Hof' aus." The
            // template adds the single quotes itself, so callers pass the bare name.
            return new DitaText(
                $@"Im Rückstaufall tritt das Wasser auf der nicht schadlos überflutbaren Fläche '{flächenBezeichnung}' aus.",
                html,
                nameof(AW_NichtSchadloseUeberflutung));
        }


        /// <summary>
        /// Failure message for a relief point planned outside a safely floodable area.
        /// AW_NichtSchadlosUeberflutbar_Success below is its positive counterpart, and neither
        /// takes arguments.
        /// </summary>
        public static DitaText AW_NichtSchadlosUeberflutbar()
        {   
            String html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Bitte versetzen Sie den Entspannungspunkt in eine schadlos überflutbare Fläche oder passen Sie die Eigenschaft der Fläche an."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Der Entspannungspunkt wurde nicht in einer schadlos überflutbaren Fläche verplant. [DIN 1986-100 | Abs 14.9.2]",
                html,
                nameof(AW_NichtSchadlosUeberflutbar));
        }


        /// <summary>
        /// Positive result of the same check: the summary and the paragraph repeat one sentence
        /// stating that all relief points lie in safely floodable areas.
        /// </summary>
        public static DitaText AW_NichtSchadlosUeberflutbar_Success()
        {

            String html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Alle Entspannungspunkte befinden sich in schadlos überflutbaren Flächen."}</p>
    </div>
  </body>
</html>";

            // Only the nameof value distinguishes this result from AW_NichtSchadlosUeberflutbar by
            // method name; the texts differ as well.
            return new DitaText("Alle Entspannungspunkte befinden sich in schadlos überflutbaren Flächen.",
                html,
                nameof(AW_NichtSchadlosUeberflutbar_Success));
        }

        /// <summary>
        /// notauslauf is inserted, quoted, into both the summary and the HTML paragraph, so the
        /// same name shows in both. AW_TeilstreckenWinkelGroesser90Grad is the only other method
        /// here that puts caller data into the HTML.
        /// </summary>
        public static DitaText AW_NotentwässerungAufSchadlosÜberflutbareFlächeValidierung(String notauslauf)
        {
            String html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Platzieren Sie den Notauslauf '{notauslauf}' über einer schadlos überflutbaren Fläche."}</p>
    </div>
  </body>
</html>";

            return new DitaText(
                $@"Der Notauslauf '{notauslauf}' befindet sich nicht über einer schadlos überflutbaren Fläche.",
                html,
                nameof(AW_NotentwässerungAufSchadlosÜberflutbareFlächeValidierung));
        }

        /// <summary>
        /// No input. The summary says that chaining retention components is unsupported, while the
        /// paragraph states the rule of one retention space per flow path.
        /// </summary>
        public static DitaText AW_Nur1RegenrueckhalteraumProFliessweg()
        {
            // Lower-case string here and String elsewhere are the same System.String type, so the
            // mix has no effect.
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
        <p class=""p"">{"Pro Fließweg darf es nur einen Regenrückhalteraum geben. Bitte passen Sie die Zeichnung entsprechend an."}</p>
    </div>
  </body>
</html>";

            return new DitaText(
                "Das Hintereinanderschalten von Regenrückhalteraum-Bauteilen wird nicht unterstützt.",
                html,
                nameof(AW_Nur1RegenrueckhalteraumProFliessweg));
        }


        /// <summary>
        /// bauteilName fills only the summary, in quotes. The paragraph is constant even though it
        /// is written as an interpolated string with no holes.
        /// </summary>
        public static DitaText AW_OffenerSchachtInnerhalbGebäude(String bauteilName)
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
        <p class=""p"">{$@"Es darf keinen offenen Schacht innerhalb des Gebäudes geben."}</p>
    </div>
  </body>
</html>";

            // Example: bauteilName "Schacht 1" gives "'Schacht 1' darf nur außerhalb des Gebäudes
            // verbaut werden." followed by the DIN citation.
            return new DitaText(
                $@"'{bauteilName}' darf nur außerhalb des Gebäudes verbaut werden. [DIN 1986-100 | Abs. 5.4.2]",
                html,
                nameof(AW_OffenerSchachtInnerhalbGebäude));
        }

        /// <summary>
        /// qIst fills the slot for the drain's maximum capacity and qSoll the Qsoll value in
        /// parentheses, so swapping them would report the demand as the capacity. Example: "6 l/s"
        /// and "8 l/s" give "...des Dachablaufs von 6 l/s wird überschritten (Qsoll = 8 l/s)."
        /// </summary>
        public static DitaText AW_Produktdaten_MaximalQueberschritten(String qIst, String qSoll)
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
        <p class=""p"">{$@"Bitte passen Sie die zu entwässernde Dachfläche an oder wählen Sie ein anderes Podukt aus."}</p>
    </div>
  </body>
</html>";

            return new DitaText(
                $@"Die maximale Ablaufleistung des Dachablaufs von {qIst} wird überschritten (Qsoll = {qSoll}).",
                html,
                nameof(AW_Produktdaten_MaximalQueberschritten));
        }

        /// <summary>
        /// produkteigenschaft appears, quoted, in the summary only; the paragraph asks the user to
        /// adjust the product sequence or the properties.
        /// </summary>
        public static DitaText AW_ProdukteigenschaftNichtVorhanden(String produkteigenschaft)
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
        <p class=""p"">{$@"Passen Sie die Produktfolge an oder ändern Sie die Eigenschaften."}</p>
    </div>
  </body>
</html>";

            return new DitaText(
                $@" Die Eigenschaft '{produkteigenschaft}' ist für das ausgelegte Produkt nicht verfügbar.",
                html,
                nameof(AW_ProdukteigenschaftNichtVorhanden));
        }

        /// <summary>
        /// No input. The paragraph defines usable volume as the volume pumped between the switch-on
        /// and switch-off levels, and the summary cites DIN EN 12056-4 section 3.1.8.
        /// </summary>
        public static DitaText AW_PumpStationNutzvolumen()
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
        <p class=""p"">{$@"Das Nutzvolumen ist das förderbare Volumen zwischen Einschaltniveau und Ausschaltniveau"}</p>
    </div>
  </body>
</html>";

            return new DitaText("In der Pumpstation fehlt die Angabe des Nutzvolumens. [DIN EN 12056-4 | Abs. 3.1.8]",
                html,
                nameof(AW_PumpStationNutzvolumen));
        }

        /// <summary>
        /// No input; this reports a missing throttle discharge and the paragraph names where to
        /// enter it.
        /// </summary>
        public static DitaText AW_RegenrueckhalteraumDrosselabflussFehlt()
        {
            String html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Bitte geben Sie den Drosselabfluss in den Bauteileigenschaften des Regenrückhalteraum-Bauteils an."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Im Regenrückhalteraum-Bauteil fehlt die Angabe des Drosselabflusses.",
                html,
                nameof(AW_RegenrueckhalteraumDrosselabflussFehlt));
        }

        /// <summary>
        /// Same layout as AW_RegenrueckhalteraumDrosselabflussFehlt, but it reports a missing
        /// volume instead of a missing throttle discharge.
        /// </summary>
        public static DitaText AW_RegenrueckhalteraumVolumenFehlt()
        {
            String html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Bitte geben Sie das Volumen in den Bauteileigenschaften des Regenrückhalteraum-Bauteils an."}</p>
    </div>
  </body>
</html>";


            return new DitaText("Im Regenrückhalteraum-Bauteil fehlt die Angabe des zugehörigen Volumens.",
                html,
                nameof(AW_RegenrueckhalteraumVolumenFehlt));
        }

        /// <summary>
        /// The first argument fills the slot for the current volume, so it carries a quantity
        /// rather than a component name. Example: "12 m³" and "15 m³" give "...ist mit 12 m³
        /// kleiner als das benötigte Volumen von 15 m³."
        /// </summary>
        public static DitaText AW_RegenrueckhalteraumZuKlein(String regenrückhalteraum, String benötigtesVolumen)
        {

            String html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Bitte erhöhen Sie das verfügbare Volumen in den Bauteileigenschaften des Regenrückhalteraum-Bauteils."}</p>
    </div>
  </body>
</html>";


            return new DitaText(
                $@"Das Regenrückhalteraum-Volumen ist mit {regenrückhalteraum} kleiner als das benötigte Volumen von {benötigtesVolumen}.",
                html, nameof(AW_RegenrueckhalteraumZuKlein));
        }

        /// <summary>
        /// No input. The rule in the summary, that the emergency rainfall intensity must exceed the
        /// normal one, is only worded here; this method compares no values.
        /// </summary>
        public static DitaText AW_RegenspendeNotentwässerungZuKlein()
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
        <p class=""p"">{$@"Bitte korrigieren Sie die Regenspende in den Optionen."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Die Regenspende für die Notentwässerung muss größer als die normale Regenspende sein.",
                html,
                nameof(AW_RegenspendeNotentwässerungZuKlein));
        }

        /// <summary>
        /// No input; this reports that the rainfall intensity in the options differs from the one
        /// for the project's geocoordinates.
        /// </summary>
        public static DitaText AW_RegenspendenUngueltig()
        {

            String html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Die in den Optionen hinterlegte Regenspende stimmt nicht mit den Regenspenden für die Projektdaten angegebenen Geokoordinaten überein."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Die Regenspenden in den Optionen und in den Projektdaten stimmen nicht überein.",
                html,
                nameof(AW_RegenspendenUngueltig));
        }

        /// <summary>
        /// The summary and the paragraph are the same sentence: the rainfall-change component may
        /// have only one incoming section.
        /// </summary>
        public static DitaText AW_RegenspendeNur1Eingang()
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
        <p class=""p"">{$@"Das Bauteil 'Regenspendenwechsel' darf nur eine eingehende Teilstrecke haben."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Das Bauteil 'Regenspendenwechsel' darf nur eine eingehende Teilstrecke haben.",
                html,
                nameof(AW_RegenspendeNur1Eingang));
        }

        /// <summary>
        /// Positive counterpart of AW_NichtSchadloseUeberflutung: it takes the same surface name,
        /// fills the same quoted slot and gives no remedy in its paragraph.
        /// </summary>
        public static DitaText AW_Rueckstau_Success(String flächenBezeichnung)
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
        <p class=""p"">{$@" Staut sich das Wasser zurück, tritt dieses auf der schadlos überflutbaren Fläche aus."}</p>
    </div>
  </body>
</html>";

            return new DitaText(
                $@"Im Rückstaufall tritt das Wasser auf der schadlos überflutbaren Fläche '{flächenBezeichnung}' aus.",
                html,
                nameof(AW_Rueckstau_Success)
                );
        }

        /// <summary>
        /// Same paragraph as AW_SW_GrundleitungMindestensDN80; only the required nominal size, DN
        /// 100, and the cited section differ.
        /// </summary>
        public static DitaText AW_RW_GrundleitungMindestensDN100()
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
        <p class=""p"">{"Wählen Sie in den Optionen Rohrreihen aus, welche die erforderlichen Nennweiten (oder größer) enthalten."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Eine Grundleitung muss mindestens in der Nennweite DN 100 ausgeführt werden. [DIN 1986-100 | Abs. 14.2.7.3]",
                html,
                nameof(AW_RW_GrundleitungMindestensDN100));
        }

        public static DitaText AW_SammelanschlussleitungAnwendungsgrenzenUeberschritten()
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
        <p class=""p"">{$@"Kann eine der Anwendungsgrenzen nicht erfüllt werden, handelt es sich um eine Sammelleitung, die belüftet und entsprechend DIN1986-100 Abs.14.1.5 bemessen werden muss."}</p>
    </div>
  </body>
</html>";


            return new DitaText("Die Anwendungsgrenzen für Sammelanschlussleitungen wurden überschritten, es handelt sich um eine Sammelleitung. [DIN1986-100 | Abs.14.1.3.3]",
                html,
                nameof(AW_SammelanschlussleitungAnwendungsgrenzenUeberschritten));
        }

        /// <summary>
        /// No input. The summary cites the 45° limit for bends in collective main vents, and the
        /// paragraph asks the user to check the section properties.
        /// </summary>
        public static DitaText AW_SammelhauptlüftungUmlenkung()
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
        <p class=""p"">{"Bitte überprüfen Sie die Teilstreckeneigensschaften."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Sammelhauptlüftungen sind mit Umlenkungen kleiner oder gleich 45° auszuführen. [DIN 1986-100 | Abs. 6.5.2]",
                html,
                nameof(AW_SammelhauptlüftungUmlenkung));
        }

        /// <summary>
        /// größteHauptlüftung is inserted right after "DN ", so callers pass the bare number: "100"
        /// gives "größer DN 100", while "DN 100" would print "DN DN 100". mindestDurchmesser is
        /// inserted as given, unit included.
        /// </summary>
        public static DitaText AW_SammelHauptZuKlein(String größteHauptlüftung, String mindestDurchmesser)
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
        <p class=""p"">{$@"Bitte überprüfen Sie die für die Teilstrecke verfügbaren Rohre."}</p>
    </div>
  </body>
</html>";

            return new DitaText(
                $@"Sammelhauptlüftung zu klein: es ist kein Rohr mit Nennweite größer DN {größteHauptlüftung} und einem Innendurchmesser größer gleich {mindestDurchmesser} verfügbar. [DIN 1986-100 | Abs. 14.1.6.2]",
                html, nameof(AW_SammelHauptZuKlein));

        }

        /// <summary>
        /// Arguments go in the order height, area name, maximum, the same as
        /// AW_StauhoehenValidierung, and the area name is quoted. Example: "45 mm", "Parkplatz",
        /// "40 mm" give "Die Stauhöhe von 45 mm der Freifläche 'Parkplatz' überschreitet die
        /// maximal zulässige Stauhöhe vom 40 mm."
        /// </summary>
        public static DitaText AW_StauhoehenAufFreiflaechenValidierung(String stauhöheVorhanden, String freifläche, String maxZulStauhöhe)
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
        <p class=""p"">{$@" Verkleinern Sie die zu entwässernde Fläche."}</p>
    </div>
  </body>
</html>";

            return new DitaText(
                $@"Die Stauhöhe von {stauhöheVorhanden} der Freifläche '{freifläche}' überschreitet die maximal zulässige Stauhöhe vom {maxZulStauhöhe}.",
                html,
                nameof(AW_StauhoehenAufFreiflaechenValidierung));
        }

        /// <summary>
        /// Roof-area version of the previous method with the same argument order. It differs in
        /// using the word Dachfläche and in also suggesting a product change.
        /// </summary>
        public static DitaText AW_StauhoehenValidierung(String stauhöheVorhanden, String dachfläche, String maxZulStauhöhe)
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
        <p class=""p"">{$@" Verkleinern Sie die zu entwässernde Fläche oder wechseln sie das gewählte Produkt."}</p>
    </div>
  </body>
</html>";

            return new DitaText(
                $@"Die Stauhöhe von {stauhöheVorhanden} der Dachfläche '{dachfläche}' überschreitet die maximal zulässige Stauhöhe vom {maxZulStauhöhe}.",
                html,
                nameof(AW_StauhoehenValidierung));
        }

        /// <summary>
        /// Same paragraph as AW_RW_GrundleitungMindestensDN100; only the required nominal size, DN
        /// 80, and the cited section differ.
        /// </summary>
        public static DitaText AW_SW_GrundleitungMindestensDN80()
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
        <p class=""p"">{"Wählen Sie in den Optionen Rohrreihen aus, welche die erforderlichen Nennweiten (oder größer) enthalten."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Eine Grundleitung muss mindestens in der Nennweite DN 80 ausgeführt werden. [DIN 1986-100 | Abs. 14.1.5.3]",
                html,
                nameof(AW_SW_GrundleitungMindestensDN80));
        }

        /// <summary>
        /// No input. The summary's "(en)" covers one or several affected sections, since no count
        /// is passed in.
        /// </summary>
        public static DitaText AW_TeilstreckentypNichtBestimmbar()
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
        <p class=""p"">{"Der Teilstreckentyp konnte nicht aus der Zeichnung ermittelt werden. Bitte überprüfen Sie die betroffenen Teilstrecken."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Teilstreckentyp(en) nicht ermittelbar.",
                html,
                nameof(AW_TeilstreckentypNichtBestimmbar));
        }

        /// <summary>
        /// All four values go into the summary and the paragraph through the same sentence, so the
        /// two stay in step. The threshold is the caller's minWinkel, not a constant in this
        /// method. Example: "30", "T1", "T2", "45" give "Der Winkel 30 Grad zwischen der
        /// Teilstrecke T1 und der Teilstrecke T2 muss größer 45 Grad sein."
        /// </summary>
        public static DitaText AW_TeilstreckenWinkelGroesser90Grad(String winkel, String teilstrecke1, String teilstrecke2, String minWinkel)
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
        <p class=""p"">{$@"Der Winkel {winkel} Grad zwischen der Teilstrecke {teilstrecke1} und der Teilstrecke {teilstrecke2} muss größer {minWinkel} Grad sein."}</p>
    </div>
  </body>
</html>";

            return new DitaText($@"Der Winkel {winkel} Grad zwischen der Teilstrecke {teilstrecke1} und der Teilstrecke {teilstrecke2} muss größer {minWinkel} Grad sein.",
                html,
                nameof(AW_TeilstreckenWinkelGroesser90Grad));
        }


    }
}
