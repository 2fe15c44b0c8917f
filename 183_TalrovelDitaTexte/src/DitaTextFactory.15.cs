/*
 * Builds ready-made Dutch user messages. Each static method formats its string arguments into a
 * one-line summary and a small HTML page, then returns both in a new DitaText together with its
 * own method name. No method keeps state, checks its arguments or calls another method. They
 * differ only in wording, in which arguments reach which of the two texts, and in the hint
 * paragraph placed in the page body. Every page shares one fixed head: a utf-8 meta tag, an empty
 * title, a linked stylesheet and an inline font rule.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte;

public static partial class DitaTextFactory
{
	/// <summary>
	/// Takes the list as one preformatted string, so the caller decides separators and order;
	/// nothing is joined or sorted here. The list appears only in the summary, and the page body
	/// carries a generic hint without it.
	/// </summary>
	public static DitaText UnzulaessigeKombinationLtTypen(string teilstreckenTypListe)
	{
		// The constructor receives three values in this order: the summary, the HTML page, and the
		// method name. The page is a verbatim interpolated string. Doubled quotes stand for one
		// quote, and doubled braces in the CSS rule stand for one literal brace. The text starts
		// with a line break because the literal opens at the end of this line. Undoubling the CSS
		// braces would turn them into an interpolation hole and break compilation.
		return new DitaText($"Ontoelaatbare combinatie van uitgaande ventilatiekanalen: {teilstreckenTypListe}", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controleer of dit een toegestane combinatie van uitgaande ventilatiekanalen is."}</p>
    </div>
  </body>
</html>", nameof(UnzulaessigeKombinationLtTypen));
	}

	/// <summary>
	/// Same shape as the previous method: the list argument reaches the summary only, not the page
	/// body.
	/// </summary>
	public static DitaText UnzulaessigeKombinationLtWw(string teilstreckenTypListe)
	{
		// nameof supplies the method's own name as a compile-time string, so renaming the method
		// changes this third value. A copied method that keeps the old nameof still compiles, and
		// two methods would then pass the same name.
		return new DitaText($"Ontoelaatbare combinatie van ventilatie- en afvalwaterpijptypes: {teilstreckenTypListe}", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controleer of dit een toegestane combinatie is van ventilatie- en afvalwaterpijptypes."}</p>
    </div>
  </body>
</html>", nameof(UnzulaessigeKombinationLtWw));
	}

	/// <summary>
	/// The list string appears only in the summary; the hint paragraph below is fixed text.
	/// </summary>
	public static DitaText UnzulaessigeKombinationVonAwTeilstrecken(string teilstreckenTypListe)
	{
		return new DitaText($"Ontoelaatbare combinatie van soorten afvalwaterleidingen: {teilstreckenTypListe}", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controleer of dit een toegestane combinatie is van typen ventilatie- en afvalwaterleidingen."}</p>
    </div>
  </body>
</html>", nameof(UnzulaessigeKombinationVonAwTeilstrecken));
	}

	/// <summary>
	/// Six strings fill fixed slots: the two media, the flow-path medium, the two sub-components,
	/// then the owning component. Since all are strings, swapped arguments still compile and only
	/// change the sentence. A null argument leaves an empty gap, as C# interpolation renders null
	/// as empty text.
	/// </summary>
	public static DitaText UnzulaessigerWechselDesMediumsInnerhalbVonBauteil(string Medium1, string Medium2, string FliesswegMedium, string Einbauteil1, string Einbauteil2, string Bauteil)
	{
		// The body paragraph repeats the summary word for word by evaluating a second interpolated
		// string with the same arguments, so a wording change must be made in both copies.
		return new DitaText($"Ontoelaatbare verandering van medium van {Medium1} naar {Medium2} binnen het {FliesswegMedium} stromingstraject van subcomponent {Einbauteil1} naar {Einbauteil2} van component {Bauteil}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Ontoelaatbare verandering van medium van {Medium1} naar {Medium2} binnen het {FliesswegMedium} stromingstraject van subcomponent {Einbauteil1} naar {Einbauteil2} van component {Bauteil}."}</p>
    </div>
  </body>
</html>", nameof(UnzulaessigerWechselDesMediumsInnerhalbVonBauteil));
	}

	/// <summary>
	/// Same message as the component variant, but two components bound the flow path instead of two
	/// sub-components inside one component.
	/// </summary>
	public static DitaText UnzulaessigerWechselDesMediumsInnerhalbVonFliessweg(string Medium1, string Medium2, string FliesswegMedium, string Bauteil1, string Bauteil2)
	{
		// As above, summary and body are two separate copies of the same sentence.
		return new DitaText($"Ontoelaatbare verandering van medium van {Medium1} naar {Medium2} binnen het {FliesswegMedium} stromingstraject tussen de componenten {Bauteil1} en {Bauteil2}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Ontoelaatbare verandering van medium van {Medium1} naar {Medium2} binnen het {FliesswegMedium} stromingstraject tussen de componenten {Bauteil1} en {Bauteil2}."}</p>
    </div>
  </body>
</html>", nameof(UnzulaessigerWechselDesMediumsInnerhalbVonFliessweg));
	}

	/// <summary>
	/// The first argument is the type read from the drawing, the second the type that was set; the
	/// single quotes around both are literal text in the sentence.
	/// </summary>
	public static DitaText UnzulaessigeTeilstreckenTypFestlegung(string teilstreckenTypAusZeichnung, string festgelegteTeilstreckenTyp)
	{
		return new DitaText($"Het is niet toegestaan om het sectietype te wijzigen van '{teilstreckenTypAusZeichnung}' in '{festgelegteTeilstreckenTyp}'.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Het is niet toegestaan om het sectietype te wijzigen van '{teilstreckenTypAusZeichnung}' in '{festgelegteTeilstreckenTyp}'."}</p>
    </div>
  </body>
</html>", nameof(UnzulaessigeTeilstreckenTypFestlegung));
	}

	/// <summary>
	/// No comparison happens here: the &gt;= signs are literal text, and the four values appear
	/// exactly as the caller formatted them, so units and rounding come from the caller. For
	/// example, 25 l, 18 l, 10 bar and 6 bar give "Nominaal volume 25 l &gt;= 18 l en max. druk 10
	/// bar &gt;= 6 bar".
	/// </summary>
	public static DitaText UnzureichendesMagProdukt(string produktNennvolumen, string mindestNennVolumen, string produktMaxDruck, string sicherheitsVentilMaxDruck)
	{
		return new DitaText($"Product membraanexpansievat voldoet niet aan alle eisen: Nominaal volume {produktNennvolumen} >= {mindestNennVolumen} en max. druk {produktMaxDruck} >= {sicherheitsVentilMaxDruck} van veiligheidsventiel.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Product membraanexpansievat voldoet niet aan alle eisen: Nominaal volume {produktNennvolumen} >= {mindestNennVolumen} en max. druk {produktMaxDruck} >= {sicherheitsVentilMaxDruck} van veiligheidsventiel."}</p>
    </div>
  </body>
</html>", nameof(UnzureichendesMagProdukt));
	}

	/// <summary>
	/// Both temperatures appear only in the summary; the page body holds a fixed checklist instead.
	/// </summary>
	public static DitaText VerbraucherVorlaufTemperaturWeichtAb(string festgelegteVorlaufTemperatur, string systemVorlaufTemperatur)
	{
		// The inner string is a regular interpolated string, not a verbatim one, so \r\n here
		// becomes real carriage-return and line-feed characters between the list tags. In the
		// outer verbatim literal the same text would stay as backslash letters.
		return new DitaText($"De opgegeven aanvoertemperatuur {festgelegteVorlaufTemperatur} van de verbruiker verschilt van de temperatuur {systemVorlaufTemperatur} bij de aanvoer van de verbruiker.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controleer     <ul>\r\n  <li>de temperaturen bij de warmte- of koudeopwekker, menger en verbruiker</li>\r\n  <li>het schakeltype</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>", nameof(VerbraucherVorlaufTemperaturWeichtAb));
	}

	/// <summary>
	/// All three values are printed unchanged in both texts. Despite the parameter names, nothing
	/// is converted between metres and millimetres, so any unit suffix must already be part of the
	/// strings.
	/// </summary>
	public static DitaText VerdaechtigeRohrlaenge(string tatsaechliche_Rohrlaenge_in_Metern, string minimale_Rohrlaenge_in_Millimetern, string maximale_Rohrlaenge_in_Metern)
	{
		return new DitaText($"Vermoedelijke leidinglengte: {tatsaechliche_Rohrlaenge_in_Metern}. Lengtes van {minimale_Rohrlaenge_in_Millimetern} tot {maximale_Rohrlaenge_in_Metern} zijn OK.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Vermoedelijke leidinglengte: {tatsaechliche_Rohrlaenge_in_Metern}. Lengtes van {minimale_Rohrlaenge_in_Millimetern} tot {maximale_Rohrlaenge_in_Metern} zijn OK."}</p>
    </div>
  </body>
</html>", nameof(VerdaechtigeRohrlaenge));
	}

	/// <summary>
	/// The nine strings split into two groups. The first three feed the summary, and the other six
	/// feed only the detail list in the page body. The list reads as a subtraction chain, but no
	/// arithmetic happens here. With an inlet of 5.0 bar and losses of 1.2, 0.8 and 1.0 bar, the
	/// caller must itself pass 2.0 bar as the available pressure for the figures to agree.
	/// </summary>
	public static DitaText VerfuegbarerDruckProMeterImUnguenstigstenFliesswegZuKlein(string minimalerDruckProMeter, string druckstufe, string druckProMeter, string eingangsDruck, string geodätischerDruckverlust, string apparateDruckverlust, string mindestFließdruck, string verfügbarerDruck, string fließwegLänge)
	{
		// The body replaces the summary with two lists: the flow-path figures, then a fixed set of
		// possible remedies. Both are built with \r\n escapes inside one regular inner string.
		return new DitaText($"De beschikbare druk in het meest ongunstige stromingstraject moet groter zijn dan {minimalerDruckProMeter} indien mogelijk. In druktrap '{druckstufe}' is dit {druckProMeter}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"<b>Details van het stromingstraject:</b><ul>\r\n  <li>Inlaatdruk: {eingangsDruck}</li>\r\n  <li>- Geodetisch drukverlies: {geodätischerDruckverlust}</li>\r\n  <li>- Apparatuur drukverlies: {apparateDruckverlust}</li>\r\n  <li>- Min. waterdruk: {mindestFließdruck}</li>\r\n  <li>= beschikbare druk: {verfügbarerDruck}</li>\r\n  <li>Lengte stromingstraject: {fließwegLänge}</li>\r\n</ul><b>Mogelijke oplossingen:</b><ul>\r\n  <li>Controleer de minimale toevoerdruk pmin(V)</li>\r\n  <li>Controleer de lengte van het stromingstraject (pas indien nodig de lengtes van de deelsecties aan de werkelijkheid aan)</li>\r\n  <li>Verander de geometrie van het leidingnet (geef de voorkeur aan de centrale toevoer in de leidingnetstructuur)</li>\r\n  <li>Verlaag de vereiste minimale toevoerdruk op hydraulisch ongunstige aftappunten</li>\r\n  <li>Controleer de drukverliezen van de apparatuur (watermeter, filter, onthardingsinstallatie, debiet - boiler, drukverschil van individuele/groep boilers)</li>\r\n  <li>Monteer een drukverhogingssysteem (DEA)</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>", nameof(VerfuegbarerDruckProMeterImUnguenstigstenFliesswegZuKlein));
	}

	/// <summary>
	/// Takes no arguments, so the returned texts are identical on every call; only the DitaText
	/// instance is new each time.
	/// </summary>
	public static DitaText VolumenstromUnbekannt()
	{
		return new DitaText($"De flow van de verbruiker is onbekend omdat er geen geschikt product is gevonden.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"De flow van de verbruiker is onbekend omdat er geen geschikt product is gevonden."}</p>
    </div>
  </body>
</html>", nameof(VolumenstromUnbekannt));
	}

	/// <summary>
	/// The component name appears only in the summary, in single quotes; the body hint is fixed.
	/// </summary>
	public static DitaText WohnungsUebergabeStationOhneKvWert(string bauteil)
	{
		return new DitaText($"De kvs-waarde ontbreekt voor '{bauteil}'.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Voer de kvs-waarde van het vlakke overdrachtsstation in."}</p>
    </div>
  </body>
</html>", nameof(WohnungsUebergabeStationOhneKvWert));
	}

	/// <summary>
	/// The file path is inserted as given into the summary only; it is not checked, shortened or
	/// normalised here.
	/// </summary>
	public static DitaText XREF_BlockNichtEinfuegbar(string xrefFilePath)
	{
		return new DitaText($"Het blok {xrefFilePath} kon niet worden ingevoegd in de tekening.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controleer het ongeldige blok."}</p>
    </div>
  </body>
</html>", nameof(XREF_BlockNichtEinfuegbar));
	}

	/// <summary>
	/// Argument-free like the other fixed messages: the summary states the condition and the body
	/// gives the remedy.
	/// </summary>
	public static DitaText XREF_EtagenRahmenVorhanden()
	{
		return new DitaText($"Vloerframes kunnen alleen worden gegenereerd in een tekening zonder vloerframes.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Verwijder bestaande vloerframes."}</p>
    </div>
  </body>
</html>", nameof(XREF_EtagenRahmenVorhanden));
	}

	/// <summary>
	/// The three reference messages share one body hint and differ only in the summary. The
	/// parameter is spelled xRefFilePath here and xrefFilePath in the next method, which matters
	/// only for callers using named arguments.
	/// </summary>
	public static DitaText XREF_ExterneReferenzNichtAktualisierbar(string xRefFilePath)
	{
		return new DitaText($"De externe referentie {xRefFilePath} kon niet worden bijgewerkt.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controleer de ongeldige referentie."}</p>
    </div>
  </body>
</html>", nameof(XREF_ExterneReferenzNichtAktualisierbar));
	}

	/// <summary>
	/// Path goes into the summary only, as in the block variant above.
	/// </summary>
	public static DitaText XREF_ExterneReferenzNichtEinfuegbar(string xrefFilePath)
	{
		return new DitaText($"De externe referentie {xrefFilePath} kon niet worden ingevoegd in de tekening.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controleer de ongeldige referentie."}</p>
    </div>
  </body>
</html>", nameof(XREF_ExterneReferenzNichtEinfuegbar));
	}

	/// <summary>
	/// Same body hint as the two messages before it; only the summary says the drawing could not be
	/// read.
	/// </summary>
	public static DitaText XREF_ExterneReferenzUngueltig(string xRefFilePath)
	{
		return new DitaText($"De tekening {xRefFilePath} kon niet worden gelezen.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controleer de ongeldige referentie."}</p>
    </div>
  </body>
</html>", nameof(XREF_ExterneReferenzUngueltig));
	}

	/// <summary>
	/// Summary and body carry the same fixed sentence.
	/// </summary>
	public static DitaText ZeichnungKonnteNichtErfasstWerden()
	{
		return new DitaText($"De tekening kon niet worden vastgelegd.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"De tekening kon niet worden vastgelegd."}</p>
    </div>
  </body>
</html>", nameof(ZeichnungKonnteNichtErfasstWerden));
	}

	/// <summary>
	/// The symbol id is shown only in the summary, in quotes; the body carries a fixed note about
	/// reconnecting.
	/// </summary>
	public static DitaText ZeichnungskonvertierungSymbolAktualisiert(string symbolId)
	{
		return new DitaText($"Het symbool '{symbolId}' is bijgewerkt.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"De aansluitingen moeten mogelijk opnieuw worden aangesloten."}</p>
    </div>
  </body>
</html>", nameof(ZeichnungskonvertierungSymbolAktualisiert));
	}

	/// <summary>
	/// The old id comes first and the new id second in the sentence, matching the parameter order.
	/// </summary>
	public static DitaText ZeichnungskonvertierungSymbolAusgetauscht(string oldSymbolId, string newSymbolId)
	{
		return new DitaText($"Het symbool '{oldSymbolId}' is vervangen door het symbool '{newSymbolId}'.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Indien nodig moeten de aansluitingen opnieuw worden aangesloten."}</p>
    </div>
  </body>
</html>", nameof(ZeichnungskonvertierungSymbolAusgetauscht));
	}

	/// <summary>
	/// The two connection situations are joined with a slash, so arguments A and B render as "A/B",
	/// followed by the quoted component name.
	/// </summary>
	public static DitaText ZetawerteVonBauteilKoennenNichtErmitteltWerden(string Anschlusssituation1, string Anschlusssituation2, string Bauteil)
	{
		return new DitaText($"De zetawaarden {Anschlusssituation1}/{Anschlusssituation2} van '{Bauteil}' kunnen niet worden bepaald.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"De zetawaarden {Anschlusssituation1}/{Anschlusssituation2} van '{Bauteil}' kunnen niet worden bepaald."}</p>
    </div>
  </body>
</html>", nameof(ZetawerteVonBauteilKoennenNichtErmitteltWerden));
	}

	/// <summary>
	/// The text says the calculation goes on with a zeta value of 0, but this method only builds
	/// the message and sets no value.
	/// </summary>
	public static DitaText ZetawertFuerDasInlinerFormstueckNichtVerfuegbar()
	{
		return new DitaText($"De zetawaarde voor de inliner gietvorm is niet beschikbaar. De berekening gaat verder met een zeta-waarde van 0.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"De zetawaarde voor de inliner gietvorm is niet beschikbaar. De berekening gaat verder met een zeta-waarde van 0."}</p>
    </div>
  </body>
</html>", nameof(ZetawertFuerDasInlinerFormstueckNichtVerfuegbar));
	}

	/// <summary>
	/// The nominal size follows the literal "DN", so the caller passes the bare size; 50 gives "DN
	/// 50". As above, the zero zeta value is only stated, not applied.
	/// </summary>
	public static DitaText ZetawertFuerMuffenIstNichtAngegeben(string Nennweite)
	{
		return new DitaText($"De zeta-waarde voor de contactdozen/nippels in DN {Nennweite} is niet gespecificeerd in de VDI-dataset. De berekening wordt voortgezet met een zeta-waarde van 0.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"De zeta-waarde voor de contactdozen/nippels in DN {Nennweite} is niet gespecificeerd in de VDI-dataset. De berekening wordt voortgezet met een zeta-waarde van 0."}</p>
    </div>
  </body>
</html>", nameof(ZetawertFuerMuffenIstNichtAngegeben));
	}

	/// <summary>
	/// Three names fill adapter, incoming pipe and outgoing pipe in that order, and all three are
	/// quoted in both texts.
	/// </summary>
	public static DitaText ZetawertKannNichtErmitteltWerden(string Adapter, string Eingehendes_Rohr, string Abgehendes_Rohr)
	{
		return new DitaText($"De zeta-waarde van de adapter '{Adapter}' voor het verbinden van '{Eingehendes_Rohr}' met '{Abgehendes_Rohr}' van de onmiddellijk volgende sectie kan niet worden bepaald.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"De zeta-waarde van de adapter '{Adapter}' voor het verbinden van '{Eingehendes_Rohr}' met '{Abgehendes_Rohr}' van de onmiddellijk volgende sectie kan niet worden bepaald."}</p>
    </div>
  </body>
</html>", nameof(ZetawertKannNichtErmitteltWerden));
	}

	/// <summary>
	/// Adapter and branching component are both quoted, and the body repeats the summary.
	/// </summary>
	public static DitaText ZetawertVonAdapterKannFuerBauteilNichtErmitteltWerden(string Adapter, string Verzweigungsbauteil)
	{
		return new DitaText($"Zetawaarde van adapter '{Adapter}' voor component '{Verzweigungsbauteil}' kan niet worden bepaald.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Zetawaarde van adapter '{Adapter}' voor component '{Verzweigungsbauteil}' kan niet worden bepaald."}</p>
    </div>
  </body>
</html>", nameof(ZetawertVonAdapterKannFuerBauteilNichtErmitteltWerden));
	}

	/// <summary>
	/// Single-situation counterpart of the two-situation component message above.
	/// </summary>
	public static DitaText ZetawertVonBauteilKannNichtErmitteltWerden(string Anschlusssituation, string Bauteil)
	{
		return new DitaText($"Zetawaarde {Anschlusssituation} van '{Bauteil}' kan niet worden bepaald.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Zetawaarde {Anschlusssituation} van '{Bauteil}' kan niet worden bepaald."}</p>
    </div>
  </body>
</html>", nameof(ZetawertVonBauteilKannNichtErmitteltWerden));
	}

	/// <summary>
	/// Unlike the others, the summary here is a plain literal without $. That changes nothing,
	/// since it has no placeholders. The inner body string keeps its $ although it has no
	/// placeholders either.
	/// </summary>
	public static DitaText ZirkulationsSystemUeberfluessig()
	{
		return new DitaText("Overtollig circulatiesysteem: controleer de omgevingstemperaturen en de lengtes van de secties.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controleer de betreffende secties en hun omgevingstemperaturen. Het is misschien mogelijk om af te zien van het circulatiesysteem."}</p>
    </div>
  </body>
</html>", nameof(ZirkulationsSystemUeberfluessig));
	}
}
