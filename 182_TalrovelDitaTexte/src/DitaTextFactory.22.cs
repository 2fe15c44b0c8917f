/*
 * Builds Italian user-facing messages as DitaText objects, one static factory method per message
 * in this part of the partial class; the messages cover ring lines, pressure levels and
 * water-volume checks. Every method creates a new DitaText from three arguments: a one-line text,
 * a complete HTML page that wraps one paragraph in the same head and stylesheet link, and a string
 * key that matches the method's name exactly. Methods with string parameters splice those values
 * into the one-line text, the paragraph or both, so callers must format numbers and units
 * beforehand. No state is shared, so calls can come in any order.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Returns the message for a ring outlet that is not connected to the pipe network. Its
        /// one-line text and paragraph are identical to those of
        /// BitteSchliessenSieDenAusgangDesStroemungsteilersAn, so only the third argument tells the
        /// two results apart.
        /// </summary>
        public static DitaText BitteSchliessenSieDenAbgangDesStroemungsteilersAn()
        {
            // The HTML is an interpolated verbatim string. Doubled quotes become single quotes,
            // and the doubled braces in the CSS rule become literal braces. Undoubling those
            // braces would make the compiler read the CSS as an interpolation hole and fail to
            // compile. The paragraph text is inserted as a constant string hole.
            return new DitaText("L'uscita dell'anello non è collegata alla rete di tubazioni.",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Collegare l'uscita del divisore di flusso o del tee dell'anello alla rete di tubazioni."}</p>
    </div>
  </body>
</html>", "BitteSchliessenSieDenAbgangDesStroemungsteilersAn");
        }

        /// <summary>
        /// Gives the same two texts as the Abgang variant, but with its own key string. Callers
        /// that group or filter results by that key will treat the two messages as different
        /// entries.
        /// </summary>
        public static DitaText BitteSchliessenSieDenAusgangDesStroemungsteilersAn()
        {
            // The key is a plain string literal, not nameof. Renaming the method leaves the key
            // unchanged unless it is edited by hand as well.
            return new DitaText("L'uscita dell'anello non è collegata alla rete di tubazioni.",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Collegare l'uscita del divisore di flusso o del tee dell'anello alla rete di tubazioni."}</p>
    </div>
  </body>
</html>", "BitteSchliessenSieDenAusgangDesStroemungsteilersAn");
        }

        /// <summary>
        /// Reports an unconnected ring inlet. The one-line text and the paragraph use the inlet
        /// wording instead of the outlet wording of the two methods above.
        /// </summary>
        public static DitaText BitteSchliessenSieDenEingangDesStroemungsteilersAn()
        {
            // The head block, with its charset meta tag, stylesheet link and inline font rule, is
            // repeated in every method. A change to the page layout has to be made in each factory
            // method separately.
            return new DitaText("L'ingresso dell'anello non è collegato alla rete di tubazioni.",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Collegare l'ingresso del divisore di flusso o del tee dell'anello alla rete di tubazioni."}</p>
    </div>
  </body>
</html>", "BitteSchliessenSieDenEingangDesStroemungsteilersAn");
        }

        /// <summary>
        /// Uses the word "accesso" in the one-line text. Its paragraph is the same inlet
        /// instruction as BitteSchliessenSieDenEingangDesStroemungsteilersAn, so both methods give
        /// the same advice under different keys.
        /// </summary>
        public static DitaText BitteSchliessenSieDenZugangDesStroemungsteilersAn()
        {
            return new DitaText("L'accesso dell'anello non è collegato alla rete di tubazioni.",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Collegare l'ingresso del divisore di flusso o del tee dell'anello alla rete di tubazioni."}</p>
    </div>
  </body>
</html>", "BitteSchliessenSieDenZugangDesStroemungsteilersAn");
        }

        /// <summary>
        /// Reports that flow velocities in the ring network cannot be kept. It takes no parameters,
        /// so every call produces equal content.
        /// </summary>
        public static DitaText DieFliessgeschwindigkeitenInDerRingleitungKoennenNichtEingehaltenWerden()
        {
            // The paragraph repeats the one-line text word for word instead of adding
            // instructions, which is also true of several methods below.
            return new DitaText("Le velocità di flusso nella rete ad anello non possono essere mantenute.",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Le velocità di flusso nella rete ad anello non possono essere mantenute."}</p>
    </div>
  </body>
</html>", "DieFliessgeschwindigkeitenInDerRingleitungKoennenNichtEingehaltenWerden");
        }

        /// <summary>
        /// Reports incorrect volume flows calculated for the ring-line design. The same sentence is
        /// used as both the one-line text and the HTML body.
        /// </summary>
        public static DitaText DieFuerDieRingleitungsauslegungBerechnetenVolumenstroemeSindFehlerhaft()
        {
            return new DitaText("I flussi volumetrici calcolati per il progetto della linea ad anello non sono corretti.",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"I flussi volumetrici calcolati per il progetto della linea ad anello non sono corretti."}</p>
    </div>
  </body>
</html>", "DieFuerDieRingleitungsauslegungBerechnetenVolumenstroemeSindFehlerhaft");
        }

        /// <summary>
        /// Reports that pressure reducers are not allowed in a ring pipe. The message itself
        /// carries no location, so the caller must add whatever identifies the faulty component.
        /// </summary>
        public static DitaText DruckRegulierungInRing()
        {
            return new DitaText("I riduttori di pressione non sono ammessi in una conduttura ad anello.",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"I riduttori di pressione non sono ammessi in una conduttura ad anello."}</p>
    </div>
  </body>
</html>", "DruckRegulierungInRing");
        }

        /// <summary>
        /// Reports that a consumer supplied by the ring must not belong to any usage unit. It is
        /// built the same way as the other methods that take no parameters.
        /// </summary>
        public static DitaText EinVomRingVersorgterVerbraucherDarfKeinerNutzungseinheitAngehoeren()
        {
            return new DitaText("Un'utenza fornita dall'anello non deve appartenere ad alcuna unità di utilizzo.",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Un'utenza fornita dall'anello non deve appartenere ad alcuna unità di utilizzo."}</p>
    </div>
  </body>
</html>", "EinVomRingVersorgterVerbraucherDarfKeinerNutzungseinheitAngehoeren");
        }

        /// <summary>
        /// The one-line text ends with a bracketed source tag, while the paragraph asks the user to
        /// remove the appliance. The two parts of this message therefore differ, unlike the
        /// echo-style methods.
        /// </summary>
        public static DitaText EsDuerfenKeineApparateInEinemRingVerwendetWerden()
        {
            // The bracketed tag is part of the literal one-line text, so it always appears in the
            // output and is never added by a parameter.
            return new DitaText("L'apparato della rete ad anello non è supportato. [TELVIRO]",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Si prega di rimuovere l'apparecchio dalla rete ad anello."}</p>
    </div>
  </body>
</html>", "EsDuerfenKeineApparateInEinemRingVerwendetWerden");
        }

        /// <summary>
        /// Reports that no ring was found between outlet and inlet. The paragraph tells the user to
        /// look for unconnected pipes or defects.
        /// </summary>
        public static DitaText EsWurdeKeinRingZwischenAbgangUndZugangErkannt()
        {
            return new DitaText("Non è stato riconosciuto alcun collegamento tra l'uscita e l'ingresso dell'anello. [TELVIRO]",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Si prega di controllare la rete ad anello per verificare la presenza di tubi non collegati o di difetti."}</p>
    </div>
  </body>
</html>", "EsWurdeKeinRingZwischenAbgangUndZugangErkannt");
        }

        /// <summary>
        /// The count of rings arrives as a string and is used only in the one-line text. The HTML
        /// paragraph is fixed and never mentions the count.
        /// </summary>
        public static DitaText EsWurdenMehrereRingeZwischenAbgangUndZugangErkannt(string anzahlRinge)
        {
            // The one-line text is a verbatim interpolated string, so anzahlRinge is inserted as
            // given. For example, "3" produces "...elementi 3 sono stati...". A null argument
            // becomes an empty string under C# interpolation, which leaves a double space in the
            // sentence.
            return new DitaText($@"Sono stati rilevati i seguenti elementi {anzahlRinge} sono stati riconosciuti anelli tra l'uscita e l'ingresso. [TELVIRO]",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controllare il passaggio dei cavi dell'anello e verificare che non vi siano collegamenti non autorizzati. L'anello non deve essere collegato alla rete elettrica."}</p>
    </div>
  </body>
</html>", "EsWurdenMehrereRingeZwischenAbgangUndZugangErkannt");
        }

        /// <summary>
        /// Reports a filter placed after the pressure-level change. The paragraph tells the user to
        /// install it before the pressure-reducing unit.
        /// </summary>
        public static DitaText FilterHinterDruckregulierungseinheitNichtEmpfohlen()
        {
            // The paragraph is an instruction and not a repeat of the one-line text, so the two
            // HTML and plain-text outputs carry different content.
            return new DitaText("Il filtro è stato pianificato dopo la modifica dello stadio di pressione. [TELVIRO]",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Il filtro deve essere installato prima della DEA o del riduttore di pressione per evitare l'usura dei raccordi e ridurre le perdite di pressione."}</p>
    </div>
  </body>
</html>", "FilterHinterDruckregulierungseinheitNichtEmpfohlen");
        }

        /// <summary>
        /// Reports that only VAV may be used inside the ring. The one-line text ends with the
        /// bracketed source tag, and the paragraph does not.
        /// </summary>
        public static DitaText ImRingDuerfenNurVavVerwendetWerden()
        {
            return new DitaText("Nell'anello è possibile utilizzare solo la VAV. [TELVIRO]",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Nell'anello è possibile utilizzare solo la VAV."}</p>
    </div>
  </body>
</html>", "ImRingDuerfenNurVavVerwendetWerden");
        }

        /// <summary>
        /// Builds an internal-error message saying that the circulation flow direction must not
        /// change during the volume-flow distribution calculation. The paragraph repeats the
        /// one-line text.
        /// </summary>
        public static DitaText Internal_DieFliessrichtungDerZirkulationDarfBeiDerBerechnungDerVolumenstromverteilungNichtVeraendertWerden()
        {
            // The paragraph is written as an interpolated string with no holes, so it evaluates to
            // the same constant text as a plain literal would.
            return new DitaText("Errore interno: la direzione del flusso di circolazione non deve essere modificata durante il calcolo della distribuzione del flusso volumetrico.",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Errore interno: la direzione del flusso di circolazione non deve essere modificata durante il calcolo della distribuzione del flusso volumetrico."}</p>
    </div>
  </body>
</html>", "Internal_DieFliessrichtungDerZirkulationDarfBeiDerBerechnungDerVolumenstromverteilungNichtVeraendertWerden");
        }

        /// <summary>
        /// The pressure-loss value passed in is inserted into both the one-line text and the
        /// paragraph. Both outputs therefore show the same value the caller formatted.
        /// </summary>
        public static DitaText Internal_EsKonnteKeineNullstelleGefundenWerden(string Druckverlust)
        {
            // The parameter is interpolated twice, once per output. For example, passing "120 Pa"
            // gives "...una perdita di pressione di 120 Pa." in both places. A null argument
            // leaves the sentence ending in "di .".
            return new DitaText($"Non è stato possibile trovare un punto zero. È stata invece calcolata una perdita di pressione di {Druckverlust}.",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Non è stato possibile trovare un punto zero. È stata invece calcolata una perdita di pressione di {Druckverlust}."}</p>
    </div>
  </body>
</html>", "Internal_EsKonnteKeineNullstelleGefundenWerden");
        }

        /// <summary>
        /// Wraps a caller-supplied error text with the name of a pass-through section. The same
        /// composed sentence fills both outputs.
        /// </summary>
        public static DitaText Internal_HardyCross(string Fehlermeldung, string Durchgangsteilstrecke)
        {
            // The result starts directly with Fehlermeldung, followed by a fixed label. For
            // example, ("Divergenza", "T12") yields "Divergenza Sezione di passaggio: T12.". The
            // caller's text should therefore end with its own punctuation.
            return new DitaText($"{Fehlermeldung} Sezione di passaggio: {Durchgangsteilstrecke}.",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{Fehlermeldung} Sezione di passaggio: {Durchgangsteilstrecke}."}</p>
    </div>
  </body>
</html>", "Internal_HardyCross");
        }

        /// <summary>
        /// Reports an invalid ring with no outgoing pipe found. It takes no parameters and repeats
        /// its one-line text in the paragraph.
        /// </summary>
        public static DitaText KeinRingAbgangGefunden()
        {
            return new DitaText("Anello non valido: non è stato trovato alcun tubo in uscita dall'anello.",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Anello non valido: non è stato trovato alcun tubo in uscita dall'anello."}</p>
    </div>
  </body>
</html>", "KeinRingAbgangGefunden");
        }

        /// <summary>
        /// Five preformatted strings fill the one-line text: the limit, the medium, the actual
        /// velocity, the nominal diameter and the volume flow, in that order. The HTML paragraph is
        /// a fixed checklist that uses none of them.
        /// </summary>
        public static DitaText MaximaleFliessgeschwindigkeitUeberschritten(string maximale_Fliessgeschwindigkeit, string Medium, string Fliessgeschwindigkeit, string Nennweite, string Volumenstrom)
        {
            // Arguments are placed by position in the sentence. For example, ("2,0 m/s", "PWC",
            // "2,4 m/s", "20", "0,5 l/s") gives "...di 2,0 m/s è superata in PWC sezione... (2,4
            // m/s per DN 20 e 0,5 l/s).". The "DN " prefix is supplied here, so callers pass only
            // the number.
            return new DitaText($"Massima. La velocità di flusso massima di {maximale_Fliessgeschwindigkeit} è superata in {Medium} sezione principale ad anello ({Fliessgeschwindigkeit} per DN {Nennweite} e {Volumenstrom}).",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controllare     <ul>\r\n  <li>i materiali dei tubi utilizzati</li>\r\n  <li>la determinazione dei diametri nominali</li>\r\n  <li>i flussi volumetrici</li>\r\n  <li>il percorso delle tubazioni</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>", "MaximaleFliessgeschwindigkeitUeberschritten");
        }

        /// <summary>
        /// Takes the rule limit and the actual water content as strings. Both appear only in the
        /// one-line text, which ends with a bracketed standard reference.
        /// </summary>
        public static DitaText MaximalZulaessigerPwcWasserinhaltUeberschritten(string maximaler_Wasserinhalt, string tatsaechlicher_WasserInhalt)
        {
            // The paragraph suggests changing pipe length or nominal diameter, or planning forced
            // flow through circulation or flushing. It contains no parameter values.
            return new DitaText($"La regola {maximaler_Wasserinhalt} viene superata nel tubo di collegamento individuale PWC ({tatsaechlicher_WasserInhalt}). [DIN 1988-200 | Paragrafo 8.1]",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controllare la lunghezza del tubo e il diametro nominale o pianificare un flusso forzato attraverso la circolazione (PWH) o la tecnologia di lavaggio (PWC).   "}</p>
    </div>
  </body>
</html>", "MaximalZulaessigerPwcWasserinhaltUeberschritten");
        }

        /// <summary>
        /// Success counterpart of MaximalZulaessigerPwcWasserinhaltUeberschritten. It takes only
        /// the rule limit, because no single pipe is at fault.
        /// </summary>
        public static DitaText MaximalZulaessigerPwcWasserinhaltUeberschritten_Success(string maximaler_Wasserinhalt)
        {
            // The limit appears in both outputs, but only the one-line text carries the bracketed
            // standard reference. The paragraph omits it.
            return new DitaText($"La regola {maximaler_Wasserinhalt} è rispettata per tutti i tubi di collegamento individuali PWC. [DIN 1988-200 | Paragrafo 8.1]",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"La regola {maximaler_Wasserinhalt} è rispettata per tutti i tubi di collegamento individuali PWC."}</p>
    </div>
  </body>
</html>", "MaximalZulaessigerPwcWasserinhaltUeberschritten_Success");
        }

        /// <summary>
        /// Takes four preformatted strings: the allowed static pressure, the medium, the component
        /// and the excess. They are inserted only into the one-line text, in that order.
        /// </summary>
        public static DitaText MaximalZulaessigerRuhedruckUeberschritten(string maximaler_Druck, string Medium, string Bauteil, string Druckueberschuss)
        {
            // The paragraph is a fixed list of six items. Its \r\n escapes, inside a regular
            // interpolated string, produce real CR LF characters between the list tags, while the
            // outer page's line breaks come from the verbatim source text.
            return new DitaText($"La pressione di riposo massima consentita di {maximaler_Druck} è superata nel collegamento {Medium} di {Bauteil} da {Druckueberschuss}. [DIN EN 806-2 | Paragrafo 16.1]",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controllare     <ul>\r\n  <li>la pressione minima di alimentazione dello stadio di pressione</li>\r\n  <li>la pressione massima di riposo delle utenze nelle opzioni di progetto</li>\r\n  <li>l'altezza geodetica dell'utenza</li>\r\n  <li>il percorso delle tubazioni o la struttura della rete</li>\r\n  <li>la pressione minima di alimentazione dell'utenza</li>\r\n  <li>la necessità di un riduttore di pressione</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>", "MaximalZulaessigerRuhedruckUeberschritten");
        }

        /// <summary>
        /// Success counterpart of MaximalZulaessigerRuhedruckUeberschritten. It takes no parameters
        /// and states that the limit holds at all draw-off points.
        /// </summary>
        public static DitaText MaximalZulaessigerRuhedruckUeberschritten_Success()
        {
            return new DitaText("La pressione di riposo massima consentita viene mantenuta in tutti i punti di prelievo. [DIN EN 806-2 | Paragrafo 16.1]",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"La pressione di riposo massima consentita viene mantenuta in tutti i punti di prelievo."}</p>
    </div>
  </body>
</html>", "MaximalZulaessigerRuhedruckUeberschritten_Success");
        }

        /// <summary>
        /// Reports that flow paths ending in the same B valve belong to different pressure levels.
        /// The paragraph restates the rule without the bracketed tag.
        /// </summary>
        public static DitaText MehrAlsEineDruckstufeInSpuelAnlage()
        {
            return new DitaText("Tutti i percorsi di flusso che terminano nella stessa valvola B devono appartenere allo stesso stadio di pressione. [TELVIRO]",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Tutti i percorsi di flusso che terminano nella stessa valvola B devono appartenere allo stesso stadio di pressione."}</p>
    </div>
  </body>
</html>", "MehrAlsEineDruckstufeInSpuelAnlage");
        }

        /// <summary>
        /// The first diameter is the larger one in the current ring section and the second belongs
        /// to the preceding section. Swapping the arguments would invert the stated comparison.
        /// </summary>
        public static DitaText NennweitenVergroesserungImRing(string Nennweite1, string Nennweite2)
        {
            // For example, ("25", "20") yields "Aumento del diametro nominale dell'anello: DN 25 è
            // maggiore del DN 20 della sezione precedente." The same sentence is produced for both
            // outputs.
            return new DitaText($"Aumento del diametro nominale dell'anello: DN {Nennweite1} è maggiore del DN {Nennweite2} della sezione precedente.",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Aumento del diametro nominale dell'anello: DN {Nennweite1} è maggiore del DN {Nennweite2} della sezione precedente."}</p>
    </div>
  </body>
</html>", "NennweitenVergroesserungImRing");
        }

        /// <summary>
        /// Takes the rule name and the non-circulating volume. Both go into the one-line text only,
        /// and the paragraph explains how the volume is counted, with a fixed checklist.
        /// </summary>
        public static DitaText PwhLeitungVerstoesstGegen3LiterRegel(string regelName, string Volumen)
        {
            // There is no punctuation between the volume and the bracketed reference. For example,
            // ("3-litri", "4,2 l") gives "...Volume non circolante: 4,2 l [DIN 1988-200 |
            // Paragrafo 9.1]".
            return new DitaText($"La regola {regelName} è superata nel percorso di flusso. Volume non circolante: {Volumen} [DIN 1988-200 | Paragrafo 9.1]",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Nel determinare il volume si tiene conto di tutte le sezioni non circolanti nel percorso di flusso o nell'anello. Verificare     <ul>\r\n  <li>il collegamento di un sistema di circolazione</li>\r\n  <li>il percorso delle tubazioni</li>\r\n  <li>le dimensioni delle sezioni</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>", "PwhLeitungVerstoesstGegen3LiterRegel");
        }

        /// <summary>
        /// Success counterpart of PwhLeitungVerstoesstGegen3LiterRegel. It uses the single
        /// rule-name argument in two different sentences.
        /// </summary>
        public static DitaText PwhLeitungVerstoesstGegen3LiterRegel_Success(string regelName)
        {
            // In the one-line text, regelName reads as a rule name. In the paragraph, the same
            // value follows "inferiore a" and so reads as a volume limit. A value chosen for one
            // position may read oddly in the other.
            return new DitaText($"La regola {regelName} viene rispettata per tutti i percorsi di flusso PWH. [DIN 1988-200 | Paragrafo 9.1]",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Il volume non circolante dei percorsi di flusso PWH è inferiore a {regelName}."}</p>
    </div>
  </body>
</html>", "PwhLeitungVerstoesstGegen3LiterRegel_Success");
        }

        /// <summary>
        /// Reports a ring pipe with no associated pressure level. It repeats its one-line text in
        /// the paragraph.
        /// </summary>
        public static DitaText RingleitungOhneZugehoerigeDruckstufe()
        {
            return new DitaText("Tubo ad anello senza stadio di pressione associato.",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Tubo ad anello senza stadio di pressione associato."}</p>
    </div>
  </body>
</html>", "RingleitungOhneZugehoerigeDruckstufe");
        }

        /// <summary>
        /// Reports a ring without an inspection closure. The paragraph recommends planning a VAV in
        /// the sections after the flow divider.
        /// </summary>
        public static DitaText RingMussZweiVavsEnthalten()
        {
            // The one-line text and the paragraph differ here. Only the one-line text carries the
            // bracketed source tag.
            return new DitaText("Anello senza chiusura di ispezione. [TELVIRO]",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Telviro consiglia di progettare una VAV a scopo di ispezione nelle sezioni successive al divisore di flusso per le reti ad anello."}</p>
    </div>
  </body>
</html>", "RingMussZweiVavsEnthalten");
        }

        /// <summary>
        /// Reports that draw-off profile and discharge-time calculations are not supported for flow
        /// paths with ring main tees. The paragraph lists the two results that are not calculated.
        /// </summary>
        public static DitaText RingTstueckZapfprofilMessage()
        {
            // The paragraph is a plain literal with \r\n escapes, so the embedded list markup is
            // emitted with CR LF line breaks inside the paragraph element.
            return new DitaText("I calcoli del profilo di spillatura e del tempo di espulsione non sono supportati per i percorsi di flusso con tee principali ad anello.",
                $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Il profilo di spillamento e la determinazione del tempo di espulsione non sono supportati per i percorsi di flusso con un tee di linea ad anello. <ul>\r\n  <li>Il tempo di espulsione dopo il ristagno non viene calcolato.</li>\r\n  <li>La classe di comfort VDI6003 non viene calcolata.</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>", "RingTstueckZapfprofilMessage");
        }
    }
}
