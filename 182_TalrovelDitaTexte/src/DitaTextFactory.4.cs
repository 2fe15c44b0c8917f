/*
 * Builds Italian user messages for drainage-network validation findings as `DitaText` objects,
 * with one static method per finding. Each method passes three arguments to the `DitaText`
 * constructor. The first is a one-line summary with the caller's values interpolated. The second
 * is a complete HTML page that carries the longer hint. The third is the method's own name, taken
 * with `nameof`. The HTML page is the same in every method except for the paragraph inside the
 * task body; it links `commonltr.css` and sets the body font inline. Nothing is cached or shared,
 * so calls need no order and each call returns a new object.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    /// <summary>
    /// Provides pre-formatted <see cref="DitaText"/>-instances.
    /// </summary>
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports a ponding height above the allowed one. Both values are preformatted strings
        /// inserted as given, so units must come with them. Example: `aufstauhöhe` "82 mm" and
        /// `maxhöhe` "70 mm" give "Il livello di ristagno 82 mm supera 70 mm. [DIN 1986-100 |
        /// Paragrafo 14.2.5]". The HTML hint is fixed text and uses neither argument.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhoehe_70mm(string aufstauhöhe, string maxhöhe)
        {
            // In the verbatim interpolated HTML string, each attribute quote is written as a
            // doubled quote and the CSS rule braces are doubled. Single braces there would be read
            // as interpolation holes and the code would not compile. The nested `$"..."` in the
            // paragraph has no holes, so it inserts its text unchanged.
            return new DitaText(
                $"Il livello di ristagno {aufstauhöhe} supera {maxhöhe}. [DIN 1986-100 | Paragrafo 14.2.5]",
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
        <p class=""p"">{$"L'altezza di ristagno supera i 70 mm, verificare l'input dell'area da drenare e la statica del tetto."}</p>
    </div>
  </body>
</html>",
                nameof(AW_UeberschreitungAufstauhoehe_70mm)
                );
        }

        /// <summary>
        /// Same shape as the 70 mm method, but the summary calls `maxhöhe` the normative limit. The
        /// method compares nothing; the caller decides that the limit was exceeded and which limit
        /// to pass.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhöheDruckentwässerung_55mm(string aufstauhöhe, string maxhöhe)
        {
            // The last argument is `nameof` of this method, so renaming the method also changes
            // the string handed to `DitaText`.
            return new DitaText(
                $"Il livello di ristagno {aufstauhöhe} supera la specifica normativa di {maxhöhe}. [DIN 1986-100 | Paragrafo 14.2.5]",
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
        <p class=""p"">{$"Verificare l'ingresso dell'area da drenare."}</p>
    </div>
  </body>
</html>",
                nameof(AW_UeberschreitungAufstauhöheDruckentwässerung_55mm)
                );
        }

        /// <summary>
        /// Summary and hint match the 55 mm and 45 mm methods word for word. Only the `nameof`
        /// argument differs, so that is the only content that tells the three results apart.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhöhe_35mmKleinerDN125(string aufstauhöhe, string maxhöhe)
        {
            return new DitaText(
                $"Il livello di ristagno {aufstauhöhe} supera la specifica normativa di {maxhöhe}. [DIN 1986-100 | Paragrafo 14.2.5]",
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
        <p class=""p"">{$"Verificare l'ingresso dell'area da drenare."}</p>
    </div>
  </body>
</html>",
                nameof(AW_UeberschreitungAufstauhöhe_35mmKleinerDN125)
                );
        }

        /// <summary>
        /// Argument order matters: the first value is the measured height and the second is the
        /// limit. Swapping them makes the summary state the reverse relation.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhöhe_45mmGroesserGleichDN125(string aufstauhöhe, string maxhöhe)
        {
            return new DitaText(
                $"Il livello di ristagno {aufstauhöhe} supera la specifica normativa di {maxhöhe}. [DIN 1986-100 | Paragrafo 14.2.5]",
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
        <p class=""p"">{$"Verificare l'ingresso dell'area da drenare."}</p>
    </div>
  </body>
</html>",
                nameof(AW_UeberschreitungAufstauhöhe_45mmGroesserGleichDN125)
                );
        }

        /// <summary>
        /// `dimension` is inserted right after "DN ", so pass only the number; "125" yields "(DN
        /// 125)". A null argument interpolates as an empty string, giving "(DN )". The limit 100 is
        /// fixed text, not a parameter.
        /// </summary>
        public static DitaText AW_UmgehungsleitungGroesserDN100(string dimension)
        {
            return new DitaText(
                $"Il DN 100 viene superato per il tubo di bypass (DN {dimension}). [DIN 1986-100 | Paragrafo 14.1.6.3]",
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
        <p class=""p"">{$"Il tubo di bypass deve avere lo stesso diametro nominale del downpipe, ma non superiore a DN 100."}</p>
    </div>
  </body>
</html>",
                nameof(AW_UmgehungsleitungGroesserDN100)
                );
        }

        /// <summary>
        /// Takes no arguments. The summary and the HTML paragraph carry the same sentence, so a
        /// wording change has to be made in both places.
        /// </summary>
        public static DitaText AW_UnbeluefteteSammelleitungBrauchtDn70UeberDach()
        {
            return new DitaText(
                $"Un collettore non ventilato richiede un tubo di ventilazione DN70 sopra il tetto.",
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
        <p class=""p"">{$"Un collettore non ventilato richiede un tubo di ventilazione DN70 sopra il tetto."}</p>
    </div>
  </body>
</html>",
                nameof(AW_UnbeluefteteSammelleitungBrauchtDn70UeberDach)
                );
        }

        /// <summary>
        /// The type string appears in single quotes in both texts. Because the nested `$"..."` in
        /// the paragraph is itself interpolated, the parameter is filled in there as well as in the
        /// summary.
        /// </summary>
        public static DitaText AW_UnerlaubteLueftungImDurchgang(string lueftungsTeilstreckenTyp)
        {
            return new DitaText(
                $"Quando si fonde '{lueftungsTeilstreckenTyp}' con l'acqua di scarico, la ventilazione deve essere collegata attraverso la diramazione.",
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
        <p class=""p"">{$"Quando si fonde '{lueftungsTeilstreckenTyp}' con l'acqua di scarico, la ventilazione deve essere collegata attraverso la diramazione."}</p>
    </div>
  </body>
</html>",
                nameof(AW_UnerlaubteLueftungImDurchgang)
                );
        }

        /// <summary>
        /// Parameterless. The summary names the finding, while the hint only asks for a check of
        /// the pipe routing; nothing identifies where the loop was found.
        /// </summary>
        public static DitaText AW_UnerlaubteSchleife()
        {
            return new DitaText(
                $"Rilevato cortocircuito/loop.",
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
        <p class=""p"">{$"Controllare il percorso delle tubazioni."}</p>
    </div>
  </body>
</html>",
                nameof(AW_UnerlaubteSchleife)
                );
        }

        /// <summary>
        /// The area name sits between `\"` escapes in the regular interpolated summary. Inside the
        /// verbatim HTML string a quote is written as a doubled quote instead, so text moved
        /// between the two strings must switch escaping style.
        /// </summary>
        public static DitaText AW_UngueltigeDachflaechenReferenz(string flächenBezeichnung)
        {
            return new DitaText(
                $"L'area \"{flächenBezeichnung}\" specificata nel processo non è definita.",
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
        <p class=""p"">{$"Assicurarsi che sia definito un tetto o un'area aperta con questo nome."}</p>
    </div>
  </body>
</html>",
                nameof(AW_UngueltigeDachflaechenReferenz)
                );
        }

        /// <summary>
        /// The hint speaks of a section contained twice, but the method receives no section data.
        /// The summary therefore stays generic, and any identification of the section has to come
        /// from whatever the caller attaches to the result.
        /// </summary>
        public static DitaText AW_UngueltigerFliesswegDoppelteTeilstrecke()
        {
            return new DitaText(
                $"Percorso di flusso non valido: trovata una sezione duplicata.",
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
        <p class=""p"">{$"Controllare il percorso di flusso trovato. La sezione specificata è contenuta due volte nel percorso di flusso. Probabilmente c'è un collegamento non autorizzato di sezioni."}</p>
    </div>
  </body>
</html>",
                nameof(AW_UngueltigerFliesswegDoppelteTeilstrecke)
                );
        }

        /// <summary>
        /// Takes two values in this order: section type, then medium, each shown in quotes.
        /// Example: "Pluviale" and "Acqua" give "Il tipo di sezione determinato "Pluviale" non è
        /// disponibile per il liquido "Acqua"." Neither value reaches the HTML hint.
        /// </summary>
        public static DitaText AW_UngültigerTeilstreckentyp(string teilstreckenTyp, string medium)
        {
            return new DitaText(
                $"Il tipo di sezione determinato \"{teilstreckenTyp}\" non è disponibile per il liquido \"{medium}\".",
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
        <p class=""p"">{$"Non è stato possibile determinare il tipo di sezione dal disegno. Controllare le sezioni interessate."}</p>
    </div>
  </body>
</html>",
                nameof(AW_UngültigerTeilstreckentyp)
                );
        }

        /// <summary>
        /// Parameterless. The summary states the one-rain-event-per-section rule, and the hint
        /// suggests splitting the network; neither text names the sections involved.
        /// </summary>
        public static DitaText AW_UnterschiedlicheRegenereignisse()
        {
            return new DitaText(
                $"A una sezione può essere assegnato un solo evento di pioggia.",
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
        <p class=""p"">{$"Separare la rete utilizzando punti di scarico della pressione o componenti di connessione aggiuntivi."}</p>
    </div>
  </body>
</html>",
                nameof(AW_UnterschiedlicheRegenereignisse)
                );
        }

        /// <summary>
        /// The single type value appears only in the summary. The rule about what may follow a
        /// downpipe in pressure drainage is fixed text here and is not checked by this method.
        /// </summary>
        public static DitaText AW_UnzulaessigerTeilstreckenTypNachFall(string teilstreckenTyp)
        {
            return new DitaText(
                $"Tipo di sezione non consentita \"{teilstreckenTyp}\": nel drenaggio in pressione, un pluviale può essere seguito solo da un altro pluviale o da una derivazione.",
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
        <p class=""p"">{$"Assicurarsi che il tipo di sezione sia consentito nel punto pertinente della rete."}</p>
    </div>
  </body>
</html>",
                nameof(AW_UnzulaessigerTeilstreckenTypNachFall)
                );
        }

        /// <summary>
        /// The summary ends with an "[ACO]" tag that the HTML hint lacks. The two sentences also
        /// differ slightly in wording, so they are not simply duplicates.
        /// </summary>
        public static DitaText AW_VAC_FließwegOhneFußstück()
        {
            return new DitaText(
                $"Non esiste una sezione di base nel percorso di flusso. [ACO]",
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
        <p class=""p"">{$"Non c'è una sezione di base nel percorso di flusso."}</p>
    </div>
  </body>
</html>",
                nameof(AW_VAC_FließwegOhneFußstück)
                );
        }

        /// <summary>
        /// Unlike the neighbouring VAC methods, the summary has no "[ACO]" tag. Summary and hint
        /// are the same sentence.
        /// </summary>
        public static DitaText AW_VAC_FließwegOhnePumpe()
        {
            return new DitaText(
                $"Non c'è una pompa del vuoto nel percorso di flusso.",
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
        <p class=""p"">{$"Non c'è una pompa del vuoto nel percorso di flusso."}</p>
    </div>
  </body>
</html>",
                nameof(AW_VAC_FließwegOhnePumpe)
                );
        }

        public static DitaText AW_VAC_FließwegOhneSammelTank()
        {
            return new DitaText(
                $"Non c'è un serbatoio di raccolta della condensa nel percorso di flusso.",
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
        <p class=""p"">{$"Non c'è un serbatoio di raccolta della condensa nel percorso di flusso."}</p>
    </div>
  </body>
</html>",
                nameof(AW_VAC_FließwegOhneSammelTank)
                );
        }

        /// <summary>
        /// Takes the minimum length first and the maximum second. Example: "2 m" and "10 m" give
        /// "compresa tra 2 m e 10 m". Only the summary uses them; the hint asks to check the tank
        /// or riser position.
        /// </summary>
        public static DitaText AW_VAC_LaengenSammelanschluss(string minLängeSammelanschluss, string maxLängeSammelanschluss)
        {
            return new DitaText(
                $"La lunghezza del tubo di collegamento collettivo deve essere compresa tra {minLängeSammelanschluss} e {maxLängeSammelanschluss}. [ACO]",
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
        <p class=""p"">{$"Controllare il posizionamento del serbatoio di raccolta o del tubo di risalita."}</p>
    </div>
  </body>
</html>",
                nameof(AW_VAC_LaengenSammelanschluss)
                );
        }

        /// <summary>
        /// The maximum length appears in both texts, so the nested paragraph string is interpolated
        /// too. The hint adds a sentence about tank placement that the summary lacks.
        /// </summary>
        public static DitaText AW_VAC_MaxLaengeEinzelanschluss(string maxLängeEinzelanschluss)
        {
            return new DitaText(
                $"La lunghezza del tubo di collegamento individuale più lungo collegato a un serbatoio di raccolta non deve superare {maxLängeEinzelanschluss}. [ACO]",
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
        <p class=""p"">{$"La lunghezza del tubo di collegamento singolo più lungo collegato a un serbatoio di raccolta non deve superare {maxLängeEinzelanschluss}. Controllare il posizionamento del serbatoio di raccolta."}</p>
    </div>
  </body>
</html>",
                nameof(AW_VAC_MaxLaengeEinzelanschluss)
                );
        }

        /// <summary>
        /// Takes four values in this order: pump name, maximum hose length, actual length, riser
        /// height. Example: "P1", "30 m", "34 m", "5 m" give "...di 30 m (effettiva: 34 m) per un
        /// tubo di risalita di 5 m...". The hint uses none of them.
        /// </summary>
        public static DitaText AW_VAC_MaxSummeSchlauchLaengen(string pumpenName, string maxSchlauchLänge, string istLänge, string steigleitungsHöhe)
        {
            return new DitaText(
                $"La pompa per vuoto \"{pumpenName}\" non deve superare la lunghezza massima del tubo flessibile di {maxSchlauchLänge} (effettiva: {istLänge}) per un tubo di risalita di {steigleitungsHöhe} su un serbatoio di raccolta. [ACO]",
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
        <p class=""p"">{$"La lunghezza massima del tubo flessibile collegato a un serbatoio di raccolta è stata superata. Controllare la lunghezza e il posizionamento del serbatoio."}</p>
    </div>
  </body>
</html>",
                nameof(AW_VAC_MaxSummeSchlauchLaengen)
                );
        }

        /// <summary>
        /// The allowed count of one incoming section is fixed in the text; only the type name
        /// varies. Both texts carry the same interpolated sentence.
        /// </summary>
        public static DitaText AW_VAC_MehrAls1EingangsTeilstrecke(string teilstreckenTyp)
        {
            return new DitaText(
                $"Una sezione parziale a vuoto di tipo '{teilstreckenTyp}' può avere solo 1 sezione parziale in entrata.",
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
        <p class=""p"">{$"Una sezione parziale a vuoto di tipo '{teilstreckenTyp}' può avere solo 1 sezione parziale in entrata."}</p>
    </div>
  </body>
</html>",
                nameof(AW_VAC_MehrAls1EingangsTeilstrecke)
                );
        }

        /// <summary>
        /// Takes the required minimum volume first and the actual volume second, both preformatted.
        /// Example: "40 l" and "32 l" give "...di 40 l non è stato raggiunto. (Effettivo: 32 l)."
        /// </summary>
        public static DitaText AW_VAC_MindestvolumenRohrnetz(string mindestVolumenRohrnetz, string istVolumenRohrnetz)
        {
            return new DitaText(
                $"Il volume minimo della rete di tubazioni di {mindestVolumenRohrnetz} non è stato raggiunto. (Effettivo: {istVolumenRohrnetz}). [ACO]",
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
        <p class=""p"">{$"Controllare la struttura della rete e pianificare un serbatoio di vuoto se necessario."}</p>
    </div>
  </body>
</html>",
                nameof(AW_VAC_MindestvolumenRohrnetz)
                );
        }

        /// <summary>
        /// The order is the earlier section type, then the following one. Example: "Pluviale" then
        /// "Collettore" reads as a Pluviale that must not be followed by a Collettore. Both texts
        /// interpolate the pair, with `\"` escapes inside the nested string.
        /// </summary>
        public static DitaText AW_VAC_UnerlaubterTeilstreckenTyp(string vorherigerTyp, string aktuellerTyp)
        {
            return new DitaText(
                $"Una sezione parziale a vuoto del tipo \"{vorherigerTyp}\" non deve essere seguita da una sezione parziale del tipo \"{aktuellerTyp}\".",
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
        <p class=""p"">{$"Una sezione parziale a vuoto del tipo \"{vorherigerTyp}\" non deve essere seguita da una sezione parziale del tipo \"{aktuellerTyp}\"."}</p>
    </div>
  </body>
</html>",
                nameof(AW_VAC_UnerlaubterTeilstreckenTyp)
                );
        }

        /// <summary>
        /// The found type comes first and the expected type second, matching "inatteso" then
        /// "Atteso" in the sentence. The same sentence is repeated in the HTML paragraph.
        /// </summary>
        public static DitaText AW_VAC_UnerwarteterTeilstreckenTyp(string gefundenerTeilstreckenTyp, string erwarteterTeilstreckenTyp)
        {
            return new DitaText(
                $"Tipo di sezione inatteso '{gefundenerTeilstreckenTyp}'. Atteso: '{erwarteterTeilstreckenTyp}'.",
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
        <p class=""p"">{$"Tipo di sezione inatteso '{gefundenerTeilstreckenTyp}'. Atteso: '{erwarteterTeilstreckenTyp}'."}</p>
    </div>
  </body>
</html>",
                nameof(AW_VAC_UnerwarteterTeilstreckenTyp)
                );
        }

        /// <summary>
        /// Parameterless. It is the same sentence in summary and hint, with no "[ACO]" tag.
        /// </summary>
        public static DitaText AW_VAC_VakuumVentilNichtErstesBauteil()
        {
            return new DitaText(
                $"La valvola del vuoto deve essere progettata come primo componente del collettore.",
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
        <p class=""p"">{$"La valvola del vuoto deve essere progettata come primo componente del collettore."}</p>
    </div>
  </body>
</html>",
                nameof(AW_VAC_VakuumVentilNichtErstesBauteil)
                );
        }

        /// <summary>
        /// Parameterless. Summary and hint are identical; neither names the component found above
        /// the valve.
        /// </summary>
        public static DitaText AW_VAC_VakuumVentilNichtHoechsterPunkt()
        {
            return new DitaText(
                $"Non ci devono essere componenti più alti della valvola del vuoto nel percorso di flusso.",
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
        <p class=""p"">{$"Non ci devono essere componenti più alti della valvola del vuoto nel percorso di flusso."}</p>
    </div>
  </body>
</html>",
                nameof(AW_VAC_VakuumVentilNichtHoechsterPunkt)
                );
        }

        /// <summary>
        /// The summary carries "[ACO]", and the hint differs in one phrase and adds a request to
        /// check the riser's route.
        /// </summary>
        public static DitaText AW_VAC_WinkelInSteigleitung()
        {
            return new DitaText(
                $"Non è possibile pianificare deviazioni all'interno di una colonna montante sottovuoto. [ACO]",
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
        <p class=""p"">{$"Non è possibile pianificare deviazioni all'interno di una colonna montante in vuoto. Verificare le deviazioni e il percorso della colonna montante."}</p>
    </div>
  </body>
</html>",
                nameof(AW_VAC_WinkelInSteigleitung)
                );
        }

        /// <summary>
        /// The summary states the placement rule, and the hint gives the reason: possible failures
        /// or deposits on the closing mechanism. Neither takes parameters.
        /// </summary>
        public static DitaText AW_VakuumAbsperrVentilNurVertikal()
        {
            return new DitaText(
                $"Una valvola di intercettazione del vuoto può essere prevista solo nei collettori a scorrimento verticale. [ACO]",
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
        <p class=""p"">{$"Le valvole devono essere installate nella parte verticale della tubatura per evitare possibili guasti o depositi sul meccanismo di chiusura."}</p>
    </div>
  </body>
</html>",
                nameof(AW_VakuumAbsperrVentilNurVertikal)
                );
        }

        /// <summary>
        /// Parameterless, so neither text reports the actual lengths or ratio. The 1:2 limit is
        /// written into both strings.
        /// </summary>
        public static DitaText AW_VakuumEinzelanschlussleitungLängenProSammler()
        {
            return new DitaText(
                $"Il rapporto tra la tubazione di collegamento individuale più lunga e quella più corta non deve essere superiore a 1:2. [ACO]",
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
        <p class=""p"">{$"Per garantire il bilanciamento idraulico, il rapporto tra la tubazione di collegamento singola più corta e quella più lunga non deve essere superiore a 1:2. Regolare la lunghezza dei singoli tubi di collegamento."}</p>
    </div>
  </body>
</html>",
                nameof(AW_VakuumEinzelanschlussleitungLängenProSammler)
                );
        }

        /// <summary>
        /// Takes the maximum tank count first and the actual count second. Example: "2" and "3"
        /// give "...di 2 è superato (effettivo: 3)". The hint repeats the sentence without the
        /// "[ACO]" tag.
        /// </summary>
        public static DitaText AW_VakuumPumpeMaximaleAnzahlSammeltanks(string maxAnzahlSammeltanks, string istAnzahlSammeltanks)
        {
            return new DitaText(
                $"Il numero massimo di serbatoi di raccolta di {maxAnzahlSammeltanks} è superato (effettivo: {istAnzahlSammeltanks}). [ACO]",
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
        <p class=""p"">{$"Il numero massimo di serbatoi di raccolta di {maxAnzahlSammeltanks} è superato (effettivo: {istAnzahlSammeltanks})."}</p>
    </div>
  </body>
</html>",
                nameof(AW_VakuumPumpeMaximaleAnzahlSammeltanks)
                );
        }
    }
}
