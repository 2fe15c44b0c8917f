/*
 * Builds message objects for checks on pipe networks and drawings. Each public static method
 * formats a short German sentence from its string arguments. It then places a second sentence into
 * a fixed UTF-8 HTML page that links commonltr.css and sets a body font. Both texts go, together
 * with a constant key string, to the Messages.Contracts.DitaText constructor. The methods share no
 * state, can be called in any order, and each call creates a new object. In most methods the HTML
 * paragraph repeats the short sentence, but several put a separate hint sentence into the page
 * instead.
 */
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {


        /// <summary>
        /// Takes no input, so the short text and the paragraph are the same fixed sentence.
        /// string.Format on a literal without format items returns it unchanged. Only the page
        /// template really needs Format, to put the sentence into its {0} slot. Any edit to the
        /// wording has to be made in both literals if the two texts should keep matching.
        /// </summary>
        public static Messages.Contracts.DitaText InlinerKopfbauteilFehlt()
        {
            // The constructor gets three arguments in a fixed order: short text, HTML page, then a
            // key literal equal to the method name. Renaming the method leaves that literal as it
            // is. The doubled braces in the style rule are escapes: Format turns "body {{
            // font-family" into "body { font-family". A single brace there would be read as a
            // format item, and Format would throw a FormatException.
            Messages.Contracts.DitaText ditaText = new Messages.Contracts.DitaText(
                string.Format("Es existiert ein Inliner-Fußbauteil ohne zugehöriges Kopfbauteil."),
                                  string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",

                string.Format("Es existiert ein Inliner-Fußbauteil ohne zugehöriges Kopfbauteil.")),

                "InlinerKopfbauteilFehlt"
            );

            // The object is handed straight back and not kept anywhere, so every call returns a
            // separate instance.
            return ditaText;
        }

        /// <summary>
        /// The two lengths come in as strings the caller has already formatted and are inserted
        /// verbatim, first into the short text and then, by a second identical Format call, into
        /// the paragraph. For example, innenrohrlaenge "12,5 m" and aussenrohrlaenge "12,0 m" give
        /// "(12,5 m) entspricht nicht der Summe der Hüllrohre (12,0 m)" in both places. A null
        /// argument is formatted as an empty string, which leaves "()" in the text.
        /// </summary>
        public static Messages.Contracts.DitaText InlinerLaengeUngueltig(string innenrohrlaenge, string aussenrohrlaenge)
        {
            Messages.Contracts.DitaText ditaText = new Messages.Contracts.DitaText(
                string.Format("Länge der Inliner-Teilstrecke ({0}) entspricht nicht der Summe der Hüllrohre ({1}).", innenrohrlaenge, aussenrohrlaenge),
                                  string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",

                string.Format("Länge der Inliner-Teilstrecke ({0}) entspricht nicht der Summe der Hüllrohre ({1}).", innenrohrlaenge, aussenrohrlaenge)),

                "InlinerLaengeUngueltig"
            );

            return ditaText;
        }

        /// <summary>
        /// rohr1 and rohr2 are wrapped in single quotes and joined by "!=". Passing "A" and "B"
        /// renders "'A' != 'B'". Argument values are never parsed as format strings, so braces
        /// inside a pipe name show up literally and do not make Format throw.
        /// </summary>
        public static Messages.Contracts.DitaText InlinerRohreMuessenGleichSein(string rohr1, string rohr2)
        {
            Messages.Contracts.DitaText ditaText = new Messages.Contracts.DitaText(
                string.Format("Unterschiedliche Rohre bei zwei aufeinanderfolgenden Inliner-Teilstrecken: '{0}' != '{1}'.", rohr1, rohr2),
                                   string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",

                string.Format("Unterschiedliche Rohre bei zwei aufeinanderfolgenden Inliner-Teilstrecken: '{0}' != '{1}'.", rohr1, rohr2)),

                "InlinerRohreMuessenGleichSein"
            );

            return ditaText;
        }

        /// <summary>
        /// Symbol fills the first slot and Ursache the parenthesised cause after it. The key string
        /// keeps the Internal_ prefix of the method name exactly as written.
        /// </summary>
        public static Messages.Contracts.DitaText Internal_BauteilFuerSymbolKannNichtErstelltWerden(string Symbol, string Ursache)
        {
            Messages.Contracts.DitaText ditaText = new Messages.Contracts.DitaText(
                string.Format("Interner Fehler: Das Bauteil {0} kann nicht erstellt werden. (Ursache: {1})", Symbol, Ursache),
                                   string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",

                string.Format("Interner Fehler: Das Bauteil {0} kann nicht erstellt werden. (Ursache: {1})", Symbol, Ursache)),

                "Internal_BauteilFuerSymbolKannNichtErstelltWerden"
            );

            return ditaText;
        }

        /// <summary>
        /// No parameters and no placeholders, so every call yields the same two texts and the same
        /// long key literal. Only the object instance differs between calls.
        /// </summary>
        public static Messages.Contracts.DitaText Internal_BerechneteMindestnennweiteNichtGesetztImVerbraucherDerDruckRegulierungseinheit()
        {
            Messages.Contracts.DitaText ditaText = new Messages.Contracts.DitaText(
                string.Format("Interner Fehler: berechnete Mindestnennweite nicht gesetzt im Verbraucher der DruckRegulierungseinheit"),
                                   string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",

                string.Format("Interner Fehler: berechnete Mindestnennweite nicht gesetzt im Verbraucher der DruckRegulierungseinheit")),

                "Internal_BerechneteMindestnennweiteNichtGesetztImVerbraucherDerDruckRegulierungseinheit"
            );

            return ditaText;
        }

        /// <summary>
        /// Argument order matters. Knoten fills the ID slot and Netzwerk the network slot, so
        /// swapping them yields a sentence that reads sensibly but names the wrong items. Both
        /// values are inserted unquoted.
        /// </summary>
        public static Messages.Contracts.DitaText Internal_EinAndererKnotenBefindetSichBereitsImNetzwerk(string Knoten, string Netzwerk)
        {
            Messages.Contracts.DitaText ditaText = new Messages.Contracts.DitaText(
                string.Format("Ein anderer Knoten mit der ID {0} befindet sich bereits im Netzwerk {1}.", Knoten, Netzwerk),
                                   string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",

                string.Format("Ein anderer Knoten mit der ID {0} befindet sich bereits im Netzwerk {1}.", Knoten, Netzwerk)),

                "Internal_EinAndererKnotenBefindetSichBereitsImNetzwerk"
            );

            return ditaText;
        }

        /// <summary>
        /// The two texts differ here. The short one says the room's configuration for room-based
        /// drawing cannot be loaded. The HTML paragraph instead tells the user to enable the
        /// "Raumbasiertes Zeichnen" tool view and check that configuration. Neither text has
        /// placeholders.
        /// </summary>
        public static Messages.Contracts.DitaText InvalidRoomConfiguration()
        {
            // Because the short text and the paragraph are separate literals, changing one does
            // not change the other.
            Messages.Contracts.DitaText ditaText = new Messages.Contracts.DitaText(
                string.Format("Die für den Raum eingestellte Konfiguration für das raumbasierte Zeichnen kann nicht geladen werden."),
                                   string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",

                string.Format("Bitte aktivieren Sie den Toolview 'Raumbasiertes Zeichnen' und überprüfen die für den Raum eingestellte Konfiguration.")),

                "InvalidRoomConfiguration"
            );

            return ditaText;
        }

        /// <summary>
        /// The method name speaks of exactly one end component, but both texts only say that each
        /// flow path must end at a consumer. The key literal still follows the method name, not the
        /// wording.
        /// </summary>
        public static Messages.Contracts.DitaText JederFliesswegMussGenauEinEndbauteilEnthalten()
        {
            Messages.Contracts.DitaText ditaText = new Messages.Contracts.DitaText(
                string.Format("Jeder Fließweg muss an einem Verbraucher enden."),
                                  string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",

                string.Format("Jeder Fließweg muss an einem Verbraucher enden.")),

                "JederFliesswegMussGenauEinEndbauteilEnthalten"
            );

            return ditaText;
        }

        /// <summary>
        /// Counterpart of the end-component message. The two key strings differ only in
        /// Startbauteil versus Endbauteil, and here the text does state "genau ein" (exactly one).
        /// </summary>
        public static Messages.Contracts.DitaText JederFliesswegMussGenauEinStartbauteilEnthalten()
        {
            Messages.Contracts.DitaText ditaText = new Messages.Contracts.DitaText(
                string.Format("Jeder Fließweg muss genau ein Startbauteil enthalten."),
                                  string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",

                string.Format("Jeder Fließweg muss genau ein Startbauteil enthalten.")),

                "JederFliesswegMussGenauEinStartbauteilEnthalten"
            );

            return ditaText;
        }

        /// <summary>
        /// Fixed text without placeholders. The same sentence serves as short text and as
        /// paragraph.
        /// </summary>
        public static Messages.Contracts.DitaText KaelteFliesswegEnthaeltKeinenKaelteerzeuger()
        {
            Messages.Contracts.DitaText ditaText = new Messages.Contracts.DitaText(
                string.Format("Der Fließweg enthält keinen Kälteerzeuger."),
                                  string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",

                string.Format("Der Fließweg enthält keinen Kälteerzeuger.")),

                "KaelteFliesswegEnthaeltKeinenKaelteerzeuger"
            );

            return ditaText;
        }

        /// <summary>
        /// Anzahl fills only the short text: "3" gives "Ein Fließweg mit 3 Erzeugern in Reihe wird
        /// nicht unterstützt." The paragraph is a fixed hint to check that the flow direction
        /// towards the consumers is always clear. Its literal has no {0}, so the page reads the
        /// same for any Anzahl.
        /// </summary>
        public static Messages.Contracts.DitaText KaelteFliesswegEnthaeltZuVieleKaelteerzeuger(string Anzahl)
        {
            // The short sentence and the hint sentence are built by separate Format calls, so they
            // can be reworded on their own.
            Messages.Contracts.DitaText ditaText = new Messages.Contracts.DitaText(
                string.Format("Ein Fließweg mit {0} Erzeugern in Reihe wird nicht unterstützt.", Anzahl),
                                  string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",

                string.Format("Bitte überprüfen Sie, ob die Fließrichtung zu den Verbrauchern immer eindeutig bestimmt ist.", Anzahl)),

                "KaelteFliesswegEnthaeltZuVieleKaelteerzeuger"
            );

            return ditaText;
        }

        /// <summary>
        /// Argument order matters. mischerTemperatur fills the mixer's set supply temperature slot
        /// and vorlaufTemperatur the inlet temperature slot. For example, "6 °C" and "8 °C" read as
        /// a set value of 6 °C lying below 8 °C at the inlet. Both texts use the same literal, so
        /// they stay identical as long as both copies are edited together.
        /// </summary>
        public static Messages.Contracts.DitaText KaelteMischerVorlaufTemperaturZuKlein(string mischerTemperatur, string vorlaufTemperatur)
        {
            Messages.Contracts.DitaText ditaText = new Messages.Contracts.DitaText(
            string.Format("Die festgelegte Vorlauftemperatur {0} des Mischers ist kleiner als die Temperatur {1} am Eingang des Mischers.", mischerTemperatur, vorlaufTemperatur),
                                  string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",

                string.Format("Die festgelegte Vorlauftemperatur {0} des Mischers ist kleiner als die Temperatur {1} am Eingang des Mischers.", mischerTemperatur, vorlaufTemperatur)),

                "KaelteMischerVorlaufTemperaturZuKlein"
            );

            return ditaText;
        }

        /// <summary>
        /// anteilInProzent is placed directly before a literal percent sign, so callers pass the
        /// bare number: "85" yields "deckt 85% des maximalen Bedarfs ab". A value that already ends
        /// in "%" would show the sign twice.
        /// </summary>
        public static Messages.Contracts.DitaText KaelteQAbgabeKaelteErzeugerAnteilBedarf(string anteilInProzent)
        {
            Messages.Contracts.DitaText ditaText = new Messages.Contracts.DitaText(
                    string.Format("Der Kälteerzeuger deckt {0}% des maximalen Bedarfs ab.", anteilInProzent),
                                  string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",

                string.Format("Der Kälteerzeuger deckt {0}% des maximalen Bedarfs ab.", anteilInProzent)),

                "KaelteQAbgabeKaelteErzeugerAnteilBedarf"
            );

            return ditaText;
        }

        /// <summary>
        /// The texts differ. The short one says no output has been entered at the chiller yet. The
        /// paragraph adds that the pipe network is then sized only from the summed output of the
        /// consumers.
        /// </summary>
        public static Messages.Contracts.DitaText KaelteQAbgabeKaelteErzeugerNichtAngegeben()
        {
            // Neither literal has format items, so both Format calls return their sentence
            // unchanged.
            Messages.Contracts.DitaText ditaText = new Messages.Contracts.DitaText(
                string.Format("Es wurde noch keine Abgabeleistung am Kälteerzeuger eingetragen."),
                                   string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",

                string.Format("Die Abgabeleistung des Kälteerzeugers wurde nicht angegeben. Die Dimensionierung des Rohrnetzes erfolgt ausschließlich über die summierte Leistung der Verbraucher.")),

                "KaelteQAbgabeKaelteErzeugerNichtAngegeben"
            );

            return ditaText;
        }

        /// <summary>
        /// Both outputs are strings the caller has already formatted. The sentence adds no unit
        /// after either bracketed value, so any unit must already be part of the argument: "40 kW"
        /// and "55 kW" show up exactly like that.
        /// </summary>
        public static Messages.Contracts.DitaText KaelteQAbgabeKaelteErzeugerZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            Messages.Contracts.DitaText ditaText = new Messages.Contracts.DitaText(
                    string.Format("Die Leistung des Kälteerzeugers ({0}) reicht nicht aus, um den größten Verbraucher ({1}) zu versorgen.", erzeugerLeistungInkW, verbraucherLeistungInkW),
                                  string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",

                string.Format("Die Leistung des Kälteerzeugers ({0}) reicht nicht aus, um den größten Verbraucher ({1}) zu versorgen.", erzeugerLeistungInkW, verbraucherLeistungInkW)),

                "KaelteQAbgabeKaelteErzeugerZuKlein"
            );

            return ditaText;
        }

        /// <summary>
        /// The short text puts supply and return temperature into "Systemtemperatur {0}/{1}", so
        /// "7" and "12" give "Systemtemperatur 7/12". The paragraph comes from a verbatim literal
        /// with no format items, so it shows neither temperature. It keeps the line breaks and
        /// leading spaces around the sentence inside the &lt;p&gt; element.
        /// </summary>
        public static Messages.Contracts.DitaText KaelteRuecklaufTemperaturKleinerVorlauftemperatur(string vorlauftemperatur, string rücklauftemperatur)
        {
            // The two temperatures are also passed to the paragraph's Format call, but without
            // placeholders in that literal they do not show up in the page.
            Messages.Contracts.DitaText ditaText = new Messages.Contracts.DitaText(
                    string.Format("Prüfen Sie die Temperatureingaben auf Plausibilität (Systemtemperatur {0}/{1})", vorlauftemperatur, rücklauftemperatur),
                                   string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",

                string.Format(@"
 Vorlauftemperaturen müssen im Kältenetz stets kleiner als die Rücklauftemperatur sein.
  ", vorlauftemperatur, rücklauftemperatur)),

                "KaelteRuecklaufTemperaturKleinerVorlauftemperatur"
            );

            return ditaText;
        }

        /// <summary>
        /// The texts differ. The short one says a chilled-water cooler must not be connected into a
        /// ring, and the paragraph asks the user to change the installation accordingly. The @
        /// prefix changes nothing here, since the literal has no escapes or line breaks.
        /// </summary>
        public static Messages.Contracts.DitaText KaltwasserKuehlerInRingWirdNichtUnterstuetzt()
        {
            Messages.Contracts.DitaText ditaText = new Messages.Contracts.DitaText(
                    string.Format("Ein Kaltwasserkühler darf nicht in einem Ring eingebunden werden."),
                                   string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",

                string.Format(@"Bitte ändern Sie die Einbausituation entsprechend ab.")),

                "KaltwasserKuehlerInRingWirdNichtUnterstuetzt"
            );

            return ditaText;
        }

        /// <summary>
        /// Eingehendes_Rohr fills the "von" slot and Abgehendes_Rohr the "auf" slot, both in single
        /// quotes. Swapping them reverses the direction of the named adapter.
        /// </summary>
        public static Messages.Contracts.DitaText KeinAdapterFuerVerbindungMitNachfolgenderTeilstrecke(string Eingehendes_Rohr, string Abgehendes_Rohr)
        {
            Messages.Contracts.DitaText ditaText = new Messages.Contracts.DitaText(
                string.Format("Kein Adapter von '{0}' auf '{1}' für Verbindung mit nachfolgender Teilstrecke.", Eingehendes_Rohr, Abgehendes_Rohr),
                                   string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",

                string.Format("Kein Adapter von '{0}' auf '{1}' für Verbindung mit nachfolgender Teilstrecke.", Eingehendes_Rohr, Abgehendes_Rohr)),

                "KeinAdapterFuerVerbindungMitNachfolgenderTeilstrecke"
            );

            return ditaText;
        }

        /// <summary>
        /// blockname fills the first slot, and the parameter bauteilid fills the bracketed slot
        /// labelled "ermittelter Blockname". Both texts come from the same literal, so they match
        /// character for character.
        /// </summary>
        public static Messages.Contracts.DitaText KeinBauteilFuerBlocknameGefunden(string blockname, string bauteilid)
        {
            Messages.Contracts.DitaText ditaText = new Messages.Contracts.DitaText(
                string.Format("Kein Bauteil f�r Blockname: {0} gefunden [ermittelter Blockname: {1}]", blockname, bauteilid),
                                   string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",

                string.Format("Kein Bauteil f�r Blockname: {0} gefunden [ermittelter Blockname: {1}]", blockname, bauteilid)),

                "KeinBauteilFuerBlocknameGefunden"
            );

            return ditaText;
        }

        /// <summary>
        /// bauteil appears in single quotes in both texts. As with all arguments here, an empty
        /// string leaves just "''" in the sentence.
        /// </summary>
        public static Messages.Contracts.DitaText KeinBauteilInSymbolbibliothek(string bauteil)
        {
            Messages.Contracts.DitaText ditaText = new Messages.Contracts.DitaText(
                string.Format("Das Zeichnungsbauteil '{0}' ist nicht in der aktuellen Symbolbibliothek vorhanden", bauteil),
                                   string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",

                string.Format("Das Zeichnungsbauteil '{0}' ist nicht in der aktuellen Symbolbibliothek vorhanden", bauteil)),

                "KeinBauteilInSymbolbibliothek"
            );

            return ditaText;
        }

        /// <summary>
        /// Symbol and Handle appear unquoted, in that order, so the caller should pass them in the
        /// format that is meant to be shown.
        /// </summary>
        public static Messages.Contracts.DitaText KeineAnschlussbelegungFuerBauteil(string Symbol, string Handle)
        {
            Messages.Contracts.DitaText ditaText = new Messages.Contracts.DitaText(
                string.Format("Für das Bauteil {0} mit dem Handle {1} ist keine Anschlussbelegung hinterlegt.", Symbol, Handle),
                                   string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",

                string.Format("Für das Bauteil {0} mit dem Handle {1} ist keine Anschlussbelegung hinterlegt.", Symbol, Handle)),

                "KeineAnschlussbelegungFuerBauteil"
            );

            return ditaText;
        }

        /// <summary>
        /// TgaNummer is the only placeholder and appears unquoted in both texts.
        /// </summary>
        public static Messages.Contracts.DitaText KeineArmaturendatenFuerTgaNummerGefunden(string TgaNummer)
        {
            Messages.Contracts.DitaText ditaText = new Messages.Contracts.DitaText(
                string.Format("Für die TGA-Nummer {0} wurden keine Armaturen Daten gefunden.", TgaNummer),
                                   string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",

                string.Format("Für die TGA-Nummer {0} wurden keine Armaturen Daten gefunden.", TgaNummer)),

                "KeineArmaturendatenFuerTgaNummerGefunden"
            );

            return ditaText;
        }

        /// <summary>
        /// The two counts form "x von y" in the short text: "4" and "10" give "Im Rohrnetz wurden 4
        /// von 10 Verteilleitungen noch nicht editiert." The paragraph is a fixed request to edit
        /// the sections of the flow paths. Its literal has no format items, so the counts do not
        /// appear in the page.
        /// </summary>
        public static Messages.Contracts.DitaText KeineFestgelegteTeilstreckenLaenge(string uneditedTsAnzahl, string allTsAnzahl)
        {
            Messages.Contracts.DitaText ditaText = new Messages.Contracts.DitaText(
                string.Format("Im Rohrnetz wurden {0} von {1} Verteilleitungen noch nicht editiert.", uneditedTsAnzahl, allTsAnzahl),
                                   string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",

                string.Format(@"Bitte editieren Sie die Teilstrecken der Fließwege.", uneditedTsAnzahl, allTsAnzahl)),

                "KeineFestgelegteTeilstreckenLaenge"
            );

            return ditaText;
        }

        /// <summary>
        /// Four slots are filled in order Typ, HerstellerId, Artikelnummer, Details. The first
        /// three are quoted. Details follows "Details: " unquoted at the end, so it can hold a
        /// longer explanation. Braces inside any argument are shown literally, because only the
        /// literal is parsed for format items.
        /// </summary>
        public static Messages.Contracts.DitaText KeinEindeutigesProduktFuerHerstellerIdUndArtikelnummerGefunden(string Typ, string HerstellerId, string Artikelnummer, string Details)
        {
            Messages.Contracts.DitaText ditaText = new Messages.Contracts.DitaText(
                string.Format("Es konnte kein eindeutiges Produkt vom Typ '{0}' mit der HerstellerId '{1}' und Artikelnummer '{2}' gefunden werden. Details: {3}", Typ, HerstellerId, Artikelnummer, Details),
                                   string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",

                string.Format("Es konnte kein eindeutiges Produkt vom Typ '{0}' mit der HerstellerId '{1}' und Artikelnummer '{2}' gefunden werden. Details: {3}", Typ, HerstellerId, Artikelnummer, Details)),

                "KeinEindeutigesProduktFuerHerstellerIdUndArtikelnummerGefunden"
            );

            return ditaText;
        }

        /// <summary>
        /// Bauteil is the single placeholder and is inserted unquoted into both texts.
        /// </summary>
        public static Messages.Contracts.DitaText KeineKennlinieFuerThermischesVentil(string Bauteil)
        {
            Messages.Contracts.DitaText ditaText = new Messages.Contracts.DitaText(
                string.Format("Keine Kennlinie für {0} hinterlegt.", Bauteil),
                                   string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",

                string.Format("Keine Kennlinie für {0} hinterlegt.", Bauteil)),

                "KeineKennlinieFuerThermischesVentil"
            );

            return ditaText;
        }

        /// <summary>
        /// Druckverlust fills the pressure-loss slot and Volumenstrom the "bei" slot. Both are
        /// shown as passed, so units must already be in the strings.
        /// </summary>
        public static Messages.Contracts.DitaText KeinenVolumenstromReglerMitSollDruckVerlustGefunden(string Druckverlust, string Volumenstrom)
        {
            Messages.Contracts.DitaText ditaText = new Messages.Contracts.DitaText(
                string.Format("Es wurde kein Volumenstromregler für einen Druckverlust von {0} bei {1} gefunden.", Druckverlust, Volumenstrom),
                                   string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",

                string.Format("Es wurde kein Volumenstromregler für einen Druckverlust von {0} bei {1} gefunden.", Druckverlust, Volumenstrom)),

                "KeinenVolumenstromReglerMitSollDruckVerlustGefunden"
            );

            return ditaText;
        }

        /// <summary>
        /// Bauteil is quoted and followed by a comma. Volumenstrom fills the required-flow slot.
        /// Both texts share the same wording.
        /// </summary>
        public static Messages.Contracts.DitaText KeinenVolumenstromReglerMitTeilstreckenvolumenstromGefunden(string Bauteil, string Volumenstrom)
        {
            Messages.Contracts.DitaText ditaText = new Messages.Contracts.DitaText(
                string.Format("Für das Bauteil: '{0}', konnte kein Produkt mit dem erforderlichen Volumenstrom von {1} gefunden werden.", Bauteil, Volumenstrom),
                                   string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",

                string.Format("Für das Bauteil: '{0}', konnte kein Produkt mit dem erforderlichen Volumenstrom von {1} gefunden werden.", Bauteil, Volumenstrom)),

                "KeinenVolumenstromReglerMitTeilstreckenvolumenstromGefunden"
            );

            return ditaText;
        }

        /// <summary>
        /// Anschluss1 and Anschluss2 fill the two connection slots in order, unquoted. The short
        /// text and the paragraph are built by identical Format calls.
        /// </summary>
        public static Messages.Contracts.DitaText KeinePassendeAdapterKombinationGefunden(string Anschluss1, string Anschluss2)
        {
            Messages.Contracts.DitaText ditaText = new Messages.Contracts.DitaText(
                string.Format("Keine passende Adapterkombination gefunden, um den Anschluss {0} mit Anschluss {1} zu verbinden.", Anschluss1, Anschluss2),
                                   string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>",

                string.Format("Keine passende Adapterkombination gefunden, um den Anschluss {0} mit Anschluss {1} zu verbinden.", Anschluss1, Anschluss2)),

                "KeinePassendeAdapterKombinationGefunden"
            );

            // As in the other methods, the new object is returned directly without being cached or
            // changed.
            return ditaText;
        }
    }
}
