/*
 * Builds Italian-language validation messages as DitaText objects. The messages cover ring lines,
 * circulation, minimum flow pressure, water hardness, scalding protection and mixing-valve
 * pressure checks. Each method passes the DitaText constructor three arguments: a one-line
 * summary, a complete HTML page, and a string literal equal to the method's own name. Every HTML
 * page uses the same template: a UTF-8 meta tag, a link to commonltr.css, an inline body style and
 * one paragraph holding the detail text. The methods keep no state, so they can be called in any
 * order, and each call builds a new object.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Returns the message for an invalid ring line or short circuit. The detail paragraph is a
        /// regular string literal nested in the verbatim interpolated template, so its \r\n escapes
        /// become real line breaks between the list items. In the outer verbatim text, doubled
        /// quotes produce single quotes and doubled braces produce the literal braces of the CSS
        /// rule.
        /// </summary>
        public static DitaText UngueltigeRingleitungErkannt()
        {
            // The third argument is a literal copy of the method name, not a nameof expression.
            // Renaming the method therefore leaves this string unchanged unless it is edited too.
            return new DitaText(
                "Riconoscimento di un circuito ad anello o di un cortocircuito non valido.",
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
        <p class=""p"">{"     Le reti ad anello sono supportate solo all'uscita dei divisori di flusso o dei raccordi a T delle reti ad anello.     Si prega di controllare     <ul>\r\n  <li>il percorso del cavo per verificare la presenza di eventuali cortocircuiti e, se necessario, inserire delle curve di sovrapposizione</li>\r\n  <li>se nelle linee ad anello senza divisori di flusso è presente un raccordo a T della linea ad anello</li>\r\n  <li>in caso di cortocircuiti nella tecnologia di lavaggio AB, che sia installata una valvola A prima che i percorsi di flusso del lavaggio si sovrappongano</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>", "UngueltigeRingleitungErkannt"); 
        }

        /// <summary>
        /// Cold-water case of circulation lines placed behind a ring. The summary and the paragraph
        /// carry the same sentence, and the method takes no input, so every call produces identical
        /// text.
        /// </summary>
        public static DitaText UngueltigePwcZirkulationHinterRing()
        {
            return new DitaText(
                "Le linee di ricircolo senza un proprio dispositivo di raffreddamento dell'acqua fredda non sono consentite dietro un anello.",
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
        <p class=""p"">{"Le linee di ricircolo senza un proprio dispositivo di raffreddamento dell'acqua fredda non sono consentite dietro un anello."}</p>
    </div>
  </body>
</html>", "UngueltigePwcZirkulationHinterRing");
        }

        /// <summary>
        /// Hot-water counterpart of the cold-water method above. Only the sentence and the name
        /// string differ; the template and argument order are the same.
        /// </summary>
        public static DitaText UngueltigePwhZirkulationHinterRing()
        {
            return new DitaText(
                "Le linee di ricircolo senza un proprio riscaldatore di acqua calda sanitaria non sono consentite dietro un anello.",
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
        <p class=""p"">{"Le linee di ricircolo senza un proprio riscaldatore di acqua calda sanitaria non sono consentite dietro un anello."}</p>
    </div>
  </body>
</html>", "UngueltigePwhZirkulationHinterRing");
        }

        /// <summary>
        /// Generic invalid-ring message with no input. The same short sentence is used as the
        /// summary and as the only paragraph of the page.
        /// </summary>
        public static DitaText UengueltigeRingleitungGefunden()
        {
            return new DitaText(
                "Tubo ad anello non valido trovato.",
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
        <p class=""p"">{"Tubo ad anello non valido trovato."}</p>
    </div>
  </body>
</html>", "UengueltigeRingleitungGefunden");
        }

        /// <summary>
        /// The summary and the detail differ here. The summary describes a ring short circuit with
        /// no consumer pipe between the ring's outgoing and incoming pipes, while the paragraph
        /// only asks the user to check the pipe routing.
        /// </summary>
        public static DitaText UengueltigerRing_EineDirekteVerbindungVonAbgangUndZugangEinesStroemungsteilersIstNichtErlaubt()
        {
            return new DitaText(
                "Cortocircuito dell'anello: non è stato trovato alcun tubo di consumo in uscita tra i tubi in uscita e in entrata di un anello.",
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
        <p class=""p"">{"Controllare il percorso delle tubazioni."}</p>
    </div>
  </body>
</html>", "UengueltigerRing_EineDirekteVerbindungVonAbgangUndZugangEinesStroemungsteilersIstNichtErlaubt");
        }


        /// <summary>
        /// The nominal diameter appears only in the summary; the HTML paragraph and its three-item
        /// list are fixed text. For example, "DN25" gives "Diametro nominale dell'anello principale
        /// DN25." A null argument is interpolated as an empty string, which leaves a space before
        /// the final period.
        /// </summary>
        public static DitaText ZuGrosseRingNennweite(string nennweite)
        {
            return new DitaText(
                $"Diametro nominale dell'anello principale {nennweite}.",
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
        <p class=""p"">{"Per aumentare l'efficacia del divisore di flusso, si consiglia di dimensionare nell'anello larghezze nominali di max. DN20. <ul>\r\n  <li>Dividere le utenze in più anelli corti.</li>\r\n  <li>Modificare il percorso delle tubazioni per accorciare le sezioni.</li>\r\n  <li>Ridurre le resistenze individuali nel sistema di tubazioni.</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>", "ZuGrosseRingNennweite");
        }

        /// <summary>
        /// The limit is inserted twice: once in the summary and once inside the parenthesised
        /// ΣVR_max term of the paragraph. The nested $"" string is evaluated first, and its result
        /// is placed into the outer template.
        /// </summary>
        public static DitaText ZuGrosserRingVolumenstrom(string maxVolumenstrom)
        {
            return new DitaText(
                $"La portata totale dell'anello principale è superiore a {maxVolumenstrom}.",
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
        <p class=""p"">{$"Non è possibile garantire un flusso igienico attraverso la conduttura ad anello se la portata totale è troppo alta (ΣVR_max {maxVolumenstrom})."}</p>
    </div>
  </body>
</html>", "ZuGrosserRingVolumenstrom");
        }

        /// <summary>
        /// Success message for the minimum flow-pressure check. The summary ends with the bracketed
        /// standard reference, while the HTML paragraph repeats the sentence without it.
        /// </summary>
        public static DitaText ZuGeringerFliesswegDruckEntnahmeFliessweg_Success()
        {
            return new DitaText(
                "La pressione minima di mandata richiesta viene mantenuta in tutti i punti di prelievo. [DIN 1988-300 | Paragrafo 5.2.1]",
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
        <p class=""p"">{"La pressione minima di mandata richiesta viene mantenuta in tutti i punti di prelievo."}</p>
    </div>
  </body>
</html>", "ZuGeringerFliesswegDruckEntnahmeFliessweg_Success");
        }
         
        /// <summary>
        /// Both arguments appear in both the summary and the paragraph, joined by fixed text with a
        /// single space before the section label. For example, Fehlermeldung "Rete non chiusa." and
        /// Durchgangsteilstrecke "TS 3" give "...non può essere calcolata: Rete non chiusa. Sezione
        /// di passaggio: TS 3."
        /// </summary>
        public static DitaText ZirkulationsvolumenstromVerteilungKannNichtBerechnetWerden(string Fehlermeldung, string Durchgangsteilstrecke)
        {
            return new DitaText(
                $"La distribuzione della portata volumetrica di ricircolo non può essere calcolata: {Fehlermeldung} Sezione di passaggio: {Durchgangsteilstrecke}.",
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
        <p class=""p"">{$"La distribuzione della portata volumetrica di ricircolo non può essere calcolata: {Fehlermeldung} Sezione di passaggio: {Durchgangsteilstrecke}."}</p>
    </div>
  </body>
</html>", "ZirkulationsvolumenstromVerteilungKannNichtBerechnetWerden");
        }

        /// <summary>
        /// The five values appear only in the summary, in parameter order: component name, then
        /// required flow and time, then actual flow and time, each pair in parentheses separated by
        /// " | ". For example, "Doccia", "a", "b", "c", "d" gives "Requisito minimo per Doccia: (a
        /// | b) - Attuale: (c | d)". The paragraph holds two fixed remedy lists.
        /// </summary>
        public static DitaText VerbraucherHatKomfortKlasseNull(string bauteilname, string sollentnahme, string sollausstosszeit, string istentnahme, string istausstosszeit)
        {
            return new DitaText(
                $"Non è possibile ottenere una classe di comfort in conformità alla VDI6003. Requisito minimo per {bauteilname}: ({sollentnahme} | {sollausstosszeit}) - Attuale: ({istentnahme} | {istausstosszeit}) [VDI 6003]",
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
        <p class=""p"">{"       Aumentare la portata di estrazione di:       <ul>\r\n  <li>Aumentando la portata di calcolo</li>\r\n  <li>Aumentando la pressione di estrazione disponibile</li>\r\n</ul>       o ridurre il volume non circolante mediante       <ul>\r\n  <li>Riducendo le larghezze nominali</li>\r\n  <li>accorciando le sezioni o collegandole più strettamente al sistema di circolazione</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>", "VerbraucherHatKomfortKlasseNull");
        }

        /// <summary>
        /// The summary uses the \' escape, which a regular C# literal turns into a plain
        /// apostrophe. The paragraph says the same thing in a different word order and omits the
        /// standard reference.
        /// </summary>
        public static DitaText TW_WasserhärteValidierung_Success()
        {
            return new DitaText(
                "Le misure di trattamento dell\'acqua per prevenire la formazione di pietre sono state prese in considerazione. [DIN 1988-200 par. 12.3.2]",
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
        <p class=""p"">{"Sono state prese in considerazione le misure di trattamento dell'acqua per prevenire la formazione di pietre."}</p>
    </div>
  </body>
</html>", "TW_WasserhärteValidierung_Success");
        }

        /// <summary>
        /// Success counterpart of TW_VerbruehSchutzFehlt. It takes no mixing-consumer type and
        /// returns fixed text in both the summary and the paragraph.
        /// </summary>
        public static DitaText TW_VerbruehSchutzFehlt_Success()
        {
            return new DitaText(
                "La protezione richiesta contro le scottature nei punti di prelievo è rispettata. [DIN EN 806-2 | Paragrafo 9.3]",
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
        <p class=""p"">{"La protezione necessaria contro le scottature nei punti di prelievo è rispettata."}</p>
    </div>
  </body>
</html>", "TW_VerbruehSchutzFehlt_Success");
        }





        /// <summary>
        /// The summary literal starts at the line margin instead of being indented, which has no
        /// effect on the value. The summary and the paragraph hold the same sentence.
        /// </summary>
        public static DitaText TW_RückflussverhindererVorHygienespülung()
        {
            return new DitaText(
"Un dispositivo blocca-riflusso a monte di un risciacquo igienico non è consentito.",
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
        <p class=""p"">{"Un dispositivo blocca-riflusso a monte di un risciacquo igienico non è consentito."}</p>
    </div>
  </body>
</html>", "TW_RückflussverhindererVorHygienespülung");
        }



        /// <summary>
        /// The consumer type appears only in the summary, inside parentheses before the standard
        /// reference. For example, "doccia" gives "...nei punti di prelievo (doccia)." The nested
        /// $"" string in the paragraph has no placeholders, so the paragraph is the same on every
        /// call.
        /// </summary>
        public static DitaText TW_VerbruehSchutzFehlt(string mischverbraucherTyp)
        {
            return new DitaText(
                $"La protezione antiscottatura richiesta non è rispettata nei punti di prelievo ({mischverbraucherTyp}). [DIN EN 806-2 | Paragrafo 9.3]",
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
        <p class=""p"">{$"Per garantire la protezione dalle scottature richiesta, è necessario utilizzare un miscelatore termostatico."}</p>
    </div>
  </body>
</html>", "TW_VerbruehSchutzFehlt");
        }

        /// <summary>
        /// The first argument follows "di" as the maximum allowed PWC/PWH flow-pressure difference,
        /// and the second appears in parentheses after it. For example, "0,5 bar" and "0,8 bar"
        /// give "...di 0,5 bar. (0,8 bar)". Neither value reaches the paragraph, which holds a
        /// fixed recommendation.
        /// </summary>
        public static DitaText ZuGrosseMischverbraucherDruckdifferenz(string maxdppwcpwh, string druckdifferenz)
        {
            return new DitaText(
               $"È stata superata la differenza massima tra le pressioni di flusso PWC / PWH di {maxdppwcpwh}. ({druckdifferenz}) [DIN EN 806-2 | Paragrafo 9.3]",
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
        <p class=""p"">{$"Per garantire il corretto funzionamento della valvola miscelatrice, si raccomanda di rispettare la differenza massima delle pressioni di flusso dei percorsi di intercettazione."}</p>
    </div>
  </body>
</html>", "ZuGrosseMischverbraucherDruckdifferenz");
        }


    }
}
