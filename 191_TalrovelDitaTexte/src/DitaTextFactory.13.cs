/*
 * Builds Talrovel.Messages.Contracts.DitaText messages. Each one pairs a one-line Norwegian
 * summary with a small standalone HTML page and a fixed identifier. The findings cover sampling
 * points, ring-line flow, pipe-separator shut-offs, dirt traps and pending simulations. Every
 * method is static and reads only its own arguments, so there is no shared state and calls may
 * come in any order. Most findings come in pairs, a "not available" and an "available" variant
 * that take the same argument and differ only in wording. The HTML head is repeated in full in
 * each method, so a layout change has to be made in every copy.
 */
using System;

namespace Talrovel.DitaTexte
{
	public static partial class DitaTextFactory
	{
		/// <summary>
		/// Reports that a PWC sampling point exists at the inlet of the named heater. The argument
		/// is interpolated into both the summary and the HTML paragraph. A null argument renders as
		/// an empty string in both places, so the sentence gets a gap instead of throwing.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText TW_PwcProbenahmestelleEintrittTweVorhanden(string trinkwassererwärmer)
		{
			// The constructor arguments are positional: summary text with a bracketed reference,
			// then the HTML page, then an identifier repeating the method name. In the $@ verbatim
			// literal, "" yields one quote character and {{ }} yield the literal CSS braces. The
			// page text starts with a line break because the literal opens right after $@". Its
			// lines sit at column zero, so no C# indentation ends up in the output. The paragraph
			// text comes from a nested interpolated string and leaves out the bracketed reference
			// that the summary carries.
			return new Talrovel.Messages.Contracts.DitaText(
				   $"PWC-prøvetakingspunkt tilgjengelig ved innløpet til {trinkwassererwärmer}. [DIN 1988-200 | avsnitt 3.9]",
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
        <p class=""p"">{$"PWC-prøvetakingspunkt tilgjengelig ved innløpet til {trinkwassererwärmer}."}</p>
    </div>
  </body>
</html>",

				   $"TW_PwcProbenahmestelleEintrittTweVorhanden");
		}


		/// <summary>
		/// Reports that no PWC sampling point exists downstream of the booster system named by the
		/// argument. The summary and the paragraph are separate literals and differ in wording ("i
		/// henhold til" against "etter"), so an edit to one sentence does not carry over to the
		/// other.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText TW_PwcProbenahmestelleNachDruckerhöhungsanlageNichtVorhanden(string druckerhöhungsanlage)
		{
			// Both sentences end with the negation "ikke tilgjengelig". That suffix is the only
			// part of the text that changes between this method and its "Vorhanden" counterpart;
			// the booster-system noun also differs between the two.
			return new Talrovel.Messages.Contracts.DitaText(
			   $"PWC-prøvetakingspunkt i henhold til trykkøkersystem {druckerhöhungsanlage} ikke tilgjengelig. [DIN EN 806-2 | avsnitt 12.2.5]",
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
        <p class=""p"">{$"PWC-prøvetakingspunkt etter trykkøkersystem {druckerhöhungsanlage} ikke tilgjengelig."}</p>
    </div>
  </body>
</html>",
			   $"TW_PwcProbenahmestelleNachDruckerhöhungsanlageNichtVorhanden");
		}

		/// <summary>
		/// Counterpart of the method above for the case where the sampling point downstream of the
		/// booster system exists. It takes the same single argument and differs only in its
		/// sentences. Which variant is reported is decided by the caller, since neither method
		/// tests anything.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText TW_PwcProbenahmestelleNachDruckerhöhungsanlageVorhanden(string druckerhöhungsanlage)
		{
			return new Talrovel.Messages.Contracts.DitaText(
			   $"PWC-prøvetakingspunkt i henhold til trykkøkningssystem {druckerhöhungsanlage} tilgjengelig. [DIN EN 806-2 | avsnitt 12.2.5]",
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
        <p class=""p"">{$"PWC-prøvetakingspunkt etter trykkøkningssystem {druckerhöhungsanlage} tilgjengelig."}</p>
    </div>
  </body>
</html>",
			   $"TW_PwcProbenahmestelleNachDruckerhöhungsanlageVorhanden");
		}

		/// <summary>
		/// Reports a missing PWC sampling point after the water-softening system named by the
		/// argument. The summary writes its reference as "Paragraf 12.2.5" where other methods
		/// write "avsnitt". The reference is plain text inside the literal, so nothing parses or
		/// checks it.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText TW_PwcProbenahmestelleNachWasserenthärtungsanlageNichtVorhanden(string wasserenthärtungsanlage)
		{
			// The HTML paragraph uses a different noun for the unit than the summary, because each
			// text is its own literal; both receive the same argument value. The third argument
			// below sits at column zero, which affects only the source layout, since whitespace
			// outside a literal is not part of any string.
			return new Talrovel.Messages.Contracts.DitaText(
			   $"PWC-prøvetakingspunkt etter avherdingssystem {wasserenthärtungsanlage} ikke tilgjengelig. [DIN EN 806-2 | Paragraf 12.2.5]",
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
        <p class=""p"">{$"PWC prøvetakingspunkt Etter avkalkingsanlegg {wasserenthärtungsanlage} ikke tilgjengelig."}</p>
    </div>
  </body>
</html>",
$"TW_PwcProbenahmestelleNachWasserenthärtungsanlageNichtVorhanden");
		}

		/// <summary>
		/// Available-variant of the water-softener finding, with the same argument and reference.
		/// The summary says "vannmykningssystem" while the paragraph says "avkalkingsanlegg", so
		/// text searches for one wording will not find the other.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText TW_PwcProbenahmestelleNachWasserenthärtungsanlageVorhanden(string wasserenthärtungsanlage)
		{
			return new Talrovel.Messages.Contracts.DitaText(
				   $"PWC-prøvetakingspunkt i henhold til vannmykningssystem {wasserenthärtungsanlage} tilgjengelig. [DIN EN 806-2 | Paragraf 12.2.5]",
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
        <p class=""p"">{$"PWC-prøvetakingspunkt etter avkalkingsanlegg {wasserenthärtungsanlage} tilgjengelig."}</p>
    </div>
  </body>
</html>",
			   $"TW_PwcProbenahmestelleNachWasserenthärtungsanlageVorhanden");
		}

		/// <summary>
		/// The parameter is spelled with "ae" while the method name uses "ä". The spelling matters
		/// only to callers that pass the argument by name.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText TW_PwcProbenahmestelleNachWasserzählerNichtVorhanden(string wasserzaehler)
		{
			// Here the summary and paragraph sentences match word for word, so the HTML paragraph
			// is the summary without its bracketed reference.
			return new Talrovel.Messages.Contracts.DitaText(
			   $"PWC prøvetakingspunkt i henhold til vannmåler {wasserzaehler} ikke tilgjengelig. [DIN EN 806-2 | Paragraf 12.2.5]",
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
        <p class=""p"">{$"PWC prøvetakingspunkt i henhold til vannmåler {wasserzaehler} ikke tilgjengelig."}</p>
    </div>
  </body>
</html>",
$"TW_PwcProbenahmestelleNachWasserzählerNichtVorhanden");
		}

		/// <summary>
		/// Available-variant of the water-meter finding. As in the method above, the paragraph
		/// repeats the summary sentence and drops only the reference tag.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText TW_PwcProbenahmestelleNachWasserzählerVorhanden(string wasserzaehler)
		{
			return new Talrovel.Messages.Contracts.DitaText(
			   $"PWC prøvetakingspunkt i henhold til vannmåler {wasserzaehler} tilgjengelig. [DIN EN 806-2 | Paragraf 12.2.5]",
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
        <p class=""p"">{$"PWC prøvetakingspunkt i henhold til vannmåler {wasserzaehler} tilgjengelig."}</p>
    </div>
  </body>
</html>",
			   $"TW_PwcProbenahmestelleNachWasserzählerVorhanden");
		}


		/// <summary>
		/// Reports a missing PWC sampling point upstream of the named booster system. The summary
		/// and paragraph use different words for the position, and both interpolate the same
		/// argument.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText TW_PwcProbenahmestelleVorDruckerhöhungsanlageNichtVorhanden(string druckerhöhungsanlage)
		{
			return new Talrovel.Messages.Contracts.DitaText(
			   $"PWC-prøvetakingspunkt før trykkøkningssystem {druckerhöhungsanlage} ikke tilgjengelig. [DIN EN 806-2 | avsnitt 12.2.5]",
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
        <p class=""p"">{$"PWC-prøvetakingspunkt oppstrøms for trykkøkningssystem {druckerhöhungsanlage} ikke tilgjengelig."}</p>
    </div>
  </body>
</html>",
   $"TW_PwcProbenahmestelleVorDruckerhöhungsanlageNichtVorhanden");
		}

     
		/// <summary>
		/// Available-variant of the upstream booster-system finding. Its summary and paragraph use
		/// the same wording, so only the reference tag sets them apart.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText TW_PwcProbenahmestelleVorDruckerhöhungsanlageVorhanden(string druckerhöhungsanlage)
		{
			return new Talrovel.Messages.Contracts.DitaText(
			   $"PWC-prøvetakingspunkt oppstrøms for trykkøkningssystem {druckerhöhungsanlage} tilgjengelig. [DIN EN 806-2 | Paragraf 12.2.5]",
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
        <p class=""p"">{$"PWC-prøvetakingspunkt oppstrøms for trykkøkningssystem {druckerhöhungsanlage} tilgjengelig."}</p>
    </div>
  </body>
</html>",
			   $"TW_PwcProbenahmestelleVorDruckerhöhungsanlageVorhanden");
		}

		/// <summary>
		/// Reports a missing PWC sampling point upstream of the named water softener. The summary's
		/// noun carries the definite ending "-en" and the paragraph's does not, again because the
		/// two texts are independent literals.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText TW_PwcProbenahmestelleVorWasserenthärtungsanlageNichtVorhanden(string wasserenthärtungsanlage)
		{
			return new Talrovel.Messages.Contracts.DitaText(
			   $"PWC-prøvetakingspunkt oppstrøms for vannmykneren {wasserenthärtungsanlage} ikke tilgjengelig. [DIN EN 806-2 | avsnitt 12.2.5]",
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
        <p class=""p"">{$"PWC-prøvetakingspunkt oppstrøms for vannmykner {wasserenthärtungsanlage} ikke tilgjengelig."}</p>
    </div>
  </body>
</html>",
			  $"TW_PwcProbenahmestelleVorWasserenthärtungsanlageNichtVorhanden");
		}

		/// <summary>
		/// Available-variant of the upstream water-softener finding. The summary calls the unit
		/// "vannmykningssystem" and the paragraph "avherdingsanlegget"; both get the same argument.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText TW_PwcProbenahmestelleVorWasserenthärtungsanlageVorhanden(string wasserenthärtungsanlage)
		{
			return new Talrovel.Messages.Contracts.DitaText(
			   $"PWC-prøvetakingspunkt før vannmykningssystem {wasserenthärtungsanlage} tilgjengelig. [DIN EN 806-2 | Paragraf 12.2.5]",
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
        <p class=""p"">{$"PWC-prøvetakingspunkt oppstrøms for avherdingsanlegget {wasserenthärtungsanlage} tilgjengelig."}</p>
    </div>
  </body>
</html>",
			   $"TW_PwcProbenahmestelleVorWasserenthärtungsanlageVorhanden");
		}

		/// <summary>
		/// Takes a section number string instead of a component name. It is printed in parentheses
		/// after "TS-nr.:" in the summary and "TS nr.:" in the paragraph, and it is not parsed. Any
		/// text is accepted as given, and an empty or null value leaves "(TS-nr.: )".
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText TW_PwhcProbenahmestelleAnbindungZirkusammelleitungNichtVorhanden(string teilstreckennummer)
		{
			return new Talrovel.Messages.Contracts.DitaText(
			   $"PWH-C prøvetakingspunkt ikke tilgjengelig for tilkobling til sirkulasjonsfordeler (TS-nr.: {teilstreckennummer}). [DIN EN 806-2 | avsnitt 12.2.5]",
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
        <p class=""p"">{$"PWH-C prøvetakingspunkt for tilkobling til sirkulasjonsmanifold (TS nr.: {teilstreckennummer}) er ikke tilgjengelig."}</p>
    </div>
  </body>
</html>",
   $"TW_PwhcProbenahmestelleAnbindungZirkusammelleitungNichtVorhanden");
		}

		/// <summary>
		/// Available-variant of the circulation-connection finding. The section number is placed
		/// inside the parentheses exactly as with the method above, and only the negation is
		/// removed from each sentence.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText TW_PwhcProbenahmestelleAnbindungZirkusammelleitungVorhanden(string teilstreckennummer)
		{
			return new Talrovel.Messages.Contracts.DitaText(
			   $"PWH-C prøvetakingspunkt tilgjengelig for tilkobling til sirkulasjonsfordeler (TS-nr.: {teilstreckennummer}). [DIN EN 806-2 | Paragraf 12.2.5]",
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
        <p class=""p"">{$"PWH-C prøvetakingspunkt for tilkobling til sirkulasjonsmanifold (TS nr.: {teilstreckennummer}) tilgjengelig."}</p>
    </div>
  </body>
</html>",
   $"TW_PwhcProbenahmestelleAnbindungZirkusammelleitungVorhanden");
		}


		/// <summary>
		/// Reports a missing PWH-C sampling point in the least favourable circulation circuit,
		/// identified by section number. Here the summary adds "er" before "ikke tilgjengelig" and
		/// the paragraph does not.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText TW_PwhcProbenahmestelleUngünstigsterZirkukreisNichtVorhanden(string teilstreckennummer)
		{
			return new Talrovel.Messages.Contracts.DitaText(
			   $"PWH-C-prøvetakingscelle i den minst gunstige sirkulasjonskretsen (TS-nr.: {teilstreckennummer}) er ikke tilgjengelig. [DIN EN 806-2 | avsnitt 12.2.5]",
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
        <p class=""p"">{$"PWH-C-prøvetakingscelle i den minst gunstige sirkulasjonskretsen (TS-nr.: {teilstreckennummer}) ikke tilgjengelig."}</p>
    </div>
  </body>
</html>",
   $"TW_PwhcProbenahmestelleUngünstigsterZirkukreisNichtVorhanden");
		}

		/// <summary>
		/// Available-variant of the least-favourable-circuit finding. In both texts the section
		/// number closes the sentence, so the parenthesis is followed directly by the period or the
		/// reference tag.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText TW_PwhcProbenahmestelleUngünstigsterZirkukreisVorhanden(string teilstreckennummer)
		{
			return new Talrovel.Messages.Contracts.DitaText(
			   $"PWH-C-prøvetakingscelle tilgjengelig i den minst gunstige sirkulasjonskretsen (TS-nr.: {teilstreckennummer}). [DIN EN 806-2 | Paragraf 12.2.5]",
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
        <p class=""p"">{$"PWH-C-prøvetakingscelle tilgjengelig i den minst gunstige sirkulasjonskretsen (TS-nr.: {teilstreckennummer})."}</p>
    </div>
  </body>
</html>",
   $"TW_PwhcProbenahmestelleUngünstigsterZirkukreisVorhanden");
		}

		/// <summary>
		/// Reports a missing PWH-C sampling point before the named circulation pump. This group
		/// cites "DIN 1988-200 | avsnitt 3.9" rather than the DIN EN 806-2 reference used by the
		/// other sampling-point methods. That reference, too, is fixed text.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText TW_PwhcProbenahmestelleVorZirkuPumpeNichtVorhanden(string pumpe)
		{
			return new Talrovel.Messages.Contracts.DitaText(
			   $"PWH-C prøvetakingspunkt før sirkulasjonspumpe {pumpe} ikke tilgjengelig. [DIN 1988-200 | avsnitt 3.9]",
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
        <p class=""p"">{$"PWH-C prøvetakingspunkt oppstrøms sirkulasjonspumpe {pumpe} ikke tilgjengelig."}</p>
    </div>
  </body>
</html>",
   $"TW_PwhcProbenahmestelleVorZirkuPumpeNichtVorhanden");
		}

		/// <summary>
		/// Available-variant of the circulation-pump finding. The same pump argument is
		/// interpolated into both sentences; the summary says "før" and the paragraph "oppstrøms".
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText TW_PwhcProbenahmestelleVorZirkuPumpeVorhanden(string pumpe)
		{
			return new Talrovel.Messages.Contracts.DitaText(
			   $"PWH-C prøvetakingspunkt før sirkulasjonspumpe {pumpe} tilgjengelig. [DIN 1988-200 | avsnitt 3.9]",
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
        <p class=""p"">{$"PWH-C prøvetakingspunkt oppstrøms sirkulasjonspumpe {pumpe} tilgjengelig."}</p>
    </div>
  </body>
</html>",
   $"TW_PwhcProbenahmestelleVorZirkuPumpeVorhanden");
		}

		/// <summary>
		/// Reports a missing PWH sampling point at the outlet of the named heater. The summary
		/// writes "utløpet til" and the paragraph "utløpet av", each built from its own
		/// interpolated literal.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText TW_PwhProbenahmestelleAustrittTweNichtVorhanden(string trinkwassererwärmer)
		{
			return new Talrovel.Messages.Contracts.DitaText(
			   $"PWH-prøvetakingspunkt ved utløpet til {trinkwassererwärmer} ikke tilgjengelig. [DIN 1988-200 | avsnitt 3.9]",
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
        <p class=""p"">{$"PWH-prøvetakingspunkt ved utløpet av {trinkwassererwärmer} ikke tilgjengelig."}</p>
    </div>
  </body>
</html>",
   $"TW_PwhProbenahmestelleAustrittTweNichtVorhanden");
		}


		/// <summary>
		/// Available-variant of the heater-outlet finding. It mirrors the inlet finding at the top
		/// but uses the PWH prefix and the outlet wording.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText TW_PwhProbenahmestelleAustrittTweVorhanden(string trinkwassererwärmer)
		{
			return new Talrovel.Messages.Contracts.DitaText(
			   $"PWH-prøvetakingspunkt tilgjengelig ved utløpet av {trinkwassererwärmer}. [DIN 1988-200 | avsnitt 3.9]",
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
        <p class=""p"">{$"PWH-prøvetakingspunkt tilgjengelig ved utløpet av {trinkwassererwärmer}."}</p>
    </div>
  </body>
</html>",
			   $"TW_PwhProbenahmestelleAustrittTweVorhanden");
		}

		/// <summary>
		/// Takes two strings that appear only in the summary: the required volume flow and an
		/// achieved share. The share is followed by a literal " %", so "35" prints as "35 %". A
		/// value that already contains the percent sign would show it twice.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText TW_RingNichtTurbulentDurchstroemt(string erforderlicherVolumenstrom, string erreichterAnteil)
		{
			// The HTML ignores both arguments and is a fixed checklist. The nested interpolated
			// string supplies only the opening words and the first <ul> tag; the list items,
			// headings and closing tags after it are literal verbatim text. The result is three
			// headed lists inside one <p>, closed together by the final "</ul></p>".
			return new Talrovel.Messages.Contracts.DitaText(
			   $"En turbulent strømning gjennom ringen resulterer i et nedstrøms uttrekk på {erforderlicherVolumenstrom} eller {erreichterAnteil} % av V bak strømningsdeleren. [TELVIRO]",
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
        <p class=""p"">{$"Vennligst sjekk: Geometrisk utforming     <ul>"}
  <li>Stemmer rørføringen på tegningen overens med den som faktisk er planlagt?</li>
  <li>Kan ringene deles for å redusere ringlengdene?</li>
  <li>Hvor mange forbrukere forsynes av ringledningen, og brukes det om nødvendig en stubbe med automatisk spyleanordning?</li>
</ul>Reduser motstanden i ringen     <ul>
  <li>Er alle lengder, nedbøyninger og vanninntakstemperaturer (hustilkobling) korrekt angitt?</li>
  <li>Er rørmaterialet som skal brukes, innstilt?</li>
  <li>Er rørmaterialet installert i stenger eller ruller?</li>
  <li>Skal det brukes bend eller rørdeler?</li>
  <li>Er T-stykkene planlagt i henhold til strømningsretningen? T-stykke i passasjen eller T-stykke i utløpet?</li>
  <li>Analyser trykktapene i ringledningen, og reduser om nødvendig strømningshastighetene i ringledningen.</li>
</ul>Øk avtappingen nedstrøms     <ul>
  <li>Velg strømningshastighetsbegrenseren på den automatiske spyleenheten.</li>
  <li>Koble til permanente forbrukere nedstrøms ringen.</li>
</ul></p>
    </div>
  </body>
</html>",
			   $"TW_RingNichtTurbulentDurchstroemt");
		}

		/// <summary>
		/// Single-argument variant for flow produced by a flushing device. Its summary carries no
		/// bracketed reference. Its HTML checklist matches the one above except for a few words, so
		/// a checklist change has to be made in both literals.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText TW_RingNichtTurbulentDurchstroemtVonSpueleinrichtung(string erforderlicherVolumenstrom)
		{
			// The argument is inserted into the summary as passed, with no formatting or unit
			// appended. Any unit must therefore already be part of the string; the HTML checklist
			// does not use the argument at all.
			return new Talrovel.Messages.Contracts.DitaText(
			   $"En turbulent strømning gjennom ringen er resultatet av en spylevolumstrøm på {erforderlicherVolumenstrom}).",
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
        <p class=""p"">{$"Vennligst sjekk: Geometrisk utforming     <ul>"}
  <li>Stemmer rørføringen på tegningen overens med den som faktisk er planlagt?</li>
  <li>Kan ringene deles for å redusere ringlengdene?</li>
  <li>Hvor mange forbrukere forsynes av ringkretsen, og brukes det om nødvendig en stubbe med automatisk spyleanordning?</li>
</ul>Reduser resistansene i ringen     <ul>
  <li>Er alle lengder, nedbøyninger og vanninntakstemperaturer (hustilkobling) korrekt angitt?</li>
  <li>Er rørmaterialet som skal brukes, innstilt?</li>
  <li>Er rørmaterialet installert i stenger eller ruller?</li>
  <li>Skal det brukes bend eller rørdeler?</li>
  <li>Er T-stykkene planlagt i henhold til strømningsretningen? T-stykke i passasjen eller T-stykke i utløpet?</li>
  <li>Analyser trykktapene i ringledningen, og reduser om nødvendig strømningshastighetene i ringledningen.</li>
</ul>Øk avtappingen nedstrøms     <ul>
  <li>Velg strømningshastighetsbegrenseren på den automatiske spyleenheten.</li>
  <li>Koble til permanente forbrukere nedstrøms ringen.</li>
</ul></p>
    </div>
  </body>
</html>",
			   $"TW_RingNichtTurbulentDurchstroemtVonSpueleinrichtung");
		}

		/// <summary>
		/// Takes no parameters. The summary is a regular string literal rather than an interpolated
		/// one, and every call still builds a new DitaText with identical content.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText TW_RohrTrennerAbsperrungFehlt()
		{
			// The HTML paragraph turns the finding into a recommendation from Telviro. The summary
			// states what is missing and tags it "[TELVIRO]", so the two texts carry different
			// sentences.
			return new Talrovel.Messages.Contracts.DitaText(
			   "Avstengningsventiler for vedlikeholdsarbeid finnes ikke direkte oppstrøms og nedstrøms for rørseparatoren. [TELVIRO]",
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
        <p class=""p"">{$"Telviro anbefaler at det planlegges en avstengning for vedlikeholdsarbeid oppstrøms og nedstrøms en rørseparator."}</p>
    </div>
  </body>
</html>",
			   $"TW_RohrTrennerAbsperrungFehlt");
		}

		/// <summary>
		/// Like the method above, takes nothing and returns fixed content. The summary states the
		/// requirement in imperative form ("må"), while the HTML paragraph repeats it as a
		/// recommendation.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText TW_SchmutzfaengerVorTrennstation()
		{
			return new Talrovel.Messages.Contracts.DitaText(
			   "Smussfangere må være plassert rett oppstrøms for en utskillerstasjon. [TELVIRO]",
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
        <p class=""p"">{$"Telviro anbefaler at det planlegges en smussfangbrønn oppstrøms en utskillerstasjon."}</p>
    </div>
  </body>
</html>",
			   $"TW_SchmutzfaengerVorTrennstation");
		}

		/// <summary>
		/// Reports that simulation has not yet been run for the statically regulated circulation
		/// system named by the argument. The name is wrapped in double quotes written as \" because
		/// this summary is a regular interpolated string, not a verbatim one. The third argument
		/// repeats the method name character for character.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText TW_Simualtionspflicht_statisch(string zirkulationsAnlage)
		{
			// Only the summary uses the system name. The HTML holds one fixed request to check the
			// circulation in the simulation, so it reads the same for every system.
			return new Talrovel.Messages.Contracts.DitaText(
			   $"Simuleringen er ennå ikke utført for det statisk regulerte sirkulasjonssystemet \"{zirkulationsAnlage}\".",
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
        <p class=""p"">{$"Vennligst sjekk sirkulasjonen i simuleringen."}</p>
    </div>
  </body>
</html>",
			   $"TW_Simualtionspflicht_statisch");
		}

		/// <summary>
		/// Thermal counterpart of the method above. Here the name comes first, wrapped in single
		/// quotes and followed directly by a colon with no space, so "Loop A" yields "'Loop
		/// A':Simuleringsberegningen ...".
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText TW_Simualtionspflicht_thermisch(string zirkulationsAnlage)
		{
			// The paragraph is one fixed three-sentence explanation that does not use the
			// argument. Like the static variant, neither text carries a bracketed reference.
			return new Talrovel.Messages.Contracts.DitaText(
			   $"'{zirkulationsAnlage}':Simuleringsberegningen må fortsatt utføres for å verifisere den hydroniske balanseringen fullt ut.",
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
        <p class=""p"">{$"Driftspunktene som er fastsatt i standarden, kan avvike fra de reelle driftspunktene. En fysisk simulering er derfor avgjørende for å sikre hydronisk balansering. Vennligst utfør simuleringen for sirkulasjonssystemet."}</p>
    </div>
  </body>
</html>",
			   $"TW_Simualtionspflicht_thermisch");
		}
	}
}
