/*
 * Builds German validation messages as DitaText values. Every public static method follows one
 * pattern: it composes a plain-text mainText, usually from the caller's string arguments, and
 * wraps a hint paragraph in a fixed HTML page that links commonltr.css and sets an inline body
 * font. It then passes both, plus a literal key, to the DitaText constructor. The methods share no
 * state and need no call order; each call builds new strings and a new DitaText. The hint
 * paragraph is mainText itself, a repeat of its wording, or a separate explanatory sentence.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
#pragma warning disable IDE1006 // Benennungsstile
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports a component of the given type in the feed line to a membrane expansion vessel.
        /// bauteilName appears only in mainText; the hint carries a fixed sentence with no
        /// parameter.
        /// </summary>
        public static DitaText AbsperrungVorMag(string bauteilName)
        {

            // A null bauteilName interpolates as an empty string, giving empty quotes ('') rather
            // than an exception. The same holds for every string parameter in this class.
            string mainText = $"In der Zuleitung zu einem Membranausdehnungsgefäß darf kein Bauteil vom Typ '{bauteilName}' enthalten sein.";

            // In this verbatim interpolated string, doubled quotes produce literal quotes in the
            // HTML. The doubled braces in the style rule produce single CSS braces instead of
            // opening an interpolation hole, and removing either doubling breaks the compile. The
            // text also begins with a line break and keeps each line's leading spaces exactly as
            // written.
            string hint = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Dies gilt insbesondere für MAGs, die einem thermischen Erzeuger zugeordnet sind."}</p>
    </div>
  </body>
</html>";

            // The third argument is a string literal equal to the method name, not nameof, so
            // renaming the method leaves the key unchanged. Every factory here keeps the two
            // identical by hand.
            return new DitaText(mainText, hint, "AbsperrungVorMag");

        }

        /// <summary>
        /// Same check as AbsperrungVorMag, but for a safety valve. Here the hint repeats the
        /// mainText sentence including bauteilName, so a change to one sentence should be mirrored
        /// in the other.
        /// </summary>
        public static DitaText AbsperrungVorSicherheitsVentil(string bauteilName)
        {

            string mainText = $"In der Zuleitung zu einem Sicherheitsventil darf kein Bauteil vom Typ '{bauteilName}' enthalten sein.";

            string hint = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"In der Zuleitung zu einem Sicherheitsventil darf kein Bauteil vom Typ '{bauteilName}' enthalten sein."}</p>
    </div>
  </body>
</html>";

            return new DitaText(mainText, hint, "AbsperrungVorSicherheitsVentil");

        }

        /// <summary>
        /// Faktor is placed directly before a percent sign, so callers pass the bare number: "80"
        /// yields "(80%)", while "80%" would yield "(80%%)". The method does not check that the
        /// value is actually below 100.
        /// </summary>
        public static DitaText AbwasserFaktorGleichzeitigkeitKleiner100(string Faktor)
        {

            string mainText = $"Der Wert, mit dem die Volumenströme der einzelnen Nutzungsarten aufeinander gerechnet werden, ist kleiner als 100% ({Faktor}%).";

            // The hint rebuilds the same sentence with its own interpolation of Faktor instead of
            // reusing mainText, so both copies must be edited together.
            string hint = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Der Wert, mit dem die Volumenströme der einzelnen Nutzungsarten aufeinander gerechnet werden, ist kleiner als 100% ({Faktor}%)."}</p>
    </div>
  </body>
</html>";

            return new DitaText(mainText, hint, "AbwasserFaktorGleichzeitigkeitKleiner100");

        }

        /// <summary>
        /// Parameterless, so every call returns a message with identical text. The hint inserts
        /// mainText itself, so the HTML paragraph always matches the main message.
        /// </summary>
        public static DitaText AlleInEineDruckregulierungseinheitEingehendenFliesswegeMuessenVomDemSelbenStartbauteilVersorgtWerden()
        {
            string mainText = "Alle in eine Druckregulierungseinheit eingehenden Fließwege müssen vom dem selben Startbauteil versorgt werden.";

            string hint = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{mainText}</p>
    </div>
  </body>
</html>";

            return new DitaText(mainText, hint, "AlleInEineDruckregulierungseinheitEingehendenFliesswegeMuessenVomDemSelbenStartbauteilVersorgtWerden");

        }

        /// <summary>
        /// Message for an outdated heating-surface symbol. The text asks the user to delete and
        /// reinsert it; the method takes no element and changes nothing itself.
        /// </summary>
        public static DitaText AltesHeizflaechenSymbol()
        {
            string mainText = "Veraltetes Heizflächensymbol. Bitte Symbol löschen und manuell erneut einfügen.";

            string hint = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{mainText}</p>
    </div>
  </body>
</html>";

            return new DitaText(mainText, hint, "AltesHeizflaechenSymbol");

        }

        /// <summary>
        /// Argument order matters: Anschluss1 becomes the subject and Anschluss2 the target. ("A",
        /// "B") reads "A darf nicht an B angeschlossen werden.", and swapping them reverses the
        /// statement.
        /// </summary>
        public static DitaText AnschlussDarfNichtAnAnderenAnschlussAngeschlossenWerden(string Anschluss1, string Anschluss2)
        {
            string mainText = $"{Anschluss1} darf nicht an {Anschluss2} angeschlossen werden.";

            string hint = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{mainText}</p>
    </div>
  </body>
</html>";

            return new DitaText(mainText, hint, "AnschlussDarfNichtAnAnderenAnschlussAngeschlossenWerden");
        }

        /// <summary>
        /// The length limit of ten times the nominal diameter lives only in the text. No length or
        /// diameter is passed in, so the caller decides when this message applies.
        /// </summary>
        public static DitaText AnschlussleitungsLaengeHydrantS()
        {
            // The bracketed standard reference at the end of mainText does not appear in the hint.
            string mainText = "Die Einzelzuleitung zum Wandhydranten Typ S ist länger als 10 x DN [DIN 1988-600 | Bild A.3]";

            // The paragraph content is a nested verbatim string spanning several source lines, so
            // its line breaks and indentation become part of the HTML. Under default HTML
            // whitespace handling they collapse to single spaces when displayed.
            string hint = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"
       Zur Vermeidung von Stagnationswasser muss diese Leitung durch einen veränderten konstruktiven Aufbau der 
       Trinkwasserinstallation verkürzt werden („Einschleifen“ der Steig-/Verteilungsleitung gemäß DIN 1988-600, Bild A.3)
   "}</p>
    </div>
  </body>
</html>";

            return new DitaText(mainText, hint, "AnschlussleitungsLaengeHydrantS");
        }

        /// <summary>
        /// apparat appears only in mainText, in single quotes; the hint gives the general reason
        /// instead.
        /// </summary>
        public static DitaText ApparatInZirkulationsteilstreckeWirdNichtUnterstuetzt(string apparat)
        {
            string mainText = $"Unzulässiger Apparat in Zirkulationsleitung ('{apparat}').";

            // The nested $"..." in the paragraph has no holes, so it is a constant sentence and
            // the extra $ has no effect.
            string hint = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Apparate in der Zirkulationsleitung werden nicht unterstützt um unnötige Druckverluste zu vermeiden."}</p>
    </div>
  </body>
</html>";

            return new DitaText(mainText, hint, "ApparatInZirkulationsteilstreckeWirdNichtUnterstuetzt");
        }

        /// <summary>
        /// Two factories cover two different reasons an article number cannot be determined: an
        /// underspecified product, and no product with the TGA number. Each has its own key so the
        /// cases stay distinguishable.
        /// </summary>
        public static DitaText ArtikelnummerKannNichtBestimmtWerdenWeilDasProduktNichtGenauGenugSpezifiziertIst()
        {
            string mainText = "Die Artikelnummer kann nicht bestimmt werden, da das Produkt nicht genau genug spezifiziert ist.";

            string hint = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{mainText}</p>
    </div>
  </body>
</html>";

            return new DitaText(mainText, hint, "ArtikelnummerKannNichtBestimmtWerdenWeilDasProduktNichtGenauGenugSpezifiziertIst");
        }

        public static DitaText ArtikelnummerKannNichtBestimmtWerdenWeilKeinProduktMitDerTgaNummerExistiert()
        {
            string mainText = "Die Artikelnummer kann nicht bestimmt werden, da kein Produkt mit der TGA-Nummer existiert.";

            string hint = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{mainText}</p>
    </div>
  </body>
</html>";

            return new DitaText(mainText, hint, "ArtikelnummerKannNichtBestimmtWerdenWeilKeinProduktMitDerTgaNummerExistiert");
        }

        /// <summary>
        /// ProduktLink is inserted into mainText and again into the hint's own copy of the
        /// sentence, with no quotes or unit around it.
        /// </summary>
        public static DitaText ArtikelnummerKonnteNichtAusVdiBestimmtWerden(string ProduktLink)
        {
            string mainText = $"Artikelnummer konnte nicht bestimmt werden. Im VDI-Datensatz für {ProduktLink} ist keine Artikelnummer hinterlegt.";

            string hint = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Artikelnummer konnte nicht bestimmt werden. Im VDI-Datensatz für {ProduktLink} ist keine Artikelnummer hinterlegt."}</p>
    </div>
  </body>
</html>";

            return new DitaText(mainText, hint, "ArtikelnummerKonnteNichtAusVdiBestimmtWerden");
        }

        /// <summary>
        /// Same shape as the previous factory. Only the reason differs: no unique TGA data set was
        /// found for ProduktLink, rather than a missing article number in the VDI data set.
        /// </summary>
        public static DitaText ArtikelnummerKonnteNichtEindeutigBestimmtWerden(string ProduktLink)
        {
            string mainText = $"Artikelnummer konnte nicht bestimmt werden. Kein eindeutiger TGA-Datensatz für {ProduktLink} gefunden.";

            string hint = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Artikelnummer konnte nicht bestimmt werden. Kein eindeutiger TGA-Datensatz für {ProduktLink} gefunden."}</p>
    </div>
  </body>
</html>";

            return new DitaText(mainText, hint, "ArtikelnummerKonnteNichtEindeutigBestimmtWerden");
        }

        /// <summary>
        /// Message for a flow path whose last section's medium cannot be determined. The hint is
        /// mainText.
        /// </summary>
        public static DitaText AutoTeilstreckeAlsLetzteFliesswegTeilstrecke()
        {
            string mainText = "Ungültiger Fließweg. Insbesondere kann das Medium der letzten Teilstrecke des Fließwegs nicht bestimmt werden.";

            string hint = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{mainText}</p>
    </div>
  </body>
</html>";

            return new DitaText(mainText, hint, "AutoTeilstreckeAlsLetzteFliesswegTeilstrecke");
        }

        /// <summary>
        /// entwässerungsflächenName sits in single quotes in mainText only. The hint states the
        /// rule for any surface and suggests splitting it into several surfaces.
        /// </summary>
        public static DitaText AW_AblaufeFlaecheAnEinKanal(string entwässerungsflächenName)
        {

            string mainText = $"Alle Abläufe der Entwässerungsfläche '{entwässerungsflächenName}' müssen in einen gemeinsamen Kanal entwässert werden.";

            string hint = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Alle Abläufe einer Fläche müssen in einen gemeinsamen Kanal entwässert werden. Ist dieses nicht möglich, teilen Sie die Fläche in mehrere Flächen auf."}</p>
    </div>
  </body>
</html>";

            return new DitaText(mainText, hint, "AW_AblaufeFlaecheAnEinKanal");

        }

        /// <summary>
        /// Rule text: once one drain of a surface discharges into a retention space, all the
        /// surface's other drains must discharge into that same space. Only mainText names the
        /// surface.
        /// </summary>
        public static DitaText AW_AlleAblaeufeInDenselbenRueckhalteraum(string entwässerungsflächenName)
        {
            string mainText = $"Alle Abläufe der Entwässerungsfläche '{entwässerungsflächenName}' müssen in denselben Regenrückhalteraum münden.";

            // The $@ prefix order is equivalent to @$. The paragraph string has no holes and
            // includes a raw line break from the source.
            string hint = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Wenn ein Ablauf einer Entwässerungsfläche in einen Regenrückhalteraum mündet, dann müssen auch alle 
anderen Abläufe der Entwässerungsfläche in denselben Regenrückhalteraum münden."}</p>
    </div>
  </body>
</html>";

            return new DitaText(mainText, hint, "AW_AlleAblaeufeInDenselbenRueckhalteraum");
        }

        /// <summary>
        /// All three values arrive as preformatted strings and are inserted without units or
        /// rounding, so the caller controls the display. For example, "100", "1,8 l/s" and "2,0
        /// l/s" give "DN 100 … 1,8 l/s muss größer sein als QAₘᵢₙ = 2,0 l/s". The method itself
        /// performs no comparison.
        /// </summary>
        public static DitaText AW_AnlaufBedingungMitSimulationNichtErfuellt(string rohrNennweite, string verfügbarerAnlaufVolumenstrom, string qaMin)
        {
            // The hint repeats this sentence but drops the bracketed standard reference at its
            // end.
            string mainText = $"Das gewählte Rohr in DN {rohrNennweite} erfüllt nicht die Anlaufbedingung. Der verfügbare Anlaufvolumenstrom {verfügbarerAnlaufVolumenstrom} muss größer sein als QAₘᵢₙ = {qaMin}. [DIN 1986-100 | Abs. 14.3.5]";

            string hint = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Das gewählte Rohr in DN {rohrNennweite} erfüllt nicht die Anlaufbedingung. Der verfügbare Anlaufvolumenstrom {verfügbarerAnlaufVolumenstrom} muss größer sein als QAₘᵢₙ = {qaMin}."}</p>
    </div>
  </body>
</html>";

            return new DitaText(mainText, hint, "AW_AnlaufBedingungMitSimulationNichtErfuellt");

        }

        /// <summary>
        /// qaMinPlus20Percent must already include the factor, because the text prints "1,2 * QAₘᵢₙ
        /// = " followed by the value. For a minimum of 5 the caller passes "6"; no arithmetic
        /// happens here.
        /// </summary>
        public static DitaText AW_AnlaufBedingungNichtErfuellt(string rohrNennweite, string qaVorh, string qaMinPlus20Percent)
        {
            // Unlike the previous factory, DN is followed directly by the nominal width with no
            // space, so "100" renders as "DN100".
            string mainText = $"Das gewählte Rohr in DN{rohrNennweite} erfüllt nicht die Anlaufbedingung für die Druckentwässerung: QAᵥₒᵣₕ = {qaVorh} muss größer sein als 1,2 * QAₘᵢₙ = {qaMinPlus20Percent}. [DIN 1986-100 | Abs. 14.3.5]";

            // The hint paragraph names no values, only the condition itself.
            string hint = @$"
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
      Die Anlaufbedingung QAᵥₒᵣₕ größer als 1,2 * QAₘᵢₙ wird
      für das gewählte Rohr nicht erfüllt.
    "}</p>
    </div>
  </body>
</html>";

            return new DitaText(mainText, hint, "AW_AnlaufBedingungNichtErfuellt");

        }

        /// <summary>
        /// Both lengths are followed by a literal "m", so they are passed as bare numbers: ("1",
        /// "0,5") yields "mindestens 1m … (Aktuell: 0,5m)". The hint uses only the minimum length.
        /// </summary>
        public static DitaText AW_AnschlussfreieZoneNachBackFlip(string mindestLaengeAnschlussFrei, string anschlussFreiAktuell)
        {

            string mainText = $"Nach einem BackFlip wird eine 'anschlussfreie Zone' von mindestens {mindestLaengeAnschlussFrei}m benötigt (Aktuell: {anschlussFreiAktuell}m). [Geberit]";

            string hint = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Es darf mindestens {mindestLaengeAnschlussFrei}m lang keine Einleitung stattfinden."}</p>
    </div>
  </body>
</html>";

            return new DitaText(mainText, hint, "AW_AnschlussfreieZoneNachBackFlip");
        }

        /// <summary>
        /// count is a string, so the caller chooses its formatting. "3" yields "Es wurden 3
        /// Teilstrecken von SW nach LT konvertiert.", and the hint repeats that sentence exactly.
        /// </summary>
        public static DitaText AW_AnzahlKonvertiertVonSwNachLT(string count)
        {

            string mainText = $"Es wurden {count} Teilstrecken von SW nach LT konvertiert.";

            string hint = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Es wurden {count} Teilstrecken von SW nach LT konvertiert."}</p>
    </div>
  </body>
</html>";

            return new DitaText(mainText, hint, "AW_AnzahlKonvertiertVonSwNachLT");

        }

        /// <summary>
        /// displayName appears only in mainText. The hint explains the consequence: components
        /// without an assigned open area are ignored by the backflow validation.
        /// </summary>
        public static DitaText AW_BauteilOhneFreiflaeche(string displayName)
        {

            string mainText = $"Bauteil '{displayName}' ist keiner Freifläche zugeordnet.";

            string hint = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Bauteile ohne zugeordnete Freifläche werden bei der Rückstau-Validierung ignoriert."}</p>
    </div>
  </body>
</html>";


            return new DitaText(mainText, hint, "AW_BauteilOhneFreiflaeche");
        }

        /// <summary>
        /// No nominal widths are passed, so the text states the rule generally. The hint offers two
        /// remedies: check the section's width, or replace the valve with a vent terminal above the
        /// roof.
        /// </summary>
        public static DitaText AW_BelueftungsventilZuKlein()
        {

            string mainText = "Die Teilstreckennennweite darf nicht größer sein als die verfügbaren Belüftungsventile.";

            string hint = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Bitte überprüfen Sie die Teilstreckennennweite oder ersetzen Sie das Belüftungsventil durch einen Lüftungsendpunkt über Dach."}</p>
    </div>
  </body>
</html>";

            return new DitaText(mainText, hint, "AW_BelueftungsventilZuKlein");
        }

        public static DitaText AW_BelüftungsVentilAnHebeanlage()
        {

            // The $ prefix with no holes makes this a plain constant. The rule and its standard
            // reference sit in mainText, and the remedy sits in the hint.
            string mainText = $"Für die Lüftung von Behältern, z. B. Hebeanlagen, dürfen keine Belüftungsventile eingesetzt werden. [DIN 1986-100 | Abs. 6.5.5]";

            string hint = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Bitte tauschen Sie das Belüftungsventil gegen einen Lüftungsendpunkt."}</p>
    </div>
  </body>
</html>";

            return new DitaText(mainText, hint, "AW_BelüftungsVentilAnHebeanlage");
        }

        /// <summary>
        /// Text-only factory: whether the bottom turn really is the last component of the stack is
        /// not checked here. The hint adds that a horizontal piece must follow before joining a
        /// collecting pipe.
        /// </summary>
        public static DitaText AW_BottomTurnNichtLetztesBauteil()
        {
            string mainText = "Der BottomTurn muss das letzte Bauteil in der Fallleitung sein. [Geberit]";

            string hint = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Auf den BottomTurn muss ein waagerechtes Stück folgen bevor eine Einleitung in eine Sammelleitung erfolgen kann."}</p>
    </div>
  </body>
</html>";

            return new DitaText(mainText, hint, "AW_BottomTurnNichtLetztesBauteil");
        }

        /// <summary>
        /// This factory reports a drain with neither a surface assignment nor a set target outflow.
        /// AW_DachablaufOhneFlaeche below reports a missing area value, and the two keep separate
        /// keys despite similar wording.
        /// </summary>
        public static DitaText AW_DachablaufOhneDachflaeche()
        {
            string mainText = "Der Ablauf ist keiner Fläche zugeordnet und hat auch keinen festgelegten Sollablauf.";

            string hint = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Bitte stellen Sie sicher, dass eine gültige Dach- bzw. Freifläche für den Ablauf angegeben ist. 
    Alternativ kann der Sollablauf des Ablaufs festgelegt werden."}</p>
    </div>
  </body>
</html>";

            return new DitaText(mainText, hint, "AW_DachablaufOhneDachflaeche");
        }

        public static DitaText AW_DachablaufOhneFlaeche()
        {
            string mainText = "Ablauf ohne Flächenangabe bzw. festgelegtem Sollablauf.";

            string hint = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Bitte stellen Sie sicher, dass entweder im Ablauf oder in der zugeordneten
    Dach- bzw. Freifläche eine Fläche angegeben ist. Alternativ kann der Sollablauf des
    Ablaufs festgelegt werden."}</p>
    </div>
  </body>
</html>";


            return new DitaText(mainText, hint, "AW_DachablaufOhneFlaeche");
        }

        /// <summary>
        /// Used when the rainwater target outflow cannot be computed. The hint points at the runoff
        /// coefficient of the assigned surface as the input to check.
        /// </summary>
        public static DitaText AW_DachablaufOhneSollAbfluss()
        {
            string mainText = "Regenwasser-Sollablauf kann nicht ermittelt werden.";

            string hint = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Bitte überprüfen Sie, ob die dem Ablauf zugeordnete Fläche einen gültigen Abflussbeiwert hat."}</p>
    </div>
  </body>
</html>";

            return new DitaText(mainText, hint, "AW_DachablaufOhneSollAbfluss");
        }

        /// <summary>
        /// Both lengths are inserted with no unit appended, unlike
        /// AW_AnschlussfreieZoneNachBackFlip, so any unit must be part of the caller's strings.
        /// ("0,2 m", "0,3 m") reads "von 0,2 m unterschreitet … von 0,3 m".
        /// </summary>
        public static DitaText AW_DachablaufTsLaengeUnterschritten(string CurTsLänge, string MinTsLänge)
        {
            string mainText = $"Die Teilstreckenlänge von {CurTsLänge} unterschreitet die geforderte minimale Teilstreckenlänge von {MinTsLänge}.";

            string hint = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Passen Sie die Teilstreckenlänge oder die Höhe des Dachablaufs an."}</p>
    </div>
  </body>
</html>";

            return new DitaText(mainText, hint, "AW_DachablaufTsLaengeUnterschritten");
        }

        /// <summary>
        /// anzahlBauteile is a count of affected components, not a name. The fixed "Bauteil(en)"
        /// covers singular and plural, so "1" and "4" both read correctly without branching.
        /// </summary>
        public static DitaText AW_DeckelGrößerRohrsohlePlusFrostfreieTiefe(string anzahlBauteile)
        {
            string mainText = $"Die Rohrsohle befindet sich bei {anzahlBauteile} Bauteil(en) nicht im frostfreien Bereich.";

            string hint = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Bitte prüfen Sie die Werte zur Deckelhöhe und zur frostfreien Tiefe."}</p>
    </div>
  </body>
</html>";


            // As with AW_BelüftungsVentilAnHebeanlage, the key keeps the umlaut and ß exactly as
            // they appear in the method name.
            return new DitaText(mainText, hint, "AW_DeckelGrößerRohrsohlePlusFrostfreieTiefe");
        }

    }
#pragma warning restore IDE1006 // Benennungsstile
}
