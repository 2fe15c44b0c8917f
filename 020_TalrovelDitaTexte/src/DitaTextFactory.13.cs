/*
 * Builds Spanish-language diagnostic messages about pipes, valves, mixers and ventilation lines,
 * each returned as a DitaText made of a one-line summary, a small HTML page and the factory
 * method's own name. Every method is static, keeps no state and needs no call order: it only
 * formats its string arguments into fixed templates and returns a new object. Each HTML page
 * repeats the same head section and puts a single paragraph in the body. That paragraph either
 * echoes the summary or gives a remedy or reason in its place. Some paragraphs embed bulleted
 * lists as CRLF-separated ul markup.
 */
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
		/// <summary>
		/// Reports that the manually fixed nominal size has no pipe and names the size used
		/// instead. Both arguments follow a literal DN prefix, so callers pass bare numbers: "50"
		/// and "65" give "DN 50 definido manualmente. Continuar con tubería en DN 65."
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText KeinRohrVerfuegbarInManuellFestgelegterNennweite(string festgelegte_Nennweite, string Rohrnennweite)
		{
			// The summary and the paragraph come from identical interpolated text, so a wording
			// change must be made in both to keep the plain and HTML forms in step. A null
			// argument interpolates as an empty string, leaving "DN  definido".
			return new Talrovel.Messages.Contracts.DitaText($"No hay tubería disponible en el diámetro nominal DN {festgelegte_Nennweite} definido manualmente. Continuar con tubería en DN {Rohrnennweite}.",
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
        <p class=""p"">{$"No hay tubería disponible en el diámetro nominal DN {festgelegte_Nennweite} definido manualmente. Continuar con tubería en DN {Rohrnennweite}."}</p>
    </div>
  </body>
</html>", nameof(KeinRohrVerfuegbarInManuellFestgelegterNennweite));
		}
		/// <summary>
		/// Takes no arguments, so each call builds a new DitaText with the same fixed wording.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText KeinRueckflussVerhinderer()
		{
			// The summary states the fault, no disconnector in the return line, while the HTML
			// paragraph gives the reason one is needed, so the two texts are not interchangeable.
			return new Talrovel.Messages.Contracts.DitaText("No hay desconector en la tubería de retorno.",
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
        <p class=""p"">{$"Para evitar una circulación incorrecta, es imprescindible prever un desconector en la tubería de retorno."}</p>
    </div>
  </body>
</html>", nameof(KeinRueckflussVerhinderer));
		}
		/// <summary>
		/// Fixed message for a mixer bypass that reaches no return subsection; the summary and the
		/// paragraph carry the same sentence.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText KeinRuecklaufAnBypass()
		{
			// In the verbatim outer string each doubled quote becomes one quote and each doubled
			// brace becomes a literal brace, which keeps the CSS rule from being read as an
			// interpolation hole.
			return new Talrovel.Messages.Contracts.DitaText("La derivación del mezclador no está conectada a ningún subtramo de retorno.",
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
        <p class=""p"">{$"La derivación del mezclador no está conectada a ningún subtramo de retorno."}</p>
    </div>
  </body>
</html>", nameof(KeinRuecklaufAnBypass));
		}
		/// <summary>
		/// AnsprechDruck is inserted with no unit of its own, so the caller's string must already
		/// carry it, e.g. "3 bar" gives "presión de respuesta de 3 bar."
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText KeinSicherheitsventilFuerAnsprechdruckGefunden(string AnsprechDruck)
		{
			// The nested interpolated string inside the paragraph is evaluated and its result
			// placed between the p tags. Here it repeats the summary, so the argument appears
			// twice in the output.
			return new Talrovel.Messages.Contracts.DitaText($"No se dispone de una válvula de seguridad con una presión de respuesta de {AnsprechDruck}.",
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
        <p class=""p"">{$"No se dispone de una válvula de seguridad con una presión de respuesta de {AnsprechDruck}."}</p>
    </div>
  </body>
</html>", nameof(KeinSicherheitsventilFuerAnsprechdruckGefunden));
		}
		/// <summary>
		/// Medium names the medium for which the drawing has no start component.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText KeinStartbauteilVorhanden(string Medium)
		{
			// A null or empty Medium yields "para el medio ." with nothing before the period, in
			// both the summary and the paragraph.
			return new Talrovel.Messages.Contracts.DitaText($"En el dibujo no hay ningún componente de partida para el medio {Medium}.",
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
        <p class=""p"">{$"En el dibujo no hay ningún componente de partida para el medio {Medium}."}</p>
    </div>
  </body>
</html>", nameof(KeinStartbauteilVorhanden));
		}
		/// <summary>
		/// Takes the product type searched and the Kv value that no valve of that type covers. Both
		/// are plain strings, so number formatting of the Kv value is left to the caller.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText KeinStatischesRegulierventilVorhanden(string Produkttyp, string kvWert)
		{
			// The nameof argument is the compile-time text
			// "KeinStatischesRegulierventilVorhanden", so renaming the method changes the third
			// value handed to DitaText.
			return new Talrovel.Messages.Contracts.DitaText($"No está disponible ninguna válvula de regulación estática del tipo {Produkttyp} que cubra el valor Kv {kvWert}.",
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
        <p class=""p"">{$"No está disponible ninguna válvula de regulación estática del tipo {Produkttyp} que cubra el valor Kv {kvWert}."}</p>
    </div>
  </body>
</html>", nameof(KeinStatischesRegulierventilVorhanden));
		}
		/// <summary>
		/// Message for a thermal valve of the given product type that was not found; Produkttyp is
		/// echoed unchanged in both outputs.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText KeinThermischesRegulierVentilVorhanden(string Produkttyp)
		{
			return new Talrovel.Messages.Contracts.DitaText($"No se ha encontrado ninguna válvula térmica del tipo {Produkttyp}.",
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
        <p class=""p"">{$"No se ha encontrado ninguna válvula térmica del tipo {Produkttyp}."}</p>
    </div>
  </body>
</html>", nameof(KeinThermischesRegulierVentilVorhanden));
		}
		/// <summary>
		/// Message is placed after "Error:" and no period is added, so the sentence ends with
		/// whatever the caller passes.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText KennlinieKonnteNichtErzeugtWerden(string Bauteil, string Message)
		{
			// Bauteil and Message appear in both outputs; an empty Message leaves the summary
			// ending in "Error: ".
			return new Talrovel.Messages.Contracts.DitaText($"No se ha podido generar la curva característica para {Bauteil}. Error: {Message}",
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
        <p class=""p"">{$"No se ha podido generar la curva característica para {Bauteil}. Error: {Message}"}</p>
    </div>
  </body>
</html>", nameof(KennlinieKonnteNichtErzeugtWerden));
		}
		/// <summary>
		/// Rejects an abbreviation for a single resistance; Kurzzeichen is echoed unchanged inside
		/// both texts.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText KurzzeichenFuerEinzelwiderstandWirdNichtUnterstuetzt(string Kurzzeichen)
		{
			return new Talrovel.Messages.Contracts.DitaText($"No se admite la abreviatura {Kurzzeichen} para una sola resistencia.",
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
        <p class=""p"">{$"No se admite la abreviatura {Kurzzeichen} para una sola resistencia."}</p>
    </div>
  </body>
</html>", nameof(KurzzeichenFuerEinzelwiderstandWirdNichtUnterstuetzt));
		}
		/// <summary>
		/// Failure side of the collision check. The summary reports a collision between rising and
		/// falling lines, and the paragraph asks for a routing or sizing change.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText LeitungenKollidieren()
		{
			return new Talrovel.Messages.Contracts.DitaText("Colisión entre tuberías ascendentes y descendentes.",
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
        <p class=""p"">{$"Elimine la colisión ajustando el trazado o el dimensionado de las tuberías."}</p>
    </div>
  </body>
</html>", nameof(LeitungenKollidieren));
		}
		/// <summary>
		/// Positive result of the same check, with matching summary and paragraph. The _Success
		/// suffix also reaches the third argument through nameof.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText LeitungenKollidieren_Success()
		{
			return new Talrovel.Messages.Contracts.DitaText("Las tuberías ascendentes/descendentes se planificaron sin colisiones.",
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
        <p class=""p"">{$"Las tuberías ascendentes/descendentes se planificaron sin colisiones."}</p>
    </div>
  </body>
</html>", nameof(LeitungenKollidieren_Success));
		}
		/// <summary>
		/// The 15 metre limit is fixed text in the summary and also part of the method name that
		/// nameof passes on; no argument can change it.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText LetzterSchachtMaximal15MeterVonKanalanschluss()
		{
			// The summary ends with a bracketed standard reference, while the paragraph speaks of
			// cleaning openings, so the HTML form does not repeat the distance rule.
			return new Talrovel.Messages.Contracts.DitaText("Los pozos de registro no deben estar situados a más de 15 metros del alcantarillado público. [DIN 1986-100 | Párr. 6.6]",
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
        <p class=""p"">{$"Deben preverse tapones de limpieza para poder limpiar las tuberías."}</p>
    </div>
  </body>
</html>", nameof(LetzterSchachtMaximal15MeterVonKanalanschluss));
		}
		/// <summary>
		/// The 45° requirement appears only in the summary; the paragraph just asks for the drawing
		/// to be adapted.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText LueftungBenoetigt45GradEinleitung()
		{
			return new Talrovel.Messages.Contracts.DitaText("La conexión lateral de la ventilación a un tubo de bajada debe tener un ángulo de 45°.",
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
        <p class=""p"">{$"Por favor, adapte el dibujo en consecuencia."}</p>
    </div>
  </body>
</html>", nameof(LueftungBenoetigt45GradEinleitung));
		}
		/// <summary>
		/// Follows the same split as LueftungBenoetigt45GradEinleitung: the rule goes in the
		/// summary, and a generic request to change the drawing goes in the paragraph.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText LueftungDarfNichtInSwAnfangen()
		{
			return new Talrovel.Messages.Contracts.DitaText("Los conductos de ventilación no pueden arrancar en aguas residuales, excepto en el caso de ventilación de derivación o bypass de ventilación",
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
        <p class=""p"">{$"Por favor, modifique el dibujo en consecuencia."}</p>
    </div>
  </body>
</html>", nameof(LueftungDarfNichtInSwAnfangen));
		}
		/// <summary>
		/// Four bare strings fill the summary in order: limit speed, fixed DN, speed in the largest
		/// pipe and volume flow. For example, "2 m/s", "25", "2,4 m/s" and "1,2 l/s" give "de 2 m/s
		/// con el diámetro nominal especificado DN 25 (2,4 m/s con 1,2 l/s)."
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschritten(string maximale_Fliessgeschwindigkeit, string festgelegte_Nennweite, string Fliessgeschwindigkeit_von_GroesstemRohr, string Volumenstrom)
		{
			// The paragraph holds a checklist as ul markup in a regular interpolated string. The
			// \r\n sequences there become real CR LF characters inside the p element. None of the
			// four arguments appear in the HTML form.
			return new Talrovel.Messages.Contracts.DitaText($"Máx. Se supera la velocidad máxima de flujo de {maximale_Fliessgeschwindigkeit} con el diámetro nominal especificado DN {festgelegte_Nennweite} ({Fliessgeschwindigkeit_von_GroesstemRohr} con {Volumenstrom}).",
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
        <p class=""p"">{$"Por favor, compruebe    <ul>\r\n  <li>los materiales de tubería utilizados</li>\r\n  <li>la determinación de los diámetros nominales</li>\r\n  <li>los caudales</li>\r\n  <li>el trazado de la tubería</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>", nameof(MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschritten));
		}
		/// <summary>
		/// Variant of the preceding method with a leading auswahlGrund argument, placed right after
		/// "Velocidad de flujo". The other four arguments keep the same order as in the untagged
		/// variant.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschrittenTw(string auswahlGrund, string maximale_Fliessgeschwindigkeit, string festgelegte_Nennweite, string Fliessgeschwindigkeit_von_GroesstemRohr, string Volumenstrom)
		{
			// The checklist paragraph matches the untagged variant apart from its opening words.
			return new Talrovel.Messages.Contracts.DitaText($"Máx. Velocidad de flujo {auswahlGrund} de {maximale_Fliessgeschwindigkeit} es excedida para el diámetro nominal especificado DN {festgelegte_Nennweite} ({Fliessgeschwindigkeit_von_GroesstemRohr} para {Volumenstrom}).",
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
        <p class=""p"">{$"Compruebe    <ul>\r\n  <li>los materiales de tubería utilizados</li>\r\n  <li>la determinación de los diámetros nominales</li>\r\n  <li>los caudales</li>\r\n  <li>el trazado de la tubería</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>", nameof(MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschrittenTw));
		}
		/// <summary>
		/// The summary presents Differenzdruck as the permitted maximum, not the value reached. The
		/// paragraph uses no argument and only suggests what to check.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText MaximalerDifferenzdruckFuerRegulierventilUeberschritten(string Differenzdruck)
		{
			// The nested literal ends with trailing spaces, which end up inside the p element
			// before its closing tag.
			return new Talrovel.Messages.Contracts.DitaText($"Se ha superado la presión diferencial máxima admisible de {Differenzdruck} para la válvula reguladora.",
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
        <p class=""p"">{$"Por favor, compruebe la estructura de la red de tuberías con respecto a las longitudes de las secciones y las pérdidas de presión o el posicionamiento de las válvulas reguladoras.   "}</p>
    </div>
  </body>
</html>", nameof(MaximalerDifferenzdruckFuerRegulierventilUeberschritten));
		}
		/// <summary>
		/// Takes the same single argument as the preceding method, but the text speaks of pressure
		/// loss at a thermostatic valve. The paragraph ties the excess to a noise limit and lists
		/// three actions.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText MaximalerDruckverlustFuerThermostatVentilUeberschritten(string Differenzdruck)
		{
			return new Talrovel.Messages.Contracts.DitaText($"Se sobrepasa la pérdida de carga máxima admisible de {Differenzdruck} en la válvula termostática.",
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
        <p class=""p"">{$"Se supera el límite de ruido debido a la elevada pérdida de presión.     <ul>\r\n  <li>Compruebe la estructura de las tuberías</li>\r\n  <li>Compruebe el ajuste de producto de la válvula</li>\r\n  <li>Introduzca otro nivel de control</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>", nameof(MaximalerDruckverlustFuerThermostatVentilUeberschritten));
		}
		/// <summary>
		/// Takes three strings: component type, allowed count and actual count, e.g. "válvulas",
		/// "2", "3" give "(permitido: 2, disponible: 3)". The code does not compare the counts, so
		/// it formats whatever it is given.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText MaximalZulaessigeAnzahlVonBauteilenImFliesswegUeberschritten(string Bauteiltyp, string maximale_Anzahl, string tatsaechliche_Anzahl)
		{
			return new Talrovel.Messages.Contracts.DitaText($"Se ha superado el número máximo permitido de {Bauteiltyp} en el paso de caudal (permitido: {maximale_Anzahl}, disponible: {tatsaechliche_Anzahl})",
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
        <p class=""p"">{$"Se ha superado el número máximo permitido de {Bauteiltyp} en el paso de caudal (permitido: {maximale_Anzahl}, disponible: {tatsaechliche_Anzahl})"}</p>
    </div>
  </body>
</html>", nameof(MaximalZulaessigeAnzahlVonBauteilenImFliesswegUeberschritten));
		}
		/// <summary>
		/// Fixed text requiring exactly one injection valve in the bypass circuit; the sentence is
		/// identical in both outputs.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText MehrAls1Einspritzventil()
		{
			return new Talrovel.Messages.Contracts.DitaText("El circuito de derivación sólo puede contener exactamente 1 válvula de inyección.",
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
        <p class=""p"">{$"El circuito de derivación sólo puede contener exactamente 1 válvula de inyección."}</p>
    </div>
  </body>
</html>", nameof(MehrAls1Einspritzventil));
		}
		/// <summary>
		/// Fixed text for more than one transfer component in the injection circuit; the sentence
		/// is identical in both outputs.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText MehrAls1UebergangEinspritzleitungBauteil()
		{
			return new Talrovel.Messages.Contracts.DitaText("El circuito de inyección sólo puede contener exactamente 1 componente de tubería de inyección de transferencia.",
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
        <p class=""p"">{$"El circuito de inyección sólo puede contener exactamente 1 componente de tubería de inyección de transferencia."}</p>
    </div>
  </body>
</html>", nameof(MehrAls1UebergangEinspritzleitungBauteil));
		}
		/// <summary>
		/// The summary limits ventilation lines to two. The count is fixed text in both the summary
		/// and the paragraph rather than an argument.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText MehrAls2AbgehendeLtLeitungen()
		{
			return new Talrovel.Messages.Contracts.DitaText("No se permiten más de 2 conductos de ventilación",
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
        <p class=""p"">{$"Por favor, asegúrese de que un máximo de 2 conductos de ventilación están desconectados."}</p>
    </div>
  </body>
</html>", nameof(MehrAls2AbgehendeLtLeitungen));
		}
		/// <summary>
		/// The two medium names fill the return and flow slots in that order, so swapping the
		/// arguments swaps them in the sentence. For example, "RL" and "VL" give "Una sección RL
		/// sólo puede estar conectada exactamente a una sección VL."
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText MehrAlsEineTeilstreckeBeimUebergangVonVerzweigungAufSammelNetzwerk(string MediumRuecklaufTeilstrecke, string MediumVorlaufTeilstrecke)
		{
			return new Talrovel.Messages.Contracts.DitaText($"Una sección {MediumRuecklaufTeilstrecke} sólo puede estar conectada exactamente a una sección {MediumVorlaufTeilstrecke}.",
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
        <p class=""p"">{$"Una sección {MediumRuecklaufTeilstrecke} sólo puede estar conectada exactamente a una sección {MediumVorlaufTeilstrecke}."}</p>
    </div>
  </body>
</html>", nameof(MehrAlsEineTeilstreckeBeimUebergangVonVerzweigungAufSammelNetzwerk));
		}
		/// <summary>
		/// ProduktLink is placed as plain sentence text in both outputs; no link element is built
		/// from it.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText MehrAlsEinProduktGefunden(string ProduktLink)
		{
			return new Talrovel.Messages.Contracts.DitaText($"Se ha encontrado más de un producto para {ProduktLink}.",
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
        <p class=""p"">{$"Se ha encontrado más de un producto para {ProduktLink}."}</p>
    </div>
  </body>
</html>", nameof(MehrAlsEinProduktGefunden));
		}
		/// <summary>
		/// Fixed text about a component connection that cannot be tied to one layer, with the same
		/// two sentences in both outputs.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText MindestensEinAnschlussDesBauteilsKannKeinemLayerZugeordnetWerden()
		{
			return new Talrovel.Messages.Contracts.DitaText("Al menos una conexión del componente no puede asignarse claramente a una capa. Conecte sólo componentes de la misma capa.",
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
        <p class=""p"">{$"Al menos una conexión del componente no puede asignarse claramente a una capa. Conecte sólo componentes de la misma capa."}</p>
    </div>
  </body>
</html>", nameof(MindestensEinAnschlussDesBauteilsKannKeinemLayerZugeordnetWerden));
		}
		/// <summary>
		/// A period follows ursache in the template, so a cause that already ends in a period shows
		/// two.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText MindestVolumenstromFuerTurbulenteRingdurchstroemungKonnteNichtErmitteltWerden(string ursache)
		{
			return new Talrovel.Messages.Contracts.DitaText($"No se pudo determinar el caudal volumétrico requerido aguas abajo para un flujo anular turbulento. Causa: {ursache}.",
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
        <p class=""p"">{$"No se pudo determinar el caudal volumétrico requerido aguas abajo para un flujo anular turbulento. Causa: {ursache}."}</p>
    </div>
  </body>
</html>", nameof(MindestVolumenstromFuerTurbulenteRingdurchstroemungKonnteNichtErmitteltWerden));
		}
		/// <summary>
		/// Both arguments get a percent sign appended, so callers pass bare numbers: "20" and "8"
		/// give "mín. 20% (8%)". A value already holding % would show as "20%%".
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText MinimalerFüllungsgradUnterschritten(string füllingsgradmin, string effektiverFüllungsGrad)
		{
			// The paragraph explains the consequence of a low fill level and includes neither
			// argument.
			return new Talrovel.Messages.Contracts.DitaText($"No se alcanza el nivel de llenado de mín. {füllingsgradmin}% ({effektiverFüllungsGrad}%).",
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
        <p class=""p"">{$"Si el nivel de llenado es demasiado bajo, el efecto de esponjado se reduce o deja de producirse. Por favor, compruebe la pendiente y las dimensiones de la sección."}</p>
    </div>
  </body>
</html>", nameof(MinimalerFüllungsgradUnterschritten));
		}
		/// <summary>
		/// The range is printed as [min - max] followed by the actual loss in parentheses, e.g.
		/// "5", "15", "22" give "[5 - 15] (22)". Any units must come with the strings.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText MischerDruckverlustNichtOptimal(string optimalerDruckVerlustMin, string optimalerDruckVerlustMax, string druckverlust)
		{
			// The paragraph lists two things to check via ul markup and repeats none of the three
			// values.
			return new Talrovel.Messages.Contracts.DitaText($"La pérdida de presión a través del mezclador está fuera del valor objetivo de diseño de [{optimalerDruckVerlustMin} - {optimalerDruckVerlustMax}] ({druckverlust}).",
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
        <p class=""p"">{$"Compruebe    <ul>\r\n  <li>los caudales y la distribución de la red</li>\r\n  <li>la secuencia del producto ajustado o el producto ajustado</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>", nameof(MischerDruckverlustNichtOptimal));
		}
		/// <summary>
		/// Fixed message for an unrecognized mixer circuit; the paragraph lists the four supported
		/// circuit kinds as a bulleted list.
		/// </summary>
		public static Talrovel.Messages.Contracts.DitaText MischerSchaltungNichtErkannt()
		{
			return new Talrovel.Messages.Contracts.DitaText("No se reconoce el circuito mezclador.",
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
        <p class=""p"">{$"Los circuitos soportados son:    <ul>\r\n  <li>Circuito de desviación</li>\r\n  <li>Circuito de mezcla</li>\r\n  <li>Circuito de derivación</li>\r\n  <li>Circuito de inyección</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>", nameof(MischerSchaltungNichtErkannt));
		}
	}
}
