/*
 * Builds English message texts as DitaText values: each static method passes a one-line plain-text
 * message, an HTML page wrapping a single paragraph, and a key string equal to its own method
 * name. The methods share no state. Each call builds a new value from fixed wording plus any
 * arguments. In the verbatim HTML template, doubled quotes produce literal quotes and doubled
 * braces keep the CSS rule's braces out of interpolation.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte {
	public static partial class DitaTextFactory {
		public static DitaText ZirkulationsvolumenstromVerteilungKannNichtBerechnetWerden(string Fehlermeldung, string Durchgangsteilstrecke) {
			// Both the plain text and the HTML paragraph hold the same sentence, with the error
			// message and passage section inserted unchanged into each.
			return new DitaText (
				$"Circulation volume flow distribution cannot be calculated: {Fehlermeldung} Passage section: {Durchgangsteilstrecke}.",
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
        <p class=""p"">{$"Circulation volume flow distribution cannot be calculated: {Fehlermeldung} Passage section: {Durchgangsteilstrecke}."}</p>
    </div>
  </body>
</html>", 
				"ZirkulationsvolumenstromVerteilungKannNichtBerechnetWerden");
		}

		public static DitaText ZuGeringerFliesswegDruckEntnahmeFliessweg_Success()
		{
			// Takes no arguments. The bracketed standard reference appears only in the plain text,
			// and the HTML paragraph drops it.
			return new DitaText(
				$"The required minimum flow pressure is maintained at all tapping points. [DIN 1988-300 | Para. 5.2.1]",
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
        <p class=""p"">{$"The required minimum flow pressure is maintained at all tapping points."}</p>
    </div>
  </body>
</html>",
				"ZuGeringerFliesswegDruckEntnahmeFliessweg_Success");
		}

		public static DitaText ZuGrosseMischverbraucherDruckdifferenz(string maxdppwcpwh, string druckdifferenz)
		{
			// Only the plain text shows the limit and the measured difference, for example "...PWC
			// / PWH of 1.0 bar was exceeded. (1.3 bar)". The HTML gives a fixed recommendation
			// with neither value.
			return new DitaText(
				$"The maximum difference in flow pressures PWC / PWH of {maxdppwcpwh} was exceeded. ({druckdifferenz}) [DIN EN 806-2 | Para. 9.3]",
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
        <p class=""p"">{$"To ensure that the mixing valve functions correctly, it is recommended that the maximum difference in the flow pressures of the tapping flow paths is observed."}</p>
    </div>
  </body>
</html>",
				"ZuGrosseMischverbraucherDruckdifferenz");
		}

		public static DitaText ZuGrosseRingNennweite(string nennweite)
		{
			// The nominal diameter appears only in the plain text. The HTML wording is fixed,
			// including the DN20 limit. Its inner string is a regular interpolated string, so the
			// \r\n escapes become real line breaks around the list items placed inside the
			// paragraph.
			return new DitaText(
				$"Nominal diameter of the ring main {nennweite}.",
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
        <p class=""p"">{$"To increase the effectiveness of the flow splitter, we recommend dimensioning nominal widths of max. DN20 in the ring. <ul>\r\n  <li>Divide the consumers into several short rings.</li>\r\n  <li>Change the pipe routing to shorten the sections.</li>\r\n  <li>Reduce the individual resistances in the pipe system.</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>",
				"ZuGrosseRingNennweite");
		}

		public static DitaText ZuGrosserRingVolumenstrom(string maxVolumenstrom)
		{
			// The maximum flow rate is inserted into both texts, and the HTML repeats it after the
			// ΣVR_max label.
			return new DitaText(
				$"The total flow rate of the ring main is greater than {maxVolumenstrom}.",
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
        <p class=""p"">{$"Hygienic flow through the ring main cannot be ensured if the total flow rate is too high (ΣVR_max {maxVolumenstrom})."}</p>
    </div>
  </body>
</html>",
				"ZuGrosserRingVolumenstrom");
		}
	}
}
