/*
 * Builds German diagnostic messages for drainage-network planning. Each method returns a new
 * DitaText made of three parts: a one-line summary, a complete HTML page that carries a longer
 * hint in a single paragraph, and the name of the producing method taken from nameof.
 * Caller-supplied strings are interpolated as given into the summary, and sometimes into the hint;
 * the methods do no formatting, parsing or unit handling of their own. Every method repeats the
 * same page head: a UTF-8 meta tag, a relative stylesheet link and an inline font rule. The
 * methods are static and keep no shared state, so they can be called in any order or repeatedly.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Quotes both the component and the area identifier in single quotes in the summary only;
        /// the hint is fixed text. A null argument interpolates as an empty string, so the summary
        /// would then show ''.
        /// </summary>
        public static DitaText AW_DeckelKleinerRse(string bauteil, string freiflächenId)
        {
            // The page is a verbatim interpolated string, so the CSS braces stay doubled as {{ and
            // }} to come out as single braces; a lone brace would open an interpolation hole and
            // the file would not compile. The inner $@ hole is verbatim too, so its line break and
            // leading spaces are copied into the paragraph, where an HTML renderer collapses them
            // to one space. Because the last argument is nameof, renaming the method also changes
            // the string passed with the message.
            return new DitaText($"Das Bauteil '{bauteil}' wurde in der nicht schadlos überflutbaren Fläche '{freiflächenId}' verplant und befindet sich unterhalb der Rückstauebene.",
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
        <p class=""p"">{$@"Bitte versetzen Sie das Bauteil in eine schadlos überflutbare Fläche oder passen Sie die Eigenschaft der Fläche an.
  Alternativ könnte man auch einen Rückstauverschluss oder eine Abwasserhebeanlage in den Fließweg einplanen."}</p>
    </div>
  </body>
</html>",
                nameof(AW_DeckelKleinerRse));
        }

        /// <summary>
        /// All three values arrive already formatted as text, so any units must be part of the
        /// strings. For example, rohrNennweite "150" prints as "DN 150" because only the prefix "DN
        /// " is literal here.
        /// </summary>
        public static DitaText AW_DimensionierungKeinRohrGrossGenug(string rohrNennweite, string abflussQtot, string rohrAbflussQmax)
        {
            // The parameters appear only in the summary. The hint paragraph is a constant advice
            // sentence, even though it is written as an interpolated string with no holes.
            return new DitaText($"Das größte verfügbare Rohr in DN {rohrNennweite} ist nicht groß genug, um den Abfluss von {abflussQtot} zu bewältigen. Maximal sind mit diesem Rohr und dem eingestellten Gefälle {rohrAbflussQmax} möglich.",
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
        <p class=""p"">{$"Bitte überprüfen Sie, ob die Rohrfolge der Teilstrecke genügend große Rohre enthält. Außerdem kann das Problem auch durch festgelegte Nennweiten verursacht werden."}</p>
    </div>
  </body>
</html>",
                nameof(AW_DimensionierungKeinRohrGrossGenug));
        }

        /// <summary>
        /// Takes no parameters, so every call yields identical texts. The summary states the rule
        /// that exactly one main vent or one downpipe may leave the section; the method itself
        /// counts nothing.
        /// </summary>
        public static DitaText AW_DirekteNebenlueftungFehlerhafteAbgehendenTeilstrecken()
        {
            return new DitaText($"Es darf nur genau 1 Hauptlüftung oder genau 1 Fallleitung abgehen.",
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
        <p class=""p"">{$"Bitte überprüfen Sie die betroffenen Teilstrecken."}</p>
    </div>
  </body>
</html>",
               nameof(AW_DirekteNebenlueftungFehlerhafteAbgehendenTeilstrecken));
        }

        /// <summary>
        /// Uses the same hint sentence as the previous method, but each method holds its own copy
        /// of the whole page. Rewording one copy leaves the other unchanged.
        /// </summary>
        public static DitaText AW_DirekteNebenLueftungOhneHauptLueftung()
        {
            return new DitaText($"Eine direkte Nebenlüftung muss in einer Hauptlüftung enden.",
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
        <p class=""p"">{$"Bitte überprüfen Sie die betroffenen Teilstrecken."}</p>
    </div>
  </body>
</html>",
               nameof(AW_DirekteNebenLueftungOhneHauptLueftung));
        }

        /// <summary>
        /// The summary and the hint paragraph carry the same sentence word for word, so any change
        /// in wording has to be made in both places.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungDimensionierungAbgebrochen()
        {
            return new DitaText($"Die Nennweitenoptimierung wurde abgebrochen. Die bis dahin beste Nennweitenverteilung wurde als Ergebnis übernommen.",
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
        <p class=""p"">{$"Die Nennweitenoptimierung wurde abgebrochen. Die bis dahin beste Nennweitenverteilung wurde als Ergebnis übernommen."}</p>
    </div>
  </body>
</html>",
                nameof(AW_DruckEntwaesserungDimensionierungAbgebrochen));
        }

        /// <summary>
        /// Like the previous method, this one duplicates its summary sentence verbatim inside the
        /// hint paragraph.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungFallleitungFehlt()
        {
            return new DitaText($"Unvollständiges Druckentwässerungssystem. Im Fließweg fehlt eine Fallleitung.",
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
        <p class=""p"">{$"Unvollständiges Druckentwässerungssystem. Im Fließweg fehlt eine Fallleitung."}</p>
    </div>
  </body>
</html>",
                nameof(AW_DruckEntwaesserungFallleitungFehlt));
        }

        /// <summary>
        /// Differs from the method that follows only in the summary label "Internes Maximum" and in
        /// a hint that never uses maxDruckÜberschreitung. Here that value reaches the summary
        /// alone.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMaxAbweichungInternUeberschritten(string verfügbarerDruck, string fließDruck, string maxDruckÜberschreitung)
        {
            // Example: verfügbarerDruck "120 hPa", fließDruck "30 hPa" and maxDruckÜberschreitung
            // "20 hPa" give "der geodätische Druck von 120 hPa im Fließweg ist um 30 hPa größer
            // als der Druckverlust bei Sollvolumenstrom. Internes Maximum: 20 hPa." The second
            // argument is printed as the excess amount.
            return new DitaText($"Zuviel verfügbarer Druck: der geodätische Druck von {verfügbarerDruck} im Fließweg ist um {fließDruck} größer als der Druckverlust bei Sollvolumenstrom. Internes Maximum: {maxDruckÜberschreitung}.",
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
        <p class=""p"">{$@"
      Es wurde keine Nennweitenverteilung gefunden, so dass der verfügbare Druck im Fließweg
      in ausreichender Weise durch den sich ergebenden Druckverlust bei Sollvolumenstrom abgebaut wird.
      Bitte überprüfen Sie die eingestellten Rohrreihen und Berechnungsoptionen.
    "}</p>
    </div>
  </body>
</html>", 
                nameof(AW_DruckEntwaesserungMaxAbweichungInternUeberschritten));
        }

        /// <summary>
        /// maxDruckÜberschreitung is used twice. The summary prints it bare, while the hint writes
        /// the literal unit hPa after it. Example: "20" gives "Maximum: 20." in the summary and
        /// "maximal 20 hPa größer" in the hint.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMaxAbweichungUeberschritten(string verfügbarerDruck, string fließDruck, string maxDruckÜberschreitung)
        {
            // The hint's verbatim hole spans several indented lines; the newlines and spaces
            // become part of the paragraph and render as single spaces.
            return new DitaText($"Zuviel verfügbarer Druck: der geodätische Druck von {verfügbarerDruck} im Fließweg ist um {fließDruck} größer als der Druckverlust bei Sollvolumenstrom. Maximum: {maxDruckÜberschreitung}.",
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
        <p class=""p"">{$@"
      Es wurde keine Nennweitenverteilung gefunden, so dass der verfügbare Druck im Fließweg
      in ausreichender Weise durch den sich ergebenden Druckverlust bei Sollvolumenstrom abgebaut wird.
      Der verfügbare Druck darf maximal {maxDruckÜberschreitung} hPa größer als
      der Druckverlust des Fließwegs sein.
      Bitte überprüfen Sie die eingestellten Rohrreihen und Berechnungsoptionen.
    "}</p>
    </div>
  </body>
</html>",
                nameof(AW_DruckEntwaesserungMaxAbweichungUeberschritten));
        }

        /// <summary>
        /// Takes four strings. The summary uses only the first two, while the hint repeats that
        /// sentence and then adds the downpipe-length limit from maximalZulässigeFallleitungshöhe
        /// and aktuelleHöhe.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMaxUnterdruckUeberschritten(string maxunterdruck, string vorhandenerDruck, string maximalZulässigeFallleitungshöhe, string aktuelleHöhe)
        {
            // Example: maxunterdruck "90 hPa" and vorhandenerDruck "110 hPa" give "Der maximal
            // zulässige Unterdruck von 90 hPa wurde überschritten. Der aktuell vorhandene
            // Innendruck beträgt: 110 hPa." The hint lines are indented with tabs, which also
            // collapse when rendered.
            return new DitaText($"Der maximal zulässige Unterdruck von {maxunterdruck} wurde überschritten. Der aktuell vorhandene Innendruck beträgt: {vorhandenerDruck}.",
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
        <p class=""p"">{$@"
		Der maximal zulässige Unterdruck von {maxunterdruck} wurde überschritten. Der aktuell vorhandene Innendruck beträgt: {vorhandenerDruck}.
		Die Länge der Fallleitung bis zum Entspannungspunkt darf {maximalZulässigeFallleitungshöhe} nicht überschreiten. Derzeit beträgt die Fallleitungslänge {aktuelleHöhe}.
	"}</p>
    </div>
  </body>
</html>",
                nameof(AW_DruckEntwaesserungMaxUnterdruckUeberschritten));
        }

        /// <summary>
        /// Both values go into the summary only, and the hint is fixed. Example: "80 hPa" and "15
        /// hPa" give "überschreitet den verfügbaren Druck von 80 hPa um 15 hPa".
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMinAbweichungUnterschritten(string verfügbarerDruck, string fehlenderDruck)
        {
            return new DitaText($"Zu wenig verfügbarer Druck: der Druckverlust im Fließweg überschreitet den verfügbaren Druck von {verfügbarerDruck} um {fehlenderDruck}.",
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
        <p class=""p"">{$@"
      Es wurde keine Nennweitenverteilung gefunden, bei der der Druckverlust im Fließweg
      gering genug war.
      Bitte überprüfen Sie die eingestellten Rohrreihen und Berechnungsoptionen.
    "}</p>
    </div>
  </body>
</html>",
                nameof(AW_DruckEntwaesserungMinAbweichungUnterschritten));
        }

        /// <summary>
        /// The minimum velocity and the target flow appear only in the summary; the hint points the
        /// user to the velocity options and pipe series.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMinFliessgUnterschritten(string mindestFliessGeschw, string sollVolumenstrom)
        {
            return new DitaText($"Die Mindestfließgeschwindigkeit {mindestFliessGeschw} wird von keinem der verfügbaren Rohre für den Sollvolumenstrom {sollVolumenstrom} eingehalten.",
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
        <p class=""p"">{$"Bitte überprüfen Sie die in den Optionen eingestellten Fließgeschwindigkeiten und wählen Sie ggf. passende Rohrreihen aus."}</p>
    </div>
  </body>
</html>",
                nameof(AW_DruckEntwaesserungMinFliessgUnterschritten));
        }

        /// <summary>
        /// Fixed texts with no parameters. The summary states that such a flow path must start with
        /// a roof drain, and the hint only asks the user to check the section.
        /// </summary>
        public static DitaText AW_DruckentwaesserungsFliesswegOhneDachablauf()
        {
            return new DitaText($"Ein Druckentwässerungsfließweg muss immer mit einem Dachablauf beginnen.",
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
        <p class=""p"">{$"Bitte überprüfen Sie die zugehörige Teilstrecke."}</p>
    </div>
  </body>
</html>",
                nameof(AW_DruckentwaesserungsFliesswegOhneDachablauf));
        }

        /// <summary>
        /// The summary is a plain literal without $ because it has no holes. The rule itself, that
        /// a pressure line must start with a lifting unit, appears only in the hint.
        /// </summary>
        public static DitaText AW_DruckleitungOhneHebeanlage()
        {
            return new DitaText("Druckleitung ohne Hebeanlage",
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
        <p class=""p"">{$"Eine Druckleitung muss mit einer Abwasserhebeanlage beginnen."}</p>
    </div>
  </body>
</html>",
                nameof(AW_DruckleitungOhneHebeanlage));
        }

        /// <summary>
        /// Summary and hint are identical sentences, both plain text.
        /// </summary>
        public static DitaText AW_DruckrohrLeitungOhneEingehendeTS()
        {
            return new DitaText("Ungültige Druckrohr-Leitung: es gibt keine eingehende Abwasser-Teilstrecke.",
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
        <p class=""p"">{$"Ungültige Druckrohr-Leitung: es gibt keine eingehende Abwasser-Teilstrecke."}</p>
    </div>
  </body>
</html>",
                nameof(AW_DruckrohrLeitungOhneEingehendeTS));
        }

        /// <summary>
        /// Only the summary names the offending section type. Example: "Hauptlüftung" gives
        /// "Ungültiger Teilstreckentyp 'Hauptlüftung' anstelle von Fallleitung."
        /// </summary>
        public static DitaText AW_DR_EndetNichtMitFallleitung(string teilstreckenTyp)
        {
            return new DitaText($"Ungültiger Teilstreckentyp '{teilstreckenTyp}' anstelle von Fallleitung.",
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
        <p class=""p"">{$"Ein Druckentwässerungs-Fließweg muss in einer Fallleitung enden."}</p>
    </div>
  </body>
</html>",
                nameof(AW_DR_EndetNichtMitFallleitung));
        }

        /// <summary>
        /// The summary ends in a bracketed standard reference that contains a pipe character. Since
        /// that string is not interpolated, nothing in it needs escaping.
        /// </summary>
        public static DitaText AW_DR_FallNennweitenVergroesserung()
        {
            // The verbatim hole keeps a trailing space and a line break before "da", and both
            // render as a single space.
            return new DitaText("Nennweiten-Vergrößerung in Fallleitung [DIN 1986-100 | Abs. 14.3.2]",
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
        <p class=""p"">{$@"Eine Vergrößerung des Durchmessers im Verlauf der Fallleitung ist zu vermeiden, 
    da es in der Regel zum Abreißen der Druckströmung führt."}</p>
    </div>
  </body>
</html>",
                nameof(AW_DR_FallNennweitenVergroesserung));
        }

        /// <summary>
        /// Both texts are fixed. The hint gives the reason for the horizontal rule, which is to
        /// stop condensate from running back.
        /// </summary>
        public static DitaText AW_DuekerNichtWaagerecht()
        {
            return new DitaText("Transporttaschen dürfen nur horizontal eingeplant werden.",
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
        <p class=""p"">{$"Um ein Rücklaufen des Kondensats zu vermeiden, sind Transporttaschen horizontal einzubauen."}</p>
    </div>
  </body>
</html>",
                nameof(AW_DuekerNichtWaagerecht));
        }

        /// <summary>
        /// Fixed texts stating that a flow path may contain only one lifting unit. The method
        /// itself performs no counting.
        /// </summary>
        public static DitaText AW_eineHebeanlageimFließweg()
        {
            return new DitaText("Es ist nicht zulässig mehrere Hebeanlagen in einem Fließweg zu verplanen.",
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
        <p class=""p"">{$"Bitte überprüfen Sie den konstruktiven Aufbau des Rohrnetzes."}</p>
    </div>
  </body>
</html>",
                nameof(AW_eineHebeanlageimFließweg));
        }

        /// <summary>
        /// Quotes both heights in the summary, and the hint is a plain literal placed in a hole.
        /// The method only states the rule that the inlet height must be greater than or equal to
        /// the outlet height; it compares nothing. Example: "2.50" and "3.00" print as '2.50' and
        /// '3.00'.
        /// </summary>
        public static DitaText AW_EingangsHöheGrößerGleichAusgangsHöhe(string eingangshöhe, string ausgangshöhe)
        {
            return new DitaText($"Die Eingangshöhe '{eingangshöhe}' muss größer oder gleich der Ausgangshöhe '{ausgangshöhe}' sein.",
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
        <p class=""p"">{"Bitte prüfen Sie die Werte zur Eingangs- und Ausgangshöhe."}</p>
    </div>
  </body>
</html>",
                nameof(AW_EingangsHöheGrößerGleichAusgangsHöhe));
        }

        /// <summary>
        /// The area name is quoted in the summary. The hint states the general rule that all
        /// drainage areas must be drained.
        /// </summary>
        public static DitaText AW_Entwaesserungsflaechen_Abflusswirksam(string entwässerungsflächenName)
        {
            return new DitaText($"Die Entwässerungsfläche '{entwässerungsflächenName}' wird nicht entwässert.",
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
        <p class=""p"">{$"Alle Entwässerungsflächen müssen entwässert werden."}</p>
    </div>
  </body>
</html>",
                nameof(AW_Entwaesserungsflaechen_Abflusswirksam));
        }

        /// <summary>
        /// ns is inserted into both the summary and the hint, each time followed by the literal "
        /// l/s". Example: "4" prints as "NS 4 l/s", so the caller should pass the bare number.
        /// </summary>
        public static DitaText AW_EsKonnteKeinPassenderFettabscheiderErmitteltWerden(string ns)
        {
            return new DitaText($"Es konnte kein passender Fettabscheider für die Nenngröße NS {ns} l/s ermittelt werden.",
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
        <p class=""p"">{$"Es konnte kein passender Fettabscheider für die Nenngröße NS {ns} l/s ermittelt werden."}</p>
    </div>
  </body>
</html>",
                nameof(AW_EsKonnteKeinPassenderFettabscheiderErmitteltWerden));
        }

        /// <summary>
        /// Fixed texts saying the chosen product is unsuitable for sewage containing faeces. The
        /// hint asks the user to pick a different product.
        /// </summary>
        public static DitaText AW_FaekalienHebeanlage()
        {
            return new DitaText("Das gewählte Produkt ist nicht für fäkalienhaltiges Abwasser geeignet.",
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
        <p class=""p"">{"Bitte wählen Sie ein anderes Produkt mit entsprechenden Eigenschaften."}</p>
    </div>
  </body>
</html>",
                nameof(AW_FaekalienHebeanlage));
        }

        /// <summary>
        /// The count is a string and is placed before the fixed "Bauteil(en)", so no plural form is
        /// chosen. Example: "3" gives "bei 3 Bauteil(en)".
        /// </summary>
        public static DitaText AW_FehlendeDeckelhoehe(string anzahlBauteile)
        {
            return new DitaText($"Die Eingabe von 'Deckelhöhe' wird bei {anzahlBauteile} Bauteil(en) für die Höhenlagenvalidierung benötigt.",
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
        <p class=""p"">{$"Bitte ergänzen Sie die 'Deckelhöhe' in den Eigenschaften des Bauteils."}</p>
    </div>
  </body>
</html>",
                nameof(AW_FehlendeDeckelhoehe));
        }

        /// <summary>
        /// The summary ends in a bracketed source tag that the hint omits. The hint hole holds a
        /// regular string literal, so \" produces quotes around BackFlip even inside the
        /// surrounding verbatim string; verbatim-style doubled quotes would not work here.
        /// </summary>
        public static DitaText AW_FehlenderBackFlip()
        {
            return new DitaText("Es befindet sich kein BackFlip am Anfang der Fallleitung nach dem Fallleitungsverzug. [Geberit]",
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
        <p class=""p"">{"Um die erhöhte Ablaufleistung zu gewährleisten, wird das Bauteil \"BackFlip\" am Anfang der Fallleitung benötigt."}</p>
    </div>
  </body>
</html>",
                nameof(AW_FehlenderBackFlip));
        }

        /// <summary>
        /// Same pattern as the previous method, but the component name appears in the hint without
        /// quotation marks.
        /// </summary>
        public static DitaText AW_FehlenderBottomTurn()
        {
            return new DitaText("Es befindet sich kein BottomTurn am Ende der Fallleitung. [Geberit]",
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
        <p class=""p"">{"Um die erhöhte Ablaufleistung zu gewährleisten, wird das Bauteil BottomTurn am Ende der Fallleitung benötigt."}</p>
    </div>
  </body>
</html>",
               nameof(AW_FehlenderBottomTurn));
        }

        /// <summary>
        /// Fixed texts. The hint makes entering the pipe invert conditional on wanting an elevation
        /// calculation.
        /// </summary>
        public static DitaText AW_FehlendeRohrSohle()
        {
            return new DitaText("Die Eingabe von 'Rohrsohle' wird für die Höhenlagenberechnung benötigt.",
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
        <p class=""p"">{"Bitte ergänzen Sie die 'Rohrsohle' in den Eigenschaften des Bauteils, wenn eine Höhenlagenberechnung erwünscht ist."}</p>
    </div>
  </body>
</html>",
                nameof(AW_FehlendeRohrSohle));
        }

        /// <summary>
        /// The summary carries a bracketed source tag, and the hint repeats the same sentence
        /// without it.
        /// </summary>
        public static DitaText AW_FehlendesVakuumVentil()
        {
            return new DitaText("Es befindet sich kein Vakuumventil im Fließweg. [ACO]",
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
        <p class=""p"">{"Es befindet sich kein Vakuumventil im Fließweg."}</p>
    </div>
  </body>
</html>",
                nameof(AW_FehlendesVakuumVentil));
        }

        /// <summary>
        /// maxDuekerAbstand appears in both texts, but only the hint appends the literal "m".
        /// Example: "5" gives "mindestens alle 5 in Sammelleitungen" in the summary and "alle 5m
        /// vorzusehen" in the hint.
        /// </summary>
        public static DitaText AW_FehlendeTransportTasche(string maxDuekerAbstand)
        {
            return new DitaText($"Transporttaschen sind mindestens alle {maxDuekerAbstand} in Sammelleitungen vorzusehen. [ACO]",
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
        <p class=""p"">{$"Um ein Rücklaufen des Kondensats zu vermeiden, sind Transporttaschen alle {maxDuekerAbstand}m vorzusehen."}</p>
    </div>
  </body>
</html>",
                nameof(AW_FehlendeTransportTasche));
        }
    }
}
