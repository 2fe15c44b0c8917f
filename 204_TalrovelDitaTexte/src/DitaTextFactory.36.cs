/*
 * Builds message objects for piping, ventilation and drainage design checks. Each static method
 * formats its string arguments into a short Czech sentence, wraps a sentence in a fixed HTML page,
 * and passes both to the DitaText constructor together with a key equal to the method's name. The
 * HTML page links commonltr.css and sets the body font through an inline CSS rule. The methods
 * share no state, can be called in any order, and create a new object on each call. In most
 * methods the HTML paragraph repeats the short sentence; several instead hold a different remedy
 * text or a bullet list.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
	#pragma warning disable CA1814, CS1591, CA1508, CA1861

	public static partial class DitaTextFactory
	{
		/// <summary>
		/// Reports that no safety valve fits both the set pressure and the heat generator output.
		/// Both values are inserted exactly as passed, so AnsprechDruck "3 bar" and
		/// WaermeErzeugerLeistung "25 kW" give "...při nastaveném tlaku 3 bar výkonu generátoru
		/// tepla 25 kW..." in both texts. A null argument interpolates as an empty string rather
		/// than throwing.
		/// </summary>
		public static DitaText KeinPassendesSicherheitsventilGefunden(string AnsprechDruck, string WaermeErzeugerLeistung) {
			// The sentence is written twice: once as the first argument and again inside the
			// nested interpolation of the paragraph, so a wording change must be made in both
			// places to keep the plain and HTML texts in step. In the verbatim HTML string,
			// doubled quotes yield literal attribute quotes, and doubled braces keep the CSS body
			// rule from being read as a placeholder.
			return new DitaText($"Nebyl nalezen žádný pojistný ventil, který by mohl být provozován při nastaveném tlaku {AnsprechDruck} výkonu generátoru tepla {WaermeErzeugerLeistung} může být zajištěn.",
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
        <p class=""p"">{$"Nebyl nalezen žádný pojistný ventil, který by mohl být provozován při nastaveném tlaku {AnsprechDruck} výkonu generátoru tepla {WaermeErzeugerLeistung} může být zajištěn."}</p>
    </div>
  </body>
</html>", $"KeinPassendesSicherheitsventilGefunden");}
		/// <summary>
		/// Reports that no product was found for a pair of manufacturer ID and article number. Both
		/// arrive as strings, so any formatting of the ID or the number comes from the caller and
		/// is copied unchanged into both texts.
		/// </summary>
		public static DitaText KeinProduktFuerHerstellerIdUndArtikelnummerGefunden(string HerstellerId, string Artikelnummer) {
			// The third argument is an interpolated literal without placeholders, so it is simply
			// the method name as a constant string; renaming the method does not change it.
			return new DitaText($"Žádný výrobek s ID výrobce{HerstellerId}' a číslem výrobku{Artikelnummer}' se nepodařilo najít.",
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
        <p class=""p"">{$"Žádný výrobek s ID výrobce{HerstellerId}' a číslem výrobku{Artikelnummer}' se nepodařilo najít."}</p>
    </div>
  </body>
</html>", $"KeinProduktFuerHerstellerIdUndArtikelnummerGefunden");}
		/// <summary>
		/// Takes a single product link text and reports that no product was found for it.
		/// MehrAlsEinProduktGefunden further down covers the opposite case with the same parameter.
		/// </summary>
		public static DitaText KeinProduktGefunden(string ProduktLink) {
			// The stylesheet is referenced only by the relative name commonltr.css, so whether it
			// is found depends on where the rendered page is loaded from.
			return new DitaText($"Nebyl nalezen žádný produkt pro {ProduktLink} nalezeno.",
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
        <p class=""p"">{$"Nebyl nalezen žádný produkt pro {ProduktLink} nalezeno."}</p>
    </div>
  </body>
</html>", $"KeinProduktGefunden");}
		/// <summary>
		/// Reports that no pipe exists in the component's connection nominal size at the branch,
		/// and that routing continues in another size. The text already writes DN before each
		/// placeholder, so Bauteilnennweite "20" and Rohrnennweite "25" give "DN 20" and "DN 25";
		/// an argument that itself starts with DN would show the prefix twice.
		/// </summary>
		public static DitaText KeinRohrVerfuegbarInAnschlussnennweite(string Bauteilnennweite, string Rohrnennweite) {
			return new DitaText($"Žádné potrubí není k dispozici ve jmenovitém připojovacím průměru DN {Bauteilnennweite} v místě odbočení. Pokračujte s potrubím v DN {Rohrnennweite}.",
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
        <p class=""p"">{$"Žádné potrubí není k dispozici ve jmenovitém připojovacím průměru DN {Bauteilnennweite} v místě odbočení. Pokračujte s potrubím v DN {Rohrnennweite}."}</p>
    </div>
  </body>
</html>", $"KeinRohrVerfuegbarInAnschlussnennweite");}
		/// <summary>
		/// Same structure as the previous method, but for a manually fixed nominal size. With
		/// festgelegte_Nennweite "32" and Rohrnennweite "40", the texts read "DN 32" and "DN 40".
		/// </summary>
		public static DitaText KeinRohrVerfuegbarInManuellFestgelegterNennweite(string festgelegte_Nennweite, string Rohrnennweite) {
			return new DitaText($"Žádné potrubí není k dispozici v ručně definované jmenovité šířce DN {festgelegte_Nennweite}. Pokračujte s potrubím v DN {Rohrnennweite}.",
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
        <p class=""p"">{$"Žádné potrubí není k dispozici v ručně definované jmenovité šířce DN {festgelegte_Nennweite}. Pokračujte s potrubím v DN {Rohrnennweite}."}</p>
    </div>
  </body>
</html>", $"KeinRohrVerfuegbarInManuellFestgelegterNennweite");}
		/// <summary>
		/// Takes no arguments, so both texts are constant. The short text states that the return
		/// line has no non-return valve, while the HTML paragraph holds a different sentence
		/// requiring one to be installed to prevent wrong circulation.
		/// </summary>
		public static DitaText KeinRueckflussVerhinderer() {
			// Because the two texts differ here, editing the short sentence does not change the
			// HTML body; each must be kept up separately.
			return new DitaText($"Ve zpětném potrubí není žádná zpětná klapka.",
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
        <p class=""p"">{$"Aby nedošlo k nesprávné cirkulaci, je nutné do zpětného potrubí nainstalovat zpětnou klapku."}</p>
    </div>
  </body>
</html>", $"KeinRueckflussVerhinderer");}
		/// <summary>
		/// Constant message that the mixer bypass is not connected to any return section; the HTML
		/// repeats it word for word.
		/// </summary>
		public static DitaText KeinRuecklaufAnBypass() {
			return new DitaText($"Obtok směšovače není připojen k žádné zpětné podsekci.",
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
        <p class=""p"">{$"Obtok směšovače není připojen k žádné zpětné podsekci."}</p>
    </div>
  </body>
</html>", $"KeinRuecklaufAnBypass");}
		/// <summary>
		/// Reports that no safety valve exists for a given set pressure. Unlike
		/// KeinPassendesSicherheitsventilGefunden at the top, it carries only the pressure and not
		/// the heat output.
		/// </summary>
		public static DitaText KeinSicherheitsventilFuerAnsprechdruckGefunden(string AnsprechDruck) {
			return new DitaText($"Žádný pojistný ventil s nastaveným tlakem {AnsprechDruck} k dispozici.",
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
        <p class=""p"">{$"Žádný pojistný ventil s nastaveným tlakem {AnsprechDruck} k dispozici."}</p>
    </div>
  </body>
</html>", $"KeinSicherheitsventilFuerAnsprechdruckGefunden");}
		/// <summary>
		/// Medium names the fluid for which the drawing has no start component. It is placed after
		/// "složka", so Medium "topná voda" gives "...výchozí složka topná voda ve výkresu."
		/// </summary>
		public static DitaText KeinStartbauteilVorhanden(string Medium) {
			return new DitaText($"Pro médium neexistuje žádná výchozí složka {Medium} ve výkresu.",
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
        <p class=""p"">{$"Pro médium neexistuje žádná výchozí složka {Medium} ve výkresu."}</p>
    </div>
  </body>
</html>", $"KeinStartbauteilVorhanden");}
		/// <summary>
		/// Reports that no static balancing valve of the given product type covers a Kv value.
		/// Produkttyp and kvWert are both preformatted strings, so any unit or decimal separator
		/// comes from the caller.
		/// </summary>
		public static DitaText KeinStatischesRegulierventilVorhanden(string Produkttyp, string kvWert) {
			return new DitaText($"Žádný statický regulační ventil typu {Produkttyp} který by pokrýval hodnotu Kv {kvWert} hodnotu.",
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
        <p class=""p"">{$"Žádný statický regulační ventil typu {Produkttyp} který by pokrýval hodnotu Kv {kvWert} hodnotu."}</p>
    </div>
  </body>
</html>", $"KeinStatischesRegulierventilVorhanden");}
		/// <summary>
		/// Single-argument variant for thermal valves: only the product type is inserted, with no
		/// Kv value.
		/// </summary>
		public static DitaText KeinThermischesRegulierVentilVorhanden(string Produkttyp) {
			return new DitaText($"Žádný tepelný ventil typu {Produkttyp} nalezen.",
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
        <p class=""p"">{$"Žádný tepelný ventil typu {Produkttyp} nalezen."}</p>
    </div>
  </body>
</html>", $"KeinThermischesRegulierVentilVorhanden");}
		/// <summary>
		/// Reports that a characteristic curve could not be generated for Bauteil, and appends
		/// Message after "Chyba:". When Message is null, the text ends in "Chyba: " with nothing
		/// after it.
		/// </summary>
		public static DitaText KennlinieKonnteNichtErzeugtWerden(string Bauteil, string Message) {
			return new DitaText($"Charakteristická křivka pro {Bauteil} nebylo možné vygenerovat. Chyba: {Message}",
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
        <p class=""p"">{$"Charakteristická křivka pro {Bauteil} nebylo možné vygenerovat. Chyba: {Message}"}</p>
    </div>
  </body>
</html>", $"KennlinieKonnteNichtErzeugtWerden");}
		/// <summary>
		/// Reports that a short code for a single resistance is not supported; Kurzzeichen is shown
		/// verbatim between the surrounding words.
		/// </summary>
		public static DitaText KurzzeichenFuerEinzelwiderstandWirdNichtUnterstuetzt(string Kurzzeichen) {
			return new DitaText($"Zkratka {Kurzzeichen} pro jeden rezistor není podporována.",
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
        <p class=""p"">{$"Zkratka {Kurzzeichen} pro jeden rezistor není podporována."}</p>
    </div>
  </body>
</html>", $"KurzzeichenFuerEinzelwiderstandWirdNichtUnterstuetzt");}
		/// <summary>
		/// Constant collision message for rising or falling pipes. The HTML body does not restate
		/// the problem; it tells the user to remove the collision by changing the routing or the
		/// pipe sizing.
		/// </summary>
		public static DitaText LeitungenKollidieren() {
			return new DitaText($"Kolize mezi stoupajícími nebo klesajícími trubkami.",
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
        <p class=""p"">{$"Odstraňte kolizi úpravou vedení nebo dimenzování potrubí."}</p>
    </div>
  </body>
</html>", $"LeitungenKollidieren");}
		/// <summary>
		/// Counterpart to LeitungenKollidieren for the collision-free case. Its key carries the
		/// _Success suffix, so it differs from the failure message's key, and its two texts match.
		/// </summary>
		public static DitaText LeitungenKollidieren_Success() {
			return new DitaText($"Stoupající/padající potrubí byla plánována bez kolizí.",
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
        <p class=""p"">{$"Stoupající/padající potrubí byla plánována bez kolizí."}</p>
    </div>
  </body>
</html>", $"LeitungenKollidieren_Success");}
		/// <summary>
		/// Constant message that shafts may be at most 15 meters from the public sewer, with a
		/// cited standard clause in brackets. The 15 is fixed text, not a parameter, so changing
		/// the limit means editing the string, and the number in the method name would then no
		/// longer match.
		/// </summary>
		public static DitaText LetzterSchachtMaximal15MeterVonKanalanschluss() {
			// The HTML paragraph asks for cleaning plugs on the pipes rather than repeating the
			// distance rule, so the two texts cover different points.
			return new DitaText($"Šachty nesmí být umístěny dále než 15 metrů od veřejné kanalizace. [DIN 1986-100 | odst. 6.6]",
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
        <p class=""p"">{$"Musí být k dispozici čisticí zátky umožňující čištění potrubí."}</p>
    </div>
  </body>
</html>", $"LetzterSchachtMaximal15MeterVonKanalanschluss");}
		/// <summary>
		/// Constant rule that a ventilation line should join a stack from the side at 45 degrees;
		/// the HTML body only asks for the drawing to be adjusted.
		/// </summary>
		public static DitaText LueftungBenoetigt45GradEinleitung() {
			return new DitaText($"Boční připojení ventilace ke svodu by mělo být pod úhlem 45°.",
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
        <p class=""p"">{$"Podle toho upravte výkres."}</p>
    </div>
  </body>
</html>", $"LueftungBenoetigt45GradEinleitung");}
		/// <summary>
		/// Constant rule that a ventilation line must not start in waste water, except for bypass
		/// or recirculation venting. The HTML again holds only the request to adjust the drawing.
		/// </summary>
		public static DitaText LueftungDarfNichtInSwAnfangen() {
			return new DitaText($"Ventilační potrubí nesmí začínat v odpadní vodě, s výjimkou obtokového nebo recirkulačního větrání.",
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
        <p class=""p"">{$"Výkres odpovídajícím způsobem upravte."}</p>
    </div>
  </body>
</html>", $"LueftungDarfNichtInSwAnfangen");}
		/// <summary>
		/// Takes four preformatted strings: the velocity limit, the fixed nominal size, the
		/// velocity in the largest pipe and the volume flow. With "1.5 m/s", "50", "1.8 m/s" and "3
		/// m³/h", the short text reads "Max. Rychlost proudění 1.5 m/s ... DN 50 ... (1.8 m/s na 3
		/// m³/h)." None of the four values appears in the HTML, which holds a fixed checklist.
		/// </summary>
		public static DitaText MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschritten(string maximale_Fliessgeschwindigkeit, string festgelegte_Nennweite, string Fliessgeschwindigkeit_von_GroesstemRohr, string Volumenstrom) {
			// The arguments are used in declaration order. Since all four are strings, swapping
			// two at the call site still compiles and yields a sentence with the values in the
			// wrong places.
			return new DitaText($"Max. Rychlost proudění {maximale_Fliessgeschwindigkeit} je překročena při pevném jmenovitém průměru DN {festgelegte_Nennweite} je překročena ({Fliessgeschwindigkeit_von_GroesstemRohr} na {Volumenstrom}).",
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
        <p class=""p"">{$@"Zkontrolujte    <ul>
  <li>použité materiály potrubí</li>
  <li>určení jmenovitých průměrů</li>
  <li>objemové průtoky</li>
  <li>vedení potrubí</li>
</ul>"}</p>
    </div>
  </body>
</html>", $"MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschritten");}
		/// <summary>
		/// Variant of the previous method with an extra leading auswahlGrund, inserted right after
		/// "Max. rychlost proudění" and followed by "z" and the limit. The other four parameters
		/// keep their order, so each of them sits one position later than in the method above.
		/// </summary>
		public static DitaText MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschrittenTw(string auswahlGrund, string maximale_Fliessgeschwindigkeit, string festgelegte_Nennweite, string Fliessgeschwindigkeit_von_GroesstemRohr, string Volumenstrom) {
			// The paragraph content is a nested verbatim string whose line breaks and leading
			// spaces are copied into the HTML as written, and its ul element is placed inside the
			// p element. It contains no quotes or braces, so it needs no extra escaping.
			return new DitaText($"Max. rychlost proudění {auswahlGrund} z {maximale_Fliessgeschwindigkeit} je překročena při pevném jmenovitém průměru DN {festgelegte_Nennweite} je překročena ({Fliessgeschwindigkeit_von_GroesstemRohr} na {Volumenstrom}).",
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
        <p class=""p"">{$@"Zkontrolujte prosím    <ul>
  <li>použité materiály potrubí</li>
  <li>určení jmenovitých průměrů</li>
  <li>objemové průtoky</li>
  <li>vedení potrubí</li>
</ul>"}</p>
    </div>
  </body>
</html>", $"MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschrittenTw");}
		/// <summary>
		/// Reports that the maximum permitted differential pressure for a balancing valve is
		/// exceeded. Differenzdruck appears only in the short text; the HTML advises checking
		/// section lengths, pressure losses or valve positions.
		/// </summary>
		public static DitaText MaximalerDifferenzdruckFuerRegulierventilUeberschritten(string Differenzdruck) {
			// The remedy paragraph is a constant, so the HTML is the same for every Differenzdruck
			// value.
			return new DitaText($"Pro regulační ventil je maximální přípustný diferenční tlak {Differenzdruck} byl překročen.",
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
        <p class=""p"">{$"Zkontrolujte strukturu potrubní sítě s ohledem na délky úseků a tlakové ztráty nebo umístění regulačních ventilů.   "}</p>
    </div>
  </body>
</html>", $"MaximalerDifferenzdruckFuerRegulierventilUeberschritten");}
		/// <summary>
		/// Reports an exceeded maximum pressure loss at a thermostatic valve. The HTML explains
		/// that the noise limit is exceeded and lists three remedies in a nested verbatim list,
		/// none of which uses Differenzdruck.
		/// </summary>
		public static DitaText MaximalerDruckverlustFuerThermostatVentilUeberschritten(string Differenzdruck) {
			return new DitaText($"Maximální přípustná tlaková ztráta {Differenzdruck} je překročena na termostatickém ventilu.",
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
        <p class=""p"">{$@"V důsledku vysoké tlakové ztráty je překročena mezní hodnota hluku.     <ul>
  <li>Zkontrolujte strukturu potrubí</li>
  <li>Zkontrolujte nastavení výrobku na ventilu</li>
  <li>Zaveďte další regulační stupeň</li>
</ul>"}</p>
    </div>
  </body>
</html>", $"MaximalerDruckverlustFuerThermostatVentilUeberschritten");}
		/// <summary>
		/// Inserts three strings: the component type, the allowed count and the actual count.
		/// Bauteiltyp "ventilů", maximale_Anzahl "2" and tatsaechliche_Anzahl "3" give "(povoleno:
		/// 2, přítomno: 3)". The counts arrive as text, so nothing here compares them.
		/// </summary>
		public static DitaText MaximalZulaessigeAnzahlVonBauteilenImFliesswegUeberschritten(string Bauteiltyp, string maximale_Anzahl, string tatsaechliche_Anzahl) {
			return new DitaText($"Maximální přípustný počet {Bauteiltyp} překročen v průtokové cestě (povoleno: {maximale_Anzahl}, přítomno: {tatsaechliche_Anzahl})",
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
        <p class=""p"">{$"Maximální přípustný počet {Bauteiltyp} překročen v průtokové cestě (povoleno: {maximale_Anzahl}, přítomno: {tatsaechliche_Anzahl})"}</p>
    </div>
  </body>
</html>", $"MaximalZulaessigeAnzahlVonBauteilenImFliesswegUeberschritten");}
		/// <summary>
		/// Constant message that a bypass circuit may contain only one injection valve; the limit
		/// of 1 is fixed text, and the HTML repeats the sentence.
		/// </summary>
		public static DitaText MehrAls1Einspritzventil() {
			return new DitaText($"Obtokový okruh může obsahovat pouze 1 vstřikovací ventil.",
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
        <p class=""p"">{$"Obtokový okruh může obsahovat pouze 1 vstřikovací ventil."}</p>
    </div>
  </body>
</html>", $"MehrAls1Einspritzventil");}
		/// <summary>
		/// Constant message that an injection circuit may contain exactly one transition component
		/// to the injection line; the HTML repeats it unchanged.
		/// </summary>
		public static DitaText MehrAls1UebergangEinspritzleitungBauteil() {
			return new DitaText($"Vstřikovací obvod může obsahovat přesně pouze 1 přenosovou složku vstřikovacího vedení.",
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
        <p class=""p"">{$"Vstřikovací obvod může obsahovat přesně pouze 1 přenosovou složku vstřikovacího vedení."}</p>
    </div>
  </body>
</html>", $"MehrAls1UebergangEinspritzleitungBauteil");}
		/// <summary>
		/// Constant message that at most two ventilation ducts may leave a ventilation line. The
		/// HTML restates the same limit as an instruction to follow.
		/// </summary>
		public static DitaText MehrAls2AbgehendeLtLeitungen() {
			return new DitaText($"Z větracího potrubí mohou vycházet maximálně 2 větrací kanály.",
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
        <p class=""p"">{$"Dbejte na to, aby z nich nevycházely více než 2 ventilační kanály."}</p>
    </div>
  </body>
</html>", $"MehrAls2AbgehendeLtLeitungen");}
		/// <summary>
		/// Takes the medium of the return section and of the flow section, and inserts each
		/// directly before "-sekce". MediumRuecklaufTeilstrecke "A" and MediumVorlaufTeilstrecke
		/// "B" give "Jeden A-sekce ... jednomu B-sekce", so a value ending in a space would split
		/// the hyphenated word.
		/// </summary>
		public static DitaText MehrAlsEineTeilstreckeBeimUebergangVonVerzweigungAufSammelNetzwerk(string MediumRuecklaufTeilstrecke, string MediumVorlaufTeilstrecke) {
			return new DitaText($"Jeden {MediumRuecklaufTeilstrecke}-sekce může být připojena pouze k jednomu {MediumVorlaufTeilstrecke}-sekce může být připojena.",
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
        <p class=""p"">{$"Jeden {MediumRuecklaufTeilstrecke}-sekce může být připojena pouze k jednomu {MediumVorlaufTeilstrecke}-sekce může být připojena."}</p>
    </div>
  </body>
</html>", $"MehrAlsEineTeilstreckeBeimUebergangVonVerzweigungAufSammelNetzwerk");}
		/// <summary>
		/// Opposite case to KeinProduktGefunden: reports that more than one product matched
		/// ProduktLink, using the same parameter and the same page layout.
		/// </summary>
		public static DitaText MehrAlsEinProduktGefunden(string ProduktLink) {
			return new DitaText($"Více než jeden produkt pro {ProduktLink} nalezeno.",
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
        <p class=""p"">{$"Více než jeden produkt pro {ProduktLink} nalezeno."}</p>
    </div>
  </body>
</html>", $"MehrAlsEinProduktGefunden");}
		/// <summary>
		/// Constant message that at least one connection of the component cannot be assigned
		/// unambiguously to a layer, with the advice to connect only components on the same layer.
		/// The HTML repeats both sentences.
		/// </summary>
		public static DitaText MindestensEinAnschlussDesBauteilsKannKeinemLayerZugeordnetWerden() {
			return new DitaText($"Alespoň jedno spojení komponenty nelze jednoznačně přiřadit k vrstvě. Propojujte pouze komponenty stejné vrstvy.",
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
        <p class=""p"">{$"Alespoň jedno spojení komponenty nelze jednoznačně přiřadit k vrstvě. Propojujte pouze komponenty stejné vrstvy."}</p>
    </div>
  </body>
</html>", $"MindestensEinAnschlussDesBauteilsKannKeinemLayerZugeordnetWerden");}
	}
}
