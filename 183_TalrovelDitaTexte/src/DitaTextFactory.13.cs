/*
 * Builds ready-made Dutch messages for drinking-water installation checks. Each public static
 * method turns its string arguments into a new DitaText made of three parts: a one-line summary, a
 * complete HTML page with a longer explanation, and a key string spelled exactly like the method's
 * own name. The methods share no fields and do not call one another, so they can be called in any
 * order, and each call yields a fresh object. Arguments are only interpolated, never parsed or
 * checked, so the caller must format any numbers or names before the call. Every HTML page repeats
 * the same head block; only the paragraph inside the taskbody div varies.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
	
	public static partial class DitaTextFactory
	{
		/// <summary>
		/// Pairs with the Vorhanden method below: both take the same parameter and build the same
		/// page layout, and only the wording flips between absent and present. Example: "DEA-1"
		/// yields the summary "PWC-bemonsteringspunt volgens drukverhogingssysteem DEA-1 niet
		/// beschikbaar. [DIN EN 806-2 | Paragraaf 12.2.5]".
		/// </summary>
		public static DitaText TW_PwcProbenahmestelleNachDruckerhöhungsanlageNichtVorhanden(String druckerhöhungsanlage)
		{
			// The constructor takes its arguments in this order: summary, HTML page, key. The key
			// literal repeats the method name character for character, umlauts included, so
			// renaming the method does not rename the key; both must be edited together to keep
			// them matching.
			return new DitaText(
				$"PWC-bemonsteringspunt volgens drukverhogingssysteem {druckerhöhungsanlage} niet beschikbaar. [DIN EN 806-2 | Paragraaf 12.2.5]",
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
        <p class=""p"">{$"PWC-bemonsteringspunt na drukverhogingssysteem {druckerhöhungsanlage} niet beschikbaar."}</p>
    </div>
  </body>
</html>", 
				"TW_PwcProbenahmestelleNachDruckerhöhungsanlageNichtVorhanden");
			
		}

		/// <summary>
		/// The summary and the HTML paragraph are worded separately, each in its own interpolation,
		/// so a change of wording has to be made in both places.
		/// </summary>
		public static DitaText TW_PwcProbenahmestelleNachDruckerhöhungsanlageVorhanden(String druckerhöhungsanlage)
		{
			// The page template is a verbatim interpolated string. Its attribute quotes are
			// written doubled, and the CSS braces are doubled so that each prints as a single
			// brace. A single brace added anywhere in this template would be read as an
			// interpolation hole and fail to compile.
			return new DitaText(
				$"PWC-bemonsteringspunt volgens drukverhogingssysteem {druckerhöhungsanlage} beschikbaar. [DIN EN 806-2 | Paragraaf 12.2.5]",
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
        <p class=""p"">{$"PWC bemonsteringspunt na drukverhogingssysteem {druckerhöhungsanlage} beschikbaar."}</p>
    </div>
  </body>
</html>", 
				"TW_PwcProbenahmestelleNachDruckerhöhungsanlageVorhanden");
			
		}

		/// <summary>
		/// Same shape as the pressure-boosting pair above, but keyed on a water-softening plant
		/// name. The argument appears once in the summary and once in the HTML paragraph.
		/// </summary>
		public static DitaText TW_PwcProbenahmestelleNachWasserenthärtungsanlageNichtVorhanden(String wasserenthärtungsanlage)
		{
			// The paragraph content is itself an interpolated string; it is evaluated first and
			// then spliced into the outer template. The argument reaches the HTML exactly as
			// passed, with no encoding in this code, so characters such as < or & in a plant name
			// become part of the markup.
			return new DitaText(
				$"PWC monsternamepunt Na wateronthardingssysteem {wasserenthärtungsanlage} niet beschikbaar. [DIN EN 806-2 | Paragraaf 12.2.5]",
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
        <p class=""p"">{$"PWC monsternamepunt Na waterontharder {wasserenthärtungsanlage} niet beschikbaar."}</p>
    </div>
  </body>
</html>", 
				"TW_PwcProbenahmestelleNachWasserenthärtungsanlageNichtVorhanden");
			
		}

		/// <summary>
		/// The summary reads "Paragraaf." with a period while other methods read "Paragraaf". Each
		/// reference is its own literal, so text that should match across methods has to be
		/// compared by hand.
		/// </summary>
		public static DitaText TW_PwcProbenahmestelleNachWasserenthärtungsanlageVorhanden(String wasserenthärtungsanlage)
		{
			// Interpolating a null argument produces an empty string rather than throwing. A null
			// name therefore gives "wateronthardingssysteem  beschikbaar" with two spaces, and the
			// method still returns normally.
			return new DitaText(
				$"PWC-bemonsteringspunt volgens wateronthardingssysteem {wasserenthärtungsanlage} beschikbaar. [DIN EN 806-2 | Paragraaf. 12.2.5]",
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
        <p class=""p"">{$"PWC monsternamepunt na waterontharder {wasserenthärtungsanlage} beschikbaar."}</p>
    </div>
  </body>
</html>", 
				"TW_PwcProbenahmestelleNachWasserenthärtungsanlageVorhanden");
			
		}

		/// <summary>
		/// Identifies the meter only by the wasserzaehler string. No lookup or validation happens
		/// here, so whatever label the caller builds is shown to the reader as is.
		/// </summary>
		public static DitaText TW_PwcProbenahmestelleNachWasserzählerNichtVorhanden(String wasserzaehler)
		{
			// The HTML string opens with a line break straight after the quote and keeps every
			// line's source indentation as literal spaces, so the returned page starts with a
			// newline. Re-indenting this code changes the returned string.
			return new DitaText(
				$"PWC-bemonsteringspunt volgens watermeter {wasserzaehler} niet beschikbaar. [DIN EN 806-2 | Paragraaf. 12.2.5]",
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
        <p class=""p"">{$"PWC bemonsteringspunt volgens watermeter {wasserzaehler} niet beschikbaar."}</p>
    </div>
  </body>
</html>", 
				"TW_PwcProbenahmestelleNachWasserzählerNichtVorhanden");
			
		}

		/// <summary>
		/// Present-case counterpart of the meter method above, with the same single argument used
		/// in both texts.
		/// </summary>
		public static DitaText TW_PwcProbenahmestelleNachWasserzählerVorhanden(String wasserzaehler)
		{
			// The bracketed standard reference appears only in the summary. The HTML paragraph
			// leaves it out, so the page on its own does not show it.
			return new DitaText(
				$"PWC-bemonsteringspunt volgens watermeter {wasserzaehler} beschikbaar. [DIN EN 806-2 | Paragraaf. 12.2.5]",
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
        <p class=""p"">{$"PWC monsternamepunt volgens watermeter {wasserzaehler} beschikbaar."}</p>
    </div>
  </body>
</html>", 
				"TW_PwcProbenahmestelleNachWasserzählerVorhanden");
			
		}

		/// <summary>
		/// Counterpart for a sampling point before the pressure-boosting plant. The summary and the
		/// page share the argument but not the exact phrasing.
		/// </summary>
		public static DitaText TW_PwcProbenahmestelleVorDruckerhöhungsanlageNichtVorhanden(String druckerhöhungsanlage)
		{
			return new DitaText(
				$"PWC-bemonsteringspunt vóór drukverhogingssysteem {druckerhöhungsanlage} niet beschikbaar. [DIN EN 806-2 | Paragraaf 12.2.5]",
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
        <p class=""p"">{$"PWC-bemonsteringspunt stroomopwaarts van drukverhogingssysteem {druckerhöhungsanlage} niet beschikbaar."}</p>
    </div>
  </body>
</html>", 
				"TW_PwcProbenahmestelleVorDruckerhöhungsanlageNichtVorhanden");
			
		}

		/// <summary>
		/// Present-case partner of the method above. Here the summary and the paragraph carry the
		/// same sentence apart from the trailing reference.
		/// </summary>
		public static DitaText TW_PwcProbenahmestelleVorDruckerhöhungsanlageVorhanden(String druckerhöhungsanlage)
		{
			return new DitaText(
				$"PWC-bemonsteringspunt stroomopwaarts van drukverhogingssysteem {druckerhöhungsanlage} beschikbaar. [DIN EN 806-2 | Paragraaf 12.2.5]",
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
        <p class=""p"">{$"PWC-bemonsteringspunt stroomopwaarts van drukverhogingssysteem {druckerhöhungsanlage} beschikbaar."}</p>
    </div>
  </body>
</html>", 
				"TW_PwcProbenahmestelleVorDruckerhöhungsanlageVorhanden");
			
		}

		/// <summary>
		/// Absent case for a sampling point before the water-softening plant. The name is inserted
		/// once in each text.
		/// </summary>
		public static DitaText TW_PwcProbenahmestelleVorWasserenthärtungsanlageNichtVorhanden(String wasserenthärtungsanlage)
		{
			return new DitaText(
				$"PWC-bemonsteringspunt stroomopwaarts van waterontharder {wasserenthärtungsanlage} niet beschikbaar. [DIN EN 806-2 | Paragraaf. 12.2.5]",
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
        <p class=""p"">{$"PWC monsternamepunt stroomopwaarts van waterontharder {wasserenthärtungsanlage} niet beschikbaar."}</p>
    </div>
  </body>
</html>", 
				"TW_PwcProbenahmestelleVorWasserenthärtungsanlageNichtVorhanden");
			
		}

		/// <summary>
		/// Present case for the same position. Its summary and paragraph use different words for
		/// the plant, so searches over message text should not assume one term per method.
		/// </summary>
		public static DitaText TW_PwcProbenahmestelleVorWasserenthärtungsanlageVorhanden(String wasserenthärtungsanlage)
		{
			return new DitaText(
				$"PWC monsternamepunt vóór wateronthardingssysteem {wasserenthärtungsanlage} beschikbaar. [DIN EN 806-2 | Paragraaf 12.2.5]",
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
        <p class=""p"">{$"PWC monsternamepunt stroomopwaarts van waterontharder {wasserenthärtungsanlage} beschikbaar."}</p>
    </div>
  </body>
</html>", 
				"TW_PwcProbenahmestelleVorWasserenthärtungsanlageVorhanden");
			
		}

		/// <summary>
		/// The teilstreckennummer string is placed inside "(TS-nr.: …)"; for example, "12" gives
		/// "(TS-nr.: 12)". Because the value is a string, leading zeros or suffixes such as "12a"
		/// pass through unchanged.
		/// </summary>
		public static DitaText TW_PwhcProbenahmestelleAnbindungZirkusammelleitungNichtVorhanden(String teilstreckennummer)
		{
			return new DitaText(
				$"PWH-C monsternamepunt niet beschikbaar voor aansluiting op circulatieverdeler (TS-nr.: {teilstreckennummer}). [DIN EN 806-2 | Paragraaf. 12.2.5]",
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
        <p class=""p"">{$"PWH-C monsternamepunt voor aansluiting op circulatieverdeler (TS-nr.: {teilstreckennummer}) niet beschikbaar."}</p>
    </div>
  </body>
</html>", 
				"TW_PwhcProbenahmestelleAnbindungZirkusammelleitungNichtVorhanden");
			
		}

		/// <summary>
		/// Present case of the connection check. Its summary writes "TS-nr." and its paragraph
		/// writes "TS nr.", so the two texts differ in that label.
		/// </summary>
		public static DitaText TW_PwhcProbenahmestelleAnbindungZirkusammelleitungVorhanden(String teilstreckennummer)
		{
			return new DitaText(
				$"PWH-C monsternamepunt beschikbaar voor aansluiting op circulatieverdeler (TS-nr.: {teilstreckennummer}). [DIN EN 806-2 | Paragraaf. 12.2.5]",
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
        <p class=""p"">{$"PWH-C monsternamepunt voor aansluiting op circulatieverdeler (TS nr.: {teilstreckennummer}) beschikbaar."}</p>
    </div>
  </body>
</html>", 
				"TW_PwhcProbenahmestelleAnbindungZirkusammelleitungVorhanden");
			
		}

		/// <summary>
		/// Absent case for the circulation line named by the teilstreckennummer. Summary and
		/// paragraph share one sentence body.
		/// </summary>
		public static DitaText TW_PwhcProbenahmestelleUngünstigsterZirkukreisNichtVorhanden(String teilstreckennummer)
		{
			return new DitaText(
				$"PWH-C bemonsteringscel in de minst gunstige circulatieleiding (TS-nr.: {teilstreckennummer}) niet beschikbaar. [DIN EN 806-2 | Paragraaf. 12.2.5]",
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
        <p class=""p"">{$"PWH-C bemonsteringscel in de minst gunstige circulatieleiding (TS-nr.: {teilstreckennummer}) niet beschikbaar."}</p>
    </div>
  </body>
</html>", 
				"TW_PwhcProbenahmestelleUngünstigsterZirkukreisNichtVorhanden");
			
		}

		/// <summary>
		/// Present case of the same check. The summary places "beschikbaar" before the line
		/// reference, and the paragraph uses a different verb after it.
		/// </summary>
		public static DitaText TW_PwhcProbenahmestelleUngünstigsterZirkukreisVorhanden(String teilstreckennummer)
		{
			return new DitaText(
				$"PWH-C monsternamecel beschikbaar in de minst gunstige circulatieleiding (TS-nr.: {teilstreckennummer}). [DIN EN 806-2 | Paragraaf. 12.2.5]",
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
        <p class=""p"">{$"PWH-C bemonsteringscel aanwezig in de minst gunstige circulatieleiding (TS nr.: {teilstreckennummer})."}</p>
    </div>
  </body>
</html>", 
				"TW_PwhcProbenahmestelleUngünstigsterZirkukreisVorhanden");
			
		}

		/// <summary>
		/// The pump pair cites a different standard clause in its brackets than the sampling-point
		/// methods above. The bracket text is part of each literal, so changing the reference means
		/// editing both methods of the pair.
		/// </summary>
		public static DitaText TW_PwhcProbenahmestelleVorZirkuPumpeNichtVorhanden(String pumpe)
		{
			return new DitaText(
				$"PWH-C monsternamepunt voor circulatiepomp {pumpe} niet beschikbaar. [DIN 1988-200 | Paragraaf 3.9]",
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
        <p class=""p"">{$"PWH-C monsternamepunt stroomopwaarts van circulatiepomp {pumpe} niet beschikbaar."}</p>
    </div>
  </body>
</html>", 
				"TW_PwhcProbenahmestelleVorZirkuPumpeNichtVorhanden");
			
		}

		/// <summary>
		/// Present case for the pump position. The pump string is interpolated into the summary and
		/// the paragraph.
		/// </summary>
		public static DitaText TW_PwhcProbenahmestelleVorZirkuPumpeVorhanden(String pumpe)
		{
			return new DitaText(
				$"PWH-C monsternamepunt voor circulatiepomp {pumpe} beschikbaar. [DIN 1988-200 | Paragraaf 3.9]",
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
        <p class=""p"">{$"PWH-C monsternamepunt stroomopwaarts van circulatiepomp {pumpe} beschikbaar."}</p>
    </div>
  </body>
</html>", 
				"TW_PwhcProbenahmestelleVorZirkuPumpeVorhanden");
			
		}

		/// <summary>
		/// The trinkwassererwärmer string follows "uitlaat van" in both texts. A null value leaves
		/// "van  niet" with a doubled space.
		/// </summary>
		public static DitaText TW_PwhProbenahmestelleAustrittTweNichtVorhanden(String trinkwassererwärmer)
		{
			return new DitaText(
				$"PWH-bemonsteringspunt bij de uitlaat van {trinkwassererwärmer} niet beschikbaar. [DIN 1988-200 | Paragraaf 3.9]",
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
        <p class=""p"">{$"PWH monsternamepunt bij de uitlaat van {trinkwassererwärmer} niet beschikbaar."}</p>
    </div>
  </body>
</html>", 
				"TW_PwhProbenahmestelleAustrittTweNichtVorhanden");
			
		}

		/// <summary>
		/// Present case of the outlet check, built the same way as the method above.
		/// </summary>
		public static DitaText TW_PwhProbenahmestelleAustrittTweVorhanden(String trinkwassererwärmer)
		{
			return new DitaText(
				$"PWH-bemonsteringspunt beschikbaar bij de uitlaat van {trinkwassererwärmer}. [DIN 1988-200 | Paragraaf 3.9]",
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
        <p class=""p"">{$"PWH monsternamepunt beschikbaar bij de uitlaat van {trinkwassererwärmer}."}</p>
    </div>
  </body>
</html>", 
				"TW_PwhProbenahmestelleAustrittTweVorhanden");
			
		}

		/// <summary>
		/// Both arguments go only into the summary, in order: required flow first, then share. The
		/// HTML body is a fixed checklist that uses neither. Example: "0,5 l/s" and "40" give
		/// "extractie van 0,5 l/s of 40 % van de V". The percent sign is part of the literal, so a
		/// share that already ends in % prints it twice.
		/// </summary>
		public static DitaText TW_RingNichtTurbulentDurchstroemt(String erforderlicherVolumenstrom, String erreichterAnteil)
		{
			// The checklist is a verbatim interpolated string with no holes. Its line breaks, its
			// spaces before each ul and its three headings with bullet lists are copied into the
			// page exactly as written.
			return new DitaText(
				$"Een turbulente stroming door de ringleiding resulteert in een stroomafwaartse extractie van {erforderlicherVolumenstrom} of {erreichterAnteil} % van de V achter de stromingsdeler. [TELVIRO]",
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
        <p class=""p"">{$@"Controleer: Geometrisch ontwerp     <ul>
  <li>Komt het leidingtracé op de tekening overeen met het daadwerkelijk geplande tracé?</li>
  <li>Kunnen ringleidingen worden gesplitst om de ringlengtes te verkorten?</li>
  <li>Hoeveel verbruikers worden door de ringleiding gevoed, gebruik eventueel een aftakking met automatische spoelsystemen?</li>
</ul>Verminder weerstanden in de ringleiding     <ul>
  <li>Zijn alle lengtes, doorbuigingen en wateraanvoertemperaturen (huisaansluiting) correct ingevoerd?</li>
  <li>Is het te gebruiken leidingmateriaal ingesteld?</li>
  <li>Wordt het leidingmateriaal in staven of op rollen geïnstalleerd?</li>
  <li>Worden er bochten of koppelingen gebruikt?</li>
  <li>Zijn de T-stukken gepland volgens hun stroomrichting? T-stuk in de doorgang of T-stuk in de aansluiting?</li>
  <li>Analyseer de drukverliezen in de ringleiding en verlaag zo nodig de stroomsnelheden in de ringleiding.</li>
</ul>Stroomafwaartse aftakking vergroten     <ul>
  <li>Selecteer de flowbegrenzer op de automatische spoelsystemen.</li>
  <li>Sluit stroomafwaarts van de ringleiding permanente verbruikers aan.</li>
</ul>"}</p>
    </div>
  </body>
</html>", 
				"TW_RingNichtTurbulentDurchstroemt");
			
		}

		/// <summary>
		/// Single-argument variant for a flushing device. Its HTML checklist is a separate copy of
		/// the one above with small wording differences, so an edit to one list does not reach the
		/// other.
		/// </summary>
		public static DitaText TW_RingNichtTurbulentDurchstroemtVonSpueleinrichtung(String erforderlicherVolumenstrom)
		{
			// The summary has no bracketed reference and ends straight after the interpolated flow
			// value and the literal closing characters.
			return new DitaText(
				$@"Een turbulente stroming door de ringleiding is het gevolg van een spoelvolumestroom van {erforderlicherVolumenstrom}).",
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
        <p class=""p"">{$@"Controleer dit: Geometrisch ontwerp     <ul>
  <li>Komt het leidingtracé op de tekening overeen met het daadwerkelijk geplande tracé?</li>
  <li>Kunnen ringleidingen worden gesplitst om de ringlengtes te verkleinen?</li>
  <li>Hoeveel verbruikers worden door de ringleiding gevoed, gebruik eventueel een aftakking met automatische spoelsystemen?</li>
</ul>Verminder weerstanden in de ringleiding     <ul>
  <li>Zijn alle lengtes, doorbuigingen en wateraanvoertemperaturen (huisaansluiting) correct ingevoerd?</li>
  <li>Is het te gebruiken leidingmateriaal ingesteld?</li>
  <li>Wordt het leidingmateriaal in staven of op rollen geïnstalleerd?</li>
  <li>Worden er bochten of koppelingen gebruikt?</li>
  <li>Zijn de T-stukken gepland volgens hun stroomrichting? T-stuk in de doorgang of T-stuk in de aansluiting?</li>
  <li>Analyseer de drukverliezen in de ringleiding en verlaag indien nodig de stroomsnelheden in de ringleiding.</li>
</ul>Stroomafwaartse aftakking vergroten     <ul>
  <li>Selecteer de flowbegrenzer op de automatische spoelsystemen.</li>
  <li>Sluit stroomafwaarts van de ringleiding permanente verbruikers aan.</li>
</ul>"}</p>
    </div>
  </body>
</html>", 
				"TW_RingNichtTurbulentDurchstroemtVonSpueleinrichtung");
			
		}

		/// <summary>
		/// Takes no parameters, so every call returns the same text content, though still in a new
		/// DitaText instance.
		/// </summary>
		public static DitaText TW_RohrTrennerAbsperrungFehlt()
		{
			// The summary literal carries the $ prefix but has no holes, so its value is constant.
			return new DitaText(
				$"Voor onderhoudswerkzaamheden zijn afsluiters direct voor en na de leidingscheider niet beschikbaar. [TELVIRO]",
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
        <p class=""p"">{$"Telviro raadt aan om voor onderhoudswerkzaamheden zowel voor als achter een leidingafscheider een afsluiter te plannen."}</p>
    </div>
  </body>
</html>", 
				"TW_RohrTrennerAbsperrungFehlt");
			
		}

		/// <summary>
		/// Parameterless like the method above; it returns fixed text that recommends a filter
		/// before a separating station.
		/// </summary>
		public static DitaText TW_SchmutzfaengerVorTrennstation()
		{
			// Both texts are constant, and the key is the only part that identifies which check
			// produced the message.
			return new DitaText(
				$"Direct voor een scheidingsstation moeten filters worden geplaatst. [TELVIRO]",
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
        <p class=""p"">{$"Telviro raadt aan om voor een scheidingsstation een vuilfilter te plaatsen."}</p>
    </div>
  </body>
</html>", 
				"TW_SchmutzfaengerVorTrennstation");
			
		}

		/// <summary>
		/// The plant name appears, in single quotes, only in the summary. The HTML paragraph is a
		/// fixed instruction to check circulation in the simulation.
		/// </summary>
		public static DitaText TW_Simualtionspflicht_statisch(String zirkulationsAnlage)
		{
			// A name that contains a single quote is inserted as is, which makes the quoting in
			// the summary unbalanced.
			return new DitaText(
				$"De simulatie is nog niet uitgevoerd voor het statisch geregelde circulatiesysteem '{zirkulationsAnlage}'.",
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
        <p class=""p"">{$"Controleer de circulatie in de simulatie."}</p>
    </div>
  </body>
</html>", 
				"TW_Simualtionspflicht_statisch");
			
		}

		/// <summary>
		/// The name heads the summary and is followed by the literal characters quote and colon;
		/// for example, "Z1" gives "Z1':De simulatieberekening moet nog worden uitgevoerd…". The
		/// HTML paragraph is fixed and does not use the name.
		/// </summary>
		public static DitaText TW_Simualtionspflicht_thermisch(String zirkulationsAnlage)
		{
			// The page text is one constant sentence group explaining why a physical simulation is
			// needed, with no interpolation holes.
			return new DitaText(
				$"{zirkulationsAnlage}':De simulatieberekening moet nog worden uitgevoerd om de hydronische balancering volledig te verifiëren.",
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
        <p class=""p"">{$"De bedrijfspunten die in de norm zijn bepaald, kunnen afwijken van de werkelijke bedrijfspunten. Daarom is een fysieke simulatie absoluut noodzakelijk om de hydronische balancering te garanderen. Voer de simulatie uit voor het circulatiesysteem."}</p>
    </div>
  </body>
</html>", 
				"TW_Simualtionspflicht_thermisch");
			
		}

		/// <summary>
		/// The three strings, target first and then the lower and upper bounds, are placed as
		/// given; "3.2", "0.5" and "2.5" give "(doel: 3.2)" and "(KV-bereik: 0.5 - 2.5)". No
		/// comparison between them happens here, so the caller decides when this message applies.
		/// </summary>
		public static DitaText TW_StatischesRegulierVentilKonnteNichtEingestelltWerden(String kvSoll, String kvMin, String kvMax)
		{
			// The HTML page gives a general verification instruction and repeats none of the three
			// values, so the numbers appear only in the summary.
			return new DitaText(
				$"De vereiste KV-waarde (doel: {kvSoll}) uit de berekening kan niet worden ingesteld door de geselecteerde inregelafsluiter (KV-bereik: {kvMin} - {kvMax}).",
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
        <p class=""p"">{$"De hydronische balancering van het systeem moet worden geverifieerd met de simulatie."}</p>
    </div>
  </body>
</html>", 
				"TW_StatischesRegulierVentilKonnteNichtEingestelltWerden");
			
		}
	}
}
