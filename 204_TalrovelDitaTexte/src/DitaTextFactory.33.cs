/*
 * Builds Czech-language messages for a pipe and hydraulic calculation as DitaText values, with one
 * static factory method per message. Each method passes three things to the DitaText constructor:
 * a one-sentence summary with any string arguments interpolated, a complete HTML page, and the
 * method's own name taken with nameof. The HTML page's body paragraph carries either the same
 * summary or a separate corrective hint. Every method repeats the same head, stylesheet link and
 * inline body style, so a layout change has to be made in each one. The methods here hold no state
 * and can be called in any order.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Both arguments go into the summary as already-formatted strings, so units and number
        /// formatting come from the caller. The HTML body does not repeat them and only asks for
        /// another product to be chosen. In the verbatim interpolated page, doubled quotes produce
        /// the attribute quotes, and the doubled braces around the CSS rule produce literal braces
        /// rather than interpolation holes.
        /// </summary>
        public static DitaText DruckZuGrossFuerRueckflussVerhinderer(string druckverlustRueckFlussVerhinderer, string maximalerDruckverlust)
        => new DitaText($"Ztráta tlaku {druckverlustRueckFlussVerhinderer} u vybrané zpětné klapky přesahuje maximální tlakovou ztrátu {maximalerDruckverlust}.",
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
        <p class=""p"">{$"Vyberte prosím jiný výrobek."}</p>
    </div>
  </body>
</html>", nameof(DruckZuGrossFuerRueckflussVerhinderer));
        /// <summary>
        /// The single argument appears twice: once in the summary and once inside the nested
        /// interpolated string that fills the HTML paragraph, so both texts have identical wording.
        /// A null argument formats as an empty string in both places.
        /// </summary>
        public static DitaText DurchSplitErzeugteTeilstrecken(string splitTeilstreckenAnzahl)
        => new DitaText($"Následující{splitTeilstreckenAnzahl}' byly vytvořeny rozdělením po změně z vertikální/horizontální.",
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
        <p class=""p"">{$"Následující{splitTeilstreckenAnzahl}' byly vytvořeny rozdělením po změně z vertikální/horizontální."}</p>
    </div>
  </body>
</html>", nameof(DurchSplitErzeugteTeilstrecken));
        /// <summary>
        /// Takes no arguments. The summary states that dynamic valves may not be connected in
        /// series. The HTML paragraph gives the longer reason: no flow or differential pressure
        /// regulator may sit ahead of a thermostatic valve with flow regulation, because the valves
        /// affect one another.
        /// </summary>
        public static DitaText DynamischeVentileDuerfenNichtInReiheGeschaltetWerden()
        => new DitaText("Dynamické ventily se nesmí zapojovat do série.",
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
        <p class=""p"">{$"Před termostatickým ventilem s regulací objemového průtoku nesmí být instalován žádný regulátor objemového průtoku nebo diferenčního tlaku. Ventily se navzájem ovlivňují."}</p>
    </div>
  </body>
</html>", nameof(DynamischeVentileDuerfenNichtInReiheGeschaltetWerden));
        /// <summary>
        /// The summary uses mindestNennweite before duWert, although the parameters are declared
        /// the other way round. Both are strings, so swapping them at a call site would quietly
        /// exchange them in the text without a compile error.
        /// </summary>
        public static DitaText EALmitFestemDuNichtKorrektDimensioniert(string duWert, string mindestNennweite)
        => new DitaText($"Není k dispozici trubka o jmenovitém průměru větším nebo rovném jmenovitému průměru požadovanému pro hodnotu připojení. {mindestNennweite} požadovaný pro hodnotu připojení {duWert} je k dispozici.",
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
        <p class=""p"">{$"Zkontrolujte zadanou hodnotu připojení nebo vyberte v možnostech řadu trubek, která obsahuje požadovaný jmenovitý průměr (nebo větší)."}</p>
    </div>
  </body>
</html>", nameof(EALmitFestemDuNichtKorrektDimensioniert));
        /// <summary>
        /// Parameterless message whose summary and HTML paragraph are the same sentence: a pressure
        /// regulation unit may be fed by only one pressure stage. The inner $ string has no holes,
        /// so it yields its literal text unchanged.
        /// </summary>
        public static DitaText EineDruckregulierungseinheitDarfNurVonEinerDruckstufeVersorgtWerden()
        => new DitaText("Tlakovou regulační jednotku může napájet pouze jeden tlakový stupeň.",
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
        <p class=""p"">{$"Tlakovou regulační jednotku může napájet pouze jeden tlakový stupeň."}</p>
    </div>
  </body>
</html>", nameof(EineDruckregulierungseinheitDarfNurVonEinerDruckstufeVersorgtWerden));
        /// <summary>
        /// Follows the pattern of the other fixed messages: one sentence, saying a PWH section must
        /// not contain a circulation pump, is used for both the summary and the HTML paragraph.
        /// </summary>
        public static DitaText EinePWHTeilstreckeDarfKeineZirkulationspumpeEnthalten()
        => new DitaText("Sekce PWH nesmí obsahovat oběhové čerpadlo.",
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
        <p class=""p"">{$"Sekce PWH nesmí obsahovat oběhové čerpadlo."}</p>
    </div>
  </body>
</html>", nameof(EinePWHTeilstreckeDarfKeineZirkulationspumpeEnthalten));
        /// <summary>
        /// Fixed message saying a circulation line must not contain pressure-regulating components.
        /// The summary and page body are separate identical literals, so a wording change must be
        /// made in both.
        /// </summary>
        public static DitaText EineZirkulationsleitungDarfKeineDruckregulierendenBauteileEnthalten()
        => new DitaText("Oběhové potrubí nesmí obsahovat žádné součásti regulující tlak.",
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
        <p class=""p"">{$"Oběhové potrubí nesmí obsahovat žádné součásti regulující tlak."}</p>
    </div>
  </body>
</html>", nameof(EineZirkulationsleitungDarfKeineDruckregulierendenBauteileEnthalten));
        /// <summary>
        /// Reports a single-chamber distributor connected to two different media at once. Nothing
        /// is parameterised, so the text cannot name the distributor or the media involved.
        /// </summary>
        public static DitaText EinkammernVerteilerHatKeinEindeutigesMedium()
        => new DitaText("Jednokomorový rozdělovač nesmí být současně připojen ke dvěma různým médiím.",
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
        <p class=""p"">{$"Jednokomorový rozdělovač nesmí být současně připojen ke dvěma různým médiím."}</p>
    </div>
  </body>
</html>", nameof(EinkammernVerteilerHatKeinEindeutigesMedium));
        /// <summary>
        /// The summary says an injection valve can only be used together with a bypass circuit. The
        /// HTML body instead asks the user to check the intended use or the installation situation,
        /// so the two texts differ here.
        /// </summary>
        public static DitaText EinspritzventilAusserhalbVonBypass()
        => new DitaText("Vstřikovací ventil lze použít pouze v kombinaci s obtokovým okruhem.",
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
        <p class=""p"">{$"Ověřte si zamýšlené použití nebo situaci při instalaci."}</p>
    </div>
  </body>
</html>", nameof(EinspritzventilAusserhalbVonBypass));
        /// <summary>
        /// Opposite case to EinspritzventilAusserhalbVonBypass: a bypass circuit was detected
        /// without an injection valve. The summary and body both tell the user to add one.
        /// </summary>
        public static DitaText EinspritzventilFehltInBypass()
        => new DitaText("Byl zjištěn obtokový obvod. Přidejte vstřikovací ventil.",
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
        <p class=""p"">{$"Byl zjištěn obtokový obvod. Přidejte vstřikovací ventil."}</p>
    </div>
  </body>
</html>", nameof(EinspritzventilFehltInBypass));
        /// <summary>
        /// The connection's nominal diameter goes into the summary only. The HTML hint tells the
        /// user to select pipe series in the options that contain that diameter or larger for the
        /// connected drainage objects, without repeating the value.
        /// </summary>
        public static DitaText EinzelanschlussLeitungNichtKorrektDimensioniert(string anschlussNennweite)
        => new DitaText($"Není k dispozici trubka o jmenovitém průměru větším nebo rovném jmenovitému průměru přípojky. {anschlussNennweite} je k dispozici.",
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
        <p class=""p"">{$"Ve volitelných možnostech vyberte řádky potrubí, které obsahují jmenovitý průměr připojení (nebo větší) připojených odvodňovacích objektů."}</p>
    </div>
  </body>
</html>", nameof(EinzelanschlussLeitungNichtKorrektDimensioniert));
        /// <summary>
        /// Anzahl_Pumpen is a string, so the caller decides how the count is written. For example,
        /// passing "3" makes the summary end in "(nalezeno: 3)." The page body only asks for the
        /// additionally inserted pumps to be removed.
        /// </summary>
        public static DitaText EinZirkulationskreisDarfNurEinePumpeEnthalten(string Anzahl_Pumpen)
        => new DitaText($"Oběhový okruh může obsahovat pouze jedno čerpadlo (nalezeno: {Anzahl_Pumpen}).",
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
        <p class=""p"">{$"Dodatečně vložená čerpadla odstraňte."}</p>
    </div>
  </body>
</html>", nameof(EinZirkulationskreisDarfNurEinePumpeEnthalten));
        /// <summary>
        /// Uses the same count slot and the same removal hint as
        /// EinZirkulationskreisDarfNurEinePumpeEnthalten. It adds a second sentence noting that the
        /// station in the circuit already contains a pump.
        /// </summary>
        public static DitaText EinZirkulationskreisMitThermoStationEnthaeltBereitsEinePumpe(string Anzahl_Pumpen)
        => new DitaText($"Oběhový okruh může obsahovat pouze jedno čerpadlo (nalezeno: {Anzahl_Pumpen}). Upozorňujeme, že plochá přečerpávací stanice již obsahuje čerpadlo.",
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
        <p class=""p"">{$"Dodatečně vložená čerpadla odstraňte."}</p>
    </div>
  </body>
</html>", nameof(EinZirkulationskreisMitThermoStationEnthaeltBereitsEinePumpe));
        /// <summary>
        /// Takes four preformatted strings and places them in the summary in declaration order: the
        /// current maximum comfort class, the target class, the draw-off flow needed for that
        /// class, and the current flow. The HTML paragraph uses a nested verbatim interpolated
        /// string so the list markup can span lines. Its leading spaces and line breaks are copied
        /// into the page as written.
        /// </summary>
        public static DitaText EntnahmeKleinerAlsMöglicheKomfortklassen(string aktuellekomfortklasse, string ausstosszeitkomfortklasse, string ausstosszeitkomfortklassenvolumenstrom, string aktuellervolumenstrom)
        => new DitaText($"Odsávací objemový průtok umožňuje maximální komfortní třídu {aktuellekomfortklasse}. Třída komfortu {ausstosszeitkomfortklasse} je možné dosáhnout při odtahovém průtoku {ausstosszeitkomfortklassenvolumenstrom} je možné (Aktuální: {aktuellervolumenstrom}).",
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
        <p class=""p"">{$@"       Zvyšte prosím průtok odtahu o :       <ul>
  <li>Zvýšení vypočteného průtoku</li>
  <li>Zvýšením dostupného odběrového tlaku</li>
</ul>"}</p>
    </div>
  </body>
</html>", nameof(EntnahmeKleinerAlsMöglicheKomfortklassen));
        /// <summary>
        /// optionaleDetails is appended directly after the final period with no separator, so a
        /// caller wanting a space must include it. Passing null or an empty string leaves just the
        /// base sentence, because a null hole formats as empty. The same text, details included,
        /// fills the HTML paragraph.
        /// </summary>
        public static DitaText ErgebnisKonnteNichtGeladenWerden(string optionaleDetails)
        => new DitaText($"Výpočet se přepočítá, protože se změnil formát uloženého výsledku.{optionaleDetails}",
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
        <p class=""p"">{$"Výpočet se přepočítá, protože se změnil formát uloženého výsledku.{optionaleDetails}"}</p>
    </div>
  </body>
</html>", nameof(ErgebnisKonnteNichtGeladenWerden));
        /// <summary>
        /// Wraps an error text from elsewhere: Fehlermeldung follows the colon in both the summary
        /// and the HTML paragraph. For example, passing "X" yields "...není dimenzovatelná: X" in
        /// each.
        /// </summary>
        public static DitaText ErsterFliesswegNichtDimensionierbar(string Fehlermeldung)
        => new DitaText($"První průtoková cesta není dimenzovatelná: {Fehlermeldung}",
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
        <p class=""p"">{$"První průtoková cesta není dimenzovatelná: {Fehlermeldung}"}</p>
    </div>
  </body>
</html>", nameof(ErsterFliesswegNichtDimensionierbar));
        /// <summary>
        /// The summary literal starts with a space, which becomes part of the message text. The
        /// page body rephrases the summary and adds the instruction to enter the output of every
        /// producer in the group.
        /// </summary>
        public static DitaText ErzeugergruppeAbgabeleistungenFehlen()
        => new DitaText(" U každého výrobce musí být uveden výstupní výkon.",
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
        <p class=""p"">{$"Musí být uveden výkon každého výrobce. Zadejte výstupní výkon všech výrobců ve skupině."}</p>
    </div>
  </body>
</html>", nameof(ErzeugergruppeAbgabeleistungenFehlen));
        /// <summary>
        /// Fixed message for generators with differing fluids. The HTML body repeats the summary
        /// and adds the instruction to give all generators the same fluid.
        /// </summary>
        public static DitaText ErzeugergruppeFluideUnterschiedlich()
        => new DitaText("Generátory nesmí mít různé kapaliny.",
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
        <p class=""p"">{$"Generátory nesmí mít různé kapaliny. Uveďte pro generátory stejnou kapalinu."}</p>
    </div>
  </body>
</html>", nameof(ErzeugergruppeFluideUnterschiedlich));
        /// <summary>
        /// Reports that no hydraulic separator, buffer tank or heat exchanger lies between the
        /// generator group and the consumer. The summary and body are the same sentence.
        /// </summary>
        public static DitaText ErzeugergruppeHydraulischeTrennungFehlt()
        => new DitaText("Mezi skupinou generátorů a spotřebičem není žádný hydraulický odlučovač, vyrovnávací nádrž ani výměník tepla.",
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
        <p class=""p"">{$"Mezi skupinou generátorů a spotřebičem není žádný hydraulický odlučovač, vyrovnávací nádrž ani výměník tepla."}</p>
    </div>
  </body>
</html>", nameof(ErzeugergruppeHydraulischeTrennungFehlt));
        /// <summary>
        /// Both strings appear in parentheses in the summary and body, generator output first and
        /// largest consumer second. The wording refers to a single cooling or heating generator.
        /// </summary>
        public static DitaText ErzeugergruppeQAbgabeZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        => new DitaText($"Výkon generátoru chlazení/ohřevu ({erzeugerLeistungInkW}) nestačí k zásobování největšího spotřebiče ({verbraucherLeistungInkW}).",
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
        <p class=""p"">{$"Výkon generátoru chlazení/ohřevu ({erzeugerLeistungInkW}) nestačí k zásobování největšího spotřebiče ({verbraucherLeistungInkW})."}</p>
    </div>
  </body>
</html>", nameof(ErzeugergruppeQAbgabeZuKlein));
        /// <summary>
        /// Same argument order as ErzeugergruppeQAbgabeZuKlein. Here the wording makes the first
        /// value the output of the whole producer group rather than of one generator.
        /// </summary>
        public static DitaText ErzeugergruppeSummeQAbgabeZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        => new DitaText($"Výstup skupiny výrobců ({erzeugerLeistungInkW}) nestačí k zásobování největšího spotřebitele ({verbraucherLeistungInkW}).",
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
        <p class=""p"">{$"Výstup skupiny výrobců ({erzeugerLeistungInkW}) nestačí k zásobování největšího spotřebitele ({verbraucherLeistungInkW})."}</p>
    </div>
  </body>
</html>", nameof(ErzeugergruppeSummeQAbgabeZuKlein));
        /// <summary>
        /// The summary says flow temperatures in a hydraulic section must be equal. The body
        /// restates this with a different verb and adds a hint to check the flow temperatures at
        /// mixers and generators.
        /// </summary>
        public static DitaText ErzeugergruppeVorlauftemperaturenUnterschiedlich()
        => new DitaText("Teploty proudění v hydraulickém úseku musí být stejné.",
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
        <p class=""p"">{$"Teploty proudění v hydraulickém úseku musí být shodné. Zkontrolujte průtokové teploty u směšovačů a generátorů."}</p>
    </div>
  </body>
</html>", nameof(ErzeugergruppeVorlauftemperaturenUnterschiedlich));
        /// <summary>
        /// Parameterless message: no hydraulic circuit can be formed because the return does not
        /// start in the flow section of the same heat or cold generator. The summary and body
        /// match.
        /// </summary>
        public static DitaText EsGibtKeinenHeizungsvorlaufDerMitDieserRuecklaufTeilstreckeVerbundenIst()
        => new DitaText("Nelze vytvořit žádný hydraulický okruh, protože zpětný tok nezačíná v průtočné části téhož generátoru tepla nebo chladu.",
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
        <p class=""p"">{$"Nelze vytvořit žádný hydraulický okruh, protože zpětný tok nezačíná v průtočné části téhož generátoru tepla nebo chladu."}</p>
    </div>
  </body>
</html>", nameof(EsGibtKeinenHeizungsvorlaufDerMitDieserRuecklaufTeilstreckeVerbundenIst));
        /// <summary>
        /// The summary carries a $ prefix without holes, so it is an ordinary constant string. The
        /// message says no cold-water flow path of the same chiller is connected to this
        /// circulation section.
        /// </summary>
        public static DitaText EsGibtKeinenKaltwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst()
        => new DitaText($"K tomuto úseku cirkulace chladicí vody není připojena žádná průtoková cesta chladicí vody stejného chladiče chladicí vody.",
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
        <p class=""p"">{$"K tomuto úseku cirkulace chladicí vody není připojena žádná průtoková cesta chladicí vody stejného chladiče chladicí vody."}</p>
    </div>
  </body>
</html>", nameof(EsGibtKeinenKaltwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst));
        /// <summary>
        /// Both the summary and the body state that the circulation path must start at a layer
        /// connector. Neither text mentions warm water.
        /// </summary>
        public static DitaText EsGibtKeinenWarmwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst()
        => new DitaText($"Cesta cirkulace musí začínat konektorem vrstvy.",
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
        <p class=""p"">{$"Cesta cirkulace musí začínat konektorem vrstvy."}</p>
    </div>
  </body>
</html>", nameof(EsGibtKeinenWarmwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst));
        /// <summary>
        /// Three strings name the component, its connection, and the pipe or component connection
        /// it should join, inserted in that order into the summary. The HTML body shows a bulleted
        /// list asking the user to check the pipe series and the component product series.
        /// </summary>
        public static DitaText EsKannKeinAdapterAufRohrOderBauteilErmitteltWerden(string Bauteil, string Anschluss, string RohrOderBauteilAnschlussName)
        => new DitaText($"Pro součást {Bauteil} s připojením {Anschluss} žádné připojení k {RohrOderBauteilAnschlussName} nelze určit.",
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
        <p class=""p"">{$@"Zkontrolujte prosím    <ul>
  <li>pořadí potrubí</li>
  <li>pořadí výrobku součásti</li>
</ul>"}</p>
    </div>
  </body>
</html>", nameof(EsKannKeinAdapterAufRohrOderBauteilErmitteltWerden));
        /// <summary>
        /// Cold-water counterpart of EsKannKeinWarmwasserZirkulationsKreisGebildetWerden: the
        /// circulation does not start in the cold-water section of the same chiller. The summary
        /// and body are identical.
        /// </summary>
        public static DitaText EsKannKeinKaltwasserZirkulationsKreisGebildetWerden()
        => new DitaText("Cirkulační okruh nelze vytvořit, protože cirkulace nezačíná v části studené vody téhož chladiče.",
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
        <p class=""p"">{$"Cirkulační okruh nelze vytvořit, protože cirkulace nezačíná v části studené vody téhož chladiče."}</p>
    </div>
  </body>
</html>", nameof(EsKannKeinKaltwasserZirkulationsKreisGebildetWerden));
        /// <summary>
        /// Warm-water case: the circulation does not start in the hot-water section of the same
        /// water heater. As with the other fixed messages, editing the wording means changing both
        /// literals so the summary and page stay in step.
        /// </summary>
        public static DitaText EsKannKeinWarmwasserZirkulationsKreisGebildetWerden()
        => new DitaText("Cirkulační okruh nelze vytvořit, protože cirkulace nezačíná v části teplé vody téhož ohřívače TUV.",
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
        <p class=""p"">{$"Cirkulační okruh nelze vytvořit, protože cirkulace nezačíná v části teplé vody téhož ohřívače TUV."}</p>
    </div>
  </body>
</html>", nameof(EsKannKeinWarmwasserZirkulationsKreisGebildetWerden));
    }
}
