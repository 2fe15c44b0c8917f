/*
 * Builds German diagnostic result texts for a piping design check. Each static method returns a
 * new DitaText from three values: a one-line summary, a complete HTML page whose single paragraph
 * carries the explanation, and a key string equal to the method's own name. The methods share no
 * state and can be called in any order, and each call builds fresh strings. Callers pass values as
 * already formatted strings, which go into the summary and, for some messages, into the paragraph.
 * Every page here uses the same head, linking commonltr.css and setting an inline body font, so a
 * layout change has to be repeated in each method.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
  /// <summary>
  /// Diese Klasse enthält die Fabrikmethoden für alle deutschsprachigen Ergebnis-Diagnosetexte.
  /// </summary>
  public static partial class DitaTextFactory
  {
    /// <summary>
    /// Innerhalb einer Vakuumssteigleitung dürfen keine Umlenkungen verplant werden. [SELVEDEX]
    /// </summary>
    public static DitaText AW_VAC_WinkelInSteigleitung()
    {
      // The HTML is a verbatim interpolated string. Its doubled quotes emit single quotes, the
      // doubled braces in the CSS rule emit literal braces, and the only interpolation hole is the
      // braced string literal holding the paragraph text. The page starts with a line break and
      // keeps the source indentation, because the literal begins right after the opening quote.
      // The summary ends with the bracketed tag, while the paragraph drops it and asks the user to
      // check the bends and the run of the riser.
      return new DitaText("Innerhalb einer Vakuumssteigleitung dürfen keine Umlenkungen verplant werden. [SELVEDEX]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Innerhalb einer Vakuumssteigleitung dürfen keine Umlenkungen verplant werden. Bitte überprüfen Sie die Umlenkungen und den Verlauf der Steigleitung."}</p>
    </div>
  </body>
</html>", "AW_VAC_WinkelInSteigleitung");
    }

    /// <summary>
    /// Ein Vakuumabsperrventil darf nur in vertikal verlaufenden Sammelleitungen verplant werden. [SELVEDEX]
    /// </summary>
    public static DitaText AW_VakuumAbsperrVentilNurVertikal()
    {
      // There are no parameters, so both texts are fixed. The summary states the rule that the
      // valve belongs only in vertical collector lines. The paragraph gives the reason, possible
      // failure or deposits at the closing mechanism, and drops the bracketed tag. The key string
      // matches the method name character for character, so renaming the method without changing
      // the string leaves the two apart.
      return new DitaText("Ein Vakuumabsperrventil darf nur in vertikal verlaufenden Sammelleitungen verplant werden. [SELVEDEX]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Die Ventile sollten im vertikalen Teil der Rohrleitung angebracht werden, um ein mögliches Versagen oder mögliche Ablagerungen am Verschlussmechanismus zu vermeiden."}</p>
    </div>
  </body>
</html>", "AW_VakuumAbsperrVentilNurVertikal");
    }

    /// <summary>
    /// Das Verhältnis zwischen der längsten und kürzesten Einzeilanschlussleitung darf nicht größer sein als 1:2. [SELVEDEX]
    /// </summary>
    public static DitaText AW_VakuumEinzelanschlussleitungLängenProSammler()
    {
      // Summary and paragraph state the 1:2 limit in opposite order: longest to shortest in the
      // summary, shortest to longest in the paragraph. Only the paragraph names hydraulic balance
      // as the reason. Neither text takes a value, so the ratio is fixed at 1:2 in the wording and
      // is not computed here.
      return new DitaText("Das Verhältnis zwischen der längsten und kürzesten Einzeilanschlussleitung darf nicht größer sein als 1:2. [SELVEDEX]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Um den hydraulischen Abgleich zu gewährleisten, darf das Verhältnis zwischen kürzester und längster Einzelanschlussleitung nicht größer als 1:2 sein. Bitte passen Sie die Länge der Einzelanschlussleitungen an."}</p>
    </div>
  </body>
</html>", "AW_VakuumEinzelanschlussleitungLängenProSammler");
    }

    /// <summary>
    /// Die max. Anzahl der Sammeltanks von {0} wird überschritten (Ist: {1}) [SELVEDEX]
    /// </summary>
    public static DitaText AW_VakuumPumpeMaximaleAnzahlSammeltanks(string maxAnzahlSammeltanks, string istAnzahlSammeltanks)
    {
      // Both texts use C# interpolation instead of string.Format, and both arguments appear in
      // both texts, maximum first and actual second. For example, passing "4" and "5" gives the
      // summary "Die max. Anzahl der Sammeltanks von 4 wird überschritten (Ist: 5) [SELVEDEX]" and
      // the same sentence without the tag in the paragraph. Interpolation writes a null argument
      // as an empty string, which leaves "von  wird" with a double space.
      return new DitaText($"Die max. Anzahl der Sammeltanks von {maxAnzahlSammeltanks} wird überschritten (Ist: {istAnzahlSammeltanks}) [SELVEDEX]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Die max. Anzahl der Sammeltanks von {maxAnzahlSammeltanks} wird überschritten (Ist: {istAnzahlSammeltanks})"}</p>
    </div>
  </body>
</html>", "AW_VakuumPumpeMaximaleAnzahlSammeltanks");
    }

    /// <summary>
    /// Die max. Gesamthöhe der Höhenversprünge von {0} wird überschritten (Ist: {1}) [SELVEDEX]
    /// </summary>
    public static DitaText AW_VakuumPumpeMaximaleLaengeSteigleitungen(string maxHoehenversprung, string istHoehenversprung)
    {
      // The summary takes the maximum and the actual total height, in that order. With "3 m" and
      // "3,5 m" it reads "Die max. Gesamthöhe der Höhenversprünge von 3 m wird überschritten (Ist:
      // 3,5 m) [SELVEDEX]". The paragraph is a nested interpolated string with no holes, so it
      // reads the same on every call and lists what the height has to include on the suction side.
      return new DitaText($"Die max. Gesamthöhe der Höhenversprünge von {maxHoehenversprung} wird überschritten (Ist: {istHoehenversprung}) [SELVEDEX]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Diese Höhe muss auf der Saugseite alle Steigleitungen, vertikale Leitungen aufgrund von Hindernissen, Transporttaschen und die Höhe der vertikalen Leitung einschließen."}</p>
    </div>
  </body>
</html>", "AW_VakuumPumpeMaximaleLaengeSteigleitungen");
    }

    /// <summary>
    /// Ein Vakuumventil darf nur innerhalb einer Sammelleitung verplant werden. [SELVEDEX]
    /// </summary>
    public static DitaText AW_VakuumVentilAusserhalbSammelleitung()
    {
      // Summary and paragraph carry the same sentence, the paragraph without the bracketed tag.
      // Nothing varies between calls, so every result built here holds equal text.
      return new DitaText("Ein Vakuumventil darf nur innerhalb einer Sammelleitung verplant werden. [SELVEDEX]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Ein Vakuumventil darf nur innerhalb einer Sammelleitung verplant werden."}</p>
    </div>
  </body>
</html>", "AW_VakuumVentilAusserhalbSammelleitung");
    }

    /// <summary>
    /// Der verfügbare geodätische Druck des Fließwegs von {0} reicht nicht aus.
    /// </summary>
    public static DitaText AW_VerfuegbarerDruckZuKlein(string verfuegbarerDruck)
    {
      // string.Format runs twice with the same pattern and the same single argument, so summary
      // and paragraph are identical for one call. Any unit has to be part of the passed string,
      // since nothing is appended here. For example, "0,2 bar" yields "Der verfügbare geodätische
      // Druck des Fließwegs von 0,2 bar reicht nicht aus." string.Format writes a null argument as
      // an empty string rather than throwing.
      return new DitaText(string.Format("Der verfügbare geodätische Druck des Fließwegs von {0} reicht nicht aus.", verfuegbarerDruck), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Der verfügbare geodätische Druck des Fließwegs von {0} reicht nicht aus.", verfuegbarerDruck)}</p>
    </div>
  </body>
</html>", "AW_VerfuegbarerDruckZuKlein");
    }

    /// <summary>
    /// Die Summe der horizontalen Versprünge der Fallleitung überschreitet die Empfehlung von {0} ({1}).
    /// </summary>
    public static DitaText AW_ZuLangerVersprungInFallleitung(string maxVersprungInMeter, string versprungInMeter)
    {
      // The summary places the recommended maximum at {0} and the measured sum at {1} in the
      // parentheses. With "2 m" and "2,4 m" it reads "... überschreitet die Empfehlung von 2 m
      // (2,4 m)." The paragraph pattern refers only to {0}. It repeats the maximum in the rule
      // that, above this offset, the slope from section inlet to section outlet must stay below
      // 10°, so the measured value shows only in the summary.
      return new DitaText(string.Format("Die Summe der horizontalen Versprünge der Fallleitung überschreitet die Empfehlung von {0} ({1}).", maxVersprungInMeter, versprungInMeter), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Bitte überprüfen Sie den Teilstreckentyp. Bei horizontalen Versprüngen von mehr als {0} muss das Gefälle von Teilstreckeneingang zu Teilstreckenausgang kleiner 10° sein.", maxVersprungInMeter, versprungInMeter)}</p>
    </div>
  </body>
</html>", "AW_ZuLangerVersprungInFallleitung");
    }

    /// <summary>
    /// Das Bauteil '{0}' kann nicht erfasst werden, da die Anschlusspositionen des Bauteils sich nicht unterscheiden. Dies weist auf ein Problem mit der Skalierung des Bauteils hin.
    /// </summary>
    public static DitaText BauteilAnschlussPositionenSindIdentisch(string Bauteil)
    {
      // Both texts are the same formatted sentence, with the component name placed in single
      // quotes at {0}. A name that itself contains braces is inserted as it is, because
      // string.Format parses braces only in the pattern and not in its arguments.
      return new DitaText(string.Format("Das Bauteil '{0}' kann nicht erfasst werden, da die Anschlusspositionen des Bauteils sich nicht unterscheiden. Dies weist auf ein Problem mit der Skalierung des Bauteils hin.", Bauteil), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Das Bauteil '{0}' kann nicht erfasst werden, da die Anschlusspositionen des Bauteils sich nicht unterscheiden. Dies weist auf ein Problem mit der Skalierung des Bauteils hin.", Bauteil)}</p>
    </div>
  </body>
</html>", "BauteilAnschlussPositionenSindIdentisch");
    }

    /// <summary>
    /// Die Beschriftungseinstellung enthält das Attribut '{0}', welches für das zu beschriftende Bauteil nicht verfügbar ist.
    /// </summary>
    public static DitaText BauteilBeschriftungsAttributNichtBerechenbar(string PropertyName)
    {
      // The summary names the attribute in single quotes. The paragraph pattern has no placeholder
      // and always asks the user to adjust the labelling settings, so the attribute name reaches
      // the reader only through the summary.
      return new DitaText(string.Format("Die Beschriftungseinstellung enthält das Attribut '{0}', welches für das zu beschriftende Bauteil nicht verfügbar ist.", PropertyName), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Bitte passen Sie die Beschriftungseinstellungen an.", PropertyName)}</p>
    </div>
  </body>
</html>", "BauteilBeschriftungsAttributNichtBerechenbar");
    }

    /// <summary>
    /// Eine Dimensionierung des Bauteils '{0}' ist nicht möglich: {1}.
    /// </summary>
    public static DitaText BauteilDimensionierungNichtMoeglich(string bauteilName, string fehlerDetails)
    {
      // Both texts format the same pattern: the component name in quotes at {0}, then the error
      // details at {1}, then a period. The pattern supplies the final period, so details passed
      // with their own period end with two. For example, "Ventil 1" and "kein Produkt" give "Eine
      // Dimensionierung des Bauteils 'Ventil 1' ist nicht möglich: kein Produkt."
      return new DitaText(string.Format("Eine Dimensionierung des Bauteils '{0}' ist nicht möglich: {1}.", bauteilName, fehlerDetails), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Eine Dimensionierung des Bauteils '{0}' ist nicht möglich: {1}.", bauteilName, fehlerDetails)}</p>
    </div>
  </body>
</html>", "BauteilDimensionierungNichtMoeglich");
    }

    /// <summary>
    /// Insgesamt sind {0} Bauteile nicht mit dem Rohrnetz verbunden.
    /// </summary>
    public static DitaText BauteileSindNichtMitRohrnetzVerbunden(string Anzahl_Bauteile)
    {
      // The count arrives as a string and appears only in the summary: for example, "3" gives
      // "Insgesamt sind 3 Bauteile nicht mit dem Rohrnetz verbunden." The paragraph is a fixed
      // request to connect the unconnected consumers to the pipe network.
      return new DitaText(string.Format("Insgesamt sind {0} Bauteile nicht mit dem Rohrnetz verbunden.", Anzahl_Bauteile), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Bitte verbinden Sie nicht angeschlossene Bauteile (Verbraucher) schlüssig mit dem Rohrnetz.", Anzahl_Bauteile)}</p>
    </div>
  </body>
</html>", "BauteileSindNichtMitRohrnetzVerbunden");
    }

    /// <summary>
    /// Bauteil '{0}' ist falsch angeschlossen: der Ausgangsanschluss '{1}' kann kein Eingang sein.
    /// </summary>
    public static DitaText BauteilFalschAngeschlossen_AusgangAlsEingang(string Bauteil, string AusgangsAnschluss)
    {
      // Summary and paragraph are identical, with the component name at {0} and the outlet
      // connection name at {1}, each in single quotes. The reverse case, an inlet used as an
      // outlet, is BauteilFalschAngeschlossen_EingangAlsAusgang, which takes the connection name
      // in the same second position.
      return new DitaText(string.Format("Bauteil '{0}' ist falsch angeschlossen: der Ausgangsanschluss '{1}' kann kein Eingang sein.", Bauteil, AusgangsAnschluss), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Bauteil '{0}' ist falsch angeschlossen: der Ausgangsanschluss '{1}' kann kein Eingang sein.", Bauteil, AusgangsAnschluss)}</p>
    </div>
  </body>
</html>", "BauteilFalschAngeschlossen_AusgangAlsEingang");
    }

    /// <summary>
    /// Bauteil '{0}' ist falsch angeschlossen: Der Ausgang zum Verbraucher kann kein Eingang sein.
    /// </summary>
    public static DitaText BauteilFalschAngeschlossen_AusgangZumVerbraucherKannKeinEingangSein(string Bauteil)
    {
      // Unlike the two neighbouring wrong-connection messages, this one takes only the component
      // name and names no connection. The sentence speaks of the outlet toward the consumer in
      // general. Both texts carry the same formatted sentence.
      return new DitaText(string.Format("Bauteil '{0}' ist falsch angeschlossen: Der Ausgang zum Verbraucher kann kein Eingang sein.", Bauteil), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Bauteil '{0}' ist falsch angeschlossen: Der Ausgang zum Verbraucher kann kein Eingang sein.", Bauteil)}</p>
    </div>
  </body>
</html>", "BauteilFalschAngeschlossen_AusgangZumVerbraucherKannKeinEingangSein");
    }

    /// <summary>
    /// Bauteil '{0}' ist falsch angeschlossen: Der Eingangsanschluss '{1}' kann kein Ausgang sein.
    /// </summary>
    public static DitaText BauteilFalschAngeschlossen_EingangAlsAusgang(string Bauteil, string EingangsAnschluss)
    {
      // This mirrors the outlet-as-inlet message: the same argument order, component first and
      // inlet connection second, both in single quotes, and the summary equal to the paragraph.
      // With "Pumpe 2" and "E1", both texts read "Bauteil 'Pumpe 2' ist falsch angeschlossen: Der
      // Eingangsanschluss 'E1' kann kein Ausgang sein."
      return new DitaText(string.Format("Bauteil '{0}' ist falsch angeschlossen: Der Eingangsanschluss '{1}' kann kein Ausgang sein.", Bauteil, EingangsAnschluss), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Bauteil '{0}' ist falsch angeschlossen: Der Eingangsanschluss '{1}' kann kein Ausgang sein.", Bauteil, EingangsAnschluss)}</p>
    </div>
  </body>
</html>", "BauteilFalschAngeschlossen_EingangAlsAusgang");
    }

    /// <summary>
    /// {0} Bauteil(e) vom Typ '{1}' sind entgegen der Fließrichtung eingebaut.
    /// </summary>
    public static DitaText BauteilIstFalschHerumEingebaut(string Bauteilanzahl, string Bauteil)
    {
      // The pattern begins with the count, so the summary opens with a number: "2" and
      // "Rückflussverhinderer" give "2 Bauteil(e) vom Typ 'Rückflussverhinderer' sind entgegen der
      // Fließrichtung eingebaut." The paragraph pattern has no placeholders. It is a regular
      // string inside the verbatim literal's hole, so its inner quotes are escaped with
      // backslashes, producing the quoted word Drehen.
      return new DitaText(string.Format("{0} Bauteil(e) vom Typ '{1}' sind entgegen der Fließrichtung eingebaut.", Bauteilanzahl, Bauteil), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Bitte passen Sie die Ausrichtung an oder verwenden Sie die Funktion \"Drehen\" in der Meldung.", Bauteilanzahl, Bauteil)}</p>
    </div>
  </body>
</html>", "BauteilIstFalschHerumEingebaut");
    }

    /// <summary>
    /// Alle Bauteile wurden entsprechend ihrer Fließrichtung eingezeichnet.
    /// </summary>
    public static DitaText BauteilIstFalschHerumEingebaut_Success()
    {
      // This is the success counterpart of BauteilIstFalschHerumEingebaut, with its own key
      // carrying the _Success suffix so the two results stay distinguishable. It takes nothing and
      // returns the same sentence as summary and paragraph.
      return new DitaText("Alle Bauteile wurden entsprechend ihrer Fließrichtung eingezeichnet.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Alle Bauteile wurden entsprechend ihrer Fließrichtung eingezeichnet."}</p>
    </div>
  </body>
</html>", "BauteilIstFalschHerumEingebaut_Success");
    }

    /// <summary>
    /// Das Bauteil '{0}' ist nicht mit dem Rohrnetz verbunden.
    /// </summary>
    public static DitaText BauteilIstNichtMitRohrnetzVerbunden(string bauteil)
    {
      // This is the single-component counterpart of BauteileSindNichtMitRohrnetzVerbunden. The
      // name appears in quotes only in the summary, and the paragraph is a fixed request to
      // connect the component to the pipe network. For "WC 3" the summary reads "Das Bauteil 'WC
      // 3' ist nicht mit dem Rohrnetz verbunden."
      return new DitaText(string.Format("Das Bauteil '{0}' ist nicht mit dem Rohrnetz verbunden.", bauteil), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Bitte verbinden Sie das Bauteil schlüssig mit dem Rohrnetz.", bauteil)}</p>
    </div>
  </body>
</html>", "BauteilIstNichtMitRohrnetzVerbunden");
    }

    /// <summary>
    /// Der Bauteiltyp '{0}' kann nicht als {1} verwendet werden.
    /// </summary>
    public static DitaText BauteilKannNichtSoVerwendetWerden(string Bauteiltyp1, string Bauteiltyp2)
    {
      // The first type name is quoted at {0}, but the intended use at {1} is not, so the second
      // argument reads as a role within the sentence. For example, "Bogen" and "Abzweig" give "Der
      // Bauteiltyp 'Bogen' kann nicht als Abzweig verwendet werden." Summary and paragraph are
      // identical.
      return new DitaText(string.Format("Der Bauteiltyp '{0}' kann nicht als {1} verwendet werden.", Bauteiltyp1, Bauteiltyp2), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Der Bauteiltyp '{0}' kann nicht als {1} verwendet werden.", Bauteiltyp1, Bauteiltyp2)}</p>
    </div>
  </body>
</html>", "BauteilKannNichtSoVerwendetWerden");
    }

    /// <summary>
    /// Das Bauteil '{0}' konnte nicht von der Bauteilbibliothek erstellt werden.
    /// </summary>
    public static DitaText BauteilKonnteNichtVonDerBauteilbibliothekErstelltWerden(string Bauteil)
    {
      // Summary and paragraph are the same sentence with the component name in quotes. The text
      // names only the component, not a cause for the failure in the component library.
      return new DitaText(string.Format("Das Bauteil '{0}' konnte nicht von der Bauteilbibliothek erstellt werden.", Bauteil), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Das Bauteil '{0}' konnte nicht von der Bauteilbibliothek erstellt werden.", Bauteil)}</p>
    </div>
  </body>
</html>", "BauteilKonnteNichtVonDerBauteilbibliothekErstelltWerden");
    }

    /// <summary>
    /// Nicht unterstützter Kreuzungspunkt.
    /// </summary>
    public static DitaText BauteilKreuzungsPunktWirdNichtUnterstuetzt()
    {
      // The summary has no detail, while the paragraph asks for a routing with fewer branches or
      // no line led through the crossing point. Its regular string literal contains an escaped
      // carriage return and line feed, which become real control characters in the page. An HTML
      // renderer treats them as ordinary whitespace inside the paragraph, so they produce no
      // visible line break.
      return new DitaText("Nicht unterstützter Kreuzungspunkt.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Bitte korrigieren Sie die Leitungsführung, damit sich die Anzahl der \r\nAbgänge reduziert bzw. keine Leitung über den Kreuzungspunkt geführt wird."}</p>
    </div>
  </body>
</html>", "BauteilKreuzungsPunktWirdNichtUnterstuetzt");
    }

    /// <summary>
    /// {0} ist in Teilstreckennennweite nicht verfügbar. Es musste eine kleinere Dimension gewählt werden.
    /// </summary>
    public static DitaText BauteilProduktInTeilstreckenNennweiteNichtVerfuegbar(string bauteil)
    {
      // Both texts are the same formatted sentence. The component at {0} is unquoted and comes
      // first, so the sentence begins with whatever text is passed. The wording reports that a
      // smaller dimension had to be chosen.
      return new DitaText(string.Format("{0} ist in Teilstreckennennweite nicht verfügbar. Es musste eine kleinere Dimension gewählt werden.", bauteil), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("{0} ist in Teilstreckennennweite nicht verfügbar. Es musste eine kleinere Dimension gewählt werden.", bauteil)}</p>
    </div>
  </body>
</html>", "BauteilProduktInTeilstreckenNennweiteNichtVerfuegbar");
    }

    /// <summary>
    /// Die in dem Bauteil ({0}) festgesetzte Produktfolge ist in der aktuellen Materialkonfiguration nicht verfügbar ({1}).
    /// </summary>
    public static DitaText BauteilProduktNichtVerfuegbar(string bauteil, string produktfolge)
    {
      // The summary places the component and the fixed product sequence in parentheses, in that
      // order. The paragraph is a fixed instruction to lift the fixing or change the material
      // configuration. For "Strang 1" and "PE-HD", the summary reads "Die in dem Bauteil (Strang
      // 1) festgesetzte Produktfolge ist in der aktuellen Materialkonfiguration nicht verfügbar
      // (PE-HD)."
      return new DitaText(string.Format("Die in dem Bauteil ({0}) festgesetzte Produktfolge ist in der aktuellen Materialkonfiguration nicht verfügbar ({1}).", bauteil, produktfolge), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Bitte heben Sie die Festsetzung auf oder wechseln Sie die Materialkonfiguration.", bauteil, produktfolge)}</p>
    </div>
  </body>
</html>", "BauteilProduktNichtVerfuegbar");
    }

    /// <summary>
    /// Das Teilstrecken-Bauteil '{0}' wird außerhalb seiner Kennlinie betrieben. Teilstrecken-Volumenstrom: {1}. Kennlinien-Minimum: {2}. Maximum: {3}.
    /// </summary>
    public static DitaText BauteilWirdAusserhalbSeinerKennlinieBetrieben(string Bauteil, string tatsaechlicher_Volumenstrom, string minimaler_Volumenstrom_nach_Kennlinie, string maximaler_Volumenstrom_nach_Kennlinie)
    {
      // Takes four strings in the order component, actual flow, curve minimum and curve maximum,
      // mapped to {0} through {3}; swapping the last two would invert the range shown. Summary and
      // paragraph are identical. For example, "Pumpe", "5 m³/h", "1 m³/h" and "4 m³/h" give "...
      // Teilstrecken-Volumenstrom: 5 m³/h. Kennlinien-Minimum: 1 m³/h. Maximum: 4 m³/h." No values
      // are compared here, so the caller decides when the flow is out of range.
      return new DitaText(string.Format("Das Teilstrecken-Bauteil '{0}' wird außerhalb seiner Kennlinie betrieben. Teilstrecken-Volumenstrom: {1}. Kennlinien-Minimum: {2}. Maximum: {3}.", Bauteil, tatsaechlicher_Volumenstrom, minimaler_Volumenstrom_nach_Kennlinie, maximaler_Volumenstrom_nach_Kennlinie), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Das Teilstrecken-Bauteil '{0}' wird außerhalb seiner Kennlinie betrieben. Teilstrecken-Volumenstrom: {1}. Kennlinien-Minimum: {2}. Maximum: {3}.", Bauteil, tatsaechlicher_Volumenstrom, minimaler_Volumenstrom_nach_Kennlinie, maximaler_Volumenstrom_nach_Kennlinie)}</p>
    </div>
  </body>
</html>", "BauteilWirdAusserhalbSeinerKennlinieBetrieben");
    }

    /// <summary>
    /// Beimischverfahren: Bitte prüfen Sie die Schaltung. Der Zirkulationskreis der Abzweigteilstrecke konnte keinem Zirkulationskreis eindeutig zugewiesen werden. Evtl. Bypass falsch gesetzt?
    /// </summary>
    public static DitaText BeimischverfahrenBittePruefenSieDieSchaltung()
    {
      // Like the two admixing messages that follow, this takes no parameters and repeats its full
      // summary as the paragraph. Summary and detail therefore show the same text, and both end
      // with the question about a wrongly placed bypass.
      return new DitaText("Beimischverfahren: Bitte prüfen Sie die Schaltung. Der Zirkulationskreis der Abzweigteilstrecke konnte keinem Zirkulationskreis eindeutig zugewiesen werden. Evtl. Bypass falsch gesetzt?", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Beimischverfahren: Bitte prüfen Sie die Schaltung. Der Zirkulationskreis der Abzweigteilstrecke konnte keinem Zirkulationskreis eindeutig zugewiesen werden. Evtl. Bypass falsch gesetzt?"}</p>
    </div>
  </body>
</html>", "BeimischverfahrenBittePruefenSieDieSchaltung");
    }

    /// <summary>
    /// Beimischverfahren: Es ist nur eine einfache Verzweigung in 2 Wege möglich. Bitte setzen Sie mehrere T-Stücke hintereinander, falls dies so gewollt ist.
    /// </summary>
    public static DitaText BeimischverfahrenEsIstNurEineEinfacheVerzweigungIn2WegeMoeglich()
    {
      // The digit 2 is part of the literal text, so the branch limit is fixed wording here and not
      // a value read from anywhere. The advice is to chain several tees when more ways are wanted.
      // Summary and paragraph are identical.
      return new DitaText("Beimischverfahren: Es ist nur eine einfache Verzweigung in 2 Wege möglich. Bitte setzen Sie mehrere T-Stücke hintereinander, falls dies so gewollt ist.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Beimischverfahren: Es ist nur eine einfache Verzweigung in 2 Wege möglich. Bitte setzen Sie mehrere T-Stücke hintereinander, falls dies so gewollt ist."}</p>
    </div>
  </body>
</html>", "BeimischverfahrenEsIstNurEineEinfacheVerzweigungIn2WegeMoeglich");
    }

    /// <summary>
    /// Beimischverfahren: Die Vorlauf-Teilstrecke verzweigt sich in zwei 2 Vorlauf-Wege. An dieser Stelle können Sie keinen Zirkulations-Bypass anschließen. Bitte schließen Sie den Bypass an einer anderen Stelle an.
    /// </summary>
    public static DitaText BeimischverfahrenVorlaufTeilstreckeTeiltSichAuf()
    {
      // Fixed text for a flow section that splits into two flow paths, where no circulation bypass
      // can be connected. Summary and paragraph are the same string, so a wording change has to be
      // made in both literals, as in every method here whose two texts match.
      return new DitaText("Beimischverfahren: Die Vorlauf-Teilstrecke verzweigt sich in zwei 2 Vorlauf-Wege. An dieser Stelle können Sie keinen Zirkulations-Bypass anschließen. Bitte schließen Sie den Bypass an einer anderen Stelle an.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Beimischverfahren: Die Vorlauf-Teilstrecke verzweigt sich in zwei 2 Vorlauf-Wege. An dieser Stelle können Sie keinen Zirkulations-Bypass anschließen. Bitte schließen Sie den Bypass an einer anderen Stelle an."}</p>
    </div>
  </body>
</html>", "BeimischverfahrenVorlaufTeilstreckeTeiltSichAuf");
    }
  }
}
