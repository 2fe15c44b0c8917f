/*
 * Each public static method here builds one fixed Danish user message about ring lines, flush
 * paths, pressure stages, water content or flow velocity, and returns it as a DitaText. A method
 * first puts a short sentence into messageText. It then wraps either that same sentence or a
 * separate hint, sometimes with a bullet list, into a complete HTML page with a single paragraph.
 * It passes both strings, plus a key spelled exactly like the method's own name, to the DitaText
 * constructor. The class keeps no state, so the methods can be called in any order, and each call
 * builds new strings.
 */
using Talrovel.Messages.Contracts;

using System;

namespace Talrovel.DitaTexte
{
	/// <summary>
	/// Die statische Klasse DitaTextFactory erstellt die Nachrichtentexte im DitaFormat
	/// </summary>
	public static class DitaTextFactory
	{
		/// <summary>
		/// Builds the message that flow velocities in the ring line cannot be kept. The paragraph
		/// inserts messageText, so the short text and the page always show the same sentence.
		/// </summary>
		public static DitaText DieFliessgeschwindigkeitenInDerRingleitungKoennenNichtEingehaltenWerden()
		{
			string messageText = "Strømningshastighederne i ringledningen kan ikke opretholdes.";
			// The page is a verbatim interpolated string. Attribute quotes are therefore doubled,
			// and the CSS braces are written as {{ }} so that they come out as single braces. The
			// string begins with a line break because the literal opens directly after $@". The
			// head block, including the relative link to commonltr.css, is the same in every
			// method, so a change to the page layout has to be made in each one.
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{messageText}</p>
    </div>
  </body>
</html>";
			// The key is a string literal rather than nameof, so renaming the method does not
			// change the key passed to DitaText. Every method follows this pattern.
			return new DitaText(messageText, ditaText, "DieFliessgeschwindigkeitenInDerRingleitungKoennenNichtEingehaltenWerden");
		}

        /// <summary>
        /// Same layout as the method above. The single sentence says that the volume flows computed
        /// for the ring design are wrong, and it appears both as messageText and as the paragraph.
        /// </summary>
        public static DitaText DieFuerDieRingleitungsauslegungBerechnetenVolumenstroemeSindFehlerhaft()
		{
			string messageText = "De beregnede volumenstrømme for ringkredsdesignet er forkerte.";
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{messageText}</p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "DieFuerDieRingleitungsauslegungBerechnetenVolumenstroemeSindFehlerhaft");
		}

		/// <summary>
		/// Reports that pressure reducers are not allowed in a ring line. The paragraph repeats
		/// messageText unchanged.
		/// </summary>
		public static DitaText DruckRegulierungInRing()
		{
			string messageText = "Trykreduktorer er ikke tilladt i en ringledning.";
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{messageText}</p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "DruckRegulierungInRing");
		}

		/// <summary>
		/// Reports that a consumer supplied by the ring must not belong to any usage unit. Page and
		/// message share the sentence through the {messageText} placeholder.
		/// </summary>
		public static DitaText EinVomRingVersorgterVerbraucherDarfKeinerNutzungseinheitAngehoeren()
		{
			string messageText = "En forbruger, der forsynes af ringen, må ikke tilhøre nogen forbrugsenhed.";
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{messageText}</p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "EinVomRingVersorgterVerbraucherDarfKeinerNutzungseinheitAngehoeren");
		}

		/// <summary>
		/// Here the page and the message differ. messageText states that the device is not
		/// supported in the ring and ends with a bracketed tag. The paragraph instead holds a fixed
		/// instruction to remove the device from the ring circuit. The $ prefix leaves no
		/// placeholder in the page apart from the escaped braces.
		/// </summary>
		public static DitaText EsDuerfenKeineApparateInEinemRingVerwendetWerden()
		{
			string messageText = "Enheden i ring main understøttes ikke. [TELVIRO]";
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">Fjern venligst enheden fra ringkredsløbet.</p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "EsDuerfenKeineApparateInEinemRingVerwendetWerden");
		}

		/// <summary>
		/// messageText says no connection was recognised between the ring's outlet and inlet. The
		/// paragraph is a separate fixed hint to check the ring for unconnected cables or missing
		/// parts, and it does not repeat the bracketed tag.
		/// </summary>
		public static DitaText EsWurdeKeinRingZwischenAbgangUndZugangErkannt()
		{
			string messageText = "Der blev ikke genkendt nogen forbindelse mellem ringens udløb og indløb. [TELVIRO]";
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">Kontrollér ringens kredsløb for kabler, der ikke er tilsluttet, eller manglende dele.</p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "EsWurdeKeinRingZwischenAbgangUndZugangErkannt");
		}

		/// <summary>
		/// anzahlRinge is taken as a string and inserted only into messageText, so the page never
		/// shows the count. A null argument turns into an empty string in the interpolation. For
		/// example, "2" gives "Følgende blev genkendt 2 Der blev genkendt ringe …".
		/// </summary>
		public static DitaText EsWurdenMehrereRingeZwischenAbgangUndZugangErkannt(string anzahlRinge)
		{
			string messageText = $"Følgende blev genkendt {anzahlRinge} Der blev genkendt ringe mellem udløb og indløb. [TELVIRO]";
			// The paragraph hole holds a nested interpolated string without placeholders, so it
			// evaluates to that fixed hint text about the ring's cabling and connections.
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Kontrollér ringens kabelføring, og kontrollér ringen for uautoriserede tilslutninger. Ringen må ikke være tilsluttet lysnettet."}</p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "EsWurdenMehrereRingeZwischenAbgangUndZugangErkannt");
		}

		/// <summary>
		/// messageText reports that the filter sits after the pressure stage change. The paragraph
		/// explains that the filter must be placed upstream of the pressure reduction to avoid
		/// fitting wear and pressure loss.
		/// </summary>
		public static DitaText FilterHinterDruckregulierungseinheitNichtEmpfohlen()
		{
			string messageText = "Filteret blev installeret efter ændringen af tryktrinnet. [TELVIRO]";
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">Filteret skal installeres opstrøms for DEA eller trykreduktionsanlægget for at forhindre slid på fittings og reducere tryktab.</p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "FilterHinterDruckregulierungseinheitNichtEmpfohlen");
		}

		/// <summary>
		/// Reports that only VAV may be used in the ring. The paragraph is the same sentence
		/// written out as a literal, without the bracketed tag at the end of messageText.
		/// </summary>
		public static DitaText ImRingDuerfenNurVavVerwendetWerden()
		{
			string messageText = "Kun VAV må bruges i ringen. [TELVIRO]";
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">Kun VAV må bruges i ringen.</p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "ImRingDuerfenNurVavVerwendetWerden");
		}

		/// <summary>
		/// The Internal_ prefix marks the text as an internal error. Its sentence says that the
		/// circulation's flow direction must not change while the volume flow distribution is
		/// computed. The paragraph reuses messageText.
		/// </summary>
		public static DitaText Internal_DieFliessrichtungDerZirkulationDarfBeiDerBerechnungDerVolumenstromverteilungNichtVeraendertWerden()
		{
			string messageText = "Intern fejl: Cirkulationens strømningsretning må ikke ændres, når volumenstrømfordelingen beregnes.";
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{messageText}</p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "Internal_DieFliessrichtungDerZirkulationDarfBeiDerBerechnungDerVolumenstromverteilungNichtVeraendertWerden");
		}

		/// <summary>
		/// Druckverlust is inserted twice. It goes once into messageText and once into a nested
		/// interpolated string in the page that rebuilds the same sentence instead of reusing
		/// messageText. For example, "12 mbar" appears identically in both. Changing the wording
		/// therefore means editing both places.
		/// </summary>
		public static DitaText Internal_EsKonnteKeineNullstelleGefundenWerden(string Druckverlust)
		{
			string messageText = $"Der kunne ikke findes noget nulpunkt. I stedet blev der beregnet et tryktab på {Druckverlust} blev beregnet.";
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Der kunne ikke findes noget nulpunkt. I stedet blev der beregnet et tryktab på {Druckverlust} blev beregnet."}</p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "Internal_EsKonnteKeineNullstelleGefundenWerden");
		}

		/// <summary>
		/// Fehlermeldung comes first, followed by the fixed label "Passageafsnit:", then
		/// Durchgangsteilstrecke and a closing period. For example, Fehlermeldung "Keine
		/// Konvergenz" and Durchgangsteilstrecke "TS 4" give "Keine Konvergenz Passageafsnit: TS
		/// 4." in both the message and the paragraph. The nested string repeats the format rather
		/// than using messageText.
		/// </summary>
		public static DitaText Internal_HardyCross(string Fehlermeldung, string Durchgangsteilstrecke)
		{
			string messageText = $"{Fehlermeldung} Passageafsnit: {Durchgangsteilstrecke}.";
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{Fehlermeldung} Passageafsnit: {Durchgangsteilstrecke}."}</p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "Internal_HardyCross");
		}

		/// <summary>
		/// Reports an invalid ring because no ring outlet was found. The paragraph repeats
		/// messageText.
		/// </summary>
		public static DitaText KeinRingAbgangGefunden()
		{
			string messageText = "Ugyldig ring: ingen udgang fra ringen fundet.";
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{messageText}</p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "KeinRingAbgangGefunden");
		}

		/// <summary>
		/// The five string arguments go only into messageText and are inserted as given, so units
		/// and number formatting are up to the caller. For example, "2,0 m/s", "PWH", "2,4 m/s",
		/// "20" and "0,5 l/s" give "… overskrides i PWH-ringens hovedsektion overskrides (2,4 m/s
		/// for DN 20 og 0,5 l/s)." The page shows a fixed request to check four points instead.
		/// </summary>
		public static DitaText MaximaleFliessgeschwindigkeitUeberschritten(string maximale_Fliessgeschwindigkeit, string Medium, string Fliessgeschwindigkeit, string Nennweite, string Volumenstrom)
		{
			string messageText = $"Maks. Flowhastighed på {maximale_Fliessgeschwindigkeit} overskrides i {Medium}-ringens hovedsektion overskrides ({Fliessgeschwindigkeit} for DN {Nennweite} og {Volumenstrom}).";
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Kontroller venligst "
+"    <ul>\r\n"
+"  <li>de anvendte rørmaterialer</li>\r\n"
+"  <li>bestemmelse af nominelle diametre</li>\r\n"
+"  <li>volumenstrømmene</li>\r\n"
+"  <li>rørføringen</li>\r\n"
+"</ul>"}</p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "MaximaleFliessgeschwindigkeitUeberschritten");
		}

		/// <summary>
		/// Both arguments go only into messageText, which ends with a bracketed standard reference.
		/// The paragraph hole holds a plain literal without the $ prefix, followed by trailing
		/// spaces before &lt;/p&gt;. It suggests checking pipe length and nominal diameter, or
		/// planning forced flow.
		/// </summary>
		public static DitaText MaximalZulaessigerPwcWasserinhaltUeberschritten(string maximaler_Wasserinhalt, string tatsaechlicher_WasserInhalt)
		{
			string messageText = $"Reglen {maximaler_Wasserinhalt} regel overskrides i PWC's enkeltforbindelseslinje ({tatsaechlicher_WasserInhalt}). [DIN 1988-200 | afsnit 8.1]";
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Kontroller rørlængden og den nominelle diameter, eller planlæg et forceret flow gennem cirkulations- (PWH) eller skylleteknologi (PWC)."}   </p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "MaximalZulaessigerPwcWasserinhaltUeberschritten");
		}

		/// <summary>
		/// The success counterpart of the method above. maximaler_Wasserinhalt appears in both
		/// strings, but the paragraph leaves out the bracketed reference that ends messageText.
		/// </summary>
		public static DitaText MaximalZulaessigerPwcWasserinhaltUeberschritten_Success(string maximaler_Wasserinhalt)
		{
			string messageText = $"Denne {maximaler_Wasserinhalt} reglen overholdes for alle PWC individuelle tilslutningsrør. [DIN 1988-200 | Afsnit 8.1]";
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Denne {maximaler_Wasserinhalt} reglen overholdes for alle PWC individuelle tilslutningsrør."}</p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "MaximalZulaessigerPwcWasserinhaltUeberschritten_Success");
		}

		/// <summary>
		/// The four arguments fill messageText in this order: the pressure limit, the medium, the
		/// component and the excess. The page ignores them and lists six fixed points to check,
		/// from the pressure stage's minimum supply pressure to the need for a pressure reduction.
		/// </summary>
		public static DitaText MaximalZulaessigerRuhedruckUeberschritten(string maximaler_Druck, string Medium, string Bauteil, string Druckueberschuss)
		{
			string messageText = $"Det maksimalt tilladte hviletryk på {maximaler_Druck} er indstillet i {Medium}-forbindelsen fra {Bauteil} af {Druckueberschuss} er overskredet. [DIN EN 806-2 | afsnit 16.1]";
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Kontroller venligst "
+"    <ul>\r\n"
+"  <li>det minimale forsyningstryk for tryktrinnet</li>\r\n"
+"  <li>forbrugerens maksimale hviletryk i designmulighederne</li>\r\n"
+"  <li>forbrugerens geodætiske højde</li>\r\n"
+"  <li>rørføringen eller netværksstrukturen</li>\r\n"
+"  <li>forbrugerens minimale forsyningstryk</li>\r\n"
+"  <li>behovet for en trykreduktion</li>\r\n"
+"</ul>"}</p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "MaximalZulaessigerRuhedruckUeberschritten");
		}

		/// <summary>
		/// Takes no arguments. It confirms that the maximum permitted rest pressure holds at every
		/// draw-off point. The paragraph gives the sentence without the bracketed reference.
		/// </summary>
		public static DitaText MaximalZulaessigerRuhedruckUeberschritten_Success()
		{
			string messageText = "Det maksimalt tilladte hviletryk opretholdes ved alle udtagningssteder. [DIN EN 806-2 | Afsnit 16.1]";
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Det maksimalt tilladte hviletryk opretholdes ved alle udtagningssteder."}</p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "MaximalZulaessigerRuhedruckUeberschritten_Success");
		}

		/// <summary>
		/// States that all flow paths ending in the same B valve must belong to the same pressure
		/// stage. The paragraph repeats the sentence without the trailing tag.
		/// </summary>
		public static DitaText MehrAlsEineDruckstufeInSpuelAnlage()
		{
			string messageText = "Alle flowveje, der ender i den samme B-ventil, skal tilhøre det samme tryktrin. [TELVIRO]";
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">Alle flowveje, der ender i den samme B-ventil, skal tilhøre det samme tryktrin.</p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "MehrAlsEineDruckstufeInSpuelAnlage");
		}

		/// <summary>
		/// The method only formats its arguments and does not compare them. The sentence places
		/// Nennweite1 as the larger diameter and Nennweite2 as the one in the preceding section.
		/// For example, "25" and "20" give "DN 25 er større end DN 20 i det foregående afsnit." in
		/// both strings.
		/// </summary>
		public static DitaText NennweitenVergroesserungImRing(string Nennweite1, string Nennweite2)
		{
			string messageText = $"Forøgelse af den nominelle diameter i ringen: DN {Nennweite1} er større end DN {Nennweite2} i det foregående afsnit.";
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Forøgelse af den nominelle diameter i ringen: DN {Nennweite1} er større end DN {Nennweite2} i det foregående afsnit."}</p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "NennweitenVergroesserungImRing");
		}

		/// <summary>
		/// regelName and Volumen go into messageText, which names the rule and the non-circulating
		/// volume. The page gives a fixed explanation that every non-circulating section counts
		/// toward that volume, followed by three bullet points to check.
		/// </summary>
		public static DitaText PwhLeitungVerstoesstGegen3LiterRegel(string regelName, string Volumen)
		{
			string messageText = $"Reglen {regelName} regel er overskredet i flowbanen. Ikke-cirkulerende volumen: {Volumen} [DIN 1988-200 | afsnit 9.1]";
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Alle ikke-cirkulerende sektioner i flowbanen eller ringen tages i betragtning ved bestemmelse af volumen. Kontroller venligst "
+"    <ul>\r\n"
+"  <li>tilslutningen af et cirkulationssystem</li>\r\n"
+"  <li>rørføringen</li>\r\n"
+"  <li>dimensionerne på sektionerne</li>\r\n"
+"</ul>"}</p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "PwhLeitungVerstoesstGegen3LiterRegel");
		}

		/// <summary>
		/// regelName appears in both strings but in different sentences. messageText says the rule
		/// holds for all PWH flow paths. The paragraph says the non-circulating volume in those
		/// paths is less than regelName.
		/// </summary>
		public static DitaText PwhLeitungVerstoesstGegen3LiterRegel_Success(string regelName)
		{
			string messageText = $"Denne {regelName} reglen gælder for alle PWH-flowveje. [DIN 1988-200 | Afsnit 9.1]";
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Det ikke-cirkulerende volumen i PWH-strømningsvejene er mindre end {regelName}."}</p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "PwhLeitungVerstoesstGegen3LiterRegel_Success");
		}

		/// <summary>
		/// Reports a ring line without an associated pressure stage. The paragraph reuses
		/// messageText.
		/// </summary>
		public static DitaText RingleitungOhneZugehoerigeDruckstufe()
		{
			string messageText = "Ringledning uden tilhørende tryktrin.";
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{messageText}</p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "RingleitungOhneZugehoerigeDruckstufe");
		}

		/// <summary>
		/// The only outputs are a message about a ring without an inspection closure and a fixed
		/// paragraph recommending a VAV in the sections after the flow divider. Neither text
		/// contains a count.
		/// </summary>
		public static DitaText RingMussZweiVavsEnthalten()
		{
			string messageText = "Ring uden inspektionslukning. [TELVIRO]";
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Telviro anbefaler at installere en VAV i sektionerne efter flowdeleren til inspektionsformål."}</p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "RingMussZweiVavsEnthalten");
		}

		/// <summary>
		/// The paragraph's first sentence is worded slightly differently from messageText. It adds
		/// two bullets saying that the flush-out time after stagnation and the comfort class are
		/// not computed for flow paths with a ring tee.
		/// </summary>
		public static DitaText RingTstueckZapfprofilMessage()
		{
			string messageText = "Bestemmelse af dispenseringsprofil og udkastningstid understøttes ikke for flowveje med en ring-tee.";
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Bestemmelse af aftapningsprofil og udkastningstid understøttes ikke for flowveje med en ringtee. "
+"<ul>\r\n"
+"  <li>Udblæsningstiden efter stagnation beregnes ikke.</li>\r\n"
+"  <li>VDI6003-komfortklassen beregnes ikke.</li>\r\n"
+"</ul>"}</p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "RingTstueckZapfprofilMessage");
		}

		/// <summary>
		/// States that each flush flow with cold-water circulation must contain exactly one
		/// cold-water regulating valve. The paragraph repeats the sentence without the trailing
		/// tag.
		/// </summary>
		public static DitaText SpuelfliesswegMitPwccMussGenauEinRegulierVentilEnthalten()
		{
			string messageText = "Hvert skylleflow med koldtvandscirkulation skal indeholde præcis én koldtvandsreguleringsventil. [TELVIRO]";
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">Hvert skylleflow med koldtvandscirkulation skal indeholde præcis én koldtvandsreguleringsventil.</p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "SpuelfliesswegMitPwccMussGenauEinRegulierVentilEnthalten");
		}

		/// <summary>
		/// Same pattern as the next method, but for the A flush valve. The exactly-one rule is only
		/// stated in the text, not checked here.
		/// </summary>
		public static DitaText SpuelfliesswegMussGenauEinAVentilEnthalten()
		{
			string messageText = "Hver skyllevej skal indeholde præcis én A-skylleventil. [TELVIRO]";
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">Hver skyllevej skal indeholde præcis én A-skylleventil.</p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "SpuelfliesswegMussGenauEinAVentilEnthalten");
		}

		/// <summary>
		/// States that each flush path must contain exactly one B flush valve. The paragraph drops
		/// the bracketed tag from messageText.
		/// </summary>
		public static DitaText SpuelfliesswegMussGenauEinBVentilEnthalten()
		{
			string messageText = "Hver skyllevej skal indeholde præcis én B-skylleventil. [TELVIRO]";
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">Hver skyllevej skal indeholde præcis én B-skylleventil.</p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "SpuelfliesswegMussGenauEinBVentilEnthalten");
		}

		/// <summary>
		/// Reports that the start of the flush flow is not connected to a PWC section. The
		/// paragraph reuses messageText.
		/// </summary>
		public static DitaText SpuelfliesswegNichtMitPwcVerbunden()
		{
			string messageText = "Starten af skylleflowet er ikke forbundet med en PWC-sektion.";
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{messageText}</p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "SpuelfliesswegNichtMitPwcVerbunden");
		}

		/// <summary>
		/// messageText says flush lines are not supported behind a ring and ends with a bracketed
		/// tag. The paragraph is a nested interpolated literal with the same sentence minus that
		/// tag.
		/// </summary>
		public static DitaText SpuelleitungHinterRing()
		{
			string messageText = "Skylleledninger er ikke understøttet bag en ring [TELVIRO]";
			string ditaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Skylleledninger er ikke understøttet bag en ring"}</p>
    </div>
  </body>
</html>";
			return new DitaText(messageText, ditaText, "SpuelleitungHinterRing");
		}
	}
}
