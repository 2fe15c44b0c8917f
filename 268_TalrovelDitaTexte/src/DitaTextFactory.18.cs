/*
 * Builds Danish diagnostic messages about piping networks, drawings and their components, each as
 * a DitaText that pairs a one-line summary with a small HTML help page. Every method is a static
 * factory with no shared state. It interpolates its string arguments into the summary, and in some
 * methods also into the HTML paragraph. It then passes both texts, plus its own method name, to
 * the DitaText constructor. The HTML pages share one head, stylesheet link and inline font rule,
 * and differ only in the paragraph text.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
	/// <summary>
	/// Stateless holder with no fields, so calls may happen in any order and each call constructs a
	/// new DitaText. Every method passes nameof of itself as the third constructor argument.
	/// Renaming a method therefore changes that value, even though the message texts stay the same.
	/// </summary>
	public static class DitaTextFactory
	{
		/// <summary>
		/// Both arguments arrive as already formatted strings, so number format and units come from
		/// the caller. For example, förderstrom "3.2" and maxFörderstrom "2.5" land unchanged in
		/// the summary sentence and its parentheses. They are used only in the summary; the HTML
		/// paragraph is fixed advice to spread consumers over several stations. A null argument
		/// interpolates as an empty string rather than throwing.
		/// </summary>
		public static DitaText TW_TrennstationFoerderstromZuGross(string förderstrom, string maxFörderstrom)
		{
			// The HTML is a verbatim interpolated string, so doubled quotes emit single quotes.
			// The doubled braces in the CSS rule emit literal braces; without the doubling, the
			// compiler would read the style body as an interpolation hole. The nested $@ literal
			// inside the paragraph is evaluated first and its result spliced in. The text begins
			// with a line break because the literal opens on a new line.
			return new DitaText(
				$@"Den krævede maksimale flowhastighed på {förderstrom} kan ikke transporteres (maks. {maxFörderstrom} med ekstra tilførsel).",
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
        <p class=""p"">{$@"Fordel forbrugerne mellem flere isoleringsstationer."}</p>
    </div>
  </body>
</html>",
				nameof(TW_TrennstationFoerderstromZuGross));
		}

		/// <summary>
		/// Takes no arguments, so every call yields the same summary and HTML. The bracketed tag at
		/// the end of the summary appears only there, not in the help paragraph, which instead
		/// explains why pressure fluctuations call for a membrane expansion vessel.
		/// </summary>
		public static DitaText TW_TrennstationMagFehlt()
		{
			return new DitaText(
				$@"Der var ikke planlagt nogen membranekspansionsbeholder nedstrøms for separationsstationen. [TELVIRO]",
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
        <p class=""p"">{$@"Temperaturændringer i systemet fører til tryksvingninger, som kan forårsage funktionsfejl eller afbrydelser i driften. Disse tryksvingninger absorberes og elimineres med en membranekspansionsbeholder, som også reducerer antallet af cyklusser på grund af meget små udtag på tryksiden."}</p>
    </div>
  </body>
</html>",
				nameof(TW_TrennstationMagFehlt));
		}

		/// <summary>
		/// The single flow value appears only in the summary; the HTML paragraph is fixed advice to
		/// plan a second inlet and its supply. The caller must format the value, for example with a
		/// unit, because it is inserted as the given string.
		/// </summary>
		public static DitaText TW_TrennstationZweiterZulaufWirdBenoetigt(string förderstrom)
		{
			return new DitaText(
				$@"Den krævede maksimale strømningshastighed på {förderstrom} kan ikke transporteres permanent. Der er derfor brug for et andet indløb.",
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
        <p class=""p"">{$@"Planlæg venligst et andet indløb og forsyningen til dette."}</p>
    </div>
  </body>
</html>",
	nameof(TW_TrennstationZweiterZulaufWirdBenoetigt));
		}

		/// <summary>
		/// Both hardness values are interpolated into the summary and again into the HTML paragraph
		/// with identical wording, so a change to the sentence must be made in both literals to
		/// keep them matching. With aktuelleWasserhärte "5" and zielWasserhärte "8", both texts
		/// show 5 as the input hardness and 8 as the target.
		/// </summary>
		public static DitaText TW_UeberfluessigerEnthaerter(string aktuelleWasserhärte, string zielWasserhärte)
		{
			return new DitaText(
				$@"Blødgøringsanlægget er ikke nødvendigt, da indgangshårdheden er {aktuelleWasserhärte} er mindre end eller lig med målhårdheden {zielWasserhärte} er mindre end målhårdheden.",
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
        <p class=""p"">{$@"Blødgøringsanlægget er ikke nødvendigt, da indgangshårdheden er {aktuelleWasserhärte} er mindre end eller lig med målhårdheden {zielWasserhärte} er mindre end målhårdheden."}</p>
    </div>
  </body>
</html>",
	nameof(TW_UeberfluessigerEnthaerter));
		}

		/// <summary>
		/// The id is wrapped in single quotes in both texts, so an empty or null id still renders
		/// as a visible pair of quotes. The HTML paragraph repeats the summary word for word.
		/// </summary>
		public static DitaText TW_unbekannteNutzungsart(string nutzungsartId)
		{
			return new DitaText(
				$@"Ukendt brugstype '{nutzungsartId}' ignoreres.",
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
        <p class=""p"">{$@"Ukendt brugstype '{nutzungsartId}' ignoreres."}</p>
    </div>
  </body>
</html>",
	nameof(TW_unbekannteNutzungsart));
		}

		/// <summary>
		/// Mirrors the usage-type message above, but for a usage unit id. The quoting, the null
		/// handling and the duplicated HTML sentence work the same way.
		/// </summary>
		public static DitaText TW_unbekannteNutzungseinheit(string nutzungseinheitId)
		{
			return new DitaText(
				$@"Ukendt brugsenhed '{nutzungseinheitId}' ignoreres.",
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
        <p class=""p"">{$@"Ukendt brugsenhed '{nutzungseinheitId}' ignoreres."}</p>
    </div>
  </body>
</html>",
	nameof(TW_unbekannteNutzungseinheit));
		}

		/// <summary>
		/// The two valve names are quoted in the order passed, so swapping the arguments swaps
		/// their positions in the sentence. Neither name reaches the HTML, whose paragraph only
		/// asks the user to choose one variant.
		/// </summary>
		public static DitaText TW_UnerlaubteMischungVonAutoRegulierventilen(string regulierventil1, string regulierventil2)
		{
			return new DitaText(
				$@"Blanding af '{regulierventil1}' og '{regulierventil2}' er ikke tilladt.",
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
        <p class=""p"">{$@"Vælg venligst én variant."}</p>
    </div>
  </body>
</html>",
	nameof(TW_UnerlaubteMischungVonAutoRegulierventilen));
		}

		/// <summary>
		/// Parameterless; the summary sentence is reused unchanged as the HTML paragraph, so both
		/// must be edited together.
		/// </summary>
		public static DitaText TW_UngueltigerBypassInZirkulationskreis()
		{
			return new DitaText(
				$@"Ugyldig bypass i cirkulationskredsløbet.",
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
        <p class=""p"">{$@"Ugyldig bypass i cirkulationskredsløbet."}</p>
    </div>
  </body>
</html>",
				nameof(TW_UngueltigerBypassInZirkulationskreis));
		}

		/// <summary>
		/// The summary ends with a bracketed standard reference that is not repeated in the HTML.
		/// The HTML paragraph instead gives the reason: filters, pressure reducers and booster
		/// units in that flow path are disallowed to keep the supply secure in case of fire.
		/// </summary>
		public static DitaText TW_UngueltigesBauteilInHydrFliessweg()
		{
			return new DitaText(
				$@"Utilladelig komponent i strømningsvejen til LWÜ [DIN 1988-600 | afsnit 4.2]",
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
        <p class=""p"">{$@"For at sikre forsyningssikkerheden i tilfælde af brand er komponenter som filtre, trykreduktorer og et trykforøgeranlæg ikke tilladt i strømningsvejen til LWÜ eller væghydranten af type F."}</p>
    </div>
  </body>
</html>",
				nameof(TW_UngueltigesBauteilInHydrFliessweg));
		}

		/// <summary>
		/// The section count is a string, so the caller converts the number first. A count of "4"
		/// appears in both the summary and the HTML paragraph. Only the summary carries the
		/// bracketed standard reference.
		/// </summary>
		public static DitaText TW_WasserhärteValidierung(string AnzahlTeilstreckenInError)
		{
			return new DitaText(
				$@"Foranstaltninger til vandbehandling for at forhindre stendannelse anbefales i {AnzahlTeilstreckenInError} sektioner anbefales. [DIN 1988-200 afsnit 12.3.2]",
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
        <p class=""p"">{$@"Vandbehandlingsforanstaltninger for at forhindre dannelse af sten anbefales i {AnzahlTeilstreckenInError} anbefales i afsnit."}</p>
    </div>
  </body>
</html>",
	nameof(TW_WasserhärteValidierung));
		}

		/// <summary>
		/// Parameterless. The summary names the rule that a section may have only one incoming
		/// section, while the HTML paragraph is a generic request to check the drawing.
		/// </summary>
		public static DitaText TW_ZuvieleEingehendeTeilstrecken()
		{
			return new DitaText(
				$@"Tegningsfejl: Denne sektion har muligvis kun én indgående sektion.",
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
        <p class=""p"">{$@"Tjek venligst tegningen."}</p>
    </div>
  </body>
</html>",
				nameof(TW_ZuvieleEingehendeTeilstrecken));
		}

		/// <summary>
		/// Parameterless. The summary states that a transition-injection component belongs only
		/// with an injection circuit; the HTML asks the user to check the intended use and the
		/// installation.
		/// </summary>
		public static DitaText UebergangEinspritzleitungAusserhalbVonBypass()
		{
			return new DitaText(
				$@"En komponent til overførselsindsprøjtning må kun bruges i kombination med et indsprøjtningskredsløb.",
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
        <p class=""p"">{$@"Kontroller den tilsigtede brug og installationssituationen."}</p>
    </div>
  </body>
</html>",
				nameof(UebergangEinspritzleitungAusserhalbVonBypass));
		}

		/// <summary>
		/// Parameterless; the HTML paragraph repeats the summary, which both reports a detected
		/// injection circuit and tells the user to replace the injection valve.
		/// </summary>
		public static DitaText UebergangEinspritzleitungFehltInEinspritzschaltung()
		{
			return new DitaText(
				$@"Der er registreret et indsprøjtningskredsløb. Udskift venligst indsprøjtningsventilen med en komponent til overførselsindsprøjtning.",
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
        <p class=""p"">{$@"Der er registreret et indsprøjtningskredsløb. Udskift venligst indsprøjtningsventilen med en komponent til overførselsindsprøjtning."}</p>
    </div>
  </body>
</html>",
				nameof(UebergangEinspritzleitungFehltInEinspritzschaltung));
		}

		/// <summary>
		/// Parameterless; the summary and HTML paragraph are the same sentence about a flow path
		/// that spans more than one pressure stage.
		/// </summary>
		public static DitaText UengueltigeDruckstufe_DerFliesswegErstrecktSichUeberMehrAlsEineDruckstufe()
		{
			return new DitaText(
				$@"Ugyldigt tryktrin: Flowvejen strækker sig over mere end ét tryktrin.",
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
        <p class=""p"">{$@"Ugyldigt tryktrin: Flowvejen strækker sig over mere end ét tryktrin."}</p>
    </div>
  </body>
</html>",
				nameof(UengueltigeDruckstufe_DerFliesswegErstrecktSichUeberMehrAlsEineDruckstufe));
		}

		/// <summary>
		/// Parameterless. It pairs with the previous pressure-stage message but covers a pressure
		/// regulating unit placed in a circulation pipe; both texts carry the same sentence.
		/// </summary>
		public static DitaText UengueltigeDruckstufe_EineDruckregulierungseinheitDarfNichtTeilEinerZirkulierendenLeitungSein()
		{
			return new DitaText(
				$@"Ugyldigt tryktrin: En trykreguleringsenhed må ikke være en del af et cirkulationsrør.",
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
        <p class=""p"">{$@"Ugyldigt tryktrin: En trykreguleringsenhed må ikke være en del af et cirkulationsrør."}</p>
    </div>
  </body>
</html>",
				nameof(UengueltigeDruckstufe_EineDruckregulierungseinheitDarfNichtTeilEinerZirkulierendenLeitungSein));
		}

		/// <summary>
		/// Both temperatures are interpolated into the summary and the HTML paragraph. The mixer
		/// value goes inside the parentheses, and the supply value is the one the sentence says is
		/// used for further calculation, so the argument order decides which figure the user sees
		/// as used.
		/// </summary>
		public static DitaText UmlenkschaltungVorlauftemperaturWirdIgnoriert(string mischerTemperatur, string vorlaufTemperatur)
		{
			return new DitaText(
				$@"Den fremløbstemperatur, der indtastes i blanderen ({mischerTemperatur}), der indtastes i blanderen, ignoreres i et aflederkredsløb. Den indgående temperatur på {vorlaufTemperatur} bruges til yderligere beregning.",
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
        <p class=""p"">{$@"Den fremløbstemperatur, der indtastes i blanderen ({mischerTemperatur}), der indtastes i blanderen, ignoreres i et aflederkredsløb. Den indgående temperatur på {vorlaufTemperatur} bruges til yderligere beregning."}</p>
    </div>
  </body>
</html>",
				nameof(UmlenkschaltungVorlauftemperaturWirdIgnoriert));
		}

		/// <summary>
		/// The property name and view-model name are quoted in both texts in that order. The
		/// sentence asks the user to update the labelling template, so the names given here are
		/// what the user searches for.
		/// </summary>
		public static DitaText UnbekanntesBeschriftungsProperty(string propertyName, string beschriftungsViewModel)
		{
			return new DitaText(
				$@"Mærkningsfunktion '{propertyName}' fra '{beschriftungsViewModel}' er ikke længere tilgængelig. Opdater venligst mærkningsskabelonen.",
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
        <p class=""p"">{$@"Mærkningsfunktion '{propertyName}' fra '{beschriftungsViewModel}' er ikke længere tilgængelig. Opdater venligst mærkningsskabelonen."}</p>
    </div>
  </body>
</html>",
				nameof(UnbekanntesBeschriftungsProperty));
		}

		/// <summary>
		/// The symbol follows the colon without quotes in both texts. A null or empty symbol leaves
		/// the sentence ending right after the colon.
		/// </summary>
		public static DitaText UnbekanntesZeichnungsBauteil(string Symbol)
		{
			return new DitaText(
				$@"Ukendt tegnekomponent: {Symbol}",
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
        <p class=""p"">{$@"Ukendt tegnekomponent: {Symbol}"}</p>
    </div>
  </body>
</html>",
				nameof(UnbekanntesZeichnungsBauteil));
		}

		/// <summary>
		/// Parameterless. The summary carries a bracketed standard reference about a stack pipe
		/// without ventilation; the HTML asks for a ventilation pipe to be added.
		/// </summary>
		public static DitaText UnbeluefteteFallleitung()
		{
			return new DitaText(
				$@"Nedløbsrøret har ingen ventilation [DIN 1986-100 | Afsnit 6.5.1]",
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
        <p class=""p"">{$@"Tilføj venligst et ventilationsrør til nedløbsrøret."}</p>
    </div>
  </body>
</html>",
				nameof(UnbeluefteteFallleitung));
		}

		/// <summary>
		/// Parameterless; both texts carry the same short sentence about an invalid component
		/// connection.
		/// </summary>
		public static DitaText UngueltigeBauteilverbindung()
		{
			return new DitaText(
				$@"Ugyldig komponentforbindelse.",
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
        <p class=""p"">{$@"Ugyldig komponentforbindelse."}</p>
    </div>
  </body>
</html>",
				nameof(UngueltigeBauteilverbindung));
		}
		
		/// <summary>
		/// Parameterless. The summary rejects a joining of ventilation sections in the ventilation
		/// flow; the HTML asks the user to check the flow path and the type of ventilation or
		/// joining.
		/// </summary>
		public static DitaText UngueltigeLueftungsTeilstrecke()
		{
			return new DitaText(
				$@"Utilladelig sammenkobling af ventilationssektioner i ventilationsflowet",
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
        <p class=""p"">{$@"Kontroller flowvejen og typen af ventilation eller sammenkobling."}</p>
    </div>
  </body>
</html>",
				nameof(UngueltigeLueftungsTeilstrecke));
		}
		
		/// <summary>
		/// Parameterless. The summary names the two media codes, FT and SW, and a standard
		/// reference; the HTML repeats the media codes without the reference and asks for the pipe
		/// routing to be checked.
		/// </summary>
		public static DitaText UngueltigerLueftungsZusammenschluss()
		{
			return new DitaText(
				$@"Tilslutning af ventilationsrør til medierne FT og SW [DIN 1986-100 | Afsnit 6.5.4]",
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
        <p class=""p"">{$@"Tilslutning af ventilationsrør til medierne FT og SW. Kontroller venligst rørføringen."}</p>
    </div>
  </body>
</html>",
				nameof(UngueltigerLueftungsZusammenschluss));
		}

		/// <summary>
		/// Parameterless; both texts report that an object holds invalid pipe segment data.
		/// </summary>
		public static DitaText UngueltigeRohrsegmentDaten()
		{
			return new DitaText(
				$@"Objektet indeholder ugyldige data for et rørsegment.",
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
        <p class=""p"">{$@"Objektet indeholder ugyldige data for et rørsegment."}</p>
    </div>
  </body>
</html>",
				nameof(UngueltigeRohrsegmentDaten));
		}

		/// <summary>
		/// Parameterless. The summary says the circulation circuit could not be recognized; the
		/// HTML only asks the user to check the network.
		/// </summary>
		public static DitaText UngueltigerZirkulationskreis()
		{
			return new DitaText(
				$@"Cirkulationskredsløbet kunne ikke genkendes.",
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
        <p class=""p"">{$@"Tjek venligst netværket."}</p>
    </div>
  </body>
</html>",
				nameof(UngueltigerZirkulationskreis));
		}

		/// <summary>
		/// Parameterless; both texts carry the rule that the subnet behind a ring must be
		/// self-contained.
		/// </summary>
		public static DitaText UngueltigeTeilstreckeHinterRing()
		{
			return new DitaText(
				$@"Subnettet bag en ring skal være selvstændigt.",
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
        <p class=""p"">{$@"Subnettet bag en ring skal være selvstændigt."}</p>
    </div>
  </body>
</html>",
				nameof(UngueltigeTeilstreckeHinterRing));
		}

		/// <summary>
		/// The handle is quoted only in the summary, so the user can locate the object there. The
		/// HTML paragraph is fixed advice to delete and redraw the object shown.
		/// </summary>
		public static DitaText UngueltigeXDaten(string handle)
		{
			return new DitaText(
				$@"Objektet med håndtaget: '{handle}' indeholder ugyldige udvidede objektdata (XData).",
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
        <p class=""p"">{$@"Det viste objekt skal slettes og gentegnes."}</p>
    </div>
  </body>
</html>",
				nameof(UngueltigeXDaten));
		}

		/// <summary>
		/// All three arguments appear only in the summary. The component name and the consumer
		/// temperature share one pair of parentheses, and the generator temperature has its own.
		/// For example, "HK1", "70" and "60" render as (HK1, 70) and (60).
		/// </summary>
		public static DitaText UngültigeVorlauftemperatur(string bauteil, string VerbraucherVorlaufTemperatur, string ThermischerErzeugerVorlaufTemperatur)
		{
			return new DitaText(
				$@"Fremløbstemperaturen ved varmeforbrugeren ({bauteil}, {VerbraucherVorlaufTemperatur}) svarer ikke til fremløbstemperaturen i varmegeneratoren ({ThermischerErzeugerVorlaufTemperatur}).",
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
        <p class=""p"">{$@"Juster venligst fremløbstemperaturen ved varmeforbrugeren."}</p>
    </div>
  </body>
</html>",
				nameof(UngültigeVorlauftemperatur));
		}

		/// <summary>
		/// Parameterless. The summary says the feed line to the membrane expansion vessel must not
		/// contain a shut-off valve; the HTML adds that this applies above all to vessels assigned
		/// to a thermal generator.
		/// </summary>
		public static DitaText UnnötigesRohrnetzMag()
		{
			return new DitaText(
				$@"Tilførselsledningen til membranekspansionsbeholderen må ikke indeholde en afspærringsventil.",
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
        <p class=""p"">{$@"Dette gælder især for MAG'er, der er tildelt en termisk generator."}</p>
    </div>
  </body>
</html>",
				nameof(UnnötigesRohrnetzMag));
		}

		/// <summary>
		/// Takes two path/pressure pairs: the first flow path with its pressure, then the
		/// extraction flow path with its pressure. They are placed in that order in both texts. For
		/// example, paths "A" and "B" with pressures "1.2" and "1.5" render as path A: 1.2 and path
		/// B: 1.5, so a mismatched argument order pairs a path with the wrong pressure.
		/// </summary>
		public static DitaText UnterschiedlicherFliessdruckFuerDenselbenVerbraucher(string erster_Fliessweg, string Fliessdruck_erster_Fliessweg, string Entnahmefliessweg, string Fliessdruck)
		{
			return new DitaText(
				$@"Forskellige flowtryk for den samme forbruger. Flowvej {erster_Fliessweg}: {Fliessdruck_erster_Fliessweg}. Flowvej {Entnahmefliessweg}: {Fliessdruck}.",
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
        <p class=""p"">{$@"Forskellige flowtryk for den samme forbruger. Flowvej {erster_Fliessweg}: {Fliessdruck_erster_Fliessweg}. Flowvej {Entnahmefliessweg}: {Fliessdruck}."}</p>
    </div>
  </body>
</html>",
				nameof(UnterschiedlicherFliessdruckFuerDenselbenVerbraucher));
		}

		/// <summary>
		/// Parameterless; both texts report a disallowed edited deflection in an inline section.
		/// </summary>
		public static DitaText UnzulaessigeEditierteUmlenkungImInliner()
		{
			return new DitaText(
				$@"Ulovlig redigeret afbøjning i en inline-sektion.",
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
        <p class=""p"">{$@"Ulovlig redigeret afbøjning i en inline-sektion."}</p>
    </div>
  </body>
</html>",
				nameof(UnzulaessigeEditierteUmlenkungImInliner));
		}

		/// <summary>
		/// Parameterless. It is the drawn counterpart of the edited-deflection message above, and
		/// its summary and HTML paragraph share one sentence.
		/// </summary>
		public static DitaText UnzulaessigeGezeichneteUmlenkungImInliner()
		{
			return new DitaText(
				$@"Utilladelig trukket nedbøjning i en inliner-sektion.",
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
        <p class=""p"">{$@"Utilladelig trukket nedbøjning i en inliner-sektion."}</p>
    </div>
  </body>
</html>",
				nameof(UnzulaessigeGezeichneteUmlenkungImInliner));
		}
	}
}
