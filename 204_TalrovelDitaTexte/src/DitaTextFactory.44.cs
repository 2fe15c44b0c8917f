/*
 * Builds localized message objects for one part of the partial static DitaTextFactory class. Each
 * method is a stateless expression body that returns a new DitaText from three values: a one-line
 * message, a complete HTML page with the explanation, and the method's own name taken through
 * nameof. The HTML pages all share the same head and body wrapper and differ only in the paragraph
 * content. Parameters are strings spliced in by C# interpolation, and a null argument becomes an
 * empty string there. The methods do not depend on each other and need no call order.
 */
using Talrovel.Messages.Contracts;

using System;

namespace Talrovel.DitaTexte
{
  public static partial class DitaTextFactory
  {
    /// <summary>
    /// The short text and the HTML paragraph are the same literal, so the message and its detail
    /// page read alike. In the CSS, the doubled braces in body {{ ... }} are how an interpolated
    /// verbatim string writes a literal brace; a single brace would be read as an interpolation
    /// hole and the page would not compile. The last argument comes from nameof, so renaming the
    /// method also changes the identifier passed to DitaText.
    /// </summary>
    public static Talrovel.Messages.Contracts.DitaText UengueltigeRingleitungGefunden() => new Talrovel.Messages.Contracts.DitaText($"Nalezena neplatná vyzváněcí linka.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Nalezena neplatná vyzváněcí linka."}</p>
    </div>
  </body>
</html>", nameof(Talrovel.DitaTexte.DitaTextFactory.UengueltigeRingleitungGefunden));

    /// <summary>
    /// Unlike most methods here, the HTML paragraph does not repeat the one-line message. It holds
    /// a separate instruction, so the two arguments must be edited separately.
    /// </summary>
    public static Talrovel.Messages.Contracts.DitaText UengueltigerRing_EineDirekteVerbindungVonAbgangUndZugangEinesStroemungsteilersIstNichtErlaubt() => new Talrovel.Messages.Contracts.DitaText($"Zkrat kroužku: mezi odchozími a příchozími linkami kroužku nebyla nalezena žádná odchozí spotřebitelská linka.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Zkontrolujte vedení kabelů."}</p>
    </div>
  </body>
</html>", nameof(Talrovel.DitaTexte.DitaTextFactory.UengueltigerRing_EineDirekteVerbindungVonAbgangUndZugangEinesStroemungsteilersIstNichtErlaubt));

    /// <summary>
    /// This method and the next one form a pair with the same structure and differ only in the name
    /// and the wording of the message. Each repeats its message unchanged as the HTML paragraph.
    /// </summary>
    public static Talrovel.Messages.Contracts.DitaText UngueltigePwcZirkulationHinterRing() => new Talrovel.Messages.Contracts.DitaText($"Oběhové potrubí bez vlastního chladiče studené vody není za kruhovým objezdem povoleno.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Oběhové potrubí bez vlastního chladiče studené vody není za kruhovým objezdem povoleno."}</p>
    </div>
  </body>
</html>", nameof(Talrovel.DitaTexte.DitaTextFactory.UngueltigePwcZirkulationHinterRing));

    /// <summary>
    /// Text and HTML paragraph are again identical and take no parameters, so every call produces
    /// equal content.
    /// </summary>
    public static Talrovel.Messages.Contracts.DitaText UngueltigePwhZirkulationHinterRing() => new Talrovel.Messages.Contracts.DitaText($"Oběhová potrubí bez vlastního ohřívače TUV nejsou za kruhovým objezdem povolena.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Oběhová potrubí bez vlastního ohřívače TUV nejsou za kruhovým objezdem povolena."}</p>
    </div>
  </body>
</html>", nameof(Talrovel.DitaTexte.DitaTextFactory.UngueltigePwhZirkulationHinterRing));

    /// <summary>
    /// The paragraph's interpolation hole holds a plain verbatim string without a $ prefix, so any
    /// brace inside it would stay literal. Its leading spaces and line breaks are copied unchanged
    /// into the page. The ul list with three li items sits inside the p element because it is part
    /// of that string.
    /// </summary>
    public static Talrovel.Messages.Contracts.DitaText UngueltigeRingleitungErkannt() => new Talrovel.Messages.Contracts.DitaText($"Zjištěn neplatný kruhový obvod nebo zkrat.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"     Kruhové obvody jsou podporovány pouze ve výstupním obvodu děličů průtoku nebo T-kusů kruhových obvodů.     Zkontrolujte prosím     <ul>
  <li>vedení kabelů, zda nedochází ke zkratům, a v případě potřeby vložte překřížení.</li>
  <li>zda je v kruhových vedeních bez rozdělovačů průtoku kruhové vedení T-kus.</li>
  <li>zda je v případě zkratů v proplachovací technice AB před překrytím proplachovacích průtokových cest instalován A-ventil.</li>
</ul>"}</p>
    </div>
  </body>
</html>", nameof(Talrovel.DitaTexte.DitaTextFactory.UngueltigeRingleitungErkannt));

    /// <summary>
    /// All five parameters appear only in the one-line message. They are placed in the pattern
    /// (sollentnahme | sollausstosszeit) for the required values, followed by (istentnahme |
    /// istausstosszeit) for the actual ones. For example, arguments "A", "1", "2", "3", "4" give
    /// "... požadavek na A: (1 | 2) - Aktuální: (3 | 4) ...". The HTML string has a $ prefix but no
    /// holes, so the page is the same for every argument set.
    /// </summary>
    public static Talrovel.Messages.Contracts.DitaText VerbraucherHatKomfortKlasseNull(string bauteilname, string sollentnahme, string sollausstosszeit, string istentnahme, string istausstosszeit) => new Talrovel.Messages.Contracts.DitaText($"Dosažení třídy komfortu podle VDI6003 není možné. Minimální požadavek na {bauteilname}: ({sollentnahme} | {sollausstosszeit}) - Aktuální: ({istentnahme} | {istausstosszeit}) [VDI 6003]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"       Zvyšte průtok odsávání o:       <ul>
  <li>Zvýšením vypočteného průtoku</li>
  <li>Zvýšením dostupného odsávacího tlaku</li>
</ul>       Nebo zmenšete necirkulační objem o       <ul>
  <li>zmenšením jmenovitých šířek</li>
  <li>zkrácením sekcí nebo jejich těsnějším připojením k cirkulačnímu systému.</li>
</ul>"}</p>
    </div>
  </body>
</html>", nameof(Talrovel.DitaTexte.DitaTextFactory.VerbraucherHatKomfortKlasseNull));

    /// <summary>
    /// Both parameters appear in the message and again in the HTML paragraph through an identical
    /// interpolated literal. A change to one wording should be repeated in the other to keep them
    /// the same. With Fehlermeldung "E" and Durchgangsteilstrecke "T", both read "...vypočítat: E
    /// Průchozí úsek: T.".
    /// </summary>
    public static Talrovel.Messages.Contracts.DitaText ZirkulationsvolumenstromVerteilungKannNichtBerechnetWerden(string Fehlermeldung, string Durchgangsteilstrecke) => new Talrovel.Messages.Contracts.DitaText($"Objemové rozložení cirkulačního průtoku nelze vypočítat: {Fehlermeldung} Průchozí úsek: {Durchgangsteilstrecke}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Objemové rozložení cirkulačního průtoku nelze vypočítat: {Fehlermeldung} Průchozí úsek: {Durchgangsteilstrecke}."}</p>
    </div>
  </body>
</html>", nameof(Talrovel.DitaTexte.DitaTextFactory.ZirkulationsvolumenstromVerteilungKannNichtBerechnetWerden));

    /// <summary>
    /// This method reports a passed check rather than a failure, as the _Success suffix shows. The
    /// HTML paragraph keeps the message but drops the bracketed reference that ends the one-line
    /// text.
    /// </summary>
    public static Talrovel.Messages.Contracts.DitaText ZuGeringerFliesswegDruckEntnahmeFliessweg_Success() => new Talrovel.Messages.Contracts.DitaText($"Ve všech odběrných místech je dodržen požadovaný minimální průtočný tlak. [DIN 1988-300 | odst. 5.2.1]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Ve všech odběrných místech je dodržen požadovaný minimální průtočný tlak."}</p>
    </div>
  </body>
</html>", nameof(Talrovel.DitaTexte.DitaTextFactory.ZuGeringerFliesswegDruckEntnahmeFliessweg_Success));

    /// <summary>
    /// The limit maxdppwcpwh is placed in the sentence and the measured druckdifferenz follows in
    /// parentheses. For example, "X" and "Y" give "...o velikosti X byl překročen. (Y) ...".
    /// Neither value reaches the HTML page, which holds only a fixed recommendation.
    /// </summary>
    public static Talrovel.Messages.Contracts.DitaText ZuGrosseMischverbraucherDruckdifferenz(string maxdppwcpwh, string druckdifferenz) => new Talrovel.Messages.Contracts.DitaText($"Maximální rozdíl průtokových tlaků PWC / PWH o velikosti {maxdppwcpwh} byl překročen. ({druckdifferenz}) [DIN EN 806-2 | odst. 9.3]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Pro zajištění správné funkce směšovacího ventilu se doporučuje dodržovat maximální rozdíl průtokových tlaků odbočovacích průtokových cest."}</p>
    </div>
  </body>
</html>", nameof(Talrovel.DitaTexte.DitaTextFactory.ZuGrosseMischverbraucherDruckdifferenz));

    /// <summary>
    /// The nennweite argument appears only in the one-line message. The HTML paragraph is a fixed
    /// recommendation followed by a three-item list inside the same $@ literal, which has no holes.
    /// </summary>
    public static Talrovel.Messages.Contracts.DitaText ZuGrosseRingNennweite(string nennweite) => new Talrovel.Messages.Contracts.DitaText($"Jmenovitý průměr hlavního kroužku {nennweite}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Pro zvýšení účinnosti rozdělovače průtoku doporučujeme dimenzovat v prstenci jmenovité šířky max. DN20. <ul>
  <li>Rozdělte spotřebiče na několik krátkých kroužků.</li>
  <li>Změňte vedení potrubí, abyste zkrátili úseky.</li>
  <li>Snižte jednotlivé odpory v potrubním systému.</li>
</ul>"}</p>
    </div>
  </body>
</html>", nameof(Talrovel.DitaTexte.DitaTextFactory.ZuGrosseRingNennweite));

    /// <summary>
    /// The single parameter is used twice, once in the message and once in the HTML paragraph after
    /// the ΣVR_max label. For example, "M" gives "...větší než M." and "(ΣVR_max M)".
    /// </summary>
    public static Talrovel.Messages.Contracts.DitaText ZuGrosserRingVolumenstrom(string maxVolumenstrom) => new Talrovel.Messages.Contracts.DitaText($"Celkový průtok vokružním potrubí je větší než {maxVolumenstrom}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Hygienický průtok kruhovým potrubím nelze zajistit, pokud je celkový průtok příliš vysoký (ΣVR_max {maxVolumenstrom})."}</p>
    </div>
  </body>
</html>", nameof(Talrovel.DitaTexte.DitaTextFactory.ZuGrosserRingVolumenstrom));
  }
}
