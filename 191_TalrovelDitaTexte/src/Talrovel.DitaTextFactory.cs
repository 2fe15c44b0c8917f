/*
 * Builds the user-facing messages for checks on pipes, valves, pumps, generators and circulation
 * circuits, each as a DitaText with a one-line message, an HTML detail page and an identifier.
 * Every method is static, takes its display values as preformatted strings, and builds and returns
 * a new object, so no state is shared and the methods can be called in any order. Each fills the
 * same HTML skeleton with one paragraph of Norwegian text and passes its own method name as
 * detailIdentifier. The skeleton links commonltr.css and sets a Segoe UI 10pt body style.
 */
#nullable disable
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
	public static partial class DitaTextFactory
	{
		/// <summary>
		/// Reports that the pressure loss of one component cannot be computed, naming the component
		/// in single quotes. One format string builds both the paragraph and msg, so the two texts
		/// match; for Bauteil "V1" both read "...komponenten 'V1'.". Nullable checks are disabled
		/// here, so a null Bauteil compiles without warning, and String.Format renders it as empty,
		/// giving "''".
		/// </summary>
		public static DitaText DruckverlustFuerBauteilKannNichtBerechnetWerden(string Bauteil)
		{
			// The $@ prefix makes this a verbatim interpolated string. Doubled quotes ("") yield
			// one quote character. The CSS braces are doubled because a single brace would open an
			// interpolation hole and fail to compile. Only the hole inside the p element is
			// evaluated. The text starts with a line break because the literal opens at the end of
			// a line.
			String htmlDetailText =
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
        <p class=""p"">{String.Format("Trykktapet kan ikke beregnes for komponenten '{0}'.", Bauteil)}</p>
    </div>
  </body>
</html>";

			DitaText dt;
			// Named arguments bind msg, htmlDetail and detailIdentifier regardless of their order.
			// msg is the short line, htmlDetail is the full page built above, and detailIdentifier
			// repeats the method name.
			dt = new DitaText(
				msg: String.Format("Trykktapet kan ikke beregnes for komponenten '{0}'.", Bauteil),
				htmlDetail: htmlDetailText,
				detailIdentifier: "DruckverlustFuerBauteilKannNichtBerechnetWerden");

			// A new instance is returned on every call, so callers never share one message object.
			return dt;
		}

		/// <summary>
		/// Reports that the chosen backflow preventer's pressure loss exceeds the allowed maximum.
		/// In msg, druckverlustRueckFlussVerhinderer fills {0} and maximalerDruckverlust fills {1};
		/// "0.35 bar" and "0.2 bar" give "Trykktapet 0.35 bar ... på 0.2 bar.". The detail page
		/// carries the advice to pick another product.
		/// </summary>
		public static DitaText DruckZuGrossFuerRueckflussVerhinderer(string druckverlustRueckFlussVerhinderer,
		string maximalerDruckverlust)
		{
			String htmlDetailText =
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
        <p class=""p"">{String.Format("Vennligst velg et annet produkt.", druckverlustRueckFlussVerhinderer, maximalerDruckverlust)}</p>
    </div>
  </body>
</html>";

			DitaText dt;
			// The format string spans two source lines but is a single argument. The two values
			// after it fill {0} and {1} in that order, so swapping the arguments swaps the figures
			// in the message.
			dt = new DitaText(
				msg: String.Format("Trykktapet {0} for den valgte tilbakestrømningssikringen overskrider det maksimale trykktapet på {1}.",
				druckverlustRueckFlussVerhinderer, maximalerDruckverlust),
				htmlDetail: htmlDetailText,
				detailIdentifier: "DruckZuGrossFuerRueckflussVerhinderer");

			return dt;
		}

		/// <summary>
		/// Reports sections created by a split after switching between vertical and horizontal,
		/// inserting splitTeilstreckenAnzahl as text at {0}. msg and the detail paragraph use the
		/// same format string, so both show the value; a null value renders as empty.
		/// </summary>
		public static DitaText DurchSplitErzeugteTeilstrecken(string splitTeilstreckenAnzahl)
		{
			// Inside the interpolation hole the string literal is a regular one, so \" is an
			// escaped quote character, unlike the doubled quotes of the surrounding verbatim text.
			String htmlDetailText =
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
        <p class=""p"">{String.Format("Seksjonene \"{0} seksjonene ble opprettet ved å splitte etter å ha byttet fra vertikal/horisontal.", splitTeilstreckenAnzahl)}</p>
    </div>
  </body>
</html>";

			DitaText dt;
			dt = new DitaText(
				msg: String.Format("Seksjonene \"{0} seksjonene ble opprettet ved å splitte etter å ha byttet fra vertikal/horisontal.", splitTeilstreckenAnzahl),
				htmlDetail: htmlDetailText,
				detailIdentifier: "DurchSplitErzeugteTeilstrecken");

			return dt;
		}

		/// <summary>
		/// Reports that dynamic valves must not be connected in series. The method takes no
		/// parameters, so its result depends only on the constants here. The short msg states the
		/// rule. The detail explains that a flow or differential-pressure regulator must not
		/// precede a flow-controlled thermostatic valve, because the valves affect each other.
		/// </summary>
		public static DitaText DynamischeVentileDuerfenNichtInReiheGeschaltetWerden()
		{
			// The hole holds a plain string literal, so it is copied into the markup unchanged and
			// no formatting runs.
			String htmlDetailText =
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
        <p class=""p"">{"Det må ikke monteres en volumstrøms- eller differensialtrykkregulator før en volumstrømstyrt termostatventil. Ventilene påvirker hverandre."}</p>
    </div>
  </body>
</html>";

			DitaText dt;
			dt = new DitaText(
				msg: "Dynamiske ventiler må ikke seriekobles.",
				htmlDetail: htmlDetailText,
				detailIdentifier: "DynamischeVentileDuerfenNichtInReiheGeschaltetWerden");

			return dt;
		}

		/// <summary>
		/// Reports that no pipe has a nominal diameter at least as large as the one the connection
		/// value requires. msg interpolates duWert, then a space, then mindestNennweite; "2" and
		/// "DN 50" give "...tilkoblingsverdien 2 DN 50.". The detail advises checking the value or
		/// choosing pipe series that contain the required diameter or larger.
		/// </summary>
		public static DitaText EALmitFestemDuNichtKorrektDimensioniert(String duWert, String mindestNennweite)
		{
			String htmlDetailText =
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
        <p class=""p"">{String.Format("Kontroller den angitte tilkoblingsverdien, eller velg rørserier i alternativene som inneholder den påkrevde nominelle diameteren (eller større).", duWert, mindestNennweite)}</p>
    </div>
  </body>
</html>";
		
		// msg is built by interpolation rather than String.Format, and both render a null value as
		// empty. A null duWert therefore leaves a double space before mindestNennweite.
		DitaText dt;
			dt = new DitaText(
				msg: $"Det finnes ikke noe rør med en nominell diameter som er større enn eller lik den nominelle diameteren som kreves for tilkoblingsverdien {duWert} {mindestNennweite}.",
				htmlDetail: htmlDetailText,
				detailIdentifier: "EALmitFestemDuNichtKorrektDimensioniert");

			return dt;
		}


		/// <summary>
		/// Reports that a pressure regulation unit may be fed by only one pressure stage; msg and
		/// the detail paragraph carry the identical sentence.
		/// </summary>
		public static DitaText EineDruckregulierungseinheitDarfNurVonEinerDruckstufeVersorgtWerden()
		{
			String htmlDetailText =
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
        <p class=""p"">{"En trykkreguleringsenhet kan bare forsynes av ett trykktrinn."}</p>
    </div>
  </body>
</html>";

			DitaText dt;
			dt = new DitaText(
				msg: "En trykkreguleringsenhet kan bare forsynes av ett trykktrinn.",
				htmlDetail: htmlDetailText,
				detailIdentifier: "EineDruckregulierungseinheitDarfNurVonEinerDruckstufeVersorgtWerden");

			return dt;
		}

		/// <summary>
		/// Reports that a PWH section must not contain a circulation pump, with the same sentence
		/// in msg and on the detail page.
		/// </summary>
		public static DitaText EinePWHTeilstreckeDarfKeineZirkulationspumpeEnthalten()
		{
			String htmlDetailText =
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
        <p class=""p"">{"En PWH-seksjon må ikke inneholde en sirkulasjonspumpe."}</p>
    </div>
  </body>
</html>";

			DitaText dt;
			dt = new DitaText(
				msg: "En PWH-seksjon må ikke inneholde en sirkulasjonspumpe.",
				htmlDetail: htmlDetailText,
				detailIdentifier: "EinePWHTeilstreckeDarfKeineZirkulationspumpeEnthalten");

			return dt;
		}

		/// <summary>
		/// Reports that a circulation pipe must not contain pressure-regulating components; both
		/// texts are the same constant.
		/// </summary>
		public static DitaText EineZirkulationsleitungDarfKeineDruckregulierendenBauteileEnthalten()
		{
			String htmlDetailText =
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
        <p class=""p"">{"Et sirkulasjonsrør må ikke inneholde noen trykkregulerende komponenter."}</p>
    </div>
  </body>
</html>";

			DitaText dt;
			dt = new DitaText(
				msg: "Et sirkulasjonsrør må ikke inneholde noen trykkregulerende komponenter.",
				htmlDetail: htmlDetailText,
				detailIdentifier: "EineZirkulationsleitungDarfKeineDruckregulierendenBauteileEnthalten");

			return dt;
		}

		/// <summary>
		/// Reports that a single-chamber distributor cannot be connected to two different media at
		/// once; msg and detail match.
		/// </summary>
		public static DitaText EinkammernVerteilerHatKeinEindeutigesMedium()
		{
			String htmlDetailText =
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
        <p class=""p"">{"En enkeltkammerfordeler kan ikke kobles til to ulike medier samtidig."}</p>
    </div>
  </body>
</html>";

			DitaText dt;
			dt = new DitaText(
				msg: "En enkeltkammerfordeler kan ikke kobles til to ulike medier samtidig.",
				htmlDetail: htmlDetailText,
				detailIdentifier: "EinkammernVerteilerHatKeinEindeutigesMedium");

			return dt;
		}

		/// <summary>
		/// Reports an injection valve placed outside a bypass circuit. msg states that such a valve
		/// can only be used with a bypass, while the detail asks the user to check the intended use
		/// and the installation situation.
		/// </summary>
		public static DitaText EinspritzventilAusserhalbVonBypass()
		{
			String htmlDetailText =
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
        <p class=""p"">{"Vennligst sjekk den tiltenkte bruken og installasjonssituasjonen."}</p>
    </div>
  </body>
</html>";

			DitaText dt;
			dt = new DitaText(
				msg: "En innsprøytningsventil kan bare brukes i kombinasjon med en bypass-krets.",
				htmlDetail: htmlDetailText,
				detailIdentifier: "EinspritzventilAusserhalbVonBypass");

			return dt;
		}
		/// <summary>
		/// Counterpart to EinspritzventilAusserhalbVonBypass. A bypass circuit was recognised but
		/// holds no injection valve, and both texts ask for one to be added.
		/// </summary>
		public static DitaText EinspritzventilFehltInBypass()
		{
			String htmlDetailText =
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
        <p class=""p"">{"En bypass-krets har blitt gjenkjent. Vennligst legg til en innsprøytningsventil."}</p>
    </div>
  </body>
</html>";

			DitaText dt;
			dt = new DitaText(
				msg: "En bypass-krets har blitt gjenkjent. Vennligst legg til en innsprøytningsventil.",
				htmlDetail: htmlDetailText,
				detailIdentifier: "EinspritzventilFehltInBypass");

			return dt;
		}

		/// <summary>
		/// Reports that no pipe reaches the nominal diameter of the connection, inserting
		/// anschlussNennweite at the end of msg; "DN 100" gives "...for tilkoblingen DN 100.". The
		/// detail advises choosing pipe series that include that diameter or larger for the
		/// connected drainage objects.
		/// </summary>
		public static DitaText EinzelanschlussLeitungNichtKorrektDimensioniert(String anschlussNennweite)
		{
			// The leading tab before $@ lies outside the literal, so it adds no whitespace to the
			// HTML.
			String htmlDetailText =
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
        <p class=""p"">{String.Format("Velg rørserier i alternativene som inneholder den nominelle tilkoblingsdiameteren (eller større) for de tilkoblede dreneringsobjektene.", anschlussNennweite)}</p>
    </div>
  </body>
</html>";

			DitaText dt;
			dt = new DitaText(
				msg: $"Det finnes ingen rør med en nominell diameter som er større enn eller lik den nominelle diameteren for tilkoblingen {anschlussNennweite}.",
				htmlDetail: htmlDetailText,
				detailIdentifier: "EinzelanschlussLeitungNichtKorrektDimensioniert");

			return dt;
		}

		/// <summary>
		/// Reports a circulation circuit with more than one pump. Anzahl_Pumpen is the found count
		/// as text, so "3" yields "(funnet: 3)". The detail asks the user to delete the extra
		/// pumps.
		/// </summary>
		public static DitaText EinZirkulationskreisDarfNurEinePumpeEnthalten(String Anzahl_Pumpen)
		{
			String htmlDetailText =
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
        <p class=""p"">{String.Format("Vennligst slett de ekstra pumpene som er lagt inn.", Anzahl_Pumpen)}</p>
    </div>
  </body>
</html>";

			DitaText dt;
			dt = new DitaText(
				msg: $"En sirkulasjonskrets kan bare inneholde én pumpe (funnet: {Anzahl_Pumpen}).",
				htmlDetail: htmlDetailText,
				detailIdentifier: "EinZirkulationskreisDarfNurEinePumpeEnthalten");

			return dt;
		}

		/// <summary>
		/// Variant of EinZirkulationskreisDarfNurEinePumpeEnthalten for a circuit with a transfer
		/// station. msg adds that the station already contains a pump, and the detail advice is the
		/// same.
		/// </summary>
		public static DitaText EinZirkulationskreisMitThermoStationEnthaeltBereitsEinePumpe(String Anzahl_Pumpen)
		{
			String htmlDetailText =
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
        <p class=""p"">{String.Format("Vennligst slett de ekstra pumpene som er lagt inn.", Anzahl_Pumpen)}</p>
    </div>
  </body>
</html>";

			DitaText dt;
			dt = new DitaText(
				msg: $"En sirkulasjonskrets kan bare inneholde én pumpe (funnet: {Anzahl_Pumpen}). Vær oppmerksom på at den flate overføringsstasjonen allerede inneholder en pumpe.",
				htmlDetail: htmlDetailText,
				detailIdentifier: "EinZirkulationskreisMitThermoStationEnthaeltBereitsEinePumpe");

			return dt;
		}
		/// <summary>
		/// Reports that the maximum draw-off flow only reaches comfort class aktuellekomfortklasse.
		/// The four values fill msg in parameter order: the current class, the reachable class, the
		/// flow that class needs, and the current flow. For example, "2", "3", "0.25 l/s" and "0.18
		/// l/s" give "...komfortklassen 2. Komfortklassen 3 er mulig med en uttaksvolumstrøm på
		/// 0.25 l/s (for øyeblikket: 0.18 l/s).".
		/// </summary>
		public static DitaText EntnahmeKleinerAlsMöglicheKomfortklassen(String aktuellekomfortklasse, String ausstosszeitkomfortklasse,
		String ausstosszeitkomfortklassenvolumenstrom, String aktuellervolumenstrom)
		{
			// The format string in the hole is a regular literal, so \r\n become real line breaks
			// inside the HTML list. The detail lists two ways to raise the draw-off flow.
			String htmlDetailText =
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
        <p class=""p"">{String.Format("       Vennligst øk avtrekksvolumstrømmen med:       <ul>\r\n  <li>Øke beregningsstrømningshastigheten</li>\r\n  <li>Øke det tilgjengelige uttakstrykket</li>\r\n</ul>"
		, aktuellekomfortklasse, ausstosszeitkomfortklasse, ausstosszeitkomfortklassenvolumenstrom, aktuellervolumenstrom)}</p>
    </div>
  </body>
</html>";

			DitaText dt;
			dt = new DitaText(
				msg: $"Maksimal volumstrøm for uttak tillater komfortklassen {aktuellekomfortklasse}. Komfortklassen {ausstosszeitkomfortklasse} er mulig med en uttaksvolumstrøm på {ausstosszeitkomfortklassenvolumenstrom} (for øyeblikket: {aktuellervolumenstrom}).",
				htmlDetail: htmlDetailText,
				detailIdentifier: "EntnahmeKleinerAlsMöglicheKomfortklassen");

			return dt;
		}

		/// <summary>
		/// Reports that a stored result is recalculated because the format of the saved result has
		/// changed, appending optionaleDetails before the final period. The same text goes into msg
		/// and the detail paragraph. With null or empty details, both end in "endret seg .".
		/// </summary>
		public static DitaText ErgebnisKonnteNichtGeladenWerden(String optionaleDetails)
		{
			String htmlDetailText =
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
        <p class=""p"">{String.Format("Beregningen beregnes på nytt fordi formatet på det lagrede resultatet har endret seg {0}.", optionaleDetails)}</p>
    </div>
  </body>
</html>";

			DitaText dt;
			dt = new DitaText(
				msg: $"Beregningen beregnes på nytt fordi formatet på det lagrede resultatet har endret seg {optionaleDetails}.",
				htmlDetail: htmlDetailText,
				detailIdentifier: "ErgebnisKonnteNichtGeladenWerden");

			return dt;
		}

		/// <summary>
		/// Reports that the first flow path cannot be sized, appending Fehlermeldung after the
		/// colon in both texts; "X" gives "...dimensjonerbar: X".
		/// </summary>
		public static DitaText ErsterFliesswegNichtDimensionierbar(String Fehlermeldung)
		{
			String htmlDetailText =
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
        <p class=""p"">{String.Format("Første strømningsbane ikke dimensjonerbar: {0}", Fehlermeldung)}</p>
    </div>
  </body>
</html>";

			DitaText dt;
			dt = new DitaText(
				msg: $"Første strømningsbane ikke dimensjonerbar: {Fehlermeldung}",
				htmlDetail: htmlDetailText,
				detailIdentifier: "ErsterFliesswegNichtDimensionierbar");

			return dt;
		}

		/// <summary>
		/// Reports that the output of each generator in a group must be given. The detail page adds
		/// that outputs must be entered for all producers in the group.
		/// </summary>
		public static DitaText ErzeugergruppeAbgabeleistungenFehlen()
		{
			String htmlDetailText =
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
        <p class=""p"">{"Utdata for hver produsent må spesifiseres. Angi utdata for alle produsenter i gruppen."}</p>
    </div>
  </body>
</html>";

			DitaText dt;
			dt = new DitaText(
				msg: " Effekten til hver generator må spesifiseres.",
				htmlDetail: htmlDetailText,
				detailIdentifier: "ErzeugergruppeAbgabeleistungenFehlen");

			return dt;
		}

		/// <summary>
		/// Reports generators in one group with different fluids. msg states the rule, and the
		/// detail asks for the same fluid on all generators.
		/// </summary>
		public static DitaText ErzeugergruppeFluideUnterschiedlich()
		{
			String htmlDetailText =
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
        <p class=""p"">{"Generatorene må ikke ha forskjellige væsker. Vennligst spesifiser samme væske for generatorene."}</p>
    </div>
  </body>
</html>";

			DitaText dt;
			dt = new DitaText(
				msg: "Produsentene må ikke ha forskjellige væsker.",
				htmlDetail: htmlDetailText,
				detailIdentifier: "ErzeugergruppeFluideUnterschiedlich");

			return dt;
		}

		/// <summary>
		/// Reports that no hydraulic separation, buffer tank or heat exchanger lies between the
		/// producer group and the consumer; both texts are identical.
		/// </summary>
		public static DitaText ErzeugergruppeHydraulischeTrennungFehlt()
		{
			String htmlDetailText =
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
        <p class=""p"">{"Det er ingen hydraulisk skille, buffertank eller varmeveksler mellom produsentgruppen og forbrukeren."}</p>
    </div>
  </body>
</html>";

			DitaText dt;
			dt = new DitaText(
				msg: "Det er ingen hydraulisk skille, buffertank eller varmeveksler mellom produsentgruppen og forbrukeren.",
				htmlDetail: htmlDetailText,
				detailIdentifier: "ErzeugergruppeHydraulischeTrennungFehlt");

			return dt;
		}

		/// <summary>
		/// Reports that a single cooling or heating generator's output is too small for the largest
		/// consumer. Both values arrive as preformatted text, generator output first; "12 kW" and
		/// "15 kW" give "(12 kW) er ikke tilstrekkelig ... (15 kW).". No numbers are compared here,
		/// only inserted.
		/// </summary>
		public static DitaText ErzeugergruppeQAbgabeZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
		{
			// The detail hole contains a nested interpolated string that is evaluated when this
			// method runs, so the paragraph and msg show the same two values.
			String htmlDetailText =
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
        <p class=""p"">{$"Effekten fra kjøle-/varmegeneratoren ({erzeugerLeistungInkW}) er ikke tilstrekkelig til å forsyne den største forbrukeren ({verbraucherLeistungInkW})."}</p>
    </div>
  </body>
</html>";

			DitaText dt;
			dt = new DitaText(
				msg: $"Effekten fra kjøle-/varmegeneratoren ({erzeugerLeistungInkW}) er ikke tilstrekkelig til å forsyne den største forbrukeren ({verbraucherLeistungInkW}).",
				htmlDetail: htmlDetailText,
				detailIdentifier: "ErzeugergruppeQAbgabeZuKlein");

			return dt;
		}

		/// <summary>
		/// Same layout as ErzeugergruppeQAbgabeZuKlein, but the first value is the combined output
		/// of the producer group rather than that of one generator.
		/// </summary>
		public static DitaText ErzeugergruppeSummeQAbgabeZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
		{
			String htmlDetailText =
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
        <p class=""p"">{$"Produksjonen til produsentgruppen ({erzeugerLeistungInkW}) er ikke tilstrekkelig til å forsyne den største forbrukeren ({verbraucherLeistungInkW})."}</p>
    </div>
  </body>
</html>";

			DitaText dt;
			dt = new DitaText(
				msg: $"Produksjonen til produsentgruppen ({erzeugerLeistungInkW}) er ikke tilstrekkelig til å forsyne den største forbrukeren ({verbraucherLeistungInkW}).",
				htmlDetail: htmlDetailText,
				detailIdentifier: "ErzeugergruppeSummeQAbgabeZuKlein");

			return dt;
		}

		/// <summary>
		/// Reports differing flow temperatures within one hydraulic section. The detail adds a hint
		/// to check the temperatures at mixers and generators.
		/// </summary>
		public static DitaText ErzeugergruppeVorlauftemperaturenUnterschiedlich()
		{
			String htmlDetailText =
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
        <p class=""p"">{"Fremløpstemperaturene innenfor en hydraulisk seksjon må være identiske. Kontroller fremløpstemperaturene ved blandere og generatorer."}</p>
    </div>
  </body>
</html>";

			DitaText dt;
			dt = new DitaText(
				msg: "Fremløpstemperaturene innenfor en hydraulisk seksjon må være identiske.",
				htmlDetail: htmlDetailText,
				detailIdentifier: "ErzeugergruppeVorlauftemperaturenUnterschiedlich");

			return dt;
		}

		/// <summary>
		/// Reports a return section that starts at no flow section of the same heating or cooling
		/// generator, so no hydraulic circuit can form; msg and detail are identical.
		/// </summary>
		public static DitaText EsGibtKeinenHeizungsvorlaufDerMitDieserRuecklaufTeilstreckeVerbundenIst()
		{
			String htmlDetailText =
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
        <p class=""p"">{"Det kan ikke dannes noen hydraulisk krets, ettersom returstrømmen ikke starter ved en strømningsseksjon i samme varme- eller kjølegenerator."}</p>
    </div>
  </body>
</html>";

			DitaText dt;
			dt = new DitaText(
				msg: "Det kan ikke dannes noen hydraulisk krets, ettersom returstrømmen ikke starter ved en strømningsseksjon i samme varme- eller kjølegenerator.",
				htmlDetail: htmlDetailText,
				detailIdentifier: "EsGibtKeinenHeizungsvorlaufDerMitDieserRuecklaufTeilstreckeVerbundenIst");

			return dt;
		}

		/// <summary>
		/// Chilled-water counterpart: no chilled-water flow path from the same chiller is connected
		/// to this circulation section. The same sentence is used in both texts.
		/// </summary>
		public static DitaText EsGibtKeinenKaltwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst()
		{
			String htmlDetailText =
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
        <p class=""p"">{"Det er ingen strømningsbane for kjølt vann fra samme kjølevannskjøler som er koblet til denne sirkulasjonsseksjonen for kjølt vann."}</p>
    </div>
  </body>
</html>";

			DitaText dt;
			dt = new DitaText(
				msg: "Det er ingen strømningsbane for kjølt vann fra samme kjølevannskjøler som er koblet til denne sirkulasjonsseksjonen for kjølt vann.",
				htmlDetail: htmlDetailText,
				detailIdentifier: "EsGibtKeinenKaltwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst");

			return dt;
		}
		/// <summary>
		/// Reports that the circulation flow must start with a "lagkobling". msg and detail share
		/// that sentence.
		/// </summary>
		public static DitaText EsGibtKeinenWarmwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst()
		{
			String htmlDetailText =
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
        <p class=""p"">{"Sirkulasjonsstrømmen må starte med en lagkobling."}</p>
    </div>
  </body>
</html>";

			DitaText dt;
			dt = new DitaText(
				msg: "Sirkulasjonsstrømmen må starte med en lagkobling.",
				htmlDetail: htmlDetailText,
				detailIdentifier: "EsGibtKeinenWarmwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst");

			return dt;
		}
		/// <summary>
		/// Reports that no connection to RohrOderBauteilAnschlussName can be found for component
		/// Bauteil at connection Anschluss, inserting the three values into msg in that order. For
		/// example, "DN 20", "V1" and "A" give "Ingen forbindelse til DN 20 kan bestemmes for
		/// komponenten V1 med forbindelsen A.". The detail lists two things to check: the pipe
		/// sequence and the component's product sequence.
		/// </summary>
		public static DitaText EsKannKeinAdapterAufRohrOderBauteilErmitteltWerden(String RohrOderBauteilAnschlussName, String Bauteil, String Anschluss)
		{
			String htmlDetailText =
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
        <p class=""p"">{String.Format("Vennligst sjekk    <ul>\r\n  <li>rørsekvensen</li>\r\n  <li>produktsekvensen til komponenten</li>\r\n</ul>", RohrOderBauteilAnschlussName, Bauteil, Anschluss)}</p>
    </div>
  </body>
</html>";

			DitaText dt;
			dt = new DitaText(
				msg: $"Ingen forbindelse til {RohrOderBauteilAnschlussName} kan bestemmes for komponenten {Bauteil} med forbindelsen {Anschluss}.",
				htmlDetail: htmlDetailText,
				detailIdentifier: "EsKannKeinAdapterAufRohrOderBauteilErmitteltWerden");

			return dt;
		}

		/// <summary>
		/// Reports that no chilled-water circulation circuit can be created, because the
		/// circulation does not start at a cold-water section of the same chiller; msg and detail
		/// carry the same text.
		/// </summary>
		public static DitaText EsKannKeinKaltwasserZirkulationsKreisGebildetWerden()
		{
			String htmlDetailText =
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
        <p class=""p"">{"Det kan ikke opprettes noen sirkulasjonskrets, ettersom sirkulasjonen ikke starter ved en kaldtvannsseksjon i samme kjølevannskjøler."}</p>
    </div>
  </body>
</html>";

			DitaText dt;
			dt = new DitaText(
				msg: "Det kan ikke opprettes noen sirkulasjonskrets, ettersom sirkulasjonen ikke starter ved en kaldtvannsseksjon i samme kjølevannskjøler.",
				htmlDetail: htmlDetailText,
				detailIdentifier: "EsKannKeinKaltwasserZirkulationsKreisGebildetWerden");

			return dt;
		}

		/// <summary>
		/// Warm-water counterpart of EsKannKeinKaltwasserZirkulationsKreisGebildetWerden, referring
		/// to a hot-water section of the same water heater; both texts are identical.
		/// </summary>
		public static DitaText EsKannKeinWarmwasserZirkulationsKreisGebildetWerden()
		{
			String htmlDetailText =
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
        <p class=""p"">{"Det kan ikke opprettes noen sirkulasjonskrets, ettersom sirkulasjonen ikke starter ved en varmtvannsseksjon i samme varmtvannsbereder."}</p>
    </div>
  </body>
</html>";

			DitaText dt;
			dt = new DitaText(
				msg: "Det kan ikke opprettes noen sirkulasjonskrets, ettersom sirkulasjonen ikke starter ved en varmtvannsseksjon i samme varmtvannsbereder.",
				htmlDetail: htmlDetailText,
				detailIdentifier: "EsKannKeinWarmwasserZirkulationsKreisGebildetWerden");

			return dt;
		}
	}
}
