/*
 * Builds Dutch message texts for design checks on piping, drainage, valves, temperatures, CAN bus
 * participants and labelling, and returns each one as a DitaText. Every method passes three
 * strings to the DitaText constructor: a one-line message, an HTML page built from a shared
 * template, and a literal key that repeats the method name. Callers supply values already
 * formatted as strings, and String.Format with the invariant culture inserts them. The methods
 * hold no state, so they can be called in any order.
 */
namespace Talrovel.DitaTexte;

using Talrovel.Messages.Contracts;
using System.Globalization;

public static partial class DitaTextFactory
{
    /// <summary>
    /// Produces the message for a valve whose operating point lies outside its authority range. The
    /// short text prints the range as maximum, then minimum. For example, autoritaetMax "60",
    /// autoritaetMin "25" and Kv values "4.0" and "1.6" give "van 60-25% (Kv-waarde 4.0-1.6 m³/h)".
    /// The operating point then follows from ventilAutoritaet and ventilAutoritaetKv.
    /// </summary>
    public static DitaText RegulierVentilAusserhalbVonAutoritaetsBereich(
        string ventilBezeichnung,
        string autoritaetMax,
        string autoritaetMin,
        string autoritaetMaxKv,
        string autoritaetMinKv,
        string ventilAutoritaet,
        string ventilAutoritaetKv)
    {
        // The HTML detail is the template with {0} replaced by a fixed hint and a four-item list
        // of remedies. The list tags are inserted as is, so they render as a list inside the
        // paragraph. The inner Format call receives seven arguments, but its text has no
        // placeholders, and String.Format ignores surplus arguments, so none of these values
        // appear in the detail.
        return new DitaText(
            string.Format(CultureInfo.InvariantCulture, "Het gezagsbereik van de afsluiter '{0}' van {1}-{2}% (Kv-waarde {3}-{4} m³/h) wordt verlaten. Bedrijfspunt: {5}% (Kv-waarde {6} m³/h).", ventilBezeichnung, autoritaetMax, autoritaetMin, autoritaetMaxKv, autoritaetMinKv, ventilAutoritaet, ventilAutoritaetKv),
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, string.Format(CultureInfo.InvariantCulture, "Controleer het gebruik van verdere regeltechniek." +
"      <ul>\r\n" +
"  <li>Gebruik een meertrapse inregeling met een regelelement stroomopwaarts.</li>\r\n" +
"  <li>Pas het leidingtracé aan.</li>\r\n" +
"  <li>Wijzig de productvolgorde.</li>\r\n" +
"  <li>Wijzig het certificaat voor het bereik van de autoriteit in de ontwerpopties.</li>\r\n" +
"</ul>", ventilBezeichnung, autoritaetMax, autoritaetMin, autoritaetMaxKv, autoritaetMinKv, ventilAutoritaet, ventilAutoritaetKv)),
            "RegulierVentilAusserhalbVonAutoritaetsBereich");
    }

    /// <summary>
    /// Reports a back pressure above the allowed maximum. Both values are shown as given: "1.5 bar"
    /// and "1.8 bar" give "De maximaal achterdruk van 1.5 bar wordt overschreden bij de
    /// inregelafsluiter (1.8 bar).". String.Format prints a null argument as an empty string.
    /// </summary>
    public static DitaText RegulierventilDifferenzDruckBereichUebergabeUeberschritten(
        string MaxDifferenzdruck,
        string Differenzdruck)
    {
        // The raw string literal begins with an empty line, so the finished page starts with a
        // line break. Its indentation is trimmed to the column of the closing quotes. The doubled
        // braces in the style rule are escapes that Format turns into single braces; single braces
        // there would make Format throw a FormatException.
        return new DitaText(
            string.Format(CultureInfo.InvariantCulture, "De maximaal achterdruk van {0} wordt overschreden bij de inregelafsluiter ({1}).", MaxDifferenzdruck, Differenzdruck),
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, string.Format(CultureInfo.InvariantCulture, "De maximaal achterdruk van {0} wordt overschreden bij de inregelafsluiter ({1}).", MaxDifferenzdruck, Differenzdruck)),
            "RegulierventilDifferenzDruckBereichUebergabeUeberschritten");
    }

    /// <summary>
    /// Counterpart for a back pressure below the minimum. MinDifferenzdruck fills {0}, and
    /// Differenzdruck fills the parenthesis at the end of the sentence.
    /// </summary>
    public static DitaText RegulierventilDifferenzDruckBereichUebergabeUnterschritten(
        string MinDifferenzdruck,
        string Differenzdruck)
    {
        // The short text and the detail are built from the same format string and arguments, so a
        // wording change has to be made in both places to keep them alike.
        return new DitaText(
            string.Format(CultureInfo.InvariantCulture, "De minimaal achterdruk van {0} wordt bij de inregelafsluiter onderschreden ({1}).", MinDifferenzdruck, Differenzdruck),
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, string.Format(CultureInfo.InvariantCulture, "De minimaal achterdruk van {0} wordt bij de inregelafsluiter onderschreden ({1}).", MinDifferenzdruck, Differenzdruck)),
            "RegulierventilDifferenzDruckBereichUebergabeUnterschritten");
    }

    /// <summary>
    /// Parameterless message about cleaning pipes at the end of a downpipe. Both texts are
    /// constants, and the short text cites the DIN 1986-100 paragraph.
    /// </summary>
    public static DitaText ReinigungsrohreAmEndeDerFallleitung()
    {
        // Here the detail text is an argument to the template Format, not a format string. Braces
        // in it would print literally and need no doubling; only the template is parsed for
        // placeholders.
        return new DitaText(
            "Aan het einde van een standleiding moeten reinigingsbuizen worden aangebracht. [DIN 1986-100 | Paragraaf 6.6]",
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, "Reinigingsbuizen in regenpijpen of buiseindsluitingen moeten op toegankelijke punten worden aangebracht bij de overgang van een verticale buis naar een verzamelleiding."),
            "ReinigungsrohreAmEndeDerFallleitung");
    }

    /// <summary>
    /// Message that cleaning plugs are required at least every 20 metres. The distance is fixed
    /// text and does not come from any argument or measurement.
    /// </summary>
    public static DitaText ReinigungsverschlüsseAlle20Meter()
    {
        // The short text states the rule with its DIN reference, and the detail paragraph gives
        // reaching the pipe for cleaning as the reason for the 20 metre interval.
        return new DitaText(
            "Reinigingspluggen in ondergrondse leidingen en verzamelleidingen moeten minstens om de 20 meter worden aangebracht. [DIN 1986-100 | Paragraaf 6.6]",
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, "Om de leiding te kunnen reinigen, moeten om de 20 meter reinigingspluggen worden aangebracht."),
            "ReinigungsverschlüsseAlle20Meter");
    }

    /// <summary>
    /// Message for the 60 metre interval on underground runs without changes of direction. The
    /// method takes no input, so the text does not vary with the actual pipe size or length.
    /// </summary>
    public static DitaText ReinigungsverschlüsseOhneRichtungsänderungenAbDN200Alle60Meter()
    {
        // The third argument repeats the method name as a string literal, so renaming the method
        // leaves the key unchanged.
        return new DitaText(
            "Putten met open stroming moeten om de 60 m worden aangebracht in ondergrondse leidingen zonder richtingsveranderingen. [DIN 1986-100 | Paragraaf 6.6]",
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, "Reinigingspluggen moeten om de 60 m voorzien worden om de leiding te kunnen reinigen."),
            "ReinigungsverschlüsseOhneRichtungsänderungenAbDN200Alle60Meter");
    }

    /// <summary>
    /// Message for the 40 metre interval on underground runs without changes of direction. It has
    /// fixed text and no parameters.
    /// </summary>
    public static DitaText ReinigungsverschlüsseOhneRichtungsänderungenBisDN150Alle40Meter()
    {
        // The detail paragraph repeats the 40 metre figure from the short text, so changing the
        // interval means editing both strings.
        return new DitaText(
            "Reinigingsafsluitingen in ondergrondse leidingen zonder richtingsveranderingen moeten minstens om de 40 meter worden aangebracht. [DIN 1986-100 | Paragraaf 6.6]",
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, "Om de leiding te kunnen reinigen, moeten er om de 40 meter reinigingsafsluitingen worden aangebracht."),
            "ReinigungsverschlüsseOhneRichtungsänderungenBisDN150Alle40Meter");
    }

    /// <summary>
    /// Message for a return fitting that sits on a different section from its radiator's connection
    /// pipe.
    /// </summary>
    public static DitaText RlvBefindetSichNichtInVerbraucherTeilstrecke()
    {
        // Both texts are the same constant sentence, so the detail page adds no further guidance.
        return new DitaText(
            "De retourafitting bevindt zich niet op dezelfde sectie (aansluitleiding) als de bijbehorende radiator.",
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, "De retourafitting bevindt zich niet op dezelfde sectie (aansluitleiding) als de bijbehorende radiator."),
            "RlvBefindetSichNichtInVerbraucherTeilstrecke");
    }

    /// <summary>
    /// Message for a section that is already dimensioned but whose pipe is not set.
    /// </summary>
    public static DitaText RohrIstNichtGesetztObwohlDieTeilstreckeBereitsDimensioniertWurde()
    {
        // The short text and the detail paragraph are identical literals, so the result is the
        // same on every call.
        return new DitaText(
            "De leiding wordt niet ingesteld, hoewel de doorsnede al gedimensioneerd is.",
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, "De leiding wordt niet ingesteld, hoewel de doorsnede al gedimensioneerd is."),
            "RohrIstNichtGesetztObwohlDieTeilstreckeBereitsDimensioniertWurde");
    }

    /// <summary>
    /// Message for a pipe crossing whose number of connections exceeds what the stored fittings
    /// allow.
    /// </summary>
    public static DitaText RohrKreuzungsPunktWirdNichtUnterstuetzt()
    {
        // The short text begins with a space, which stays in the returned string. The detail
        // paragraph offers two remedies: change the routing or reconnect the through pipes.
        return new DitaText(
            " Het aantal aansluitingen overschrijdt de maximale aansluitingen van de opgeslagen fittingen.",
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, "Corrigeer het leidingtracé zodat het aantal aansluitingen wordt verminderd, of sluit de doorlopende leidingen zo aan dat er geen kortsluiting is."),
            "RohrKreuzungsPunktWirdNichtUnterstuetzt");
    }

    /// <summary>
    /// Message used when pipe lengths cannot be worked out from the pipe fittings.
    /// </summary>
    public static DitaText RohrlaengeKleiner0()
    {
        // The detail paragraph adds a check of section length and number of bends, which the short
        // text leaves out.
        return new DitaText(
            "Pijplengtes kunnen niet worden bepaald vanwege de pijpfittingen.",
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, "Er kan geen buislengte worden bepaald op basis van de buisfittingen. Controleer de lengte van de sectie en het aantal bochten."),
            "RohrlaengeKleiner0");
    }

    /// <summary>
    /// Message for a missing membrane expansion vessel on the pipe network of the distribution
    /// system.
    /// </summary>
    public static DitaText RohrnetzMagFehlt()
    {
        // The escaped quotes in this regular string literal become plain double quotes around the
        // vessel name in the paragraph.
        return new DitaText(
            "Een membraanexpansievat is vereist voor het leidingnetwerk in het hydraulische distributiesysteem.",
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, "Per thermische generator is één membraanexpansievat vereist. Een membraanexpansievat is ook vereist voor de rest van het distributiesysteemnetwerk. Dit \"leidingnet membraanexpansievat\" moet van de thermische generatoren worden gescheiden door een afsluiter naast de afsluiter."),
            "RohrnetzMagFehlt");
    }

    /// <summary>
    /// Reports a pipe series that was not found. Rohrreihe is inserted unchanged, so "S5" gives
    /// "Pijpserie S5 niet gevonden.". Because the argument is a string, the invariant culture does
    /// not alter it, and any number formatting must happen before the call.
    /// </summary>
    public static DitaText RohrreiheNichtGefunden(
        string Rohrreihe)
    {
        // The detail paragraph is built from the same format string and argument as the short
        // text, so the two match.
        return new DitaText(
            string.Format(CultureInfo.InvariantCulture, "Pijpserie {0} niet gevonden.", Rohrreihe),
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, string.Format(CultureInfo.InvariantCulture, "Pijpserie {0} niet gevonden.", Rohrreihe)),
            "RohrreiheNichtGefunden");
    }

    /// <summary>
    /// Message for a non-return valve placed in the flow pipe.
    /// </summary>
    public static DitaText RueckflussVerhindererImVorlauf()
    {
        // The detail sentence says such valves are usually fitted in the return pipe, which tells
        // the user where to move it.
        return new DitaText(
            "Er zit een keerklep in de stromingsbuis.",
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, "Keerkleppen worden meestal gemonteerd in de retourleiding."),
            "RueckflussVerhindererImVorlauf");
    }

    /// <summary>
    /// Message for a return temperature above the flow temperature. The values fill the flow/return
    /// pair in the short text, so "70" and "50" give "(systeemtemperatuur 70/50)".
    /// </summary>
    public static DitaText RuecklaufTemperaturGroesserVorlauftemperatur(
        string vorlauftemperatur,
        string rücklauftemperatur)
    {
        // The detail sentence has no placeholders, so the temperatures passed to its Format call
        // do not appear in it. Its leading and trailing spaces stay in the string and collapse as
        // whitespace when the HTML is rendered.
        return new DitaText(
            string.Format(CultureInfo.InvariantCulture, "Controleer de temperatuurinvoer op plausibiliteit (systeemtemperatuur {0}/{1})", vorlauftemperatur, rücklauftemperatur),
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, string.Format(CultureInfo.InvariantCulture, "  De aanvoertemperatuur moet altijd hoger zijn dan de teruglooptemperatuur.   ", vorlauftemperatur, rücklauftemperatur)),
            "RuecklaufTemperaturGroesserVorlauftemperatur");
    }

    /// <summary>
    /// Message for a collective connection pipe that serves more than two toilets and is smaller
    /// than DN 100.
    /// </summary>
    public static DitaText SammelanschlussLeitungMitMehrAlsZweiWcsZuKlein()
    {
        // The minimum size and the DIN paragraph are fixed text. The detail tells the user to
        // select pipe series of the required nominal diameter or larger in the options.
        return new DitaText(
            "Een collectieve aansluitleiding met meer dan 2 WC's moet in ten minste DN 100 worden ontworpen. [DIN 1986-100 | Paragraaf. 14.1.3.3]",
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, "Selecteer in de opties pijpenseries met de vereiste nominale diameters (of groter)."),
            "SammelanschlussLeitungMitMehrAlsZweiWcsZuKlein");
    }

    /// <summary>
    /// Message for a collecting pipe below the minimum nominal diameter of DN 50.
    /// </summary>
    public static DitaText SammelLeitungMindestensDN50()
    {
        // The detail sentence matches the one in the collective connection pipe message apart from
        // the spelling of the series word, so wording changes may need to be made in both methods.
        return new DitaText(
            "Een verzamelleiding moet een minimale nominale diameter van DN 50 hebben. [DIN 1986-100 | Paragraaf. 14.1.3.3]",
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, "Selecteer in de opties pijpseries met de vereiste nominale diameters (of groter)."),
            "SammelLeitungMindestensDN50");
    }

    /// <summary>
    /// Message that a manhole is required outside the building, before the public sewer connection.
    /// </summary>
    public static DitaText SchachtNachKanalanschlussErforderlich()
    {
        // The detail paragraph gives the cleaning of the pipes as the reason.
        return new DitaText(
            "Het is noodzakelijk om een mangat te voorzien buiten het gebouw voor het openbare riool. [DIN 1986-100 | Paragraaf 6.6]",
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, "Er moeten reinigingspluggen voorzien worden om de leidingen te kunnen reinigen."),
            "SchachtNachKanalanschlussErforderlich");
    }

    /// <summary>
    /// Message that the simulation has not yet been run for the flushing system in a pressure
    /// stage. druckstufenNummer fills {0}, so "2" gives "in druktrap 2.".
    /// </summary>
    public static DitaText Spueltechnik_SpuelrelevanteVerbraucherEingeplant_SimulationVerwenden(
        string druckstufenNummer)
    {
        // The detail Format call receives druckstufenNummer, but its text has no placeholder, so
        // the stage number appears only in the short text.
        return new DitaText(
            string.Format(CultureInfo.InvariantCulture, "De simulatie is nog niet uitgevoerd voor het spoelsysteem in druktrap {0}.", druckstufenNummer),
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, string.Format(CultureInfo.InvariantCulture, "Controleer de spoeltechniek in de simulatie.", druckstufenNummer)),
            "Spueltechnik_SpuelrelevanteVerbraucherEingeplant_SimulationVerwenden");
    }

    /// <summary>
    /// Message for too many CAN bus participants. The slave and master counts arrive as strings and
    /// are shown verbatim. The limit of 62 per master is part of the text and is not checked here.
    /// </summary>
    public static DitaText Spueltechnik_ZuVieleTeilnehmerFuerCANBus(
        string AnzahlSlaves,
        string AnzahlMaster)
    {
        // The short text and the detail are formatted from the same literal, so "3" slaves and "1"
        // master give "Slaves: 3. MASTER: 1." in both. The single quotes around the property name
        // and value need no escaping in the C# string.
        return new DitaText(
            string.Format(CultureInfo.InvariantCulture, "Te veel CAN-bus deelnemers. Slaves: {0}. MASTER: {1}. Per MASTER kunnen maximaal 62 CAN-bus deelnemers aangesloten worden. Verander een slave in MASTER. Of verander de eigenschap 'Control added' in 'Yes' voor een component met een toegewezen masterverbinding.", AnzahlSlaves, AnzahlMaster),
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, string.Format(CultureInfo.InvariantCulture, "Te veel CAN-bus deelnemers. Slaves: {0}. MASTER: {1}. Per MASTER kunnen maximaal 62 CAN-bus deelnemers aangesloten worden. Verander een slave in MASTER. Of verander de eigenschap 'Control added' in 'Yes' voor een component met een toegewezen masterverbinding.", AnzahlSlaves, AnzahlMaster)),
            "Spueltechnik_ZuVieleTeilnehmerFuerCANBus");
    }

    /// <summary>
    /// Success message stating that the balancing valves lie within the authority range. Here the
    /// minimum fills {0} and the maximum fills {1}, so "25" and "60" read "van 25-60%".
    /// </summary>
    public static DitaText StrangregulierVentileInAutoritaetsBereich_Success(
        string autoritaetMin,
        string autoritaetMax)
    {
        // The detail paragraph repeats the short text, built from the same format string and
        // arguments.
        return new DitaText(
            string.Format(CultureInfo.InvariantCulture, "Alle balanceerventielen vallen binnen het bevoegdheidsbereik van {0}-{1}%.", autoritaetMin, autoritaetMax),
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, string.Format(CultureInfo.InvariantCulture, "Alle balanceerventielen vallen binnen het bevoegdheidsbereik van {0}-{1}%.", autoritaetMin, autoritaetMax)),
            "StrangregulierVentileInAutoritaetsBereich_Success");
    }

    /// <summary>
    /// Message that a riser length exceeds the storey height of the storey frame and is ignored
    /// when the riser symbol is created.
    /// </summary>
    public static DitaText StrangSymboleGeschosshoeheUeberschritten()
    {
        // The detail text is a short instruction with no closing full stop, and it is placed in
        // the paragraph unchanged.
        return new DitaText(
            "De lijnlengte overschrijdt de verdiepingshoogte van het verdiepingsframe en wordt genegeerd bij het aanmaken van het lijnsymbool.",
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, "Verkort de lijnlengte"),
            "StrangSymboleGeschosshoeheUeberschritten");
    }

    /// <summary>
    /// Message that riser symbols are allowed only inside a storey frame. The short text and the
    /// detail are the same sentence.
    /// </summary>
    public static DitaText StrangsymboleSindNurInnerhalbVonEtagenrahmenZulaessig()
    {
        // No values are inserted, so the result is the same on every call.
        return new DitaText(
            "Lijnsymbolen zijn alleen toegestaan binnen een verdiepingsframe.",
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, "Lijnsymbolen zijn alleen toegestaan binnen een verdiepingsframe."),
            "StrangsymboleSindNurInnerhalbVonEtagenrahmenZulaessig");
    }

    /// <summary>
    /// Message for an adapter combination search that was cancelled by a time-out. No timeout value
    /// is passed or shown.
    /// </summary>
    public static DitaText SucheAdapterkombinationTimeout()
    {
        // The detail repeats the short text, so the page gives no duration or remedy.
        return new DitaText(
            "Het zoeken naar de adaptercombinatie is geannuleerd (time-out).",
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, "Het zoeken naar de adaptercombinatie is geannuleerd (time-out)."),
            "SucheAdapterkombinationTimeout");
    }

    /// <summary>
    /// Message for a section made up only of generated components.
    /// </summary>
    public static DitaText TeilstreckeBestehtNurAusGeneriertenBauteilen()
    {
        // Both strings are the same constant sentence, and no section name is passed, so the text
        // does not say which section is meant.
        return new DitaText(
            "Het uittreksel bestaat alleen uit gegenereerde componenten.",
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, "Het uittreksel bestaat alleen uit gegenereerde componenten."),
            "TeilstreckeBestehtNurAusGeneriertenBauteilen");
    }

    /// <summary>
    /// Message for a labelling setting that names an attribute not available for the section being
    /// labelled. PropertyName is quoted in the short text, so "Diameter" gives "het attribuut
    /// 'Diameter'".
    /// </summary>
    public static DitaText TeilstreckenBeschriftungsAttributNichtBerechenbar(
        string PropertyName)
    {
        // The detail text has no placeholder, so the PropertyName passed to its Format call does
        // not appear there.
        return new DitaText(
            string.Format(CultureInfo.InvariantCulture, "De labeling-instelling bevat het attribuut '{0}', dat niet beschikbaar is voor de te labelen sectie.", PropertyName),
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, string.Format(CultureInfo.InvariantCulture, "Pas de etiketteringsinstellingen aan.", PropertyName)),
            "TeilstreckenBeschriftungsAttributNichtBerechenbar");
    }

    /// <summary>
    /// Message for a product sequence that is not available in the current material configuration.
    /// produktfolge is appended in parentheses at the end of the short text.
    /// </summary>
    public static DitaText TeilstreckeProduktNichtVerfuegbar(
        string produktfolge)
    {
        // The detail Format call receives produktfolge without a placeholder. The detail tells the
        // user to cancel the specification or change the material configuration, without naming
        // the sequence.
        return new DitaText(
            string.Format(CultureInfo.InvariantCulture, "De productreeks gedefinieerd in het uittreksel is niet beschikbaar in de huidige materiaalconfiguratie ({0}).", produktfolge),
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, string.Format(CultureInfo.InvariantCulture, "Annuleer de specificatie of wijzig de materiaalconfiguratie.", produktfolge)),
            "TeilstreckeProduktNichtVerfuegbar");
    }

    /// <summary>
    /// Message for a flow path section that cannot be dimensioned. Teilstrecke is quoted, so "A3"
    /// gives "Sectie 'A3' van stromingstraject kan niet worden gedimensioneerd.".
    /// </summary>
    public static DitaText TeilstreckeVonFliesswegLaesstSichNichtDimensionieren(
        string Teilstrecke)
    {
        // The short text and the detail share the same format string and argument, so the section
        // name shows in both.
        return new DitaText(
            string.Format(CultureInfo.InvariantCulture, "Sectie '{0}' van stromingstraject kan niet worden gedimensioneerd.", Teilstrecke),
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, string.Format(CultureInfo.InvariantCulture, "Sectie '{0}' van stromingstraject kan niet worden gedimensioneerd.", Teilstrecke)),
            "TeilstreckeVonFliesswegLaesstSichNichtDimensionieren");
    }

    /// <summary>
    /// Test message that carries two names: name fills {0} and vorname fills {1} in the short text.
    /// </summary>
    public static DitaText Test_Message(
        string name,
        string vorname)
    {
        // The detail sentence has no placeholders, so the two names passed to its Format call are
        // not shown in it. Its padding spaces stay in the string and collapse as whitespace when
        // the HTML is rendered.
        return new DitaText(
            string.Format(CultureInfo.InvariantCulture, "Dit is een testbericht: Name='{0}', Vorname='{1}'.", name, vorname),
            string.Format(CultureInfo.InvariantCulture, """

            <html>
              <head>
                <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                <title></title>
                <link rel="stylesheet" type="text/css" href="commonltr.css">
                <style type="text/css">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
              </head>
              <body>
                <div class="body taskbody">
                    <p class="p">{0}</p>
                </div>
              </body>
            </html>
            """, string.Format(CultureInfo.InvariantCulture, "       Opmerking: de volgorde van de argumenten is opzettelijk anders dan in de Engelse versie.     ", name, vorname)),
            "Test_Message");
    }
}
