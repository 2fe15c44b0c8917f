/*
 * Builds Czech-language message objects for a pipe-network calculation. Each public static method
 * returns a new DitaText built from three values: a plain-text sentence, a complete HTML page for
 * the same message, and the method's own name taken through nameof. Callers pass every variable
 * part as an already formatted string, so number formatting and units are their job, and no check
 * or calculation happens here. The methods share no state and can be called in any order. Most
 * pages repeat the plain sentence in their one paragraph, but several show a checklist or a fixed
 * hint there instead.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports an insulation thickness that exceeds ten times the pipe's outer diameter,
        /// filling both values exactly as passed. For example, "120 mm" and "10 mm" appear as
        /// "...přesahuje 120 mm 10násobek vnějšího průměru trubky 10 mm." No comparison is made
        /// here, so the method builds the message whatever the values are.
        /// </summary>
        public static DitaText DaemmschichtdickeUebersteigt10FachenRohrdurchmesser(string Daemmschichtdicke, string Aussendurchmesser)
        {
            // In the verbatim interpolated HTML, doubled quotes produce single quotes. The doubled
            // braces around the CSS rule produce literal braces; a single brace there would be
            // read as an interpolation hole and would not compile. The page text starts with a
            // line break because the content begins on the line after $@".
            return new DitaText($"Tloušťka izolační vrstvy přesahuje {Daemmschichtdicke} 10násobek vnějšího průměru trubky {Aussendurchmesser}.",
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
        <p class=""p"">{$"Tloušťka izolační vrstvy přesahuje {Daemmschichtdicke} 10násobek vnějšího průměru trubky {Aussendurchmesser}."}</p>
    </div>
  </body>
</html>", nameof(DaemmschichtdickeUebersteigt10FachenRohrdurchmesser));
        }


        /// <summary>
        /// Both the component and the connection name appear in the sentence and again in the
        /// paragraph. A null argument is interpolated as an empty string, so the message still
        /// builds but shows a gap where the name belongs.
        /// </summary>
        public static DitaText DasBauteilHatDiesenAnschlussNicht(string Bauteil, string Anschlussname)
        {
            // nameof gives the method's name as a compile-time string, so renaming the method also
            // changes the third value that every instance of this message carries.
            return new DitaText($"Složka {Bauteil} nemá žádnou {Anschlussname} připojení.",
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
        <p class=""p"">{$"Složka {Bauteil} nemá žádnou {Anschlussname} připojení."}</p>
    </div>
  </body>
</html>", nameof(DasBauteilHatDiesenAnschlussNicht));
        }


        /// <summary>
        /// Takes the component, its number of connections and the number of nodes, all as text. For
        /// example, "P1", "3" and "2" are placed into the sentence in that order and are not
        /// checked or converted.
        /// </summary>
        public static DitaText DasBauteilKannNichtAnDenKnotenAngeschlossenWerden(string Bauteil, string Anzahl_Anschlüsse, string Anzahl_Knoten)
        {
            // The sentence is written twice, once as the first argument and once nested inside the
            // paragraph. An edit to one copy must be made to the other, or the plain and HTML
            // forms will say different things.
            return new DitaText($"Složka{Bauteil}' s {Anzahl_Anschlüsse} nelze připojit k {Anzahl_Knoten} uzly lze připojit.",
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
        <p class=""p"">{$"Složka{Bauteil}' s {Anzahl_Anschlüsse} nelze připojit k {Anzahl_Knoten} uzly lze připojit."}</p>
    </div>
  </body>
</html>", nameof(DasBauteilKannNichtAnDenKnotenAngeschlossenWerden));
        }


        /// <summary>
        /// Knoten is placed after the first full sentence, between two periods, so its value stands
        /// on its own near the end of the text.
        /// </summary>
        public static DitaText DasBauteilKannNichtMitMehrerenAnschluessenAnDenKnotenAngeschlossenWerden(string Bauteil, string Knoten)
        {
            return new DitaText($"Složka {Bauteil} nemůže být k uzlu připojena několika spojeními současně. {Knoten} k uzlu současně.",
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
        <p class=""p"">{$"Složka {Bauteil} nemůže být k uzlu připojena několika spojeními současně. {Knoten} k uzlu současně."}</p>
    </div>
  </body>
</html>", nameof(DasBauteilKannNichtMitMehrerenAnschluessenAnDenKnotenAngeschlossenWerden));
        }


        /// <summary>
        /// Takes no arguments, so each call returns a new instance with fixed text. The zero metres
        /// is part of the wording, not a computed value.
        /// </summary>
        public static DitaText DasDruckgefaelleKannNichtBerechnetWerdenDerFliesswegHatDieLaenge0Meter()
        {
            // The nested $"..." in the paragraph has no holes, so it evaluates to the same
            // constant as the first argument, and the leading $ changes nothing there.
            return new DitaText("Tlakový spád nelze vypočítat: průtoková dráha má délku 0 metrů.",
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
        <p class=""p"">{$"Tlakový spád nelze vypočítat: průtoková dráha má délku 0 metrů."}</p>
    </div>
  </body>
</html>", nameof(DasDruckgefaelleKannNichtBerechnetWerdenDerFliesswegHatDieLaenge0Meter));
        }


        /// <summary>
        /// Reports that the outlet pressure of the pressure-regulating unit could not be
        /// calculated. The fixed text asks the user to check the connected network or delete the
        /// component.
        /// </summary>
        public static DitaText DerAusgangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden()
        {
            return new DitaText("Výstupní tlak jednotky regulace tlaku nebylo možné vypočítat. Zkontrolujte připojenou síť nebo vymažte komponentu.",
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
        <p class=""p"">{$"Výstupní tlak jednotky regulace tlaku nebylo možné vypočítat. Zkontrolujte připojenou síť nebo vymažte komponentu."}</p>
    </div>
  </body>
</html>", nameof(DerAusgangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden));
        }


        /// <summary>
        /// Counterpart for the inlet side of the regulating unit. Apart from the wording, it
        /// differs only in the key passed as the third argument.
        /// </summary>
        public static DitaText DerEingangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden()
        {
            return new DitaText("Vstupní tlak regulační jednotky nebylo možné vypočítat. Zkontrolujte vstupní průtokovou cestu nebo součást vymažte.",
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
        <p class=""p"">{$"Vstupní tlak regulační jednotky nebylo možné vypočítat. Zkontrolujte vstupní průtokovou cestu nebo součást vymažte."}</p>
    </div>
  </body>
</html>", nameof(DerEingangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden));
        }


        /// <summary>
        /// Fixed message, with no parameters, stating that a flow path cannot be assigned to any
        /// pressure stage.
        /// </summary>
        public static DitaText DerFliesswegKannKeinerDruckstufeZugeordnetWerden()
        {
            return new DitaText("Průtokovou cestu nelze přiřadit k tlakovému stupni.",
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
        <p class=""p"">{$"Průtokovou cestu nelze přiřadit k tlakovému stupni."}</p>
    </div>
  </body>
</html>", nameof(DerFliesswegKannKeinerDruckstufeZugeordnetWerden));
        }


        /// <summary>
        /// The node name is wrapped in single quotes in both forms. For example, "K12" gives "Uzel
        /// 'K12' v síti neexistuje."
        /// </summary>
        public static DitaText DerKnotenExistiertNichtImNetzwerk(string Knoten)
        {
            return new DitaText($"Uzel '{Knoten}' v síti neexistuje.",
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
        <p class=""p"">{$"Uzel '{Knoten}' v síti neexistuje."}</p>
    </div>
  </body>
</html>", nameof(DerKnotenExistiertNichtImNetzwerk));
        }


        /// <summary>
        /// Takes the flow path's minimum supply pressure and the required supply pressure. The text
        /// follows the second value with a fixed note about adding pipe pressure loss, so the value
        /// passed is shown without that addition.
        /// </summary>
        public static DitaText DerMindestversorgungsDruckDesFliesswegsReichtNichtAus(string Mindestversorgungsdruck, string benoetigter_Versorgungsdruck)
        {
            return new DitaText($"Minimální napájecí tlak v průtokové cestě {Mindestversorgungsdruck} není dostatečný. Nejméně {benoetigter_Versorgungsdruck} (plus tlaková ztráta v potrubí).",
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
        <p class=""p"">{$"Minimální napájecí tlak v průtokové cestě {Mindestversorgungsdruck} není dostatečný. Nejméně {benoetigter_Versorgungsdruck} (plus tlaková ztráta v potrubí)."}</p>
    </div>
  </body>
</html>", nameof(DerMindestversorgungsDruckDesFliesswegsReichtNichtAus));
        }


        /// <summary>
        /// The nominal size follows "DN " in the text, so the caller passes only the size. For
        /// example, "25" reads "DN 25". The sentence announces that the calculation continues with
        /// a zeta value of 0, but this method only words that statement and sets no value.
        /// </summary>
        public static DitaText DerZetawertFuerDenWinkelIstNichtInDerVdiAngegeben(string Nennweite)
        {
            return new DitaText($"Hodnota zeta pro úhel v DN {Nennweite} není v datové sadě VDI uvedena. Výpočet pokračuje s hodnotou zeta 0.",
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
        <p class=""p"">{$"Hodnota zeta pro úhel v DN {Nennweite} není v datové sadě VDI uvedena. Výpočet pokračuje s hodnotou zeta 0."}</p>
    </div>
  </body>
</html>", nameof(DerZetawertFuerDenWinkelIstNichtInDerVdiAngegeben));
        }


        /// <summary>
        /// Fixed message, with no parameters, stating that the circulation circuit could not be
        /// balanced.
        /// </summary>
        public static DitaText DerZirkulationskreisKonnteNichtAbgeglichenWerden()
        {
            return new DitaText("Cirkulační okruh nelze vyrovnat.",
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
        <p class=""p"">{$"Cirkulační okruh nelze vyrovnat."}</p>
    </div>
  </body>
</html>", nameof(DerZirkulationskreisKonnteNichtAbgeglichenWerden));
        }


        /// <summary>
        /// The pipe sequence is quoted and the cause is appended in parentheses at the end. For
        /// example, "R1" and "missing entry" give "...potrubí 'R1' úseku nebyly nalezeny. ...
        /// (Příčina: missing entry)".
        /// </summary>
        public static DitaText DieDatenDerRohrfolgeWurdenNichtGefunden(string Rohrfolge, string Ursache)
        {
            return new DitaText($"Údaje o sekvenci potrubí '{Rohrfolge}' úseku nebyly nalezeny. Zkontrolujte prosím možnosti. (Příčina: {Ursache})",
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
        <p class=""p"">{$"Údaje o sekvenci potrubí '{Rohrfolge}' úseku nebyly nalezeny. Zkontrolujte prosím možnosti. (Příčina: {Ursache})"}</p>
    </div>
  </body>
</html>", nameof(DieDatenDerRohrfolgeWurdenNichtGefunden));
        }


        /// <summary>
        /// The pipe sequence name appears in single quotes in both the sentence and the paragraph.
        /// </summary>
        public static DitaText DieRohrfolgeDerTeilstreckeEnthaeltKeineRohre(string Rohrfolge)
        {
            return new DitaText($"Sekvence trubek '{Rohrfolge}' sekce neobsahuje žádné roury.",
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
        <p class=""p"">{$"Sekvence trubek '{Rohrfolge}' sekce neobsahuje žádné roury."}</p>
    </div>
  </body>
</html>", nameof(DieRohrfolgeDerTeilstreckeEnthaeltKeineRohre));
        }


        /// <summary>
        /// Fixed message. The 0 hPa is literal text, and the sentence also warns that the related
        /// calculation rule must not be deactivated.
        /// </summary>
        public static DitaText DieVerfuegbareDruckdifferenzDesFliesswegsHatDenUngueltigenWert0HPa()
        {
            return new DitaText("Dostupný tlakový rozdíl průtokové cesty má neplatnou hodnotu 0 hPa. Upozorňujeme, že související pravidlo výpočtu nesmí být deaktivováno.",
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
        <p class=""p"">{$"Dostupný tlakový rozdíl průtokové cesty má neplatnou hodnotu 0 hPa. Upozorňujeme, že související pravidlo výpočtu nesmí být deaktivováno."}</p>
    </div>
  </body>
</html>", nameof(DieVerfuegbareDruckdifferenzDesFliesswegsHatDenUngueltigenWert0HPa));
        }


        /// <summary>
        /// The three pressures appear only in the plain sentence, so a reader who sees just the
        /// HTML page gets the checklist without any values. The nested string is verbatim ($@), so
        /// the list keeps its source line breaks and indentation, and the ul element sits inside
        /// the p element.
        /// </summary>
        public static DitaText DifferenzMagVordruckZuEndDruckZuKlein(string vorDruck, string differenzAnsprechEndDruck, string endDruck)
        {
            // For example, vorDruck "2.2 bar", differenzAnsprechEndDruck "0.5 bar" and endDruck
            // "2.5 bar" give "(2.2 bar) musí být nejméně 0.5 bar menší než konečný tlak (2.5
            // bar)." The method does no arithmetic on these values.
            return new DitaText($"Vstupní tlak vypočtený pro membránovou expanzní nádobu ({vorDruck}) musí být nejméně {differenzAnsprechEndDruck} menší než konečný tlak ({endDruck}).",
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
        <p class=""p"">{$@"Zkontrolujte, zda   <ul>
  <li>součin přidruženého pojistného ventilu a jeho nastaveného tlaku</li>
  <li>konstrukci sítě pro snížení statického tlaku</li>
  <li>odpařovací tlak membránové expanzní nádoby, který vyplývá z hodnoty nastavené v generátoru tepla pro bezpečnostní omezovač teploty (STL)</li>
</ul>"}</p>
    </div>
  </body>
</html>", nameof(DifferenzMagVordruckZuEndDruckZuKlein));
        }


        /// <summary>
        /// Fixed message, with no parameters, stating that the pressure reducer cannot be sized
        /// with the chosen product order.
        /// </summary>
        public static DitaText DimensionierungDesDruckminderersMitAusgewaehltemProduktNichtMoeglich()
        {
            return new DitaText("Tlakový reduktor není možné dimenzovat se zvoleným pořadím výrobků.",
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
        <p class=""p"">{$"Tlakový reduktor není možné dimenzovat se zvoleným pořadím výrobků."}</p>
    </div>
  </body>
</html>", nameof(DimensionierungDesDruckminderersMitAusgewaehltemProduktNichtMoeglich));
        }


        /// <summary>
        /// The counter comes right before ". sekce", so "3" reads "3. sekce". teilstreckenDetails
        /// is joined to "sekce" and details to "dimenzování." with no space, so any separator must
        /// come with those values. For example, "3", " (A-B)", "FW1" and "" give "...o 3. sekce
        /// (A-B) průtokové cesty FW1 dimenzování."
        /// </summary>
        public static DitaText DimensionierungsAbbruch(string teilstreckenCounter, string teilstreckenDetails, string fliessweg, string details)
        {
            // The HTML paragraph is a verbatim checklist of things to review, ending with advice
            // to contact support. None of the four arguments appears in it, and its extra runs of
            // spaces collapse when the HTML is rendered.
            return new DitaText($"Zrušení výpočtu při pokusu o {teilstreckenCounter}. sekce{teilstreckenDetails} průtokové cesty {fliessweg} dimenzování.{details}",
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
        <p class=""p"">{$@"       Zkontrolujte prosím       <ul>
  <li>sekce pro zadané jmenovité šířky</li>
  <li>minimální přívodní tlak pmin(V)</li>
  <li>délku průtokové cesty (v případě potřeby upravte délky sekcí podle skutečnosti)</li>
  <li>geometrii potrubní sítě (upřednostňuje se středový přívod do struktury potrubní sítě)</li>
  <li>požadavek na minimální průtočný tlak u hydraulicky nepříznivých odboček</li>
  <li>nastavení maximálních tlakových ztrát u spotřebičů ve variantách návrhu</li>
  <li>zda je požadován systém zvyšování tlaku (DEA)</li>
</ul>       Pokud nemůžete problém vyřešit sami, obraťte se na podporu.     "}</p>
    </div>
  </body>
</html>", nameof(DimensionierungsAbbruch));
        }


        /// <summary>
        /// Same parameters and plain sentence as DimensionierungsAbbruch. Only the paragraph
        /// differs: it repeats the sentence with its values instead of the checklist. The nameof
        /// key keeps the two messages apart.
        /// </summary>
        public static DitaText DimensionierungsAbbruchMitException(string teilstreckenCounter, string teilstreckenDetails, string fliessweg, string details)
        {
            return new DitaText($"Zrušení výpočtu při pokusu o {teilstreckenCounter}. sekce{teilstreckenDetails} průtokové cesty {fliessweg} dimenzování.{details}",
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
        <p class=""p"">{$"Zrušení výpočtu při pokusu o {teilstreckenCounter}. sekce{teilstreckenDetails} průtokové cesty {fliessweg} dimenzování.{details}"}</p>
    </div>
  </body>
</html>", nameof(DimensionierungsAbbruchMitException));
        }


        /// <summary>
        /// The component name appears only in the plain sentence, directly after "komponenty". The
        /// paragraph gives a fixed instruction to remove the double-wall discs and use a T-piece,
        /// word for word the same as in DoppelWandscheibenFalschAngeschlossen.
        /// </summary>
        public static DitaText DoppelWandscheibeFalschAngeschlossen(string Bauteil)
        {
            return new DitaText($"Uložené informace o připojení komponenty{Bauteil}' nejsou určeny pro připojení pomocí dvoustěnného disku / tepelné pojistky.",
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
        <p class=""p"">{$"Odstraňte prosím dvoustěnné disky / tepelné oddělovače a připojte je pomocí T-kusu."}</p>
    </div>
  </body>
</html>", nameof(DoppelWandscheibeFalschAngeschlossen));
        }


        /// <summary>
        /// Parameterless form that refers to components in general. Its page paragraph matches the
        /// one above exactly, so both messages give the same advice and differ in the plain text
        /// and the key.
        /// </summary>
        public static DitaText DoppelWandscheibenFalschAngeschlossen()
        {
            return new DitaText("Uložené informace o připojení součástí nejsou určeny pro připojení pomocí dvoustěnného disku / tepelného oddělovače.",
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
        <p class=""p"">{$"Odstraňte prosím dvoustěnné disky / tepelné oddělovače a připojte je pomocí T-kusu."}</p>
    </div>
  </body>
</html>", nameof(DoppelWandscheibenFalschAngeschlossen));
        }


        /// <summary>
        /// Both pressures appear only in the plain sentence. The first fills the inlet slot and the
        /// second fills the outlet slot, and the paragraph only asks to check the technical data or
        /// whether the pressure booster is needed.
        /// </summary>
        public static DitaText DruckerhoehungsanlagenEingangsdruckIstGroesserAlsDerAusgangsdruck(string berechneter_Eingangsdruck, string berechneter_Mindestversorgungsdruck)
        {
            return new DitaText($"Vstupní tlak do systému zvyšování tlaku ({berechneter_Eingangsdruck}) je vyšší než výstupní tlak ({berechneter_Mindestversorgungsdruck}).",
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
        <p class=""p"">{$"Zkontrolujte technické údaje nebo nezbytnost systému zvyšování tlaku."}</p>
    </div>
  </body>
</html>", nameof(DruckerhoehungsanlagenEingangsdruckIstGroesserAlsDerAusgangsdruck));
        }


        /// <summary>
        /// Carries the same statement as
        /// DasDruckgefaelleKannNichtBerechnetWerdenDerFliesswegHatDieLaenge0Meter in slightly
        /// different wording. The two stay separate messages through their different nameof keys.
        /// </summary>
        public static DitaText DruckgefaelleKannNichtBerechnetWerden()
        {
            return new DitaText("Tlakový spád nelze vypočítat, protože průtoková cesta má délku 0 metrů.",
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
        <p class=""p"">{$"Tlakový spád nelze vypočítat, protože průtoková cesta má délku 0 metrů."}</p>
    </div>
  </body>
</html>", nameof(DruckgefaelleKannNichtBerechnetWerden));
        }


        /// <summary>
        /// The inlet and outlet pressures appear in both forms, but the maximum possible outlet
        /// pressure appears only in the plain sentence. The run of spaces inside the paragraph
        /// collapses to one space when the HTML is rendered.
        /// </summary>
        public static DitaText DruckmindererEingangsdruckIstKleinerAlsDerAusgangsdruck(string berechneter_Eingangsdruck, string berechneter_Mindestversorgungsdruck, string maximalerAusgangsdruck)
        {
            return new DitaText($"Požadovaný systém zvyšování tlaku: vstupní tlak redukčního ventilu ({berechneter_Eingangsdruck}) je nižší než výstupní tlak ({berechneter_Mindestversorgungsdruck}). Maximální možný výstupní tlak: {maximalerAusgangsdruck}.",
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
        <p class=""p"">{$"Místo redukčního ventilu může být vyžadován systém zvyšování tlaku, protože vstupní tlak ({berechneter_Eingangsdruck}) je nižší než výstupní tlak ({berechneter_Mindestversorgungsdruck}).     Zkontrolujte technické údaje a nutnost použití redukčního ventilu."}</p>
    </div>
  </body>
</html>", nameof(DruckmindererEingangsdruckIstKleinerAlsDerAusgangsdruck));
        }


        /// <summary>
        /// Fixed message, with no parameters, stating that the pressure reducer could not be sized.
        /// </summary>
        public static DitaText DruckmindererKonnteNichtDimensioniertWerden()
        {
            return new DitaText("Tlakový reduktor nebylo možné dimenzovat.",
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
        <p class=""p"">{$"Tlakový reduktor nebylo možné dimenzovat."}</p>
    </div>
  </body>
</html>", nameof(DruckmindererKonnteNichtDimensioniertWerden));
        }


        /// <summary>
        /// The first value fills the parenthesised limit slot and the second fills the section
        /// slot, both only in the plain sentence. The paragraph holds a fixed hint whose leading
        /// and trailing spaces disappear when the HTML is rendered.
        /// </summary>
        public static DitaText DruckverlustDurchTeilstreckenbauteile(string MaxZulDruckverlust, string Druckverlust)
        {
            return new DitaText($"Kontrolní hodnota pro tlakové ztráty z jednotlivých rezistorů s hodnotou zeta ({MaxZulDruckverlust}) je překročena v části ({Druckverlust}).",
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
        <p class=""p"">{$"     Zkontrolujte rozměry jednotlivých rezistorů a uvedené údaje.   "}</p>
    </div>
  </body>
</html>", nameof(DruckverlustDurchTeilstreckenbauteile));
        }


        /// <summary>
        /// The component name is joined directly to "složku" in both forms, so any space or quote
        /// before it must come with the value passed in.
        /// </summary>
        public static DitaText DruckverlustFuerBauteilKannNichtBerechnetWerden(string Bauteil)
        {
            return new DitaText($"Pro složku{Bauteil}' nelze vypočítat tlakovou ztrátu.",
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
        <p class=""p"">{$"Pro složku{Bauteil}' nelze vypočítat tlakovou ztrátu."}</p>
    </div>
  </body>
</html>", nameof(DruckverlustFuerBauteilKannNichtBerechnetWerden));
        }
    }
}
