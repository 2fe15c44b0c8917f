/*
 * Builds Italian user messages as DitaText values, each holding a one-line summary, an HTML page
 * and a key string. Every method passes three arguments to the DitaText constructor. The first is
 * the plain summary. The second is a verbatim interpolated HTML document with a fixed head (a
 * UTF-8 meta tag, a stylesheet link and an inline body font rule) and one paragraph inside a
 * taskbody div. The third is the method's own name as a literal. String parameters are spliced
 * into the texts by interpolation; some HTML paragraphs repeat the summary, others give fixed
 * advice instead. The methods keep no state, so they can be called in any order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// ProduktLink goes into both the summary and the HTML paragraph, so the same sentence
        /// appears twice. A null argument interpolates as empty text, which leaves the sentence
        /// ending in 'per .'.
        /// </summary>
        public static DitaText MehrAlsEinProduktGefunden(string ProduktLink)
        {
            // The HTML is a verbatim interpolated string, so each literal quote is written as two
            // quotes and the CSS braces are doubled: {{ and }} come out as single braces, while
            // single braces mark a hole. The literal starts right after @" with a line break, so
            // the produced HTML begins with a newline. The paragraph hole holds a nested regular
            // interpolated string, and that is where the argument is inserted.
            return new DitaText($"È stato trovato più di un prodotto per {ProduktLink}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"È stato trovato più di un prodotto per {ProduktLink}."}</p>
    </div>
  </body>
</html>", $"MehrAlsEinProduktGefunden" );
        }

        /// <summary>
        /// Takes no input and both texts are constants, so each call builds a message with the same
        /// content.
        /// </summary>
        public static DitaText MindestensEinAnschlussDesBauteilsKannKeinemLayerZugeordnetWerden()
        {
            // The summary is a plain literal because it has no holes. The HTML hole wraps a
            // constant string whose text equals the summary.
            return new DitaText("Almeno una connessione del componente non può essere chiaramente assegnata a un livello. Collegare solo componenti dello stesso layer.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Almeno una connessione del componente non può essere chiaramente assegnata a un livello. Collegare solo componenti dello stesso layer."}</p>
    </div>
  </body>
</html>", $"MindestensEinAnschlussDesBauteilsKannKeinemLayerZugeordnetWerden" );
        }

        /// <summary>
        /// ursache follows 'Causa:' and is followed by a fixed period in both texts. An argument
        /// that already ends in a period gives two, e.g. "timeout." yields 'Causa: timeout..'.
        /// </summary>
        public static DitaText MindestVolumenstromFuerTurbulenteRingdurchstroemungKonnteNichtErmitteltWerden(string ursache)
        {
            return new DitaText($"Non è stato possibile determinare il flusso volumetrico richiesto a valle per un flusso anulare turbolento. Causa: {ursache}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Non è stato possibile determinare il flusso volumetrico richiesto a valle per un flusso anulare turbolento. Causa: {ursache}."}</p>
    </div>
  </body>
</html>", $"MindestVolumenstromFuerTurbulenteRingdurchstroemungKonnteNichtErmitteltWerden" );
        }

        /// <summary>
        /// Both arguments appear only in the summary, each followed by a fixed percent sign, so
        /// callers pass bare numbers: "10" and "7.5" give 'min. 10% ... (7.5%)'. The HTML paragraph
        /// holds fixed advice about slope and section size and shows neither value.
        /// </summary>
        public static DitaText MinimalerFüllungsgradUnterschritten(string füllingsgradmin, string effektiverFüllungsGrad)
        {
            return new DitaText($"Il livello di riempimento di min. {füllingsgradmin}% non viene raggiunto ({effektiverFüllungsGrad}%).", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Se il livello di riempimento è troppo basso, l'effetto di spugnatura si riduce o non viene più fornito. Controllare la pendenza e le dimensioni della sezione."}</p>
    </div>
  </body>
</html>", $"MinimalerFüllungsgradUnterschritten" );
        }

        /// <summary>
        /// The two bounds go inside square brackets joined by ' - ', and the actual loss follows in
        /// parentheses. With "0.2", "0.5" and "0.7" the summary reads '[0.2 - 0.5] (0.7)'. Any unit
        /// must already be part of the strings.
        /// </summary>
        public static DitaText MischerDruckverlustNichtOptimal(string optimalerDruckVerlustMin, string optimalerDruckVerlustMax, string druckverlust)
        {
            // The nested paragraph string is a regular interpolated string, so its \r\n escapes
            // become real CR LF characters. It embeds a ul list inside the p element, and none of
            // the three values reach the HTML.
            return new DitaText($"La perdita di pressione attraverso il miscelatore non rientra nel valore target di progetto di [{optimalerDruckVerlustMin} - {optimalerDruckVerlustMax}] ({druckverlust}).", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controllare    <ul>\r\n  <li>le portate e la distribuzione della rete</li>\r\n  <li>la sequenza di prodotti impostata o il prodotto impostato</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>", $"MischerDruckverlustNichtOptimal" );
        }

        /// <summary>
        /// Takes no parameters. The HTML lists four supported circuit kinds as li items, while the
        /// summary only states that the circuit was not recognized.
        /// </summary>
        public static DitaText MischerSchaltungNichtErkannt()
        {
            return new DitaText("Il circuito del miscelatore non è stato riconosciuto.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"I circuiti supportati sono:    <ul>\r\n  <li>Circuito di deviazione</li>\r\n  <li>Circuito di miscelazione</li>\r\n  <li>Circuito di bypass</li>\r\n  <li>Circuito di iniezione</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>", $"MischerSchaltungNichtErkannt" );
        }

        /// <summary>
        /// Takes no parameters. The HTML adds a sentence and a three-item list of remedies that the
        /// summary does not contain.
        /// </summary>
        public static DitaText MischerSchaltungsVerkettungUnzulaessig()
        {
            return new DitaText("Riconoscimento dell'interconnessione non consentita dei circuiti.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Quando si collegano i circuiti, le quantità tra i circuiti devono essere variabili o costanti.  <ul>\r\n  <li>Modificare il circuito di conseguenza.</li>\r\n  <li>Controllare il numero di pompe; se necessario, una pompa viene inclusa nel componente di avvio selezionato.</li>\r\n  <li>Separare i circuiti utilizzando un separatore idraulico.</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>", $"MischerSchaltungsVerkettungUnzulaessig" );
        }

        /// <summary>
        /// mischerTemperatur fills the first slot and vorlaufTemperatur the second in both texts.
        /// Nothing here compares the two, so swapped arguments put the temperatures in swapped
        /// places in the message.
        /// </summary>
        public static DitaText MischerVorlaufTemperaturZuGross(string mischerTemperatur, string vorlaufTemperatur)
        {
            return new DitaText($"La temperatura di mandata specificata {mischerTemperatur} del miscelatore è maggiore della temperatura {vorlaufTemperatur} all'ingresso del miscelatore.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"La temperatura di mandata specificata {mischerTemperatur} del miscelatore è maggiore della temperatura {vorlaufTemperatur} all'ingresso del miscelatore."}</p>
    </div>
  </body>
</html>", $"MischerVorlaufTemperaturZuGross" );
        }

        /// <summary>
        /// Rohr is wrapped in escaped double quotes in the summary only, e.g. "R12" gives
        /// 'tubazione "R12"'. The HTML gives a two-item list and an alternative, with no pipe name.
        /// </summary>
        public static DitaText MitDemGewaehltenDaemmungsproduktKannKeineAusreichendeDaemmungErfolgen(string Rohr)
        {
            return new DitaText($"Il prodotto isolante selezionato dal catalogo non può fornire un isolamento sufficiente per la tubazione \"{Rohr}\".", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Si prega di controllare   <ul>\r\n  <li>lo spessore percentuale dell'isolamento</li>\r\n  <li>del prodotto isolante selezionato</li>\r\n</ul>      Oppure passare all'isolamento secondo le norme o manualmente."}</p>
    </div>
  </body>
</html>", $"MitDemGewaehltenDaemmungsproduktKannKeineAusreichendeDaemmungErfolgen" );
        }

        /// <summary>
        /// The summary ends with a bracketed tag after the sentence, and the HTML paragraph leaves
        /// that tag out, so the two texts differ only by that suffix.
        /// </summary>
        public static DitaText MitEtaThermVerbesserteEinregulierungsErgebnisse()
        {
            return new DitaText("Con una valvola EtaTherm, si ottengono migliori risultati di bilanciamento in questa posizione di installazione. [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Con una valvola EtaTherm, si ottengono migliori risultati di bilanciamento in questa posizione di installazione."}</p>
    </div>
  </body>
</html>", $"MitEtaThermVerbesserteEinregulierungsErgebnisse" );
        }

        /// <summary>
        /// Built the same way as the method above: the summary has the bracketed suffix and the
        /// HTML has only the sentence.
        /// </summary>
        public static DitaText MitMultiThermVerbesserteEinregulierungsErgebnisse()
        {
            return new DitaText("In questa posizione di installazione si ottengono risultati di bilanciamento migliori con una valvola Multitherm. [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"In questa posizione di installazione si ottengono risultati di bilanciamento migliori con una valvola Multitherm."}</p>
    </div>
  </body>
</html>", $"MitMultiThermVerbesserteEinregulierungsErgebnisse" );
        }

        /// <summary>
        /// Anzahl is a string, so the caller formats the count. It lands mid-sentence in both
        /// texts, e.g. "3" gives 'sono stati 3 riconosciuti'.
        /// </summary>
        public static DitaText MoeglicheProblemBeiErfassungDerZeichnung(string Anzahl)
        {
            return new DitaText($"I potenziali problemi sono stati {Anzahl} riconosciuti al momento della creazione del disegno.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"I potenziali problemi sono stati {Anzahl} riconosciuti al momento della creazione del disegno."}</p>
    </div>
  </body>
</html>", $"MoeglicheProblemBeiErfassungDerZeichnung" );
        }

        /// <summary>
        /// The DN named as too large comes first and the outgoing section's DN second. Both show
        /// only in the summary, e.g. "50" and "40" give 'il DN 50 è maggiore del DN 40'. The HTML
        /// holds a fixed note.
        /// </summary>
        public static DitaText NennweitenVergroesserungAbgehend(string nennweiteZuGroß, string nennweiteAbgehend)
        {
            return new DitaText($"Allargamento del diametro nominale: il DN {nennweiteZuGroß} è maggiore del DN {nennweiteAbgehend} di una sezione in uscita.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Questo errore deve essere considerato come un avvertimento se è disponibile un calcolo as-built."}</p>
    </div>
  </body>
</html>", $"NennweitenVergroesserungAbgehend" );
        }

        /// <summary>
        /// Mirrors the outgoing variant, with the incoming section's DN as the second argument. The
        /// summary drops the article before the first DN, and the HTML holds its own fixed note.
        /// </summary>
        public static DitaText NennweitenVergroesserungEingehend(string nennweiteZuGroß, string nennweiteEingehend)
        {
            return new DitaText($"Allargamento del diametro nominale: DN {nennweiteZuGroß} è maggiore del DN {nennweiteEingehend} di una sezione in entrata.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Questo errore deve essere considerato come un avvertimento se è disponibile un calcolo delle scorte."}</p>
    </div>
  </body>
</html>", $"NennweitenVergroesserungEingehend" );
        }

        /// <summary>
        /// Follows the same argument pattern as the enlargement messages, with the DN named as too
        /// small first. Its HTML advice is word for word the same as in
        /// NennweitenVerkleinerungEingehend, so a wording change has to be made in both.
        /// </summary>
        public static DitaText NennweitenVerkleinerungAbgehend(string nennweiteZuKlein, string nennweiteAbgehend)
        {
            return new DitaText($"Riduzione del diametro nominale: il DN {nennweiteZuKlein} è inferiore al DN {nennweiteAbgehend} di una sezione in uscita.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Selezionare le serie di tubi nelle opzioni che contengono i diametri nominali richiesti o più grandi e controllare la rete per i diametri nominali specificati."}</p>
    </div>
  </body>
</html>", $"NennweitenVerkleinerungAbgehend" );
        }

        /// <summary>
        /// Incoming counterpart of the method above. Only the section direction in the summary and
        /// the key literal differ.
        /// </summary>
        public static DitaText NennweitenVerkleinerungEingehend(string nennweiteZuKlein, string nennweiteEingehend)
        {
            return new DitaText($"Riduzione del diametro nominale: il DN {nennweiteZuKlein} è inferiore al DN {nennweiteEingehend} di una sezione in ingresso.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Selezionare le serie di tubi nelle opzioni che contengono i diametri nominali richiesti o più grandi e controllare la rete per i diametri nominali specificati."}</p>
    </div>
  </body>
</html>", $"NennweitenVerkleinerungEingehend" );
        }

        /// <summary>
        /// Takes no parameters. The summary states the missing outgoing pipes, while the HTML asks
        /// the user to check the section's connection.
        /// </summary>
        public static DitaText NichtAngeschlosseneLtTeilstrecke()
        {
            return new DitaText("La sezione di ventilazione non ha tubi in uscita.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controllare il collegamento della sezione di ventilazione."}</p>
    </div>
  </body>
</html>", $"NichtAngeschlosseneLtTeilstrecke" );
        }

        /// <summary>
        /// fehlender_Druck is inserted in both texts as a minimum amount. The pressure loss of
        /// later sections is described in words, not computed, so "1.2 bar" gives 'manca almeno 1.2
        /// bar più ...'.
        /// </summary>
        public static DitaText NichtGenuegendDruckInTeilstrecke(string fehlender_Druck)
        {
            return new DitaText($"Pressione insufficiente nella sezione parziale: manca almeno {fehlender_Druck} più la perdita di pressione delle sezioni parziali successive.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Pressione insufficiente nella sezione parziale: manca almeno {fehlender_Druck} più la perdita di pressione delle sezioni parziali successive."}</p>
    </div>
  </body>
</html>", $"NichtGenuegendDruckInTeilstrecke" );
        }

        /// <summary>
        /// medium comes first and anschluss second. Both are inserted into the summary and repeated
        /// verbatim in the HTML paragraph.
        /// </summary>
        public static DitaText NichtVerbundenerAnschluss(string medium, string anschluss)
        {
            return new DitaText($"Connessione non collegata di '{medium} di '{anschluss}'.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Connessione non collegata di '{medium} di '{anschluss}'."}</p>
    </div>
  </body>
</html>", $"NichtVerbundenerAnschluss" );
        }

        /// <summary>
        /// Takes no parameters. The HTML paragraph repeats the summary word for word.
        /// </summary>
        public static DitaText NutzungseinheitenSymbolNichtMehrUnterstuezt()
        {
            return new DitaText("Il simbolo dell'unità di utilizzo non è più supportato. L'unità di utilizzo può ora essere selezionata direttamente nelle proprietà del consumatore.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Il simbolo dell'unità di utilizzo non è più supportato. L'unità di utilizzo può ora essere selezionata direttamente nelle proprietà del consumatore."}</p>
    </div>
  </body>
</html>", $"NutzungseinheitenSymbolNichtMehrUnterstuezt" );
        }

        /// <summary>
        /// OpenPipe1, OpenPipe2 and OpenPipes split the open-end message by count: fixed texts for
        /// one and two ends, while OpenPipes takes the count as a string. Each has its own key
        /// literal.
        /// </summary>
        public static DitaText OpenPipe1()
        {
            return new DitaText("Tubo con 1 estremità aperta", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Tubo con 1 estremità aperta"}</p>
    </div>
  </body>
</html>", $"OpenPipe1" );
        }

        /// <summary>
        /// Differs from OpenPipe1 only in the number, the plural endings and the key.
        /// </summary>
        public static DitaText OpenPipe2()
        {
            return new DitaText("Tubo con 2 estremità aperte", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Tubo con 2 estremità aperte"}</p>
    </div>
  </body>
</html>", $"OpenPipe2" );
        }

        /// <summary>
        /// anzahl is inserted as given, so "5" gives 'un totale di 5 estremità'. The sentence has
        /// no closing period in either text.
        /// </summary>
        public static DitaText OpenPipes(string anzahl)
        {
            return new DitaText($"Ci sono un totale di {anzahl} estremità di tubi aperti", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Ci sono un totale di {anzahl} estremità di tubi aperti"}</p>
    </div>
  </body>
</html>", $"OpenPipes" );
        }

        /// <summary>
        /// Three values fill one long sentence that appears in both texts: vorgabe sits inside the
        /// first quoted option name, followed by the available and then the minimum pressure per
        /// metre. The quotes around the option names are written as \" escapes because these are
        /// regular interpolated strings, unlike the doubled quotes of the surrounding verbatim
        /// HTML.
        /// </summary>
        public static DitaText OptionenDeaktiviertWeilVerfuegbarerDruckZuKlein(string vorgabe, string verfuegbarer_Druck_pro_Meter, string minimaler_Druck_pro_Meter)
        {
            return new DitaText($"Si prega di disattivare le opzioni \"Linee di alimentazione a pavimento e singole per {vorgabe} dimensionate\" e \"Le linee di distribuzione principali tendono a essere più piccole\", in quanto la pressione disponibile nel percorso di flusso più sfavorevole con {verfuegbarer_Druck_pro_Meter} è inferiore a {minimaler_Druck_pro_Meter}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Si prega di disattivare le opzioni \"Linee di alimentazione a pavimento e singole per {vorgabe} dimensionate\" e \"Le linee di distribuzione principali tendono a essere più piccole\", in quanto la pressione disponibile nel percorso di flusso più sfavorevole con {verfuegbarer_Druck_pro_Meter} è inferiore a {minimaler_Druck_pro_Meter}."}</p>
    </div>
  </body>
</html>", $"OptionenDeaktiviertWeilVerfuegbarerDruckZuKlein" );
        }

        /// <summary>
        /// symbolIdOderTeilstreckenTyp and produktfolge appear in single quotes in the summary
        /// only, the second after 'ID='. The HTML gives a fixed request to change the options or
        /// the material configuration.
        /// </summary>
        public static DitaText OptionenProduktNichtVerfuegbar(string symbolIdOderTeilstreckenTyp, string produktfolge)
        {
            return new DitaText($"La sequenza di prodotti impostata nelle opzioni per '{symbolIdOderTeilstreckenTyp}' non è disponibile nella configurazione attuale del materiale (ID='{produktfolge}').", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Si prega di modificare le opzioni di progettazione o di cambiare la configurazione del materiale."}</p>
    </div>
  </body>
</html>", $"OptionenProduktNichtVerfuegbar" );
        }

        /// <summary>
        /// Takes no parameters. The 0 in the name and in the text is part of the fixed wording.
        /// </summary>
        public static DitaText PipeSegmentLaenge0()
        {
            return new DitaText("È stato trovato un segmento di tubo di lunghezza 0.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"È stato trovato un segmento di tubo di lunghezza 0."}</p>
    </div>
  </body>
</html>", $"PipeSegmentLaenge0" );
        }

        /// <summary>
        /// Anschluss is set in single quotes in both texts, e.g. "A1" gives 'collegamento 'A1' non
        /// è impostata'.
        /// </summary>
        public static DitaText PositionVonAnschlussNichtGesetzt(string Anschluss)
        {
            return new DitaText($"Errore di inserimento dati: la posizione del collegamento '{Anschluss}' non è impostata.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Errore di inserimento dati: la posizione del collegamento '{Anschluss}' non è impostata."}</p>
    </div>
  </body>
</html>", $"PositionVonAnschlussNichtGesetzt" );
        }

        /// <summary>
        /// Takes no parameters. Both texts are the same single sentence.
        /// </summary>
        public static DitaText ProblemeBeimKopierenVonTeilstrecken()
        {
            return new DitaText("C'erano problemi quando si copiavano sezioni parziali.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"C'erano problemi quando si copiavano sezioni parziali."}</p>
    </div>
  </body>
</html>", $"ProblemeBeimKopierenVonTeilstrecken" );
        }

        /// <summary>
        /// Bauteilname is wrapped in escaped double quotes in both texts. Like every method here,
        /// its key literal matches its method name.
        /// </summary>
        public static DitaText ProduktFolgeFuerBauteilKannNichtErmitteltWerden(string Bauteilname)
        {
            return new DitaText($"Non è possibile determinare la sequenza di prodotti per il componente \"{Bauteilname}\".", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Non è possibile determinare la sequenza di prodotti per il componente \"{Bauteilname}\"."}</p>
    </div>
  </body>
</html>", $"ProduktFolgeFuerBauteilKannNichtErmitteltWerden" );
        }
    }
}
