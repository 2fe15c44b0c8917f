/*
 * Builds the Danish-language messages the program shows for checks on piping, flushing, pressure
 * and hot water. Each static factory method returns a new DitaText with three parts: a one-line
 * plain message, a complete HTML page whose body holds one paragraph, and a key string equal to
 * the method's own name. Every page repeats the same head, inline style and stylesheet reference,
 * so a change to that template has to be made in every method. The methods keep no state and can
 * be called in any order. Those that take parameters place the caller's preformatted strings only
 * into the one-line message; the HTML paragraph is fixed text.
 */
namespace Talrovel.DitaTexte {
  using Talrovel.Messages.Contracts;

  public static partial class DitaTextFactory {
    /// <summary>
    /// Puts the paragraph in as a string literal inside an interpolation hole instead of through a
    /// local, so the HTML gets that literal exactly as written. The one-line message ends with a
    /// bracketed source tag, as most messages here do.
    /// </summary>
    public static DitaText SpuelrelevanteVerbraucherSindNurAusserhalbVonRingleitungenErlaubt() {
      // In this verbatim interpolated template a doubled quote stands for one quote character. The
      // {{ and }} in the style rule come out as single braces; a single brace there would open an
      // interpolation hole and the code would not compile. The third argument repeats the method
      // name exactly, and every other method follows that rule.
      return new DitaText(
        "Spulerelevante forbrugere er kun tilladt uden for ringnettet. [TELVIRO]",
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
        <p class=""p"">{"Fjern venligst egenskaben \"Skyllerelevant\" i forbrugerens komponentegenskaber, eller fjern skylleteknologien."}</p>
    </div>
  </body>
</html>",
        "SpuelrelevanteVerbraucherSindNurAusserhalbVonRingleitungenErlaubt"
      );
    }
    /// <summary>
    /// The paragraph literal starts with a space. HTML collapses leading whitespace, so the space
    /// does not show on the page.
    /// </summary>
    public static DitaText Spueltechnik_ControlPlusKannNichtMitHs2VerbundenWerden() {
      return new DitaText(
        "Control-Plus-kontrolpanelet kan ikke tilsluttes en HS2. [TELVIRO]",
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
        <p class=""p"">{" Vælg venligst en HS2 med integreret volumenstrømsmåling."}</p>
    </div>
  </body>
</html>",
        "Spueltechnik_ControlPlusKannNichtMitHs2VerbundenWerden"
      );
    }
    /// <summary>
    /// The local text is used only for the HTML paragraph. The one-line message is a separate,
    /// shorter sentence that carries the bracketed tag.
    /// </summary>
    public static DitaText Spueltechnik_FehlendeAbsperrung() {
      var text = "Telviro anbefaler at installere en vinkelsædeventil i opstrømsdelen af terminalskylleenheder til inspektionsformål.";

      return new DitaText(
        "Terminalskylleenhed uden inspektionsafspærring. [TELVIRO]",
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>", 
        "Spueltechnik_FehlendeAbsperrung"
      );
    }
    /// <summary>
    /// The one-line message is text followed by a space and the tag, so the paragraph and the
    /// message show the same sentence. Editing text changes both at once.
    /// </summary>
    public static DitaText Spueltechnik_FehlenderMaster() {
      var text = "Der er ikke tildelt nogen master til en ventil, skift egenskaben for den styring, der er tilføjet til en komponent, til 'Ja'!";

      return new DitaText(
        text + " [TELVIRO]",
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
        "Spueltechnik_FehlenderMaster"
      );
    }
    /// <summary>
    /// Built the same way as the master variant above. Only the sentence differs, so the paragraph
    /// and the message again stay identical apart from the tag.
    /// </summary>
    public static DitaText Spueltechnik_FehlenderSlave() {
      var text = "Der er ikke tildelt nogen slave til en ventil, skift egenskaben for den kontrol, der er tilføjet til en komponent, til 'Ja'!";

      return new DitaText(
        text + " [TELVIRO]",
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
        "Spueltechnik_FehlenderSlave"
      );
    }
    /// <summary>
    /// Same text-plus-tag pattern. The key argument is the only part that tells this message apart
    /// from the other unassigned-control messages with identical structure.
    /// </summary>
    public static DitaText Spueltechnik_KeinVentilMitLeckageset() {
      var text = "Der er ikke tildelt et lækagesæt til nogen ventil, skift egenskaben for den kontrol, der er tilføjet til en komponent, til 'Ja'!";

      return new DitaText(
        text + " [TELVIRO]",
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
        "Spueltechnik_KeinVentilMitLeckageset"
      );
    }
    /// <summary>
    /// Same text-plus-tag pattern, used here for the logic assignment case.
    /// </summary>
    public static DitaText Spueltechnik_KeinVentilMitLogic() {
      var text = "Der er ikke tildelt nogen logik til en ventil, skift egenskaben for den kontrol, der er tilføjet til en komponent, til 'Ja'!";

      return new DitaText(
        text + " [TELVIRO]",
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
        "Spueltechnik_KeinVentilMitLogic"
      );
    }
    /// <summary>
    /// Same text-plus-tag pattern, used here for the timer set case. This sentence opens
    /// differently from its siblings, but the page structure is the same.
    /// </summary>
    public static DitaText Spueltechnik_KeinVentilMitTimerset() {
      var text = "Et timersæt er ikke blevet tildelt nogen ventil, skift egenskaben for den kontrol, der er tilføjet til en komponent, til 'Ja'!";

      return new DitaText(
        text + " [TELVIRO]",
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
        "Spueltechnik_KeinVentilMitTimerset"
      );
    }
    /// <summary>
    /// The one-line message here is a fixed sentence with no bracketed tag at its end. The
    /// paragraph carries the suggested remedy.
    /// </summary>
    public static DitaText Spueltechnik_MaximaleSpuelleistungHS2Ueberschritten() {
      var text = "Skift DMB, eller fordel skyllekapaciteten på flere flowveje.";

      return new DitaText(
        "Den maksimale skyllekapacitet for HS2 i henhold til producentens anbefaling er blevet overskredet.",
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
        "Spueltechnik_MaximaleSpuelleistungHS2Ueberschritten"
      );
    }
    /// <summary>
    /// The two string parameters are inserted as given, with no unit handling or number formatting.
    /// For example, "3" and "25 °C" produce a message that starts "3 Sektionen/sektionerne" and
    /// ends with "25 °C." before the bracketed standard reference. A null argument becomes an empty
    /// string in the interpolation.
    /// </summary>
    public static DitaText Spueltechnik_TeilstreckeIstZuWarmUndMussGespueltWerden(string AnzahlTeilstrecken, string umgebungstemperaturMax) {
      // The format text contains no braces, so string.Format returns it unchanged. Any literal
      // brace added to this text would first be unescaped by the $@ string and would then make
      // string.Format throw a FormatException. A brace meant to show on the page would therefore
      // have to be written as four braces.
      var text = string.Format($@"Skyl sektionerne ved hjælp af terminalskylleapparater, eller kontroller omgivelsestemperaturerne.",
        AnzahlTeilstrecken,
        umgebungstemperaturMax);

      return new DitaText(
        $@"{AnzahlTeilstrecken} Sektionen/sektionerne er ikke gennemskyllet og har en omgivelsestemperatur >. {umgebungstemperaturMax}. [DIN 1988-200 | afsnit 3.6]", 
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
        "Spueltechnik_TeilstreckeIstZuWarmUndMussGespueltWerden"
      );
    }
    /// <summary>
    /// The one-line message ends with a trailing space and has no bracketed tag. The paragraph
    /// tells the user where to enter the control instead.
    /// </summary>
    public static DitaText Spueltechnik_VeralteteSymbole() {
      var text = "Indtast venligst styringen direkte i LORRIVAN-komponenterne.";
      return new DitaText(
        "Komponenten til den generelle tilslutning af styringen understøttes ikke længere. ",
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
        "Spueltechnik_VeralteteSymbole"
      );
    }
    /// <summary>
    /// Leitungslaenge is put into the one-line message as the caller formatted it, for example "4.5
    /// m". The paragraph text is the same for any argument.
    /// </summary>
    public static DitaText StichleitungZuEinemNurSporadischDurchflossenenBauteil(string Leitungslaenge) {
      // The trailing spaces of the format text land inside the HTML paragraph, where the browser
      // collapses them, so they do not change the rendering.
      var text = string.Format($@"Kontrollér afgreningsrørets længde og nominelle diameter.   ", Leitungslaenge);
      return new DitaText(
        $@"Sporadisk gennemstrømmede komponenter blev forbundet med en stikledning fra {Leitungslaenge} blev tilsluttet. [DIN 1988-200 | Afsnit 10.2.5]",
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
        "StichleitungZuEinemNurSporadischDurchflossenenBauteil"
      );
    }
    /// <summary>
    /// The success counterpart of the message above takes no parameters. Its paragraph explains
    /// that the check compares a length-to-diameter ratio with a limit stored in the settings, and
    /// that a warning would appear only if that limit were exceeded.
    /// </summary>
    public static DitaText StichleitungZuEinemNurSporadischDurchflossenenBauteil_Success() {
      var text = "Om et forbindelsesrør til en komponent med sporadisk flow er i fare for at stagnere, afhænger af forholdet mellem forbindelsesrørets længde og den indvendige rørdiameter. Hvis dette forhold er større end forholdet mellem \"længde og diameter\", der er gemt i indstillingerne, ville der være blevet genereret en tilsvarende meddelelse.";

      return new DitaText(
        "Alle forbindelsesrør til komponenter med sporadisk flow er ikke i fare for at stagnere. [DIN 1988-200 | Afsnit 10.2.5]",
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
        "StichleitungZuEinemNurSporadischDurchflossenenBauteil_Success"
      );
    }
    /// <summary>
    /// The paragraph literal contains runs of several spaces between sentences and at its end. HTML
    /// shows each run as a single space. Here the closing parenthesis of the constructor call sits
    /// on the same line as the key.
    /// </summary>
    public static DitaText StroemungsteilerOhneSpuelung() {
      return new DitaText(
        "Flowdeleren er placeret i en ikke-cirkulerende eller ikke-skyllet PWC-sektion. [TELVIRO]",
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
        <p class=""p"">{"For at sikre flowdelerens funktion er det nødvendigt med et forceret flow.    Suppler venligst strømningsvejen med skyllerelevante forbrugere eller skylleteknologi.   "}</p>
    </div>
  </body>
</html>",
        "StroemungsteilerOhneSpuelung");
    }
    /// <summary>
    /// The text-plus-tag pattern again: the paragraph gives the requirement, and the message
    /// repeats it with the tag.
    /// </summary>
    public static DitaText StroemungsteilerOhneZirkulation() {
      var text = "Flowdeler i ikke-cirkulerende PWH-sektion. Sektionen skal være tilsluttet cirkulation.";

      return new DitaText(
        text + " [TELVIRO]",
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
        "StroemungsteilerOhneZirkulation"
      );
    }
    /// <summary>
    /// The four string parameters appear in the one-line message in this order: the limit, the peak
    /// flow, the circulation flow and the resulting total. The caller supplies the total; nothing
    /// here adds the flows. For example, "40 l/min", "35 l/min", "8 l/min" and "43 l/min" read as
    /// limit 40 exceeded by 35 plus 8, total 43.
    /// </summary>
    public static DitaText ThermoBoxMaximaleEntnahmeUeberschritten(string maximaleEntnahme, string spitzenVolumenstrom, string zirkulationsVolumenstrom, string geforderteEntnahme) {
      // The leading and trailing spaces of the format text survive string.Format but collapse in
      // the HTML paragraph. The text has no braces, so Format returns it unchanged.
      var text = string.Format($@"      Spidsflowet i rørnetsberegningen i henhold til DIN 1988-300 (second peak) kan afvige meget fra minutspidsen, som anvendes til dimensionering af varmtvandsopvarmningen i henhold til DIN EN 12831-3, afhængigt af anvendelse og objekt. Men hvis den beregnede spidsflowhastighed kræves over en længere periode, skal der vælges et passende produkt.   ", maximaleEntnahme, spitzenVolumenstrom, zirkulationsVolumenstrom, geforderteEntnahme);

      return new DitaText(
        $@"Den maksimale udtagningsvolumenstrøm for KTS-friskvandsstationen på ({maximaleEntnahme}) bestemmes af spidsvolumenstrømmen ({spitzenVolumenstrom}) plus cirkulationsvolumenstrømmen ({zirkulationsVolumenstrom}) overskrides. I alt: ({geforderteEntnahme}). [TELVIRO]",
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
        <p class=""p"">{      text}</p>
    </div>
  </body>
</html>",
        "ThermoBoxMaximaleEntnahmeUeberschritten");
    }
    /// <summary>
    /// The thermobox name and the design temperature go into the one-line message in that order.
    /// The paragraph is fixed guidance, and no part of it depends on the arguments.
    /// </summary>
    public static DitaText ThermoBoxOhneProdukt(string thermobox, string auslegungstemp) {
      // The string.Format call returns this text unchanged because it contains no placeholders.
      // Its surrounding spaces disappear when the HTML is rendered.
      var text = string.Format($@"   For en detaljeret beregning af ferskvandsstationen, herunder buffercylinder og andre systemtemperaturer, bedes du udfylde KTS-dataindtastningsformularen og sende den til kts@supplier.example.   Efter det detaljerede design skal du rette produktet.   ", thermobox, auslegungstemp);

      return new DitaText(
        $@"Den {thermobox} blev designet ved hjælp af det hurtige design med en fremløbstemperatur på {auslegungstemp} designet. [TELVIRO]",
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
        "ThermoBoxOhneProdukt");
    }
    /// <summary>
    /// The current and maximum lengths are shown side by side in the message. For example, "52 m"
    /// and "40 m" give a message naming 52 m of pipe with 40 m as the maximum. The method itself
    /// does not compare the two values.
    /// </summary>
    public static DitaText TStueckRingleitungsLaengeIstUeberschrittenPwc(string aktuelle_laenge, string maximale_laenge) {
      // The text holds raw list markup across several lines, and it is inserted into the paragraph
      // without escaping. The page therefore shows a bulleted list of items to check, not the tags
      // as text.
      var text = string.Format($@"Kontroller venligst    <ul>
  <li>rørføringen</li>
  <li>de sande kabellængder</li>
</ul>", aktuelle_laenge, maximale_laenge);

      return new DitaText(
        $@"Hygiejnisk flow gennem ringledningen kan ikke garanteres for {aktuelle_laenge} rørlængde (maksimal længde {maximale_laenge}). [TELVIRO]",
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
        <p class=""p"">{      text}</p>
    </div>
  </body>
</html>",
        "TStueckRingleitungsLaengeIstUeberschrittenPwc");
    }
    /// <summary>
    /// All four pressure strings go into the one-line message in the order loss, inlet, outlet,
    /// maximum outlet. The message has no bracketed tag.
    /// </summary>
    public static DitaText TW_DruckMindererAusserhalbRegelbereich(string berechneterDruckVerlustVonBauteil, string berechneter_Eingangsdruck, string berechneter_Ausgangssdruck, string maximalerAusgangsdruck) {
      // Because the format text has no placeholders, string.Format yields the fixed advice and
      // ignores the order of the arguments that follow.
      var text = string.Format($@"Tjek venligst de tekniske data og nødvendigheden af trykreduktionen.", berechneterDruckVerlustVonBauteil, berechneter_Eingangsdruck, berechneter_Ausgangssdruck, maximalerAusgangsdruck);

      return new DitaText(
        $@"Tryktabet i trykreduktionsventilen ({berechneterDruckVerlustVonBauteil}) er så stort, at ved et indgangstryk på {berechneter_Eingangsdruck} falder udgangstrykket til under {berechneter_Ausgangssdruck} ikke nås. Maksimalt muligt udgangstryk: {maximalerAusgangsdruck}.",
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
        "TW_DruckMindererAusserhalbRegelbereich");
    }
    /// <summary>
    /// The pressure difference and its minimum appear in the message in that order, for example
    /// "0.3 bar" against "0.5 bar". The caller decides that the check failed before calling this
    /// method.
    /// </summary>
    public static DitaText TW_DruckMindererDifferenzZuKlein(string druckDifferenz, string minimalDruckDifferenz) {
      // The leading space before the sentence disappears in the rendered paragraph.
      var text = string.Format($@" En trykreduktionsanordning kan undværes.", druckDifferenz, minimalDruckDifferenz);

      return new DitaText(
        $@"Trykforskellen på {druckDifferenz} over trykreduktionsventilen er mindre end {minimalDruckDifferenz}.",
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
        <p class=""p"">{      text}</p>
    </div>
  </body>
</html>",
        "TW_DruckMindererDifferenzZuKlein");
    }
    /// <summary>
    /// There are no parameters. The message states the size mismatch, and the paragraph gives the
    /// planning rule that resolves it.
    /// </summary>
    public static DitaText TW_DruckMindererGroesserAlsTeilstrecke() {
      var text = "For at opnå optimal drift af en trykreduktion skal den planlægges med en maksimal nominel sektionsstørrelse.";

      return new DitaText(
        "Trykreduktionens nominelle størrelse er større end den nominelle sektionsstørrelse.",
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
        "TW_DruckMindererGroesserAlsTeilstrecke");
    }
    /// <summary>
    /// This method produces the same paragraph and message sentence as the general
    /// unsupported-control method further down. Only the bracketed tag on the message and the key
    /// differ, so a caller picks between the two by which method it calls.
    /// </summary>
    public static DitaText TW_LORRIVAN_Hygienespuelung_Regelung() {
      var text = "Tjek venligst de indstillinger, du har foretaget.";

      return new DitaText(
        "Den valgte kontroltype understøttes ikke. [TELVIRO]",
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
        "TW_LORRIVAN_Hygienespuelung_Regelung");
    }
    /// <summary>
    /// The five parameters fill the message in this order: required pressure, medium, component,
    /// missing pressure, then the bracketed tag. The tag here comes from produktHerstellerName
    /// rather than being fixed text. If that argument is null or empty, the message ends with empty
    /// brackets.
    /// </summary>
    public static DitaText TW_MindestRuhedruckUnterschritten(string minimumRuheDruck, string medium, string bauteil, string fehlenderDruck, string produktHerstellerName) {
      // The list markup in the format text renders as a bulleted checklist inside the paragraph.
      // Because it has no braces, string.Format leaves the markup untouched.
      var text = string.Format($@"Kontroller venligst     <ul>
  <li>det minimale forsyningstryk på tryktrinnet</li>
  <li>forbrugerens geodætiske højde</li>
  <li>rørføringen eller netværksstrukturen</li>
</ul>", minimumRuheDruck, medium, bauteil, fehlenderDruck, produktHerstellerName);

      // The message is the first constructor argument, written on the same line as the call. The
      // key on the last line is indented less than the others, which makes no difference to the
      // string.
      return new DitaText($@"Det mindste nødvendige hviletryk på {minimumRuheDruck} måles i {medium}-forbindelse fra {bauteil} af {fehlenderDruck} er ikke opfyldt. [{produktHerstellerName}]",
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
        <p class=""p"">{      text}</p>
    </div>
  </body>
</html>",
    "TW_MindestRuhedruckUnterschritten");
    }
    /// <summary>
    /// This is the tagless twin of the hygiene-flush control method above, and its text is
    /// otherwise identical.
    /// </summary>
    public static DitaText TW_RegelungWirdNichtUnterstuetzt() {
      var text = "Tjek venligst de indstillinger, du har foretaget.";

      return new DitaText(
        "Den valgte kontroltype understøttes ikke.",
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
        "TW_RegelungWirdNichtUnterstuetzt");
    }
    /// <summary>
    /// The paragraph and the one-line message are the same sentence written twice as separate
    /// literals. An edit to one does not update the other, and the message carries no tag.
    /// </summary>
    public static DitaText TW_RückflussverhindererVorHygienespülung() {
      var text = "En tilbagestrømningssikring opstrøms for et sanitetsskyl er ikke tilladt.";

      return new DitaText(
        "En tilbagestrømningssikring opstrøms for et sanitetsskyl er ikke tilladt.",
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
        "TW_RückflussverhindererVorHygienespülung");
    }
    /// <summary>
    /// mischverbraucherTyp appears in parentheses in the message, which ends with a bracketed
    /// standard reference. The paragraph is the fixed remedy for any type passed in.
    /// </summary>
    public static DitaText TW_VerbruehSchutzFehlt(string mischverbraucherTyp) {
      // string.Format leaves this placeholder-free text unchanged.
      var text = string.Format($@"Der skal anvendes en termostatblander for at sikre den krævede skoldningsbeskyttelse.", mischverbraucherTyp);

      return new DitaText(
      $@"Den påkrævede skoldningsbeskyttelse er ikke overholdt ved aftapningsstederne ({mischverbraucherTyp}). [DIN EN 806-2 | afsnit 9.3]",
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
        "TW_VerbruehSchutzFehlt");
    }
    /// <summary>
    /// The success counterpart of the scald-protection message takes no parameters. Its paragraph
    /// sentence is worded slightly differently from the message and is kept as a separate literal.
    /// </summary>
    public static DitaText TW_VerbruehSchutzFehlt_Success() {
      var text = "Den krævede skoldningsbeskyttelse ved tappestederne er overholdt.";

      return new DitaText(
        "Den påkrævede skoldningsbeskyttelse ved tappestederne er overholdt. [DIN EN 806-2 | Afsnit 9.3]",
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
        "TW_VerbruehSchutzFehlt_Success");
    }
    /// <summary>
    /// The paragraph and the message share the same sentence, but as two literals. The message adds
    /// a standard reference that the paragraph leaves out.
    /// </summary>
    public static DitaText TW_WasserhärteValidierung_Success() {
      var text = "Der er taget højde for vandbehandlingsforanstaltninger for at forhindre stendannelse.";

      return new DitaText(
        "Der er taget højde for vandbehandlingsforanstaltninger for at forhindre stendannelse. [DIN 1988-200 afsnit 12.3.2]",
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
        "TW_WasserhärteValidierung_Success");
    }
    /// <summary>
    /// The same text serves as both the one-line message and the paragraph, with no tag, so the two
    /// cannot drift apart.
    /// </summary>
    public static DitaText UengueltigeRingleitungGefunden() {
      var text = "Ugyldig ringelinje fundet.";

      return new DitaText(
        text,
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
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>",
        "UengueltigeRingleitungGefunden");
    }
  }

}
