/*
 * Builds Italian user messages as DitaText objects, with one static factory method per message
 * kind. Most methods interpolate their string arguments into a sentence. Each method wraps a
 * paragraph in a fixed HTML page template: usually that sentence, but for the two flow-velocity
 * methods a constant checklist. It then passes three values to the DitaText constructor: a short
 * message, the HTML, and its own method name taken with nameof. The methods share no state and
 * need no call order. They differ only in wording, in parameters, and in whether the short message
 * matches the HTML paragraph or is a separate summary.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no input, so the result never varies. The same text value is passed as the short
        /// message and placed in the HTML paragraph, so the two match.
        /// </summary>
        public static DitaText FehlendeRuecklaufbeimischung()
        {
            string text = @"Non viene collegato alcun tubo di ritorno dell'additivo.";
            // Verbatim interpolated template. Doubled quotes emit literal quotation marks, and the
            // doubled braces around the CSS rule come out as single { } instead of being read as
            // holes, so {text} is the only substitution. The string starts right after $@", so the
            // HTML begins with a line break and keeps the source indentation. Every method repeats
            // this template, so a layout change must be made in each one.
            string ditaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";


            // nameof yields the literal method name, so renaming the method also changes the third
            // value handed to DitaText.
            return new DitaText(text, ditaHtml, nameof(FehlendeRuecklaufbeimischung));
        }

        /// <summary>
        /// The arguments fill the sentence in the order Block, Layer, Handle. A null argument
        /// interpolates as an empty string instead of throwing.
        /// </summary>
        public static DitaText FehlendesBauteilFuerBlock(string Block, string Layer, string Handle)
        {
            string text = $"Per il blocco \"{Block} (layer: '{Layer}' / handle: '{Handle}') non viene memorizzato alcun componente.";
            string ditaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";

            // Passes text itself, so the short message and the HTML paragraph carry the identical
            // interpolated sentence.
            return new DitaText(text, ditaHtml, nameof(FehlendesBauteilFuerBlock));
        }

        public static DitaText FehlendesPartnersymbolRegulierventil()
        {
            // This instruction only goes into the HTML paragraph. The short message is the
            // different literal written at the return.
            string text = @"Si prega di inserire una valvola di intercettazione di sezione accanto alla valvola di bilanciamento.";
            string ditaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";

            // The short message states that the partner symbol is missing, while the HTML asks for
            // an added valve. Editing one string leaves the other unchanged.
            return new DitaText("Manca il simbolo del partner per la valvola di bilanciamento.", ditaHtml, nameof(FehlendesPartnersymbolRegulierventil));
        }

        public static DitaText FehlendesRegulierventil()
        {
            // HTML-only explanation. The short summary passed at the return is a separate literal.
            string text = @"Ogni circuito di circolazione richiede almeno una valvola di regolazione termica o statica.";
            string ditaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";

            return new DitaText("Manca una valvola di regolazione.", ditaHtml, nameof(FehlendesRegulierventil));
        }

        /// <summary>
        /// bauteilAnzahl reaches only the short message. The HTML paragraph is the fixed
        /// explanation and is the same for every call.
        /// </summary>
        public static DitaText FehlendeVolumenAngabe(string bauteilAnzahl)
        {
            string text = @"La specifica del contenuto è necessaria per la corretta progettazione del vaso di espansione a membrana.";
            string ditaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";

            // Worked example: with bauteilAnzahl "3" the short message reads "Il contenuto manca
            // per i componenti 3.", and the HTML still holds only the constant explanation.
            return new DitaText($@"Il contenuto manca per i componenti {bauteilAnzahl}.", ditaHtml, nameof(FehlendeVolumenAngabe));
        }

        public static DitaText FehlerBeimLadenDerBauteilBeschriftungsmerkmale(string Fehlermeldung)
        {
            // Builds the sentence by concatenation, not interpolation. If Fehlermeldung is null,
            // string + null adds nothing, so only the prefix remains.
            string text = @"Errore nel caricamento delle caratteristiche di etichettatura dei componenti e delle sezioni: " + Fehlermeldung; // Fehler beim Laden der Bauteil-Beschriftungsmerkmale: {Fehlermeldung}
            string ditaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";

            // The short message uses a shorter prefix than the HTML paragraph, and both end with
            // the same Fehlermeldung. For "x", the short message is "Errore nel caricamento delle
            // sezioni e dei componenti: x".
            return new DitaText(@"Errore nel caricamento delle sezioni e dei componenti: " + Fehlermeldung, ditaHtml, nameof(FehlerBeimLadenDerBauteilBeschriftungsmerkmale));
        }

        /// <summary>
        /// All three values appear both in the HTML and in the short message. The short message has
        /// no link or extra formatting.
        /// </summary>
        public static DitaText FehlerBeimLadenDerProduktDatenVonBauteil(string Bauteil, string DatanormLink, string Fehlerbeschreibung)
        {
            // Single quotes around Bauteil and DatanormLink are literal characters.
            // Fehlerbeschreibung is followed by a period, so a description that already ends with
            // one produces two.
            string text = $@"Errore durante l'inizializzazione dei dati del prodotto del componente '{Bauteil}'. Identificatore prodotto: '{DatanormLink}'. Dettagli: {Fehlerbeschreibung}.";
            string ditaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";

            // Rebuilds the same sentence instead of reusing text. Both copies must be edited
            // together to keep the short message and the HTML equal.
            return new DitaText($@"Errore durante l'inizializzazione dei dati del prodotto del componente '{Bauteil}'. Identificatore prodotto: '{DatanormLink}'. Dettagli: {Fehlerbeschreibung}.", ditaHtml, nameof(FehlerBeimLadenDerProduktDatenVonBauteil));
        }

        /// <summary>
        /// Parameterless. The HTML holds only the short request to check the drawing, while the
        /// short message names the incorrectly connected section.
        /// </summary>
        public static DitaText FehlerhaftAngeschlosseneTeilstrecke()
        {
            string text = @"Controllare il disegno.";
            string ditaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";

            return new DitaText(@"Sezione collegata in modo errato.", ditaHtml, nameof(FehlerhaftAngeschlosseneTeilstrecke));
        }

        /// <summary>
        /// Both counts arrive as strings and are printed as given, so any formatting such as
        /// thousand separators is up to the caller.
        /// </summary>
        public static DitaText FestgelegteAnzahlGeraeteZirkulationKorrigiert(string festgelegteanzahl, string maximaleanzahl)
        {
            // Worked example: festgelegteanzahl "4" and maximaleanzahl "3" give "...è stato
            // corretto da 4 a 3."
            string text = $"Il numero specificato di dispositivi nella stazione dell'acqua dolce è stato corretto da {festgelegteanzahl} a {maximaleanzahl}."; // Die festgelegte Anzahl an Apparaten innerhalb der Frischwasserstation wurde von {festgelegteanzahl} auf {maximaleanzahl} korrigiert.
            string ditaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";


            // Same sentence as text, rebuilt by a second interpolation with the same argument
            // order.
            return new DitaText($"Il numero specificato di dispositivi nella stazione dell'acqua dolce è stato corretto da {festgelegteanzahl} a {maximaleanzahl}.", ditaHtml, nameof(FestgelegteAnzahlGeraeteZirkulationKorrigiert));
        }

        /// <summary>
        /// Four strings are inserted without any unit being added here, so each value must already
        /// carry its unit if one should appear.
        /// </summary>
        public static DitaText FestgelegterApparatHatZuHohenDruckverlust(string apparat, string druckverlust, string auslegungsvolumenstrom, string maximalZulässigerDruckverlust)
        {
            // Inside this verbatim interpolated string the doubled quotes put literal quotation
            // marks around the apparat value. The remaining holes follow the order pressure loss,
            // flow rate, allowed maximum.
            string text = $@"L'unico prodotto disponibile di ""{apparat}"" ha una perdita di pressione di {druckverlust} con una portata volumetrica di {auslegungsvolumenstrom}, che supera la perdita di pressione massima consentita {maximalZulässigerDruckverlust}."; // Der einzig verfügbare Apparat "{apparat}" hat einen Druckverlust von {druckverlust} bei einem Auslegungsvolumenstrom von {auslegungsvolumenstrom}, womit der maximal zulässige Druckverlust von {maximalZulässigerDruckverlust} überschritten wird.
            string ditaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";

            // Short message and HTML paragraph carry the identical sentence, so both show all four
            // values.
            return new DitaText($@"L'unico prodotto disponibile di ""{apparat}"" ha una perdita di pressione di {druckverlust} con una portata volumetrica di {auslegungsvolumenstrom}, che supera la perdita di pressione massima consentita {maximalZulässigerDruckverlust}.", ditaHtml, nameof(FestgelegterApparatHatZuHohenDruckverlust));
        }

        /// <summary>
        /// All four parameters feed only the short message. No text variable exists, and the HTML
        /// is the same checklist on every call.
        /// </summary>
        public static DitaText FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGross(string maximale_Fliessgeschwindigkeit, string Nennweite, string Fliessgeschwindigkeit_von_groesstem_Rohr, string Volumenstrom)
        {

            // The paragraph content is a nested regular interpolated string with no holes. Its
            // \r\n escapes therefore become real CR LF line breaks, and its four-item <ul> markup
            // is written into the HTML as is.
            string ditaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controllare     <ul>\r\n  <li>i materiali dei tubi utilizzati</li>\r\n  <li>la determinazione dei diametri nominali nelle sezioni precedenti</li>\r\n  <li>i flussi volumetrici</li>\r\n  <li>il percorso del tubo</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>";

            // Worked example: Nennweite "50" and Volumenstrom "2 l/s" produce "...con il diametro
            // nominale DN 50 (... con 2 l/s)." The parenthesis holds the largest pipe's velocity
            // followed by the flow rate.
            return new DitaText($@"Massima. La velocità di flusso massima di {maximale_Fliessgeschwindigkeit} è superata con il diametro nominale DN {Nennweite} ({Fliessgeschwindigkeit_von_groesstem_Rohr} con {Volumenstrom}).", ditaHtml, nameof(FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGross));
        }

        /// <summary>
        /// Variant of the method above with an extra auswahlGrund. The HTML checklist is
        /// byte-for-byte the same, so only the short message differs.
        /// </summary>
        public static DitaText FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGrossTw(string auswahlGrund, string maximale_Fliessgeschwindigkeit, string Nennweite, string Fliessgeschwindigkeit_von_groesstem_Rohr, string Volumenstrom)
        {

            string ditaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controllare     <ul>\r\n  <li>i materiali dei tubi utilizzati</li>\r\n  <li>la determinazione dei diametri nominali nelle sezioni precedenti</li>\r\n  <li>i flussi volumetrici</li>\r\n  <li>il percorso del tubo</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>";


            // auswahlGrund is placed right after "velocità di flusso" and before "di" plus the
            // maximum velocity. An empty auswahlGrund leaves two adjacent spaces.
            return new DitaText($@"Max. La velocità di flusso {auswahlGrund} di {maximale_Fliessgeschwindigkeit} è superata con il diametro nominale DN {Nennweite} ({Fliessgeschwindigkeit_von_groesstem_Rohr} con {Volumenstrom}).", ditaHtml, nameof(FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGrossTw));
        }

        /// <summary>
        /// The three parameters reach only the short message. The HTML carries the fixed advice to
        /// check the configured velocities and pipe series.
        /// </summary>
        public static DitaText FliessgeschwindigkeitMinUnterschritten(string geschwindigkeitAktuell, string teilstreckenTyp, string geschwindigkeitMin)
        {
            string text = $"Controllare le velocità di flusso impostate nelle opzioni e, se necessario, selezionare file di tubi adeguati.";
            string ditaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";

            // The holes are filled in the order current velocity, section type, minimum velocity.
            // The bracketed reference at the end is a fixed literal and appears only in the short
            // message.
            return new DitaText($@"La velocità di flusso {geschwindigkeitAktuell} nella sezione di tipo '{teilstreckenTyp}' è troppo bassa. Deve essere almeno {geschwindigkeitMin}. [DIN 1986-100 | Paragrafo 14.1.5.3]", ditaHtml, nameof(FliessgeschwindigkeitMinUnterschritten));
        }

        /// <summary>
        /// Reports that a high zeta value lowered the allowed velocity. Both the original limit and
        /// the reduced limit are shown so the reader can compare them.
        /// </summary>
        public static DitaText FliessgeschwZuGrossWegenZetawertZuGross(string teilstreckenNummer, string maxFließgeschwindigkeitGemäßRohrFilter, string maxGeschwindigkeitBeiGroßemZetaWert, string maxZetaWertFürGroßeFließgeschwindigkeiten)
        {
            // Worked example: section "12", limits "2.0 m/s" and "1.5 m/s", and zeta "5" give
            // "...per la sezione 12. ... di 2.0 m/s è stata ridotta a 1.5 m/s a causa di un valore
            // zeta >= 5."
            string text = $"La velocità massima di flusso non è rispettata per la sezione {teilstreckenNummer}. La velocità massima di flusso specificata di {maxFließgeschwindigkeitGemäßRohrFilter} è stata ridotta a {maxGeschwindigkeitBeiGroßemZetaWert} a causa di un valore zeta >= {maxZetaWertFürGroßeFließgeschwindigkeiten}.";
            string ditaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";

            return new DitaText($@"La velocità massima di flusso non è rispettata per la sezione {teilstreckenNummer}. La velocità massima di flusso specificata di {maxFließgeschwindigkeitGemäßRohrFilter} è stata ridotta a {maxGeschwindigkeitBeiGroßemZetaWert} a causa di un valore zeta >= {maxZetaWertFürGroßeFließgeschwindigkeiten}.", ditaHtml, nameof(FliessgeschwZuGrossWegenZetawertZuGross));
        }

        /// <summary>
        /// Parameterless. The short message and the HTML paragraph hold the same literal sentence.
        /// </summary>
        public static DitaText FliesswegEnthaeltKeinenVerbraucher()
        {
            string text = @"Il percorso di flusso non contiene utenze."; // Dieser Fließweg enthält keinen Verbraucher.
            string ditaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";

            return new DitaText(@"Il percorso di flusso non contiene utenze.", ditaHtml, nameof(FliesswegEnthaeltKeinenVerbraucher));
        }

        /// <summary>
        /// Anzahl is a string, so no check happens here that it really exceeds one. The sentence is
        /// printed with whatever value is passed.
        /// </summary>
        public static DitaText FliesswegEnthaeltZuVieleVerbraucher(string Anzahl)
        {
            // Worked example: Anzahl "2" gives "Il percorso di flusso contiene 2 utenze. Ne è
            // consentita solo una."
            string text = $@"Il percorso di flusso contiene {Anzahl} utenze. Ne è consentita solo una."; // Fließweg enthält {Anzahl} Verbraucher. Es sind nur einer zulässig.
           
            string ditaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";

            return new DitaText($@"Il percorso di flusso contiene {Anzahl} utenze. Ne è consentita solo una.", ditaHtml, nameof(FliesswegEnthaeltZuVieleVerbraucher));
        }

        /// <summary>
        /// Parameterless. The short message repeats the HTML sentence as a separate literal, so
        /// both literals must be kept in step.
        /// </summary>
        public static DitaText FliesswegFalschInPwccEingebunden()
        {
            string text = @"Il percorso di flusso non è integrato correttamente nel circuito dell'acqua fredda."; // Dieser Fließweg wurde nicht korrekt in den PWCC eingebunden.
            string ditaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";

            return new DitaText(@"Il percorso di flusso non è integrato correttamente nel circuito dell'acqua fredda.", ditaHtml, nameof(FliesswegFalschInPwccEingebunden));
        }

        /// <summary>
        /// Fehlermeldung is appended after a colon and a space. A null or empty argument leaves the
        /// sentence ending in ": ".
        /// </summary>
        public static DitaText FliesswegNichtDimensionierbar(string Fehlermeldung)
        {
            string text = $@"Percorso di flusso non dimensionabile: {Fehlermeldung}";
            string ditaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";

            return new DitaText($@"Percorso di flusso non dimensionabile: {Fehlermeldung}", ditaHtml, nameof(FliesswegNichtDimensionierbar));
        }

        /// <summary>
        /// The sentence has no closing period in either the short message or the HTML.
        /// </summary>
        public static DitaText FliesswegOhneStartbauteil()
        {
            string text = @"Percorso di flusso senza componente iniziale";
            string ditaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";

            return new DitaText(@"Percorso di flusso senza componente iniziale", ditaHtml, nameof(FliesswegOhneStartbauteil)); 
        }

        /// <summary>
        /// Fixed rule text used for both the short message and the HTML paragraph.
        /// </summary>
        public static DitaText FliesswegVentilHkMitThermostatventil()
        {
            string text = @"Il percorso del flusso di riscaldamento con radiatore a valvola non deve contenere una valvola termostatica aggiuntiva.";
            string ditaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";

            return new DitaText(@"Il percorso del flusso di riscaldamento con radiatore a valvola non deve contenere una valvola termostatica aggiuntiva.", ditaHtml, nameof(FliesswegVentilHkMitThermostatventil));
        }

        /// <summary>
        /// This method and the smaller-size variant below produce identical sentences. Only the
        /// nameof value passed to DitaText tells them apart.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitGroessererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            // The message prepends "DN " to Nennweite, so a value that already starts with DN
            // would show the prefix twice.
            string text = $"\"{Bauteil}\" non è disponibile nella larghezza della sezione nominale. È progettato in DN {Nennweite}.";        // „{Bauteil}“ gibt es nicht in der passenden Nennweite. Es wird mit DN {Nennweite} gerechnet.
            string ditaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";

            return new DitaText($"\"{Bauteil}\" non è disponibile nella larghezza della sezione nominale. È progettato in DN {Nennweite}.", ditaHtml, nameof(FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitGroessererNennweiteWeiterGerechnet));
        }

        /// <summary>
        /// Same wording as the larger-size variant above. Only the third DitaText argument differs.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitKleinererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            string text = $"\"{Bauteil}\" non è disponibile nella larghezza della sezione nominale. È progettato in DN {Nennweite}.";    // „{Bauteil}“ gibt es nicht in der passenden Nennweite. Es wird mit DN {Nennweite} gerechnet.
            string ditaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";

            return new DitaText($"\"{Bauteil}\" non è disponibile nella larghezza della sezione nominale. È progettato in DN {Nennweite}.", ditaHtml, nameof(FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitKleinererNennweiteWeiterGerechnet));
        }

        /// <summary>
        /// This method and its smaller-size counterpart below produce the same sentence. The nameof
        /// value is the only thing that distinguishes the two results.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInGroessererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            string text = $"\"{Bauteil}\" non è disponibile nella larghezza della sezione nominale. È progettato come prodotto neutro nel DN {Nennweite}.";
            string ditaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";

            return new DitaText($"\"{Bauteil}\" non è disponibile nella larghezza della sezione nominale. È progettato come prodotto neutro nel DN {Nennweite}.", ditaHtml, nameof(FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInGroessererNennweiteWeiterGerechnet));
        }

        /// <summary>
        /// Identical text to the larger-size neutral-product variant. Only the method name passed
        /// as the third argument differs.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInKleinererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            string text = $"\"{Bauteil}\" non è disponibile nella larghezza della sezione nominale. È progettato come prodotto neutro nel DN {Nennweite}.";
            string ditaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";

            return new DitaText($"\"{Bauteil}\" non è disponibile nella larghezza della sezione nominale. È progettato come prodotto neutro nel DN {Nennweite}.", ditaHtml, nameof(FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInKleinererNennweiteWeiterGerechnet));
        }

        /// <summary>
        /// Takes no size parameter. Unlike the four preceding variants, the message names only the
        /// component and says a neutral product was used.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktWeiterGerechnet(string Bauteil)
        {
            string text = $"Il prodotto selezionato non è stato trovato per il componente \"{Bauteil}\". Il calcolo è proseguito con il prodotto neutro corrispondente.";
            string ditaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";

            return new DitaText($"Il prodotto selezionato non è stato trovato per il componente \"{Bauteil}\". Il calcolo è proseguito con il prodotto neutro corrispondente.", ditaHtml, nameof(FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktWeiterGerechnet));
        }

        /// <summary>
        /// The message states that the calculation goes on with zeta 0. This method only builds the
        /// text and does not set any zeta value itself.
        /// </summary>
        public static DitaText FuerDasBauteilIstKeinZetawertHinterlegt(string Bauteil, string Nennweite)
        {
            // Worked example: Bauteil "V1" and Nennweite "25" give "Non viene memorizzato alcun
            // valore zeta per il componente "V1" nel DN 25. ..."
            string text = $"Non viene memorizzato alcun valore zeta per il componente \"{Bauteil}\" nel DN {Nennweite}. Il calcolo viene continuato con un valore zeta pari a 0.";
            string ditaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";

            return new DitaText($"Non viene memorizzato alcun valore zeta per il componente \"{Bauteil}\" nel DN {Nennweite}. Il calcolo viene continuato con un valore zeta pari a 0.", ditaHtml, nameof(FuerDasBauteilIstKeinZetawertHinterlegt));
        }

        /// <summary>
        /// Aussendurchmesser is printed after "di" with no unit added, so the caller's string
        /// decides how the diameter is shown.
        /// </summary>
        public static DitaText FuerDiesenRohraussendurchmesserGibtEsKeineDaemmung(string Aussendurchmesser)
        {
            string text = $"Non c'è isolamento per il diametro esterno del tubo di {Aussendurchmesser}."; // Für diesen Rohraußendurchmesser gibt es keine Dämmung.
            string ditaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";

            return new DitaText($"Non c'è isolamento per il diametro esterno del tubo di {Aussendurchmesser}.", ditaHtml, nameof(FuerDiesenRohraussendurchmesserGibtEsKeineDaemmung));
        }
    }
}
