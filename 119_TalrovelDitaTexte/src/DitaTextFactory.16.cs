/*
 * Builds paired plain-text and HTML messages for drinking-water installation checks, with one
 * static method per message. Every method follows the same steps: it interpolates any string
 * arguments into a one-line rendered sentence, puts either that sentence or a separate hint into a
 * fixed HTML page, and passes both strings and a literal key to the DitaText constructor. The
 * methods share no state and need no call order, and each call builds new strings. Where the
 * rendered sentence ends in a bracketed norm or [TELVIRO] reference, the HTML paragraph either
 * leaves that reference out or replaces the sentence with advice.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    /// <summary>
    /// A static class with no fields, so calls cannot affect one another, and each call allocates
    /// its own strings and a new DitaText.
    /// </summary>
    public static class DitaTextFactory
    {
        /// <summary>
        /// Both texts use the section number, but only the rendered text carries the bracketed
        /// reference. The HTML paragraph repeats the sentence without it.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleAnbindungZirkusammelleitungVorhanden(string teilstreckennummer)
        {
            // For teilstreckennummer "12" this yields "PWH-C-Probenahmestelle bei Anbindung an
            // Zirkulationssammelleitung (TS-Nr.: 12) vorhanden." followed by the reference. A null
            // argument interpolates as an empty string, which gives "(TS-Nr.: )".
            var gerenderterText = $@"PWH-C-Probenahmestelle bei Anbindung an Zirkulationssammelleitung (TS-Nr.: {teilstreckennummer}) vorhanden. [DIN EN 806-2 | Abs. 12.2.5]";
            // In this verbatim interpolated string, doubled quotes produce single quotes for the
            // HTML attributes. The doubled braces in the CSS rule produce literal braces, so "body
            // { ... }" is not read as an interpolation hole. The line break right after $@"
            // belongs to the string, so the HTML starts with a newline.
            var htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"PWH-C-Probenahmestelle bei Anbindung an Zirkulationssammelleitung (TS-Nr.: {teilstreckennummer}) vorhanden."}</p>
    </div>
  </body>
</html>";

            // The key is a literal copy of the method name rather than nameof, so renaming the
            // method leaves the key unchanged.
            return new DitaText(gerenderterText, htmlText, "TW_PwhcProbenahmestelleAnbindungZirkusammelleitungVorhanden");
        }

        /// <summary>
        /// The paragraph holds a nested interpolated verbatim string. Its {teilstreckennummer} hole
        /// is filled first, and the finished inner string becomes the paragraph text of the outer
        /// template.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleUngünstigsterZirkukreisNichtVorhanden(string teilstreckennummer)
        {
            var gerenderterText = $@"PWH-C-Probenahmeselle im ungünstisten Zirkulationskreis (TS-Nr.: {teilstreckennummer}) nicht vorhanden. [DIN EN 806-2 | Abs. 12.2.5]";
            // Every method repeats this head and style block word for word. A change to the
            // stylesheet link, charset or font has to be made in each method separately.
            var htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"PWH-C-Probenahmeselle im ungünstisten Zirkulationskreis (TS-Nr.: {teilstreckennummer}) nicht vorhanden."}</p>
    </div>
  </body>
</html>";

            return new DitaText(gerenderterText, htmlText, "TW_PwhcProbenahmestelleUngünstigsterZirkukreisNichtVorhanden");
        }

        /// <summary>
        /// This is the positive form of the previous message. The two differ only by the word
        /// "nicht", which is dropped from both the rendered and the HTML text.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleUngünstigsterZirkukreisVorhanden(string teilstreckennummer)
        {
            var gerenderterText = $@"PWH-C-Probenahmeselle im ungünstisten Zirkulationskreis (TS-Nr.: {teilstreckennummer}) vorhanden. [DIN EN 806-2 | Abs. 12.2.5]";
            var htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"PWH-C-Probenahmeselle im ungünstisten Zirkulationskreis (TS-Nr.: {teilstreckennummer}) vorhanden."}</p>
    </div>
  </body>
</html>";

            return new DitaText(gerenderterText, htmlText, "TW_PwhcProbenahmestelleUngünstigsterZirkukreisVorhanden");
        }

        /// <summary>
        /// The pump label follows the word before it after one space and is not quoted. For pumpe
        /// "P1" the sentence reads "... vor Zirklutionspumpe P1 nicht vorhanden." plus a reference
        /// that the HTML omits.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleVorZirkuPumpeNichtVorhanden(string pumpe)
        {
            var gerenderterText = $@"PWH-C-Probenahmestelle vor Zirklutionspumpe {pumpe} nicht vorhanden. [DIN 1988-200 | Abs. 3.9]";
            var htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"PWH-C-Probenahmestelle vor Zirklutionspumpe {pumpe} nicht vorhanden."}</p>
    </div>
  </body>
</html>";

            return new DitaText(gerenderterText, htmlText, "TW_PwhcProbenahmestelleVorZirkuPumpeNichtVorhanden");
        }

        /// <summary>
        /// This is the positive counterpart of the previous method. Apart from the missing "nicht",
        /// its template and reference are the same.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleVorZirkuPumpeVorhanden(string pumpe)
        {
            var gerenderterText = $@"PWH-C-Probenahmestelle vor Zirklutionspumpe {pumpe} vorhanden. [DIN 1988-200 | Abs. 3.9]";
            var htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"PWH-C-Probenahmestelle vor Zirklutionspumpe {pumpe} vorhanden."}</p>
    </div>
  </body>
</html>";

            return new DitaText(gerenderterText, htmlText, "TW_PwhcProbenahmestelleVorZirkuPumpeVorhanden");
        }

        /// <summary>
        /// The heater label follows "von" unquoted, so "TWE 1" gives "PWH-Probenahmestelle am
        /// Austritt von TWE 1 nicht vorhanden." The HTML copy stops at the period and has no
        /// reference.
        /// </summary>
        public static DitaText TW_PwhProbenahmestelleAustrittTweNichtVorhanden(string trinkwassererwärmer)
        {
            var gerenderterText = $@"PWH-Probenahmestelle am Austritt von {trinkwassererwärmer} nicht vorhanden. [DIN 1988-200 | Abs. 3.9]";
            var htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"PWH-Probenahmestelle am Austritt von {trinkwassererwärmer} nicht vorhanden."}</p>
    </div>
  </body>
</html>";

            return new DitaText(gerenderterText, htmlText, "TW_PwhProbenahmestelleAustrittTweNichtVorhanden");
        }

        /// <summary>
        /// This is the positive form of the heater-outlet message. The argument lands in the same
        /// position in both strings.
        /// </summary>
        public static DitaText TW_PwhProbenahmestelleAustrittTweVorhanden(string trinkwassererwärmer)
        {
            var gerenderterText = $@"PWH-Probenahmestelle am Austritt von {trinkwassererwärmer} vorhanden. [DIN 1988-200 | Abs. 3.9]";
            var htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"PWH-Probenahmestelle am Austritt von {trinkwassererwärmer} vorhanden."}</p>
    </div>
  </body>
</html>";

            return new DitaText(gerenderterText, htmlText, "TW_PwhProbenahmestelleAustrittTweVorhanden");
        }

        /// <summary>
        /// Only the rendered sentence uses the two arguments, and it inserts them as given. The
        /// template supplies only the "%" after erreichterAnteil, so any unit must already be part
        /// of erforderlicherVolumenstrom. For "0.25 l/s" and "40" the sentence reads "... Entnahme
        /// von 0.25 l/s bzw. 40 % des Vs hinter dem Strömungsteiler."
        /// </summary>
        public static DitaText TW_RingNichtTurbulentDurchstroemt(string erforderlicherVolumenstrom, string erreichterAnteil)
        {
            var gerenderterText = $@"Eine turbulente Durchströmung des Rings ergibt sich durch eine nachgeschaltete Entnahme von {erforderlicherVolumenstrom} bzw. {erreichterAnteil} % des Vs hinter dem Strömungsteiler. [TELVIRO]";
            // The inner string has no holes, so the checklist is the same on every call. It holds
            // three headed groups (geometry, resistances in the ring, downstream withdrawal), and
            // each group opens its own unordered list inside the paragraph.
            var htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Bitte prüfen Sie: Geometrischer Aufbau
    <ul>
  <li>Entspricht die Leitungsführung in der Zeichnung der tatsächlich Geplanten?</li>
  <li>Können Ringe aufgeteilt werden, um die Ringlängen zu reduzieren?</li>
  <li>Wie viele Verbraucher werden von der Ringleitung versorgt, ggfs. Stich mit automatischer Spüleinrichtung verwenden?</li>
</ul>Widerstände im Ring reduzieren
    <ul>
  <li>Sind sämtliche Längen, Umlenkungen und Wassereintrittstemperaturen (Hausanschluss)korrekt eingetragen?</li>
  <li>Ist der Rohrwerkstoff eingestellt, der auch zur Ausführung kommen soll?</li>
  <li>Wird der Rohrwerkstoff in Stangen oder Rollen verbaut?</li>
  <li>Wird gebogen oder kommen Fittings zum Einsatz?</li>
  <li>Sind die T-Stücke entsprechend Ihrer Fließrichtung eingeplant? T-Stück im Durchgang oder T-Stück im Abgang?</li>
  <li>Analyse der Druckverluste innerhalb der Ringleitung ggfs. Absenken der Fließgeschwindigkeiten in der Ringleitung.</li>
</ul>Nachgeschaltete Entnahme erhöhen
    <ul>
  <li>Auswahl des Durchflussmengenbegrenzers an der automatischen Spüleinrichtung.</li>
  <li>Dauerverbraucher hinter dem Ring anbinden.</li>
</ul>"}</p>
    </div>
  </body>
</html>";

            // The key repeats the method name. The sibling method that follows uses a longer key,
            // so the two results can be told apart even though their HTML is identical.
            return new DitaText(gerenderterText, htmlText, "TW_RingNichtTurbulentDurchstroemt");
        }

        /// <summary>
        /// This method shares the checklist HTML of TW_RingNichtTurbulentDurchstroemt word for
        /// word. Only the rendered sentence differs: it takes one flow value, has no percentage and
        /// carries no bracketed reference. Editing the checklist in one method does not change the
        /// other.
        /// </summary>
        public static DitaText TW_RingNichtTurbulentDurchstroemtVonSpueleinrichtung(string erforderlicherVolumenstrom)
        {
            var gerenderterText = $@"Eine turbulente Durchströmung des Rings ergibt sich ab einem Spülvolumenstrom von {erforderlicherVolumenstrom}).";
            var htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Bitte prüfen Sie: Geometrischer Aufbau
    <ul>
  <li>Entspricht die Leitungsführung in der Zeichnung der tatsächlich Geplanten?</li>
  <li>Können Ringe aufgeteilt werden, um die Ringlängen zu reduzieren?</li>
  <li>Wie viele Verbraucher werden von der Ringleitung versorgt, ggfs. Stich mit automatischer Spüleinrichtung verwenden?</li>
</ul>Widerstände im Ring reduzieren
    <ul>
  <li>Sind sämtliche Längen, Umlenkungen und Wassereintrittstemperaturen (Hausanschluss)korrekt eingetragen?</li>
  <li>Ist der Rohrwerkstoff eingestellt, der auch zur Ausführung kommen soll?</li>
  <li>Wird der Rohrwerkstoff in Stangen oder Rollen verbaut?</li>
  <li>Wird gebogen oder kommen Fittings zum Einsatz?</li>
  <li>Sind die T-Stücke entsprechend Ihrer Fließrichtung eingeplant? T-Stück im Durchgang oder T-Stück im Abgang?</li>
  <li>Analyse der Druckverluste innerhalb der Ringleitung ggfs. Absenken der Fließgeschwindigkeiten in der Ringleitung.</li>
</ul>Nachgeschaltete Entnahme erhöhen
    <ul>
  <li>Auswahl des Durchflussmengenbegrenzers an der automatischen Spüleinrichtung.</li>
  <li>Dauerverbraucher hinter dem Ring anbinden.</li>
</ul>"}</p>
    </div>
  </body>
</html>";

            return new DitaText(gerenderterText, htmlText, "TW_RingNichtTurbulentDurchstroemtVonSpueleinrichtung");
        }

        /// <summary>
        /// With no parameters, both strings are constant on every call. The rendered text states
        /// the requirement with a [TELVIRO] tag, and the HTML restates it as a recommendation.
        /// </summary>
        public static DitaText TW_RohrTrennerAbsperrungFehlt()
        {
            var gerenderterText = $@"Direkt vor und hinter dem Rohrtrenner sind für Wartungsarbeiten Absperrungen vorzusehen. [TELVIRO]";
            var htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Telviro empfiehlt vor und hinter einem Rohrtrenner eine Absperrung für Wartungsarbeiten einzuplanen."}</p>
    </div>
  </body>
</html>";

            return new DitaText(gerenderterText, htmlText, "TW_RohrTrennerAbsperrungFehlt");
        }

        /// <summary>
        /// This is also constant. The rendered text requires dirt traps directly before a
        /// separation station, and the HTML restates that as a recommendation without the tag.
        /// </summary>
        public static DitaText TW_SchmutzfaengerVorTrennstation()
        {
            var gerenderterText = $@"Direkt vor einer Trennstation sind Schmutzfänger vorzusehen. [TELVIRO]";
            var htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Telviro empfiehlt vor einer Trennstation einen Schmutzfänger einzuplanen."}</p>
    </div>
  </body>
</html>";

            return new DitaText(gerenderterText, htmlText, "TW_SchmutzfaengerVorTrennstation");
        }

        /// <summary>
        /// zirkulationsAnlage appears in single quotes in the rendered sentence only. The HTML just
        /// asks the user to check the circulation in the simulation and names no system.
        /// </summary>
        public static DitaText TW_Simualtionspflicht_statisch(string zirkulationsAnlage)
        {
            var gerenderterText = $@"Die Simulation wurde noch nicht für das statisch regulierte Zirkulationssystem '{zirkulationsAnlage}' durchgeführt.";
            var htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Bitte überprüfen Sie die Zirkulation in der Simulation."}</p>
    </div>
  </body>
</html>";

            return new DitaText(gerenderterText, htmlText, "TW_Simualtionspflicht_statisch");
        }

        /// <summary>
        /// The system name opens the rendered sentence and is followed by a colon with no space, so
        /// "Anlage A" gives "'Anlage A':Zum vollständigen Nachweis ...". The HTML explains why the
        /// simulation is required and leaves the name out.
        /// </summary>
        public static DitaText TW_Simualtionspflicht_thermisch(string zirkulationsAnlage)
        {
            var gerenderterText = $@"'{zirkulationsAnlage}':Zum vollständigen Nachweis des hydraulischen Abgleichs muss noch die Simulationsrechnung durchgeführt werden.";
            var htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Die normativ ermittelten Betriebspunkte können von den realen Betriebspunkten abweichen. Daher ist eine physikalische Simulation zwingend erforderlich, um den hydraulischen Abgleich sicherzustellen. Bitte führen Sie die Simulation für das Zirkulationssystem aus."}</p>
    </div>
  </body>
</html>";

            return new DitaText(gerenderterText, htmlText, "TW_Simualtionspflicht_thermisch");
        }

        /// <summary>
        /// The three values arrive as formatted strings and are only placed into the text, with no
        /// comparison or range check here. For kvSoll "1.2", kvMin "0.1" and kvMax "0.9" the
        /// sentence shows "(Soll: 1.2)" and "(KV-Bereich: 0.1 - 0.9)".
        /// </summary>
        public static DitaText TW_StatischesRegulierVentilKonnteNichtEingestelltWerden(string kvSoll, string kvMin, string kvMax)
        {
            var gerenderterText = $@"Der geforderte KV-Wert (Soll: {kvSoll}) aus der Berechnung kann von dem gewählten Regulierventil (KV-Bereich: {kvMin} - {kvMax}) nicht eingestellt werden.";
            var htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Der hydraulische Abgleich des Systems ist mit der Simulation nachzuweisen."}</p>
    </div>
  </body>
</html>";

            return new DitaText(gerenderterText, htmlText, "TW_StatischesRegulierVentilKonnteNichtEingestelltWerden");
        }

        /// <summary>
        /// förderstrom and maxFörderstrom are inserted as given. The template adds "max." and the
        /// "mit Zusatzeinspeisung" qualifier, and the HTML advises splitting the consumers over
        /// several separation stations without repeating either value.
        /// </summary>
        public static DitaText TW_TrennstationFoerderstromZuGross(string förderstrom, string maxFörderstrom)
        {
            var gerenderterText = $@"Der benötigte Spitzendurchfluss von {förderstrom} kann nicht gefördert werden (max. {maxFörderstrom} mit Zusatzeinspeisung).";
            var htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Bitte teilen Sie die Verbraucher auf mehrere Trennstationen auf."}</p>
    </div>
  </body>
</html>";

            return new DitaText(gerenderterText, htmlText, "TW_TrennstationFoerderstromZuGross");
        }

        /// <summary>
        /// This takes no parameters. The rendered text reports the missing expansion vessel with a
        /// [TELVIRO] tag, and the HTML holds a fixed explanation of pressure fluctuations and
        /// cycling.
        /// </summary>
        public static DitaText TW_TrennstationMagFehlt()
        {
            var gerenderterText = $@"Es wurde kein Membranausdehnungsgefäß nach der Trennstation eingeplant. [TELVIRO]";
            var htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Temperaturänderungen im System führen zu Druckschwankungen, die Störungen oder Betriebsunterbrechungen verursachen können. Mit einem Membranausdehnungsgefäß werden diese Druckschwankungen aufgenommen und beseitigt.Gleichzeitig sorgt das Membranausdehnungsgefäß für eine Reduzierung der Taktungen durch druckseitige Kleinstentnahmen."}</p>
    </div>
  </body>
</html>";

            return new DitaText(gerenderterText, htmlText, "TW_TrennstationMagFehlt");
        }

        /// <summary>
        /// förderstrom appears in the rendered sentence only. The HTML asks for a second inlet and
        /// its supply and shows no flow value.
        /// </summary>
        public static DitaText TW_TrennstationZweiterZulaufWirdBenoetigt(string förderstrom)
        {
            var gerenderterText = $@"Der benötigte Spitzendurchfluss von {förderstrom} kann nicht dauerhaft gefördert werden. Es wird deshalb ein zweiter Zulauf benötigt.";
            var htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Bitte planen Sie einen zweiten Zulauf und die Versorgung hierfür ein."}</p>
    </div>
  </body>
</html>";

            return new DitaText(gerenderterText, htmlText, "TW_TrennstationZweiterZulaufWirdBenoetigt");
        }

        /// <summary>
        /// The sentence says the input hardness is less than or equal to the target, but this
        /// method does not compare the two strings; it only formats them. The HTML repeats the same
        /// sentence word for word.
        /// </summary>
        public static DitaText TW_UeberfluessigerEnthaerter(string aktuelleWasserhärte, string zielWasserhärte)
        {
            var gerenderterText = $@"Die Enthärtungsanlage wird nicht benötigt, da die Eingangshärte {aktuelleWasserhärte} kleiner gleich der Zielhärte {zielWasserhärte} ist.";
            var htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Die Enthärtungsanlage wird nicht benötigt, da die Eingangshärte {aktuelleWasserhärte} kleiner gleich der Zielhärte {zielWasserhärte} ist."}</p>
    </div>
  </body>
</html>";

            return new DitaText(gerenderterText, htmlText, "TW_UeberfluessigerEnthaerter");
        }

        /// <summary>
        /// The id is wrapped in single quotes in both texts, so an empty or null id renders as ''.
        /// </summary>
        public static DitaText TW_unbekannteNutzungsart(string nutzungsartId)
        {
            var gerenderterText = $@"Unbekannte Nutzungsart '{nutzungsartId}' wird ignoriert.";
            var htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Unbekannte Nutzungsart '{nutzungsartId}' wird ignoriert."}</p>
    </div>
  </body>
</html>";

            return new DitaText(gerenderterText, htmlText, "TW_unbekannteNutzungsart");
        }

        /// <summary>
        /// This works like the usage-type message: the id is quoted in both texts, and the HTML
        /// paragraph is an exact copy of the rendered sentence.
        /// </summary>
        public static DitaText TW_unbekannteNutzungseinheit(string nutzungseinheitId)
        {
            var gerenderterText = $@"Unbekannte Nutzungseinheit '{nutzungseinheitId}' wird ignoriert.";
            var htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Unbekannte Nutzungseinheit '{nutzungseinheitId}' wird ignoriert."}</p>
    </div>
  </body>
</html>";

            return new DitaText(gerenderterText, htmlText, "TW_unbekannteNutzungseinheit");
        }

        /// <summary>
        /// The order of the arguments sets the order of the quoted names, so swapping
        /// regulierventil1 and regulierventil2 swaps them in the sentence. Equal arguments are not
        /// rejected and produce the same name twice.
        /// </summary>
        public static DitaText TW_UnerlaubteMischungVonAutoRegulierventilen(string regulierventil1, string regulierventil2)
        {
            var gerenderterText = $@"Mischung von '{regulierventil1}' und '{regulierventil2}' nicht zulässig.";
            var htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Bitte entscheiden Sie sich für eine Variante."}</p>
    </div>
  </body>
</html>";

            return new DitaText(gerenderterText, htmlText, "TW_UnerlaubteMischungVonAutoRegulierventilen");
        }

        /// <summary>
        /// Both texts are the same constant sentence, so the HTML adds only markup.
        /// </summary>
        public static DitaText TW_UngueltigerBypassInZirkulationskreis()
        {
            var gerenderterText = $@"Ungültiger Bypass in Zirkulationskreis.";
            var htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Ungültiger Bypass in Zirkulationskreis."}</p>
    </div>
  </body>
</html>";

            return new DitaText(gerenderterText, htmlText, "TW_UngueltigerBypassInZirkulationskreis");
        }

        /// <summary>
        /// The rendered text has no period before its bracketed reference. The HTML gives the
        /// reason and names filters, pressure reducers and booster systems as the excluded
        /// components.
        /// </summary>
        public static DitaText TW_UngueltigesBauteilInHydrFliessweg()
        {
            var gerenderterText = $@"Unzulässiges Bauteil in Fließweg zur LWÜ [DIN 1988-600 | Abs. 4.2]";
            var htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Um die Versorgungssicherheit im Brandfall zu gewährleisten sind Bauteile wie Filter, Druckminderer und eine Druckerhöhungsanlage in dem Fließweg zur LWÜ oder Wandhydrant Typ F nicht zulässig."}</p>
    </div>
  </body>
</html>";

            return new DitaText(gerenderterText, htmlText, "TW_UngueltigesBauteilInHydrFliessweg");
        }

        /// <summary>
        /// The count is passed as a string, so it arrives already formatted. "3" yields "... wird
        /// in 3 Teilstrecken empfohlen." followed by the reference, and the HTML repeats the
        /// sentence without the reference.
        /// </summary>
        public static DitaText TW_WasserhärteValidierung(string AnzahlTeilstreckenInError)
        {
            var gerenderterText = $@"Wasserbehandlungsmaßnahmen zur Vermeidung von Steinbildung wird in {AnzahlTeilstreckenInError} Teilstrecken empfohlen. [DIN 1988-200 Abs. 12.3.2]";
            var htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Wasserbehandlungsmaßnahmen zur Vermeidung von Steinbildung wird in {AnzahlTeilstreckenInError} Teilstrecken empfohlen."}</p>
    </div>
  </body>
</html>";

            return new DitaText(gerenderterText, htmlText, "TW_WasserhärteValidierung");
        }

        /// <summary>
        /// This is constant. The rendered text names the rule that a section may have only one
        /// incoming section, and the HTML only asks the user to check the drawing.
        /// </summary>
        public static DitaText TW_ZuvieleEingehendeTeilstrecken()
        {
            var gerenderterText = $@"Zeichnungsfehler: diese Teilstrecke darf nur eine eingehende Teilstrecke haben.";
            var htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Bitte überprüfen Sie die Zeichnung."}</p>
    </div>
  </body>
</html>";

            return new DitaText(gerenderterText, htmlText, "TW_ZuvieleEingehendeTeilstrecken");
        }

        /// <summary>
        /// Unlike the other methods here, neither the name nor the key carries the TW_ prefix. The
        /// literal key still equals the method name exactly.
        /// </summary>
        public static DitaText UebergangEinspritzleitungAusserhalbVonBypass()
        {
            var gerenderterText = $@"Ein Übergangeinspritzleitungs-Bauteil darf nur in Kombination mit einer Einspritzschaltung verwendet werden.";
            var htmlText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Bitte prüfen Sie den Einsatzzweck bzw. die Einbausituation."}</p>
    </div>
  </body>
</html>";

            return new DitaText(gerenderterText, htmlText, "UebergangEinspritzleitungAusserhalbVonBypass");
        }
    }
}
