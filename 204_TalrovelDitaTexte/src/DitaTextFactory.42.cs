/*
 * Builds fixed Czech message objects for ring circuits, flushing paths, pressure limits and
 * water-content rules, with one static method per message. Each method calls the DitaText
 * constructor with three arguments: a one-sentence short text, a complete HTML page whose single
 * paragraph holds a hint, and a key string equal to the method's own name. The class keeps no
 * state, so the methods can be called in any order, and each call builds a new object. Methods
 * with string parameters splice the given values into the texts through interpolation. The others
 * return the same content on every call.
 */
using System;

namespace Talrovel.DitaTexte
{
    /// <summary>
    /// Static and stateless. The HTML template is written out in full inside every method and is
    /// not shared, so a change to the head, the stylesheet link or the font rule must be repeated
    /// in each method to keep the pages alike.
    /// </summary>
    public static class DitaTextFactory
    {
        /// <summary>
        /// Returns a message without parameters whose HTML paragraph repeats the short sentence
        /// word for word. Inside the $@ literal, doubled quotes become single quotes and {{ }}
        /// become literal braces, so the CSS reaches the page as body { font-family: ... }. A
        /// single brace there would be read as an interpolation hole and would not compile.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText DieFliessgeschwindigkeitenInDerRingleitungKoennenNichtEingehaltenWerden()
        {
                    // The paragraph content is an interpolation hole holding a plain string
                    // literal, so the text is inserted unchanged. The HTML literal starts with a
                    // line break, and every space and line of indentation inside it is part of the
                    // produced page.
                    return new Talrovel.Messages.Contracts.DitaText("Rychlost proudění v okružní síti nelze udržet.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Rychlost proudění v okružní síti nelze udržet."}</p>
    </div>
  </body>
</html>", "DieFliessgeschwindigkeitenInDerRingleitungKoennenNichtEingehaltenWerden");
        }

        /// <summary>
        /// Same layout as the method above: constant short text, a paragraph equal to that
        /// sentence, and a key equal to the method name. The sentence appears twice, so editing it
        /// in only one place leaves the short text and the page out of step.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText DieFuerDieRingleitungsauslegungBerechnetenVolumenstroemeSindFehlerhaft()
        {
                    return new Talrovel.Messages.Contracts.DitaText("Objemové průtoky vypočtené pro návrh kruhového obvodu jsou nesprávné.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Objemové průtoky vypočtené pro návrh kruhového obvodu jsou nesprávné."}</p>
    </div>
  </body>
</html>", "DieFuerDieRingleitungsauslegungBerechnetenVolumenstroemeSindFehlerhaft");
        }

        /// <summary>
        /// The short text and the paragraph are identical constants. The key literal is the method
        /// name, so renaming the method without changing that literal makes the two differ.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText DruckRegulierungInRing()
        {
                    return new Talrovel.Messages.Contracts.DitaText("Redukce tlaku nejsou vokružní síti povoleny.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Redukce tlaku nejsou vokružní síti povoleny."}</p>
    </div>
  </body>
</html>", "DruckRegulierungInRing");
        }

        /// <summary>
        /// Constant message about a consumer supplied from the ring that must not belong to any
        /// usage unit. The paragraph repeats the short text exactly.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText EinVomRingVersorgterVerbraucherDarfKeinerNutzungseinheitAngehoeren()
        {
                    return new Talrovel.Messages.Contracts.DitaText("Spotřebitel zásobovaný z okruhu nesmí patřit k žádné jednotce využití.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Spotřebitel zásobovaný z okruhu nesmí patřit k žádné jednotce využití."}</p>
    </div>
  </body>
</html>", "EinVomRingVersorgterVerbraucherDarfKeinerNutzungseinheitAngehoeren");
        }

        /// <summary>
        /// Here the short text and the hint differ. The short text states the unsupported case and
        /// ends with a bracketed tag, while the paragraph holds only the corrective instruction
        /// without the tag, so each must be edited on its own.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText EsDuerfenKeineApparateInEinemRingVerwendetWerden()
        {
                    return new Talrovel.Messages.Contracts.DitaText("Zařízení v hlavním kruhu není podporováno. [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Vyjměte zařízení z kruhového obvodu."}</p>
    </div>
  </body>
</html>", "EsDuerfenKeineApparateInEinemRingVerwendetWerden");
        }

        /// <summary>
        /// As in the method above, the short text reports that no connection between ring outlet
        /// and inlet was found and carries the bracketed tag. The paragraph is a separate
        /// instruction to check the ring wiring and components.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText EsWurdeKeinRingZwischenAbgangUndZugangErkannt()
        {
                    return new Talrovel.Messages.Contracts.DitaText("Mezi výstupem a vstupem kroužku nebylo rozpoznáno žádné spojení. [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Zkontrolujte obvod prstence, zda nejsou zapojeny kabely nebo nechybí součástky."}</p>
    </div>
  </body>
</html>", "EsWurdeKeinRingZwischenAbgangUndZugangErkannt");
        }

        /// <summary>
        /// anzahlRinge is used only in the short text. The paragraph is a $ string with no holes,
        /// so it acts as a plain literal and the HTML is the same for every count. For example, "3"
        /// puts " 3 " between the surrounding words, while null is interpolated as an empty string
        /// and leaves two spaces in a row.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText EsWurdenMehrereRingeZwischenAbgangUndZugangErkannt(string anzahlRinge)
        {
                    return new Talrovel.Messages.Contracts.DitaText($"Byly uznány tyto položky {anzahlRinge} byly rozpoznány kroužky mezi výstupem a vstupem. [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Zkontrolujte vedení kabelů kroužku a zkontrolujte, zda není kroužek neoprávněně připojen. Kroužek nesmí být připojen k elektrické síti."}</p>
    </div>
  </body>
</html>", "EsWurdenMehrereRingeZwischenAbgangUndZugangErkannt");
        }

        /// <summary>
        /// The short text reports a filter placed after the pressure stage and carries the
        /// bracketed tag. The paragraph gives the reason to install it before the unit instead, so
        /// the two texts are independent constants.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FilterHinterDruckregulierungseinheitNichtEmpfohlen()
        {
                    return new Talrovel.Messages.Contracts.DitaText("Filtr byl instalován po výměně tlakového stupně. [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Filtr by měl být nainstalován před DEA nebo redukčním ventilem, aby se zabránilo opotřebení armatur a snížily se tlakové ztráty."}</p>
    </div>
  </body>
</html>", "FilterHinterDruckregulierungseinheitNichtEmpfohlen");
        }

        /// <summary>
        /// Constant message in which the paragraph repeats the short sentence but drops the
        /// bracketed tag that ends the short text.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText ImRingDuerfenNurVavVerwendetWerden()
        {
                    return new Talrovel.Messages.Contracts.DitaText("V kruhu se smí používat pouze VAV. [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"V kruhu se smí používat pouze VAV."}</p>
    </div>
  </body>
</html>", "ImRingDuerfenNurVavVerwendetWerden");
        }

        /// <summary>
        /// Internal error about the flow direction changing during the flow-distribution
        /// calculation. The short text and the paragraph are the same constant, including the
        /// internal-error prefix.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText Internal_DieFliessrichtungDerZirkulationDarfBeiDerBerechnungDerVolumenstromverteilungNichtVeraendertWerden()
        {
                    return new Talrovel.Messages.Contracts.DitaText("Vnitřní chyba: při výpočtu rozdělení objemového průtoku se nesmí měnit směr proudění.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Vnitřní chyba: při výpočtu rozdělení objemového průtoku se nesmí měnit směr proudění."}</p>
    </div>
  </body>
</html>", "Internal_DieFliessrichtungDerZirkulationDarfBeiDerBerechnungDerVolumenstromverteilungNichtVeraendertWerden");
        }

        /// <summary>
        /// Druckverlust appears in both the short text and the paragraph, so the same value shows
        /// in each. The method does no formatting: a value such as "0.4 bar" is copied into both
        /// places exactly as passed, so units and decimals depend entirely on the caller's string.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText Internal_EsKonnteKeineNullstelleGefundenWerden(string Druckverlust)
        {
                    return new Talrovel.Messages.Contracts.DitaText($"Nulový bod se nepodařilo najít. Namísto toho byla zjištěna tlaková ztráta {Druckverlust} byla vypočtena.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Nulový bod se nepodařilo najít. Namísto toho byla zjištěna tlaková ztráta {Druckverlust} byla vypočtena."}</p>
    </div>
  </body>
</html>", "Internal_EsKonnteKeineNullstelleGefundenWerden");
        }

        /// <summary>
        /// Both texts are built from the same two values: Fehlermeldung first, then a fixed label,
        /// then Durchgangsteilstrecke and a period. For example, "Iteration failed." and "TS 12"
        /// give "Iteration failed. Úsek pasáže: TS 12." in both places. The key is the fixed method
        /// name and does not include either value.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText Internal_HardyCross(string Fehlermeldung, string Durchgangsteilstrecke)
        {
                    return new Talrovel.Messages.Contracts.DitaText($"{Fehlermeldung} Úsek pasáže: {Durchgangsteilstrecke}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{Fehlermeldung} Úsek pasáže: {Durchgangsteilstrecke}."}</p>
    </div>
  </body>
</html>", "Internal_HardyCross");
        }

        /// <summary>
        /// Constant message about an invalid ring with no outlet found. The short text and the
        /// paragraph are identical.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText KeinRingAbgangGefunden()
        {
                    return new Talrovel.Messages.Contracts.DitaText("Neplatný kruh: nebyl nalezen žádný výstup z kruhu.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Neplatný kruh: nebyl nalezen žádný výstup z kruhu."}</p>
    </div>
  </body>
</html>", "KeinRingAbgangGefunden");
        }

        /// <summary>
        /// Five values fill the short text only. The maximum speed follows the opening words, the
        /// medium goes just before the hyphen, and the actual speed, the nominal width after DN and
        /// the flow go inside the parentheses. The paragraph is a nested $@ literal holding a fixed
        /// four-item list. Its lines, including their leading spaces, are emitted exactly as
        /// written, and the same HTML results whatever values are passed.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText MaximaleFliessgeschwindigkeitUeberschritten(string maximale_Fliessgeschwindigkeit, string Medium, string Fliessgeschwindigkeit, string Nennweite, string Volumenstrom)
        {
                    return new Talrovel.Messages.Contracts.DitaText($"Max. Rychlost proudění {maximale_Fliessgeschwindigkeit} je překročena v {Medium}-kruhové hlavní sekci je překročena ({Fliessgeschwindigkeit} pro DN {Nennweite} a {Volumenstrom}).", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Zkontrolujte prosím     <ul>
  <li>použité materiály potrubí</li>
  <li>určení jmenovitých průměrů</li>
  <li>objemové průtoky</li>
  <li>vedení potrubí</li>
</ul>"}</p>
    </div>
  </body>
</html>", "MaximaleFliessgeschwindigkeitUeberschritten");
        }

        /// <summary>
        /// maximaler_Wasserinhalt opens the sentence and tatsaechlicher_WasserInhalt goes in the
        /// parentheses. Neither value reaches the paragraph, which is a fixed instruction whose
        /// literal ends with three spaces that become part of the HTML.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText MaximalZulaessigerPwcWasserinhaltUeberschritten(string maximaler_Wasserinhalt, string tatsaechlicher_WasserInhalt)
        {
                    return new Talrovel.Messages.Contracts.DitaText($"Na stránkách {maximaler_Wasserinhalt} pravidlo se překračuje v řádku s jedním připojením PWC ({tatsaechlicher_WasserInhalt}). [DIN 1988-200 | odst. 8.1]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Zkontrolujte délku potrubí a jmenovitý průměr nebo naplánujte nucený průtok cirkulací (PWH) nebo proplachovací technologií (PWC).   "}</p>
    </div>
  </body>
</html>", "MaximalZulaessigerPwcWasserinhaltUeberschritten");
        }

        /// <summary>
        /// Success counterpart of the method above. It takes only the limit value and shows it in
        /// both texts. The paragraph repeats the short sentence without the bracketed reference
        /// that ends the short text.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText MaximalZulaessigerPwcWasserinhaltUeberschritten_Success(string maximaler_Wasserinhalt)
        {
                    return new Talrovel.Messages.Contracts.DitaText($"Na stránkách {maximaler_Wasserinhalt} Pravidlo je dodržováno pro všechny jednotlivé přípojky PWC. [DIN 1988-200 | odst. 8.1]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Na stránkách {maximaler_Wasserinhalt} Pravidlo je dodržováno pro všechny jednotlivé přípojky PWC."}</p>
    </div>
  </body>
</html>", "MaximalZulaessigerPwcWasserinhaltUeberschritten_Success");
        }

        /// <summary>
        /// Four values fill the short text in order: the limit, the medium before the hyphen, the
        /// component, and the excess. The paragraph is a fixed six-item checklist in a nested $@
        /// literal. No parameter appears there, so the HTML is the same on every call.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText MaximalZulaessigerRuhedruckUeberschritten(string maximaler_Druck, string Medium, string Bauteil, string Druckueberschuss)
        {
                    return new Talrovel.Messages.Contracts.DitaText($"Maximální přípustný klidový tlak {maximaler_Druck} je stanoven v {Medium}-připojení z {Bauteil} pomocí {Druckueberschuss} je překročen. [DIN EN 806-2 | odst. 16.1]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Zkontrolujte, zda   <ul>
  <li>minimální přívodní tlak tlakového stupně</li>
  <li>maximální klidový tlak spotřebiče ve variantách návrhu</li>
  <li>geodetickou výšku spotřebiče</li>
  <li>vedení potrubí nebo strukturu sítě</li>
  <li>minimální přívodní tlak odběratele</li>
  <li>potřebu redukčního ventilu</li>
</ul>"}</p>
    </div>
  </body>
</html>", "MaximalZulaessigerRuhedruckUeberschritten");
        }

        /// <summary>
        /// Success counterpart of the method above, with no parameters. The short text carries the
        /// bracketed reference and the paragraph holds the same sentence without it.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText MaximalZulaessigerRuhedruckUeberschritten_Success()
        {
                    return new Talrovel.Messages.Contracts.DitaText("Ve všech místech odběru je zachován maximální přípustný klidový tlak. [DIN EN 806-2 | odst. 16.1]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Ve všech místech odběru je zachován maximální přípustný klidový tlak."}</p>
    </div>
  </body>
</html>", "MaximalZulaessigerRuhedruckUeberschritten_Success");
        }

        /// <summary>
        /// Constant message saying that all flow paths ending at the same B valve must share one
        /// pressure stage. The paragraph repeats it without the bracketed tag.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText MehrAlsEineDruckstufeInSpuelAnlage()
        {
                    return new Talrovel.Messages.Contracts.DitaText("Všechny průtokové cesty, které končí stejným ventilem B, musí patřit do stejného tlakového stupně. [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Všechny průtokové cesty, které končí stejným ventilem B, musí patřit do stejného tlakového stupně."}</p>
    </div>
  </body>
</html>", "MehrAlsEineDruckstufeInSpuelAnlage");
        }

        /// <summary>
        /// The argument order matters. Nennweite1 is the width named as larger and Nennweite2 the
        /// width of the preceding section, so "32" and "25" state that DN 32 is larger than DN 25,
        /// and swapping them states the reverse. Both texts are the same interpolated sentence.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText NennweitenVergroesserungImRing(string Nennweite1, string Nennweite2)
        {
                    return new Talrovel.Messages.Contracts.DitaText($"Zvětšení jmenovitého průměru kroužku: DN {Nennweite1} je větší než DN {Nennweite2} předchozího úseku.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Zvětšení jmenovitého průměru kroužku: DN {Nennweite1} je větší než DN {Nennweite2} předchozího úseku."}</p>
    </div>
  </body>
</html>", "NennweitenVergroesserungImRing");
        }

        /// <summary>
        /// regelName goes into the short text before the word for rule, and Volumen goes after the
        /// colon, before the bracketed reference. The paragraph is fixed: it explains that every
        /// non-circulating section of the path or ring is counted, then lists three things to
        /// check.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText PwhLeitungVerstoesstGegen3LiterRegel(string regelName, string Volumen)
        {
                    return new Talrovel.Messages.Contracts.DitaText($"Na stránkách {regelName} pravidlo je v cestě toku překročeno. Neoběhový objem: {Volumen} [DIN 1988-200 | odst. 9.1]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Při určování objemu se berou v úvahu všechny neoběhové úseky v průtokové cestě nebo prstenci. Zkontrolujte prosím     <ul>
  <li>připojení cirkulačního systému</li>
  <li>vedení potrubí</li>
  <li>rozměry sekcí</li>
</ul>"}</p>
    </div>
  </body>
</html>", "PwhLeitungVerstoesstGegen3LiterRegel");
        }

        /// <summary>
        /// regelName appears in both texts, but the sentences differ. The short text says the rule
        /// is met for every PWH path, while the paragraph says the non-circulating volume is below
        /// regelName, so the value passed is read as the limit there.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText PwhLeitungVerstoesstGegen3LiterRegel_Success(string regelName)
        {
                    return new Talrovel.Messages.Contracts.DitaText($"Na stránkách {regelName} Pravidlo je dodržováno pro všechny průtokové cesty PWH. [DIN 1988-200 | odst. 9.1]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Neoběhový objem průtokových cest PWH je menší než {regelName}."}</p>
    </div>
  </body>
</html>", "PwhLeitungVerstoesstGegen3LiterRegel_Success");
        }

        /// <summary>
        /// Constant message for a ring line with no associated pressure stage. The short text and
        /// the paragraph are identical.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText RingleitungOhneZugehoerigeDruckstufe()
        {
                    return new Talrovel.Messages.Contracts.DitaText("Kruhové vedení bez přidruženého tlakového stupně.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Kruhové vedení bez přidruženého tlakového stupně."}</p>
    </div>
  </body>
</html>", "RingleitungOhneZugehoerigeDruckstufe");
        }

        /// <summary>
        /// The short text reports a ring without an inspection shut-off and carries the bracketed
        /// tag. The paragraph is a different sentence recommending VAVs behind the flow divider for
        /// inspection.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText RingMussZweiVavsEnthalten()
        {
                    return new Talrovel.Messages.Contracts.DitaText("Kroužek bez kontrolního uzávěru. [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Společnost Telviro doporučuje v úsecích za rozdělovačem průtoku instalovat VAV pro účely kontroly."}</p>
    </div>
  </body>
</html>", "RingMussZweiVavsEnthalten");
        }


        /// <summary>
        /// Constant message whose paragraph is a longer $@ literal. It restates the short text in
        /// different words and adds a two-item list of values that are not calculated, so it is not
        /// a copy of the short text.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText RingTstueckZapfprofilMessage()
        {
                    return new Talrovel.Messages.Contracts.DitaText("Stanovení profilu dávkování a doby výtlaku není podporováno u průtokových cest s kruhovým trojúhelníkem.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Stanovení profilu výtlaku a času výtlaku není podporováno pro průtokové cesty s kruhovým odpínačem. <ul>
  <li>Doba výtlaku po stagnaci se nevypočítává.</li>
  <li>Třída komfortu VDI6003 se nevypočítává.</li>
</ul>"}</p>
    </div>
  </body>
</html>", "RingTstueckZapfprofilMessage");
        }

        /// <summary>
        /// Constant rule that each flushing path with cold-water circulation must contain exactly
        /// one control valve. The paragraph repeats the sentence without the tag.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText SpuelfliesswegMitPwccMussGenauEinRegulierVentilEnthalten()
        {
                    return new Talrovel.Messages.Contracts.DitaText("Každá splachovací cesta s cirkulací studené vody musí obsahovat přesně jeden regulační ventil studené vody. [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Každá splachovací cesta s cirkulací studené vody musí obsahovat přesně jeden regulační ventil studené vody."}</p>
    </div>
  </body>
</html>", "SpuelfliesswegMitPwccMussGenauEinRegulierVentilEnthalten");
        }

        /// <summary>
        /// Constant rule requiring exactly one A flushing valve per flushing path. Apart from the
        /// valve letter and the key, its texts match those of the B-valve method below.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText SpuelfliesswegMussGenauEinAVentilEnthalten()
        {
                    return new Talrovel.Messages.Contracts.DitaText("Každá splachovací cesta musí obsahovat přesně jeden splachovací ventil A. [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Každá splachovací cesta musí obsahovat přesně jeden splachovací ventil A."}</p>
    </div>
  </body>
</html>", "SpuelfliesswegMussGenauEinAVentilEnthalten");
        }

        /// <summary>
        /// Counterpart of the method above for the B flushing valve. The bracketed tag appears only
        /// in the short text.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText SpuelfliesswegMussGenauEinBVentilEnthalten()
        {
                    return new Talrovel.Messages.Contracts.DitaText("Každá splachovací cesta musí obsahovat přesně jeden splachovací ventil B. [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Každá splachovací cesta musí obsahovat přesně jeden splachovací ventil B."}</p>
    </div>
  </body>
</html>", "SpuelfliesswegMussGenauEinBVentilEnthalten");
        }

        /// <summary>
        /// Constant message that the start of a flushing path is not connected to a PWC section.
        /// The short text and the paragraph are identical and neither has a bracketed tag.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText SpuelfliesswegNichtMitPwcVerbunden()
        {
                    return new Talrovel.Messages.Contracts.DitaText("Začátek proplachovací cesty není napojen na úsek PWC.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Začátek proplachovací cesty není napojen na úsek PWC."}</p>
    </div>
  </body>
</html>", "SpuelfliesswegNichtMitPwcVerbunden");
        }
    }
}
