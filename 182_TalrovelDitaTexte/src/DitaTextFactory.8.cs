/*
 * Builds Italian user messages for heating, drinking-water and hydrant checks as DitaText objects,
 * with one static factory method per message. Every method passes the same three things to the
 * DitaText constructor: a one-line short text, a complete HTML page whose single paragraph holds
 * either a remedy hint or the short text again, and the method's own name through nameof. Callers
 * supply values such as pressures, speeds, volumes or counts as already formatted strings, which
 * are interpolated unchanged into the text. No method keeps state, so calls can happen in any
 * order, and each call returns a new object.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no arguments, so the message is fixed. The short text and the HTML paragraph are
        /// the same Italian sentence written out twice, so both copies must be edited together to
        /// stay in step. The third constructor argument comes from nameof, so renaming the method
        /// also changes that string.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FuerMindestensEineArmaturKonnteKeinProduktErmitteltWerden()
        {
            // The HTML argument is a verbatim interpolated string, so quotes inside the markup are
            // written as doubled quotes and the CSS braces as doubled braces. Undoubling either
            // would end the literal early or turn the CSS body into an interpolation hole that
            // does not compile. The page starts with a line break because the literal opens right
            // after the $@ quote, and the stylesheet is linked by a relative path.
            return new DitaText("Non è stato possibile determinare alcun prodotto per almeno un raccordo.",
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
        <p class=""p"">{"Non è stato possibile determinare alcun prodotto per almeno un raccordo."}</p>
    </div>
  </body>
</html>",
nameof(FuerMindestensEineArmaturKonnteKeinProduktErmitteltWerden));
        }

        /// <summary>
        /// The part name is quoted inside the short text only. The HTML paragraph gives a general
        /// instruction without the part, so two calls with different parts produce identical HTML.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FussbodenheizungOhneLaenge(string bauteil)
        {
            // The doubled quotes around the hole put literal quotation marks around the part name.
            // For bauteil "FBH 1" the short text reads: riscaldamento a pavimento "FBH 1" non è
            // stata inserita. A null bauteil gives empty quotes, since interpolation writes null
            // as an empty string.
            return new DitaText($@"Nel riscaldamento a pavimento ""{bauteil}"" non è stata inserita la lunghezza del circuito di riscaldamento.",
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
        <p class=""p"">{$@"Inserire la lunghezza del circuito di riscaldamento per il riscaldamento a pavimento."}</p>
    </div>
  </body>
</html>",
nameof(FussbodenheizungOhneLaenge));
        }

        /// <summary>
        /// Same shape as FussbodenheizungOhneLaenge: the part name appears only in the short text
        /// between literal quotation marks, while the HTML carries a fixed request to enter an R
        /// value.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FussbodenheizungOhneRWert(string bauteil)
        {
            return new DitaText($@"Non è stato inserito alcun valore R nel riscaldamento a pavimento ""{bauteil}"".",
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
        <p class=""p"">{$@"Inserire un valore R per il riscaldamento a pavimento."}</p>
    </div>
  </body>
</html>",
nameof(FussbodenheizungOhneRWert));
        }

        /// <summary>
        /// Fixed message with no arguments. The short text states the rule and the HTML paragraph
        /// gives a remedy, so the two are different sentences and the detail view does not repeat
        /// the summary.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText GenauEinePumpeProHydraulischemKreis()
        {
            return new DitaText("In ogni rete idraulica deve essere presente una pompa.",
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
        <p class=""p"">{$@"Aggiungere una pompa o controllare il percorso delle tubazioni."}</p>
    </div>
  </body>
</html>",
nameof(GenauEinePumpeProHydraulischemKreis));
        }

        /// <summary>
        /// Both speeds arrive as strings, so the caller chooses the unit and decimal format.
        /// Example: ("2,4 m/s", "2,0 m/s") gives "La velocità di flusso 2,4 m/s nella sezione è
        /// troppo alta. Non deve superare 2,0 m/s." followed by the bracketed reference, which is
        /// part of the literal and is not built from the arguments.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText GrundleitungFliessgeschwindigkeitMaxÜberschritten(string geschwindigkeitAktuell, string geschwindigkeitMax)
        {
            return new DitaText($@"La velocità di flusso {geschwindigkeitAktuell} nella sezione è troppo alta. Non deve superare {geschwindigkeitMax}. [DIN 1986-100 | Paragrafo 14.1.5.3]",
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
        <p class=""p"">{$@"Selezionare le file di tubi adatti nelle opzioni."}</p>
    </div>
  </body>
</html>",
nameof(GrundleitungFliessgeschwindigkeitMaxÜberschritten));
        }

        /// <summary>
        /// The first argument is the configured limit and the second the value found. The short
        /// text places restdruck before the parentheses and vorhandenerRestdruck inside them, so
        /// swapping the arguments swaps the numbers in the sentence.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HeizungRestdruckUeberschritten(string restdruck, string vorhandenerRestdruck)
        {
            // The HTML paragraph embeds a ul list inside the interpolated hole, so the list markup
            // travels as part of the paragraph text. The run of spaces and the line breaks inside
            // that literal are kept verbatim in the output.
            return new DitaText($@"La pressione residua di {restdruck} impostata nelle opzioni è superata ({vorhandenerRestdruck}).",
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
        <p class=""p"">{$@"Verificare l'utilizzo di una tecnologia di regolazione aggiuntiva.     <ul>
  <li>Ridurre la pressione residua tramite il raccordo a vite di ritorno.</li>
  <li>Utilizzare una regolazione multistadio con un'unità di controllo a monte.</li>
</ul>"}</p>
    </div>
  </body>
</html>",
nameof(HeizungRestdruckUeberschritten));
        }

        /// <summary>
        /// A result message built with the same shape as the error messages. maxRestDruck is
        /// inserted twice, once in the short text and once in the HTML paragraph, so a value like
        /// "12 mbar" appears in both views.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HeizungRestdruckUeberschritten_Success(string maxRestDruck)
        {
            // The value goes into the HTML without any encoding, so a string containing < or &
            // reaches the markup unchanged.
            return new DitaText($@"È stato effettuato il bilanciamento idraulico. La deviazione massima è {maxRestDruck}.",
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
        <p class=""p"">{$@"È stato effettuato il bilanciamento idraulico. La deviazione massima è {maxRestDruck}."}</p>
    </div>
  </body>
</html>",
nameof(HeizungRestdruckUeberschritten_Success));
        }

        /// <summary>
        /// Fixed message; the short text and the HTML paragraph are the same sentence.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HeizungsFliesswegEnthaeltKeinenWaermeerzeuger()
        {
            return new DitaText("Il percorso del flusso di riscaldamento non include un generatore di calore.",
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
        <p class=""p"">{$@"Il percorso del flusso di riscaldamento non include un generatore di calore."}</p>
    </div>
  </body>
</html>",
nameof(HeizungsFliesswegEnthaeltKeinenWaermeerzeuger));
        }

        /// <summary>
        /// The short text is written as an interpolated verbatim string but has no holes. Any
        /// literal brace added to it later must be doubled, and so must any double quote.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HeizungsFliesswegEnthaeltMehrAlsEineRücklaufverschraubung()
        {
            return new DitaText($@"Il percorso del flusso di riscaldamento contiene più di un raccordo di ritorno.",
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
        <p class=""p"">{$@"Il percorso del flusso di riscaldamento contiene più di un raccordo di ritorno."}</p>
    </div>
  </body>
</html>",
nameof(HeizungsFliesswegEnthaeltMehrAlsEineRücklaufverschraubung));
        }

        /// <summary>
        /// One of three fixed messages about a flow path holding more than one part of a given
        /// kind. Their method names, and so their nameof strings, differ only in the trailing part
        /// name.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HeizungsFliesswegEnthaeltMehrAlsEinTeilstreckentrennendesVentil()
        {
            return new DitaText($@"Il percorso del flusso di riscaldamento contiene più di una valvola di intercettazione a separazione di sezione.",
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
        <p class=""p"">{$@"Il percorso del flusso di riscaldamento contiene più di una valvola di intercettazione a separazione di sezione."}</p>
    </div>
  </body>
</html>",
nameof(HeizungsFliesswegEnthaeltMehrAlsEinTeilstreckentrennendesVentil));
        }

        /// <summary>
        /// Same pattern as the two methods before it: no arguments, and the same text in the short
        /// text and the HTML paragraph.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HeizungsFliesswegEnthaeltMehrAlsEinThermostatventil()
        {
            return new DitaText($@"Il percorso del flusso di riscaldamento contiene più di una valvola termostatica.",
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
        <p class=""p"">{$@"Il percorso del flusso di riscaldamento contiene più di una valvola termostatica."}</p>
    </div>
  </body>
</html>",
nameof(HeizungsFliesswegEnthaeltMehrAlsEinThermostatventil));
        }

        /// <summary>
        /// Anzahl is a string, not a number, so the caller decides how the count is written. For
        /// "3" the sentence reads "Un percorso di flusso con generatori 3 in serie non è
        /// supportato." Parameter names are part of the public signature, so renaming Anzahl breaks
        /// any caller that passes it as a named argument.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HeizungsFliesswegEnthaeltZuVieleWaermeerzeuger(string Anzahl)
        {
            return new DitaText($@"Un percorso di flusso con generatori {Anzahl} in serie non è supportato.",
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
        <p class=""p"">{$@"Verificare che la direzione del flusso verso le utenze sia sempre chiaramente definita."}</p>
    </div>
  </body>
</html>",
nameof(HeizungsFliesswegEnthaeltZuVieleWaermeerzeuger));
        }

        /// <summary>
        /// The withdrawal flow fills the first hole and the firefighting water demand the second,
        /// matching their order in the sentence. The HTML gives a remedy sentence that uses neither
        /// value.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HydrantEntnahmeVolumenstromKleinerLoeschwasserbedarf(string EntnahmeVolumenstrom, string Löschwasserbedarf)
        {
            return new DitaText($@"Il volume di prelievo dell'impianto di acqua potabile di {EntnahmeVolumenstrom} è inferiore in una sezione rispetto al fabbisogno di acqua di estinzione di {Löschwasserbedarf}. [DIN 1988-600 | Paragrafo 4.2]",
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
        <p class=""p"">{$@"Il sistema di tubazioni deve essere modificato strutturalmente o gli idranti a muro devono essere alimentati tramite un sistema di pressurizzazione separato in conformità alla norma DIN 14462."}</p>
    </div>
  </body>
</html>",
nameof(HydrantEntnahmeVolumenstromKleinerLoeschwasserbedarf));
        }

        /// <summary>
        /// The three strings fill the sentence in order: limit, component, excess. Example: ("8
        /// bar", "Idrante 2", "0,5 bar") yields "La pressione di flusso massima consentita di 8 bar
        /// da Idrante 2 è superata da 0,5 bar." followed by the fixed bracketed reference.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HydrantFliessdruckUeberschritten(string maximaler_Druck, string Bauteil, string Druckueberschuss)
        {
            // The checklist in the HTML is static; none of the three arguments appears in the
            // detail view.
            return new DitaText($@"La pressione di flusso massima consentita di {maximaler_Druck} da {Bauteil} è superata da {Druckueberschuss}. [DIN 14462 | Paragrafo 4.1.4]",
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
        <p class=""p"">{$@"Controllare     <ul>
  <li>la pressione minima di alimentazione dello stadio di pressione</li>
  <li>la pressione massima di flusso dell'idrante nelle opzioni di progetto</li>
  <li>l'altezza geodetica dell'idrante</li>
  <li>il percorso delle tubazioni o la struttura della rete</li>
  <li>la pressione minima di alimentazione dell'idrante</li>
  <li>la necessità di un riduttore di pressione</li>
</ul>"}</p>
    </div>
  </body>
</html>",
nameof(HydrantFliessdruckUeberschritten));
        }

        /// <summary>
        /// Matches HydrantFliessdruckUeberschritten except that it names the rest pressure instead
        /// of the flow pressure, both in the short text and in the second list item. The two
        /// checklists are separate literals, so editing one leaves the other unchanged.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HydrantRuhedruckUeberschritten(string maximaler_Druck, string Bauteil, string Druckueberschuss)
        {
            return new DitaText($@"La pressione di riposo massima consentita di {maximaler_Druck} da {Bauteil} è superata da {Druckueberschuss}. [DIN 14462 | Paragrafo 4.1.4]",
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
        <p class=""p"">{$@"Controllare     <ul>
  <li>la pressione minima di alimentazione dello stadio di pressione</li>
  <li>la pressione massima a riposo dell'idrante nelle opzioni di progetto</li>
  <li>l'altezza geodetica dell'idrante</li>
  <li>il percorso delle tubazioni o la struttura della rete</li>
  <li>la pressione minima di alimentazione dell'idrante</li>
  <li>la necessità di un riduttore di pressione</li>
</ul>"}</p>
    </div>
  </body>
</html>",
nameof(HydrantRuhedruckUeberschritten));
        }

        /// <summary>
        /// Only the measured volume is a parameter. The 1,5 litre limit is written into the
        /// literal, so changing the limit means editing the text here. The value lands inside
        /// parentheses after the limit, for example "(2,0 l)".
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HydrantTypSEinzelZuleitungsVolumen(string VorhandenesVolumen)
        {
            return new DitaText($@"È stato superato il volume massimo consentito del singolo tubo di collegamento per ""idrante a muro tipo S"" di 1,5 litri. ({VorhandenesVolumen}). [DIN 1988-600 | Paragrafo 4.1.5]",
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
        <p class=""p"">{$@"Inserire un anello nel punto di utilizzo o un gruppo di risciacquo automatico nel condotto."}</p>
    </div>
  </body>
</html>",
nameof(HydrantTypSEinzelZuleitungsVolumen));
        }

        /// <summary>
        /// The HTML paragraph literal begins and ends with runs of spaces, which are copied into
        /// the output as written.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HydraulischeWeicheSchaltungNichtErkannt()
        {
            return new DitaText($@"Il separatore idraulico non è stato collegato correttamente.",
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
        <p class=""p"">{$@"     Collegare correttamente il separatore idraulico.       "}</p>
    </div>
  </body>
</html>",
nameof(HydraulischeWeicheSchaltungNichtErkannt));
        }

        /// <summary>
        /// Singular variant for one missing expansion vessel; HzMagsFehlen is the variant that
        /// takes a count.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HzMagFehlt()
        {
            return new DitaText($@"Nel sistema di distribuzione idraulica è necessario un vaso di espansione a diaframma.",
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
        <p class=""p"">{$@"Nel sistema di distribuzione idraulica è necessario un vaso di espansione a diaframma."}</p>
    </div>
  </body>
</html>",
nameof(HzMagFehlt));
        }

        /// <summary>
        /// AnzahlMags appears only in the short text, so for "3" it reads "un totale di 3 vasi di
        /// espansione a diaframma". The HTML explains in general terms how the number is reached
        /// and is the same for every count.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HzMagsFehlen(string AnzahlMags)
        {
            return new DitaText($@"Nel sistema di distribuzione idraulica è necessario un totale di {AnzahlMags} vasi di espansione a diaframma.",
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
        <p class=""p"">{$@"Un vaso di espansione è necessario per ogni generatore termico. Un vaso di espansione è necessario anche per il resto della rete di distribuzione."}</p>
    </div>
  </body>
</html>",
nameof(HzMagsFehlen));
        }

        /// <summary>
        /// The 6 bar response pressure is fixed text, not an argument. The short text and the HTML
        /// paragraph are identical.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HzSicherheitsVentilFehlt()
        {
            return new DitaText($@"Nel sistema di distribuzione idraulica è necessaria una valvola di sicurezza. Per la progettazione di un vaso di espansione a membrana, si ipotizza una valvola di sicurezza con una pressione di risposta di 6 bar, se necessario.",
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
        <p class=""p"">{$@"Nel sistema di distribuzione idraulica è necessaria una valvola di sicurezza. Per la progettazione di un vaso di espansione a membrana, si ipotizza una valvola di sicurezza con una pressione di risposta di 6 bar, se necessario."}</p>
    </div>
  </body>
</html>",
nameof(HzSicherheitsVentilFehlt));
        }

        /// <summary>
        /// Fixed text, identical in both places.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_HydraulischeAbschnitteErfassungsFehler()
        {
            return new DitaText($@"Errori nella registrazione delle sezioni idrauliche.",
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
        <p class=""p"">{$@"Errori nella registrazione delle sezioni idrauliche."}</p>
    </div>
  </body>
</html>",
nameof(HZ_HydraulischeAbschnitteErfassungsFehler));
        }

        /// <summary>
        /// volumenMin is inserted into both the short text and the HTML paragraph, so for "500 l"
        /// both end in "volume minimo richiesto di 500 l."
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_KeinPufferspeicherVerfügbar(string volumenMin)
        {
            return new DitaText($@"Non è disponibile un serbatoio tampone con il volume minimo richiesto di {volumenMin}.",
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
        <p class=""p"">{$@"Non è disponibile un serbatoio tampone con il volume minimo richiesto di {volumenMin}."}</p>
    </div>
  </body>
</html>",
nameof(HZ_KeinPufferspeicherVerfügbar));
        }

        /// <summary>
        /// The primary flow temperature fills the first hole and the secondary the second. The HTML
        /// only asks the user to check the temperatures at the heat exchanger.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_KT_PrimaerKleinerSekundaerTemperatur(string primäreVorlaufTemperatur, string sekundäreVorlaufTemperatur)
        {
            return new DitaText($@"La temperatura di mandata primaria {primäreVorlaufTemperatur} deve essere inferiore alla temperatura di mandata secondaria {sekundäreVorlaufTemperatur}.",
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
        <p class=""p"">{$@"Verificare le temperature all'ingresso e all'uscita dello scambiatore di calore."}</p>
    </div>
  </body>
</html>",
nameof(HZ_KT_PrimaerKleinerSekundaerTemperatur));
        }

        /// <summary>
        /// No arguments. The HTML paragraph is a fixed contact note that does not change with the
        /// project.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_LizenzFür_MultiKessel_fehlt()
        {
            return new DitaText($@"I sistemi di distribuzione con più di un generatore termico vengono presi in considerazione solo con una licenza corrispondente.",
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
        <p class=""p"">{$@"Per ulteriori informazioni, contattare Vendor Sales: sales@vendor.example."}</p>
    </div>
  </body>
</html>",
nameof(HZ_LizenzFür_MultiKessel_fehlt));
        }

        /// <summary>
        /// Fixed message; the same sentence is used in both places.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_Mindestens1ZirkulationsKreis()
        {
            return new DitaText($@"Per ragioni tecniche, è necessario almeno un circuito di circolazione per ogni generatore termico.",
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
        <p class=""p"">{$@"Per ragioni tecniche, è necessario almeno un circuito di circolazione per ogni generatore termico."}</p>
    </div>
  </body>
</html>",
nameof(HZ_Mindestens1ZirkulationsKreis));
        }

        /// <summary>
        /// leistung is the requested output and minleistung the lower bound it falls below. The
        /// HTML only asks the user to check the input.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_Mindest_Leistung_Hinweis(string leistung, string minleistung)
        {
            return new DitaText($@"L'output richiesto di {leistung} è inferiore a {minleistung}.",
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
        <p class=""p"">{$@"Controllare i dati inseriti."}</p>
    </div>
  </body>
</html>",
nameof(HZ_Mindest_Leistung_Hinweis));
        }

        /// <summary>
        /// The three strings fill the sentence in order: mass flow, the consumer's output, and the
        /// minimum mass flow. minmassenstrm stands as named.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_Mindest_Massenstrom_Hinweis(string massenstrom, string leistung, string minmassenstrm)
        {
            return new DitaText($@"La portata massica richiesta di {massenstrom} per l'utenza con {leistung} è inferiore a {minmassenstrm}.",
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
        <p class=""p"">{$@"Si prega di controllare i dati inseriti."}</p>
    </div>
  </body>
</html>",
nameof(HZ_Mindest_Massenstrom_Hinweis));
        }

        /// <summary>
        /// Plural variant; its method name differs from HZ_MischerschaltungNichtErkannt in letter
        /// case and plural ending. The short text and the HTML paragraph are the same sentence.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_MischerSchaltungenNichtErkannt()
        {
            return new DitaText($@"Uno o più circuiti di miscelazione non sono stati riconosciuti.",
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
        <p class=""p"">{$@"Uno o più circuiti di miscelazione non sono stati riconosciuti."}</p>
    </div>
  </body>
</html>",
nameof(HZ_MischerSchaltungenNichtErkannt));
        }

        /// <summary>
        /// Unlike the plural variant, the HTML here gives a hint: check that the consumers are not
        /// supplied from different hydraulic circuits.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_MischerschaltungNichtErkannt()
        {
            return new DitaText($@"Il circuito di miscelazione non è stato riconosciuto",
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
        <p class=""p"">{$@"Verificare che le utenze non siano alimentate da circuiti idraulici diversi."}</p>
    </div>
  </body>
</html>",
nameof(HZ_MischerschaltungNichtErkannt));
        }
    }
}
