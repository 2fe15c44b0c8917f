/*
 * Builds the user-facing message texts for a range of planning checks as DitaText objects. These
 * cover return-flow preventers, flow and return temperatures, drainage pipe sizes, flushing
 * simulation, CAN bus participants, valve authority, apartment transfer stations and thermal
 * separators. Each method is static and keeps no state, so calls can come in any order and a call
 * without parameters gives the same texts every time. Each method builds a short plain-text
 * message and a detail text, and places the detail text into a shared HTML page through
 * string.Format. It passes both, plus a string equal to its own name, to the DitaText constructor.
 * Parameters arrive as ready-made strings and are inserted unchanged, with no checks on their
 * content.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte {
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no input, so both texts are fixed. The detail sentence goes through the HTML
        /// template, where {0} is the only placeholder. The CSS braces around the body rule are
        /// written as {{ and }} so string.Format emits single braces. A single brace there would
        /// make string.Format throw a FormatException when the method is called. The same rule
        /// applies to every copy of the template in this class.
        /// </summary>
        public static DitaText RueckflussVerhindererImVorlauf()
        {
            // The first argument is a plain literal, not a format string, so any braces in it
            // would be passed through literally.
            return new DitaText("Es ist ein Rückflussverhinderer in der Vorlaufleitung vorhanden."
                            ,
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
</html>",   "Rückflussverhinderer werden üblicherweise in die Rücklaufleitung eingebaut.")
                            ,
                            "RueckflussVerhindererImVorlauf"
                            );
        }

        /// <summary>
        /// The two temperatures appear only in the short text, as "{0}/{1}". For example, "70" and
        /// "50" give "(Systemtemperatur 70/50)". The inner string.Format for the detail text
        /// contains no placeholders, so both arguments are ignored there; string.Format accepts
        /// unused extra arguments without error. Because that literal is verbatim, its leading line
        /// break and indentation end up inside the paragraph. A null argument is rendered as an
        /// empty string, which would give "(Systemtemperatur /)".
        /// </summary>
        public static DitaText RuecklaufTemperaturGroesserVorlauftemperatur(string vorlauftemperatur, string rücklauftemperatur)
        {
            // Argument order matters: vorlauftemperatur fills {0} and rücklauftemperatur fills
            // {1}, so swapping the call arguments swaps the displayed pair.
            return new DitaText(
                string.Format("Prüfen Sie die Temperatureingaben auf Plausibilität (Systemtemperatur {0}/{1})",vorlauftemperatur,rücklauftemperatur )
                            , 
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
</html>",string.Format(@"
 Vorlauftemperaturen müssen stets größer als die Rücklauftemperatur sein.
  ",vorlauftemperatur,rücklauftemperatur))
                            , 
                            "RuecklaufTemperaturGroesserVorlauftemperatur"
                            );
        }

        /// <summary>
        /// Takes no input; both texts are fixed literals. The detail sentence is identical to the
        /// one in SammelLeitungMindestensDN50, but each method has its own copy, so editing one
        /// wording leaves the other unchanged.
        /// </summary>
        public static DitaText SammelanschlussLeitungMitMehrAlsZweiWcsZuKlein()
        {
            return new DitaText("Eine Sammelanschlussleitung mit mehr als 2 WCs muss mindestens in DN 100 ausgeführt werden. [DIN 1986-100 | Abs. 14.1.3.3]"
                            ,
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
</html>",   "Wählen Sie in den Optionen Rohrreihen aus, welche die erforderlichen Nennweiten (oder größer) enthalten.")
                            ,
                            "SammelanschlussLeitungMitMehrAlsZweiWcsZuKlein"
                            );
        }
        /// <summary>
        /// Same structure as the method above: a fixed short message and a fixed detail sentence.
        /// Only the short text names the required nominal size, so a change of that size must be
        /// made in the first literal.
        /// </summary>
        public static DitaText SammelLeitungMindestensDN50()
        {
            return new DitaText(
                            "Eine Sammelleitung muss mindestens in der Nennweite DN 50 ausgeführt werden. [DIN 1986-100 | Abs. 14.1.3.3]"
                            ,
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
</html>",   "Wählen Sie in den Optionen Rohrreihen aus, welche die erforderlichen Nennweiten (oder größer) enthalten.")
                            ,
                            "SammelLeitungMindestensDN50"
                            );
        }

        /// <summary>
        /// Takes no input and returns the same pair of texts on every call. The short message and
        /// the detail sentence are different literals, so they must be kept consistent by hand when
        /// one is reworded.
        /// </summary>
        public static DitaText SchachtNachKanalanschlussErforderlich()
        {
            return new DitaText("Es ist notwendig außerhalb des Gebäudes vor dem öffentlichen Abwasserkanal einen Schacht vorzusehen. [DIN 1986-100 | Abs. 6.6]"
                            ,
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
</html>",   "Um eine Reinigung der Rohrleitung zu ermöglichen, sind Reinigungsverschlüsse vorzusehen.")
                            ,
                            "SchachtNachKanalanschlussErforderlich"
                            );
        }

        /// <summary>
        /// The pressure stage number appears only in the short text. For example, "2" gives "...für
        /// die Spülanlage in Druckstufe 2 durchgeführt." The detail text is passed through
        /// string.Format with druckstufenNummer, but its format string has no placeholder, so the
        /// argument is dropped and the detail sentence never varies.
        /// </summary>
        public static DitaText Spueltechnik_SpuelrelevanteVerbraucherEingeplant_SimulationVerwenden(string druckstufenNummer)
        {
            return new DitaText(
                string.Format("Die Simulation wurde noch nicht für die Spülanlage in Druckstufe {0} durchgeführt.", druckstufenNummer)
                            ,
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
</html>",   string.Format("Bitte überprüfen Sie die Spültechnik in der Simulation.",druckstufenNummer))
                            ,
                            "Spueltechnik_SpuelrelevanteVerbraucherEingeplant_SimulationVerwenden"
                            );
        }
        /// <summary>
        /// Both the short text and the detail text use the same format string with the slave count
        /// as {0} and the master count as {1}. For example, "70" and "1" give "Slaves: 70. Master:
        /// 1." in both places. The counts are strings and are not compared with the fixed limit
        /// written in the sentence; the caller decides when this message applies.
        /// </summary>
        public static DitaText Spueltechnik_ZuVieleTeilnehmerFuerCANBus(string AnzahlSlaves, string AnzahlMaster)
        {
            // The message is written out twice, once as the short text and once as the detail
            // text. A wording change has to be made in both literals to keep them identical.
            return new DitaText(
                string.Format("Zuviele CAN-Bus Teilnehmer. Slaves: {0}. Master: {1}. Pro Master können maximal 62 CAN-Bus-Teilnehmer angeschlossen werden. Ändern Sie einen Slave auf Master. Oder ändern Sie bei einem Bauteil mit zugeordneter Masteranbindung die Eigenschaft 'Regelung hinzu' auf 'Ja'.", AnzahlSlaves, AnzahlMaster)
                            ,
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
</html>",   string.Format("Zuviele CAN-Bus Teilnehmer. Slaves: {0}. Master: {1}. Pro Master können maximal 62 CAN-Bus-Teilnehmer angeschlossen werden. Ändern Sie einen Slave auf Master. Oder ändern Sie bei einem Bauteil mit zugeordneter Masteranbindung die Eigenschaft 'Regelung hinzu' auf 'Ja'.", AnzahlSlaves, AnzahlMaster))
                            ,
                            "Spueltechnik_ZuVieleTeilnehmerFuerCANBus"
                            );
        }

        /// <summary>
        /// Fills the same sentence for both texts, with the minimum as {0} and the maximum as {1}.
        /// For example, "25" and "75" give "...im Autoritätsbereich von 25-75%." The format adds
        /// the percent sign, so callers pass bare numbers. No range check is done, so a minimum
        /// above the maximum is shown as given.
        /// </summary>
        public static DitaText StrangregulierVentileInAutoritaetsBereich_Success(string autoritaetMin, string autoritaetMax)
        {
            return new DitaText(
                string.Format("Alle Strangregulierventile befinden sich im Autoritätsbereich von {0}-{1}%.",autoritaetMin,autoritaetMax)
                            ,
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
</html>",  string.Format("Alle Strangregulierventile befinden sich im Autoritätsbereich von {0}-{1}%.", autoritaetMin, autoritaetMax))
                            ,
                            "StrangregulierVentileInAutoritaetsBereich_Success"
                            );
        }
        /// <summary>
        /// Takes no input; both texts are fixed. The short text reports the problem and the detail
        /// text holds the instruction, and each is a separate literal.
        /// </summary>
        public static DitaText StrangSymboleGeschosshoeheUeberschritten()
        {
            return new DitaText("Die Linienlänge überschreitet die Geschosshöhe des Etagenrahmens und wird für die Strangsymbolerstellung ignoriert."
                            ,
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
</html>",   "Verkürzen Sie die Linienlänge")
                            ,
                            "StrangSymboleGeschosshoeheUeberschritten"
                            );
        }

        /// <summary>
        /// Takes no input. The detail text repeats the short message word for word, so both must be
        /// edited together to stay identical.
        /// </summary>
        public static DitaText StrangsymboleSindNurInnerhalbVonEtagenrahmenZulaessig()
        {
            return new DitaText("Strangsymbole sind nur innerhalb eines Etagenrahmens zulässig."
                            ,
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
</html>",   "Strangsymbole sind nur innerhalb eines Etagenrahmens zulässig.")
                            ,
                            "StrangsymboleSindNurInnerhalbVonEtagenrahmenZulaessig"
                            );
        }

        /// <summary>
        /// Takes no input, and the detail text is the same literal as the short message. The result
        /// is identical on every call.
        /// </summary>
        public static DitaText SucheAdapterkombinationTimeout()
        {
            return new DitaText("Suche nach der Adapterkombination wurde abgebrochen (Timeout)."
                            ,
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
</html>",   "Suche nach der Adapterkombination wurde abgebrochen (Timeout).")
                            ,
                            "SucheAdapterkombinationTimeout"
                            );
        }

        /// <summary>
        /// Takes no input. The short message and the detail text are two copies of the same
        /// sentence.
        /// </summary>
        public static DitaText TeilstreckeBestehtNurAusGeneriertenBauteilen()
        {
            return new DitaText("Teilstrecke besteht nur aus generierten Bauteilen."
                            ,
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
</html>",   "Teilstrecke besteht nur aus generierten Bauteilen.")
                            ,
                            "TeilstreckeBestehtNurAusGeneriertenBauteilen"
                            );
        }

        /// <summary>
        /// The attribute name is placed between single quotes in the short text only. For example,
        /// "Länge" gives "...das Attribut 'Länge', welches...". The detail text's format string has
        /// no placeholder, so PropertyName is ignored there and the detail sentence is always the
        /// same.
        /// </summary>
        public static DitaText TeilstreckenBeschriftungsAttributNichtBerechenbar(string PropertyName)
        {
            return new DitaText(
                string.Format("Die Beschriftungseinstellung enthält das Attribut '{0}', welches für die zu beschriftende Teilstrecke nicht verfügbar ist.", PropertyName)
                            , string.Format(@"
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
</html>",   string.Format( "Bitte passen Sie die Beschriftungseinstellungen an.",PropertyName ))
                            ,
                            "TeilstreckenBeschriftungsAttributNichtBerechenbar"
                            );
        }
        /// <summary>
        /// The product sequence is appended in parentheses at the end of the short text. For
        /// example, "A-B" gives "...nicht verfügbar (A-B)." The detail format string has no
        /// placeholder, so produktfolge is dropped from the detail text.
        /// </summary>
        public static DitaText TeilstreckeProduktNichtVerfuegbar(string produktfolge)
        {
            return new DitaText(
                string.Format("Die in der Teilstrecke festgesetzte Produktfolge ist in der aktuellen Materialkonfiguration nicht verfügbar ({0}).", produktfolge)
                            ,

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
</html>",   string.Format( "Bitte heben Sie die Festsetzung auf oder wechseln Sie die Materialkonfiguration.",produktfolge ))
                            ,
    
                            "TeilstreckeProduktNichtVerfuegbar"
                            );
        }
        /// <summary>
        /// Uses one sentence for both texts with the section name in single quotes. For example,
        /// "T1" gives "Teilstrecke 'T1' von Fließweg läßt sich nicht dimensionieren." A null
        /// argument leaves empty quotes, ''.
        /// </summary>
        public static DitaText TeilstreckeVonFliesswegLaesstSichNichtDimensionieren(string Teilstrecke)
        {
            return new DitaText(
                string.Format("Teilstrecke '{0}' von Fließweg läßt sich nicht dimensionieren.", Teilstrecke)
                            ,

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
</html>",   string.Format( "Teilstrecke '{0}' von Fließweg läßt sich nicht dimensionieren.",Teilstrecke ))
                            ,
    
                            "TeilstreckeVonFliesswegLaesstSichNichtDimensionieren"
                            );
        }

        /// <summary>
        /// The short text puts name into Name='{0}' and vorname into Vorname='{1}'. For example,
        /// "X" and "Y" give "Name='X', Vorname='Y'". The detail text is a verbatim literal with no
        /// placeholders, so both arguments are ignored there, and its leading line break and
        /// indentation are kept inside the paragraph.
        /// </summary>
        public static DitaText Test_Message(string name, string vorname)
        {
            return new DitaText(
                string.Format("Dies ist eine Test-Meldung: Name='{0}', Vorname='{1}'.", name, vorname)
                            ,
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
</html>",   string.Format(
@"
      Hinweis: die Reihenfolge der Argumente unterscheidet sich bewusst von der englischen Version.
    ",name, vorname))
                            ,
                            "Test_Message"
                            );
        }

        /// <summary>
        /// Inserts the number without quotes into the same sentence for both texts. For example,
        /// "123" gives "Die TGA-Nummer 123 ist nicht eindeutig."
        /// </summary>
        public static DitaText TgaNummerNichtEindeutig(string TgaNummer)
        {
            return new DitaText(
                string.Format("Die TGA-Nummer {0} ist nicht eindeutig.", TgaNummer)
                            ,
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
 string.Format("Die TGA-Nummer {0} ist nicht eindeutig.",TgaNummer))
                            ,
                            "TgaNummerNichtEindeutig"
                            );
        }

        /// <summary>
        /// Takes no input. The short message and the detail text are the same literal. Neither ends
        /// with a period, so the two stay alike only as long as both copies are edited together.
        /// </summary>
        public static DitaText ThermostationDruckverlustUeberschritten()
        {
            return new DitaText("Maximaler Druckverlust in der Wohnungsübergabestation überschritten"
                            ,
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
</html>",   "Maximaler Druckverlust in der Wohnungsübergabestation überschritten")
                            ,
                            "ThermostationDruckverlustUeberschritten"
                            );
        }

        /// <summary>
        /// Both texts take the entry temperature as {0} and the required PWH temperature as {1}.
        /// The detail text adds an instruction sentence after the shared part. For example, "20 °C"
        /// and "15 °C" give "...Wohnungsübergabestation (20 °C) ist größer als die geforderte
        /// PWH-Temperatur (15 °C)." Units must be part of the passed strings, because the format
        /// adds none.
        /// </summary>
        public static DitaText ThermostationEintrittsTemperaturGroesserAustritt(string eintrittstemperatur, string pwhtemperatur)
        {
            return new DitaText(
                string.Format("Die Kaltwasser-Eintrittstemperatur der Wohnungsübergabestation ({0}) ist größer als die geforderte PWH-Temperatur ({1}).", eintrittstemperatur, pwhtemperatur)
                            ,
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
 string.Format("Die Kaltwasser-Eintrittstemperatur der Wohnungsübergabestation ({0}) ist größer als die geforderte PWH-Temperatur ({1}). Bitte korrigieren Sie die Temperatur an Ihrem Wärmeerzeuger.",eintrittstemperatur,pwhtemperatur))
                            ,
                            "ThermostationEintrittsTemperaturGroesserAustritt"
                            );
        }

        /// <summary>
        /// The required output appears only in the short text. For example, "40 kW" gives "...die
        /// geforderte Leistung von 40 kW nicht abdecken." The detail format string has no
        /// placeholder, so leistung is ignored there.
        /// </summary>
        public static DitaText ThermostationLeistungUeberschritten(string leistung)
        {
            return new DitaText(
                string.Format("Die gewählte Wohnungsübergabestation kann die geforderte Leistung von {0} nicht abdecken.", leistung)
                            ,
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
 string.Format("Bitte splitten Sie die Leistung auf mehrere Geräte auf oder reduzieren Sie die Warmwasserleistung.",leistung))
                            ,
                            "ThermostationLeistungUeberschritten"
                            );
        }

        /// <summary>
        /// The component text fills "In der {0}" in the short message, so the caller's string must
        /// read naturally after that article. The detail text names the transfer station directly
        /// and ignores bauteil. The output value in it is fixed text, not a computed figure.
        /// </summary>
        public static DitaText ThermostationOhneSpitzendurchfluss(string bauteil)
        {
            return new DitaText(
                string.Format("In der {0} wurde kein Spitzendurchfluss eingetragen.", bauteil)
                            ,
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
 string.Format("In der Wohnungsübergabestation wurde kein Spitzendurchfluss eingetragen. Daher wird mit einer Trinkwasserleistung von 35 kW gemäß VDI 2072 gerechnet.",bauteil))
                            ,
                            "ThermostationOhneSpitzendurchfluss"
                            );
        }

        /// <summary>
        /// The two flow values appear only in the short text, as "({0}, max. {1})". For example,
        /// "1,2 l/s" and "1,0 l/s" give "(1,2 l/s, max. 1,0 l/s)". The detail format string is HTML
        /// with a &lt;ul&gt; list and no placeholders, so both arguments are ignored there. Because
        /// the detail text is inserted into the page unescaped, the list is rendered as real markup
        /// inside the paragraph.
        /// </summary>
        public static DitaText ThermostationSpitzenvolumenstromGroesserMaxEntnahmevolumenstrom(string spitzenvolumenstrom, string entnahmevolumenstrom)
        {
            return new DitaText(
                string.Format("Der PWH-Spitzenvolumenstrom an der Wohnungsübergabestation ist größer als der maximale Entnahmevolumenstrom ({0}, max. {1}).", spitzenvolumenstrom, entnahmevolumenstrom)
                            ,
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
 string.Format(@"Bitte prüfen Sie:
      <ul>
  <li>die ausgewählte Wohnungsübergabestation und den zulässigen Entnahmevolumenstrom</li>
  <li>die Entnahmevolumenströme PWH</li>
  <li>die Leitungsführung</li>
</ul>",spitzenvolumenstrom,entnahmevolumenstrom))
                            ,
                            "ThermostationSpitzenvolumenstromGroesserMaxEntnahmevolumenstrom"
                            );
        }

        /// <summary>
        /// Takes no input. The detail text repeats the short message and adds an instruction about
        /// the fluid setting.
        /// </summary>
        public static DitaText ThermostationUnzulaessigesFluid()
        {
            return new DitaText("Die Wohnungsübergabestation darf nur mit Wasser betrieben werden."
                            ,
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
</html>",   "Die Wohnungsübergabestation darf nur mit Wasser betrieben werden. Bitte stellen Sie in den Heizungsoptionen als Fluid 'Wasser' ein.")
                            ,
                            "ThermostationUnzulaessigesFluid"
                            );
        }

        /// <summary>
        /// Both texts take the flow temperature as {0} and the PWH temperature as {1}; the detail
        /// text adds a sentence about raising the temperature. For example, "55 °C" and "60 °C"
        /// give "...Heizkreises 55 °C ist kleiner als die geforderte PWH-Temperatur 60 °C."
        /// </summary>
        public static DitaText ThermostationVorlaufKleinerPwhTemperatur(string vorlauftemperatur, string pwhtemperatur)
        {
            return new DitaText(
                string.Format("Die Vorlauftemperatur des Heizkreises {0} ist kleiner als die geforderte PWH-Temperatur {1}.", vorlauftemperatur, pwhtemperatur)
                            ,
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
 string.Format("Die Vorlauftemperatur des Heizkreises {0} ist kleiner als die geforderte PWH-Temperatur {1}. Bitte erhöhen Sie die Temperatur an Ihrem Wärmeerzeuger.",vorlauftemperatur,pwhtemperatur))
                            ,
                            "ThermostationVorlaufKleinerPwhTemperatur"
                            );
        }

        /// <summary>
        /// The detail text is a verbatim literal with &lt;ul&gt; markup, passed directly as the {0}
        /// argument rather than through a second string.Format. As an argument it is never parsed
        /// for placeholders, so braces in it would not need doubling. The markup is inserted
        /// unescaped and renders as a list.
        /// </summary>
        public static DitaText ThermostationZirkulationNichtAngeschlossen()
        {
            return new DitaText("Es wurde eine Wohnungsübergabestation mit Zirkulation gezeichnet, aber keine Zirkulationsleitung angeschlossen."
                            ,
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
</html>",   @"Bitte beachten Sie:
      <ul>
  <li>durch Verwendung des Bauteils 'Wohnungsübergabestation mit Zirkulationsanbindung' wird automatisch im Massenauszug eine Pumpe eingeplant.</li>
</ul>" )
                            ,
                            "ThermostationZirkulationNichtAngeschlossen"
                            );
        }
        /// <summary>
        /// Takes no input. The short message and the detail text are the same sentence, kept as two
        /// separate literals.
        /// </summary>
        public static DitaText ThermostatventilBefindetSichNichtInVerbraucherTeilstrecke()
        {
            return new DitaText("Das Thermostatventil befindet sich nicht in derselben Teilstrecke (Anschlussleitung) wie der zugehörige Heizkörper."
                            ,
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
</html>",   "Das Thermostatventil befindet sich nicht in derselben Teilstrecke (Anschlussleitung) wie der zugehörige Heizkörper.")
                            ,
                            "ThermostatventilBefindetSichNichtInVerbraucherTeilstrecke"
                            );
        }

        /// <summary>
        /// Works like StrangregulierVentileInAutoritaetsBereich_Success but about thermostatic
        /// valves: one sentence fills both texts, with the minimum as {0} and the maximum as {1}.
        /// For example, "25" and "75" give "...im Autoritätsbereich von 25-75%."
        /// </summary>
        public static DitaText ThermostatVentileInAutoritaetsBereich_Success(string autoritaetMin, string autoritaetMax)
        {
            return new DitaText(
                string.Format("Alle Thermostatventile befinden sich im Autoritätsbereich von {0}-{1}%.", autoritaetMin, autoritaetMax)
                            ,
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
</html>",   string.Format("Alle Thermostatventile befinden sich im Autoritätsbereich von {0}-{1}%.", autoritaetMin, autoritaetMax))
                            ,
                            "ThermostatVentileInAutoritaetsBereich_Success"
                            );
        }

        /// <summary>
        /// Takes no input. The short text states the problem and the detail text asks for the
        /// second half of the mounting block; both are fixed.
        /// </summary>
        public static DitaText ThermotrennerBlockNichtVollstaendig()
        {
            return new DitaText("Thermotrennermontageblock nicht vollständig"
                            ,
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
</html>",   "Bitte ergänzen Sie die zweite Hälfte des Thermotrennermontageblocks.")
                            ,
                            "ThermotrennerBlockNichtVollstaendig"
                            );
        }

        /// <summary>
        /// The consumer description appears in parentheses in the short text only. For example,
        /// "WT1" gives "Die Wandarmatur ist nicht thermisch getrennt (WT1)." The detail format
        /// string has no placeholder, so verbraucher_Description is ignored there. Its verbatim
        /// literal carries a trailing line break and spaces into the paragraph.
        /// </summary>
        public static DitaText ThermotrennerEinbauEmpfehlung(string verbraucher_Description)
        {
            return new DitaText(
                string.Format("Die Wandarmatur ist nicht thermisch getrennt ({0}).",verbraucher_Description)
                            ,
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

  string.Format(@"Um einen ungewollten Wärmeübergang von PWH auf PWC zu verhindern, wird empfohlen einen Thermotrennermontageblock einzuplanen.
  " , verbraucher_Description))
                            ,
                            "ThermotrennerEinbauEmpfehlung"
                            );
        }

    }

}
