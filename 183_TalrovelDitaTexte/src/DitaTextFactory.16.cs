/*
 * Builds Dutch-language validation messages for a hydraulic and drainage pipe-network checker.
 * Each message is a DitaText made from three parts: a one-line summary, a full HTML help page, and
 * the name of the method that produced it. Every method is a stateless static factory. It fills
 * its optional string arguments into interpolated strings and hands the three values to the
 * DitaText constructor, so there are no shared fields and no required call order. The HTML
 * skeleton repeats in every method: a head with a UTF-8 meta tag, a stylesheet link and an inline
 * body style. Only the paragraph inside the task body changes from one message to the next.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
	public static partial class DitaTextFactory
	{
		/// <summary>
		/// Takes no input, so the summary and the paragraph are fixed literals. This cold-water
		/// variant's paragraph requires the average ambient temperature of the circulating sections
		/// to be above the supply temperature.
		/// </summary>
		public static DitaText ZirkulationszweigOhneVolumenstromPwcc()
		{
			// The outer string is verbatim and interpolated. Doubled quotes become single quotes
			// in the HTML attributes, and doubled braces become the literal braces of the CSS
			// rule. The one hole holds a plain string literal, so the result is constant. The last
			// argument comes from nameof, so renaming the method keeps the identifier in step.
			return new DitaText("Een circulatietak zonder circulatievolumestroom is niet toegestaan.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Zorg ervoor dat ten minste één sectie van de circulatietak een lengte groter dan 0 heeft. Bovendien moet de gemiddelde omgevingstemperatuur van de circulerende koudwatersecties groter zijn dan de aanvoertemperatuur."}</p>
    </div>
  </body>
</html>", nameof(ZirkulationszweigOhneVolumenstromPwcc));
		}

		/// <summary>
		/// Shares its summary word for word with the cold-water factory above. Only the paragraph
		/// differs: it requires the average ambient temperature of the warm-water sections to be
		/// below the supply temperature. The two messages are therefore told apart by the name
		/// passed last.
		/// </summary>
		public static DitaText ZirkulationszweigOhneVolumenstromPwhc()
		{
			// Same skeleton as every other factory. Changes to the head or the style rule must be
			// repeated in each method, because nothing here shares the template.
			return new DitaText("Een circulatietak zonder circulatievolumestroom is niet toegestaan.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Zorg ervoor dat ten minste één sectie van de circulatietak een lengte groter dan 0 heeft. Bovendien moet de gemiddelde omgevingstemperatuur van de circulerende warmwatersecties lager zijn dan de aanvoertemperatuur."}</p>
    </div>
  </body>
</html>", nameof(ZirkulationszweigOhneVolumenstromPwhc));
		}

		/// <summary>
		/// Takes no input. The summary and the paragraph carry the same sentence, so editing the
		/// wording means changing both literals.
		/// </summary>
		public static DitaText ZonenregulierVentilFolgtKeineRücklaufverschraubung()
		{
			return new DitaText("De radiatoren stroomafwaarts van een zoneregelklep moeten worden aangesloten met een retourschroefverbinding.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"De radiatoren stroomafwaarts van een zoneregelklep moeten worden aangesloten met een retourschroefverbinding."}</p>
    </div>
  </body>
</html>", nameof(ZonenregulierVentilFolgtKeineRücklaufverschraubung));
		}

		/// <summary>
		/// Takes no input. Summary and paragraph are the same fixed sentence.
		/// </summary>
		public static DitaText ZonenregulierVentilFolgtThermostatventil()
		{
			return new DitaText("Niet-toegestane thermostatische afsluiter na zoneregelklep.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Niet-toegestane thermostatische afsluiter na zoneregelklep."}</p>
    </div>
  </body>
</html>", nameof(ZonenregulierVentilFolgtThermostatventil));
		}

		/// <summary>
		/// Druckdifferenz is inserted unchanged into both the summary and the paragraph, so the
		/// caller must supply any unit and number formatting. For example, "120 hPa" yields
		/// "Onvoldoende druk in een sectie: 120 hPa ontbreekt." A null argument interpolates as an
		/// empty string and leaves a double space before "ontbreekt".
		/// </summary>
		public static DitaText ZuGeringerDruckInTeilstrecke(string Druckdifferenz)
		{
			// The HTML hole contains its own $"..." literal, so the paragraph text is built first
			// and then embedded in the page. It repeats the summary exactly.
			return new DitaText($"Onvoldoende druk in een sectie: {Druckdifferenz} ontbreekt. Het drukverlies van de volgende secties kan ook worden toegevoegd.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Onvoldoende druk in een sectie: {Druckdifferenz} ontbreekt. Het drukverlies van de volgende secties kan ook worden toegevoegd."}</p>
    </div>
  </body>
</html>", nameof(ZuGeringerDruckInTeilstrecke));
		}

		/// <summary>
		/// All four arguments appear in the summary, but the body uses only
		/// mindestWertDruckGefaelle. The medium string goes between "Circulatie/" and the closing
		/// quote, so it must match the wording of the options page it names.
		/// </summary>
		public static DitaText ZuGeringerDruckInTwZirkulationsFliessweg(string mittleresDruckGefaelle, string medium, string Fliessweg, string mindestWertDruckGefaelle)
		{
			// The body's nested string is verbatim and interpolated, so its line breaks and
			// leading spaces pass straight into the HTML, and it places a ul list inside the p
			// element. In the body the minimum is followed by a literal " hPa/m", but in the
			// summary it stands alone. Passing "8" therefore gives "Minimumwaarde: 8." in one text
			// and "naar 8 hPa/m" in the other.
			return new DitaText($"De gemiddelde drukgradiënt van {mittleresDruckGefaelle} die is ingesteld in de opties onder 'Circulatie/{medium}' kan niet worden gehandhaafd in stromingstraject {Fliessweg}. Minimumwaarde: {mindestWertDruckGefaelle}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"     Controleer         <ul>
  <li>of er nominale diameters zijn gedefinieerd in de circulatie.</li>
  <li>of een verhoging van de waarde voor de gemiddelde drukval naar {mindestWertDruckGefaelle} hPa/m mogelijk is.         Houd er rekening mee dat de pompdruk als gevolg van deze maatregel overeenkomstig zal toenemen.</li>
  <li>of een verhoging van de waarde voor de maximale stroomsnelheid in de circulatie mogelijk is.</li>
</ul>"}</p>
    </div>
  </body>
</html>", nameof(ZuGeringerDruckInTwZirkulationsFliessweg));
		}

		/// <summary>
		/// The three arguments fill the summary only. The body is a fixed checklist of seven items
		/// written as an interpolated verbatim literal with no holes.
		/// </summary>
		public static DitaText ZuGeringerFliesswegDruckEntnahmeFliessweg(string MinimalerFliessDruck, string Fliessweg, string FehlenderDruck)
		{
			// FehlenderDruck follows the article "De", so the caller's text is read as a noun
			// phrase.
			return new DitaText($"De minimale stroomdruk van {MinimalerFliessDruck} wordt niet bereikt in het stroompad {Fliessweg}. De {FehlenderDruck} ontbreekt.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"     Controleer     <ul>
  <li>de drukverliezen in het stromingstraject</li>
  <li>de minimale toevoerdruk pmin(V)</li>
  <li>de lengte van het stromingstraject (pas indien nodig de lengtes van de deelsecties aan de werkelijkheid aan)</li>
  <li>de geometrie van het leidingnet (centrale invoer in de leidingnetstructuur verdient de voorkeur)</li>
  <li>de vereiste minimale stromingsdruk bij hydraulisch ongunstige aftakkingen</li>
  <li>de instellingen van de maximale drukverliezen voor toestellen in de ontwerpopties</li>
  <li>of een drukverhogingssysteem (DEA) nodig is</li>
</ul>"}</p>
    </div>
  </body>
</html>", nameof(ZuGeringerFliesswegDruckEntnahmeFliessweg));
		}

		/// <summary>
		/// Both values go, unchanged, into a summary and a paragraph that are identical. The first
		/// is the actual velocity and the second is the allowed maximum, in that order.
		/// </summary>
		public static DitaText ZuGrosseFliessGeschwInVerteiler(string fließGeschwindigkeitProdukt, string maxFließGeschwindigkeit)
		{
			return new DitaText($"De stroomsnelheid {fließGeschwindigkeitProdukt} in de verdelers is groter dan de maximaal toegestane stroomsnelheid {maxFließGeschwindigkeit}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"De stroomsnelheid {fließGeschwindigkeitProdukt} in de verdelers is groter dan de maximaal toegestane stroomsnelheid {maxFließGeschwindigkeit}."}</p>
    </div>
  </body>
</html>", nameof(ZuGrosseFliessGeschwInVerteiler));
		}

		/// <summary>
		/// gewuenschteNennweite follows the literal "DN ", so the caller passes only the size: "50"
		/// becomes "ten minste DN 50", while "DN 50" would print "DN DN 50". hydrantenTyp is placed
		/// directly after "hydrantleiding".
		/// </summary>
		public static DitaText ZuKleineNennweiteFuerHydrantenLeitung(string hydrantenTyp, string gewuenschteNennweite)
		{
			return new DitaText($"Nominale diameter te klein. Voor de hydrantleiding {hydrantenTyp} is een leiding in ten minste DN {gewuenschteNennweite} vereist.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Nominale diameter te klein. Voor de hydrantleiding {hydrantenTyp} is een leiding in ten minste DN {gewuenschteNennweite} vereist."}</p>
    </div>
  </body>
</html>", nameof(ZuKleineNennweiteFuerHydrantenLeitung));
		}

		/// <summary>
		/// The arguments are the maximum and then the current length, both shown as given. For
		/// example, ("3 m", "5 m") reads "maximaal 3 m lang zijn. Huidige lengte: 5 m." in both the
		/// summary and the paragraph.
		/// </summary>
		public static DitaText ZuleitungSicherheitsVentilZuLang(string maximaleLaenge, string aktuelleLaenge)
		{
			return new DitaText($"De leiding van de warmte-opwekking naar het veiligheidsventiel mag maximaal {maximaleLaenge} lang zijn. Huidige lengte: {aktuelleLaenge}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"De leiding van de warmte-opwekking naar het veiligheidsventiel mag maximaal {maximaleLaenge} lang zijn. Huidige lengte: {aktuelleLaenge}."}</p>
    </div>
  </body>
</html>", nameof(ZuleitungSicherheitsVentilZuLang));
		}

		/// <summary>
		/// Takes no input. The summary and the paragraph are the same fixed sentence about a single
		/// component per tee connection.
		/// </summary>
		public static DitaText ZuvieleBauteileAnTStueck()
		{
			return new DitaText("Op de T-stuk aansluiting mag slechts één component worden aangesloten.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Op de T-stuk aansluiting mag slechts één component worden aangesloten."}</p>
    </div>
  </body>
</html>", nameof(ZuvieleBauteileAnTStueck));
		}

		/// <summary>
		/// Takes no input. The same fixed sentence appears in the summary and the body.
		/// </summary>
		public static DitaText ZuvieleBypassLeitungen()
		{
			return new DitaText("Er mag maximaal één bypassleiding worden aangesloten op een stromingssectie.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Er mag maximaal één bypassleiding worden aangesloten op een stromingssectie."}</p>
    </div>
  </body>
</html>", nameof(ZuvieleBypassLeitungen));
		}

		/// <summary>
		/// Summary and body differ. The summary demands exactly one membrane expansion vessel, and
		/// the body explains this for a system with one heat generator. The multi-generator case is
		/// handled by the factory below.
		/// </summary>
		public static DitaText ZuvieleHzMags()
		{
			return new DitaText("Er is precies 1 membraanexpansievat nodig in het distributiesysteem.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Voor een distributiesysteem met slechts 1 thermische generator is slechts 1 expansievat nodig."}</p>
    </div>
  </body>
</html>", nameof(ZuvieleHzMags));
		}

		/// <summary>
		/// The count appears only in the summary. For example, "3" gives "exact 3
		/// membraanexpansievaten". The paragraph is a fixed sentence, wrapped in $"..." with no
		/// holes, describing one vessel per generator plus one for the rest of the network.
		/// </summary>
		public static DitaText ZuvieleHzMagsMehrkessel(string BenötigteAnzahlMags)
		{
			return new DitaText($"In het distributiesysteem moeten exact {BenötigteAnzahlMags} membraanexpansievaten worden getekend.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Eén expansievat is vereist voor elke thermische generator. Er is ook één expansievat nodig voor de rest van het distributiesysteemnetwerk."}</p>
    </div>
  </body>
</html>", nameof(ZuvieleHzMagsMehrkessel));
		}

		/// <summary>
		/// Takes no input. Summary and paragraph carry the same limit of one safety valve per
		/// distribution system.
		/// </summary>
		public static DitaText ZuvieleHzSicherheitsVentile()
		{
			return new DitaText("Per hydraulisch distributiesysteem mag maximaal 1 veiligheidsventiel worden getekend.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Per hydraulisch distributiesysteem mag maximaal 1 veiligheidsventiel worden getekend."}</p>
    </div>
  </body>
</html>", nameof(ZuvieleHzSicherheitsVentile));
		}

		/// <summary>
		/// The summary states the guideline rule, and the body tells the user how to apply it
		/// through the ignore setting or the quick fix.
		/// </summary>
		public static DitaText ZuVieleMischverbraucherHinterThermostation()
		{
			// The paragraph literal is a regular string, not a verbatim one, so its
			// backslash-quote escapes produce quote marks around the option and quick-fix names in
			// the HTML. Its leading and trailing spaces are kept in the output.
			return new DitaText("Om het benodigde vermogen te verminderen, adviseert VDI-richtlijn 2072 om alleen de twee grootste PWH-verbruikers per wooneenheid in aanmerking te nemen.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"   Stel de andere verbruikers in op \"negeren\" stroomberekening of gebruik de snelle functie \"Fix\" om alleen rekening te houden met de twee grootste PWH-verbruikers.    "}</p>
    </div>
  </body>
</html>", nameof(ZuVieleMischverbraucherHinterThermostation));
		}

		/// <summary>
		/// Takes no input. The summary and the paragraph are the same sentence, and neither ends
		/// with a full stop.
		/// </summary>
		public static DitaText ZuvieleRegulierventileInVersorgungsbereich()
		{
			return new DitaText("Er zijn te veel inregelafsluiters in een toevoergebied", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Er zijn te veel inregelafsluiters in een toevoergebied"}</p>
    </div>
  </body>
</html>", nameof(ZuvieleRegulierventileInVersorgungsbereich));
		}

		/// <summary>
		/// Takes no input. The limit of two return sections is written into the literal text rather
		/// than passed in.
		/// </summary>
		public static DitaText ZuvieleRuecklaeufeAnBypass()
		{
			return new DitaText("Er kunnen maximaal twee retoursecties worden aangesloten op de bypass van de mengklep.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Er kunnen maximaal twee retoursecties worden aangesloten op de bypass van de mengklep."}</p>
    </div>
  </body>
</html>", nameof(ZuvieleRuecklaeufeAnBypass));
		}

		/// <summary>
		/// Takes no input. The summary and the paragraph are identical and carry no count.
		/// </summary>
		public static DitaText ZuVieleUngueltigeRingleitungen()
		{
			return new DitaText("Te veel ongeldige ringleidingen herkend.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Te veel ongeldige ringleidingen herkend."}</p>
    </div>
  </body>
</html>", nameof(ZuVieleUngueltigeRingleitungen));
		}

		/// <summary>
		/// Takes no input. The same fixed sentence appears in both texts.
		/// </summary>
		public static DitaText ZuvieleVorlaufTeilstreckenImBypass()
		{
			return new DitaText("Een bypass-stromingssectie kan worden gevolgd door maximaal één stromingssectie.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Een bypass-stromingssectie kan worden gevolgd door maximaal één stromingssectie."}</p>
    </div>
  </body>
</html>", nameof(ZuvieleVorlaufTeilstreckenImBypass));
		}

		/// <summary>
		/// The summary shows the range as geschwMin, a hyphen and geschwMax, followed by the actual
		/// velocity in parentheses. The body uses only the two bounds. For example, ("0.7 m/s",
		/// "2.3 m/s", "2.5 m/s") gives "van 0.7 m/s - 2.3 m/s. (2.5 m/s)".
		/// </summary>
		public static DitaText AW_DruckleitungFließgeschwindigkeitsbereichverlassen(string geschwMin,string geschwMax,string fließgeschwindigkeit)
		{
			return new DitaText($"Stroomsnelheid ligt buiten het certificaat van {geschwMin} - {geschwMax}. ({fließgeschwindigkeit}). [DIN EN 12056-4 | Paragraaf. 6.1]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Naast de in EN 12056-2 gespecificeerde afmetingen moet er rekening mee worden gehouden dat de stroomsnelheid in de persleiding niet lager dan {geschwMin} of hoger dan {geschwMax} mag zijn."}</p>
    </div>
  </body>
</html>", nameof(AW_DruckleitungFließgeschwindigkeitsbereichverlassen));
		}
		/// <summary>
		/// The summary is written as an interpolated string with no holes, so it is a constant just
		/// like the plain literals elsewhere.
		/// </summary>
		public static DitaText AW_DruckleitungInunbelüftetemAnschluss()
		{
			return new DitaText($"Ontoelaatbare aansluiting van de persleiding. [DIN EN 12056-4 | Paragraaf 5.2]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Persleidingen van afvalwateropvoerinstallaties mogen niet worden aangesloten op afvoerleidingen, maar moeten altijd worden aangesloten op de beluchte grondleiding of verzamelleiding."}</p>
    </div>
  </body>
</html>", nameof(AW_DruckleitungInunbelüftetemAnschluss));
		}

		/// <summary>
		/// Takes no input. The body is only a short generic instruction to check the drawing, while
		/// the summary carries the rule itself.
		/// </summary>
		public static DitaText AW_DruckleitungunterhalbRSEgrenze()
		{
			return new DitaText("De persleiding van de afvalwateropvoerinstallatie moet worden geleid met de basis van de terugstroomlus ten minste boven het terugstromingsniveau. [DIN EN 12056-4 | Paragraaf 5.2]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controleer de tekening."}</p>
    </div>
  </body>
</html>", nameof(AW_DruckleitungunterhalbRSEgrenze));
		}

		/// <summary>
		/// The maximum length and the measured total length fill the summary, with the total in
		/// parentheses. The body is a fixed instruction that uses neither value.
		/// </summary>
		public static DitaText AW_EinzelanschlussleitungLaengeBelueftet(string laengemax, string gesamtlaenge)
		{
			return new DitaText($"Een geventileerde individuele aansluitleiding mag niet langer zijn dan {laengemax} ({gesamtlaenge}). [DIN 1986-100 | Paragraaf. 14.1.3.2]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controleer het ontwerp van het leidingnetwerk."}</p>
    </div>
  </body>
</html>", nameof(AW_EinzelanschlussleitungLaengeBelueftet));
		}

		/// <summary>
		/// The third argument appears only in the body, where it names the longer limit allowed
		/// once the line is vented. The first two fill the summary in the same pattern as the
		/// vented variant above.
		/// </summary>
		public static DitaText AW_EinzelanschlussleitungLaengeUnbelueftet(string laengemax,string gesamtlaenge,string laengemaxbelueftet)
		{
			// The body string contains a tab escape and surrounding spaces, all of which pass into
			// the paragraph as whitespace.
			return new DitaText($"Een ongeventileerde individuele aansluitleiding mag niet langer zijn dan {laengemax} ({gesamtlaenge}). [DIN 1986-100 | Paragraaf. 14.1.3.1]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$" \t  De lengte kan worden verlengd tot {laengemaxbelueftet} door de individuele aansluitleiding te ventileren.   "}</p>
    </div>
  </body>
</html>", nameof(AW_EinzelanschlussleitungLaengeUnbelueftet));
		}

		/// <summary>
		/// Takes no input. The summary states the requirement per floor, and the body gives the
		/// matching instruction.
		/// </summary>
		public static DitaText  AW_FallleitungAnschlussDirekteNebenlüftung()
		{
			return new DitaText("Op elke verdieping moet een direct secundair ventilatiesysteem worden aangesloten op de standleiding. [DIN EN 12056-2 | Paragraaf 4.3.2]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Maak een verbinding tussen de standleiding en de directe secundaire ventilatie op elke verdieping."}</p>
    </div>
  </body>
</html>", nameof(AW_FallleitungAnschlussDirekteNebenlüftung));
		}

		/// <summary>
		/// Takes no input. The 1 m distance and the 10 m fall height are part of the literal text,
		/// so changing either figure means editing both the summary and the paragraph.
		/// </summary>
		public static DitaText AW_FallleitungsverzugAusleitungGrößer10m()
		{
			return new DitaText("De minimale afstand van 1 meter voor de afvoerbocht van een afvoer wordt niet aangehouden. [DIN 1986-100 | Paragraaf 6.2.2.3]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Vanaf een valhoogte van 10 m moeten aansluitingen in het gebied van een bocht naar de horizontale buis worden geleid met een minimumafstand van 1 m vóór de afvoerbocht van een bocht."}</p>
    </div>
  </body>
</html>", nameof(AW_FallleitungsverzugAusleitungGrößer10m));
		}

		/// <summary>
		/// Takes no input. This mirrors the factory above for the inlet side of a bend, with the
		/// same fixed 1 m and 10 m figures in its two literals.
		/// </summary>
		public static DitaText AW_FallleitungsverzugEinleitung10bis22m()
		{
			return new DitaText("De minimale afstand van 1 meter achter de inlaatbocht van een leiding wordt niet aangehouden. [DIN 1986-100 | Paragraaf. 6.2.2.3]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Vanaf een valhoogte van 10 m moeten aansluitingen in het gebied van een bocht worden geleid met een minimumafstand van 1 m achter de inlaat van een bocht naar de horizontale pijp."}</p>
    </div>
  </body>
</html>", nameof(AW_FallleitungsverzugEinleitung10bis22m));
		}
	}
}
