/*
 * Builds German-language notices for a piping and drainage design tool. Each static factory method
 * returns a new DitaText built from three parts: a one-line plain message, a small standalone HTML
 * page for the same notice, and the method's own name obtained through nameof. The methods share
 * no state, can be called in any order, and allocate a fresh object on every call. All HTML pages
 * repeat one template with a charset meta tag, a linked stylesheet and an inline body style, and
 * differ only in the paragraph text. Callers pass already formatted strings, so units, decimals
 * and number formats come from the caller.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
  public static partial class DitaTextFactory
  {
    /// <summary>
    /// Both texts carry the same sentence. The paragraph is a nested interpolated string, so the
    /// three arguments are filled in before the outer verbatim string places the result in the
    /// HTML. A null argument interpolates as an empty string, so a null Ursache gives "...
    /// (Ursache: )". Inside the verbatim template, quotes are doubled and the CSS braces are
    /// written as {{ }} so they are not read as holes; single braces there would not compile.
    /// Example: Bauteiltyp "Kugelhahn" and Nennweite "25" yield "Keine geeignete 'Kugelhahn'
    /// Armatur in DN 25 gefunden."
    /// </summary>
    public static DitaText KeinePassendeArmaturInNennweiteGefunden(string Bauteiltyp, string Nennweite, string Ursache) => new DitaText(
        $"Keine geeignete '{Bauteiltyp}' Armatur in DN {Nennweite} gefunden. (Ursache: {Ursache})",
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
        <p class=""p"">{$"Keine geeignete '{Bauteiltyp}' Armatur in DN {Nennweite} gefunden. (Ursache: {Ursache})"}</p>
    </div>
  </body>
</html>",
nameof(KeinePassendeArmaturInNennweiteGefunden));

    /// <summary>
    /// The single value appears once in each text, and the plain and HTML sentences are identical.
    /// They are separate literals, though, so a wording change has to be made in both places or the
    /// two outputs will differ.
    /// </summary>
    public static DitaText KeinePassendeKupplungGefunden(string Rohranschluss) => new DitaText(
                $"Keine passende Kupplung gefunden, um zwei Rohre mit dem Anschluss {Rohranschluss} zu verbinden.",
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
        <p class=""p"">{$"Keine passende Kupplung gefunden, um zwei Rohre mit dem Anschluss {Rohranschluss} zu verbinden."}</p>
    </div>
  </body>
</html>",
    nameof(KeinePassendeKupplungGefunden));

    /// <summary>
    /// The text tells the user that the calculation continues with a zeta value of 0. That 0 is
    /// fixed in both strings and is not a parameter. Example: Nennweite "32" gives "...
    /// Muffen/Nippel in DN 32 in den Produktdaten gefunden."
    /// </summary>
    public static DitaText KeinePassendenMuffenGefunden(string Nennweite) => new DitaText(
        $"Es wurden keine passenden Muffen/Nippel in DN {Nennweite} in den Produktdaten gefunden. Es wird mit einem Zetawert von 0 weitergerechnet.",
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
        <p class=""p"">{$"Es wurden keine passenden Muffen/Nippel in DN {Nennweite} in den Produktdaten gefunden. Es wird mit einem Zetawert von 0 weitergerechnet."}</p>
    </div>
  </body>
</html>",
nameof(KeinePassendenMuffenGefunden));

    /// <summary>
    /// Ursache is appended in parentheses at the end of both texts. An empty or null Ursache still
    /// leaves the "(Ursache: )" frame in place.
    /// </summary>
    public static DitaText KeineRohrfolgeHinterlegt(string Ursache) => new DitaText(
        $"Es ist keine Rohrfolge für die Teilstrecke hinterlegt. Bitte prüfen Sie die Optionen. (Ursache: {Ursache})",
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
        <p class=""p"">{$"Es ist keine Rohrfolge für die Teilstrecke hinterlegt. Bitte prüfen Sie die Optionen. (Ursache: {Ursache})"}</p>
    </div>
  </body>
</html>",
nameof(KeineRohrfolgeHinterlegt));

    /// <summary>
    /// The two texts differ here. The plain message names the requested power through leistungInkW.
    /// The HTML paragraph holds only a fixed instruction to run a full calculation and does not use
    /// the parameter. The value is inserted as given, so passing "45" without a unit produces "...
    /// eine Leistung von 45 hat." with no unit shown.
    /// </summary>
    public static DitaText KeineThermoboxGefunden(string leistungInkW) => new DitaText(
        $"Mit der Schnellauslegung wurde keine KTS Frischwasserstation gefunden, die eine Leistung von {leistungInkW} hat.",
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
        <p class=""p"">{$"Bitte führen Sie eine vollständige KTS Berechnung zur Auswahl einer geeigneten KTS Frischwasserstation durch."}</p>
    </div>
  </body>
</html>",
nameof(KeineThermoboxGefunden));

    /// <summary>
    /// Takes no parameters, so every call produces the same content. The plain text states the
    /// problem, while the HTML paragraph holds a different fixed hint: check the pipe product
    /// sequence and the schema for fixed nominal sizes.
    /// </summary>
    public static DitaText KeinGemeinsamesFallLeitungsRohr() => new DitaText(
        "Es gibt kein Rohr, dass für alle Teilstrecken der Fallleitung zur Verfügung steht.",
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
        <p class=""p"">{$"Bitte überprüfen Sie die Rohr-Produktfolge und das Schema auf festgesetzte Nennweiten."}</p>
    </div>
  </body>
</html>",
nameof(KeinGemeinsamesFallLeitungsRohr));

    /// <summary>
    /// The leading $ on the plain string has no holes, so that string is an ordinary constant. The
    /// plain text ends with a bracketed standard reference that the HTML paragraph leaves out; the
    /// rest of the sentence is the same in both.
    /// </summary>
    public static DitaText KeinKappenVentilVorMag() => new DitaText(
        $"In der Zuleitung zu einem Membranausdehnungsgefäß sollte ein Kappenventil enthalten sein. [DIN EN 12828]",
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
        <p class=""p"">{$"In der Zuleitung zu einem Membranausdehnungsgefäß sollte ein Kappenventil enthalten sein."}</p>
    </div>
  </body>
</html>",
nameof(KeinKappenVentilVorMag));

    /// <summary>
    /// The component name and nominal size fill identical plain and HTML sentences, with
    /// Bauteilname wrapped in single quotes. Example: Bauteilname "Abzweig" and Nennweite "100"
    /// give "Für das Bauteil 'Abzweig' wurde kein passendes Formstück in DN 100 ...".
    /// </summary>
    public static DitaText KeinPassendesFormstueck(string Bauteilname, string Nennweite) => new DitaText(
        $"Für das Bauteil '{Bauteilname}' wurde kein passendes Formstück in DN {Nennweite} in den Produktdaten gefunden.",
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
        <p class=""p"">{$"Für das Bauteil '{Bauteilname}' wurde kein passendes Formstück in DN {Nennweite} in den Produktdaten gefunden."}</p>
    </div>
  </body>
</html>",
nameof(KeinPassendesFormstueck));

    /// <summary>
    /// The plain message is the same sentence as in KeinPassendesFormstueck, but the nameof
    /// identifier differs. The HTML paragraph holds a different fixed explanation about system
    /// limits and the nominal sizes required for stacks with main ventilation, so Bauteilname and
    /// Nennweite appear only in the plain text. The inner literal is a regular string, not a
    /// verbatim one, so \r\n becomes a real carriage return and line feed, which HTML renders as
    /// ordinary whitespace.
    /// </summary>
    public static DitaText KeinPassendesFormstueckBackFlipBottomTurn(string Bauteilname, string Nennweite) => new DitaText(
        $"Für das Bauteil '{Bauteilname}' wurde kein passendes Formstück in DN {Nennweite} in den Produktdaten gefunden.",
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
        <p class=""p"">{$"Die Dimensionierung ist außerhalb der Systemgrenzen von Geberit Silent-Pro SuperTube. \r\n  Nach dem Geberit-Regelwerk sind die Fallleitungen mit der Hauptlüftung komplett mit DN 90 oder DN 100 auszuführen."}</p>
    </div>
  </body>
</html>",
nameof(KeinPassendesFormstueckBackFlipBottomTurn));

    /// <summary>
    /// Parameterless generic variant: no component or size is named, and both texts are the same
    /// short sentence.
    /// </summary>
    public static DitaText KeinPassendesFormstueckGefunden() => new DitaText(
        "Kein passendes Formstück gefunden.",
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
        <p class=""p"">{$"Kein passendes Formstück gefunden."}</p>
    </div>
  </body>
</html>",
nameof(KeinPassendesFormstueckGefunden));

    /// <summary>
    /// Same parameterless pattern, with matching plain text and paragraph.
    /// KeinPassendesRohrVerfuegbar below opens with the same sentence but adds size and
    /// pressure-loss values, so only the nameof identifiers tell the two apart.
    /// </summary>
    public static DitaText KeinPassendesRohrFuerTeilstreckeVerfuegbar() => new DitaText(
        "Kein passendes Rohr für Teilstrecke verfügbar.",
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
        <p class=""p"">{$"Kein passendes Rohr für Teilstrecke verfügbar."}</p>
    </div>
  </body>
</html>",
nameof(KeinPassendesRohrFuerTeilstreckeVerfuegbar));

    /// <summary>
    /// Three caller-formatted values fill both texts. The actual and target pressure losses arrive
    /// as strings, so the caller decides units and rounding. Example: "40", "350 Pa/m" and "200
    /// Pa/m" yield "... Druckverlust von Rohr in DN 40: 350 Pa/m. Angestrebter Druckverlust: 200
    /// Pa/m."
    /// </summary>
    public static DitaText KeinPassendesRohrVerfuegbar(string Nennweite, string Druckverlust, string angestrebter_DruckVerlust) => new DitaText(
        $"Kein passendes Rohr für Teilstrecke verfügbar. Druckverlust von Rohr in DN {Nennweite}: {Druckverlust}. Angestrebter Druckverlust: {angestrebter_DruckVerlust}.",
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
        <p class=""p"">{$"Kein passendes Rohr für Teilstrecke verfügbar. Druckverlust von Rohr in DN {Nennweite}: {Druckverlust}. Angestrebter Druckverlust: {angestrebter_DruckVerlust}."}</p>
    </div>
  </body>
</html>",
nameof(KeinPassendesRohrVerfuegbar));

    /// <summary>
    /// Puts the opening pressure and the heat generator output into one sentence, identical in both
    /// texts. Both parameters are strings, so swapping the two arguments at a call site compiles
    /// and silently puts each value in the other's place.
    /// </summary>
    public static DitaText KeinPassendesSicherheitsventilGefunden(string AnsprechDruck, string WaermeErzeugerLeistung) => new DitaText(
        $"Es wurde kein Sicherheitsventil gefunden, das bei einem Ansprechdruck von {AnsprechDruck} die Wärmeerzeugerleistung von {WaermeErzeugerLeistung} absichern kann.",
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
        <p class=""p"">{$"Es wurde kein Sicherheitsventil gefunden, das bei einem Ansprechdruck von {AnsprechDruck} die Wärmeerzeugerleistung von {WaermeErzeugerLeistung} absichern kann."}</p>
    </div>
  </body>
</html>",
nameof(KeinPassendesSicherheitsventilGefunden));

    /// <summary>
    /// Both identifiers are wrapped in single quotes in each text, so an empty HerstellerId still
    /// shows up as '' to the reader.
    /// </summary>
    public static DitaText KeinProduktFuerHerstellerIdUndArtikelnummerGefunden(string HerstellerId, string Artikelnummer) => new DitaText(
        $"Es konnte kein Produkt mit der HerstellerId '{HerstellerId}' und Artikelnummer '{Artikelnummer}' gefunden werden.",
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
        <p class=""p"">{$"Es konnte kein Produkt mit der HerstellerId '{HerstellerId}' und Artikelnummer '{Artikelnummer}' gefunden werden."}</p>
    </div>
  </body>
</html>",
nameof(KeinProduktFuerHerstellerIdUndArtikelnummerGefunden));

    /// <summary>
    /// ProduktLink is inserted unquoted into both texts, so an empty value gives "Kein Produkt für
    /// gefunden." with a double space.
    /// </summary>
    public static DitaText KeinProduktGefunden(string ProduktLink) => new DitaText(
        $"Kein Produkt für {ProduktLink} gefunden.",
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
        <p class=""p"">{$"Kein Produkt für {ProduktLink} gefunden."}</p>
    </div>
  </body>
</html>",
nameof(KeinProduktGefunden));

    /// <summary>
    /// The message reports that no pipe exists in the draw-off point's connection size and that
    /// another size is used instead. Example: Bauteilnennweite "15" and Rohrnennweite "20" give
    /// "... Anschlussnennweite DN 15 der Entnahmestelle. Weiter mit Rohr in DN 20." The method does
    /// not compare the two sizes, so equal values are printed as passed.
    /// </summary>
    public static DitaText KeinRohrVerfuegbarInAnschlussnennweite(string Bauteilnennweite, string Rohrnennweite) => new DitaText(
        $"Kein Rohr verfügbar in Anschlussnennweite DN {Bauteilnennweite} der Entnahmestelle. Weiter mit Rohr in DN {Rohrnennweite}.",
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
        <p class=""p"">{$"Kein Rohr verfügbar in Anschlussnennweite DN {Bauteilnennweite} der Entnahmestelle. Weiter mit Rohr in DN {Rohrnennweite}."}</p>
    </div>
  </body>
</html>",
nameof(KeinRohrVerfuegbarInAnschlussnennweite));

    /// <summary>
    /// Same shape as KeinRohrVerfuegbarInAnschlussnennweite, except the first size is one fixed by
    /// hand rather than the connection size. Both texts match.
    /// </summary>
    public static DitaText KeinRohrVerfuegbarInManuellFestgelegterNennweite(string festgelegte_Nennweite, string Rohrnennweite) => new DitaText(
        $"Kein Rohr verfügbar in manuell festgelegter Nennweite DN {festgelegte_Nennweite}. Weiter mit Rohr in DN {Rohrnennweite}.",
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
        <p class=""p"">{$"Kein Rohr verfügbar in manuell festgelegter Nennweite DN {festgelegte_Nennweite}. Weiter mit Rohr in DN {Rohrnennweite}."}</p>
    </div>
  </body>
</html>",
nameof(KeinRohrVerfuegbarInManuellFestgelegterNennweite));

    /// <summary>
    /// Parameterless. The plain text states that the return line lacks a non-return valve, and the
    /// HTML paragraph adds the reason, avoiding faulty circulation, as a separate fixed sentence.
    /// </summary>
    public static DitaText KeinRueckflussVerhinderer() => new DitaText(
        "Es ist kein Rückflussverhinderer in der Rücklaufleitung vorhanden.",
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
        <p class=""p"">{$"Um Fehlzirkulation zu vermeiden ist es zwingend erforderlich einen Rückflussverhinderer in die Rücklaufleitung vorzusehen."}</p>
    </div>
  </body>
</html>",
nameof(KeinRueckflussVerhinderer));

    /// <summary>
    /// Parameterless, with identical plain and HTML wording about a mixer bypass that has no
    /// connected return section.
    /// </summary>
    public static DitaText KeinRuecklaufAnBypass() => new DitaText(
        "Der Mischer-Bypass ist mit keiner Rücklauf-Teilstrecke verbunden.",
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
        <p class=""p"">{$"Der Mischer-Bypass ist mit keiner Rücklauf-Teilstrecke verbunden."}</p>
    </div>
  </body>
</html>",
nameof(KeinRuecklaufAnBypass));

    /// <summary>
    /// Narrower than KeinPassendesSicherheitsventilGefunden: only the opening pressure is named,
    /// and no output value appears in the message.
    /// </summary>
    public static DitaText KeinSicherheitsventilFuerAnsprechdruckGefunden(string AnsprechDruck) => new DitaText(
        $"Kein Sicherheitsventil mit einem Ansprechdruck von {AnsprechDruck} verfügbar.",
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
        <p class=""p"">{$"Kein Sicherheitsventil mit einem Ansprechdruck von {AnsprechDruck} verfügbar."}</p>
    </div>
  </body>
</html>",
nameof(KeinSicherheitsventilFuerAnsprechdruckGefunden));

    /// <summary>
    /// Medium is inserted unquoted into both texts, so the caller's label, for example "Trinkwasser
    /// kalt", appears exactly as passed.
    /// </summary>
    public static DitaText KeinStartbauteilVorhanden(string Medium) => new DitaText(
        $"Es befindet sich kein Startbauteil für das Medium {Medium} in der Zeichnung.",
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
        <p class=""p"">{$"Es befindet sich kein Startbauteil für das Medium {Medium} in der Zeichnung."}</p>
    </div>
  </body>
</html>",
nameof(KeinStartbauteilVorhanden));

    /// <summary>
    /// The product type and Kv value are strings, so the Kv value keeps whatever precision and
    /// decimal separator the caller formatted, for example "2,5" or "2.50".
    /// </summary>
    public static DitaText KeinStatischesRegulierventilVorhanden(string Produkttyp, string kvWert) => new DitaText(
        $"Kein statisches Regulierventil vom Typ {Produkttyp} vorhanden, das den Kv-Wert {kvWert} abdeckt.",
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
        <p class=""p"">{$"Kein statisches Regulierventil vom Typ {Produkttyp} vorhanden, das den Kv-Wert {kvWert} abdeckt."}</p>
    </div>
  </body>
</html>",
nameof(KeinStatischesRegulierventilVorhanden));

    /// <summary>
    /// Only the product type is reported, and the plain text and paragraph are the same sentence.
    /// </summary>
    public static DitaText KeinThermischesRegulierVentilVorhanden(string Produkttyp) => new DitaText(
        $"Kein thermisches Ventil vom Typ {Produkttyp} gefunden.",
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
        <p class=""p"">{$"Kein thermisches Ventil vom Typ {Produkttyp} gefunden."}</p>
    </div>
  </body>
</html>",
nameof(KeinThermischesRegulierVentilVorhanden));

    /// <summary>
    /// Bauteil follows "für" and Message follows "Fehler:". A multi-line Message keeps its line
    /// breaks in the plain text, while the HTML paragraph renders them as spaces.
    /// </summary>
    public static DitaText KennlinieKonnteNichtErzeugtWerden(string Bauteil, string Message) => new DitaText(
        $"Die Kennlinie für {Bauteil} konnte nicht erzeugt werden. Fehler: {Message}",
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
        <p class=""p"">{$"Die Kennlinie für {Bauteil} konnte nicht erzeugt werden. Fehler: {Message}"}</p>
    </div>
  </body>
</html>",
nameof(KennlinieKonnteNichtErzeugtWerden));

    /// <summary>
    /// The short code is inserted unquoted, so an empty Kurzzeichen gives "Das Kurzzeichen  für
    /// ..." with a doubled space.
    /// </summary>
    public static DitaText KurzzeichenFuerEinzelwiderstandWirdNichtUnterstuetzt(string Kurzzeichen) => new DitaText(
        $"Das Kurzzeichen {Kurzzeichen} für einen Einzelwiderstand wird nicht unterstützt.",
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
        <p class=""p"">{$"Das Kurzzeichen {Kurzzeichen} für einen Einzelwiderstand wird nicht unterstützt."}</p>
    </div>
  </body>
</html>",
nameof(KurzzeichenFuerEinzelwiderstandWirdNichtUnterstuetzt));

    /// <summary>
    /// Parameterless failure text for a riser or stack collision. The HTML paragraph carries a
    /// fixed remedy instead of repeating the problem sentence. LeitungenKollidieren_Success below
    /// reports the opposite outcome.
    /// </summary>
    public static DitaText LeitungenKollidieren() => new DitaText(
        "Kollision zwischen Steig- bzw. Fallleitungen.",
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
        <p class=""p"">{$"Entfernen Sie die Kollision durch Anpassen der Leitungsführung oder Dimensionierung."}</p>
    </div>
  </body>
</html>",
nameof(LeitungenKollidieren));

    /// <summary>
    /// Success counterpart with its own nameof identifier; both texts are the same sentence.
    /// </summary>
    public static DitaText LeitungenKollidieren_Success() => new DitaText(
        "Steig-/Fallleitungen wurden kollisionsfrei eingeplant.",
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
        <p class=""p"">{$"Steig-/Fallleitungen wurden kollisionsfrei eingeplant."}</p>
    </div>
  </body>
</html>",
nameof(LeitungenKollidieren_Success));

    /// <summary>
    /// The plain text states a 15 m distance limit with a bracketed standard reference, while the
    /// HTML paragraph carries a different fixed sentence about cleaning openings. The 15 m figure
    /// is literal text, not a parameter, so any change to it has to be made in this string.
    /// </summary>
    public static DitaText LetzterSchachtMaximal15MeterVonKanalanschluss() => new DitaText(
        "Schächte sind nicht weiter als 15 m vom  öffentlichen Abwasserkanal entfernt anzuordnen. [DIN 1986-100 | Abs. 6.6]",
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
        <p class=""p"">{$"Um eine Reinigung der Rohrleitung zu ermöglichen, sind Reinigungsverschlüsse vorzusehen."}</p>
    </div>
  </body>
</html>",
nameof(LetzterSchachtMaximal15MeterVonKanalanschluss));

    /// <summary>
    /// Parameterless. The plain text names the 45 degree side connection of a vent to a stack, and
    /// the HTML paragraph only asks the user to adjust the drawing.
    /// </summary>
    public static DitaText LueftungBenoetigt45GradEinleitung() => new DitaText(
        "Der seitliche Anschluss der Lüftung an eine Fallleitung sollte in 45° erfolgen.",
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
        <p class=""p"">{$"Bitte passen Sie die Zeichnung entsprechend an."}</p>
    </div>
  </body>
</html>",
nameof(LueftungBenoetigt45GradEinleitung));

    /// <summary>
    /// Parameterless. The plain text gives the rule about vent pipes starting in foul water
    /// together with its exception for bypass venting, and the HTML paragraph only asks for the
    /// drawing to be changed.
    /// </summary>
    public static DitaText LueftungDarfNichtInSwAnfangen() => new DitaText(
        "Lüftungsleitungen können nicht in Schmutzwasser beginnen, außer im Falle einer Umgehungslüftung bzw. Umlüftung",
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
        <p class=""p"">{$"Bitte ändern Sie die Zeichnung entsprechend ab."}</p>
    </div>
  </body>
</html>",
nameof(LueftungDarfNichtInSwAnfangen));
  }
}
