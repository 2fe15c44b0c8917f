/*
 * Builds Danish messages for a building-services design tool. Every public static method returns a
 * new DitaText made of a one-line short text, a complete HTML help page and a fixed key string.
 * Each method follows the same two steps: an inner string.Format fills the caller's string
 * arguments into the help text, and an outer string.Format drops that text into the {0} slot of
 * one shared HTML template, inside a single paragraph. No state is kept, so the methods can be
 * called in any order and as often as needed, and every call builds fresh strings. Callers pass
 * every value already formatted as a string, so units, decimals and percentages are shaped before
 * they reach these methods.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {

        /// <summary>
        /// Builds the message for a control valve whose operating point lies outside its authority
        /// range. The seven arguments fill placeholders {0} to {6} in parameter order, so the range
        /// shows autoritaetMax before autoritaetMin. For example, ventilBezeichnung "V1",
        /// autoritaetMax "25", autoritaetMin "75", Kv values "1.6" and "4.0", operating point "90"
        /// and Kv "6.3" give "... 'V1' fra 25-75% (Kv-værdi 1.6-4.0 m³/h) ... Driftspunkt: 90%
        /// (Kv-værdi 6.3 m³/h).". string.Format formats a null argument as an empty string, so a
        /// missing value leaves a gap instead of throwing.
        /// </summary>
        public static DitaText RegulierVentilAusserhalbVonAutoritaetsBereich(string ventilBezeichnung, string autoritaetMax, string autoritaetMin, string autoritaetMaxKv, string autoritaetMinKv, string ventilAutoritaet, string ventilAutoritaetKv)
        {
            // The help text carries its own ul list markup, and the outer Format inserts it
            // without encoding, so the page shows the four remedies as bullets. The doubled braces
            // in the style rule come out as single braces; a single brace there would make
            // string.Format throw a FormatException. Doubled quotes inside the verbatim template
            // become ordinary double quotes in the HTML, and the META line declares UTF-8 so the
            // Danish letters display correctly when the page is read as UTF-8.
            return new DitaText(
                string.Format("Ventilens autoritetsområde '{0}' fra {1}-{2}% (Kv-værdi {3}-{4} m³/h) er afsluttet. Driftspunkt: {5}% (Kv-værdi {6} m³/h).", ventilBezeichnung, autoritaetMax, autoritaetMin, autoritaetMaxKv, autoritaetMinKv, ventilAutoritaet, ventilAutoritaetKv),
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
</html>", string.Format("Kontroller venligst brugen af yderligere kontrolteknologi.      <ul>\r\n  <li>Brug en flertrinsjustering med et opstrøms kontrolelement.</li>\r\n  <li>Tilpas rørføringen.</li>\r\n  <li>Ændre produktrækkefølgen.</li>\r\n  <li>Ændr det tilladte autoritetsområde i designindstillingerne.</li>\r\n</ul>", ventilBezeichnung, autoritaetMax, autoritaetMin, autoritaetMaxKv, autoritaetMinKv, ventilAutoritaet, ventilAutoritaetKv)),
                "RegulierVentilAusserhalbVonAutoritaetsBereich");
        }


        /// <summary>
        /// Builds the message for a differential pressure at the control valve that exceeds its
        /// limit. MaxDifferenzdruck fills {0} and Differenzdruck fills {1} in both the short text
        /// and the help paragraph, which hold the same sentence. For example, "0.3 bar" and "0.45
        /// bar" give "... udgangstryk på 0.3 bar overskrides ved reguleringsventilen (0.45 bar).".
        /// </summary>
        public static DitaText RegulierventilDifferenzDruckBereichUebergabeUeberschritten(string MaxDifferenzdruck, string Differenzdruck)
        {
            // The last constructor argument is the key: the method name written out as a literal.
            // Renaming the method therefore leaves the key unchanged, and the literal has to be
            // edited separately if the two should match.
            return new DitaText(
                string.Format("Det maksimalt tilladte udgangstryk på {0} overskrides ved reguleringsventilen ({1}).", MaxDifferenzdruck, Differenzdruck),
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
</html>", string.Format("Det maksimalt tilladte udgangstryk på {0} overskrides ved reguleringsventilen ({1}).", MaxDifferenzdruck, Differenzdruck)),
                "RegulierventilDifferenzDruckBereichUebergabeUeberschritten");
        }


        /// <summary>
        /// Counterpart of the previous method for the lower limit. MinDifferenzdruck is the limit
        /// in {0} and Differenzdruck is the value at the valve in {1}; only the verb differs ('nås
        /// ikke'). The short text and the help text are the same sentence, so any change to one
        /// must be copied to the other to keep the message and its page in step.
        /// </summary>
        public static DitaText RegulierventilDifferenzDruckBereichUebergabeUnterschritten(string MinDifferenzdruck, string Differenzdruck)
        {
            // DitaText always receives the short text first, then the finished HTML page, then the
            // key.
            return new DitaText(
                string.Format("Det mindste tilladte udgangstryk på {0} nås ikke ved reguleringsventilen ({1}).", MinDifferenzdruck, Differenzdruck),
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
</html>", string.Format("Det mindste tilladte udgangstryk på {0} nås ikke ved reguleringsventilen ({1}).", MinDifferenzdruck, Differenzdruck)),
                "RegulierventilDifferenzDruckBereichUebergabeUnterschritten");
        }


        /// <summary>
        /// Parameterless message about cleaning pipes at the end of a downpipe. string.Format is
        /// called with only a format string, which works because neither text contains braces. A
        /// literal brace added to either text would have to be doubled to avoid a FormatException.
        /// </summary>
        public static DitaText ReinigungsrohreAmEndeDerFallleitung()
        {
            return new DitaText(
                string.Format("Der skal være rengøringsrør for enden af et nedløbsrør [DIN 1986-100 | afsnit 6.6]"),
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
</html>", string.Format("Rengøringsrør i faldstammer eller rørender skal placeres på tilgængelige steder ved overgangen fra et lodret rør til et opsamlingsrør.")),
                "ReinigungsrohreAmEndeDerFallleitung");
        }


        /// <summary>
        /// Message that cleaning plugs are needed at least every 20 metres in underground and
        /// collecting pipes. The distance is written into both texts rather than passed in, so
        /// changing it means editing both literals.
        /// </summary>
        public static DitaText ReinigungsverschlüsseAlle20Meter()
        {
            return new DitaText(
                string.Format("Der skal være rengøringspropper i underjordiske rør og opsamlingsrør for mindst hver 20. meter. [DIN 1986-100 | afsnit 6.6]"),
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
</html>", string.Format("For at muliggøre rengøring af rørsystemet skal der være rengøringspropper for hver 20. meter.")),
                "ReinigungsverschlüsseAlle20Meter");
        }


        /// <summary>
        /// Message for pipes without changes of direction that need an access point every 60 m. The
        /// distance appears only as a literal in both the short text and the help text.
        /// </summary>
        public static DitaText ReinigungsverschlüsseOhneRichtungsänderungenAbDN200Alle60Meter()
        {
            return new DitaText(
                string.Format("Der skal være mandehuller med åbent flow for hver 60 m i underjordiske rør uden retningsændringer. [DIN 1986-100 | afsnit 6.6]"),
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
</html>", string.Format("Der skal være rengøringspropper for hver 60 m, så røret kan rengøres.")),
                "ReinigungsverschlüsseOhneRichtungsänderungenAbDN200Alle60Meter");
        }


        /// <summary>
        /// Companion of the 60 m message for 40 m spacing. Neither method takes a pipe size, so the
        /// caller decides which of the two applies.
        /// </summary>
        public static DitaText ReinigungsverschlüsseOhneRichtungsänderungenBisDN150Alle40Meter()
        {
            return new DitaText(
                string.Format("Rengøringspropper i underjordiske rør uden retningsskift skal forefindes for mindst hver 40. meter. [DIN 1986-100 | afsnit 6.6]"),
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
</html>", string.Format("For at muliggøre rengøring af røret skal der være rengøringspropper for hver 40 meter.")),
                "ReinigungsverschlüsseOhneRichtungsänderungenBisDN150Alle40Meter");
        }


        /// <summary>
        /// Message for a return fitting that is not in the same section (connection pipe) as its
        /// radiator. The short text and the help text are identical.
        /// </summary>
        public static DitaText RlvBefindetSichNichtInVerbraucherTeilstrecke()
        {
            return new DitaText(
                string.Format("Returfittingen er ikke placeret på samme sektion (tilslutningsrør) som den tilhørende radiator."),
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
</html>", string.Format("Returfittingen er ikke placeret på samme sektion (tilslutningsrør) som den tilhørende radiator.")),
                "RlvBefindetSichNichtInVerbraucherTeilstrecke");
        }


        /// <summary>
        /// Message for a section that is already sized but has no pipe set. It takes no input, so
        /// every call yields equal texts.
        /// </summary>
        public static DitaText RohrIstNichtGesetztObwohlDieTeilstreckeBereitsDimensioniertWurde()
        {
            return new DitaText(
                string.Format("Røret er ikke indstillet, selv om sektionen allerede er dimensioneret."),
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
</html>", string.Format("Røret er ikke indstillet, selv om sektionen allerede er dimensioneret.")),
                "RohrIstNichtGesetztObwohlDieTeilstreckeBereitsDimensioniertWurde");
        }


        /// <summary>
        /// Message for a pipe crossing point where the number of outlets exceeds what the stored
        /// moulded fittings offer. The help text advises changing the routing so fewer outlets are
        /// needed, or connecting the through-running lines. The short text keeps the leading space
        /// of its literal.
        /// </summary>
        public static DitaText RohrKreuzungsPunktWirdNichtUnterstuetzt()
        {
            return new DitaText(
                string.Format(" Antallet af udgange overstiger de maksimale udgange for de lagrede støbte dele."),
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
</html>", string.Format("Ret kabelføringen, så antallet af udtag reduceres, eller tilslut de gennemgående kabler, så der ikke opstår kortslutning.")),
                "RohrKreuzungsPunktWirdNichtUnterstuetzt");
        }


        /// <summary>
        /// Message for a section whose pipe length cannot be determined because of its fittings.
        /// The help page repeats the short text and adds a hint to check the section length and the
        /// number of bends.
        /// </summary>
        public static DitaText RohrlaengeKleiner0()
        {
            return new DitaText(
                string.Format("Ingen rørlængde kan bestemmes på grund af rørfittings."),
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
</html>", string.Format("Ingen rørlængde kan bestemmes på grund af rørfittings. Tjek venligst sektionslængden og antallet af bøjninger.")),
                "RohrlaengeKleiner0");
        }


        /// <summary>
        /// Message for a missing diaphragm expansion vessel for the pipe network of the hydraulic
        /// distribution system.
        /// </summary>
        public static DitaText RohrnetzMagFehlt()
        {
            // The help text is a regular string, not a verbatim one, so the escaped \" sequences
            // become plain quote marks inside the HTML paragraph. The outer template's
            // doubled-quote rule does not apply to it.
            return new DitaText(
                string.Format("Der kræves en membranekspansionsbeholder til rørnettet i det hydrauliske distributionssystem."),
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
</html>", string.Format("Der kræves en membranekspansionsbeholder pr. varmegenerator. Der kræves også en membranekspansionsbeholder til resten af distributionssystemets netværk. Denne \"rørnetværksmembranekspansionsbeholder\" skal være adskilt fra varmegeneratorerne med en afspærringsventil ud over dækselventilen.")),
                "RohrnetzMagFehlt");
        }


        /// <summary>
        /// Builds the message for a pipe series that was not found. Rohrreihe fills {0} in both
        /// texts, so "A1" gives "Rørserie A1 ikke fundet.".
        /// </summary>
        public static DitaText RohrreiheNichtGefunden(string Rohrreihe)
        {
            return new DitaText(
                string.Format("Rørserie {0} ikke fundet.", Rohrreihe),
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
</html>", string.Format("Rørserie {0} ikke fundet.", Rohrreihe)),
                "RohrreiheNichtGefunden");
        }


        /// <summary>
        /// Message for a backflow preventer placed in the flow pipe. The help text notes that such
        /// devices are normally installed in the return pipe.
        /// </summary>
        public static DitaText RueckflussVerhindererImVorlauf()
        {
            return new DitaText(
                string.Format("Der er en tilbagestrømningssikring i fremløbsrøret."),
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
</html>", string.Format("Tilbagestrømningssikringer er normalt installeret i returrøret.")),
                "RueckflussVerhindererImVorlauf");
        }


        /// <summary>
        /// Message for a return temperature higher than the flow temperature. vorlauftemperatur and
        /// rücklauftemperatur fill {0}/{1} in the short text, so "70" and "80" read
        /// "(systemtemperatur 70/80)". The help text is padded with spaces, which HTML rendering
        /// collapses, so they do not show on the page.
        /// </summary>
        public static DitaText RuecklaufTemperaturGroesserVorlauftemperatur(string vorlauftemperatur, string rücklauftemperatur)
        {
            return new DitaText(
                string.Format("Tjek temperaturindgangene for plausibilitet (systemtemperatur {0}/{1})", vorlauftemperatur, rücklauftemperatur),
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
</html>", string.Format("  Fremløbstemperaturen skal altid være større end returtemperaturen.   ", vorlauftemperatur, rücklauftemperatur)),
                "RuecklaufTemperaturGroesserVorlauftemperatur");
        }


        /// <summary>
        /// Message that a shared connection pipe serving more than two WCs must be at least DN 100.
        /// The help text directs the user to the settings to choose pipe series that contain the
        /// required nominal widths or larger.
        /// </summary>
        public static DitaText SammelanschlussLeitungMitMehrAlsZweiWcsZuKlein()
        {
            return new DitaText(
                string.Format("Et fælles tilslutningsrør med mere end 2 wc'er skal udformes i mindst DN 100. [DIN 1986-100 | afsnit 14.1.3.3]"),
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
</html>", string.Format("I indstillingerne vælges rørserier, der indeholder de krævede nominelle bredder (eller større).")),
                "SammelanschlussLeitungMitMehrAlsZweiWcsZuKlein");
        }


        /// <summary>
        /// Message that a collecting pipe needs at least DN 50. Its help text gives the same
        /// settings advice as the previous method, in slightly different wording.
        /// </summary>
        public static DitaText SammelLeitungMindestensDN50()
        {
            return new DitaText(
                string.Format("Et samlerør skal have en nominel diameter på mindst DN 50. [DIN 1986-100 | Afsnit 14.1.3.3]"),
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
</html>", string.Format("I indstillingerne skal du vælge rørserier, der indeholder de krævede nominelle bredder (eller større).")),
                "SammelLeitungMindestensDN50");
        }


        /// <summary>
        /// Message that a manhole is required outside the building, before the public sewer
        /// connection. Both texts are fixed.
        /// </summary>
        public static DitaText SchachtNachKanalanschlussErforderlich()
        {
            return new DitaText(
                string.Format("Det er nødvendigt at sørge for et mandehul uden for bygningen foran den offentlige kloak. [DIN 1986-100 | afsnit 6.6]"),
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
</html>", string.Format("Der skal være rengøringspropper, så rørene kan rengøres.")),
                "SchachtNachKanalanschlussErforderlich");
        }


        /// <summary>
        /// Flushing-technology message for a pressure stage. druckstufenNummer fills {0} in the
        /// short text only, so "2" gives "... i tryktrinnet. 2 er blevet udført.". The help page is
        /// a fixed request to check the flushing technology in the simulation.
        /// </summary>
        public static DitaText Spueltechnik_SpuelrelevanteVerbraucherEingeplant_SimulationVerwenden(string druckstufenNummer)
        {
            return new DitaText(
                string.Format("Simuleringen er endnu ikke udført for skyllesystemet i tryktrinnet. {0} er blevet udført.", druckstufenNummer),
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
</html>", string.Format("Kontroller venligst skylleteknologien i simuleringen.", druckstufenNummer)),
                "Spueltechnik_SpuelrelevanteVerbraucherEingeplant_SimulationVerwenden");
        }



        /// <summary>
        /// Message for too many CAN bus participants. AnzahlSlaves fills {0} and AnzahlMaster fills
        /// {1} in both texts, so "70" and "1" read "Slaver: 70. Master: : 1.". The limit of 62
        /// participants per master is part of the literal rather than an argument, so changing it
        /// means editing both strings by hand.
        /// </summary>
        public static DitaText Spueltechnik_ZuVieleTeilnehmerFuerCANBus(string AnzahlSlaves, string AnzahlMaster)
        {
            return new DitaText(
                string.Format("For mange CAN-bus-deltagere. Slaver: {0}. Master: : {1}. Der kan maksimalt tilsluttes 62 CAN-busdeltagere pr. master. Skift en slave til master. Eller skift egenskaben 'Control added' til 'Yes' for en komponent med en tildelt masterforbindelse.", AnzahlSlaves,AnzahlMaster),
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
</html>", string.Format("For mange CAN-bus-deltagere. Slaver: {0}. Master: : {1}. Der kan maksimalt tilsluttes 62 CAN-busdeltagere pr. master. Skift en slave til master. Eller skift egenskaben 'Control added' til 'Yes' for en komponent med en tildelt masterforbindelse.", AnzahlSlaves, AnzahlMaster)),
                "Spueltechnik_ZuVieleTeilnehmerFuerCANBus");
        }

        /// <summary>
        /// Reports a passed check: all balancing valves lie within the authority range. Unlike the
        /// out-of-range message, this one takes autoritaetMin first, so "25" and "75" read
        /// "autoritetsområdet 25-75%" in both texts.
        /// </summary>
        public static DitaText StrangregulierVentileInAutoritaetsBereich_Success(string autoritaetMin, string autoritaetMax)
        {
            return new DitaText(
                string.Format("Alle strengreguleringsventiler er inden for autoritetsområdet {0}-{1}%.", autoritaetMin, autoritaetMax),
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
</html>", string.Format("Alle strengreguleringsventiler er inden for autoritetsområdet {0}-{1}%.", autoritaetMin, autoritaetMax)),
                "StrangregulierVentileInAutoritaetsBereich_Success");
        }


        /// <summary>
        /// Message that a riser line is longer than the storey height of its floor frame and is
        /// ignored when riser symbols are created. The help page only asks the user to shorten the
        /// line.
        /// </summary>
        public static DitaText StrangSymboleGeschosshoeheUeberschritten()
        {
            return new DitaText(
                string.Format("Linjelængden overskrider etagerammens etagehøjde og ignoreres ved oprettelse af linjesymboler."),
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
</html>", string.Format("Afkort linjelængden")),
                "StrangSymboleGeschosshoeheUeberschritten");
        }


        /// <summary>
        /// Message that riser symbols are allowed only inside a floor frame. The short text and the
        /// help text are the same sentence.
        /// </summary>
        public static DitaText StrangsymboleSindNurInnerhalbVonEtagenrahmenZulaessig()
        {
            return new DitaText(
                string.Format("Strengsymboler er kun tilladt inden for en etageramme."),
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
</html>", string.Format("Strengsymboler er kun tilladt inden for en etageramme.")),
                "StrangsymboleSindNurInnerhalbVonEtagenrahmenZulaessig");
        }


        /// <summary>
        /// Message that the search for an adapter combination was stopped by a timeout. No duration
        /// is passed in, so the text does not say how long the search ran.
        /// </summary>
        public static DitaText SucheAdapterkombinationTimeout()
        {
            return new DitaText(
                string.Format("Søgningen efter adapterkombinationen blev afbrudt (timeout)."),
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
</html>", string.Format("Søgningen efter adapterkombinationen blev afbrudt (timeout).")),
                "SucheAdapterkombinationTimeout");
        }


        /// <summary>
        /// Message for a section made up only of generated components. It takes no parameters, and
        /// its short text and help text are identical.
        /// </summary>
        public static DitaText TeilstreckeBestehtNurAusGeneriertenBauteilen()
        {
            return new DitaText(
                string.Format("Sektionen består kun af genererede komponenter."),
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
</html>", string.Format("Sektionen består kun af genererede komponenter.")),
                "TeilstreckeBestehtNurAusGeneriertenBauteilen");
        }


        /// <summary>
        /// Message for a labelling setting that names an attribute the section cannot supply.
        /// PropertyName appears in quotes in the short text, so "Diameter" gives "... attributten
        /// 'Diameter', ...". The help text is a fixed request to adjust the labelling settings.
        /// </summary>
        public static DitaText TeilstreckenBeschriftungsAttributNichtBerechenbar(string PropertyName)
        {
            return new DitaText(
                string.Format("Mærkningsindstillingen indeholder attributten '{0}', som ikke er tilgængelig for den sektion, der skal mærkes.", PropertyName),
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
</html>", string.Format("Juster venligst mærkningsindstillingerne.", PropertyName)),
                "TeilstreckenBeschriftungsAttributNichtBerechenbar");
        }


        /// <summary>
        /// Message for a product sequence set on a section that the current material configuration
        /// does not offer. produktfolge fills the parentheses at the end of the short text. The
        /// help text suggests cancelling the setting or switching the material configuration.
        /// </summary>
        public static DitaText TeilstreckeProduktNichtVerfuegbar(string produktfolge)
        {
            return new DitaText(
                string.Format("Den produktsekvens, der er defineret i afsnittet, er ikke tilgængelig i den aktuelle materialekonfiguration ({0}).", produktfolge),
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
</html>", string.Format("Annullér indstillingen, eller skift materialekonfiguration.", produktfolge)),
                "TeilstreckeProduktNichtVerfuegbar");
        }


        /// <summary>
        /// Message that a section of a flow path cannot be sized. Teilstrecke appears in quotes in
        /// both texts, so "TS 12" gives "Sektion 'TS 12' af flowbanen kan ikke dimensioneres.".
        /// </summary>
        public static DitaText TeilstreckeVonFliesswegLaesstSichNichtDimensionieren(string Teilstrecke)
        {
            return new DitaText(
                string.Format("Sektion '{0}' af flowbanen kan ikke dimensioneres.", Teilstrecke),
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
</html>", string.Format("Sektion '{0}' af flowbanen kan ikke dimensioneres.", Teilstrecke)),
                "TeilstreckeVonFliesswegLaesstSichNichtDimensionieren");
        }


        /// <summary>
        /// Test message: name fills {0} and vorname fills {1}, so "A" and "B" give "Navn='A',
        /// første navn='B'.". The help paragraph is a fixed note about argument order, surrounded
        /// by spaces that the HTML view collapses.
        /// </summary>
        public static DitaText Test_Message(string name, string vorname)
        {
            return new DitaText(
                string.Format("Dette er en testbesked: Navn='{0}', første navn='{1}'.", name, vorname),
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
</html>", string.Format(@"       Bemærk: Rækkefølgen af argumenterne er bevidst forskellig fra den engelske version.     ", name, vorname)),
                "Test_Message");
        }

    }
}
