/*
 * Builds Danish-language user messages about problems in a drawn heating, cooling and piping
 * network, such as an undersized heat generator, valves that cannot be set, sections without mass
 * flow, invalid inliner sections and broken flow paths. Each factory method takes zero to two
 * already formatted strings and returns a new DitaText with three parts: a plain sentence, an HTML
 * page with the same head and a single paragraph, and a scope string that is the method's own
 * name. The methods share no state and do not call one another, so they can be called in any order
 * and each call builds a fresh object.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports what share of the maximum demand the heat generator covers; the plain text and
        /// the HTML paragraph carry the same sentence. The argument is inserted as given, with the
        /// percent sign after it, so a caller passing "80" gets "Varmegeneratoren dækker 80% af det
        /// maksimale behov." A null argument is interpolated as an empty string, giving "dækker %
        /// af".
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText HZ_QAbgabeWaermeErzeugerAnteilBedarf (string anteilInProzent)
        {
            // The HTML string is verbatim and interpolated, so it begins with a line break before
            // the html tag. The doubled braces in the style rule turn into single literal CSS
            // braces; a single brace there would be read as an interpolation hole and the code
            // would not compile. The paragraph content is a nested interpolated string whose
            // result is placed into the outer one.
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"Varmegeneratoren dækker {anteilInProzent}% af det maksimale behov.",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Varmegeneratoren dækker {anteilInProzent}% af det maksimale behov."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(HZ_QAbgabeWaermeErzeugerAnteilBedarf));
        }

        /// <summary>
        /// Takes no arguments, so every call yields the same texts. The plain text only says the
        /// generator output is missing. The HTML paragraph adds that the pipe network is then sized
        /// only from the consumers' combined output.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText HZ_QAbgabeWaermeErzeugerNichtAngegeben()
        {
            // befehlScope comes from nameof, so renaming this method also changes the scope string
            // stored on the message.
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"Der er ikke angivet nogen udgangseffekt for varmegeneratoren.",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Varmegeneratorens effekt er ikke specificeret. Rørnettet er udelukkende dimensioneret ud fra forbrugernes samlede effekt."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(HZ_QAbgabeWaermeErzeugerNichtAngegeben));
        }

        /// <summary>
        /// Both wattages are inserted unchanged, and any unit has to be part of the string; "(12
        /// kW)" appears only if the caller passes "12 kW". The first argument is the generator's
        /// output and the second is the largest consumer's demand. Both parts carry the same
        /// sentence.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText HZ_QAbgabeWaermeErzeugerZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"Produktionen fra varmegeneratoren ({erzeugerLeistungInkW}) er ikke tilstrækkelig til at forsyne den største forbruger ({verbraucherLeistungInkW}).",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Produktionen fra varmegeneratoren ({erzeugerLeistungInkW}) er ikke tilstrækkelig til at forsyne den største forbruger ({verbraucherLeistungInkW})."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(HZ_QAbgabeWaermeErzeugerZuKlein));
        }

        /// <summary>
        /// The component name appears only in the plain text, inside single quotes. The HTML
        /// paragraph gives a fixed sentence without the name, saying that adjusting this component
        /// is not possible.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText HZ_RegulierVentilNichtEinstellbar(string bauteilName)
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"Reguleringsventilen '{bauteilName}' kan ikke justeres, tjek venligst komponenten.",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Justering af denne komponent er ikke mulig."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(HZ_RegulierVentilNichtEinstellbar));
        }

        /// <summary>
        /// Names a thermostatic valve and an XP band value, each wrapped in single quotes, in a
        /// sentence asking the user to pick another valve or band. The plain text and the HTML
        /// paragraph are identical, so both show the two arguments.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText HZ_RegulierVentilXpBandError (string bauteilName, string regelDifferenz)
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"Den termostatiske ventil '{bauteilName}' understøtter ikke XP-båndet på '{regelDifferenz}' gør det ikke. Vælg venligst en anden termostatventil eller et andet XP-bånd.",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Den termostatiske ventil '{bauteilName}' understøtter ikke XP-båndet på '{regelDifferenz}' gør det ikke. Vælg venligst en anden termostatventil eller et andet XP-bånd."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(HZ_RegulierVentilXpBandError));
        }

        /// <summary>
        /// Fixed message that a short pipe section must be planned between the end component and a
        /// distributor. It takes no arguments, and both parts carry the same sentence.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText HZ_RohrstueckZwischenStopfenUndVerteiler()
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"Af softwaretekniske årsager skal der planlægges en (kort) rørsektion mellem slutkomponenten og en fordeler.",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Af softwaretekniske årsager skal der planlægges en (kort) rørsektion mellem slutkomponenten og en fordeler."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(HZ_RohrstueckZwischenStopfenUndVerteiler));
        }

        /// <summary>
        /// The plain text says the section cannot be designed because no mass flow could be
        /// determined. The HTML paragraph only asks the user to check the drawn network.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText HZ_TeilstreckenMassenstromNichtGesetzt()
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"Sektionen kan ikke designes, da der ikke kunne bestemmes noget masseflow.",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Tjek venligst det tegnede netværk."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(HZ_TeilstreckenMassenstromNichtGesetzt));
        }

        /// <summary>
        /// Fixed message with no arguments; the plain text and the HTML paragraph both tell the
        /// user that a section has no mass flow and ask them to check the drawn network.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText HZ_TeilstreckeOhneMassenstrom()
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"Sektion uden masseflow: tjek venligst det tegnede netværk.",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Sektion uden masseflow: tjek venligst det tegnede netværk."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(HZ_TeilstreckeOhneMassenstrom));
        }

        /// <summary>
        /// Takes the valve maker first and the controller maker second, each shown in single quotes
        /// in the plain text. The HTML paragraph leaves both names out and asks whether the
        /// combination is allowed and whether extra accessories are needed.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText HZ_ThermostatkopfPasstNichtZumVentil(string ventilhersteller, string reglerhersteller)
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"Producentens kombination af ventil '{ventilhersteller}' og controller '{reglerhersteller}' skal kontrolleres.",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Kontroller, om denne kombination er tilladt, og om der er behov for ekstra tilbehør."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(HZ_ThermostatkopfPasstNichtZumVentil));
        }

        /// <summary>
        /// Reports a pipe routing that combines hydraulic sections in a way that is not allowed.
        /// The HTML paragraph shortens this to a request to check the network.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText HZ_UngueltigeLeitungsfuehrung()
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"Forkert rørføring med uautoriseret kombination af hydrauliske sektioner.",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Kontroller venligst netværket."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(HZ_UngueltigeLeitungsfuehrung));
        }

        /// <summary>
        /// The Kv value is passed as a string and inserted just before the closing period, so any
        /// number formatting or decimal separator comes from the caller. Only the plain text shows
        /// the value; the HTML paragraph asks the user to check the Kv value set on the component.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText HZ_UngueltigerKvWert(string kvWert)
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"Komponenten har en ugyldig KV-værdi: {kvWert}.",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Tjek venligst den KV-værdi, der er indstillet for komponenten."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(HZ_UngueltigerKvWert));
        }

        /// <summary>
        /// Fixed message with no arguments: a consumer's supply and return must connect to control
        /// equipment in the same hydraulic section. The HTML paragraph rephrases this as a check
        /// that both lines lead to the same control equipment.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText HZ_VerbraucherAnUnterschiedlichenHydraulischenAbschnitten()
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"Forbrugerens fremløb og returløb skal tilsluttes reguleringsteknologien i samme hydrauliske sektion.",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Kontrollér, om forbrugerens fremløb og returløb er ført til den samme reguleringsteknologi."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(HZ_VerbraucherAnUnterschiedlichenHydraulischenAbschnitten));
        }

        /// <summary>
        /// The name appears in the plain text only, in quotes. The HTML paragraph states the rule
        /// behind the message: a load must be either not connected at all or fully connected.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText HZ_VerbraucherNichtVollständigAngeschlossen(string bauteilName)
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"Belastningen af typen '{bauteilName}' er ikke fuldt tilsluttet.",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"En belastning må enten slet ikke være tilsluttet eller skal være fuldt tilsluttet."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(HZ_VerbraucherNichtVollständigAngeschlossen));
        }

        /// <summary>
        /// The consumer name is quoted in the plain text. The HTML paragraph gives a fixed request
        /// to adjust the power at the consumer, without the name.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText HZ_VerbraucherOhneLeistung(string bauteil)
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"I forbrugeren '{bauteil}' er der ikke angivet nogen effekt.",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Juster venligst strømmen ved forbrugeren."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(HZ_VerbraucherOhneLeistung));
        }

        /// <summary>
        /// Expects the primary supply temperature first and the secondary second; passing them the
        /// other way round puts each value in the wrong place in the sentence. Only the plain text
        /// shows the temperatures, and the HTML paragraph points the user at the heat exchanger's
        /// inlet and outlet temperatures.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText HZ_WT_PrimaerGroesserSekundaerTemperatur(string primäreVorlaufTemperatur, string sekundäreVorlaufTemperatur)
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"Den primære fremløbstemperatur {primäreVorlaufTemperatur} skal være større end den sekundære fremløbstemperatur {sekundäreVorlaufTemperatur} skal være højere.",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Kontroller temperaturerne ved varmevekslerens ind- og udløb."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(HZ_WT_PrimaerGroesserSekundaerTemperatur));
        }

        /// <summary>
        /// Fixed message with no arguments. The plain text says the circulation circuit has no
        /// pump, and the HTML paragraph asks the user to add one.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText InDemZirkulationskreisWurdeKeinePumpeGefunden()
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"Der er ingen pumpe i cirkulationskredsløbet.",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Tilføj venligst en pumpe til cirkulationskredsløbet."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(InDemZirkulationskreisWurdeKeinePumpeGefunden));
        }

        /// <summary>
        /// The component name is inserted in quotes directly after the colon, with no space between
        /// them. The plain text and the HTML paragraph are identical.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText InlinerBauteilUngueltig(string bauteil)
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"Ugyldig komponent:'{bauteil}' i Inliner-sektionen.",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Ugyldig komponent:'{bauteil}' i Inliner-sektionen."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(InlinerBauteilUngueltig));
        }

        /// <summary>
        /// Reports an inliner head component that has no matching foot component. It is the
        /// counterpart of InlinerKopfbauteilFehlt, which reports the opposite missing end; both
        /// parts carry the same sentence.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText InlinerFussbauteilFehlt()
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"Der er en inliner-hovedkomponent uden en tilsvarende fodkomponent.",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Der er en inliner-hovedkomponent uden en tilsvarende fodkomponent."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(InlinerFussbauteilFehlt));
        }

        /// <summary>
        /// Fixed message with no arguments: the inner pipe of the inliner must not be insulated.
        /// Both parts carry the same sentence.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText InlinerInnenRohrGedaemmt()
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"Det indvendige foringsrør må ikke isoleres.",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Det indvendige foringsrør må ikke isoleres."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(InlinerInnenRohrGedaemmt));
        }

        /// <summary>
        /// Sibling of InlinerInnenRohrGedaemmt. This one rejects pre-insulated pipe material for
        /// the inner pipe, not added insulation, and both parts carry the same sentence.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText InlinerInnenRohrVorGedaemmt()
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"Der må ikke anvendes præisoleret rørmateriale til inlinerens inderrør.",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Der må ikke anvendes præisoleret rørmateriale til inlinerens inderrør."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(InlinerInnenRohrVorGedaemmt));
        }

        /// <summary>
        /// Reports an inliner base component that has no matching head component, the counterpart
        /// of InlinerFussbauteilFehlt. It takes no arguments.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText InlinerKopfbauteilFehlt()
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"Der er en inliner-basiskomponent uden en tilsvarende hovedkomponent.",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Der er en inliner-basiskomponent uden en tilsvarende hovedkomponent."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(InlinerKopfbauteilFehlt));
        }

        /// <summary>
        /// The first argument is the inliner section's length and the second is the summed length
        /// of the casing pipes; each is shown in parentheses. The method compares nothing itself,
        /// so the caller decides the lengths differ and formats them with their units.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText InlinerLaengeUngueltig(string innenrohrlaenge, string aussenrohrlaenge)
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"Længden af inliner-sektionen ({innenrohrlaenge}) svarer ikke til summen af beklædningsrørene ({aussenrohrlaenge}).",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Længden af inliner-sektionen ({innenrohrlaenge}) svarer ikke til summen af beklædningsrørene ({aussenrohrlaenge})."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(InlinerLaengeUngueltig));
        }

        /// <summary>
        /// Shows the pipes of two consecutive inliner sections in quotes, separated by a literal
        /// "!=", so passing "A" and "B" yields "'A' != 'B'". Both parts carry the same sentence.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText InlinerRohreMuessenGleichSein(string rohr1, string rohr2)
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"Forskellige rør for to på hinanden følgende inliner-sektioner: '{rohr1}' != '{rohr2}'.",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Forskellige rør for to på hinanden følgende inliner-sektioner: '{rohr1}' != '{rohr2}'."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(InlinerRohreMuessenGleichSein));
        }

        /// <summary>
        /// Builds an internal error sentence with the symbol and the cause. The cause sits inside
        /// "(Årsag: …)", so an empty cause still leaves the brackets and the label. Both parts are
        /// identical.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText Internal_BauteilFuerSymbolKannNichtErstelltWerden(string Symbol, string Ursache)
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"Intern fejl: Komponenten {Symbol} kan ikke oprettes. (Årsag: {Ursache})",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Intern fejl: Komponenten {Symbol} kan ikke oprettes. (Årsag: {Ursache})"}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(Internal_BauteilFuerSymbolKannNichtErstelltWerden));
        }

        /// <summary>
        /// Fixed internal error message with no arguments, about a minimum nominal size that was
        /// not set on the consumer of a pressure control unit. Both parts carry the same sentence.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText Internal_BerechneteMindestnennweiteNichtGesetztImVerbraucherDerDruckRegulierungseinheit()
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"Intern fejl: beregnet mindste nominelle størrelse ikke indstillet i forbrugeren af trykreguleringsenheden",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Intern fejl: beregnet mindste nominelle størrelse ikke indstillet i forbrugeren af trykreguleringsenheden"}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(Internal_BerechneteMindestnennweiteNichtGesetztImVerbraucherDerDruckRegulierungseinheit));
        }

        /// <summary>
        /// The node ID comes first and the network second, each inserted without quotes. Both parts
        /// carry the same sentence.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText Internal_EinAndererKnotenBefindetSichBereitsImNetzwerk(string Knoten, string Netzwerk)
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"En anden node med ID'et {Knoten} er allerede i netværket {Netzwerk}.",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"En anden node med ID'et {Knoten} er allerede i netværket {Netzwerk}."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(Internal_EinAndererKnotenBefindetSichBereitsImNetzwerk));
        }

        /// <summary>
        /// The plain text says the room configuration set for room-based drawing cannot be loaded.
        /// The HTML paragraph tells the user to enable the 'Rumbaseret tegning' tool view and check
        /// the configuration set.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText InvalidRoomConfiguration()
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"Konfigurationssættet for rummet til rumbaseret tegning kan ikke indlæses.",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Aktivér venligst værktøjsvisningen 'Rumbaseret tegning', og tjek konfigurationssættet for rummet."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(InvalidRoomConfiguration));
        }

        /// <summary>
        /// Fixed message with no arguments; both parts say that each flow path must end at a
        /// consumer.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText JederFliesswegMussGenauEinEndbauteilEnthalten()
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"Hver flowvej skal ende ved en forbruger.",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Hver flowvej skal ende ved en forbruger."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(JederFliesswegMussGenauEinEndbauteilEnthalten));
        }

        /// <summary>
        /// Fixed message with no arguments, the start-side counterpart of
        /// JederFliesswegMussGenauEinEndbauteilEnthalten. Both parts say that each flow path must
        /// contain exactly one start component.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText JederFliesswegMussGenauEinStartbauteilEnthalten ()
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"Hver flowvej skal indeholde præcis én startkomponent.",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Hver flowvej skal indeholde præcis én startkomponent."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(JederFliesswegMussGenauEinStartbauteilEnthalten));
        }

        /// <summary>
        /// Reports a cooling flow path that has no chiller. It takes no arguments, and both parts
        /// carry the same sentence.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText KaelteFliesswegEnthaeltKeinenKaelteerzeuger()
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"Flowbanen indeholder ikke en køler.",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Flowbanen indeholder ikke en køler."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(KaelteFliesswegEnthaeltKeinenKaelteerzeuger));
        }

        /// <summary>
        /// The count is passed as a string and shown only in the plain text, so a caller passing
        /// "3" gets "En flowvej med 3 generatorer i serie understøttes ikke." The HTML paragraph
        /// asks whether the flow direction to the consumers is always clearly defined.
        /// </summary>
        public static global::Talrovel.Messages.Contracts.DitaText KaelteFliesswegEnthaeltZuVieleKaelteerzeuger(string Anzahl)
        {
            return new global::Talrovel.Messages.Contracts.DitaText(
                text: $"En flowvej med {Anzahl} generatorer i serie understøttes ikke.",
                ditaHtml: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Kontroller, om flowretningen til forbrugerne altid er klart defineret."}</p>
    </div>
  </body>
</html>",
                befehlScope: nameof(KaelteFliesswegEnthaeltZuVieleKaelteerzeuger));
        }
    }
}
