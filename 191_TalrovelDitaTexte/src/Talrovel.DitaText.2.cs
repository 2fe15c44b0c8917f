/*
 * Builds Norwegian-language message objects about pipe networks, their components and design
 * checks, with one static factory method per message. Each method returns a new
 * Talrovel.Messages.Contracts.DitaText built from three arguments in the same order: a one-line
 * summary filled in with String.Format, an HTML page whose single paragraph holds a detail text,
 * and a string literal equal to the method's own name. The methods share no state and can be
 * called in any order. Each call formats fresh strings from its string parameters. The HTML shell
 * is repeated in every method, so a change to its markup or style has to be made in each copy.
 */
namespace Talrovel.DitaTexte
{
    using System;

    using Talrovel.Messages.Contracts;

    public static partial class DitaTextFactory
	{

		/// <summary>
		/// The summary shows the geodetic-height limit, the pipe system, the actual maximum height
		/// and a manufacturer reference, while the detail paragraph is a fixed hint. The reference
		/// is appended straight after a period with no separator. For example, ("10 m", "R1", "12
		/// m", " See sheet 4") gives "...på 10 m for rørsystemet R1 er overskredet: 12 m. See sheet
		/// 4.", so any spacing has to come with the value.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText RW_EinsatzRohrsystemStauhoehe(
			string maximaleGeodätischeHöhe,
			string rohrSystem,
			string maxRealeGeodätischeHöhe,
			string herstellerVerweis)
		{
			// Two nested String.Format calls are used: the inner one produces the detail text and
			// the outer one places it at {0} of the HTML template. The doubled braces in the style
			// block are how String.Format writes a literal brace; single braces there would make
			// the outer call throw FormatException. The verbatim @ string keeps the leading line
			// break and turns each doubled quote into one quote character.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("Den maksimale geodetiske høyden på {0} for rørsystemet {1} er overskredet: {2}.{3}.", maximaleGeodätischeHöhe, rohrSystem, maxRealeGeodätischeHöhe, herstellerVerweis),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", String.Format("Kontroller det valgte rørsystemet og den maksimale geodetiske høyden, eller ta kontakt med produsenten av rørsystemet.", maximaleGeodätischeHöhe, rohrSystem, maxRealeGeodätischeHöhe, herstellerVerweis)), "RW_EinsatzRohrsystemStauhoehe");
		}

		/// <summary>
		/// Takes no parameters. The detail text goes to the outer String.Format as a plain literal
		/// rather than through an inner String.Format. The result is the same, because an argument
		/// is never parsed for placeholders.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText HzPumpeVorMischer()
		{
			// String.Format with no arguments returns the summary unchanged only while it contains
			// no braces; adding a brace would throw FormatException at call time.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("Mixer er ikke egnet for denne applikasjonen."),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "Endre kretskonfigurasjonen eller bytt ut blandebatteriet med en ventil."), "HzPumpeVorMischer");
		}

		/// <summary>
		/// Both pressures appear only in the summary, and the detail is a fixed two-item HTML list.
		/// For example, ("2.5 bar", "3.0 bar") gives "Det maksimale fylletrykket 2.5 bar i MAG må
		/// være større enn det minimale fylletrykket 3.0 bar." Values are inserted exactly as
		/// given, so units and number formatting are the caller's job.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText HZ_MAG_paMaxkleinerpaMin(
			string maximalerFülldruckInBar,
			string minimalerFülldruckInBar)
		{
			// The inner format string carries the <ul> markup, so the list ends up inside the
			// template's paragraph. The two pressures are passed to it, but it has no
			// placeholders, and String.Format ignores arguments that have no slot.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("Det maksimale fylletrykket {0} i MAG må være større enn det minimale fylletrykket {1}.", maximalerFülldruckInBar, minimalerFülldruckInBar),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", String.Format(@"Vennligst sjekk følgende:<ul>
  <li>Velg et MAG-produkt med større nominelt volum</li>
  <li>Kontroller om vanninnholdet i systemet er korrekt redigert</li>
</ul>", maximalerFülldruckInBar, minimalerFülldruckInBar)), "HZ_MAG_paMaxkleinerpaMin");
		}

		/// <summary>
		/// Parameter order matters: {0} is the maximum fill pressure, {1} the pressure difference
		/// and {2} the preset pressure, all as preformatted strings. For example, ("3.0 bar", "0.5
		/// bar", "2.0 bar") gives "Det maksimale fylletrykket 3.0 bar i MAG bør 0.5 bar være større
		/// enn fortrykket på 2.0 bar ...", and the summary ends with a fixed bracketed tag.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText HZ_MAG_Reflex_Empfehlung(
			string maximalerFülldruckInBar,
			string druckdifferenz,
			string vordruckInBar)
		{
			// The detail sentence has no placeholders, so none of the three values reaches the
			// HTML page; only the summary shows them.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("Det maksimale fylletrykket {0} i MAG bør {1} være større enn fortrykket på {2} for å sikre en tryggere vannforsyning. [Refleks]", maximalerFülldruckInBar, druckdifferenz, vordruckInBar),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", String.Format(@"Vennligst sjekk om det finnes et MAG-produkt med større nominelt volum.", maximalerFülldruckInBar, druckdifferenz, vordruckInBar)), "HZ_MAG_Reflex_Empfehlung");
		}

		/// <summary>
		/// The first argument is the set primary return temperature and the second the computed
		/// secondary one, matching {0} and {1} of the summary. Swapping them swaps the two figures
		/// in the text.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText PrimaerRLtemperaturKleinerErrechneterRLtemperatur(
			string festgelegteRücklaufTemperatur,
			string errechneteSekundärRücklaufTemperatur)
		{
			// The detail literal keeps its leading and trailing spaces inside the paragraph, since
			// neither String.Format nor the template trims anything.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("Den innstilte primære returtemperaturen på {0} må ikke være lavere enn den beregnede sekundære returtemperaturen på {1}.", festgelegteRücklaufTemperatur, errechneteSekundärRücklaufTemperatur),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", String.Format(@"     Juster den primære returtemperaturen i henhold til dette.   ", festgelegteRücklaufTemperatur, errechneteSekundärRücklaufTemperatur)), "PrimaerRLtemperaturKleinerErrechneterRLtemperatur");
		}

		/// <summary>
		/// Summary and detail are the same sentence, formatted twice from the one error-count
		/// argument. Editing one copy without the other makes the two texts differ.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText AbbruchBauteilMerkmaleLaden(
			string maximale_erlaubte_Fehleranzahl)
		{
			// A null count formats as an empty string in both places, leaving "mer enn  feil" with
			// a double space instead of failing.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("Kansellering Lastkomponentkarakteristikk, da det var mer enn {0} feil.", maximale_erlaubte_Fehleranzahl),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", String.Format("Kansellering Lastkomponentkarakteristikk, da det var mer enn {0} feil.", maximale_erlaubte_Fehleranzahl)), "AbbruchBauteilMerkmaleLaden");
		}

		/// <summary>
		/// Has the same shape as AbbruchBauteilMerkmaleLaden: the single argument fills {0} in a
		/// summary and a detail that are identical sentences.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText AbbruchDesLadensVonTeilstreckenmerkmalen(
			string FehlerAnzahl)
		{
			// Because both texts are formatted from the same argument, they always show the same
			// number.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("Kansellering av innlasting av snittkarakteristikker, da det var mer enn {0} feil.", FehlerAnzahl),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", String.Format("Kansellering av innlasting av snittkarakteristikker, da det var mer enn {0} feil.", FehlerAnzahl)), "AbbruchDesLadensVonTeilstreckenmerkmalen");
		}

		/// <summary>
		/// Parameterless, with one fixed sentence used for both summary and detail; the method name
		/// is repeated verbatim as the third argument.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText BeiMindestensEinerDaemmschaleFuerDieDaemmreiheFehltDieAngabeDesInnendurchmessers()
		{
			// Both String.Format calls around the fixed sentence take no arguments, so they pass
			// it through unchanged as long as it holds no brace characters.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("Innvendig diameter mangler for minst ett isolasjonsskall for isolasjonsrekken."),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", String.Format("Innvendig diameter mangler for minst ett isolasjonsskall for isolasjonsrekken.")), "BeiMindestensEinerDaemmschaleFuerDieDaemmreiheFehltDieAngabeDesInnendurchmessers");
		}

		/// <summary>
		/// The component value is wrapped in double quotes, written as backslash-quote in these
		/// regular literals. For example, "V1" produces the text Komponenten "V1" er allerede
		/// inkludert i nettverket.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText DasBauteilIstBereitsImNetzwerkEnthalten(
			string Bauteil)
		{
			// The detail repeats the summary, and the component value lands in the HTML paragraph
			// exactly as passed in.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("Komponenten \"{0}\" er allerede inkludert i nettverket.", Bauteil),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", String.Format("Komponenten \"{0}\" er allerede inkludert i nettverket.", Bauteil)), "DasBauteilIstBereitsImNetzwerkEnthalten");
		}

		/// <summary>
		/// Nothing follows the colon, so details is appended directly and a value starting with a
		/// space or line break supplies its own spacing. For example, " disk full" gives
		/// "...prosjekteringsresultatene: disk full".
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText ErgebnisKonnteNichtGespeichertWerden(
			string details)
		{
			// Summary and detail are identical; a null details yields the sentence ending at the
			// colon.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("Det oppstod en feil under lagring av prosjekteringsresultatene:{0}", details),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", String.Format("Det oppstod en feil under lagring av prosjekteringsresultatene:{0}", details)), "ErgebnisKonnteNichtGespeichertWerden");
		}

		/// <summary>
		/// The component name goes in single quotes at {0} and the error text follows the colon at
		/// {1}. For example, ("P1", "no flow") gives "Feil for komponent 'P1': no flow".
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText FehlerFuerBauteil(
			string Bauteil,
			string Fehlermeldung)
		{
			// The detail is the same string again, so the HTML page shows exactly the summary
			// line.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("Feil for komponent '{0}': {1}", Bauteil, Fehlermeldung),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", String.Format("Feil for komponent '{0}': {1}", Bauteil, Fehlermeldung)), "FehlerFuerBauteil");
		}

		/// <summary>
		/// Builds an internal-error text for a component with two sections sharing an id, and the
		/// text also suggests adapting the medium of the parts involved. For example, ("T3", "42")
		/// gives "Intern feil: Komponent 'T3' har 2 seksjoner med identisk ID '42'. ...".
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText Internal_BauteilHatZweiTeilstreckenMitIdentischerId(
			string Bauteil,
			string Id)
		{
			// The "2" in the text is literal, not a placeholder, so the message always says two
			// sections whatever values are passed.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("Intern feil: Komponent '{0}' har 2 seksjoner med identisk ID '{1}'. Mediet til de involverte installasjonsdelene må sannsynligvis tilpasses.", Bauteil, Id),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", String.Format("Intern feil: Komponent '{0}' har 2 seksjoner med identisk ID '{1}'. Mediet til de involverte installasjonsdelene må sannsynligvis tilpasses.", Bauteil, Id)), "Internal_BauteilHatZweiTeilstreckenMitIdentischerId");
		}

		/// <summary>
		/// The component goes at {0} and the section at {1}, both in single quotes. For example,
		/// ("V2", "S7") gives "Intern feil: Komponent 'V2' er ikke inkludert i seksjon 'S7'."
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText Internal_BauteilNichtInTeilstreckeEnthalten(
			string Bauteil,
			string Teilstrecke)
		{
			// The detail copies the summary, formatted from the same two arguments.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("Intern feil: Komponent '{0}' er ikke inkludert i seksjon '{1}'.", Bauteil, Teilstrecke),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", String.Format("Intern feil: Komponent '{0}' er ikke inkludert i seksjon '{1}'.", Bauteil, Teilstrecke)), "Internal_BauteilNichtInTeilstreckeEnthalten");
		}

		/// <summary>
		/// Takes the same arguments and layout as Internal_BauteilNichtInTeilstreckeEnthalten; the
		/// wording differs only by the word "korrekt".
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText Internal_BauteilNichtKorrektInTeilstreckeEnthalten(
			string Bauteil,
			string Teilstrecke)
		{
			// The detail copies the summary, so both show the component and section in the same
			// order.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("Intern feil: Komponent '{0}' er ikke korrekt inkludert i seksjon '{1}'.", Bauteil, Teilstrecke),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", String.Format("Intern feil: Komponent '{0}' er ikke korrekt inkludert i seksjon '{1}'.", Bauteil, Teilstrecke)), "Internal_BauteilNichtKorrektInTeilstreckeEnthalten");
		}

		/// <summary>
		/// The shared id goes at {0} and the two section names at {1} and {2}. For example, ("9",
		/// "A", "B") gives "Intern feil: duplisert seksjons-ID '9': Seksjon 'A' har samme ID som
		/// seksjon 'B'."
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText Internal_DoppelteTeilstreckenId(
			string Id,
			string Teilstrecke1,
			string Teilstrecke2)
		{
			// Summary and detail are both formatted from the same three arguments in the same
			// order.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("Intern feil: duplisert seksjons-ID '{0}': Seksjon '{1}' har samme ID som seksjon '{2}'.", Id, Teilstrecke1, Teilstrecke2),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", String.Format("Intern feil: duplisert seksjons-ID '{0}': Seksjon '{1}' har samme ID som seksjon '{2}'.", Id, Teilstrecke1, Teilstrecke2)), "Internal_DoppelteTeilstreckenId");
		}

		/// <summary>
		/// A parameterless internal-error message; it names no section, so the text cannot say
		/// which section's medium went unrecognised.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText Internal_MediumDerTeilstreckeNichtErkannt()
		{
			// Both texts are the same fixed sentence passed through argument-less String.Format
			// calls.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("Intern feil: Avsnittets medium gjenkjennes ikke."),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", String.Format("Intern feil: Avsnittets medium gjenkjennes ikke.")), "Internal_MediumDerTeilstreckeNichtErkannt");
		}

		/// <summary>
		/// Parameterless; the fixed sentence serves as both summary and detail.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText Internal_UnbalancedDisposeOfDatabaseContainer()
		{
			// No argument is given, so any brace added to this sentence would throw
			// FormatException.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("Ubalansert kassering av databasebeholder."),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", String.Format("Ubalansert kassering av databasebeholder.")), "Internal_UnbalancedDisposeOfDatabaseContainer");
		}

		/// <summary>
		/// The value is quoted at {0} and the caller converts it to a string first. For example,
		/// "7" gives "...verdien er '7'."
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText Internal_UnknownEnumValue(
			string Value)
		{
			// The detail copies the summary, so the HTML page carries the same quoted value.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("Ukjent enumverdi i omformeren, verdien er '{0}'.", Value),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", String.Format("Ukjent enumverdi i omformeren, verdien er '{0}'.", Value)), "Internal_UnknownEnumValue");
		}

		/// <summary>
		/// propertyName fills the first quoted slot and datensatz the second. For example,
		/// ("Length", "Pipe 3") gives "Det er ikke angitt noen verdi for egenskapen 'Length' for
		/// dataposten 'Pipe 3'."
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText MissingDataMessage(
			string propertyName,
			string datensatz)
		{
			// The detail copies the summary with the same argument order.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("Det er ikke angitt noen verdi for egenskapen '{0}' for dataposten '{1}'.", propertyName, datensatz),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", String.Format("Det er ikke angitt noen verdi for egenskapen '{0}' for dataposten '{1}'.", propertyName, datensatz)), "MissingDataMessage");
		}

		/// <summary>
		/// Parameterless; one fixed sentence is used for summary and detail, and the method name is
		/// repeated as the third argument.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText TeilstreckenMerkmaleKoennenNichtUebertragenWerdenWeilDerTeilstreckenaufbauVeraendertWurde()
		{
			// The sentence goes through argument-less String.Format twice and comes out unchanged,
			// since it holds no braces.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("Seksjonsegenskapene til seksjonen kan ikke overføres, ettersom kopieringsprosessen har endret seksjonsstrukturen."),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", String.Format("Seksjonsegenskapene til seksjonen kan ikke overføres, ettersom kopieringsprosessen har endret seksjonsstrukturen.")), "TeilstreckenMerkmaleKoennenNichtUebertragenWerdenWeilDerTeilstreckenaufbauVeraendertWurde");
		}

		/// <summary>
		/// Parameterless; the message names no section or medium, only the fixed sentence.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText UnzulaessigerWechselDesMediums()
		{
			// Summary and detail are the same literal passed through argument-less String.Format
			// calls.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("Uautorisert endring av medium innenfor seksjonen."),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", String.Format("Uautorisert endring av medium innenfor seksjonen.")), "UnzulaessigerWechselDesMediums");
		}

		/// <summary>
		/// Takes four values in order: error text, line number, line content and file name, with
		/// the line number passed as a string and shown in square brackets. For example, ("bad
		/// value", "12", "x;y", "a.vdi") gives "Feil: bad value i linje [12]: x;y i filen a.vdi."
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText VdiImportFehler(
			string FehlerText,
			string ZeilenNummer,
			string ZeilenInhalt,
			string Dateiname)
		{
			// Because the line content is an argument rather than part of the format string,
			// braces in it are printed literally and do not disturb String.Format.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("Feil: {0} i linje [{1}]: {2} i filen {3}.", FehlerText, ZeilenNummer, ZeilenInhalt, Dateiname),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", String.Format("Feil: {0} i linje [{1}]: {2} i filen {3}.", FehlerText, ZeilenNummer, ZeilenInhalt, Dateiname)), "VdiImportFehler");
		}

		/// <summary>
		/// The file name is quoted at {0}. For example, "net.xml" gives "Filen 'net.xml' som skal
		/// lastes inn, finnes ikke."
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText ZuLadendeDateiExistiertNicht(
			string Dateiname)
		{
			// The detail copies the summary, so the same file name appears in the HTML page.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("Filen '{0}' som skal lastes inn, finnes ikke.", Dateiname),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", String.Format("Filen '{0}' som skal lastes inn, finnes ikke.", Dateiname)), "ZuLadendeDateiExistiertNicht");
		}

		/// <summary>
		/// Parameterless; the fixed sentence is used as both summary and detail.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText ZumTransformierenDerKoordinatenWirdEinCadDocumentBenoetigt()
		{
			// Both format calls have no arguments and leave the brace-free sentence as written.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("Det kreves et CAD-dokument for å transformere koordinatene."),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", String.Format("Det kreves et CAD-dokument for å transformere koordinatene.")), "ZumTransformierenDerKoordinatenWirdEinCadDocumentBenoetigt");
		}

		/// <summary>
		/// Takes the allowed ejection time in seconds, the stagnation time in hours and the
		/// measured ejection time in seconds. The "s" and "h" unit letters are in the format text,
		/// so callers pass bare numbers. For example, ("10", "72", "14") gives "Den maksimale
		/// utstøtingstiden på 10s etter 72h stagnasjon ble overskredet (utstøtingstid: 14s).
		/// [...]".
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText AusstosszeitUeberschreitetGrenzwert(
			string maximale_Ausstosszeit,
			string maximale_Stagnationszeit,
			string Austosszeit)
		{
			// The detail is a fixed four-item checklist without placeholders, so the three timing
			// values appear only in the summary.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("Den maksimale utstøtingstiden på {0}s etter {1}h stagnasjon ble overskredet (utstøtingstid: {2}s). [DIN 1988-200 | avsnitt 3.6]", maximale_Ausstosszeit, maximale_Stagnationszeit, Austosszeit),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", String.Format(@"Vennligst sjekk     <ul>
  <li>omgivelsestemperaturene</li>
  <li>seksjonenes stagnasjonsvolum i dimensjon og lengde</li>
  <li>rørledningen med tvungen strømning (PWH-sirkulasjon eller PWC-spyleteknologi)</li>
  <li>de tekniske dataene til forbrukeren</li>
</ul>", maximale_Ausstosszeit, maximale_Stagnationszeit, Austosszeit)), "AusstosszeitUeberschreitetGrenzwert");
		}

		/// <summary>
		/// The counterpart for the passing case takes only the allowed ejection time and the
		/// stagnation time, with no measured value.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText AusstosszeitUeberschreitetGrenzwert_Success(
			string maximale_Ausstosszeit,
			string maximale_Stagnationszeit)
		{
			// The summary ends with a bracketed reference that the otherwise identical detail
			// sentence leaves out; both use {0} and {1} in the same order.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("Den maksimale utstøtingstiden på {0}s etter {1}h stagnasjon overholdes for alle relevante PWC- og PWH-strømningsveier. [DIN EN 806-2 | Paragraf 3.6]", maximale_Ausstosszeit, maximale_Stagnationszeit),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", String.Format("Den maksimale utstøtingstiden på {0}s etter {1}h stagnasjon overholdes for alle relevante PWC- og PWH-strømningsveier.", maximale_Ausstosszeit, maximale_Stagnationszeit)), "AusstosszeitUeberschreitetGrenzwert_Success");
		}

		/// <summary>
		/// The component is quoted at {0}. For example, "AV1" gives "'AV1' er inkludert i mer enn
		/// én spyleflytbane."
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText AVentilInMehrAlsEinemSpuelFliessweg(
			string Bauteil)
		{
			// The detail copies the summary, formatted from the same single argument.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("'{0}' er inkludert i mer enn én spyleflytbane.", Bauteil),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", String.Format("'{0}' er inkludert i mer enn én spyleflytbane.", Bauteil)), "AVentilInMehrAlsEinemSpuelFliessweg");
		}

		/// <summary>
		/// The summary states that the ring outlet is unconnected, while the detail asks for the
		/// outlet of the flow divider or the ring tee to be connected to the pipe network, so the
		/// two texts differ.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText BitteSchliessenSieDenAbgangDesStroemungsteilersAn()
		{
			// Both strings pass through argument-less String.Format calls and stay as written.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("Ringens utløp er ikke koblet til rørnettet."),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", String.Format("Vennligst koble utløpet til strømningsdeleren eller ringens T-stykke til rørnettet.")), "BitteSchliessenSieDenAbgangDesStroemungsteilersAn");
		}

		/// <summary>
		/// Produces the same summary and detail as
		/// BitteSchliessenSieDenAbgangDesStroemungsteilersAn; only the third argument, the method's
		/// own name, differs between the two.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText BitteSchliessenSieDenAusgangDesStroemungsteilersAn()
		{
			// The name string is a literal, so renaming the method leaves the third argument
			// unchanged unless it is edited too.
			return new Talrovel.Messages.Contracts.DitaText(
				 String.Format("Ringens utløp er ikke koblet til rørnettet."),
				 String.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", String.Format("Vennligst koble utløpet til strømningsdeleren eller ringens T-stykke til rørnettet.")), "BitteSchliessenSieDenAusgangDesStroemungsteilersAn");
		}
	}
}
