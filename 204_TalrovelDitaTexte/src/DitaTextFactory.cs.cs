/*
 * Builds the Czech diagnostic texts for pipe-network and design checks as DitaText values, with
 * one static method per diagnostic. Each method formats a short plain-text message from its string
 * arguments. It then places either that message or a fixed hint into the same small HTML page, and
 * passes both texts plus its own method name to the DitaText constructor. No state is shared and
 * calls may come in any order. Every argument arrives as finished text, so number formatting
 * belongs to the caller.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    /// <summary>
    /// Has no fields, so nothing is kept between calls and each method builds its strings anew.
    /// Methods are grouped by diagnostic rather than by shared helpers, so the HTML page template
    /// is repeated in every method and a layout change must be made in each copy.
    /// </summary>
    public static class DitaTextFactory
    {
        /// <summary>
        /// Reports that the minimum flow for turbulent annular flow could not be determined. The
        /// caller supplies the cause as text, which is appended after a fixed sentence and closed
        /// with a period; a cause of "no convergence" ends the message in "Příčina: no
        /// convergence.".
        /// </summary>
        public static DitaText MindestVolumenstromFuerTurbulenteRingdurchstroemungKonnteNichtErmitteltWerden(string ursache)
        {
            // C# interpolation turns a null argument into empty text, so a null cause throws
            // nothing here and simply leaves the text after "Příčina:" empty.
            var message = $"Požadovaný objemový průtok za proudem pro turbulentní kruhové proudění nebylo možné určit. Příčina: {ursache}.";
            // In this verbatim interpolated string, doubled quotes become single quotes in the
            // HTML and the doubled braces in the style rule become literal CSS braces. Any CSS
            // added here must double its braces, or the compiler reads them as interpolation
            // holes. The line break right after the opening quote is part of the string, so the
            // page starts with a newline.
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{message}</p>
    </div>
  </body>
</html>";

            // nameof yields this method's name as a compile-time string, so the third value always
            // matches the method name and changes with it if the method is renamed.
            return new DitaText(message, detailsMessage, nameof(MindestVolumenstromFuerTurbulenteRingdurchstroemungKonnteNichtErmitteltWerden));
        }

        /// <summary>
        /// Reports that the minimum filling level is not reached. Both values are passed without a
        /// percent sign because the message appends "%" after each; "30" and "22.5" give "min. 30%
        /// není dosaženo (22.5%)".
        /// </summary>
        public static DitaText MinimalerFüllungsgradUnterschritten(string füllingsgradmin, string effektiverFüllungsGrad)
        {
            var message = $"Úroveň plnění min. {füllingsgradmin}% není dosaženo ({effektiverFüllungsGrad}%).";
            // Unlike the message, the detail paragraph holds a fixed hint about slope and section
            // dimensions, so the two percentages appear only in the short message. The inner
            // $"..." has no holes and therefore yields its literal unchanged.
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Pokud je úroveň naplnění příliš nízká, účinek houby se sníží nebo se již neposkytuje. Zkontrolujte sklon a rozměry úseku."}</p>
    </div>
  </body>
</html>";

            return new DitaText(message, detailsMessage, nameof(MinimalerFüllungsgradUnterschritten));
        }

        /// <summary>
        /// Reports a mixer pressure loss outside the design range. The three strings fill "[min -
        /// max] (actual)", for example "[2 kPa - 5 kPa] (7 kPa)", so any units must already be part
        /// of the arguments.
        /// </summary>
        public static DitaText MischerDruckverlustNichtOptimal(string optimalerDruckVerlustMin, string optimalerDruckVerlustMax, string druckverlust)
        {
            var message = $"Tlaková ztráta na směšovači je mimo návrhovou požadovanou hodnotu [{optimalerDruckVerlustMin} - {optimalerDruckVerlustMax}] ({druckverlust}).";
            // The inner string is a regular literal rather than a verbatim one, so its \r\n
            // escapes become real line breaks and the <ul>/<li> markup shows as a bulleted list.
            // The same characters typed straight into the outer verbatim string would stay literal
            // backslash sequences.
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Zkontrolujte, zda   <ul>\r\n  <li>objemové průtoky a rozdělení sítě</li>\r\n  <li>nastavenou posloupnost výrobků nebo nastavený výrobek</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>";

            return new DitaText(message, detailsMessage, nameof(MischerDruckverlustNichtOptimal));
        }

        /// <summary>
        /// Takes no arguments and returns fixed texts for an unrecognized mixing circuit. The
        /// detail lists the four circuit kinds that are supported.
        /// </summary>
        public static DitaText MischerSchaltungNichtErkannt()
        {
            var message = "Směšovací obvod nebyl rozpoznán.";
            // This hole holds a plain literal without $, which gives the same result as the
            // hole-free interpolated literals in the other methods.
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Podporované obvody jsou:    <ul>\r\n  <li>Vychylující obvod</li>\r\n  <li>Směšovací obvod</li>\r\n  <li>Obvod bypassu</li>\r\n  <li>Vstřikovací obvod</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>";

            return new DitaText(message, detailsMessage, nameof(MischerSchaltungNichtErkannt));
        }

        /// <summary>
        /// Fixed texts for an invalid chaining of circuits. The detail states the rule that
        /// quantities between chained circuits must be either variable or constant, then lists
        /// three remedies as bullets.
        /// </summary>
        public static DitaText MischerSchaltungsVerkettungUnzulaessig()
        {
            var message = "Rozpoznáno nedovolené řetězení obvodů.";
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Při propojování obvodů musí být veličiny mezi obvody buď proměnné, nebo konstantní.  <ul>\r\n  <li>Upravte obvod odpovídajícím způsobem.</li>\r\n  <li>Zkontrolujte počet čerpadel; v případě potřeby se čerpadlo zahrne do vybrané spouštěcí složky.</li>\r\n  <li>Oddělte okruhy pomocí hydraulického oddělovače.</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>";

            return new DitaText(message, detailsMessage, nameof(MischerSchaltungsVerkettungUnzulaessig));
        }

        /// <summary>
        /// Reports a specified mixer flow temperature above the mixer inlet temperature. The detail
        /// repeats the message with the same two holes, so a wording change has to be made in both
        /// places to keep them identical.
        /// </summary>
        public static DitaText MischerVorlaufTemperaturZuGross(string mischerTemperatur, string vorlaufTemperatur)
        {
            var message = $"Specifikovaná teplota průtoku {mischerTemperatur} směšovače je vyšší než teplota {vorlaufTemperatur} na vstupu směšovače.";
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Specifikovaná teplota průtoku {mischerTemperatur} směšovače je vyšší než teplota {vorlaufTemperatur} na vstupu směšovače."}</p>
    </div>
  </body>
</html>";

            return new DitaText(message, detailsMessage, nameof(MischerVorlaufTemperaturZuGross));
        }

        /// <summary>
        /// The pipe identifier is the only argument and appears only in the short message. The
        /// detail gives fixed items to check, the insulation thickness percentage and the chosen
        /// insulation product.
        /// </summary>
        public static DitaText MitDemGewaehltenDaemmungsproduktKannKeineAusreichendeDaemmungErfolgen(string Rohr)
        {
            var message = $"Izolační výrobek z katalogu nemůže zajistit dostatečnou izolaci potrubí{Rohr}' lze dosáhnout.";
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Zkontrolujte prosím   <ul>\r\n  <li>procentuální tloušťku izolace</li>\r\n  <li>vybraného izolačního výrobku</li>\r\n</ul>      Případně přejděte na izolaci podle předpisů nebo ručně."}</p>
    </div>
  </body>
</html>";

            return new DitaText(message, detailsMessage, nameof(MitDemGewaehltenDaemmungsproduktKannKeineAusreichendeDaemmungErfolgen));
        }

        /// <summary>
        /// Fixed advisory that a particular valve gives better balancing results at this
        /// installation position. The short message ends in a bracketed tag that the detail
        /// paragraph leaves out.
        /// </summary>
        public static DitaText MitEtaThermVerbesserteEinregulierungsErgebnisse()
        {
            var message = "S ventilem EtaTherm se v této instalační poloze dosahuje lepších výsledků vyvážení. [TELVIRO]";
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"S ventilem EtaTherm se v této instalační poloze dosahuje lepších výsledků vyvážení."}</p>
    </div>
  </body>
</html>";

            return new DitaText(message, detailsMessage, nameof(MitEtaThermVerbesserteEinregulierungsErgebnisse));
        }

        /// <summary>
        /// Same structure as the previous method for a different valve type. Here too only the
        /// short message carries the bracketed tag.
        /// </summary>
        public static DitaText MitMultiThermVerbesserteEinregulierungsErgebnisse()
        {
            var message = "S ventilem Multitherm se v této instalační poloze dosahuje lepších výsledků vyvažování. [TELVIRO]";
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"S ventilem Multitherm se v této instalační poloze dosahuje lepších výsledků vyvažování."}</p>
    </div>
  </body>
</html>";

            return new DitaText(message, detailsMessage, nameof(MitMultiThermVerbesserteEinregulierungsErgebnisse));
        }

        /// <summary>
        /// The count is passed as text and inserted at the same place in both the message and the
        /// detail, which are otherwise identical.
        /// </summary>
        public static DitaText MoeglicheProblemBeiErfassungDerZeichnung(string Anzahl)
        {
            var message = $"Potenciální problémy byly rozpoznány během {Anzahl} byly rozpoznány potenciální problémy.";
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Potenciální problémy byly rozpoznány během {Anzahl} byly rozpoznány potenciální problémy."}</p>
    </div>
  </body>
</html>";

            return new DitaText(message, detailsMessage, nameof(MoeglicheProblemBeiErfassungDerZeichnung));
        }

        /// <summary>
        /// Reports an enlarged nominal diameter compared with the outgoing section. Callers pass
        /// only the numbers because "DN " is written before each hole, so "32" and "25" give "DN 32
        /// je větší než DN 25". The detail says to treat the issue as a warning when a stock
        /// calculation exists.
        /// </summary>
        public static DitaText NennweitenVergroesserungAbgehend(string nennweiteZuGroß, string nennweiteAbgehend)
        {
            var message = $"Zvětšení jmenovitého průměru: DN {nennweiteZuGroß} je větší než DN {nennweiteAbgehend} výstupního úseku.";
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Tuto chybu je třeba považovat za varování, pokud je k dispozici výpočet zásob."}</p>
    </div>
  </body>
</html>";

            return new DitaText(message, detailsMessage, nameof(NennweitenVergroesserungAbgehend));
        }

        /// <summary>
        /// Counterpart of the outgoing variant for the incoming section. Only the final section
        /// word differs, and the detail paragraph is the same text.
        /// </summary>
        public static DitaText NennweitenVergroesserungEingehend(string nennweiteZuGroß, string nennweiteEingehend)
        {
            var message = $"Zvětšení jmenovitého průměru: DN {nennweiteZuGroß} je větší než DN {nennweiteEingehend} příchozího úseku.";
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Tuto chybu je třeba považovat za varování, pokud je k dispozici výpočet zásob."}</p>
    </div>
  </body>
</html>";

            return new DitaText(message, detailsMessage, nameof(NennweitenVergroesserungEingehend));
        }

        /// <summary>
        /// Reports a reduced nominal diameter compared with the outgoing section, again with "DN "
        /// supplied by the message. The detail advises choosing pipe series that contain the
        /// required or larger diameters.
        /// </summary>
        public static DitaText NennweitenVerkleinerungAbgehend(string nennweiteZuKlein, string nennweiteAbgehend)
        {
            var message = $"Zmenšení jmenovitého průměru: DN {nennweiteZuKlein} je menší než DN {nennweiteAbgehend} výstupního úseku.";
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Ve volbách vyberte řady trubek, které obsahují požadované jmenovité průměry nebo větší, a zkontrolujte síť pro zadané jmenovité průměry."}</p>
    </div>
  </body>
</html>";

            return new DitaText(message, detailsMessage, nameof(NennweitenVerkleinerungAbgehend));
        }

        /// <summary>
        /// Incoming counterpart of the reduction message, sharing its detail text with the outgoing
        /// variant.
        /// </summary>
        public static DitaText NennweitenVerkleinerungEingehend(string nennweiteZuKlein, string nennweiteEingehend)
        {
            var message = $"Zmenšení jmenovitého průměru: DN {nennweiteZuKlein} je menší než DN {nennweiteEingehend} příchozího úseku.";
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Ve volbách vyberte řady trubek, které obsahují požadované jmenovité průměry nebo větší, a zkontrolujte síť pro zadané jmenovité průměry."}</p>
    </div>
  </body>
</html>";

            return new DitaText(message, detailsMessage, nameof(NennweitenVerkleinerungEingehend));
        }

        /// <summary>
        /// Fixed texts for a ventilation section with no outgoing line. The detail only asks the
        /// user to check its connection.
        /// </summary>
        public static DitaText NichtAngeschlosseneLtTeilstrecke()
        {
            var message = "Ventilační část nemá žádné výstupní vedení.";
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Zkontrolujte připojení ventilační sekce."}</p>
    </div>
  </body>
</html>";

            return new DitaText(message, detailsMessage, nameof(NichtAngeschlosseneLtTeilstrecke));
        }

        /// <summary>
        /// The missing pressure is inserted as text, units included, and the message and detail are
        /// identical.
        /// </summary>
        public static DitaText NichtGenuegendDruckInTeilstrecke(string fehlender_Druck)
        {
            var message = $"Nedostatečný tlak v dílčím úseku: nejméně {fehlender_Druck} plus tlaková ztráta v následujících úsecích.";
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Nedostatečný tlak v dílčím úseku: nejméně {fehlender_Druck} plus tlaková ztráta v následujících úsecích."}</p>
    </div>
  </body>
</html>";

            return new DitaText(message, detailsMessage, nameof(NichtGenuegendDruckInTeilstrecke));
        }

        /// <summary>
        /// Fills in the medium and the connection name. The message is repeated unchanged as the
        /// detail paragraph.
        /// </summary>
        public static DitaText NichtVerbundenerAnschluss(string medium, string anschluss)
        {
            var message = $"Nepřipojeno {medium} Připojení z{anschluss}'";
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Nepřipojeno {medium} Připojení z{anschluss}'"}</p>
    </div>
  </body>
</html>";

            return new DitaText(message, detailsMessage, nameof(NichtVerbundenerAnschluss));
        }

        /// <summary>
        /// Fixed notice that the usage-unit symbol is no longer supported and that the unit is now
        /// chosen in the consumer's properties. Both texts carry the same sentence.
        /// </summary>
        public static DitaText NutzungseinheitenSymbolNichtMehrUnterstuezt()
        {
            var message = "Symbol pro jednotku použití již není podporován. Jednotku použití lze nyní vybrat přímo ve vlastnostech spotřebitele.";
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Symbol pro jednotku použití již není podporován. Jednotku použití lze nyní vybrat přímo ve vlastnostech spotřebitele."}</p>
    </div>
  </body>
</html>";

            return new DitaText(message, detailsMessage, nameof(NutzungseinheitenSymbolNichtMehrUnterstuezt));
        }

        /// <summary>
        /// Fixed text for exactly one open pipe end. Together with OpenPipe2 and OpenPipes it
        /// covers the singular, two-end and general counts, and the caller decides which one fits.
        /// </summary>
        public static DitaText OpenPipe1()
        {
            var message = "Trubka s 1 otevřeným koncem";
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Trubka s 1 otevřeným koncem"}</p>
    </div>
  </body>
</html>";

            return new DitaText(message, detailsMessage, nameof(OpenPipe1));
        }

        /// <summary>
        /// Fixed text for a pipe with two open ends.
        /// </summary>
        public static DitaText OpenPipe2()
        {
            var message = "Trubka se 2 otevřenými konci";
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Trubka se 2 otevřenými konci"}</p>
    </div>
  </body>
</html>";

            return new DitaText(message, detailsMessage, nameof(OpenPipe2));
        }

        /// <summary>
        /// The total number of open pipe ends is passed as text and appears in both texts; the
        /// wording does not change with the number.
        /// </summary>
        public static DitaText OpenPipes(string anzahl)
        {
            var message = $"Celkem je zde {anzahl} otevřené konce potrubí";
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Celkem je zde {anzahl} otevřené konce potrubí"}</p>
    </div>
  </body>
</html>";

            return new DitaText(message, detailsMessage, nameof(OpenPipes));
        }

        /// <summary>
        /// Asks the user to turn off two options because the available pressure per metre on the
        /// least favourable flow path is below the minimum. The \" escapes put quote marks around
        /// the option names; that works because both strings holding them are regular literals,
        /// while the verbatim outer string would need doubled quotes instead.
        /// </summary>
        public static DitaText OptionenDeaktiviertWeilVerfuegbarerDruckZuKlein(string vorgabe, string verfuegbarer_Druck_pro_Meter, string minimaler_Druck_pro_Meter)
        {
            var message = $"Deaktivujte prosím možnosti \"Podlahové a individuální přívodní vedení pro {vorgabe} dimenzované\" a \"Hlavní rozvody bývají menší\", protože dostupný tlak v nejnepříznivějším průtokovém kanálu s {verfuegbarer_Druck_pro_Meter} je menší než {minimaler_Druck_pro_Meter}.";
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Deaktivujte prosím možnosti \"Podlahové a individuální přívodní vedení pro {vorgabe} dimenzované\" a \"Hlavní rozvody bývají menší\", protože dostupný tlak v nejnepříznivějším průtokovém kanálu s {verfuegbarer_Druck_pro_Meter} je menší než {minimaler_Druck_pro_Meter}."}</p>
    </div>
  </body>
</html>";

            return new DitaText(message, detailsMessage, nameof(OptionenDeaktiviertWeilVerfuegbarerDruckZuKlein));
        }

        /// <summary>
        /// Reports that the product sequence set in the options for a symbol or section type is
        /// missing from the current material configuration. The second argument appears as ID='…'
        /// in the message only, and the detail gives fixed advice to adjust the options or the
        /// configuration.
        /// </summary>
        public static DitaText OptionenProduktNichtVerfuegbar(string symbolIdOderTeilstreckenTyp, string produktfolge)
        {
            var message = $"Pořadí produktu nastavené v možnostech pro{symbolIdOderTeilstreckenTyp}' není v aktuální konfiguraci materiálu k dispozici (ID='{produktfolge}').";
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Upravte prosím možnosti návrhu nebo změňte konfiguraci materiálu."}</p>
    </div>
  </body>
</html>";

            return new DitaText(message, detailsMessage, nameof(OptionenProduktNichtVerfuegbar));
        }

        /// <summary>
        /// Fixed texts reporting a line segment of length 0, with the same sentence in both.
        /// </summary>
        public static DitaText PipeSegmentLaenge0()
        {
            var message = "Nalezena úsečka o délce 0.";
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Nalezena úsečka o délce 0."}</p>
    </div>
  </body>
</html>";

            return new DitaText(message, detailsMessage, nameof(PipeSegmentLaenge0));
        }

        /// <summary>
        /// The connection name is the only argument and is placed in both texts, which are
        /// identical.
        /// </summary>
        public static DitaText PositionVonAnschlussNichtGesetzt(string Anschluss)
        {
            var message = $"Chyba záznamu: Poloha spojení{Anschluss}' není nastavena.";
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Chyba záznamu: Poloha spojení{Anschluss}' není nastavena."}</p>
    </div>
  </body>
</html>";

            return new DitaText(message, detailsMessage, nameof(PositionVonAnschlussNichtGesetzt));
        }

        /// <summary>
        /// Fixed texts reporting problems while copying sections. The detail adds nothing beyond
        /// the message.
        /// </summary>
        public static DitaText ProblemeBeimKopierenVonTeilstrecken()
        {
            var message = "Při kopírování sekcí se vyskytly problémy.";
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Při kopírování sekcí se vyskytly problémy."}</p>
    </div>
  </body>
</html>";

            return new DitaText(message, detailsMessage, nameof(ProblemeBeimKopierenVonTeilstrecken));
        }

        /// <summary>
        /// Reports that no product sequence could be determined for the named component. The name
        /// appears in both texts.
        /// </summary>
        public static DitaText ProduktFolgeFuerBauteilKannNichtErmitteltWerden(string Bauteilname)
        {
            var message = $"Posloupnost produktů pro komponentu{Bauteilname}' nelze určit.";
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Posloupnost produktů pro komponentu{Bauteilname}' nelze určit."}</p>
    </div>
  </body>
</html>";

            return new DitaText(message, detailsMessage, nameof(ProduktFolgeFuerBauteilKannNichtErmitteltWerden));
        }

        /// <summary>
        /// Reports a component whose product sequence is empty. Along with the next method it
        /// separates the zero-product case from the more-than-one case, so the caller picks one by
        /// the product count.
        /// </summary>
        public static DitaText ProduktFolgeVonBauteilEnthältKeineProdukte(string Bauteilname)
        {
            var message = $"Posloupnost produktů složky{Bauteilname}' neobsahuje žádné produkty.";
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Posloupnost produktů složky{Bauteilname}' neobsahuje žádné produkty."}</p>
    </div>
  </body>
</html>";

            return new DitaText(message, detailsMessage, nameof(ProduktFolgeVonBauteilEnthältKeineProdukte));
        }

        /// <summary>
        /// Reports a component whose product sequence holds more than one product, with the
        /// component name placed in both texts.
        /// </summary>
        public static DitaText ProduktFolgeVonBauteilEnthältMehrAls1Produkt(string Bauteilname)
        {
            var message = $"Posloupnost produktů složky{Bauteilname}' obsahuje více než 1 produkt.";
            var detailsMessage = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Posloupnost produktů složky{Bauteilname}' obsahuje více než 1 produkt."}</p>
    </div>
  </body>
</html>";

            return new DitaText(message, detailsMessage, nameof(ProduktFolgeVonBauteilEnthältMehrAls1Produkt));
        }
    }
}
