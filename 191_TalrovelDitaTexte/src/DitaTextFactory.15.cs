/*
 * Builds message objects for design checks on water pipe networks. Each static method puts one
 * fixed hint paragraph into a small HTML page and returns a DitaText built from three values: a
 * short message, that page, and a string equal to the method's own name. The methods keep no state
 * and call none of their siblings, so they can be called in any order. Where a method takes string
 * parameters, they go only into the short message and never into the HTML, so each method's HTML
 * is the same on every call.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no input and returns the same three texts on every call. The short message repeats
        /// the paragraph text and adds a bracketed source tag.
        /// </summary>
        public static DitaText SpuelfliesswegMussGenauEinBVentilEnthalten()
        {
            // The $@ prefix makes this literal both verbatim and interpolated. Doubled quotes give
            // one quote mark, and the doubled braces in the CSS rule give literal braces. The
            // single hole holds a constant string that becomes the paragraph text. If one of those
            // braces were written single, the CSS text would be read as a hole expression and the
            // file would not compile.
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Hver spylebane må inneholde nøyaktig én B-spyleventil."}</p>
    </div>
  </body>
</html>";

            // The third argument matches this method's name letter for letter. The compiler does
            // not tie the two together, so renaming the method leaves this string as it is. Every
            // method below follows the same pattern.
            return new DitaText("Hver spylebane må inneholde nøyaktig én B-spyleventil. [TELVIRO]", DitaDE, "SpuelfliesswegMussGenauEinBVentilEnthalten");
        }

        /// <summary>
        /// The short message here has no bracketed source tag, unlike the previous method.
        /// Otherwise it repeats the paragraph text word for word.
        /// </summary>
        public static DitaText SpuelfliesswegNichtMitPwcVerbunden()
        {
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Starten på spylebanen er ikke knyttet til en PWC-seksjon."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Starten på spylebanen er ikke knyttet til en PWC-seksjon.", DitaDE, "SpuelfliesswegNichtMitPwcVerbunden");
        }

        /// <summary>
        /// The paragraph text has no closing period, and the short message adds only the bracketed
        /// tag after it.
        /// </summary>
        public static DitaText SpuelleitungHinterRing()
        {
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Spylerør støttes ikke bak en ring"}</p>
    </div>
  </body>
</html>";

            return new DitaText("Spylerør støttes ikke bak en ring [TELVIRO]", DitaDE, "SpuelleitungHinterRing");
        }

        /// <summary>
        /// Here the paragraph gives the remedy and the short message states the rule, so the two
        /// texts differ. The quotes around the property name come from \" escapes inside the hole's
        /// ordinary string literal.
        /// </summary>
        public static DitaText SpuelrelevanteVerbraucherSindNurAusserhalbVonRingleitungenErlaubt()
        {
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Fjern egenskapen \"Spylerelevant\" i komponentegenskapene til forbrukeren, eller fjern spyleteknologien."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Spylerelevante forbrukere er kun tillatt utenfor ringnettet. [TELVIRO]", DitaDE, "SpuelrelevanteVerbraucherSindNurAusserhalbVonRingleitungenErlaubt");
        }

        public static DitaText Spueltechnik_ControlPlusKannNichtMitHs2VerbundenWerden()
        {
            // The paragraph text begins with a space. HTML rendering collapses leading whitespace,
            // so the space does not show on the page. The short message at the return states the
            // problem, while the paragraph gives the remedy.
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{" Vennligst velg en HS2 med integrert volumstrømsmåling."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Control-Plus-målearmaturet kan ikke kobles til en HS2. [TELVIRO]", DitaDE, "Spueltechnik_ControlPlusKannNichtMitHs2VerbundenWerden");
        }

        /// <summary>
        /// The paragraph gives a recommendation, and the short message names the missing shut-off
        /// that the recommendation addresses.
        /// </summary>
        public static DitaText Spueltechnik_FehlendeAbsperrung()
        {
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Telviro anbefaler å planlegge en vinkelventil for inspeksjonsformål i det foregående avsnittet for terminalspylerenheter."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Terminalspylerenhet uten inspeksjonsavstengning. [TELVIRO]", DitaDE, "Spueltechnik_FehlendeAbsperrung");
        }

        public static DitaText Spueltechnik_FehlenderMaster()
        {
            // The literal in the hole is an ordinary string inside a verbatim one. Its quotes are
            // therefore escaped with a backslash, not doubled, so \"Ja\" renders as "Ja" in
            // quotes.
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Ingen master er tilordnet en ventil, endre egenskapen for reguleringen som er lagt til i en komponent til \"Ja\"!"}</p>
    </div>
  </body>
</html>";

            // The short message is the paragraph text plus the bracketed tag. If one text is
            // edited, the other needs the same edit to stay in step.
            return new DitaText("Ingen master er tilordnet en ventil, endre egenskapen for reguleringen som er lagt til i en komponent til \"Ja\"! [TELVIRO]", DitaDE, "Spueltechnik_FehlenderMaster");
        }

        /// <summary>
        /// Shares its layout and wording pattern with the master, leakage set, logic and timer set
        /// variants around it. Only the assigned item in the sentence differs.
        /// </summary>
        public static DitaText Spueltechnik_FehlenderSlave()
        {
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Ingen ventil har fått tildelt en slave, endre egenskapen for reguleringen som er lagt til en komponent til \"Ja\"!"}</p>
    </div>
  </body>
</html>";

            return new DitaText("Ingen ventil har fått tildelt en slave, endre egenskapen for reguleringen som er lagt til en komponent til \"Ja\"! [TELVIRO]", DitaDE, "Spueltechnik_FehlenderSlave");
        }

        /// <summary>
        /// Same pattern as the master and slave variants. The paragraph and the short message carry
        /// identical text apart from the trailing tag.
        /// </summary>
        public static DitaText Spueltechnik_KeinVentilMitLeckageset()
        {
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Hvis det ikke er tilordnet et lekkasjesett til en ventil, må du endre egenskapen for kontrollen som er lagt til en komponent, til \"Ja\"!"}</p>
    </div>
  </body>
</html>";

            return new DitaText("Hvis det ikke er tilordnet et lekkasjesett til en ventil, må du endre egenskapen for kontrollen som er lagt til en komponent, til \"Ja\"! [TELVIRO]", DitaDE, "Spueltechnik_KeinVentilMitLeckageset");
        }

        /// <summary>
        /// Same pattern as the master and slave variants. Only the word for the missing assignment
        /// changes.
        /// </summary>
        public static DitaText Spueltechnik_KeinVentilMitLogic()
        {
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Ingen logikk er tilordnet en ventil, endre egenskapen for reguleringen som er lagt til i en komponent til \"Ja\"!"}</p>
    </div>
  </body>
</html>";

            return new DitaText("Ingen logikk er tilordnet en ventil, endre egenskapen for reguleringen som er lagt til i en komponent til \"Ja\"! [TELVIRO]", DitaDE, "Spueltechnik_KeinVentilMitLogic");
        }

        /// <summary>
        /// Last of the five assignment hints that share one wording pattern. The short message
        /// again repeats the paragraph with the tag appended.
        /// </summary>
        public static DitaText Spueltechnik_KeinVentilMitTimerset()
        {
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Det er ikke tilordnet noen ventil et tidtaker-sett, endre egenskapen for reguleringen som er lagt til en komponent til \"Ja\"!"}</p>
    </div>
  </body>
</html>";

            return new DitaText("Det er ikke tilordnet noen ventil et tidtaker-sett, endre egenskapen for reguleringen som er lagt til en komponent til \"Ja\"! [TELVIRO]", DitaDE, "Spueltechnik_KeinVentilMitTimerset");
        }

        /// <summary>
        /// The short message states the exceeded capacity without a bracketed tag. The paragraph
        /// suggests either changing the DMB or splitting the load across several flow paths.
        /// </summary>
        public static DitaText Spueltechnik_MaximaleSpuelleistungHS2Ueberschritten()
        {
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Vennligst endre DMB eller del spylekapasiteten mellom flere strømningsveier."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Den maksimale spylekapasiteten til HS2 i samsvar med produsentens anbefaling er overskredet.", DitaDE, "Spueltechnik_MaximaleSpuelleistungHS2Ueberschritten");
        }

        /// <summary>
        /// Both parameters are used only in the short message at the return; the HTML ignores them.
        /// A null argument is rendered as an empty string by C# interpolation, so it leaves a gap
        /// in the sentence instead of throwing.
        /// </summary>
        public static DitaText Spueltechnik_TeilstreckeIstZuWarmUndMussGespueltWerden(string AnzahlTeilstrecken, string umgebungstemperaturMax)
        {
            // The inner $ prefix makes the hole's literal interpolated as well. It has no holes
            // now, so its text is used as written. Any brace added to it later would have to be
            // doubled.
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Spyl seksjonene ved hjelp av terminalspyleenheter, eller kontroller omgivelsestemperaturene."}</p>
    </div>
  </body>
</html>";

            // For example, with AnzahlTeilstrecken "3" and umgebungstemperaturMax "25 °C" the
            // message begins "3 Seksjonen(e) er ikke spylt" and ends "> 25 °C." followed by the
            // bracketed standard reference. Both values are inserted as given, with no formatting
            // or unit added.
            return new DitaText($"{AnzahlTeilstrecken} Seksjonen(e) er ikke spylt og har en omgivelsestemperatur > {umgebungstemperaturMax}. [DIN 1988-200 | avsnitt 3.6]", DitaDE, "Spueltechnik_TeilstreckeIstZuWarmUndMussGespueltWerden");
        }

        /// <summary>
        /// Takes no input. The paragraph points to placing the control directly in the components.
        /// </summary>
        public static DitaText Spueltechnik_VeralteteSymbole()
        {
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Vennligst legg inn styringen direkte i LORRIVAN-komponentene."}</p>
    </div>
  </body>
</html>";

            // The short message ends with a space and has no bracketed tag. Both are part of the
            // string exactly as passed.
            return new DitaText("Komponenten for generell tilkobling av styringssystemet støttes ikke lenger. ", DitaDE, "Spueltechnik_VeralteteSymbole");
        }

        /// <summary>
        /// Leitungslaenge is text supplied by the caller, and it appears only in the short message.
        /// This method does no length comparison; the stagnation decision is made before it is
        /// called.
        /// </summary>
        public static DitaText StichleitungZuEinemNurSporadischDurchflossenenBauteil(string Leitungslaenge)
        {
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Kontroller lengden og den nominelle diameteren på stikkledningen.   "}</p>
    </div>
  </body>
</html>";

            // With Leitungslaenge "4,5 m" the message reads "...stubberør fra 4,5 m." followed by
            // the standard reference. The caller therefore controls the number format and the
            // unit.
            return new DitaText($"Sporadisk strømmende komponenter ble koblet til med et stubberør fra {Leitungslaenge}. [DIN 1988-200 | avsnitt 10.2.5]", DitaDE, "StichleitungZuEinemNurSporadischDurchflossenenBauteil");
        }

        /// <summary>
        /// The success counterpart of the previous method, and it takes no parameters. Its
        /// paragraph explains that the check compares pipe length with inner diameter against a
        /// ratio stored in the options.
        /// </summary>
        public static DitaText StichleitungZuEinemNurSporadischDurchflossenenBauteil_Success()
        {
            // The escaped quotes around lengde/diameter come from \" in the hole's ordinary
            // literal. The paragraph is one long line of text inside the HTML.
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Hvorvidt et tilkoblingsrør til en komponent med sporadisk strømning er i fare for stagnasjon, avhenger av forholdet mellom lengden på tilkoblingsrøret og den innvendige rørdiameteren. Hvis dette forholdet er større enn \"lengde/diameter\"-forholdet som er lagret i alternativene, ville en tilsvarende melding ha blitt generert."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Alle tilkoblingsrør til sporadisk strømmende komponenter er ikke i fare for stagnasjon. [DIN 1988-200 | avsnitt 10.2.5]", DitaDE, "StichleitungZuEinemNurSporadischDurchflossenenBauteil_Success");
        }

        /// <summary>
        /// Covers a flow divider in a section that is neither circulating nor flushed. The next
        /// method covers the hot water case with no circulation.
        /// </summary>
        public static DitaText StroemungsteilerOhneSpuelung()
        {
            // The paragraph contains runs of spaces between and after its sentences. HTML
            // rendering collapses them to single spaces, so they do not change the displayed text.
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"For å sikre funksjonen til strømningsdeleren er det nødvendig med en tvungen strømning.    Strømningsveien må suppleres med spylerelevante forbrukere eller spyleteknologi.   "}</p>
    </div>
  </body>
</html>";

            return new DitaText("Strømningsdeleren er plassert i en ikke-sirkulerende eller ikke-spylt PWC-seksjon. [TELVIRO]", DitaDE, "StroemungsteilerOhneSpuelung");
        }

        public static DitaText StroemungsteilerOhneZirkulation()
        {
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Strømningsdeler i ikke-sirkulerende PWH-seksjon. Seksjonen må være koblet til sirkulasjon."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Strømningsdeler i ikke-sirkulerende PWH-seksjon. Seksjonen må være koblet til sirkulasjon. [TELVIRO]", DitaDE, "StroemungsteilerOhneZirkulation");
        }

        /// <summary>
        /// All four values are preformatted strings placed in the short message in parameter order.
        /// The method does no arithmetic, so nothing checks that geforderteEntnahme equals
        /// spitzenVolumenstrom plus zirkulationsVolumenstrom. That total comes from the caller.
        /// </summary>
        public static DitaText ThermoBoxMaximaleEntnahmeUeberschritten(string maximaleEntnahme, string spitzenVolumenstrom, string zirkulationsVolumenstrom, string geforderteEntnahme)
        {
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"      Toppvolumstrømmen for beregning av rørnettverket i henhold til DIN 1988-300 (andre topp) kan avvike mye fra minutt-toppen, som brukes til dimensjonering av varmtvannsoppvarmingen i henhold til DIN EN 12831-3, avhengig av bruk og eiendom. Hvis den beregnede spisslastmengden kreves over en lengre tidsperiode, bør man imidlertid velge et egnet produkt.   "}</p>
    </div>
  </body>
</html>";

            // With maximaleEntnahme "40 l/min", spitzenVolumenstrom "35 l/min",
            // zirkulationsVolumenstrom "10 l/min" and geforderteEntnahme "45 l/min", the text
            // shows each value in parentheses and ends "Totalt: (45 l/min)." followed by the tag.
            return new DitaText($"Den maksimale uttaksvolumstrømmen for KTS-friskvannsstasjonen på ({maximaleEntnahme}) overskrides av spissvolumstrømmen ({spitzenVolumenstrom}) pluss sirkulasjonsvolumstrømmen ({zirkulationsVolumenstrom}). Totalt: ({geforderteEntnahme}). [TELVIRO]", DitaDE, "ThermoBoxMaximaleEntnahmeUeberschritten");
        }

        /// <summary>
        /// thermobox and auslegungstemp appear only in the short message. The HTML paragraph is
        /// fixed.
        /// </summary>
        public static DitaText ThermoBoxOhneProdukt(string thermobox, string auslegungstemp)
        {
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"   For en detaljert beregning av ferskvannsstasjonen, inkludert buffertank og andre systemtemperaturer, vennligst fyll ut KTS-dataregistreringsskjemaet og send det til kts@station-vendor.example.   Etter den detaljerte designen, vennligst fikse produktet.   "}</p>
    </div>
  </body>
</html>";

            // With auslegungstemp "60 °C" the sentence ends "turtemperatur på 60 °C." and the
            // thermobox value starts it. Neither value is trimmed or checked.
            return new DitaText($"{thermobox} ble designet ved hjelp av hurtigdesignet med en turtemperatur på {auslegungstemp}. [TELVIRO]", DitaDE, "ThermoBoxOhneProdukt");
        }

        public static DitaText TStueckRingleitungsLaengeIstUeberschrittenPwc(string aktuelle_laenge, string maximale_laenge)
        {
            // The hole's literal carries list markup and \r\n escapes. It therefore places a
            // three-line ul element, with CRLF line breaks, straight into the page as raw markup
            // rather than as escaped text.
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Vennligst sjekk    <ul>\r\n  <li>rørføringen</li>\r\n  <li>de virkelige rørlengdene</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>";

            // aktuelle_laenge and maximale_laenge fill the sentence in that order. Swapping the
            // arguments would swap the current and maximum values shown, because both are plain
            // strings.
            return new DitaText($"Hygienisk gjennomstrømning gjennom ringrøret kan ikke garanteres for {aktuelle_laenge} rørlengder (maks. lengde {maximale_laenge}). [TELVIRO]", DitaDE, "TStueckRingleitungsLaengeIstUeberschrittenPwc");
        }

        /// <summary>
        /// Each of the four pressure strings appears once in the short message, in parameter order.
        /// The method compares none of them; it only reports values the caller has already judged.
        /// </summary>
        public static DitaText TW_DruckMindererAusserhalbRegelbereich(string berechneterDruckVerlustVonBauteil, string berechneter_Eingangsdruck, string berechneter_Ausgangssdruck, string maximalerAusgangsdruck)
        {
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Vennligst sjekk de tekniske dataene og nødvendigheten av trykkreduksjonen."}</p>
    </div>
  </body>
</html>";

            // With berechneterDruckVerlustVonBauteil "1,2 bar", berechneter_Eingangsdruck "4 bar",
            // berechneter_Ausgangssdruck "3 bar" and maximalerAusgangsdruck "2,8 bar", the message
            // names the 1,2 bar loss, the 4 bar inlet and the 3 bar outlet, then states 2,8 bar as
            // the maximum. It has no bracketed tag.
            return new DitaText($"Trykktapet i trykkreduksjonsventilen ({berechneterDruckVerlustVonBauteil}) er så stort at ved et innløpstrykk på {berechneter_Eingangsdruck} faller utløpstrykket under {berechneter_Ausgangssdruck}. Maksimalt mulig utløpstrykk: {maximalerAusgangsdruck}.", DitaDE, "TW_DruckMindererAusserhalbRegelbereich");
        }

        /// <summary>
        /// The paragraph text starts with a space, which HTML rendering collapses.
        /// </summary>
        public static DitaText TW_DruckMindererDifferenzZuKlein(string druckDifferenz, string minimalDruckDifferenz)
        {
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$" Det er ikke behov for en trykkreduserende enhet."}</p>
    </div>
  </body>
</html>";

            // With druckDifferenz "0,3 bar" and minimalDruckDifferenz "0,5 bar" the message says
            // the 0,3 bar difference is below 0,5 bar. Both values are inserted exactly as given.
            return new DitaText($"Trykkforskjellen på {druckDifferenz} over trykkreduksjonsventilen er mindre enn {minimalDruckDifferenz}.", DitaDE, "TW_DruckMindererDifferenzZuKlein");
        }

        /// <summary>
        /// Takes no input. The short message compares nominal sizes, while the paragraph gives the
        /// sizing advice.
        /// </summary>
        public static DitaText TW_DruckMindererGroesserAlsTeilstrecke()
        {
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"For optimal drift av en trykkreduksjon bør den planlegges med en maksimal nominell seksjonsstørrelse."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Den nominelle størrelsen på trykkreduksjonsventilen er større enn den nominelle seksjonsstørrelsen.", DitaDE, "TW_DruckMindererGroesserAlsTeilstrecke");
        }

        /// <summary>
        /// Its paragraph is identical to that of TW_RegelungWirdNichtUnterstuetzt. The two short
        /// messages differ only by the bracketed tag here.
        /// </summary>
        public static DitaText TW_LORRIVAN_Hygienespuelung_Regelung()
        {
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Vennligst sjekk innstillingene du har gjort."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Den valgte reguleringstypen støttes ikke. [TELVIRO]", DitaDE, "TW_LORRIVAN_Hygienespuelung_Regelung");
        }

        /// <summary>
        /// The fifth parameter, produktHerstellerName, fills the bracket at the end of the short
        /// message. The bracket is therefore chosen per call, unlike the fixed tags elsewhere.
        /// </summary>
        public static DitaText TW_MindestRuhedruckUnterschritten(string minimumRuheDruck, string fehlenderDruck, string medium, string bauteil, string produktHerstellerName)
        {
            // The list markup and \r\n escapes go into the page as raw HTML, as in the ring pipe
            // length method. The three list items are fixed text.
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Vennligst sjekk     <ul>\r\n  <li>minimum forsyningstrykk for trykktrinnet</li>\r\n  <li>den geodetiske høyden til forbrukeren</li>\r\n  <li>rørføringen eller nettverksstrukturen</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>";

            // Parameters fill the sentence in the order minimum pressure, shortfall, medium,
            // component, and bracket name. For example, "PWC" for medium gives "i
            // PWC-tilkoblingen". A null produktHerstellerName leaves empty brackets.
            return new DitaText($"Det minste nødvendige hviletrykket på {minimumRuheDruck} underskrides av {fehlenderDruck} i {medium}-tilkoblingen til {bauteil}. [{produktHerstellerName}]", DitaDE, "TW_MindestRuhedruckUnterschritten");
        }

        /// <summary>
        /// The untagged twin of TW_LORRIVAN_Hygienespuelung_Regelung, with the same paragraph and
        /// the same message text minus the bracket.
        /// </summary>
        public static DitaText TW_RegelungWirdNichtUnterstuetzt()
        {
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Vennligst sjekk innstillingene du har gjort."}</p>
    </div>
  </body>
</html>";

            return new DitaText("Den valgte reguleringstypen støttes ikke.", DitaDE, "TW_RegelungWirdNichtUnterstuetzt");
        }

        /// <summary>
        /// The method name contains ü, which C# accepts in identifiers. The name string at the
        /// return must carry the same characters to match it.
        /// </summary>
        public static DitaText TW_RückflussverhindererVorHygienespülung()
        {
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Det er ikke tillatt med tilbakeslagssikring oppstrøms en sanitærspyling."}</p>
    </div>
  </body>
</html>";

            // The short message is the paragraph text without any tag.
            return new DitaText("Det er ikke tillatt med tilbakeslagssikring oppstrøms en sanitærspyling.", DitaDE, "TW_RückflussverhindererVorHygienespülung");
        }

        /// <summary>
        /// mischverbraucherTyp is shown in parentheses in the short message only. The HTML advice
        /// to use a thermostatic mixer does not change with it.
        /// </summary>
        public static DitaText TW_VerbruehSchutzFehlt(string mischverbraucherTyp)
        {
            string DitaDE = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Det må brukes en termostatblander for å sikre den påkrevde skåldingsbeskyttelsen."}</p>
    </div>
  </body>
</html>";

            // With mischverbraucherTyp "dusj" the message names the tapping points as (dusj),
            // followed by the bracketed standard reference.
            return new DitaText($"Den påkrevde skåldingsbeskyttelsen overholdes ikke ved tappepunktene ({mischverbraucherTyp}). [DIN EN 806-2 | avsnitt 9.3]", DitaDE, "TW_VerbruehSchutzFehlt");
        }
    }
}
