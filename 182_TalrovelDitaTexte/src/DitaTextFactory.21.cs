/*
 * Builds the user-facing Italian messages for design checks, load and import errors and internal
 * consistency errors, each as a `DitaText` value. Every method passes the `DitaText` constructor
 * three things: a short plain-text summary, an HTML page built from the same inline template, and
 * its own method name obtained through `nameof`. The template's single `{0}` slot takes a detail
 * or remedy paragraph, which is often the summary repeated. The methods keep no state and call no
 * other members, so they can be called in any order. The class is `partial`, so this file adds one
 * group of factory methods to it.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no parameters, so every call yields identical text. The summary ends with the DIN
        /// 1986-100 clause it cites, and the remedy asks the user to check the collector's
        /// ventilation and the assignment of the section type.
        /// </summary>
        public static DitaText NichtNachTab7Din1986Dimensionierbar()
        {
            // The HTML template is a `String.Format` format string, so the CSS braces are written
            // doubled as `{{ }}` and come out single; an undoubled brace would make
            // `String.Format` throw `FormatException`. The `{0}` slot receives a verbatim string
            // containing a `<ul>` list, which lands in the page as markup rather than as escaped
            // text. The third argument, `nameof`, is the method name as a compile-time string, so
            // renaming the method changes the key the `DitaText` carries.
            return new Talrovel.Messages.Contracts.DitaText("Il tubo di collegamento collettivo supera i limiti di applicazione per i tubi di collegamento collettivo non ventilati. [DIN 1986-100 | Paragrafo 14.1.3.3]",
            String.Format(@"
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
</html>", @"Controllare     <ul>
  <li>la ventilazione del collettore</li>
  <li>l'assegnazione del tipo di sezione</li>
</ul>"),
            nameof(NichtNachTab7Din1986Dimensionierbar));
        }
        /// <summary>
        /// Parameterless, like the previous method. It produces the condensation-insulation message
        /// for interior rainwater pipes, with its DIN 1986-100 reference, each time it is called.
        /// </summary>
        public static DitaText RW_DaemmungInnenliegend()
        {
            // The detail slot gets one short remedy sentence. The `@` prefix on it has no effect
            // here, since the sentence contains no backslashes or line breaks.
            return new Talrovel.Messages.Contracts.DitaText("I tubi interni dell'acqua piovana devono essere protetti dalla condensa. [DIN 1986-100 | Paragrafo 6.3.2]",
           String.Format(@"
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
</html>", @"Controllare l'isolamento."),
           nameof(RW_DaemmungInnenliegend));
        }
        /// <summary>
        /// All four inputs are strings and are inserted exactly as given, so any number formatting
        /// or unit has to be done by the caller. In the summary, `{0}`–`{3}` take the maximum
        /// geodetic height, the pipe system, the actual maximum and the manufacturer reference, in
        /// that order.
        /// </summary>
        public static DitaText RW_EinsatzRohrsystemStauhoehe(string maximaleGeodätischeHöhe, string rohrSystem, string maxRealeGeodätischeHöhe, string herstellerVerweis)
        {
            // `{3}` follows the period directly, with no space. For example, ("10 m", "S1", "12
            // m", " Vedi produttore") gives "...superata: 12 m. Vedi produttore", and an empty
            // reference simply ends the sentence at the period. The detail paragraph's format
            // string has no placeholders, so it reads the same whatever the arguments are; only
            // the summary varies.
            return new Talrovel.Messages.Contracts.DitaText(String.Format("L'altezza geodetica massima di {0} per il sistema di tubazioni {1} è stata superata: {2}.{3}",  maximaleGeodätischeHöhe, rohrSystem, maxRealeGeodätischeHöhe , herstellerVerweis),
                String.Format(@"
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
</html>", String.Format(@"Controllare il sistema di tubazioni selezionato e l'altezza geodetica massima o consultare il produttore del sistema di tubazioni.", maximaleGeodätischeHöhe, rohrSystem, maxRealeGeodätischeHöhe, herstellerVerweis)),
                nameof(RW_EinsatzRohrsystemStauhoehe));

        }
        /// <summary>
        /// No parameters, so the same mixer message and remedy come back on every call.
        /// </summary>
        public static DitaText HzPumpeVorMischer()
        {
            // `new DitaText` here and `new Talrovel.Messages.Contracts.DitaText` elsewhere name
            // the same type, through the `using` directive at the top. The remedy text is the only
            // content of the page body.
            return new DitaText(@"Il miscelatore non è adatto a questa applicazione.",
                String.Format(@"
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
</html>", @"Modificare la configurazione del circuito o sostituire il miscelatore con una valvola."), nameof(HzPumpeVorMischer));
        }
        /// <summary>
        /// Both pressures arrive as already formatted strings, and the factory attaches no unit of
        /// its own. The message states the rule that the maximum fill pressure must exceed the
        /// minimum.
        /// </summary>
        public static DitaText HZ_MAG_paMaxkleinerpaMin(string maximalerFülldruckInBar, string minimalerFülldruckInBar)
        {
            // `$@` is a verbatim interpolated string, so `{maximalerFülldruckInBar}` and
            // `{minimalerFülldruckInBar}` are filled in directly and a null argument becomes empty
            // text. The detail is a literal two-item HTML list suggesting a larger nominal volume
            // or checking the water content.
            return new DitaText($@"La pressione massima di riempimento {maximalerFülldruckInBar} del MAG deve essere maggiore della pressione minima di riempimento {minimalerFülldruckInBar}.",
                String.Format(@"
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
</html>", @"Verificare quanto segue:<ul>
  <li>Selezionare un prodotto MAG con un volume nominale maggiore.</li>
  <li>Verificare che il contenuto d'acqua del sistema sia stato modificato correttamente.</li>
</ul>"), nameof(HZ_MAG_paMaxkleinerpaMin));
        }
        /// <summary>
        /// Three string inputs form the summary: the maximum fill pressure, the required pressure
        /// difference and the upstream pressure. `druckdifferenz` is inserted as given, so it
        /// carries whatever unit the caller includes.
        /// </summary>
        public static DitaText HZ_MAG_Reflex_Empfehlung(string maximalerFülldruckInBar, string druckdifferenz, string vordruckInBar)
        {
            // The summary ends with a bracketed tag, in the same position where other methods
            // place their standard citations. The detail's inner `String.Format` has no
            // placeholders, so the page body is the same fixed sentence on every call.
            return new DitaText($@"La pressione massima di riempimento {maximalerFülldruckInBar} del MAG deve essere {druckdifferenz} superiore alla pressione a monte di {vordruckInBar} per garantire una fornitura d'acqua più sicura. [Riflesso]",
           String.Format(@"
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
</html>", String.Format(@"Verificare se esiste un prodotto MAG con un volume nominale maggiore.", maximalerFülldruckInBar, druckdifferenz, vordruckInBar)), nameof(HZ_MAG_Reflex_Empfehlung));
        }
        /// <summary>
        /// Builds a summary stating that the set primary return temperature must not be below the
        /// calculated secondary return temperature.
        /// </summary>
        public static DitaText PrimaerRLtemperaturKleinerErrechneterRLtemperatur(string festgelegteRücklaufTemperatur, string errechneteSekundärRücklaufTemperatur)
        {
            // The summary is joined with `+`, and a null part becomes empty text. For example,
            // ("40 °C", "45 °C") gives "...impostata di 40 °C non deve essere inferiore ...
            // calcolata di 45 °C.". The surrounding spaces in the detail string collapse when the
            // HTML is rendered.
            return new DitaText("La temperatura di ritorno primaria impostata di "
                 + festgelegteRücklaufTemperatur
                 + " non deve essere inferiore alla temperatura di ritorno secondaria calcolata di "
                 + errechneteSekundärRücklaufTemperatur + ".",
                        String.Format(@"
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
</html>", String.Format(@"     Regolare la temperatura di ritorno primaria di conseguenza.   ", festgelegteRücklaufTemperatur, errechneteSekundärRücklaufTemperatur)),
                nameof(PrimaerRLtemperaturKleinerErrechneterRLtemperatur));
        }
        /// <summary>
        /// The argument is the error limit that was exceeded, passed as text. It appears in both
        /// the summary and the page body.
        /// </summary>
        public static DitaText AbbruchBauteilMerkmaleLaden(string maximale_erlaubte_Fehleranzahl)
        {
            // The summary uses interpolation, while the body repeats the same sentence through
            // `String.Format` with `{0}`. Both produce identical wording, so an edit to one
            // sentence must be mirrored in the other to keep them in step.
            return new DitaText(
                $"Cancellazione Caratteristiche del componente di carico, poiché erano presenti più di {maximale_erlaubte_Fehleranzahl} errori.",
                String.Format(@"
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
</html>", String.Format(@"Cancellazione Caratteristiche del componente di carico, poiché erano presenti più di {0} errori.", maximale_erlaubte_Fehleranzahl)),
                nameof(AbbruchBauteilMerkmaleLaden));
        }
        /// <summary>
        /// Same pattern as the previous method, for section characteristics instead of component
        /// characteristics. `FehlerAnzahl` is the count the message reports as exceeded.
        /// </summary>
        public static DitaText AbbruchDesLadensVonTeilstreckenmerkmalen(string FehlerAnzahl)
        {
            // The summary is built by concatenation and the body by `String.Format`. A null
            // `FehlerAnzahl` leaves an empty gap in both, for example "più di  errori.".
            return new DitaText(
                "Annullamento del caricamento delle caratteristiche delle sezioni, poiché erano presenti più di " + FehlerAnzahl + " errori.",
                String.Format(@"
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
</html>", String.Format(@"Annullamento del caricamento delle caratteristiche delle sezioni, poiché erano presenti più di {0} errori.", FehlerAnzahl)),
                nameof(AbbruchDesLadensVonTeilstreckenmerkmalen));
        }
        /// <summary>
        /// No parameters. Summary and body are the same literal sentence about a missing inner
        /// diameter on an insulation shell.
        /// </summary>
        public static DitaText BeiMindestensEinerDaemmschaleFuerDieDaemmreiheFehltDieAngabeDesInnendurchmessers()
        {
            return new DitaText(
                "Il diametro interno manca per almeno un guscio isolante per la riga di isolamento.",
                String.Format(@"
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
</html>", "Il diametro interno manca per almeno un guscio isolante per la riga di isolamento."),
                nameof(BeiMindestensEinerDaemmschaleFuerDieDaemmreiheFehltDieAngabeDesInnendurchmessers));
        }
        /// <summary>
        /// The component name is wrapped in escaped double quotes `\"` in both strings.
        /// </summary>
        public static DitaText DasBauteilIstBereitsImNetzwerkEnthalten(string Bauteil)
        {
            // For "V1" the text is: Il componente "V1" è già incluso nella rete. The name goes
            // into the HTML body unescaped, so any markup characters in it are kept as they are.
            return new DitaText(
                $"Il componente \"{Bauteil}\" è già incluso nella rete.",
                String.Format(@"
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
</html>", $"Il componente \"{Bauteil}\" è già incluso nella rete."),
                nameof(DasBauteilIstBereitsImNetzwerkEnthalten));
        }
        /// <summary>
        /// `details` follows the colon with no space, so the caller controls the separator. An
        /// empty string leaves the sentence ending at "progetto:".
        /// </summary>
        public static DitaText ErgebnisKonnteNichtGespeichertWerden(string details)
        {
            return new DitaText(
                $"Si è verificato un errore durante il salvataggio dei risultati del progetto:{details}",
                String.Format(@"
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
</html>", $"Si è verificato un errore durante il salvataggio dei risultati del progetto:{details}"),
                nameof(ErgebnisKonnteNichtGespeichertWerden));
        }
        /// <summary>
        /// Combines the component name and a caller-supplied error text into a single line. For
        /// example, ("P1", "valore mancante") gives "Errore per il componente 'P1': valore
        /// mancante".
        /// </summary>
        public static DitaText FehlerFuerBauteil(string Bauteil, string Fehlermeldung)
        {
            // The interpolated sentence is written out twice, once for the summary and once for
            // the body, so both stay word-for-word the same only as long as both copies are edited
            // together.
            return new DitaText(
               $"Errore per il componente '{Bauteil}': {Fehlermeldung}",
               String.Format(@"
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
</html>", $"Errore per il componente '{Bauteil}': {Fehlermeldung}"),
               nameof(FehlerFuerBauteil));
        }
        /// <summary>
        /// The count "2" is literal text, not a parameter. Only the component name and the
        /// duplicated ID vary, and both are quoted with single quotes.
        /// </summary>
        public static DitaText Internal_BauteilHatZweiTeilstreckenMitIdentischerId(string Bauteil, string Id)
        {
            // This is plain concatenation, so braces inside `Bauteil` or `Id` are harmless here.
            // They are also harmless in the outer `String.Format`, because argument values are not
            // parsed as format text.
            return new DitaText(
                "Errore interno: il componente '" + Bauteil + "' ha 2 sezioni con ID identico '" + Id + "'. Probabilmente è necessario adattare il liquido delle parti di installazione coinvolte.",
                String.Format(@"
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
</html>", "Errore interno: il componente '" + Bauteil + "' ha 2 sezioni con ID identico '" + Id + "'. Probabilmente è necessario adattare il liquido delle parti di installazione coinvolte."),
                nameof(Internal_BauteilHatZweiTeilstreckenMitIdentischerId));
        }
        /// <summary>
        /// Reports a component that is not found in the named section. Both names are inserted in
        /// single quotes.
        /// </summary>
        public static DitaText Internal_BauteilNichtInTeilstreckeEnthalten(string Bauteil, string Teilstrecke)
        {
            return new DitaText(
                $"Errore interno: il componente '{Bauteil}' non è incluso nella sezione '{Teilstrecke}'.",
                String.Format(@"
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
</html>", $"Errore interno: il componente '{Bauteil}' non è incluso nella sezione '{Teilstrecke}'."),
                nameof(Internal_BauteilNichtInTeilstreckeEnthalten));
        }
        /// <summary>
        /// Differs from the previous method only by "correttamente". The message reports a
        /// component that is present in the section but not included correctly.
        /// </summary>
        public static DitaText Internal_BauteilNichtKorrektInTeilstreckeEnthalten(string Bauteil, string Teilstrecke)
        {
            return new DitaText(
                $"Errore interno: il componente '{Bauteil}' non è correttamente incluso nella sezione '{Teilstrecke}'.",
                String.Format(@"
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
</html>", $"Errore interno: il componente '{Bauteil}' non è correttamente incluso nella sezione '{Teilstrecke}'."),
                nameof(Internal_BauteilNichtKorrektInTeilstreckeEnthalten));
        }
        /// <summary>
        /// Three inputs: the shared ID and the two sections that carry it. The summary orders them
        /// as `Id`, then `Teilstrecke1`, then `Teilstrecke2`.
        /// </summary>
        public static DitaText Internal_DoppelteTeilstreckenId(string Id, string Teilstrecke1, string Teilstrecke2)
        {
            return new DitaText(
                $"Errore interno: sezione duplicata '{Id}': La sezione '{Teilstrecke1}' ha lo stesso ID della sezione '{Teilstrecke2}'.",
                String.Format(@"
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
</html>", $"Errore interno: sezione duplicata '{Id}': La sezione '{Teilstrecke1}' ha lo stesso ID della sezione '{Teilstrecke2}'."),
                nameof(Internal_DoppelteTeilstreckenId));
        }
        /// <summary>
        /// No parameters. The `$` string in the body has no holes, so it is an ordinary constant.
        /// </summary>
        public static DitaText Internal_MediumDerTeilstreckeNichtErkannt()
        {
            return new DitaText(
                "Errore interno: liquido della sezione non riconosciuto.",
                String.Format(@"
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
</html>", $"Errore interno: liquido della sezione non riconosciuto."),
                nameof(Internal_MediumDerTeilstreckeNichtErkannt));
        }
        /// <summary>
        /// No parameters. Summary and body carry the same one-line text about an imbalance in the
        /// database container.
        /// </summary>
        public static DitaText Internal_UnbalancedDisposeOfDatabaseContainer()
        {
            return new DitaText(
                "Sbilanciamento del contenitore del database.",
                String.Format(@"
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
</html>", "Sbilanciamento del contenitore del database."),
                nameof(Internal_UnbalancedDisposeOfDatabaseContainer));
        }
        /// <summary>
        /// `Value` is the unrecognised enum value as text. For example, "7" gives "...il valore è
        /// '7'.".
        /// </summary>
        public static DitaText Internal_UnknownEnumValue(string Value)
        {
            return new DitaText(
                $"Valore enum sconosciuto nel convertitore, il valore è '{Value}'.",
                String.Format(@"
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
</html>", $"Valore enum sconosciuto nel convertitore, il valore è '{Value}'."),
                nameof(Internal_UnknownEnumValue));
        }
        /// <summary>
        /// Names the property and the record that lacks a value. Both are inserted inside escaped
        /// double quotes.
        /// </summary>
        public static DitaText MissingDataMessage(string propertyName, string datensatz)
        {
            return new DitaText($"Non è specificato alcun valore per la proprietà \"{propertyName}\" per il record di dati \"{datensatz}\".",
                String.Format(@"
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
</html>", $"Non è specificato alcun valore per la proprietà \"{propertyName}\" per il record di dati \"{datensatz}\"."),
                nameof(MissingDataMessage));
        }
        /// <summary>
        /// No parameters. The message explains that the copy process changed the section structure,
        /// so the section characteristics cannot be transferred.
        /// </summary>
        public static DitaText TeilstreckenMerkmaleKoennenNichtUebertragenWerdenWeilDerTeilstreckenaufbauVeraendertWurde()
        {
            return new DitaText(
                "Le caratteristiche della sezione non possono essere trasferite perché il processo di copia ha modificato la struttura della sezione.",
                String.Format(@"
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
</html>", "Le caratteristiche della sezione non possono essere trasferite perché il processo di copia ha modificato la struttura della sezione."),
                nameof(TeilstreckenMerkmaleKoennenNichtUebertragenWerdenWeilDerTeilstreckenaufbauVeraendertWurde));
        }
        /// <summary>
        /// No parameters. It returns the same text every time, reporting a change of fluid within a
        /// section.
        /// </summary>
        public static DitaText UnzulaessigerWechselDesMediums()
        {
            return new DitaText(
                "Modifica non autorizzata del liquido all'interno della sezione.",
                String.Format(@"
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
</html>", "Modifica non autorizzata del liquido all'interno della sezione."),
                nameof(UnzulaessigerWechselDesMediums));
        }
        /// <summary>
        /// Four strings locate an import error: the error text, the line number, the line content
        /// and the file name. For example, ("campo vuoto", "12", "abc", "dati.txt") gives "Errore:
        /// campo vuoto nella riga [12]: abc del file dati.txt.".
        /// </summary>
        public static DitaText VdiImportFehler(string FehlerText, string ZeilenNummer, string ZeilenInhalt, string Dateiname)
        {
            return new DitaText(
                $"Errore: {FehlerText} nella riga [{ZeilenNummer}]: {ZeilenInhalt} del file {Dateiname}.",
                String.Format(@"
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
</html>", $"Errore: {FehlerText} nella riga [{ZeilenNummer}]: {ZeilenInhalt} del file {Dateiname}."),
                nameof(VdiImportFehler));
        }
        /// <summary>
        /// The file name is quoted with single quotes in both summary and body.
        /// </summary>
        public static DitaText ZuLadendeDateiExistiertNicht(string Dateiname)
        {
            return new DitaText(
                $"Il file '{Dateiname}' da caricare non esiste.",
                String.Format(@"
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
</html>", $"Il file '{Dateiname}' da caricare non esiste."),
                nameof(ZuLadendeDateiExistiertNicht));
        }
        /// <summary>
        /// No parameters. It reports that a CAD document is required before coordinates can be
        /// transformed.
        /// </summary>
        public static DitaText ZumTransformierenDerKoordinatenWirdEinCadDocumentBenoetigt()
        {
            return new DitaText(
                "Per trasformare le coordinate è necessario un documento CAD.",
                String.Format(@"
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
</html>", "Per trasformare le coordinate è necessario un documento CAD."),
                nameof(ZumTransformierenDerKoordinatenWirdEinCadDocumentBenoetigt));
        }
        /// <summary>
        /// The summary appends "s" after both times and "h" after the stagnation time, so callers
        /// pass bare numbers. For example, ("30", "4", "42") gives "...di 30s dopo 4h di ristagno
        /// ... (tempo di espulsione: 42s)".
        /// </summary>
        public static DitaText AusstosszeitUeberschreitetGrenzwert(string maximale_Ausstosszeit, string maximale_Stagnationszeit, string Austosszeit)
        {
            // The inner `String.Format` for the body has no placeholders, so the four-item
            // checklist is identical on every call, whatever times are passed.
            return new DitaText(
                $"Il tempo massimo di espulsione di {maximale_Ausstosszeit}s dopo {maximale_Stagnationszeit}h di ristagno è stato superato (tempo di espulsione: {Austosszeit}s). [DIN 1988-200 | Paragrafo 3.6]",
                String.Format(@"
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
</html>", String.Format(@"Controllare     <ul>
  <li>le temperature ambientali</li>
  <li>il volume di ristagno delle sezioni in termini di dimensioni e lunghezza</li>
  <li>le tubazioni con flusso forzato (circolazione PWH o tecnologia di lavaggio PWC)</li>
  <li>i dati tecnici dell'utente</li>
</ul>", maximale_Ausstosszeit, maximale_Stagnationszeit, Austosszeit)),
                nameof(AusstosszeitUeberschreitetGrenzwert));
        }
        /// <summary>
        /// Builds the counterpart success message, stating that the maximum ejection time is met on
        /// every cold and hot drinking-water path.
        /// </summary>
        public static DitaText AusstosszeitUeberschreitetGrenzwert_Success(string maximale_Ausstosszeit, string maximale_Stagnationszeit)
        {
            // Both strings are formatted with `{0}` for the ejection time in seconds and `{1}` for
            // the stagnation time in hours. The body omits the bracketed standard reference that
            // ends the summary.
            return new DitaText(String.Format(@"Il tempo massimo di espulsione di {0}s dopo {1}h di ristagno è rispettato per tutti i percorsi dell'acqua potabile fredda/acqua potabile calda. [DIN EN 806-2 | Paragrafo 3.6]", maximale_Ausstosszeit, maximale_Stagnationszeit),
                String.Format(@"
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
</html>", String.Format(@"Il tempo massimo di espulsione di {0}s dopo {1}h di ristagno è rispettato per tutti i percorsi dell'acqua potabile fredda/acqua potabile calda.", maximale_Ausstosszeit, maximale_Stagnationszeit)),
                nameof(AusstosszeitUeberschreitetGrenzwert_Success));
        }
        /// <summary>
        /// Reports a component included in more than one flushing flow path. The name is inserted
        /// in single quotes, unchanged, into both the summary and the HTML body.
        /// </summary>
        public static DitaText AVentilInMehrAlsEinemSpuelFliessweg(string Bauteil)
        {
            return new DitaText(
                $"'{Bauteil}' è incluso in più di un percorso di flusso di lavaggio.",
                String.Format(@"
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
</html>", $"'{Bauteil}' è incluso in più di un percorso di flusso di lavaggio."),
                nameof(AVentilInMehrAlsEinemSpuelFliessweg));
        }

    }
}
