/*
 * Produces validation messages for piping-network drawings as DitaText values. Each value pairs a
 * one-line German plain-text message with a full HTML page that shows either that message or a
 * separate explanation or hint. Every method is static, keeps no state and builds its page from
 * the same embedded HTML template, so calls can happen in any order and any number of times.
 * String parameters are placed into the messages exactly as passed, so numbers, units and
 * formatting are set by the caller. Each result also carries the name of the method that built it,
 * taken with nameof.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports a pipe diameter below the minimum for a hydrant line. Both arguments go only
        /// into text, which is then reused as the HTML paragraph. With gewuenschteNennweite "50"
        /// the sentence ends "mindestens DN 50 benötigt."; hydrantenTyp is inserted with no prefix
        /// or unit.
        /// </summary>
        public static DitaText ZuKleineNennweiteFuerHydrantenLeitung(string hydrantenTyp, string gewuenschteNennweite)
        {
            var text = $"Nennweite zu klein. Für die Hydrantenleitung {hydrantenTyp} wird ein Rohr in mindestens DN {gewuenschteNennweite} benötigt.";
            // Verbatim interpolated template. Doubled quotes become single quotes in the output.
            // The doubled braces around the CSS rule become literal braces, so any brace added to
            // the style must be doubled too, while single braces mark holes such as {text}. The
            // string starts with a line break because the first line after the opening quote is
            // empty.
            var content = $@"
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
</html>";
            // The third argument is the method's own name via nameof, so renaming this method
            // changes the value stored in the result; text and content are passed as built.
            return new DitaText(text, content, nameof(ZuKleineNennweiteFuerHydrantenLeitung));
        }
        /// <summary>
        /// Reports a line from the heat generator to the safety valve that is too long. Both
        /// lengths are shown as given: with "1 m" and "1,5 m" the text reads "...maximal 1 m lang
        /// sein. Aktuelle Länge: 1,5 m." The HTML paragraph repeats that text.
        /// </summary>
        public static DitaText ZuleitungSicherheitsVentilZuLang(string maximaleLaenge, string aktuelleLaenge)
        {
            var text = $"Die Leitung vom Wärmeerzeuger zum Sicherheitsventil darf maximal {maximaleLaenge} lang sein. Aktuelle Länge: {aktuelleLaenge}.";
            var content = $@"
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
</html>";
            return new DitaText(text, content, nameof(ZuleitungSicherheitsVentilZuLang));
        }

        /// <summary>
        /// Takes no input, so the message is constant. The $@ prefix on text has no holes to fill
        /// and yields the plain literal.
        /// </summary>
        public static DitaText ZuvieleBauteileAnTStueck()
        {
            var text = $@"Es darf nur ein Bauteil mit dem T-Stück-Anschluss verbunden werden.";
            var content = $@"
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
</html>";
            return new DitaText(text, content, nameof(ZuvieleBauteileAnTStueck));
        }
        /// <summary>
        /// Constant message about a supply section with more than one bypass line; the HTML
        /// paragraph reuses text.
        /// </summary>
        public static DitaText ZuvieleBypassLeitungen()
        {
            var text = "An eine Vorlauf-Teilstrecke darf maximal eine Bypass-Leitung angeschlossen werden.";
            var content = $@"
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
</html>";

            return new DitaText(text, content, nameof(ZuvieleBypassLeitungen));
        }

        /// <summary>
        /// Single-generator case of the expansion-vessel count check. text states the required
        /// count of one, while the HTML paragraph gives the reason instead of repeating text. That
        /// paragraph is a nested interpolated string without holes, so it is constant too.
        /// </summary>
        public static DitaText ZuvieleHzMags()
        {
            var text = $"Im Verteilsystem wird genau 1 Membranausdehnungsgefäß benötigt.";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Bei einem Verteilsystem mit nur 1 thermischen Erzeuger wird auch nur 1 MAG benötigt."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, content, nameof(ZuvieleHzMags));
        }
        /// <summary>
        /// Multi-generator counterpart of ZuvieleHzMags. The required count arrives as a string and
        /// appears only in text. The HTML paragraph states the rule behind it: one vessel per
        /// thermal generator plus one for the rest of the network, so by that rule two generators
        /// give "3". The method itself does not compute or check the count.
        /// </summary>
        public static DitaText ZuvieleHzMagsMehrkessel(string BenötigteAnzahlMags)
        {
            var text = $"Im Verteilsystem müssen genau {BenötigteAnzahlMags} Membranausdehnungsgefäße eingezeichnet werden.";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Pro thermischer Erzeuger wird ein MAG benötigt. Außerdem wird ein MAG für das restliche Netz des Verteilsystems benötigt."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, content, nameof(ZuvieleHzMagsMehrkessel));
        }

        /// <summary>
        /// The HTML paragraph holds its own copy of the sentence in text rather than inserting
        /// text. Any change to the wording has to be made in both places to keep plain text and
        /// page equal.
        /// </summary>
        public static DitaText ZuvieleHzSicherheitsVentile()
        {
            var text = $"Pro hydraulischem Verteilsystem darf maximal 1 Sicherheitsventil eingezeichnet werden.";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Pro hydraulischem Verteilsystem darf maximal 1 Sicherheitsventil eingezeichnet werden."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, content, nameof(ZuvieleHzSicherheitsVentile));
        }

        /// <summary>
        /// text gives the recommendation to consider only the two largest consumers per unit, while
        /// the HTML paragraph tells the user how to act on it. That paragraph is a regular nested
        /// string, so its \r\n escapes become real line breaks in the HTML. Browsers render those
        /// breaks, and the surrounding blanks, as spaces.
        /// </summary>
        public static DitaText ZuVieleMischverbraucherHinterThermostation()
        {
            var text = $"Zur Reduzierung der Leistungsanforderung wird nach VDI-Richtlinie 2072 empfohlen, nur die beiden größten PWH-Verbraucher pro Wohneinheit zu betrachten.";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"\r\n  Bitte setzen Sie die weiteren Verbraucher auf Durchflussberechnung „ignorieren“ oder führen Sie die Schnellfunktion  „Beheben“ aus, um nur die zwei größten PWH-Verbraucher zu berücksichtigen. \r\n  "}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, content, nameof(ZuVieleMischverbraucherHinterThermostation));
        }

        /// <summary>
        /// Like ZuvieleHzSicherheitsVentile, the paragraph carries a separate copy of the text
        /// sentence, so both literals must be edited together.
        /// </summary>
        public static DitaText ZuvieleRegulierventileInVersorgungsbereich()
        {
            var text = "Es sind zuviele Regulierventile in einem Versorgungsbereich vorhanden";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Es sind zuviele Regulierventile in einem Versorgungsbereich vorhanden"}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, content, nameof(ZuvieleRegulierventileInVersorgungsbereich));
        }

        /// <summary>
        /// The paragraph duplicates the text literal rather than inserting text; keep both in step
        /// when changing the wording.
        /// </summary>
        public static DitaText ZuvieleRuecklaeufeAnBypass()
        {
            var text = "Es dürfen maximal zwei Rücklauf-Teilstrecken mit dem Mischer-Bypass verbunden werden.";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Es dürfen maximal zwei Rücklauf-Teilstrecken mit dem Mischer-Bypass verbunden werden."}</p>
    </div>
  </body>
</html>";

            return new DitaText(text, content, nameof(ZuvieleRuecklaeufeAnBypass));
        }
        /// <summary>
        /// Constant message; text is reused as the HTML paragraph, so one edit changes both.
        /// </summary>
        public static DitaText ZuVieleUngueltigeRingleitungen()
        {
            var text = "Zu viele ungültige Ringleitungen erkannt.";
            var content = $@"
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
</html>";

            return new DitaText(text, content, nameof(ZuVieleUngueltigeRingleitungen));
        }

        /// <summary>
        /// Another message whose HTML paragraph is a second copy of the text sentence instead of a
        /// reference to it.
        /// </summary>
        public static DitaText ZuvieleVorlaufTeilstreckenImBypass()
        {
            var text = $"Auf eine Bypass-Vorlauf-Teilstrecke darf maximal eine Vorlauf-Teilstrecke folgen.";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Auf eine Bypass-Vorlauf-Teilstrecke darf maximal eine Vorlauf-Teilstrecke folgen."}</p>
    </div>
  </body>
</html>";

            return new DitaText(text, content, nameof(ZuvieleVorlaufTeilstreckenImBypass));
        }

        /// <summary>
        /// Takes the allowed minimum and maximum flow speed and the actual speed. text shows all
        /// three as "min - max (actual)": with "0,5 m/s", "1,5 m/s" and "2 m/s" it reads "von 0,5
        /// m/s - 1,5 m/s (2 m/s)". The HTML paragraph uses only the two limits.
        /// </summary>
        public static DitaText AW_DruckleitungFließgeschwindigkeitsbereichverlassen(string geschwMin, string geschwMax, string fließgeschwindigkeit)
            {
            // The bracketed standard reference at the end belongs to text only. The HTML paragraph
            // here and in the following AW_ methods never includes such a tag.
            var text = $"Fließgeschwindigkeit ist außerhalb des zulässigen Bereichs von {geschwMin} - {geschwMax} ({fließgeschwindigkeit}). [DIN EN 12056-4 | Abs. 6.1]";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Über die nach EN\u00A012056-2 festgelegten Bemessungen hinaus ist zu berücksichtigen, dass die Fließgeschwindigkeit in der Druckleitung {geschwMin} nicht unterschreiten bzw. {geschwMax} nicht überschreiten darf."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, content, nameof(AW_DruckleitungFließgeschwindigkeitsbereichverlassen));
        }

        /// <summary>
        /// Constant message. text names the rule and its reference, while the HTML paragraph
        /// explains where the pressure line must be connected instead.
        /// </summary>
        public static DitaText AW_DruckleitungInunbelüftetemAnschluss()
        {
            var text = "Unzulässige Anbindung der Druckleitung. [DIN EN 12056-4 | Abs. 5.2]";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Druckleitungen von Abwasserhebeanlagen dürfen nicht an Abwasserfallleitungen, sondern müssen immer an die belüftete Grundleitung oder Sammelleitung angeschlossen werden."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, content, nameof(AW_DruckleitungInunbelüftetemAnschluss));
        }

        /// <summary>
        /// Constant message whose HTML page carries only a general request to check the drawing.
        /// The rule itself is visible in text alone.
        /// </summary>
        public static DitaText AW_DruckleitungunterhalbRSEgrenze()
        {
            var text = "Die Druckleitung der Abwasserhebeanlage muss mit der Sohle der Rückstauschleife mindestens über die Rückstauebene geführt werden. [DIN EN 12056-4 | Abs. 5.2]";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Bitte überprüfen Sie die Zeichnung."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, content, nameof(AW_DruckleitungunterhalbRSEgrenze));
        }

        /// <summary>
        /// Both lengths appear only in text, formatted by the caller: with laengemax "4 m" and
        /// gesamtlaenge "5 m" it reads "...nicht länger als 4 m sein (5 m)." The HTML paragraph is
        /// a fixed hint.
        /// </summary>
        public static DitaText AW_EinzelanschlussleitungLaengeBelueftet(string laengemax, string gesamtlaenge)
        {
            var text = $"Eine belüftete Einzelanschlussleitung darf nicht länger als {laengemax} sein ({gesamtlaenge}). [DIN 1986-100 | Abs. 14.1.3.2]";
            var content = $@"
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
</html>";
            return new DitaText(text, content, nameof(AW_EinzelanschlussleitungLaengeBelueftet));
        }

        /// <summary>
        /// Unvented counterpart of AW_EinzelanschlussleitungLaengeBelueftet. laengemax and
        /// gesamtlaenge go into text, while laengemaxbelueftet appears only in the HTML hint, as
        /// the length reachable with venting. The code does not compare the three values with one
        /// another.
        /// </summary>
        public static DitaText AW_EinzelanschlussleitungLaengeUnbelueftet(string laengemax, string gesamtlaenge, string laengemaxbelueftet)
        {
            var text = $"Eine unbelüftete Einzelanschlussleitung darf nicht länger als {laengemax} sein ({gesamtlaenge}). [DIN 1986-100 | Abs. 14.1.3.1]";
            // The \r\n\t escapes in the nested string become line breaks and tabs in the HTML
            // source. They render as single spaces, so the hint still shows as one paragraph.
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"\r\n\t  Bitte überprüfen Sie den konstruktiven Aufbau des Rohrnetzes.\r\n\t  Durch eine Belüftung der Einzelanschlussleitung kann die Länge auf {laengemaxbelueftet} erweitert werden.\r\n  "}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, content, nameof(AW_EinzelanschlussleitungLaengeUnbelueftet));
        }

        /// <summary>
        /// Constant message; the HTML paragraph rewords the rule as an instruction to connect the
        /// line on every floor.
        /// </summary>
        public static DitaText AW_FallleitungAnschlussDirekteNebenlüftung()
        {
            var text = "Eine direkte Nebenlüftung ist in jeder Etage mit der Fallleitung zu verbinden. [DIN EN 12056-2 | Abs. 4.3.2]";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Bitte stellen Sie in jeder Etage eine Verbindung zwischen der Fallleitung und der direkten Nebenlüftung her."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, content, nameof(AW_FallleitungAnschlussDirekteNebenlüftung));
        }
        /// <summary>
        /// Constant message for connections too close before the outlet bend of an offset. The HTML
        /// paragraph adds the fall height of 10 m from which the 1 m distance applies.
        /// </summary>
        public static DitaText AW_FallleitungsverzugAusleitungGrößer10m()
        {
            var text = "Der Mindestabstand von 1 m vor dem Ablaufbogen einer Verziehung wird nicht eingehalten. [DIN 1986-100 | Abs. 6.2.2.3]";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Ab einer Fallhöhe von 10 m sind Anschlüsse im Bereich einer Verziehung mit einem Mindestabstand von 1 m vor dem ablaufseitigen Bogen einer Verziehung an die liegende Leitung zu führen."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, content, nameof(AW_FallleitungsverzugAusleitungGrößer10m));
        }

        /// <summary>
        /// Same pattern as the method above, but for the distance after the inlet bend; the
        /// paragraph again names the 10 m fall height.
        /// </summary>
        public static DitaText AW_FallleitungsverzugEinleitung10bis22m()
        {
            var text = "Der Mindestabstand von 1 m hinter dem Zulaufbogen einer Verziehung wird nicht eingehalten. [DIN 1986-100 | Abs. 6.2.2.3]";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Ab einer Fallhöhe von 10 m sind Anschlüsse im Bereich einer Verziehung mit einem Mindestabstand von 1 m hinter dem Zulauf einer Verziehung an die liegende Leitung zu führen."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, content, nameof(AW_FallleitungsverzugEinleitung10bis22m));
        }

        /// <summary>
        /// Differs from the previous method only in its values: 1,5 m after the inlet bend, from a
        /// fall height of 22 m, with its own reference in text.
        /// </summary>
        public static DitaText AW_FallleitungsverzugEinleitungGrößer22m()
        {
            var text = "Der Mindestabstand von 1,5 m hinter dem Zulaufbogen einer Verziehung wird nicht eingehalten. [DIN 1986-100 | Abs. 6.2.2.4]";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Ab einer Fallhöhe von 22 m sind Anschlüsse im Bereich einer Verziehung mit einem Mindestabstand von 1,5 m hinter dem Zulauf einer Verziehung an die liegende Leitung zu führen."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, content, nameof(AW_FallleitungsverzugEinleitungGrößer22m));
        }

        /// <summary>
        /// Constant message; the HTML page holds only a general request to check the network
        /// layout.
        /// </summary>
        public static DitaText AW_FallleitungsverzugKleinerGleich2m()
        {
            var text = "Anschlüsse in einen Fallleitungsverzug <=2m sind nicht zulässig. [DIN 1986-100 | Abs. 6.2.2.3]";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Bitte überprüfen Sie den konstruktven Aufbau des Rohrnetzes."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, content, nameof(AW_FallleitungsverzugKleinerGleich2m));
        }

        /// <summary>
        /// One of two constant notes on how offsets are sized; it and
        /// AW_FallleitungsverzugsBemessungStandard differ only in the method named and the
        /// bracketed tag. The paragraph repeats text without that tag.
        /// </summary>
        public static DitaText AW_FallleitungsverzugsBemessungGeberit()
        {
            var text = "Fallleitungsverzüge werden hydraulisch optimiert nach Geberit-Regelwerk bemessen. [Geberit]";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Fallleitungsverzüge werden hydraulisch optimiert nach Geberit-Regelwerk bemessen."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, content, nameof(AW_FallleitungsverzugsBemessungGeberit));
        }

        /// <summary>
        /// Counterpart of AW_FallleitungsverzugsBemessungGeberit. The paragraph is text minus the
        /// bracketed reference, held as a separate literal.
        /// </summary>
        public static DitaText AW_FallleitungsverzugsBemessungStandard()
        {
            var text = "Fallleitungsverzüge werden hydraulisch optimiert nach Prandtl-Colebrook bemessen. [DIN EN 12056-2 | Abs. 6.6.1]";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Fallleitungsverzüge werden hydraulisch optimiert nach Prandtl-Colebrook bemessen."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, content, nameof(AW_FallleitungsverzugsBemessungStandard));
        }




        /// <summary>
        /// Only text carries the minimum diameter, and the template already writes "DN " before it:
        /// "70" gives "DN 70", while a value that itself starts with DN would show the prefix
        /// twice. The HTML paragraph only asks the user to check the input.
        /// </summary>
        public static DitaText AW_MindestLueftungsNennweiteWirdNichtEingehalten(string mindestNennweite)
        {
            var text = $"Der minimale Querschnitt von DN {mindestNennweite} der Lüftungsleitung wird nicht eingehalten."; 
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Bitte prüfen Sie die vorgenommenen Eingaben."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, content, nameof(AW_MindestLueftungsNennweiteWirdNichtEingehalten));
        }

        /// <summary>
        /// Same layout as AW_EinzelanschlussleitungLaengeUnbelueftet, but for connection lines of
        /// DN70 or less, with their own reference in text. laengemaxbelueftet again appears only in
        /// the HTML hint. Here the nested paragraph string ends right after the hint, with no
        /// trailing break.
        /// </summary>
        public static DitaText AW_ObjektbisEndeDN70Unbelueftet(string laengemax, string gesamtlaenge, string laengemaxbelueftet)
        {
            var text = $"Eine unbelüftete Anschlussleitung kleiner gleich DN70 darf nicht länger als {laengemax} sein ({gesamtlaenge}). [DIN 1986-100 | Abs. 14.1.3.3]"; 
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"\r\n\t  Bitte überprüfen Sie den konstruktiven Aufbau des Rohrnetzes.\r\n\t  Durch eine Belüftung der Einzelanschlussleitung kann die Länge auf {laengemaxbelueftet} erweitert werden."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, content, nameof(AW_ObjektbisEndeDN70Unbelueftet));
        }



        /// <summary>
        /// Constant message. The HTML paragraph is the text sentence without its bracketed tag,
        /// stored as a separate literal.
        /// </summary>
        public static DitaText AW_ObjekteOberhalbDerRückstauebeneMitRückstauVerschluss()
        {
            var text = "Objekte, die oberhalb der Rückstauebene liegen, dürfen nicht über einen Rückstauverschluss entwässert werden. [Kessel]";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Objekte, die oberhalb der Rückstauebene liegen, dürfen nicht über einen Rückstauverschluss entwässert werden."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, content, nameof(AW_ObjekteOberhalbDerRückstauebeneMitRückstauVerschluss));
        }

        /// <summary>
        /// maxheight and versatz appear only in text, as the limit and the value in parentheses:
        /// with "1 m" and "1,2 m" it reads "Δh von 1 m nicht überschreiten (1,2 m)". The HTML hint
        /// ends in a \r\n that renders as trailing whitespace.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungHoeheBelueftet(string maxheight, string versatz)
        {
            var text = $"Eine belüftete Anschlussleitung darf Δh von {maxheight} nicht überschreiten ({versatz}). [DIN 1986-100 | Abs. 14.1.3.2]";
            var content = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Bitte überprüfen Sie den konstruktiven Aufbau des Rohrnetzes.\r\n"}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, content, nameof(AW_ObjektZuFallleitungHoeheBelueftet));
        }

    }
}
