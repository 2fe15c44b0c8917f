/*
 * Builds ready-made German check messages about drinking-water and heating systems. Each public
 * static method takes the values a check found, already formatted as strings, and returns a new
 * DitaText. The constructor gets three strings: a one-line text with those values filled in, a
 * complete HTML page, and the method's own name. The methods share no state, so they can be called
 * in any order and each call builds fresh strings. Every HTML page uses the same head and wrapper.
 * Only the single paragraph changes: it either repeats the short text or gives a follow-up request
 * instead.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        #region Twe Texte

        /// <summary>
        /// The factor is placed directly before a literal percent sign, so the caller passes the
        /// bare number. For example, Faktor "85" yields "... kleiner als 100% (85%)." in both
        /// texts.
        /// </summary>
        public static DitaText TrinkwasserFaktorGleichzeitigkeitKleiner100(string Faktor)
        {
            // The HTML paragraph builds its sentence by concatenation inside an interpolation
            // hole, with a nested verbatim string for the tail. The result matches the short text.
            // The doubled braces in the style rule are escapes of the interpolated verbatim string
            // and become single CSS braces. Undoubling them would make the compiler read them as
            // interpolation holes.
            return new DitaText($"Der Wert, mit dem die Volumenströme der einzelnen Nutzungsarten aufeinander gerechnet werden, ist kleiner als 100% ({Faktor}%).", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Der Wert, mit dem die Volumenströme der einzelnen Nutzungsarten aufeinander gerechnet werden, ist kleiner als 100% (" + Faktor + $@"%)."}</p>
    </div>
  </body>
</html>", $"TrinkwasserFaktorGleichzeitigkeitKleiner100");
        }
        /// <summary>
        /// Only the short text names the component. The HTML paragraph carries a generic request to
        /// adjust the heating output and does not use bauteil at all.
        /// </summary>
        public static DitaText TweMitHeizungsAnbindungOhneLeistung(string bauteil)
        {
            // The component name sits between single quotes. A name that itself contains quotes is
            // inserted as given, with nothing escaped.
            return new DitaText($"Im Bauteil '{bauteil}' fehlt die Angabe der Heizleistung.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Bitte passen Sie die Heizleistung an."}</p>
    </div>
  </body>
</html>", $"TweMitHeizungsAnbindungOhneLeistung");
        }
        /// <summary>
        /// Both temperatures go into parentheses with no unit appended, so any unit must already be
        /// part of the strings passed in. The HTML part ignores both parameters and advises
        /// matching the supply temperature or using a mixer.
        /// </summary>
        public static DitaText TweVorlaufTemperaturKleinerAlsPwhEntnahme(string VorlaufTemperatur, string PwhTemperatur)
        {
            return new DitaText($"Die Vorlauftemperatur am Trinkwassererwärmer ({VorlaufTemperatur}) ist kleiner als die erforderliche PWH-Temperatur ({PwhTemperatur}).", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Bitte gleichen Sie die Vorlauftemperatur der versorgenden Leitung und des Trinkwassererwärmers an. Verwenden Sie einen Mischer zur Regulierung der Vorlauftemperatur."}</p>
    </div>
  </body>
</html>", $"TweVorlaufTemperaturKleinerAlsPwhEntnahme");
        }
        /// <summary>
        /// bauteilName appears in both the short text and the HTML paragraph. The bracketed tag at
        /// the end of the short text is left out of the HTML.
        /// </summary>
        public static DitaText TW_AbsperrungVorMag(string bauteilName)
        {
            // Both places put the name in single quotes after "vom Typ", so the caller passes a
            // type label, not a full sentence.
            return new DitaText($"In der Zuleitung zu einem Membranausdehnungsgefäß sollte kein Bauteil vom Typ '{bauteilName}' enthalten sein. [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"In der Zuleitung zu einem Membranausdehnungsgefäß sollte kein Bauteil vom Typ '{bauteilName}' enthalten sein."}</p>
    </div>
  </body>
</html>", $"TW_AbsperrungVorMag");
        }
        /// <summary>
        /// Takes no parameters, so every call returns the same content. The HTML paragraph phrases
        /// the rule as a recommendation instead of copying the short text.
        /// </summary>
        public static DitaText TW_AbsperrungVorNachTrennstation()
        {
            return new DitaText("Direkt vor und hinter einer Trennstation sind für Wartungsarbeiten Absperrungen vorzusehen. [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Telviro empfiehlt vor und hinter einer Trennstation eine Absperrung für Wartungsarbeiten einzuplanen."}</p>
    </div>
  </body>
</html>", $"TW_AbsperrungVorNachTrennstation");
        }
        /// <summary>
        /// Takes no parameters. The HTML paragraph repeats the short text word for word, minus the
        /// bracketed tag.
        /// </summary>
        public static DitaText TW_AlleRingeTurbulentDurchstroemt()
        {
            return new DitaText("Eine turbulente Durchströmung aller Ringe wird durch automatische Spüleinrichtungen bzw. spülrelevante Verbraucher sichergestellt. [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Eine turbulente Durchströmung aller Ringe wird durch automatische Spüleinrichtungen bzw. spülrelevante Verbraucher sichergestellt."}</p>
    </div>
  </body>
</html>", $"TW_AlleRingeTurbulentDurchstroemt");
        }
        /// <summary>
        /// The output pressure is followed by a literal "hPa", so it must be passed as a bare
        /// number. For example, "4000" gives "Der Ausgangsdruck von 4000 hPa ...". The two range
        /// bounds get no unit and are joined by " - " inside square brackets.
        /// </summary>
        public static DitaText TW_DruckmindererHinterdruck(string ausgangsdruck, string einstellbereichMin, string einstellbereichMax)
        {
            // None of the three values reaches the HTML page. Its paragraph only asks the user to
            // check the product settings.
            return new DitaText($"Der Ausgangsdruck von {ausgangsdruck} hPa kann mit dem gewähltem Produkt nicht eingestellt werden. [ Einstellbereich {einstellbereichMin} - {einstellbereichMax}].", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Bitte überprüfen Sie die Produkteinstellungen."}</p>
    </div>
  </body>
</html>", $"TW_DruckmindererHinterdruck");
        }
        /// <summary>
        /// Takes no parameters. Short text and HTML paragraph carry the identical sentence.
        /// </summary>
        public static DitaText TW_EnthaerterOhneWasserhaerte()
        {
            return new DitaText("Für die korrekte Auslegung der Enthärtungsanlage muss die Wasserhärte im Startbauteil oder in den Optionen eingetragen werden.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Für die korrekte Auslegung der Enthärtungsanlage muss die Wasserhärte im Startbauteil oder in den Optionen eingetragen werden."}</p>
    </div>
  </body>
</html>", $"TW_EnthaerterOhneWasserhaerte");
        }
        /// <summary>
        /// The nominal size follows a literal "DN ", so the caller passes only the number. For
        /// example, "50" gives "Zu große Nennweite DN 50 am Eingang des Etagenverteilers". The
        /// short text ends without a period.
        /// </summary>
        public static DitaText TW_EtagenverteilerFalschEingebaut(string teilstreckenNennweite)
        {
            // The HTML paragraph is a regular (non-verbatim) interpolated string, so each \r\n
            // becomes a real carriage return and line feed. Browsers render these as ordinary
            // spaces, not as line breaks.
            return new DitaText($"Zu große Nennweite DN {teilstreckenNennweite} am Eingang des Etagenverteilers", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Bitte beachten Sie, dass ein Etagenverteiler nur für den Einbau innerhalb einer Etage \r\nvorgesehen ist. Insbesondere sollte die Nennweite der eingehenden Teilstrecke nicht größer \r\nals die Eingangsnennweite des Verteilers sein."}</p>
    </div>
  </body>
</html>", $"TW_EtagenverteilerFalschEingebaut");
        }
        /// <summary>
        /// Both flow values are followed by a literal "l/min", so they are passed as bare numbers.
        /// For example, "60" and "40" give "Der Förderstrom von 60 l/min übersteigt die
        /// Durchflussmengenbegrenzung von 40 l/min eines Zulaufs."
        /// </summary>
        public static DitaText TW_Fk5_2ZulaeufeAnschliessen(string förderstromInLtrProMin, string durchflussMengenBegrenzungInLtrProMin)
        {
            // Neither flow value appears in the HTML. Its paragraph only asks the user to connect
            // both inlets.
            return new DitaText($"Der Förderstrom von {förderstromInLtrProMin} l/min übersteigt die Durchflussmengenbegrenzung von {durchflussMengenBegrenzungInLtrProMin} l/min eines Zulaufs.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Bitte verwenden Sie beide Zuläufe."}</p>
    </div>
  </body>
</html>", $"TW_Fk5_2ZulaeufeAnschliessen");
        }
        /// <summary>
        /// Takes no parameters. Its HTML paragraph is the same generic "check the drawing" request
        /// used by TW_KeineVerbindungZuPwcKuehler.
        /// </summary>
        public static DitaText TW_InlinerTsInMehrAls1Kreis()
        {
            return new DitaText("Die erste Inliner-Teilstrecke darf nur in einem einzigen Zirkulationskreis enthalten sein.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Bitte überprüfen Sie die Zeichnung."}</p>
    </div>
  </body>
</html>", $"TW_InlinerTsInMehrAls1Kreis");
        }
        /// <summary>
        /// The value is inserted with no unit after it, even though the parameter name mentions kW.
        /// Whatever unit text the caller includes is what the reader sees.
        /// </summary>
        public static DitaText TW_KaelteErzeugerZuKlein(string leistungInkW)
        {
            // The HTML paragraph ignores the value and suggests a larger unit or an external
            // cooling supply.
            return new DitaText($"Der gewählte Kaltwasser-Erzeuger kann die benötigte Leistung von {leistungInkW} nicht zur Verfügung stellen.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Bitte wählen Sie einen größeren Kaltwasser-Erzeuger oder binden Sie eine bauseits gestellte Kälteerzeugung an."}</p>
    </div>
  </body>
</html>", $"TW_KaelteErzeugerZuKlein");
        }
        /// <summary>
        /// Takes no parameters and produces a drawing-error message. Its HTML paragraph matches the
        /// one in TW_InlinerTsInMehrAls1Kreis.
        /// </summary>
        public static DitaText TW_KeineVerbindungZuPwcKuehler()
        {
            return new DitaText("Zeichnungsfehler: keine Verbindung von Teilstrecke zu Kaltwasserkühler gefunden.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Bitte überprüfen Sie die Zeichnung."}</p>
    </div>
  </body>
</html>", $"TW_KeineVerbindungZuPwcKuehler");
        }
        /// <summary>
        /// The maximum goes before "wird überschritten" and the difference goes in parentheses
        /// after it. No units are appended to either, so both strings must carry their own units.
        /// </summary>
        public static DitaText TW_MaximalZulässigeEnthärtung(string wasserhärteMax, string wasserhärteDifferenz)
        {
            // The HTML paragraph drops both values and points the user to the sodium entry and the
            // drinking-water limits.
            return new DitaText($"Die maximal zulässige Enthärtung von {wasserhärteMax} wird überschritten ({wasserhärteDifferenz}).", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Bitte überprüfen Sie die Eintragung des Natriumgehalts und die zulässigen Grenzwerte der Trinkwasserverordnung."}</p>
    </div>
  </body>
</html>", $"TW_MaximalZulässigeEnthärtung");
        }
        /// <summary>
        /// This method and its "Vorhanden" counterpart below differ only by the word "nicht". The
        /// caller picks one of the pair according to whether the check found the sampling point.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleEintrittTweNichtVorhanden(string trinkwassererwärmer)
        {
            // The HTML paragraph repeats the short text with the device name but without the
            // bracketed reference. This pattern holds for every sampling-point method that
            // follows.
            return new DitaText($"PWC-Probenahmestelle am Eintritt von {trinkwassererwärmer} nicht vorhanden. [DIN 1988-200 | Abs. 3.9]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWC-Probenahmestelle am Eintritt von {trinkwassererwärmer} nicht vorhanden."}</p>
    </div>
  </body>
</html>", $"TW_PwcProbenahmestelleEintrittTweNichtVorhanden");
        }
        /// <summary>
        /// Positive twin of TW_PwcProbenahmestelleEintrittTweNichtVorhanden. It has the same
        /// parameter and the same bracketed reference, without "nicht".
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleEintrittTweVorhanden(string trinkwassererwärmer)
        {
            // The device name is inserted right after "von" with no quotes around it.
            return new DitaText($"PWC-Probenahmestelle am Eintritt von {trinkwassererwärmer} vorhanden. [DIN 1988-200 | Abs. 3.9]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWC-Probenahmestelle am Eintritt von {trinkwassererwärmer} vorhanden."}</p>
    </div>
  </body>
</html>", $"TW_PwcProbenahmestelleEintrittTweVorhanden");
        }
        /// <summary>
        /// Pairs with TW_PwcProbenahmestelleNachDruckerhöhungsanlageVorhanden. It covers the
        /// sampling point after a pressure booster and is the variant chosen when none is found.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachDruckerhöhungsanlageNichtVorhanden(string druckerhöhungsanlage)
        {
            // The device name follows the word "Druckerhöhungsanlage" directly, separated by a
            // space. An empty name therefore leaves a double space before "nicht".
            return new DitaText($"PWC-Probenahmestelle nach Druckerhöhungsanlage {druckerhöhungsanlage} nicht vorhanden. [DIN EN 806-2 | Abs. 12.2.5]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWC-Probenahmestelle nach Druckerhöhungsanlage {druckerhöhungsanlage} nicht vorhanden."}</p>
    </div>
  </body>
</html>", $"TW_PwcProbenahmestelleNachDruckerhöhungsanlageNichtVorhanden");
        }
        /// <summary>
        /// Positive twin of the method above. Apart from the missing "nicht", the short text, HTML
        /// paragraph and bracketed reference are identical.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachDruckerhöhungsanlageVorhanden(string druckerhöhungsanlage)
        {
            return new DitaText($"PWC-Probenahmestelle nach Druckerhöhungsanlage {druckerhöhungsanlage} vorhanden. [DIN EN 806-2 | Abs. 12.2.5]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWC-Probenahmestelle nach Druckerhöhungsanlage {druckerhöhungsanlage} vorhanden."}</p>
    </div>
  </body>
</html>", $"TW_PwcProbenahmestelleNachDruckerhöhungsanlageVorhanden");
        }
        /// <summary>
        /// Covers the sampling point after a water softener, for the case where it is absent. The
        /// positive variant follows.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachWasserenthärtungsanlageNichtVorhanden(string wasserenthärtungsanlage)
        {
            // In this text "Nach" is capitalized, while the positive twin uses "nach". Callers
            // comparing the texts of both variants will see that difference.
            return new DitaText($"PWC-Probenahmestelle Nach Wasserenthärtungsanlage {wasserenthärtungsanlage} nicht vorhanden. [DIN EN 806-2 | Abs. 12.2.5]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWC-Probenahmestelle Nach Wasserenthärtungsanlage {wasserenthärtungsanlage} nicht vorhanden."}</p>
    </div>
  </body>
</html>", $"TW_PwcProbenahmestelleNachWasserenthärtungsanlageNichtVorhanden");
        }
        /// <summary>
        /// Positive twin of TW_PwcProbenahmestelleNachWasserenthärtungsanlageNichtVorhanden. It
        /// keeps the same bracketed reference.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachWasserenthärtungsanlageVorhanden(string wasserenthärtungsanlage)
        {
            // The device name is inserted in the short text and the HTML paragraph alike.
            return new DitaText($"PWC-Probenahmestelle nach Wasserenthärtungsanlage {wasserenthärtungsanlage} vorhanden. [DIN EN 806-2 | Abs. 12.2.5]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWC-Probenahmestelle nach Wasserenthärtungsanlage {wasserenthärtungsanlage} vorhanden."}</p>
    </div>
  </body>
</html>", $"TW_PwcProbenahmestelleNachWasserenthärtungsanlageVorhanden");
        }
        /// <summary>
        /// Covers the sampling point after a water meter, for the case where it is absent. The
        /// parameter is spelled with "ae", while the method name uses "ä". Callers pass it
        /// positionally or under this exact spelling.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachWasserzählerNichtVorhanden(string wasserzaehler)
        {
            // The meter label follows "Wasserzähler" and a space, in both the short text and the
            // HTML paragraph.
            return new DitaText($"PWC-Probenahmestelle nach Wasserzähler {wasserzaehler} nicht vorhanden. [DIN EN 806-2 | Abs. 12.2.5]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWC-Probenahmestelle nach Wasserzähler {wasserzaehler} nicht vorhanden."}</p>
    </div>
  </body>
</html>", $"TW_PwcProbenahmestelleNachWasserzählerNichtVorhanden");
        }
        /// <summary>
        /// Positive twin of the water-meter method above. It differs only by the missing "nicht".
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachWasserzählerVorhanden(string wasserzaehler)
        {
            return new DitaText($"PWC-Probenahmestelle nach Wasserzähler {wasserzaehler} vorhanden. [DIN EN 806-2 | Abs. 12.2.5]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWC-Probenahmestelle nach Wasserzähler {wasserzaehler} vorhanden."}</p>
    </div>
  </body>
</html>", $"TW_PwcProbenahmestelleNachWasserzählerVorhanden");
        }
        /// <summary>
        /// Covers the sampling point before a pressure booster, for the case where it is absent.
        /// The "Nach" pair above handles the outlet side of the same device.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleVorDruckerhöhungsanlageNichtVorhanden(string druckerhöhungsanlage)
        {
            // Uses the same bracketed reference as the outlet-side messages. Only "vor" and "nach"
            // distinguish the two positions.
            return new DitaText($"PWC-Probenahmestelle vor Druckerhöhungsanlage {druckerhöhungsanlage} nicht vorhanden. [DIN EN 806-2 | Abs. 12.2.5]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWC-Probenahmestelle vor Druckerhöhungsanlage {druckerhöhungsanlage} nicht vorhanden."}</p>
    </div>
  </body>
</html>", $"TW_PwcProbenahmestelleVorDruckerhöhungsanlageNichtVorhanden");
        }
        /// <summary>
        /// Positive twin of TW_PwcProbenahmestelleVorDruckerhöhungsanlageNichtVorhanden.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleVorDruckerhöhungsanlageVorhanden(string druckerhöhungsanlage)
        {
            // The device name is inserted unchanged in both texts.
            return new DitaText($"PWC-Probenahmestelle vor Druckerhöhungsanlage {druckerhöhungsanlage} vorhanden. [DIN EN 806-2 | Abs. 12.2.5]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWC-Probenahmestelle vor Druckerhöhungsanlage {druckerhöhungsanlage} vorhanden."}</p>
    </div>
  </body>
</html>", $"TW_PwcProbenahmestelleVorDruckerhöhungsanlageVorhanden");
        }
        /// <summary>
        /// Covers the sampling point before a water softener, for the case where it is absent. This
        /// completes the vor/nach pairs for softeners together with the two "Nach" methods above.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleVorWasserenthärtungsanlageNichtVorhanden(string wasserenthärtungsanlage)
        {
            // Same layout as the other sampling-point texts: device name after the device word,
            // bracketed reference only in the short text.
            return new DitaText($"PWC-Probenahmestelle vor Wasserenthärtungsanlage {wasserenthärtungsanlage} nicht vorhanden. [DIN EN 806-2 | Abs. 12.2.5]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWC-Probenahmestelle vor Wasserenthärtungsanlage {wasserenthärtungsanlage} nicht vorhanden."}</p>
    </div>
  </body>
</html>", $"TW_PwcProbenahmestelleVorWasserenthärtungsanlageNichtVorhanden");
        }
        /// <summary>
        /// Positive twin of the method above. It is the last of the PWC sampling-point pairs.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleVorWasserenthärtungsanlageVorhanden(string wasserenthärtungsanlage)
        {
            // The HTML paragraph repeats the short text without its bracketed reference.
            return new DitaText($"PWC-Probenahmestelle vor Wasserenthärtungsanlage {wasserenthärtungsanlage} vorhanden. [DIN EN 806-2 | Abs. 12.2.5]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWC-Probenahmestelle vor Wasserenthärtungsanlage {wasserenthärtungsanlage} vorhanden."}</p>
    </div>
  </body>
</html>", $"TW_PwcProbenahmestelleVorWasserenthärtungsanlageVorhanden");
        }
        /// <summary>
        /// Unlike the PWC methods, this one identifies the location by a section number, not by a
        /// device name. No "Vorhanden" counterpart exists for it in this class.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleAnbindungZirkusammelleitungNichtVorhanden(string teilstreckennummer)
        {
            // The number goes after "TS-Nr.: " inside parentheses in both texts. For example, "12"
            // gives "(TS-Nr.: 12)". The caller passes just the number, without a prefix.
            return new DitaText($"PWH-C-Probenahmestelle bei Anbindung an Zirkulationssammelleitung (TS-Nr.: {teilstreckennummer}) nicht vorhanden. [DIN EN 806-2 | Abs. 12.2.5]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"PWH-C-Probenahmestelle bei Anbindung an Zirkulationssammelleitung (TS-Nr.: {teilstreckennummer}) nicht vorhanden."}</p>
    </div>
  </body>
</html>", $"TW_PwhcProbenahmestelleAnbindungZirkusammelleitungNichtVorhanden");
        }
        #endregion
    }
}
