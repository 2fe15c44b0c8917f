/*
 * Builds German validation messages for a drainage network check. Each message is a DitaText made
 * of three parts: a one-line plain text, a small HTML help page and a key. Every method takes
 * values that are already formatted as strings. It interpolates them into the short text and runs
 * either the same sentence or a fixed advice sentence through string.Format into the single
 * paragraph of a shared HTML page. It then passes nameof of itself as the key. The class holds no
 * fields, so calls do not depend on each other or on their order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports an angle between two segments that is above the allowed maximum. All four
        /// arguments are inserted as given, and only " Grad" is appended after each angle. Example:
        /// ("95", "3", "4", "90") yields "Der Winkel 95 Grad zwischen der Teilstrecke 3 und der
        /// Teilstrecke 4 muss kleiner oder gleich 90 Grad sein." in both the short text and the
        /// HTML paragraph.
        /// </summary>
        public static DitaText AW_TeilstreckenWinkelKleiner90Grad(string winkel, string teilstrecke1, string teilstrecke2, string maxWinkel)
        {
            // DitaText receives the short text, the HTML page and the key, in that order. The HTML
            // is a verbatim interpolated string, so a doubled quote gives one quote and {{ }} give
            // the literal CSS braces. A single brace there would be read as an interpolation hole
            // and the code would not compile. Because the key comes from nameof, renaming the
            // method changes the key string.
            return new DitaText($"Der Winkel {winkel} Grad zwischen der Teilstrecke {teilstrecke1} und der Teilstrecke {teilstrecke2} muss kleiner oder gleich {maxWinkel} Grad sein.",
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
        <p class=""p"">{string.Format(@"Der Winkel {0} Grad zwischen der Teilstrecke {1} und der Teilstrecke {2} muss kleiner oder gleich {3} Grad sein.", winkel, teilstrecke1, teilstrecke2, maxWinkel)}</p>
    </div>
  </body>
</html>", nameof(AW_TeilstreckenWinkelKleiner90Grad));
        }

        /// <summary>
        /// Reports a segment for which no slope could be found. teilstreckeNr goes inside the
        /// closing parenthesis of both texts, so "7" ends them with "(TS-Nr.: 7).". A null number
        /// prints as empty, because interpolation and string.Format both render null as an empty
        /// string.
        /// </summary>
        public static DitaText AW_TsOhneGefaelle(string teilstreckeNr)
        {
            // The HTML paragraph repeats the short sentence through a {0} placeholder. Nothing
            // links the two copies, so any change to the wording has to be made in both.
            return new DitaText($"In der Teilstrecke konnte kein Gefälle ermittelt werden. Bitte überprüfen Sie das Gefälle und den TS-Typ (TS-Nr.: {teilstreckeNr}).",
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
        <p class=""p"">{string.Format(@"In der Teilstrecke konnte kein Gefälle ermittelt werden. Bitte überprüfen Sie das Gefälle und den TS-Typ (TS-Nr.: {0}).", teilstreckeNr)}</p>
    </div>
  </body>
</html>", nameof(AW_TsOhneGefaelle));
        }

        /// <summary>
        /// Takes no values. The short text states that the inside/outside transition is allowed
        /// only in horizontal pipes and cites the standard section. The HTML paragraph only asks
        /// the user to check the inputs.
        /// </summary>
        public static DitaText AW_UebergangInnenAussenInFallleitung()
        {
            // string.Format with no arguments returns a format string that has no placeholders
            // unchanged. If a literal brace were added to that text, the call would throw a
            // FormatException at run time.
            return new DitaText("Der Übergang innen/außen darf nur in waagerechten Leitungen erfolgen. [DIN 1986-100 | Abs. 1]",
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
        <p class=""p"">{string.Format(@"Bitte prüfen Sie die vogenommenen Eingaben.")}</p>
    </div>
  </body>
</html>", nameof(AW_UebergangInnenAussenInFallleitung));
        }

        /// <summary>
        /// Reports a backwater height above its limit. No unit is appended, so any unit has to be
        /// part of aufstauhöhe and maxhöhe already. Example: ("82 mm", "70 mm") yields "Die
        /// Aufstauhöhe 82 mm überschreitet 70 mm." followed by the bracketed standard reference.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhoehe_70mm(string aufstauhöhe, string maxhöhe)
        {
            // The HTML advice has no placeholders, so string.Format ignores both arguments. The
            // paragraph therefore always names 70mm, whatever maxhöhe holds.
            return new DitaText($"Die Aufstauhöhe {aufstauhöhe} überschreitet {maxhöhe}. [DIN 1986-100 | Abs. 14.2.5]",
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
        <p class=""p"">{string.Format(@"Die Aufstauhöhe überschreitet 70mm, bitte prüfen Sie die Eingabe der zu entwässernden Fläche und die Statik des Daches.", aufstauhöhe, maxhöhe)}</p>
    </div>
  </body>
</html>", nameof(AW_UeberschreitungAufstauhoehe_70mm));
        }

        /// <summary>
        /// Follows the same pattern as the 70mm variant, but words the limit as a normative
        /// requirement. Any unit has to come with the arguments, for example ("60 mm", "55 mm").
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhöheDruckentwässerung_55mm(string aufstauhöhe, string maxhöhe)
        {
            // Only the short text shows the two heights. The HTML format has no placeholders, so
            // the paragraph is always the fixed advice to check the drained area.
            return new DitaText($"Die Aufstauhöhe {aufstauhöhe} überschreitet die normative Vorgabe von {maxhöhe}. [DIN 1986-100 | Abs. 14.2.5]",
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
        <p class=""p"">{string.Format(@"Bitte prüfen Sie die Eingabe der zu entwässernden Fläche.", aufstauhöhe, maxhöhe)}</p>
    </div>
  </body>
</html>", nameof(AW_UeberschreitungAufstauhöheDruckentwässerung_55mm));
        }

        /// <summary>
        /// Both texts match AW_UeberschreitungAufstauhöheDruckentwässerung_55mm word for word. The
        /// nameof key is the only thing that tells this message apart from that one.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhöhe_35mmKleinerDN125(string aufstauhöhe, string maxhöhe)
        {
            // The limit in the short text is whatever maxhöhe contains, since neither text states
            // a fixed number. The HTML paragraph ignores both arguments.
            return new DitaText($"Die Aufstauhöhe {aufstauhöhe} überschreitet die normative Vorgabe von {maxhöhe}. [DIN 1986-100 | Abs. 14.2.5]",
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
        <p class=""p"">{string.Format(@"Bitte prüfen Sie die Eingabe der zu entwässernden Fläche.", aufstauhöhe, maxhöhe)}</p>
    </div>
  </body>
</html>", nameof(AW_UeberschreitungAufstauhöhe_35mmKleinerDN125));
        }

        /// <summary>
        /// Both texts again match the 55mm and 35mm variants. The message is identified only by its
        /// key, and the limit appears only through maxhöhe.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhöhe_45mmGroesserGleichDN125(string aufstauhöhe, string maxhöhe)
        {
            // The same fixed advice paragraph is used as in the two preceding height methods.
            // string.Format discards the heights.
            return new DitaText($"Die Aufstauhöhe {aufstauhöhe} überschreitet die normative Vorgabe von {maxhöhe}. [DIN 1986-100 | Abs. 14.2.5]",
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
        <p class=""p"">{string.Format(@"Bitte prüfen Sie die Eingabe der zu entwässernden Fläche.", aufstauhöhe, maxhöhe)}</p>
    </div>
  </body>
</html>", nameof(AW_UeberschreitungAufstauhöhe_45mmGroesserGleichDN125));
        }

        /// <summary>
        /// dimension is inserted right after "DN " in the short text, so "125" shows as "(DN 125)".
        /// A value that already starts with "DN" would print the prefix twice.
        /// </summary>
        public static DitaText AW_UmgehungsleitungGroesserDN100(string dimension)
        {
            // The HTML paragraph states the rule that the bypass pipe takes the nominal width of
            // the downpipe, capped at DN 100, as fixed text. string.Format ignores dimension.
            return new DitaText($"DN 100 wird bei der Umgehungsleitung überschritten (DN {dimension}). [DIN 1986-100 | Abs. 14.1.6.3]",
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
        <p class=""p"">{string.Format(@"Die Umgehungsleitung ist in der gleichen Nennweite wie die Fallleitung, jedoch höchstens in DN 100, auszuführen.", dimension)}</p>
    </div>
  </body>
</html>", nameof(AW_UmgehungsleitungGroesserDN100));
        }

        /// <summary>
        /// Parameterless. The short text and the HTML paragraph carry the same sentence about the
        /// DN70 vent pipe above the roof.
        /// </summary>
        public static DitaText AW_UnbeluefteteSammelleitungBrauchtDn70UeberDach()
        {
            // The $ prefix on a literal with no holes has no effect, and the format passed to
            // string.Format comes back unchanged.
            return new DitaText($"Eine unbelüftete Sammelleitung benötigt eine Lüftungsleitung DN70 über Dach.",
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
        <p class=""p"">{string.Format(@"Eine unbelüftete Sammelleitung benötigt eine Lüftungsleitung DN70 über Dach.")}</p>
    </div>
  </body>
</html>", nameof(AW_UnbeluefteteSammelleitungBrauchtDn70UeberDach));
        }

        /// <summary>
        /// The segment type is wrapped in single quotes in both copies. For example, "A" shows as
        /// 'A' in the sentence saying the vent must join through the branch.
        /// </summary>
        public static DitaText AW_UnerlaubteLueftungImDurchgang(string lueftungsTeilstreckenTyp)
        {
            // The HTML copy uses {0} for the same value the short text interpolates. This keeps
            // the two sentences identical as long as both are edited together.
            return new DitaText($"Bei der Zusammenführung von '{lueftungsTeilstreckenTyp}' an Schmutzwasser muss die Lüftung über den Abzweig angeschlossen werden.",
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
        <p class=""p"">{string.Format(@"Bei der Zusammenführung von '{0}' an Schmutzwasser muss die Lüftung über den Abzweig angeschlossen werden.", lueftungsTeilstreckenTyp)}</p>
    </div>
  </body>
</html>", nameof(AW_UnerlaubteLueftungImDurchgang));
        }

        /// <summary>
        /// Has no arguments, so neither text can point to the segments that form the loop. The
        /// short text only reports the detection.
        /// </summary>
        public static DitaText AW_UnerlaubteSchleife()
        {
            // The HTML paragraph asks the user to check the pipe routing. It is fixed text with no
            // placeholders.
            return new DitaText($"Kurzschluss/Schleife erkannt.",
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
        <p class=""p"">{string.Format(@"Bitte überprüfen Sie die Leitungsführung.")}</p>
    </div>
  </body>
</html>", nameof(AW_UnerlaubteSchleife));
        }

        /// <summary>
        /// Reports an area name used by a drain that matches no defined area. The name is shown in
        /// single quotes, so "D1" gives 'D1'.
        /// </summary>
        public static DitaText AW_UngueltigeDachflaechenReferenz(string flächenBezeichnung)
        {
            // The HTML advice to define a roof or open area with that name has no placeholder, so
            // the name appears only in the short text.
            return new DitaText($"Die im Ablauf angegebene Fläche '{flächenBezeichnung}' ist nicht definiert.",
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
        <p class=""p"">{string.Format(@"Bitte stellen Sie sicher, dass eine Dach- bzw. Freifläche mit diesen Namen definiert wird.", flächenBezeichnung)}</p>
    </div>
  </body>
</html>", nameof(AW_UngueltigeDachflaechenReferenz));
        }

        /// <summary>
        /// Has no arguments, so neither text carries the name of the duplicated segment. Both texts
        /// rely on the surrounding display to show which segment is meant.
        /// </summary>
        public static DitaText AW_UngueltigerFliesswegDoppelteTeilstrecke()
        {
            // The HTML paragraph explains the likely cause, a chaining of segments that is not
            // allowed. It is fixed text.
            return new DitaText($"Ungültiger Fließweg: doppelte Teilstrecke gefunden.",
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
        <p class=""p"">{string.Format(@"Bitte überprüfen Sie den gefundenen Fließweg. Die angegebene Teilstrecke ist doppelt im Fließweg enthalten. Vermutlich liegt eine unzulässige Verkettung von Teilstrecken vor.")}</p>
    </div>
  </body>
</html>", nameof(AW_UngueltigerFliesswegDoppelteTeilstrecke));
        }

        /// <summary>
        /// Both values are quoted in the short text, so ("A", "B") yields "Der ermittelte
        /// Teilstreckentyp 'A' ist für das Medium 'B' nicht verfügbar.".
        /// </summary>
        public static DitaText AW_UngültigerTeilstreckentyp(string teilstreckenTyp, string medium)
        {
            // The HTML paragraph states that the type could not be taken from the drawing.
            // string.Format ignores both arguments.
            return new DitaText($"Der ermittelte Teilstreckentyp '{teilstreckenTyp}' ist für das Medium '{medium}' nicht verfügbar.",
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
        <p class=""p"">{string.Format(@"Der Teilstreckentyp konnte nicht aus der Zeichnung ermittelt werden. Bitte überprüfen Sie die betroffenen Teilstrecken.", teilstreckenTyp, medium)}</p>
    </div>
  </body>
</html>", nameof(AW_UngültigerTeilstreckentyp));
        }

        /// <summary>
        /// Parameterless. The short text states that only one rain event may be assigned to a
        /// segment.
        /// </summary>
        public static DitaText AW_UnterschiedlicheRegenereignisse()
        {
            // The fixed HTML advice tells the user to split the network with relief points or
            // further connecting components.
            return new DitaText($"Es darf nur ein Regenereignis auf einer Teilstrecke vergeben sein.",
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
        <p class=""p"">{string.Format(@"Trennen Sie das Netz durch Entspannungspunkte bzw. weitere Anschlussbauteile.")}</p>
    </div>
  </body>
</html>", nameof(AW_UnterschiedlicheRegenereignisse));
        }

        /// <summary>
        /// The segment type is quoted in the short text. That text also states that in pressure
        /// drainage a downpipe may be followed only by another downpipe or by an offset.
        /// </summary>
        public static DitaText AW_UnzulaessigerTeilstreckenTypNachFall(string teilstreckenTyp)
        {
            // The HTML advice is generic and ignores teilstreckenTyp, so the type shows only in
            // the short text.
            return new DitaText($"Unzulässiger Teilstreckentyp '{teilstreckenTyp}': in der Druckentwässerung darf auf eine Fallleitung nur eine weitere Fallleitung oder ein Verzug folgen.",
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
        <p class=""p"">{string.Format(@"Bitte stellen Sie sicher, dass der Teilstreckentyp an der jeweiligen Stelle im Netz erlaubt ist.", teilstreckenTyp)}</p>
    </div>
  </body>
</html>", nameof(AW_UnzulaessigerTeilstreckenTypNachFall));
        }

        /// <summary>
        /// The short text carries a bracketed source tag that the HTML paragraph lacks. Apart from
        /// that, both say the flow path has no foot piece.
        /// </summary>
        public static DitaText AW_VAC_FließwegOhneFußstück()
        {
            return new DitaText($"Es befindet sich kein Fußstück im Fließweg. [ACO]",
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
        <p class=""p"">{string.Format(@"Es befindet sich kein Fußstück im Fließweg.")}</p>
    </div>
  </body>
</html>", nameof(AW_VAC_FließwegOhneFußstück));
        }

        /// <summary>
        /// Parameterless. Both texts state that the flow path contains no vacuum pump.
        /// </summary>
        public static DitaText AW_VAC_FließwegOhnePumpe()
        {
            return new DitaText($"Es befindet sich keine Vakuumpumpe im Fließweg.",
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
        <p class=""p"">{string.Format(@"Es befindet sich keine Vakuumpumpe im Fließweg.")}</p>
    </div>
  </body>
</html>", nameof(AW_VAC_FließwegOhnePumpe));
        }

        /// <summary>
        /// Parameterless. Both texts state that the flow path contains no condensate collection
        /// tank.
        /// </summary>
        public static DitaText AW_VAC_FließwegOhneSammelTank()
        {
            return new DitaText($"Es befindet sich kein Kondensatsammeltank im Fließweg.",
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
        <p class=""p"">{string.Format(@"Es befindet sich kein Kondensatsammeltank im Fließweg.")}</p>
    </div>
  </body>
</html>", nameof(AW_VAC_FließwegOhneSammelTank));
        }

        /// <summary>
        /// Both limits are inserted as given and in order. ("2 m", "10 m") yields "Die Länge der
        /// Sammelanschlussleitung muss zwischen 2 m und 10 m sein." followed by the source tag.
        /// </summary>
        public static DitaText AW_VAC_LaengenSammelanschluss(string minLängeSammelanschluss, string maxLängeSammelanschluss)
        {
            // The HTML paragraph advises checking where the tank or riser is placed. string.Format
            // ignores both limits.
            return new DitaText($"Die Länge der Sammelanschlussleitung muss zwischen {minLängeSammelanschluss} und {maxLängeSammelanschluss} sein. [ACO]",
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
        <p class=""p"">{string.Format(@"Überprüfen Sie die Positionierung des Sammeltanks bzw. der Steigleitung.", minLängeSammelanschluss, maxLängeSammelanschluss)}</p>
    </div>
  </body>
</html>", nameof(AW_VAC_LaengenSammelanschluss));
        }

        /// <summary>
        /// The limit appears in both copies, through interpolation and through {0}. The HTML copy
        /// adds a second sentence asking the user to check the tank position.
        /// </summary>
        public static DitaText AW_VAC_MaxLaengeEinzelanschluss(string maxLängeEinzelanschluss)
        {
            // Any unit has to be part of maxLängeEinzelanschluss, because neither text appends
            // one.
            return new DitaText($"Die Länge der längsten Einzelanschlussleitung, die an einem Sammeltank anschlossen ist, darf {maxLängeEinzelanschluss} nicht überschreiten. [ACO]",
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
        <p class=""p"">{string.Format(@"Die Länge der längsten Einzelanschlussleitung, die an einem Sammeltank anschlossen ist, darf {0} nicht überschreiten. Überprüfen Sie die Positionierung des Sammeltanks.", maxLängeEinzelanschluss)}</p>
    </div>
  </body>
</html>", nameof(AW_VAC_MaxLaengeEinzelanschluss));
        }

        /// <summary>
        /// The four values go in order as pump name, riser height, limit and actual length. ("P1",
        /// "3 m", "40 m", "45 m") yields "...Die Vakuumpumpe 'P1' darf bei einer Steigleitung von 3
        /// m ... von 40 m nicht überschreiten (Ist: 45 m).".
        /// </summary>
        public static DitaText AW_VAC_MaxSummeSchlauchLaengen(string pumpenName, string steigleitungsHöhe, string maxSchlauchLänge, string istLänge)
        {
            // The HTML paragraph is fixed advice. string.Format discards all four arguments, so
            // the numbers appear only in the short text.
            return new DitaText($"Die Vakuumpumpe '{pumpenName}' darf bei einer Steigleitung von {steigleitungsHöhe} an einem Sammeltank eine max. Schlauchlänge von {maxSchlauchLänge} nicht überschreiten (Ist: {istLänge}). [ACO]",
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
        <p class=""p"">{string.Format(@"Die maximale Schlauchlänge, die an einem Sammeltank anschlossen ist, wird überschritten. Bitte überprüfen Sie die Längen und die Positionierung des Tanks.", pumpenName, steigleitungsHöhe, maxSchlauchLänge, istLänge)}</p>
    </div>
  </body>
</html>", nameof(AW_VAC_MaxSummeSchlauchLaengen));
        }

        /// <summary>
        /// The "1" is literal text and not a parameter. The type is quoted in both copies, for
        /// example 'A'.
        /// </summary>
        public static DitaText AW_VAC_MehrAls1EingangsTeilstrecke(string teilstreckenTyp)
        {
            // The HTML copy repeats the short sentence through {0}, so both copies stay the same
            // as long as they are edited together.
            return new DitaText($"Eine Vakuum-Teilstrecke vom Typ '{teilstreckenTyp}' darf nur 1 eingehende Teilstrecke haben.",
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
        <p class=""p"">{string.Format(@"Eine Vakuum-Teilstrecke vom Typ '{0}' darf nur 1 eingehende Teilstrecke haben.", teilstreckenTyp)}</p>
    </div>
  </body>
</html>", nameof(AW_VAC_MehrAls1EingangsTeilstrecke));
        }

        /// <summary>
        /// The minimum comes first and the actual volume second. ("5 l", "3 l") yields "Das
        /// Mindestvolumen des Rohrnetzes von 5 l ist unterschritten. (Ist: 3 l).".
        /// </summary>
        public static DitaText AW_VAC_MindestvolumenRohrnetz(string mindestVolumenRohrnetz, string istVolumenRohrnetz)
        {
            // The HTML paragraph suggests checking the network layout and adding a vacuum tank. It
            // ignores both volumes.
            return new DitaText($"Das Mindestvolumen des Rohrnetzes von {mindestVolumenRohrnetz} ist unterschritten. (Ist: {istVolumenRohrnetz}). [ACO]",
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
        <p class=""p"">{string.Format(@"Bitte überprüfen Sie den Aufbau des Netzes und planen Sie ggfs. einen Vakuumtank ein.", mindestVolumenRohrnetz, istVolumenRohrnetz)}</p>
    </div>
  </body>
</html>", nameof(AW_VAC_MindestvolumenRohrnetz));
        }

        /// <summary>
        /// Argument order sets the roles: the first is the preceding type and the second the
        /// following type. ("A", "B") yields "Auf eine Vakuum-Teilstrecke vom Typ 'A' darf keine
        /// Teilstrecke vom Typ 'B' folgen.", and swapping the arguments reverses the statement.
        /// </summary>
        public static DitaText AW_VAC_UnerlaubterTeilstreckenTyp(string vorherigerTyp, string aktuellerTyp)
        {
            // {0} and {1} follow the same order as the interpolated short text, so both copies
            // name the types in matching positions.
            return new DitaText($"Auf eine Vakuum-Teilstrecke vom Typ '{vorherigerTyp}' darf keine Teilstrecke vom Typ '{aktuellerTyp}' folgen.",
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
        <p class=""p"">{string.Format(@"Auf eine Vakuum-Teilstrecke vom Typ '{0}' darf keine Teilstrecke vom Typ '{1}' folgen.", vorherigerTyp, aktuellerTyp)}</p>
    </div>
  </body>
</html>", nameof(AW_VAC_UnerlaubterTeilstreckenTyp));
        }

        /// <summary>
        /// The found type comes first and the expected type second. ("A", "B") yields "Unerwarteter
        /// Teilstreckentyp 'A'. Erwartet: 'B'." in both texts.
        /// </summary>
        public static DitaText AW_VAC_UnerwarteterTeilstreckenTyp(string gefundenerTeilstreckenTyp, string erwarteterTeilstreckenTyp)
        {
            // Placeholder order in the HTML copy matches the parameter order. Reordering one
            // without the other would swap the two types in only that copy.
            return new DitaText($"Unerwarteter Teilstreckentyp '{gefundenerTeilstreckenTyp}'. Erwartet: '{erwarteterTeilstreckenTyp}'.",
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
        <p class=""p"">{string.Format(@"Unerwarteter Teilstreckentyp '{0}'. Erwartet: '{1}'.", gefundenerTeilstreckenTyp, erwarteterTeilstreckenTyp)}</p>
    </div>
  </body>
</html>", nameof(AW_VAC_UnerwarteterTeilstreckenTyp));
        }

        /// <summary>
        /// Parameterless. Both texts state that the vacuum valve must be the first component of the
        /// collecting pipe.
        /// </summary>
        public static DitaText AW_VAC_VakuumVentilNichtErstesBauteil()
        {
            return new DitaText($"Das Vakuumventil muss als erstes Bauteil der Sammelleitung eingeplant werden.",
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
        <p class=""p"">{string.Format(@"Das Vakuumventil muss als erstes Bauteil der Sammelleitung eingeplant werden.")}</p>
    </div>
  </body>
</html>", nameof(AW_VAC_VakuumVentilNichtErstesBauteil));
        }

        /// <summary>
        /// Parameterless. Both texts state that no component in the flow path may sit higher than
        /// the vacuum valve.
        /// </summary>
        public static DitaText AW_VAC_VakuumVentilNichtHoechsterPunkt()
        {
            // As with the other fixed messages, string.Format only passes the sentence through. A
            // literal brace added here would throw a FormatException.
            return new DitaText($"Es darf keine Bauteile höher als das Vakuumventil im Fließweg geben.",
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
        <p class=""p"">{string.Format(@"Es darf keine Bauteile höher als das Vakuumventil im Fließweg geben.")}</p>
    </div>
  </body>
</html>", nameof(AW_VAC_VakuumVentilNichtHoechsterPunkt));
        }
    }
}
