/*
 * Builds Czech-language diagnostic messages as DitaText objects through static, expression-bodied
 * factory methods. The methods share no state and can be called in any order. Every method passes
 * three values to the DitaText constructor: a one-line plain summary, a full HTML page whose
 * paragraph holds the longer explanation or advice, and a key string equal to the method's own
 * name. String parameters are interpolated into the summary and, for some methods, into the HTML
 * paragraph as well. Under C# interpolation, a null argument becomes an empty string. The HTML
 * skeleton, with its commonltr.css link and inline Segoe UI body style, is written out in full in
 * each method.
 */
using Talrovel.Messages.Contracts;
namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
	     /// <summary>
	     /// The seven strings fill only the summary; the HTML paragraph is fixed advice with a
	     /// four-item list of remedies. The summary prints the maximum before the minimum, so
	     /// ("80","20","4.0","1.0","50","2.5") gives "80-20% (hodnota Kv 4.0-1.0 m³/h)" and an
	     /// operating point of 50% at Kv 2.5. The HTML is a $@ verbatim interpolated string, so the
	     /// CSS braces must stay doubled ({{ }}) to emit literal braces, and attribute quotes must
	     /// stay doubled ("") to emit single quotes; undoubling either stops the file compiling.
	     /// </summary>
	     public static DitaText RegulierVentilAusserhalbVonAutoritaetsBereich(string ventilBezeichnung, string autoritaetMax, string autoritaetMin, string autoritaetMaxKv, string autoritaetMinKv, string ventilAutoritaet, string ventilAutoritaetKv) => new DitaText( 
	    	$"Rozsah oprávnění ventilu{ventilBezeichnung}' od {autoritaetMax}-{autoritaetMin}% (hodnota Kv {autoritaetMaxKv}-{autoritaetMinKv} m³/h). Provozní bod: {ventilAutoritaet}% (hodnota Kv {ventilAutoritaetKv} m³/h).",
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
        <p class=""p"">{$@"Zkontrolujte použití přídavné regulační techniky.      <ul>
  <li>Použijte vícestupňovou regulaci s předřazeným regulačním prvkem.</li>
  <li>Přizpůsobte vedení potrubí.</li>
  <li>Změňte pořadí výrobků.</li>
  <li>Změňte přípustný rozsah oprávnění v konstrukčních možnostech.</li>
</ul>"}</p>
    </div>
  </body>
</html>"
,
"RegulierVentilAusserhalbVonAutoritaetsBereich");

	     /// <summary>
	     /// Both values are inserted as given, first in the summary and again inside the nested $@
	     /// string that forms the HTML paragraph, so the two texts read the same. The limit comes
	     /// first and the actual pressure second, in parentheses. The text adds no unit, so any
	     /// unit has to be part of the passed strings.
	     /// </summary>
	     public static DitaText RegulierventilDifferenzDruckBereichUebergabeUeberschritten(string MaxDifferenzdruck, string Differenzdruck) => new DitaText( 
	    	$"Maximální přípustný výstupní tlak {MaxDifferenzdruck} je překročen na regulačním ventilu ({Differenzdruck}).",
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
        <p class=""p"">{$@"Maximální přípustný výstupní tlak {MaxDifferenzdruck} je překročen na regulačním ventilu ({Differenzdruck})."}</p>
    </div>
  </body>
</html>"
,
"RegulierventilDifferenzDruckBereichUebergabeUeberschritten");

	     /// <summary>
	     /// Lower-bound counterpart of the exceeded-limit message: MinDifferenzdruck is the limit
	     /// and Differenzdruck the actual value. For example, ("0.1 bar","0.05 bar") yields
	     /// "...tlak 0.1 bar není dosažen na regulačním ventilu (0.05 bar)." in both the summary
	     /// and the paragraph.
	     /// </summary>
	     public static DitaText RegulierventilDifferenzDruckBereichUebergabeUnterschritten(string MinDifferenzdruck, string Differenzdruck) => new DitaText( 
	    	$"Minimální přípustný výstupní tlak {MinDifferenzdruck} není dosažen na regulačním ventilu ({Differenzdruck}).",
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
        <p class=""p"">{$@"Minimální přípustný výstupní tlak {MinDifferenzdruck} není dosažen na regulačním ventilu ({Differenzdruck})."}</p>
    </div>
  </body>
</html>"
,
"RegulierventilDifferenzDruckBereichUebergabeUnterschritten");

	     /// <summary>
	     /// With no parameters, the summary is an ordinary string literal. The bracket with DIN
	     /// 1986-100 and the clause is part of the displayed text, not a separate field. The HTML
	     /// paragraph restates the rule and says where the cleaning pipes must sit.
	     /// </summary>
	     public static DitaText ReinigungsrohreAmEndeDerFallleitung() => new DitaText( 
"Na konci svodového potrubí musí být čisticí trubky. [DIN 1986-100 | odst. 6.6]",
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
        <p class=""p"">{$@"Čisticí trubky ve svodových potrubích nebo koncové uzávěry potrubí musí být na přístupných místech na přechodu ze svislého potrubí do sběrného potrubí."}</p>
    </div>
  </body>
</html>"
,
"ReinigungsrohreAmEndeDerFallleitung");

	     /// <summary>
	     /// The 20 m figure exists only as text, written once in the summary and once in the
	     /// paragraph. Changing the spacing means editing both strings by hand.
	     /// </summary>
	     public static DitaText ReinigungsverschlüsseAlle20Meter() => new DitaText( 
"Čistící zátky v podzemních a sběrných potrubích musí být umístěny nejméně každých 20 metrů. [DIN 1986-100 | odst. 6.6]",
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
        <p class=""p"">{$@"Aby bylo možné potrubí čistit, musí být každých 20 metrů opatřeno čisticími zátkami."}</p>
    </div>
  </body>
</html>"
,
"ReinigungsverschlüsseAlle20Meter");

	     /// <summary>
	     /// The 60 m figure appears in both the summary and the paragraph and must be kept in step
	     /// by hand. The DN 200 bound from the method name appears in neither text.
	     /// </summary>
	     public static DitaText ReinigungsverschlüsseOhneRichtungsänderungenAbDN200Alle60Meter() => new DitaText( 
"Šachty s otevřeným průtokem mají být v podzemních potrubích beze změny směru zřízeny každých 60 m. [DIN 1986-100 | odst. 6.6]",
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
        <p class=""p"">{$@"Každých 60 m musí být zřízeny čisticí zátky, které umožňují čištění potrubí."}</p>
    </div>
  </body>
</html>"
,
"ReinigungsverschlüsseOhneRichtungsänderungenAbDN200Alle60Meter");

	     /// <summary>
	     /// Companion of the 60 m message, with 40 m spacing; the DN 150 bound again appears only
	     /// in the method name. The key string repeats that name, so its umlaut is part of the key.
	     /// </summary>
	     public static DitaText ReinigungsverschlüsseOhneRichtungsänderungenBisDN150Alle40Meter() => new DitaText( 
"Čistící zátky v podzemním potrubí beze změny směru musí být umístěny nejméně každých 40 metrů. [DIN 1986-100 | odst. 6.6]",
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
        <p class=""p"">{$@"Aby bylo možné potrubí čistit, musí být každých 40 metrů opatřeno čisticími zátkami."}</p>
    </div>
  </body>
</html>"
,
"ReinigungsverschlüsseOhneRichtungsänderungenBisDN150Alle40Meter");

	     /// <summary>
	     /// Summary and HTML paragraph carry the same sentence, so a wording change must be made in
	     /// both places. The key keeps Rlv exactly as it is spelled in the method name.
	     /// </summary>
	     public static DitaText RlvBefindetSichNichtInVerbraucherTeilstrecke() => new DitaText( 
"Zpětná armatura není umístěna na stejném úseku (připojovacím potrubí) jako přidružené otopné těleso.",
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
        <p class=""p"">{$@"Zpětná armatura není umístěna na stejném úseku (připojovacím potrubí) jako přidružené otopné těleso."}</p>
    </div>
  </body>
</html>"
,
"RlvBefindetSichNichtInVerbraucherTeilstrecke");

	     /// <summary>
	     /// The sentence is identical in summary and detail. No section or pipe identifier is
	     /// passed, so the message cannot say which section it concerns.
	     /// </summary>
	     public static DitaText RohrIstNichtGesetztObwohlDieTeilstreckeBereitsDimensioniertWurde() => new DitaText( 
"Trubka není osazena, přestože je úsek již dimenzován.",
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
        <p class=""p"">{$@"Trubka není osazena, přestože je úsek již dimenzován."}</p>
    </div>
  </body>
</html>"
,
"RohrIstNichtGesetztObwohlDieTeilstreckeBereitsDimensioniertWurde");

	     /// <summary>
	     /// The summary states the condition, an outlet count above the maximum stored for the
	     /// fittings. The paragraph gives the remedy of changing the routing. Both are fixed
	     /// literals.
	     /// </summary>
	     public static DitaText RohrKreuzungsPunktWirdNichtUnterstuetzt() => new DitaText( 
" Počet výstupů přesahuje maximální počet výstupů uložených výlisků.",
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
        <p class=""p"">{$@"Upravte vedení kabelů tak, aby se počet zásuvek snížil, nebo zapojte průběžné kabely tak, aby nedošlo ke zkratu."}</p>
    </div>
  </body>
</html>"
,
"RohrKreuzungsPunktWirdNichtUnterstuetzt");

	     /// <summary>
	     /// No length value is passed in. The summary says the pipe length cannot be determined
	     /// because of fittings, and the paragraph adds a check of section length and number of
	     /// bends.
	     /// </summary>
	     public static DitaText RohrlaengeKleiner0() => new DitaText( 
"Délku potrubí nelze určit kvůli tvarovkám.",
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
        <p class=""p"">{$@"Kvůli tvarovkám nelze určit délku potrubí. Zkontrolujte délku úseku a počet ohybů."}</p>
    </div>
  </body>
</html>"
,
"RohrlaengeKleiner0");

	     /// <summary>
	     /// Inside the nested verbatim string, the quoted phrase uses doubled quotes ("") to
	     /// produce literal quotation marks in the HTML. A single quote at that point would end the
	     /// string early.
	     /// </summary>
	     public static DitaText RohrnetzMagFehlt() => new DitaText( 
"Pro potrubní síť v hydraulickém rozvodu je nutná membránová expanzní nádoba.",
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
        <p class=""p"">{$@"Pro každý tepelný generátor je zapotřebí jedna membránová expanzní nádoba. Membránová expanzní nádoba je nutná i pro ostatní síť rozvodného systému. Tato ""membránová expanzní nádoba potrubní sítě"" musí být kromě uzavíracího ventilu oddělena od tepelných generátorů uzavíracím ventilem."}</p>
    </div>
  </body>
</html>"
,
"RohrnetzMagFehlt");

	     /// <summary>
	     /// The single argument appears in both texts: RohrreiheNichtGefunden("A1") gives "Řada
	     /// trubek A1 nenalezeno.", and a null argument leaves two spaces between the words.
	     /// </summary>
	     public static DitaText RohrreiheNichtGefunden(string Rohrreihe) => new DitaText( 
	    	$"Řada trubek {Rohrreihe} nenalezeno.",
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
        <p class=""p"">{$@"Řada trubek {Rohrreihe} nenalezeno."}</p>
    </div>
  </body>
</html>"
,
"RohrreiheNichtGefunden");

	     /// <summary>
	     /// The summary reports the check valve in the flow line, and the paragraph states where
	     /// such valves usually go. Both are fixed literals with no parameter.
	     /// </summary>
	     public static DitaText RueckflussVerhindererImVorlauf() => new DitaText( 
"V průtokovém potrubí je zpětná klapka.",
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
        <p class=""p"">{$@"Zpětné klapky se obvykle instalují ve zpětném potrubí."}</p>
    </div>
  </body>
</html>"
,
"RueckflussVerhindererImVorlauf");

	     /// <summary>
	     /// The two temperatures appear only in the summary, written flow/return, so ("55","70")
	     /// ends the summary with "55/70)". The paragraph is a fixed rule whose leading and
	     /// trailing spaces sit inside the &lt;p&gt;, where HTML rendering collapses them.
	     /// </summary>
	     public static DitaText RuecklaufTemperaturGroesserVorlauftemperatur(string vorlauftemperatur, string rücklauftemperatur) => new DitaText( 
	    	$"Zkontrolujte věrohodnost údajů o teplotě (teplota systému). {vorlauftemperatur}/{rücklauftemperatur})",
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
        <p class=""p"">{$@"  Teplota průtoku musí být vždy vyšší než teplota zpátečky.   "}</p>
    </div>
  </body>
</html>"
,
"RuecklaufTemperaturGroesserVorlauftemperatur");

	     /// <summary>
	     /// The DN 100 threshold and the count of more than two WCs live only in the summary text.
	     /// The paragraph points to the options for choosing pipe series that contain the required
	     /// nominal widths.
	     /// </summary>
	     public static DitaText SammelanschlussLeitungMitMehrAlsZweiWcsZuKlein() => new DitaText( 
"Společné připojovací potrubí s více než 2 WC musí být navrženo minimálně v DN 100. [DIN 1986-100 | odst. 14.1.3.3]",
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
        <p class=""p"">{$@"Ve volbách vyberte řady trubek, které obsahují požadované jmenovité šířky (nebo větší)."}</p>
    </div>
  </body>
</html>"
,
"SammelanschlussLeitungMitMehrAlsZweiWcsZuKlein");

	     /// <summary>
	     /// Uses the same remedy as the preceding WC rule, but with "V možnostech" where that one
	     /// has "Ve volbách". The DN 50 minimum appears only in the summary.
	     /// </summary>
	     public static DitaText SammelLeitungMindestensDN50() => new DitaText( 
"Minimální jmenovitý průměr sběrného potrubí musí být DN 50. [DIN 1986-100 | odst. 14.1.3.3]",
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
        <p class=""p"">{$@"V možnostech vyberte řady trubek, které obsahují požadované jmenovité šířky (nebo větší)."}</p>
    </div>
  </body>
</html>"
,
"SammelLeitungMindestensDN50");

	     /// <summary>
	     /// The summary asks for a shaft outside the building before the public sewer, while the
	     /// paragraph speaks of cleaning plugs. Both are fixed literals, and no location is passed
	     /// in.
	     /// </summary>
	     public static DitaText SchachtNachKanalanschlussErforderlich() => new DitaText( 
"Je nutné zajistit šachtu mimo budovu před veřejnou kanalizací. [DIN 1986-100 | odst. 6.6]",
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
        <p class=""p"">{$@"Musí být zajištěny čisticí zátky umožňující čištění potrubí."}</p>
    </div>
  </body>
</html>"
,
"SchachtNachKanalanschlussErforderlich");

	     /// <summary>
	     /// druckstufenNummer is placed after the sentence that names the pressure stage, so "2"
	     /// yields "...v tlakovém stupni. 2 byla provedena." The paragraph is fixed and does not
	     /// repeat the number.
	     /// </summary>
	     public static DitaText Spueltechnik_SpuelrelevanteVerbraucherEingeplant_SimulationVerwenden(string druckstufenNummer) => new DitaText( 
	    	$"Simulace nebyla dosud provedena pro proplachovací systém v tlakovém stupni. {druckstufenNummer} byla provedena.",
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
        <p class=""p"">{$@"Zkontrolujte prosím technologii proplachování v simulaci."}</p>
    </div>
  </body>
</html>"
,
"Spueltechnik_SpuelrelevanteVerbraucherEingeplant_SimulationVerwenden");

	     /// <summary>
	     /// Both counts are strings that are only inserted, never compared; the limit of 62
	     /// participants per master is fixed text. The summary is a regular interpolated string, so
	     /// the quotes around the property names are escaped as \". The HTML copy is verbatim and
	     /// uses "" for the same characters, so text moved between the two needs its escapes
	     /// switched.
	     /// </summary>
	     public static DitaText Spueltechnik_ZuVieleTeilnehmerFuerCANBus(string AnzahlSlaves, string AnzahlMaster) => new DitaText( 
	    	$"Příliš mnoho účastníků sběrnice CAN. Otroci: {AnzahlSlaves}. Master: {AnzahlMaster}. Na jeden master lze připojit maximálně 62 účastníků sběrnice CAN. Změna slave na master. Nebo změňte vlastnost \"Control added\" (Řízení přidáno) na \"Yes\" (Ano) u komponenty s přiřazeným připojením master.",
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
        <p class=""p"">{$@"Příliš mnoho účastníků sběrnice CAN. Otroci: {AnzahlSlaves}. Master: {AnzahlMaster}. Na jeden master lze připojit maximálně 62 účastníků sběrnice CAN. Změna slave na master. Nebo změňte vlastnost ""Control added"" (Řízení přidáno) na ""Yes"" (Ano) u komponenty s přiřazeným připojením master."}</p>
    </div>
  </body>
</html>"
,
"Spueltechnik_ZuVieleTeilnehmerFuerCANBus");

	     /// <summary>
	     /// Parameter order here is minimum then maximum, the reverse of the out-of-range valve
	     /// message. ("20","80") therefore prints "20-80%" in both the summary and the paragraph.
	     /// </summary>
	     public static DitaText StrangregulierVentileInAutoritaetsBereich_Success(string autoritaetMin, string autoritaetMax) => new DitaText( 
	    	$"Všechny vyvažovací ventily jsou v rozmezí oprávnění {autoritaetMin}-{autoritaetMax}%.",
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
        <p class=""p"">{$@"Všechny vyvažovací ventily jsou v rozmezí oprávnění {autoritaetMin}-{autoritaetMax}%."}</p>
    </div>
  </body>
</html>"
,
"StrangregulierVentileInAutoritaetsBereich_Success");

	     /// <summary>
	     /// The summary says the line exceeds the floor height of the floor frame and is ignored
	     /// when the line symbol is created. The paragraph is a short fixed remedy with no final
	     /// punctuation.
	     /// </summary>
	     public static DitaText StrangSymboleGeschosshoeheUeberschritten() => new DitaText( 
"Délka čáry přesahuje výšku patra rámu patra a při vytváření symbolu čáry se ignoruje.",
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
        <p class=""p"">{$@"Zkrácení délky čáry"}</p>
    </div>
  </body>
</html>"
,
"StrangSymboleGeschosshoeheUeberschritten");

	     /// <summary>
	     /// The same fixed sentence is used in summary and paragraph. No symbol or floor identifier
	     /// is passed.
	     /// </summary>
	     public static DitaText StrangsymboleSindNurInnerhalbVonEtagenrahmenZulaessig() => new DitaText( 
"Řetězcové symboly jsou povoleny pouze v rámci patra.",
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
        <p class=""p"">{$@"Řetězcové symboly jsou povoleny pouze v rámci patra."}</p>
    </div>
  </body>
</html>"
,
"StrangsymboleSindNurInnerhalbVonEtagenrahmenZulaessig");

	     /// <summary>
	     /// Reports that the search for an adapter combination was cancelled on timeout. No
	     /// duration or limit is passed, so the text cannot state how long the search ran.
	     /// </summary>
	     public static DitaText SucheAdapterkombinationTimeout() => new DitaText( 
"Hledání kombinace adaptérů bylo zrušeno (timeout).",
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
        <p class=""p"">{$@"Hledání kombinace adaptérů bylo zrušeno (timeout)."}</p>
    </div>
  </body>
</html>"
,
"SucheAdapterkombinationTimeout");

	     /// <summary>
	     /// A fixed sentence repeated in summary and paragraph; no argument identifies the section.
	     /// </summary>
	     public static DitaText TeilstreckeBestehtNurAusGeneriertenBauteilen() => new DitaText( 
"Sekce se skládá pouze z generovaných komponent.",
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
        <p class=""p"">{$@"Sekce se skládá pouze z generovaných komponent."}</p>
    </div>
  </body>
</html>"
,
"TeilstreckeBestehtNurAusGeneriertenBauteilen");

	     /// <summary>
	     /// PropertyName appears only in the summary, directly after the word "atribut". The
	     /// paragraph only asks the user to adjust the labelling settings.
	     /// </summary>
	     public static DitaText TeilstreckenBeschriftungsAttributNichtBerechenbar(string PropertyName) => new DitaText( 
	    	$"Nastavení označení obsahuje atribut{PropertyName}', který není k dispozici pro sekci, která má být označena.",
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
        <p class=""p"">{$@"Upravte prosím nastavení označování."}</p>
    </div>
  </body>
</html>"
,
"TeilstreckenBeschriftungsAttributNichtBerechenbar");

	     /// <summary>
	     /// produktfolge is shown in parentheses at the end of the summary only. The paragraph
	     /// offers two remedies: drop the setting or change the material configuration.
	     /// </summary>
	     public static DitaText TeilstreckeProduktNichtVerfuegbar(string produktfolge) => new DitaText( 
	    	$"Sekvence výrobků definovaná v oddíle není v aktuální konfiguraci materiálu k dispozici ({produktfolge}).",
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
        <p class=""p"">{$@"Zrušte nastavení nebo změňte konfiguraci materiálu."}</p>
    </div>
  </body>
</html>"
,
"TeilstreckeProduktNichtVerfuegbar");

	     /// <summary>
	     /// The section name is wrapped in single quotes in both texts, so "TS 12" gives "Sekce 'TS
	     /// 12' průtokové cesty nelze dimenzovat." Single quotes need no escaping in either string
	     /// form.
	     /// </summary>
	     public static DitaText TeilstreckeVonFliesswegLaesstSichNichtDimensionieren(string Teilstrecke) => new DitaText( 
	    	$"Sekce '{Teilstrecke}' průtokové cesty nelze dimenzovat.",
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
        <p class=""p"">{$@"Sekce '{Teilstrecke}' průtokové cesty nelze dimenzovat."}</p>
    </div>
  </body>
</html>"
,
"TeilstreckeVonFliesswegLaesstSichNichtDimensionieren");

	     /// <summary>
	     /// name and vorname appear only in the summary, each in single quotes after English
	     /// labels, so ("A","B") gives "Name='A', first name='B'". The paragraph is a fixed note
	     /// padded with spaces, which rendering collapses.
	     /// </summary>
	     public static DitaText Test_Message(string name, string vorname) => new DitaText( 
	    	$"Jedná se o testovací zprávu: Name='{name}', first name='{vorname}'.",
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
        <p class=""p"">{$@"       Poznámka: pořadí argumentů se záměrně liší od anglické verze.     "}</p>
    </div>
  </body>
</html>"
,
"Test_Message");
     }
}
