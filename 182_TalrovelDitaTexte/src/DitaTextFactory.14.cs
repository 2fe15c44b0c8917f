/*
 * Builds Italian-language DitaText messages about pipe, valve, drainage and labelling checks. Each
 * public static method passes three things to the DitaText constructor: a caption, an HTML page,
 * and a string key that matches the method's own name. The HTML page comes from one shared
 * template that string.Format fills through its single {0} slot with a body text. Methods with
 * string parameters format those values into the caption, and sometimes into the body; the others
 * return fixed texts. The class has no fields, so every call creates a new object and the methods
 * can be called in any order.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no input and returns fixed texts, so repeated calls produce equal caption, markup
        /// and key values.
        /// </summary>
        public static DitaText RBZ_UmlueftungZwischenVerbraucher()
        {
            // The template is a verbatim string, so each doubled quote becomes one quote character
            // and the markup starts with a line break before <html>. The CSS braces are doubled
            // because string.Format would otherwise read "{ font-family" as a format item and
            // throw a FormatException. Only {0} is a real slot, and it receives the body sentence.
            return new DitaText(
                caption: "La circolazione dell'aria non può essere collocata tra le ultime due utenze.",
                ditaMarkup: string.Format(
        @"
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
            "Si prega di correggere il disegno."), "RBZ_UmlueftungZwischenVerbraucher");
        }

        /// <summary>
        /// Returns a fixed message whose body only asks for the drawing to be corrected; the
        /// caption alone names the actual problem.
        /// </summary>
        public static DitaText RBZ_VerbraucherImAusfaedelungsbereich()
        {
            // The third argument repeats the method name as a plain literal. Renaming the method
            // does not change that string, so the two must be edited together to keep matching.
            return new DitaText(
                caption: "Non ci devono essere utenze nell'area di filettatura.",
                ditaMarkup: string.Format(@"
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
            "Si prega di correggere il disegno."),
                "RBZ_VerbraucherImAusfaedelungsbereich"
            );
        }

        /// <summary>
        /// Returns a fixed message; its body wording differs slightly from the two methods above
        /// even though the request is the same.
        /// </summary>
        public static DitaText RBZ_VertikaleLeitungZuNaheAnAnschluss()
        {
            // The caption and the body are independent literals, so changing one has no effect on
            // the other.
            return new DitaText(
                caption: "Un tubo verticale in entrata si trova nell'area di un collegamento di un componente.",
                ditaMarkup: string.Format(@"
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
            "Correggere il disegno."),
                "RBZ_VertikaleLeitungZuNaheAnAnschluss"
            );
        }

        /// <summary>
        /// All seven values are strings and are inserted exactly as given. No rounding, unit
        /// handling or range check happens here, so any number formatting must already be done
        /// before the call.
        /// </summary>
        public static DitaText RegulierVentilAusserhalbVonAutoritaetsBereich(
            string ventilBezeichnung,
            string autoritaetMax,
            string autoritaetMin,
            string autoritaetMaxKv,
            string autoritaetMinKv,
            string ventilAutoritaet,
            string ventilAutoritaetKv
        )
        {
            // The caption slots are filled in parameter order: name, max, min, maxKv, minKv,
            // operating authority, operating Kv. For example, ventilBezeichnung "V1",
            // autoritaetMax "60" and autoritaetMin "25" give "valvola 'V1' da 60-25%", with the
            // max argument printed first. A null argument prints as an empty string. The body text
            // contains a <ul> list that goes into the {0} slot without escaping, so it renders as
            // a list inside the paragraph.
            return new DitaText(
                caption:
                    string.Format("La gamma di autorità della valvola '{0}' da {1}-{2}% (valore Kv {3}-{4} m³/h) è in uscita. Punto di funzionamento: {5}% (valore Kv {6} m³/h).",
                    ventilBezeichnung,
                    autoritaetMax,
                    autoritaetMin,
                    autoritaetMaxKv,
                    autoritaetMinKv,
                    ventilAutoritaet,
                    ventilAutoritaetKv
                ),
                ditaMarkup: string.Format(@"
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
            string.Format(@"Verificare l'utilizzo di una tecnologia di controllo aggiuntiva.      <ul>
  <li>Utilizzare una regolazione multistadio con un elemento di controllo a monte.</li>
  <li>Adattare il percorso delle tubazioni.</li>
  <li>Modificare la sequenza dei prodotti.</li>
  <li>Modificare il campo di autorità ammissibile nelle opzioni di progettazione.</li>
</ul>",
                    ventilBezeichnung,
                autoritaetMax,
                    autoritaetMin,
                    autoritaetMaxKv,
                    autoritaetMinKv,
                    ventilAutoritaet,
                    ventilAutoritaetKv
                )
            ),
                "RegulierVentilAusserhalbVonAutoritaetsBereich"
            );
        }

        /// <summary>
        /// Takes the allowed limit and the actual value as preformatted strings, in that order.
        /// </summary>
        public static DitaText RegulierventilDifferenzDruckBereichUebergabeUeberschritten(
            string MaxDifferenzdruck,
            string Differenzdruck
        )
        {
            // The caption and the body come from identical format calls, so the same sentence
            // appears twice. For example, "3 bar" and "3,5 bar" give "...consentita di 3 bar viene
            // superata dalla valvola di regolazione (3,5 bar)." in both places.
            return new DitaText(
                caption:
                    string.Format("La contropressione massima consentita di {0} viene superata dalla valvola di regolazione ({1}).",
                    MaxDifferenzdruck,
                    Differenzdruck
                ),
                ditaMarkup: string.Format(@"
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
                    string.Format("La contropressione massima consentita di {0} viene superata dalla valvola di regolazione ({1}).",
                    MaxDifferenzdruck,
                    Differenzdruck
                    )
            ),
                "RegulierventilDifferenzDruckBereichUebergabeUeberschritten"
            );
        }

        /// <summary>
        /// Counterpart of the exceeded case above, taking the lower limit first and the actual
        /// value second.
        /// </summary>
        public static DitaText RegulierventilDifferenzDruckBereichUebergabeUnterschritten(
            string MinDifferenzdruck,
            string Differenzdruck
        )
        {
            // As in the exceeded case, the caption and the body repeat one format call. A wording
            // change has to be made in both string literals, or the two texts will drift apart.
            return new DitaText(
                caption:
                    string.Format("La contropressione minima consentita di {0} è inferiore alla valvola di regolazione ({1}).",
                    MinDifferenzdruck,
                    Differenzdruck
                ),
                ditaMarkup: string.Format(@"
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
                    string.Format("La contropressione minima consentita di {0} è inferiore alla valvola di regolazione ({1}).",
                    MinDifferenzdruck,
                    Differenzdruck
                    )
            ),
                "RegulierventilDifferenzDruckBereichUebergabeUnterschritten"
            );
        }

        /// <summary>
        /// Returns a fixed message whose caption ends with a bracketed standard reference, while
        /// the body explains where the pipes belong.
        /// </summary>
        public static DitaText ReinigungsrohreAmEndeDerFallleitung()
        {
            // The body string has no placeholders of its own. The outer string.Format only places
            // it into the template's {0} slot.
            return new DitaText(
                caption:
                    "I tubi di pulizia devono essere previsti all'estremità di un pluviale [DIN 1986-100 | Paragrafo 6.6]",
                ditaMarkup: string.Format(@"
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
            "I tubi di pulizia nei pluviali o nelle chiusure delle tubazioni devono essere previsti in punti accessibili al passaggio da un tubo verticale a un tubo collettore." 
            ),
            "ReinigungsrohreAmEndeDerFallleitung"
            );
        }

        /// <summary>
        /// The 20-metre spacing is part of the text and is not a parameter, so this method never
        /// varies with the actual pipe length.
        /// </summary>
        public static DitaText ReinigungsverschlüsseAlle20Meter()
        {
            // Both the caption and the body state "20", so changing the interval means editing
            // both literals.
            return new DitaText(
                caption:
                    "I tappi di pulizia nelle tubazioni interrate e nei collettori devono essere previsti almeno ogni 20 metri. [DIN 1986-100 | Paragrafo 6.6]",
                ditaMarkup: string.Format(@"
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
            "Per consentire la pulizia della tubatura, è necessario prevedere tappi di pulizia ogni 20 metri."),
            "ReinigungsverschlüsseAlle20Meter"
            );
        }

        /// <summary>
        /// Same pattern as the 20-metre rule, with the 60-metre figure fixed in the text.
        /// </summary>
        public static DitaText ReinigungsverschlüsseOhneRichtungsänderungenAbDN200Alle60Meter()
        {
            // The caption and the body each mention 60 m on their own; neither is derived from the
            // other.
            return new DitaText(
                caption:
                    "I pozzetti con flusso aperto devono essere previsti ogni 60 m nelle tubazioni interrate senza cambi di direzione. [DIN 1986-100 | Paragrafo 6.6]",
                ditaMarkup: string.Format(@"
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
            "Ogni 60 m devono essere previsti dei tappi di pulizia per consentire la pulizia della tubatura."),
            "ReinigungsverschlüsseOhneRichtungsänderungenAbDN200Alle60Meter"
            );
        }

        /// <summary>
        /// Same pattern as the 20- and 60-metre rules, with a 40-metre spacing.
        /// </summary>
        public static DitaText ReinigungsverschlüsseOhneRichtungsänderungenBisDN150Alle40Meter()
        {
            // The body sentence is the only argument to string.Format, and it lands unchanged in
            // the paragraph.
            return new DitaText(
                caption:
                    "Le chiusure di pulizia nelle tubazioni interrate senza cambi di direzione devono essere previste almeno ogni 40 metri. [DIN 1986-100 | Paragrafo 6.6]",
                ditaMarkup: string.Format(@"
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
                    "Per consentire la pulizia della tubatura, è necessario prevedere tappi di pulizia ogni 40 metri."
                ),
                "ReinigungsverschlüsseOhneRichtungsänderungenBisDN150Alle40Meter"
            );
        }

        /// <summary>
        /// Returns a fixed message where the caption and the body carry the same sentence.
        /// </summary>
        public static DitaText RlvBefindetSichNichtInVerbraucherTeilstrecke()
        {
            // The repeated sentence is written out twice as separate literals, so editing the
            // caption does not update the body.
            return new DitaText(
                caption: "Il raccordo di ritorno non si trova sulla stessa sezione (tubo di collegamento) del radiatore associato.",
                ditaMarkup: string.Format(@"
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
            "Il raccordo di ritorno non si trova sulla stessa sezione (tubo di collegamento) del radiatore associato."),
            "RlvBefindetSichNichtInVerbraucherTeilstrecke"
            );
        }

        /// <summary>
        /// Returns a fixed message with the same sentence in the caption and the body.
        /// </summary>
        public static DitaText RohrIstNichtGesetztObwohlDieTeilstreckeBereitsDimensioniertWurde()
        {
            // As in the previous method, the caption and the body are duplicate literals that must
            // be kept in step by hand.
            return new DitaText(
                caption: "Il tubo non viene impostato, anche se la sezione è già stata dimensionata.",
                ditaMarkup: string.Format(@"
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
            "Il tubo non viene impostato, anche se la sezione è già stata dimensionata."),
            "RohrIstNichtGesetztObwohlDieTeilstreckeBereitsDimensioniertWurde"
            );
        }

        /// <summary>
        /// Returns a fixed message; the caption reports the exceeded output count and the body
        /// suggests changing the pipe route.
        /// </summary>
        public static DitaText RohrKreuzungsPunktWirdNichtUnterstuetzt()
        {
            // The body names two alternatives in one sentence, and both go into the single {0}
            // slot.
            return new DitaText(
                caption: " Il numero di uscite supera le uscite massime dei raccordi immagazzinati.",
                ditaMarkup: string.Format(@"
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
            "Correggere il percorso delle tubazioni in modo da ridurre il numero di uscite o collegare i tubi continui in modo che non ci siano cortocircuiti."),
            "RohrKreuzungsPunktWirdNichtUnterstuetzt"
            );
        }

        /// <summary>
        /// Returns a fixed message; the body adds a hint to check the section length and the number
        /// of bends.
        /// </summary>
        public static DitaText RohrlaengeKleiner0()
        {
            // The markup argument and the key are the second and third constructor arguments,
            // passed after the named arguments.
            return new DitaText(
            caption: "La lunghezza dei tubi non può essere determinata a causa dei raccordi.",
            ditaMarkup: string.Format(@"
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
            "Non è possibile determinare la lunghezza dei tubi a causa dei raccordi. Controllare la lunghezza della sezione e il numero di curve.")
            , "RohrlaengeKleiner0"
            );
        }

        /// <summary>
        /// Returns a fixed message whose body spans three sentences in one paragraph.
        /// </summary>
        public static DitaText RohrnetzMagFehlt()
        {
            // The body is a regular string literal, so each \" becomes a quote character around
            // the quoted term. Those quotes appear as plain characters in the HTML text.
            return new DitaText(
                caption: "Per la rete di tubazioni del sistema di distribuzione idraulica è necessario un vaso di espansione a membrana.",
                ditaMarkup: string.Format(@"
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
                    "È necessario un vaso di espansione a diaframma per ogni generatore termico. Un vaso di espansione a diaframma è necessario anche per il resto della rete di distribuzione. Questo \"vaso di espansione a membrana della rete di tubazioni\" deve essere separato dai generatori termici da una valvola di intercettazione oltre alla valvola di chiusura."
                ),
                "RohrnetzMagFehlt"
            );
        }

        /// <summary>
        /// The series name appears in both the caption and the body, built by the same format call.
        /// </summary>
        public static DitaText RohrreiheNichtGefunden(string Rohrreihe)
        {
            // For example, Rohrreihe "PE-X" gives "Serie di tubi PE-X non trovata." A null value
            // prints as an empty string, which leaves two spaces between "tubi" and "non".
            return new DitaText(
                caption: string.Format("Serie di tubi {0} non trovata.", Rohrreihe),
                ditaMarkup: string.Format(@"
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
            string.Format("Serie di tubi {0} non trovata.", Rohrreihe)),
            "RohrreiheNichtGefunden"
            );
        }

        /// <summary>
        /// Returns a fixed message; the caption states where the device was found and the body
        /// states where it is usually placed.
        /// </summary>
        public static DitaText RueckflussVerhindererImVorlauf()
        {
            // The body has no format items, so string.Format only inserts it into the template.
            return new DitaText(
                caption: "Nel tubo di mandata è presente un dispositivo blocca-riflusso.",
                ditaMarkup: string.Format(@"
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
            "I dispositivi blocca-riflusso sono solitamente installati nel tubo di ritorno."),
            "RueckflussVerhindererImVorlauf"
            );
        }

        /// <summary>
        /// Takes the supply temperature first and the return temperature second, both as
        /// preformatted strings.
        /// </summary>
        public static DitaText RuecklaufTemperaturGroesserVorlauftemperatur(
            string vorlauftemperatur,
            string rücklauftemperatur
        )
        {
            // The caption joins them with a slash, so "70" and "55" give "(temperatura di sistema
            // 70/55)". The body sentence keeps its leading and trailing spaces inside the
            // paragraph.
            return new DitaText(
                caption:
                    string.Format("Verificare la plausibilità delle voci di temperatura (temperatura di sistema {0}/{1})",
                    vorlauftemperatur, rücklauftemperatur),
                ditaMarkup: string.Format(@"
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
            string.Format("  Le temperature di mandata devono sempre essere maggiori di quelle di ritorno.   ", vorlauftemperatur, rücklauftemperatur))
        , "RuecklaufTemperaturGroesserVorlauftemperatur");
        }

        /// <summary>
        /// Returns a fixed message whose caption gives the DN 100 minimum and a standard reference.
        /// The body points to the pipe-series options.
        /// </summary>
        public static DitaText SammelanschlussLeitungMitMehrAlsZweiWcsZuKlein()
        {
            // The body literal is the only value substituted into the template.
            return new DitaText(
                caption: "Una tubazione di collegamento collettiva con più di 2 WC deve essere progettata con un diametro minimo di DN 100. [DIN 1986-100 | Paragrafo 14.1.3.3]",
                ditaMarkup: string.Format(@"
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
                    "Nelle opzioni, selezionare le serie di tubi che contengono i diametri nominali richiesti (o superiori)."
                ),
            "SammelanschlussLeitungMitMehrAlsZweiWcsZuKlein"
            );
        }

        /// <summary>
        /// Returns a fixed message with the DN 50 minimum written into the caption text.
        /// </summary>
        public static DitaText SammelLeitungMindestensDN50()
        {
            // The body wording matches the DN 100 message except for one noun, and the two are
            // maintained separately.
            return new DitaText(
                caption: "Un tubo collettore deve avere un diametro nominale minimo di DN 50. [DIN 1986-100 | Paragrafo 14.1.3.3]",
                ditaMarkup: string.Format(@"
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
                    "Nelle opzioni, selezionare le serie di tubi che contengono le larghezze nominali richieste (o superiori)."
                ),
            "SammelLeitungMindestensDN50"
            );
        }

        /// <summary>
        /// Returns a fixed message whose caption requires a shaft and whose body speaks of cleaning
        /// closures.
        /// </summary>
        public static DitaText SchachtNachKanalanschlussErforderlich()
        {
            // Both texts are plain literals with no format items.
            return new DitaText(
                caption:
                    "È necessario prevedere un pozzetto all'esterno dell'edificio davanti alla fognatura pubblica. [DIN 1986-100 | Paragrafo 6.6]",
                ditaMarkup: string.Format(@"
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
            "È necessario prevedere tappi di pulizia per consentire la pulizia della tubatura."),
            "SchachtNachKanalanschlussErforderlich"
            );
        }

        /// <summary>
        /// Takes the pressure-stage number as a string and uses it only in the caption.
        /// </summary>
        public static DitaText Spueltechnik_SpuelrelevanteVerbraucherEingeplant_SimulationVerwenden(
            string druckstufenNummer
        )
        {
            // For example, druckstufenNummer "2" ends the caption with "in fase di pressione 2."
            // The body sentence has no format item.
            return new DitaText(
                caption:
                    string.Format("La simulazione non è ancora stata eseguita per il sistema di lavaggio in fase di pressione {0}.",
                    druckstufenNummer),
                 ditaMarkup: string.Format(@"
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
            string.Format("Si prega di verificare la tecnologia di lavaggio nella simulazione.", druckstufenNummer)),
            "Spueltechnik_SpuelrelevanteVerbraucherEingeplant_SimulationVerwenden"
            );
        }

        /// <summary>
        /// Takes the slave count first and the master count second, as strings.
        /// </summary>
        public static DitaText Spueltechnik_ZuVieleTeilnehmerFuerCANBus(
            string AnzahlSlaves,
            string AnzahlMaster
        )
        {
            // The caption and the body are produced by the same format call. For example, "70" and
            // "1" give "Slaves: 70. Master: 1." in both. The limit of 62 appears only as text;
            // this method performs no count check.
            return new DitaText(
                caption:
                    string.Format("Troppi partecipanti al CAN bus. Slaves: {0}. Master: {1}. Per ogni master è possibile collegare un massimo di 62 partecipanti al bus CAN. Cambiare uno slave in master. Oppure modificare la proprietà 'Control added' in 'Yes' per un componente con connessione master assegnata.",
                    AnzahlSlaves, AnzahlMaster),
                ditaMarkup: string.Format(@"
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
            string.Format("Troppi partecipanti al CAN bus. Slaves: {0}. Master: {1}. Per ogni master è possibile collegare un massimo di 62 partecipanti al bus CAN. Cambiare uno slave in master. Oppure modificare la proprietà 'Control added' in 'Yes' per un componente con connessione master assegnata.", AnzahlSlaves, AnzahlMaster)),
            "Spueltechnik_ZuVieleTeilnehmerFuerCANBus"
            );
        }

        /// <summary>
        /// Builds a success message rather than a problem report. The lower bound comes first.
        /// </summary>
        public static DitaText StrangregulierVentileInAutoritaetsBereich_Success(
            string autoritaetMin,
            string autoritaetMax
        )
        {
            // The caption and the body are the same sentence. For example, "25" and "60" give
            // "nell'intervallo di autorità di 25-60%."
            return new DitaText(
                caption:
                    string.Format("Tutte le valvole di bilanciamento rientrano nell'intervallo di autorità di {0}-{1}%.",
                    autoritaetMin, autoritaetMax),
                ditaMarkup: string.Format(@"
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
            string.Format("Tutte le valvole di bilanciamento rientrano nell'intervallo di autorità di {0}-{1}%.", autoritaetMin, autoritaetMax)),
            "StrangregulierVentileInAutoritaetsBereich_Success"
            );
        }

        /// <summary>
        /// Returns a fixed message; the body is a short instruction without final punctuation.
        /// </summary>
        public static DitaText StrangSymboleGeschosshoeheUeberschritten()
        {
            // The instruction fills the {0} slot as it is.
            return new DitaText(
                caption: "La lunghezza della linea supera l'altezza del telaio del piano e viene ignorata per la creazione del simbolo della linea.",
                ditaMarkup: string.Format(@"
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
            "Accorciare la lunghezza della linea"),
            "StrangSymboleGeschosshoeheUeberschritten"
            );
        }

        /// <summary>
        /// Returns a fixed message with the same sentence in the caption and the body.
        /// </summary>
        public static DitaText StrangsymboleSindNurInnerhalbVonEtagenrahmenZulaessig()
        {
            // The duplicated sentence is stored in two literals.
            return new DitaText(
                caption: "I simboli delle linee sono consentiti solo all'interno di una cornice di piani.",
                ditaMarkup: string.Format(@"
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
            "I simboli delle linee sono consentiti solo all'interno di una cornice di piani."),
            "StrangsymboleSindNurInnerhalbVonEtagenrahmenZulaessig"
            );
        }

        /// <summary>
        /// Returns a fixed timeout message used for both the caption and the body.
        /// </summary>
        public static DitaText SucheAdapterkombinationTimeout()
        {
            // No duration is included, because the method takes no parameters.
            return new DitaText(
                caption: "La ricerca della combinazione di adattatori è stata annullata (timeout).",
                ditaMarkup: string.Format(@"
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
            "La ricerca della combinazione di adattatori è stata annullata (timeout)."),
            "SucheAdapterkombinationTimeout"
            );
        }

        /// <summary>
        /// Returns a fixed message with the same sentence in the caption and the body.
        /// </summary>
        public static DitaText TeilstreckeBestehtNurAusGeneriertenBauteilen()
        {
            // As with the other duplicated texts, the two literals are independent.
            return new DitaText(
                caption: "La sezione consiste solo di componenti generati.",
                ditaMarkup: string.Format(@"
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
            "La sezione consiste solo di componenti generati."),
            "TeilstreckeBestehtNurAusGeneriertenBauteilen"
            );
        }

        /// <summary>
        /// Takes the name of the labelling attribute and shows it only in the caption.
        /// </summary>
        public static DitaText TeilstreckenBeschriftungsAttributNichtBerechenbar(
            string PropertyName
        )
        {
            // The caption is a regular string, so \" produces quotes around the name. For example,
            // "DN" gives 'contiene l'attributo "DN"'. The body sentence has no format item.
            return new DitaText(
                caption:
                    string.Format("L'impostazione dell'etichettatura contiene l'attributo \"{0}\", che non è disponibile per la sezione da etichettare.",
                    PropertyName),
                ditaMarkup: string.Format(@"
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
            string.Format("Si prega di modificare le impostazioni di etichettatura.", PropertyName)),
            "TeilstreckenBeschriftungsAttributNichtBerechenbar"
            );
        }
    }
}
