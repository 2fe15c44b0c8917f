/*
 * Builds German advisory and error messages for pipe-network, drainage, ventilation and heating
 * checks as DitaText values, with one static factory method per message. Each method fills
 * caller-supplied, already formatted strings into a one-line summary and into a complete HTML
 * page. The HTML pages share the same head, stylesheet link and inline font rule. Each method
 * passes both texts to the DitaText constructor along with a key string that equals its own method
 * name. The methods in this file keep no fields and do not call one another, so none of them
 * relies on another having run first.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports an unvented connection pipe whose height difference exceeds the allowed value.
        /// All three parameters are display strings, so the caller formats units and decimals (for
        /// example "1,0 m" or "1,5 m") before the call.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungHoeheUnbeluefet(string maxheight, string versatz, string maxheightbelueftet)
        {
            // The outer HTML is a verbatim interpolated string, so the doubled braces in the style
            // rule become single literal CSS braces and doubled quotes become attribute quotes.
            // Any brace added to this template must also be doubled. Inside the paragraph,
            // string.Format takes index {2}, which is maxheightbelueftet. With "1,5 m" the
            // sentence ends "auf 1,5 m erweitert werden". The verbatim text keeps its leading
            // newline and tab indentation, which HTML rendering collapses to spaces. A single
            // literal brace added to that format text would make string.Format throw a
            // FormatException.
            return new DitaText(
                $"Eine unbelüftete Anschlussleitung darf Δh von {maxheight} nicht überschreiten ({versatz}). [DIN 1986-100 | Abs. 14.1.3.3]",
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
        <p class=""p"">{string.Format(@"
	  Bitte überprüfen Sie den konstruktiven Aufbau des Rohrnetzes.
	  Durch eine Belüftung der Einzelanschlussleitung kann die Höhe auf {2} erweitert werden.
  ", maxheight, versatz, maxheightbelueftet)}</p>
    </div>
  </body>
</html>",
                "AW_ObjektZuFallleitungHoeheUnbeluefet"
            );
        }

        /// <summary>
        /// Reports a vented connection pipe that is longer than the fixed 10 m limit written into
        /// the summary. The caller's gesamtlaenge string appears in parentheses after the limit.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungtLaengeBelueftet(string gesamtlaenge)
        {
            // The paragraph text is a regular string, so the escaped \r\n becomes a real CRLF at
            // the end of the hint. In the rendered HTML this is only whitespace.
            return new DitaText(
               $"Eine belüftete Anschlussleitung darf nicht länger als 10 m sein ({gesamtlaenge}). [DIN 1986-100 | Abs. 14.1.3.2]",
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
        <p class=""p"">{string.Format("Bitte überprüfen Sie den konstruktiven Aufbau des Rohrnetzes.\r\n", gesamtlaenge)}</p>
    </div>
  </body>
</html>",
               "AW_ObjektZuFallleitungtLaengeBelueftet"
           );
        }

        /// <summary>
        /// Unvented counterpart of the length check. Here the limit itself also comes from the
        /// caller as maxlaenge, so the summary reads, for example, "nicht länger als 6 m sein (7,2
        /// m)".
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungtLaengeUnbelueftet(string maxlaenge, string gesamtlaenge)
        {
            // Besides the third key argument, the summary is the only text that changes with the
            // arguments. The HTML paragraph is the same fixed review hint used by the vented
            // length message.
            return new DitaText(
               $"Eine unbelüftete Anschlussleitung darf nicht länger als {maxlaenge} sein ({gesamtlaenge}). [DIN 1986-100 | Abs. 14.1.3.3]",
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
        <p class=""p"">{string.Format("Bitte überprüfen Sie den konstruktiven Aufbau des Rohrnetzes.\r\n", maxlaenge, gesamtlaenge)}</p>
    </div>
  </body>
</html>",
               "AW_ObjektZuFallleitungtLaengeUnbelueftet"
           );
        }

        /// <summary>
        /// Reports that the summed bends of an unvented connection pipe exceed the 270° limit
        /// written into the summary. Gesamtwinkel is shown as passed, for example "315°".
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungUmlenkungUnbelueftet(string gesamtwinkel)
        {
            // The nested $@ string has no holes, so it is a plain literal. Its line break and the
            // spaces before "Durch" are kept in the markup.
            return new DitaText(
               $"Eine unbelüftete Anschlussleitung darf nicht mehr als 270° Umlenkungen haben ({gesamtwinkel}). [DIN 1986-100 | Abs. 14.1.3.1]",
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
        <p class=""p"">{$@"Bitte überprüfen Sie den konstruktiven Aufbau des Rohrnetzes.
     Durch eine Belüftung der Anschlussleitung wird die Begrenzung der maximalen Umlenkungen aufgehoben.
"}</p>
    </div>
  </body>
</html>",
               "AW_ObjektZuFallleitungUmlenkungUnbelueftet"
           );
        }

        /// <summary>
        /// Parameterless message for a sewer connection lying above the backflow level. The summary
        /// carries no standard reference.
        /// </summary>
        public static DitaText AW_RSE_KanalanbindungOberhalb()
        {
            // This summary is a plain string rather than an interpolated one, because no caller
            // data is inserted. Only the outer HTML is interpolated, for its embedded paragraph.
            return new DitaText(
               "Die Kanalanbindung befindet sich oberhalb der Rückstauebene.",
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
        <p class=""p"">{$@"Bitte überprüfen Sie die Zeichnung."}</p>
    </div>
  </body>
</html>",
               "AW_RSE_KanalanbindungOberhalb"
           );
        }

        /// <summary>
        /// Parameterless message for vent end points or vent valves lying below the backflow level.
        /// Both the method name and the key contain an umlaut, so any lookup by key has to use the
        /// exact Unicode spelling.
        /// </summary>
        public static DitaText AW_RSE_LüftungspunktUnterhalb()
        {
            // Uses the same "check the drawing" paragraph as the sewer-connection message. The two
            // messages differ only in their summary and key.
            return new DitaText(
               "Lüftungsendpunkte bzw. Belüftungsventile unterhalb der Rückstauebene.",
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
        <p class=""p"">{$@"Bitte überprüfen Sie die Zeichnung."}</p>
    </div>
  </body>
</html>",
               "AW_RSE_LüftungspunktUnterhalb"
           );
        }

        /// <summary>
        /// Reports drainage objects below the backflow level that lack both a lifting plant and a
        /// backflow stop. The summary cites the rule in brackets.
        /// </summary>
        public static DitaText AW_RSE_ObjekteunterhalbohneAHA()
        {
            return new DitaText(
               "Entwässerungsobjekte unterhalb der Rückstauebene müssen über eine Hebeanlage entwässert werden oder benötigen einen Rückstauverschluss zum Schutz gegen Rückstauwasser. [DIN EN 12056-4 | Abs. 4]",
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
        <p class=""p"">{"Der Schutz gegen Rückstau erfolgt durch Abwasserhebeanlagen mit Rückstauschleife (siehe Bilder\u00A01 und 2). Nur die Ausführung mit Rückstauschleife bietet einen hohen Grad an Sicherheit gegen Rückstau."}</p>
    </div>
  </body>
</html>",
               "AW_RSE_ObjekteunterhalbohneAHA"
           );
        }

        /// <summary>
        /// Reports a backflow stop that lacks a calming section of at least 1 m before and after
        /// it. The summary and the HTML paragraph state the same requirement.
        /// </summary>
        public static DitaText AW_RückstauVerschlussOhneBeruhigungsstrecke()
        {
            // The bracketed source tag appears only in the summary. The HTML paragraph repeats the
            // sentence without it.
            return new DitaText(
               "Vor und nach einem Rückstauverschluss muss eine Beruhigungsstrecke von mindestens 1 m eingeplant werden. [Kessel]",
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
        <p class=""p"">{$@"Vor und nach einem Rückstauverschluss muss eine Beruhigungsstrecke von mindestens 1 m eingeplant werden."}</p>
    </div>
  </body>
</html>",
               "AW_RückstauVerschlussOhneBeruhigungsstrecke"
           );
        }

        /// <summary>
        /// Reports that different usage types are connected to one collecting connection pipe. No
        /// caller data is needed.
        /// </summary>
        public static DitaText AW_SammelanschlussleitungUnterschiedlicheNutzung()
        {
            // Unlike most cited summaries here, no space separates "Abs." from the section number.
            // A caller that parses these citations has to allow for both spellings.
            return new DitaText(
               "Es ist nicht zulässig unterschiedliche Nutzungen an eine Sammelanschlussleitung anzuschließen [DIN 1986-100 | Abs.14.1.3.3]",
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
        <p class=""p"">{$@"Bitte ändern Sie die Nutzungsart oder passen Sie den Aufbau des Rohrnetzes entsprechend an."}</p>
    </div>
  </body>
</html>",
               "AW_SammelanschlussleitungUnterschiedlicheNutzung"
           );
        }

        /// <summary>
        /// Reports a direction change into a segment of type teilstreckenTyp that uses a bend
        /// sharper than 45°. The type name is quoted in single quotes in the summary, for example
        /// 'Grundleitung'.
        /// </summary>
        public static DitaText AW_SammelGrundLeitungMit90GradWinkel(string teilstreckenTyp)
        {
            // The hint text passed to string.Format contains no placeholder, so the paragraph
            // renders that text unchanged.
            return new DitaText(
               $"Richtungsänderungen in eine Teilstrecke vom Typ '{teilstreckenTyp}' dürfen nur mit Bögen ≤ 45° ausgeführt werden. [DIN 1986-100 | Abs. 6.1.6]",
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
        <p class=""p"">{string.Format("Bitte verwenden Sie nur Winkel und T-Stücke mit 45 Grad Winkeln.", teilstreckenTyp)}</p>
    </div>
  </body>
</html>",
               "AW_SammelGrundLeitungMit90GradWinkel"
           );
        }

        /// <summary>
        /// Produces the same summary as the previous method, minus the standard citation, and the
        /// same paragraph. Only the key differs, so callers can tell the two checks apart.
        /// </summary>
        public static DitaText AW_SammelleitungsDruckrohrValidierung(string teilstreckenTyp)
        {
            // The summary is the first constructor argument written on the same line as "new
            // DitaText(", unlike the methods above.
            return new DitaText($"Richtungsänderungen in eine Teilstrecke vom Typ '{teilstreckenTyp}' dürfen nur mit Bögen ≤ 45° ausgeführt werden.",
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
        <p class=""p"">{string.Format("Bitte verwenden Sie nur Winkel und T-Stücke mit 45 Grad Winkeln.", teilstreckenTyp)}</p>
    </div>
  </body>
</html>",
               "AW_SammelleitungsDruckrohrValidierung"
           );
        }

        /// <summary>
        /// Reports ventilation segments drawn on a medium other than LT. AnzahlTeilstrecken is a
        /// preformatted count, so "3" yields "3 Teilstrecke(n) sind auf dem Layer LT zu zeichnen."
        /// </summary>
        public static DitaText AW_SWFTLeitungenOhneAbflussvolumenstrom(string AnzahlTeilstrecken)
        {
            // The summary puts the count first. The HTML paragraph is a fixed instruction to
            // switch the segment medium to ventilation (LT).
            return new DitaText($"{AnzahlTeilstrecken} Teilstrecke(n) sind auf dem Layer LT zu zeichnen.",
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
        <p class=""p"">{string.Format("Es befinden sich Lüftungsteilstrecken in einem anderen Medium. Bitte passen Sie das Medium der Teilstrecke auf Lüftung (LT) an.", AnzahlTeilstrecken)}</p>
    </div>
  </body>
</html>",
               "AW_SWFTLeitungenOhneAbflussvolumenstrom"
           );
        }

        /// <summary>
        /// Reports a segment with an incoming bypass vent that cannot be sized. The HTML adds the
        /// reason, namely that no connected stack was found.
        /// </summary>
        public static DitaText AW_UmgehungslueftungOhneFallleitung()
        {
            // The verbatim paragraph literal spans two source lines, so a line break and leading
            // spaces appear inside the sentence. HTML shows them as one space.
            return new DitaText("Die Teilstrecke mit eingehender Umgehungslüftung kann nicht dimensioniert werden. [DIN 1986-100 | Abs. 14.1.6.3]",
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
        <p class=""p"">{$@"Die Teilstrecke mit eingehender Umgehungslüftung kann nicht dimensioniert werden, da keine angeschlossene 
    Fallleitung gefunden wurde. Bitte überprüfen Sie die Teilstreckentypen und nehmen Sie gegebenenfalls Änderungen vor."}</p>
    </div>
  </body>
</html>",
               "AW_UmgehungslueftungOhneFallleitung"
           );
        }

        /// <summary>
        /// Reports a disallowed change of medium along a flow path. Medium1 is the medium before
        /// the change and Medium2 the one after, as in "von 'SW' auf 'RW'".
        /// </summary>
        public static DitaText AW_UnzulässigerMediumsWechselInFließweg(string Medium1, string Medium2)
        {
            // Only the summary names the two media. The HTML paragraph asks the user to check the
            // components involved.
            return new DitaText($"Unzulässiger Wechsel des Mediums von '{Medium1}' auf '{Medium2}' im Fließweg.",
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
        <p class=""p"">{string.Format("Bitte überprüfen Sie die beteiligten Bauteile.", Medium1, Medium2)}</p>
    </div>
  </body>
</html>",
               "AW_UnzulässigerMediumsWechselInFließweg"
           );
        }

        /// <summary>
        /// Reports a sag found in the pipe system. The detail text states that sags fill pipes
        /// completely and should be avoided.
        /// </summary>
        public static DitaText AW_ZeichnungSenkeInLeitungssystem()
        {
            return new DitaText("Es wurde eine Senke gefunden.",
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
        <p class=""p"">{$@"Vollgefüllte Rohre durch Senken sind zu vermeiden."}</p>
    </div>
  </body>
</html>",
               "AW_ZeichnungSenkeInLeitungssystem"
           );
        }

        /// <summary>
        /// Recommends connecting into a stack at 88.5°. Despite the 90 in the method and key names,
        /// the text states 88,5°.
        /// </summary>
        public static DitaText FallleitungBenoetigt90GradEinleitung()
        {
            return new DitaText("Die Einleitung in eine Fallleitung sollte in 88,5° erfolgen. [DIN 1986-100 | Abs.6.2.2.1]",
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
        <p class=""p"">{$@"Bitte passen Sie den Winkel der Anschlussleitung zur Fallleitung entsprechend an."}</p>
    </div>
  </body>
</html>",
               "FallleitungBenoetigt90GradEinleitung"
           );
        }

        /// <summary>
        /// Reports a main vent that ends in a vent valve instead of a vent end point. The
        /// single-family-house exception appears in both texts.
        /// </summary>
        public static DitaText LueftungsVentilInHauptLueftung()
        {
            return new DitaText("Hauptlüftungen müssen durch einen Lüftungsendpunkt und nicht durch ein Lüftungsventil angeschlossen werden (Ausnahme: Einfamilienhaus). [DIN 1986-100 | Abs.6.5.5]",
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
        <p class=""p"">{$@"Hauptlüftungen müssen durch einen Lüftungsendpunkt und nicht durch ein Lüftungsventil angeschlossen werden (Ausnahme: Einfamilienhaus)."}</p>
    </div>
  </body>
</html>",
               "LueftungsVentilInHauptLueftung"
           );
        }

        /// <summary>
        /// Reports a collecting connection pipe beyond the limits for unvented pipes. The method
        /// name refers to a table, and the summary cites the standard section.
        /// </summary>
        public static DitaText NichtNachTab7Din1986Dimensionierbar()
        {
            // The paragraph embeds a <ul> list with two items to check, namely the venting and the
            // segment-type assignment. The markup goes into the page as written.
            return new DitaText("Die Sammelanschlussleitung übersteigt die Anwendungsgrenzen für unbelüftete Sammelanschlussleitungen. [DIN 1986-100 | Abs. 14.1.3.3]",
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
        <p class=""p"">{$@"Bitte überprüfen Sie:
    <ul>
  <li>die Belüftung der Sammelanschlussleitung</li>
  <li>die Zuweisung des Teilstreckentyps</li>
</ul>"}</p>
    </div>
  </body>
</html>",
               "NichtNachTab7Din1986Dimensionierbar"
           );
        }

        /// <summary>
        /// Reminds that indoor rainwater pipes need protection against condensation. The detail
        /// asks the user to check the insulation.
        /// </summary>
        public static DitaText RW_DaemmungInnenliegend()
        {
            // This message carries an RW prefix, like the rainwater stack check below. The AW and
            // HZ prefixed messages in this file carry different prefixes.
            return new DitaText("Innenliegende Regenwasserleitungen sind gegen Schwitzwasser zu schützen. [DIN 1986-100 | Abs. 6.3.2]",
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
        <p class=""p"">{$@"Bitte überprüfen Sie die Dämmung."}</p>
    </div>
  </body>
</html>",
               "RW_DaemmungInnenliegend"
           );
        }

        /// <summary>
        /// Reports that the highest geodetic height reached exceeds the allowed height for the
        /// chosen pipe system. HerstellerVerweis is appended directly after the period with no
        /// separator, so the caller supplies any leading space or bracket itself. An empty string
        /// ends the summary at the period.
        /// </summary>
        public static DitaText RW_EinsatzRohrsystemStauhoehe(string maximaleGeodätischeHöhe, string rohrSystem, string maxRealeGeodätischeHöhe, string herstellerVerweis)
        {
            // The summary orders its values as limit, then system, then actual value. For example,
            // "20 m", "X" and "24 m" read "von 20 m für das Rohrsystem X ist überschritten: 24 m."
            return new DitaText($"Die maximale geodätische Höhe von {maximaleGeodätischeHöhe} für das Rohrsystem {rohrSystem} ist überschritten: {maxRealeGeodätischeHöhe}.{herstellerVerweis}",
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
        <p class=""p"">{string.Format("Bitte überprüfen Sie das ausgewählte Rohrsystem und die maximale geodätische Höhe bzw. halten Sie Rücksprache mit dem Hersteller des Rohrsystems.", maximaleGeodätischeHöhe, rohrSystem, maxRealeGeodätischeHöhe, herstellerVerweis)}</p>
    </div>
  </body>
</html>",
               "RW_EinsatzRohrsystemStauhoehe"
           );
        }

        /// <summary>
        /// Parameterless message saying the mixer does not suit its use. The detail suggests
        /// rebuilding the circuit or replacing the mixer with a valve.
        /// </summary>
        public static DitaText HzPumpeVorMischer()
        {
            // The method name and key start with "Hz". The two pressure-vessel messages below
            // start with "HZ". Because the keys are passed as literal strings, this casing
            // difference carries through to them.
            return new DitaText("Mischer ist für den Einsatzzweck nicht geeignet.",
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
        <p class=""p"">{$@"Bitte ändern Sie den Schaltungsaufbau oder tauschen Sie den Mischer gegen ein Ventil."}</p>
    </div>
  </body>
</html>",
               "HzPumpeVorMischer"
           );
        }

        /// <summary>
        /// Reports an expansion vessel whose maximum fill pressure is not greater than its minimum.
        /// Both pressures are caller-formatted strings such as "2,5 bar".
        /// </summary>
        public static DitaText HZ_MAG_paMaxkleinerpaMin(string maximalerFülldruckInBar, string minimalerFülldruckInBar)
        {
            // The format text is a verbatim string with an embedded list and no placeholders. Any
            // brace added to it would need doubling, or string.Format would throw.
            return new DitaText($"Der maximale Fülldruck {maximalerFülldruckInBar} des MAG muss größer als der minimale Fülldruck {minimalerFülldruckInBar} sein.",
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
        <p class=""p"">{string.Format(@"Bitte überprüfen Sie Folgendes:<ul>
  <li>Auswahl eines MAG-Produkts mit größerem Nennvolumen</li>
  <li>Kontrolle, ob der Wasserinhalt des Systems korrekt editiert wurde</li>
</ul>", maximalerFülldruckInBar, minimalerFülldruckInBar)}</p>
    </div>
  </body>
</html>",
               "HZ_MAG_paMaxkleinerpaMin"
           );
        }

        /// <summary>
        /// Recommends that the vessel's maximum fill pressure exceed the pre-pressure by
        /// druckdifferenz. For example, "2,5 bar", "0,5 bar" and "1,5 bar" read "Der maximale
        /// Fülldruck 2,5 bar des MAG sollte 0,5 bar größer sein als der Vordruck von 1,5 bar".
        /// </summary>
        public static DitaText HZ_MAG_Reflex_Empfehlung(string maximalerFülldruckInBar, string druckdifferenz, string vordruckInBar)
        {
            // The summary ends with a bracketed source tag. The HTML paragraph only suggests
            // looking for a product with a larger nominal volume.
            return new DitaText($"Der maximale Fülldruck {maximalerFülldruckInBar} des MAG sollte {druckdifferenz} größer sein als der Vordruck von {vordruckInBar}, um eine sicherere Wasservorlage zu gewährleisten. [Reflex]",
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
        <p class=""p"">{string.Format("Bitte überprüfen Sie, ob es ein MAG-Produkt mit größerem Nennvolumen gibt.", maximalerFülldruckInBar, druckdifferenz, vordruckInBar)}</p>
    </div>
  </body>
</html>",
               "HZ_MAG_Reflex_Empfehlung"
           );
        }

        /// <summary>
        /// Reports a set primary return temperature below the calculated secondary return
        /// temperature. The first argument is the set value and the second the calculated one.
        /// </summary>
        public static DitaText PrimaerRLtemperaturKleinerErrechneterRLtemperatur(string festgelegteRücklaufTemperatur, string errechneteSekundärRücklaufTemperatur)
        {
            // The string.Format text holds no placeholder, so the paragraph is the fixed
            // instruction framed by the verbatim string's newlines and spaces.
            return new DitaText($"Die eingestellte Primär-Rücklauftemperatur von {festgelegteRücklaufTemperatur} darf nicht kleiner sein als die errechnete Sekundär-Rücklauftemperatur von {errechneteSekundärRücklaufTemperatur}.",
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
        <p class=""p"">{string.Format(@"
    Bitte passen Sie die Primär-Rücklauftemperatur entsprechend an.
  ", festgelegteRücklaufTemperatur, errechneteSekundärRücklaufTemperatur)}</p>
    </div>
  </body>
</html>",
               "PrimaerRLtemperaturKleinerErrechneterRLtemperatur"
           );
        }

        /// <summary>
        /// Reports that loading component attributes stopped once errors exceeded the given
        /// maximum. The value is a string, so a count of 10 arrives as "10".
        /// </summary>
        public static DitaText AbbruchBauteilMerkmaleLaden(string maximale_erlaubte_Fehleranzahl)
        {
            // The summary and the HTML paragraph are the same sentence, both interpolating the
            // same parameter. A change to one wording should be made to the other as well.
            return new DitaText($"Abbruch Bauteil-Merkmale laden, da es mehr als {maximale_erlaubte_Fehleranzahl} Fehler gab.",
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
        <p class=""p"">{$@"Abbruch Bauteil-Merkmale laden, da es mehr als {maximale_erlaubte_Fehleranzahl} Fehler gab."}</p>
    </div>
  </body>
</html>",
               "AbbruchBauteilMerkmaleLaden"
           );
        }

        /// <summary>
        /// Same pattern as the previous message, but for loading segment attributes. Here the
        /// inserted value is FehlerAnzahl, shown as the limit after "mehr als".
        /// </summary>
        public static DitaText AbbruchDesLadensVonTeilstreckenmerkmalen(string FehlerAnzahl)
        {
            // This method does not use a string.Format call. The inner $@ interpolation
            // substitutes FehlerAnzahl directly into the paragraph.
            return new DitaText($"Abbruch des Ladens von Teilstrecken-Merkmalen, da es mehr als {FehlerAnzahl} Fehler gab.",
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
        <p class=""p"">{$@"Abbruch des Ladens von Teilstrecken-Merkmalen, da es mehr als {FehlerAnzahl} Fehler gab."}</p>
    </div>
  </body>
</html>",
               "AbbruchDesLadensVonTeilstreckenmerkmalen"
           );
        }

        /// <summary>
        /// Parameterless message for insulation shells that lack an inner diameter. The method name
        /// repeats the summary sentence word for word.
        /// </summary>
        public static DitaText BeiMindestensEinerDaemmschaleFuerDieDaemmreiheFehltDieAngabeDesInnendurchmessers()
        {
            // The paragraph is a plain string literal inside the interpolation hole. No escaping
            // of braces is needed there unless the literal itself becomes interpolated.
            return new DitaText("Bei mindestens einer Dämmschale für die Dämmreihe fehlt die Angabe des Innendurchmessers.",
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
        <p class=""p"">{"Bei mindestens einer Dämmschale für die Dämmreihe fehlt die Angabe des Innendurchmessers."}</p>
    </div>
  </body>
</html>",
               "BeiMindestensEinerDaemmschaleFuerDieDaemmreiheFehltDieAngabeDesInnendurchmessers"
           );
        }

        /// <summary>
        /// Reports that a component is already part of the network. Bauteil is shown in single
        /// quotes, and a null value interpolates as empty, giving "Das Bauteil '' ist bereits".
        /// </summary>
        public static DitaText DasBauteilIstBereitsImNetzwerkEnthalten(string Bauteil)
        {
            // The inner $"..." is a regular interpolated string nested in the verbatim one. Its
            // single quotes need no escaping, and it repeats the summary as the paragraph.
            return new DitaText($"Das Bauteil '{Bauteil}' ist bereits im Netzwerk enthalten.",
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
        <p class=""p"">{$"Das Bauteil '{Bauteil}' ist bereits im Netzwerk enthalten."}</p>
    </div>
  </body>
</html>",
               "DasBauteilIstBereitsImNetzwerkEnthalten"
           );
        }
    }
}
