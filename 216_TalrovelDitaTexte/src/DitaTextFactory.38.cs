/*
 * Builds the Portuguese warning and error messages for pipe-network design checks, with one static
 * method per message. Each method inserts its string arguments into a one-line text and into a
 * fixed HTML page, then hands both to a new DitaText along with its own name, taken from nameof.
 * The HTML page's single paragraph holds either the same sentence again or a longer hint. The
 * methods share no state and need no call order, and every call builds a fresh object from its
 * arguments alone. All pages repeat the same head, stylesheet link and body markup, so a layout
 * change has to be made in every method.
 */
using System;
using Talrovel.Messages.Contracts;
namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
		/// <summary>
		/// Reports a failed lookup by manufacturer id and article number. Both values are wrapped
		/// in double quotes so an empty value stays visible: a null or empty HerstellerId
		/// interpolates as nothing and prints as an empty quoted pair.
		/// </summary>
		public static DitaText KeinProduktFuerHerstellerIdUndArtikelnummerGefunden(string HerstellerId, string Artikelnummer)
		{
			// The short text and the HTML paragraph carry the same sentence typed twice, so a
			// wording change must be made in both places. In the verbatim outer string a doubled
			// quote emits one quote mark, while inside the nested regular string the backslash
			// escape does the same job.
			return new DitaText($@"Não foi possível encontrar nenhum produto com a identificação do fabricante ""{HerstellerId}"" e o número de artigo ""{Artikelnummer}"".",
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
        <p class=""p"">{$"Não foi possível encontrar nenhum produto com a identificação do fabricante \"{HerstellerId}\" e o número de artigo \"{Artikelnummer}\"."}</p>
    </div>
  </body>
</html>",
			nameof(KeinProduktFuerHerstellerIdUndArtikelnummerGefunden));
		}

		/// <summary>
		/// ProduktLink is inserted as is, without quotes. An empty link therefore leaves the
		/// sentence ending in "para ." with a space before the period.
		/// </summary>
		public static DitaText KeinProduktGefunden(string ProduktLink)
		{
			// The line break right after the opening quote and all the indentation spaces become
			// part of the HTML string. The doubled braces in the style rule are escapes that emit
			// single braces, since single ones would open an interpolation hole.
			return new DitaText($@"Nenhum produto encontrado para {ProduktLink}.",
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
        <p class=""p"">{$"Nenhum produto encontrado para {ProduktLink}."}</p>
    </div>
  </body>
</html>",
			nameof(KeinProduktGefunden));
		}

		/// <summary>
		/// Both arguments follow a literal "DN ", so callers pass the bare size. For example,
		/// ("20", "25") gives "... DN 20 do ponto ... no DN 25.", while passing "DN 20" would print
		/// "DN DN 20".
		/// </summary>
		public static DitaText KeinRohrVerfuegbarInAnschlussnennweite(string Bauteilnennweite, string Rohrnennweite)
		{
			// The first value is the connection size that has no pipe and the second is the size
			// the text says is used instead. Swapping the arguments inverts the meaning of the
			// message.
			return new DitaText($@"Não há tubagem disponível no diâmetro nominal de ligação DN {Bauteilnennweite} do ponto de tomada de água. Continuar com o tubo no DN {Rohrnennweite}.",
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
        <p class=""p"">{$"Não há tubagem disponível no diâmetro nominal de ligação DN {Bauteilnennweite} do ponto de tomada de água. Continuar com o tubo no DN {Rohrnennweite}."}</p>
    </div>
  </body>
</html>",
			nameof(KeinRohrVerfuegbarInAnschlussnennweite));
		}

		/// <summary>
		/// Same two-size pattern as the connection-size message, but the first argument is the
		/// manually fixed size. Its "DN " prefix is also literal, so only the bare number belongs
		/// in the argument.
		/// </summary>
		public static DitaText KeinRohrVerfuegbarInManuellFestgelegterNennweite(string festgelegte_Nennweite, string Rohrnennweite)
		{
			// Only the first clause differs from the connection-size variant; the shared
			// "Continuar com o tubo no DN" clause keeps the same argument in the same place.
			return new DitaText($@"Não existe nenhum tubo disponível com o diâmetro nominal definido manualmente DN {festgelegte_Nennweite}. Continuar com o tubo no DN {Rohrnennweite}.",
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
        <p class=""p"">{$"Não existe nenhum tubo disponível com o diâmetro nominal definido manualmente DN {festgelegte_Nennweite}. Continuar com o tubo no DN {Rohrnennweite}."}</p>
    </div>
  </body>
</html>",
			nameof(KeinRohrVerfuegbarInManuellFestgelegterNennweite));
		}

		/// <summary>
		/// Takes no arguments. The short text states that the return line lacks a backflow
		/// preventer, while the HTML paragraph is a different sentence about avoiding wrong
		/// circulation, so the two texts are not interchangeable.
		/// </summary>
		public static DitaText KeinRueckflussVerhinderer()
		{
			// The nested interpolated string has no holes and only wraps a constant. Editing it
			// needs no brace escaping, but quotes inside it still need a backslash.
			return new DitaText($@"Não existe um desconector na tubagem de retorno.",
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
        <p class=""p"">{$"Para evitar uma circulação incorrecta, é essencial prever um desconector no tubo de retorno."}</p>
    </div>
  </body>
</html>",
			nameof(KeinRueckflussVerhinderer));
		}

		/// <summary>
		/// Parameterless, and the short and detail texts are identical, so the HTML adds nothing
		/// beyond the shared page frame.
		/// </summary>
		public static DitaText KeinRuecklaufAnBypass()
		{
			return new DitaText($@"O bypass do misturador não está ligado a nenhuma subsecção de retorno.",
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
        <p class=""p"">{$"O bypass do misturador não está ligado a nenhuma subsecção de retorno."}</p>
    </div>
  </body>
</html>",
			nameof(KeinRuecklaufAnBypass));
		}

		/// <summary>
		/// AnsprechDruck is a preformatted string, so its unit must come with it. "6 bar" gives
		/// "... resposta de 6 bar.", while a bare "6" prints no unit at all.
		/// </summary>
		public static DitaText KeinSicherheitsventilFuerAnsprechdruckGefunden(string AnsprechDruck)
		{
			return new DitaText($@"Não está disponível nenhuma válvula de segurança com uma pressão de resposta de {AnsprechDruck}.",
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
        <p class=""p"">{$"Não está disponível nenhuma válvula de segurança com uma pressão de resposta de {AnsprechDruck}."}</p>
    </div>
  </body>
</html>",
			nameof(KeinSicherheitsventilFuerAnsprechdruckGefunden));
		}

		/// <summary>
		/// Medium sits between "meio" and "no desenho" with no quoting. A medium name containing
		/// spaces therefore reads as part of the sentence.
		/// </summary>
		public static DitaText KeinStartbauteilVorhanden(string Medium)
		{
			return new DitaText($@"Não existe nenhum componente inicial para o meio {Medium} no desenho.",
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
        <p class=""p"">{$"Não existe nenhum componente inicial para o meio {Medium} no desenho."}</p>
    </div>
  </body>
</html>",
			nameof(KeinStartbauteilVorhanden));
		}

		/// <summary>
		/// There are two holes, product type first and Kv value second. For example, ("A", "2,5")
		/// gives "... do tipo A disponível que cubra o valor Kv 2,5.", and the Kv string is printed
		/// exactly as given, so the caller sets its separator and precision.
		/// </summary>
		public static DitaText KeinStatischesRegulierventilVorhanden(string Produkttyp, string kvWert)
		{
			return new DitaText($@"Não existe nenhuma válvula de regulação estática do tipo {Produkttyp} disponível que cubra o valor Kv {kvWert}.",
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
        <p class=""p"">{$"Não existe nenhuma válvula de regulação estática do tipo {Produkttyp} disponível que cubra o valor Kv {kvWert}."}</p>
    </div>
  </body>
</html>",
			nameof(KeinStatischesRegulierventilVorhanden));
		}

		/// <summary>
		/// Has a single type hole and uses the same sentence in both texts.
		/// </summary>
		public static DitaText KeinThermischesRegulierVentilVorhanden(string Produkttyp)
		{
			return new DitaText($@"Não foi encontrada nenhuma válvula térmica do tipo {Produkttyp}.",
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
        <p class=""p"">{$"Não foi encontrada nenhuma válvula térmica do tipo {Produkttyp}."}</p>
    </div>
  </body>
</html>",
			nameof(KeinThermischesRegulierVentilVorhanden));
		}

		/// <summary>
		/// Message goes last, after "Erro:", and unlike most texts here no period follows it.
		/// Whatever punctuation the caller's message carries ends the sentence.
		/// </summary>
		public static DitaText KennlinieKonnteNichtErzeugtWerden(string Bauteil, string Message)
		{
			return new DitaText($@"Não foi possível gerar a curva caraterística para {Bauteil}. Erro: {Message}",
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
        <p class=""p"">{$"Não foi possível gerar a curva caraterística para {Bauteil}. Erro: {Message}"}</p>
    </div>
  </body>
</html>",
			nameof(KennlinieKonnteNichtErzeugtWerden));
		}

		/// <summary>
		/// Kurzzeichen appears unquoted in mid-sentence. An empty value leaves two spaces between
		/// "abreviatura" and "para".
		/// </summary>
		public static DitaText KurzzeichenFuerEinzelwiderstandWirdNichtUnterstuetzt(string Kurzzeichen)
		{
			return new DitaText($@"A abreviatura {Kurzzeichen} para uma única resistência não é suportada.",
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
        <p class=""p"">{$"A abreviatura {Kurzzeichen} para uma única resistência não é suportada."}</p>
    </div>
  </body>
</html>",
			nameof(KurzzeichenFuerEinzelwiderstandWirdNichtUnterstuetzt));
		}

		/// <summary>
		/// The short text names a collision between rising and falling pipes. The HTML paragraph
		/// instead says how to remove it, by changing the routing or the pipe sizing.
		/// </summary>
		public static DitaText LeitungenKollidieren()
		{
			return new DitaText($@"Colisão entre tubos ascendentes e descendentes.",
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
        <p class=""p"">{$"Eliminar a colisão ajustando o traçado ou o dimensionamento dos tubos."}</p>
    </div>
  </body>
</html>",
			nameof(LeitungenKollidieren));
		}

		/// <summary>
		/// Counterpart of LeitungenKollidieren for the passing case. Its key differs by the
		/// _Success suffix, and both of its texts are the same sentence.
		/// </summary>
		public static DitaText LeitungenKollidieren_Success()
		{
			return new DitaText($@"Os tubos de subida e descida foram planeados sem colisões.",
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
        <p class=""p"">{$"Os tubos de subida e descida foram planeados sem colisões."}</p>
    </div>
  </body>
</html>",
			nameof(LeitungenKollidieren_Success));
		}

		/// <summary>
		/// The 15 metre limit and the cited standard paragraph are literal text, not parameters, so
		/// changing the rule means editing the string. The HTML paragraph talks about cleaning
		/// openings rather than repeating the distance.
		/// </summary>
		public static DitaText LetzterSchachtMaximal15MeterVonKanalanschluss()
		{
			return new DitaText($@"As câmaras de visita não devem estar situadas a mais de 15 metros do coletor público. [DIN 1986-100 | Para. 6.6]",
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
        <p class=""p"">{$"Devem ser previstos tampões de limpeza para permitir a limpeza da tubagem."}</p>
    </div>
  </body>
</html>",
			nameof(LetzterSchachtMaximal15MeterVonKanalanschluss));
		}

		/// <summary>
		/// The 45° angle is fixed text. The HTML body only asks the user to adapt the drawing.
		/// </summary>
		public static DitaText LueftungBenoetigt45GradEinleitung()
		{
			return new DitaText($@"A ligação lateral da ventilação a um tubo de queda deve ser efectuada num ângulo de 45°.",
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
        <p class=""p"">{$"Por favor, adapte o desenho em conformidade."}</p>
    </div>
  </body>
</html>",
			nameof(LueftungBenoetigt45GradEinleitung));
		}

		/// <summary>
		/// Both exceptions named in the short text are wording only; this method checks nothing.
		/// The detail paragraph is a generic request to change the drawing.
		/// </summary>
		public static DitaText LueftungDarfNichtInSwAnfangen()
		{
			return new DitaText($@"As condutas de ventilação não podem começar nas águas residuais, exceto no caso de ventilação de derivação ou de derivação de ventilação",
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
        <p class=""p"">{$"Por favor, modifique o desenho em conformidade."}</p>
    </div>
  </body>
</html>",
			nameof(LueftungDarfNichtInSwAnfangen));
		}

		/// <summary>
		/// The four arguments fill the sentence in order: limit, fixed size, actual speed, flow.
		/// For example, ("2,0 m/s", "50", "2,4 m/s", "3 l/s") gives "... de 2,0 m/s é excedida com
		/// o diâmetro nominal especificado DN 50 (2,4 m/s com 3 l/s).".
		/// </summary>
		public static DitaText MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschritten(string maximale_Fliessgeschwindigkeit, string festgelegte_Nennweite, string Fliessgeschwindigkeit_von_GroesstemRohr, string Volumenstrom)
		{
			// The detail paragraph embeds a ul list inside the p element. The nested string is not
			// verbatim, so each \r\n becomes a real line break, which HTML shows only as
			// whitespace.
			return new DitaText($@"Máx. A velocidade máxima do fluxo de {maximale_Fliessgeschwindigkeit} é excedida com o diâmetro nominal especificado DN {festgelegte_Nennweite} ({Fliessgeschwindigkeit_von_GroesstemRohr} com {Volumenstrom}).",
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
        <p class=""p"">{$"Verificar    <ul>\r\n  <li>os materiais dos tubos utilizados</li>\r\n  <li>a determinação dos diâmetros nominais</li>\r\n  <li>os caudais volumétricos</li>\r\n  <li>o trajeto da tubagem</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>",
			nameof(MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschritten));
		}

		/// <summary>
		/// Same as the method above, with auswahlGrund added as a new first parameter. It is
		/// inserted right after "velocidade do fluxo", and the other four arguments keep their
		/// order and positions.
		/// </summary>
		public static DitaText MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschrittenTw(string auswahlGrund, string maximale_Fliessgeschwindigkeit, string festgelegte_Nennweite, string Fliessgeschwindigkeit_von_GroesstemRohr, string Volumenstrom)
		{
			// The check list matches the non-Tw version except for the wording of the last item,
			// so the two lists have to be edited separately.
			return new DitaText($@"Max. A velocidade do fluxo {auswahlGrund} de {maximale_Fliessgeschwindigkeit} é excedida para o diâmetro nominal especificado DN {festgelegte_Nennweite} ({Fliessgeschwindigkeit_von_GroesstemRohr} para {Volumenstrom}).",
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
        <p class=""p"">{$"Verificar    <ul>\r\n  <li>os materiais dos tubos utilizados</li>\r\n  <li>a determinação dos diâmetros nominais</li>\r\n  <li>os caudais volumétricos</li>\r\n  <li>o traçado da tubagem</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>",
			nameof(MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschrittenTw));
		}

		/// <summary>
		/// Differenzdruck is the permitted limit, not a measured value; the sentence says that
		/// limit was exceeded. HTML rendering collapses the trailing spaces in the detail
		/// paragraph.
		/// </summary>
		public static DitaText MaximalerDifferenzdruckFuerRegulierventilUeberschritten(string Differenzdruck)
		{
			return new DitaText($@"A pressão diferencial máxima permitida de {Differenzdruck} foi excedida para a válvula de regulação.",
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
        <p class=""p"">{$"Por favor, verifique a estrutura da rede de tubagens no que diz respeito aos comprimentos das secções e às perdas de pressão ou ao posicionamento das válvulas reguladoras.   "}</p>
    </div>
  </body>
</html>",
			nameof(MaximalerDifferenzdruckFuerRegulierventilUeberschritten));
		}

		/// <summary>
		/// Follows the differential-pressure message but concerns a thermostatic valve. The detail
		/// text links the excess loss to a noise limit and lists three remedies in a ul.
		/// </summary>
		public static DitaText MaximalerDruckverlustFuerThermostatVentilUeberschritten(string Differenzdruck)
		{
			return new DitaText($@"A perda de pressão máxima permitida de {Differenzdruck} é excedida na válvula termostática.",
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
        <p class=""p"">{$"O limite de ruído é excedido devido à elevada perda de pressão.     <ul>\r\n  <li>Verificar a estrutura da tubagem</li>\r\n  <li>Verificar a regulação do produto da válvula</li>\r\n  <li>Introduzir um nível de controlo adicional</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>",
			nameof(MaximalerDruckverlustFuerThermostatVentilUeberschritten));
		}

		/// <summary>
		/// There are three holes: component type, allowed count, actual count. For example,
		/// ("válvulas", "2", "3") ends with "(permitido: 2, disponível: 3)".
		/// </summary>
		public static DitaText MaximalZulaessigeAnzahlVonBauteilenImFliesswegUeberschritten(string Bauteiltyp, string maximale_Anzahl, string tatsaechliche_Anzahl)
		{
			// The counts arrive as strings, so nothing here checks that the actual count exceeds
			// the maximum. The text is built whatever the values are.
			return new DitaText($@"Número máximo permitido de {Bauteiltyp} no percurso do fluxo excedido (permitido: {maximale_Anzahl}, disponível: {tatsaechliche_Anzahl})",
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
        <p class=""p"">{$"Número máximo permitido de {Bauteiltyp} no percurso do fluxo excedido (permitido: {maximale_Anzahl}, disponível: {tatsaechliche_Anzahl})"}</p>
    </div>
  </body>
</html>",
			nameof(MaximalZulaessigeAnzahlVonBauteilenImFliesswegUeberschritten));
		}

		/// <summary>
		/// States a fixed limit of exactly one injection valve in the bypass circuit, written as
		/// the digit 1 in both texts.
		/// </summary>
		public static DitaText MehrAls1Einspritzventil()
		{
			return new DitaText($@"O circuito de bypass só pode conter exatamente 1 válvula de injeção.",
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
        <p class=""p"">{$"O circuito de bypass só pode conter exatamente 1 válvula de injeção."}</p>
    </div>
  </body>
</html>",
			nameof(MehrAls1Einspritzventil));
		}

		/// <summary>
		/// Same fixed-limit pattern as the previous method, applied to the transfer injection pipe
		/// component. Both texts are identical.
		/// </summary>
		public static DitaText MehrAls1UebergangEinspritzleitungBauteil()
		{
			return new DitaText($@"O circuito de injeção só pode conter exatamente 1 componente de tubo de injeção de transferência.",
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
        <p class=""p"">{$"O circuito de injeção só pode conter exatamente 1 componente de tubo de injeção de transferência."}</p>
    </div>
  </body>
</html>",
			nameof(MehrAls1UebergangEinspritzleitungBauteil));
		}

		/// <summary>
		/// The short text states a limit of 2 ventilation lines, and the HTML paragraph phrases it
		/// as an instruction with the same number. Both must change together.
		/// </summary>
		public static DitaText MehrAls2AbgehendeLtLeitungen()
		{
			return new DitaText($@"Não são permitidas mais de 2 condutas de ventilação",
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
        <p class=""p"">{$"Assegure-se de que são desligadas, no máximo, 2 condutas de ventilação."}</p>
    </div>
  </body>
</html>",
			nameof(MehrAls2AbgehendeLtLeitungen));
		}

		/// <summary>
		/// The return-line medium fills the first hole and the flow-line medium the second. For
		/// example, ("RL", "VL") gives "Uma secção RL só pode ser ligada a exatamente uma secção
		/// VL.".
		/// </summary>
		public static DitaText MehrAlsEineTeilstreckeBeimUebergangVonVerzweigungAufSammelNetzwerk(string MediumRuecklaufTeilstrecke, string MediumVorlaufTeilstrecke)
		{
			return new DitaText($@"Uma secção {MediumRuecklaufTeilstrecke} só pode ser ligada a exatamente uma secção {MediumVorlaufTeilstrecke}.",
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
        <p class=""p"">{$"Uma secção {MediumRuecklaufTeilstrecke} só pode ser ligada a exatamente uma secção {MediumVorlaufTeilstrecke}."}</p>
    </div>
  </body>
</html>",
			nameof(MehrAlsEineTeilstreckeBeimUebergangVonVerzweigungAufSammelNetzwerk));
		}

		/// <summary>
		/// Counterpart of KeinProduktGefunden for an ambiguous lookup. It takes the same single
		/// ProduktLink argument, also inserted unquoted.
		/// </summary>
		public static DitaText MehrAlsEinProduktGefunden(string ProduktLink)
		{
			return new DitaText($@"Mais do que um produto encontrado para {ProduktLink}.",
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
        <p class=""p"">{$"Mais do que um produto encontrado para {ProduktLink}."}</p>
    </div>
  </body>
</html>",
			nameof(MehrAlsEinProduktGefunden));
		}

		/// <summary>
		/// Takes no parameters. The short text already contains the hint to connect only components
		/// on the same level, so the HTML paragraph repeats it word for word.
		/// </summary>
		public static DitaText MindestensEinAnschlussDesBauteilsKannKeinemLayerZugeordnetWerden()
		{
			return new DitaText($@"Pelo menos uma ligação do componente não pode ser claramente atribuída a uma camada. Ligar apenas componentes do mesmo nível.",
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
        <p class=""p"">{$"Pelo menos uma ligação do componente não pode ser claramente atribuída a uma camada. Ligar apenas componentes do mesmo nível."}</p>
    </div>
  </body>
</html>",
			nameof(MindestensEinAnschlussDesBauteilsKannKeinemLayerZugeordnetWerden));
		}

		/// <summary>
		/// ursache is followed by a literal period, so a cause that already ends with one prints
		/// two. For example, "timeout." gives "Causa: timeout..".
		/// </summary>
		public static DitaText MindestVolumenstromFuerTurbulenteRingdurchstroemungKonnteNichtErmitteltWerden(string ursache)
		{
			// As in every method, the third argument is nameof of the method itself. Renaming the
			// method therefore also changes the key string passed to DitaText.
			return new DitaText($@"Não foi possível determinar o caudal volúmico a jusante necessário para um caudal em anel turbulento. Causa: {ursache}.",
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
        <p class=""p"">{$"Não foi possível determinar o caudal volúmico a jusante necessário para um caudal em anel turbulento. Causa: {ursache}."}</p>
    </div>
  </body>
</html>",
			nameof(MindestVolumenstromFuerTurbulenteRingdurchstroemungKonnteNichtErmitteltWerden));
		}
	}
}
