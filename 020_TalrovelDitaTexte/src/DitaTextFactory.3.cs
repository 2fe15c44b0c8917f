/*
 * Builds the Spanish user messages for a drainage pipe calculation's checks. Each static method
 * turns zero or more caller-formatted string values into a new DitaText. The DitaText is built
 * from three parts: a one-line short description, an HTML long description and a literal key. The
 * short text carries the values and, for several rule violations, a bracketed clause reference to
 * a standard. The long text puts either a hint or the same sentence into one shared HTML page
 * template that links commonltr.css and sets a body font. No method reads or writes shared state
 * or calls another, so the methods can be called in any order.
 */
using Talrovel.Messages.Contracts;
namespace Talrovel.DitaTexte
{
	/// <summary>
	/// Holds only static factory methods, and every call builds fresh strings. The third
	/// constructor argument is always a literal equal to the method's own name, so renaming a
	/// method leaves its key unchanged.
	/// </summary>
	public static class DitaTextFactory
	{
		/// <summary>
		/// Reports a total drainage area above the allowed maximum. Both arguments are inserted
		/// exactly as passed, with no unit appended. For example, "500 m²" and "620 m²" give
		/// "...máxima admisible de 500 m² (real: 620 m²)". The long text repeats only the maximum,
		/// in the hint that larger areas need a simulation. A null argument leaves an empty gap,
		/// because C# interpolation turns null into an empty string.
		/// </summary>
		public static DitaText AW_GesamtFlaecheZuGross(string maximalZulässigeFläche, string flächenSumme)
		{
			 var shortDescription = $@"La suma de las superficies de desagüe supera la superficie máxima admisible de {maximalZulässigeFläche} (real: {flächenSumme}). [DIN 1986-100 | Apartado 14.2.1]";
			 // The verbatim interpolated string keeps its leading line break and indentation, so
			 // the HTML starts with a newline. Doubled quotes become single quotes in the
			 // attributes. Doubled braces become the literal braces of the CSS rule, because
			 // single braces would open an interpolation hole. The hole inside the p element
			 // evaluates a nested interpolated string and inserts its text.
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Para áreas de drenaje superiores a {maximalZulässigeFläche}, el drenaje de las áreas debe verificarse mediante una simulación."}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_GesamtFlaecheZuGross");
		}

		/// <summary>
		/// Reports a main vent stack below the DN 70 minimum. The argument should be the bare
		/// nominal width, because the text supplies "DN " itself: "50" gives "(disponible: DN 50)",
		/// while "DN 50" would print "DN DN 50". The short and long texts carry the same sentence,
		/// and neither cites a clause.
		/// </summary>
		public static DitaText AW_HauptlüftungKleinerDn70(string nennweite)
		{
			 var shortDescription = $@"Los sistemas principales de ventilación deben diseñarse en DN 70 como mínimo (disponible: DN {nennweite}).";
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Los sistemas principales de ventilación deben diseñarse en DN 70 como mínimo (disponible: DN {nennweite})."}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_HauptlüftungKleinerDn70");
		}

		/// <summary>
		/// Takes no arguments, so both texts are fixed. The long hole holds a plain literal rather
		/// than an interpolated string, so nothing in it is substituted. The long text explains
		/// that Qp may fall below the inflow Qww for limited-use lifting stations.
		/// </summary>
		public static DitaText AW_HebeanlageBegrenzteVerwendung()
		{
			 var shortDescription = $@"Las estaciones elevadoras pequeñas sólo son adecuadas para un uso limitado. [DIN EN 12050-3 | Para. 1]";
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
	"Para las estaciones elevadoras de aguas residuales de uso limitado según EN 12050-3, Qp puede ser inferior a la entrada Qww si el fabricante especifica el alcance de la desviación."
}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_HebeanlageBegrenzteVerwendung");
		}

		/// <summary>
		/// Fixed message that a lifting station's pressure pipe must run above the backflow level.
		/// The long text adds that a connection without height compensation is not allowed.
		/// </summary>
		public static DitaText AW_HebeanlageDruckleitungFehlerhaft()
		{
			 var shortDescription = $@"La tubería de presión de una estación elevadora debe tenderse por encima del nivel de reflujo.";
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
	"La tubería de presión de una estación elevadora debe colocarse por encima del nivel de reflujo. No se permite una conexión sin compensación de altura."
}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_HebeanlageDruckleitungFehlerhaft");
		}

		/// <summary>
		/// Fixed message for a lifting unit that has no drainage objects connected. The long text
		/// says these objects are required for a calculation and asks for the pipe network to be
		/// completed.
		/// </summary>
		public static DitaText AW_HebeAnlageNichtKomplettAngeschlossen()
		{
			 var shortDescription = $@"No hay objetos de desagüe conectados al componente unidad de elevación.";
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
	"Los objetos de desagüe conectados a una estación elevadora de aguas residuales son obligatorios para un cálculo. Por favor, complete la red de tuberías."
}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_HebeAnlageNichtKomplettAngeschlossen");
		}

		/// <summary>
		/// The first argument is the required usable volume and the second is the product's maximum
		/// usable volume, both inserted as formatted by the caller. For example, "12 l" and "8 l"
		/// give "...necesario de 12 l. (volumen útil máx. = 8 l)". The long text is only a hint and
		/// carries neither value.
		/// </summary>
		public static DitaText AW_HebeanlageNutzvolumen(string volumenDruckleitung, string nutzvolumenProdukt)
		{
			 var shortDescription = $@"El aparato elevador sólo es apto para un uso limitado según DIN EN 12050-3, ya que no se dispone del volumen útil necesario de {volumenDruckleitung}. (volumen útil máx. = {nutzvolumenProdukt}). [DIN EN 12056-4 | Párr. 6.3]";
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{ $"Compruebe la línea de presión o la unidad de elevación seleccionada."}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_HebeanlageNutzvolumen");
		}

		/// <summary>
		/// symbolname follows the article "El" directly and becomes the subject of the sentence, so
		/// the caller supplies the display name of the unit. The long text only asks for another
		/// product and does not use the argument.
		/// </summary>
		public static DitaText AW_HebeanlageZuKlein(string symbolname)
		{
			 var shortDescription = $@"El {symbolname} no puede transmitir permanentemente el caudal volumétrico de entrada.";
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Por favor, seleccione otro producto con las propiedades adecuadas."}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_HebeanlageZuKlein");
		}

		/// <summary>
		/// The first argument is the actual velocity and the second the target. Swapping them would
		/// turn the sentence's claim around. For example, "0.5 m/s" and "0.7 m/s" give "...real de
		/// la sección de 0.5 m/s es inferior a la velocidad de flujo objetivo de 0.7 m/s". The long
		/// text repeats the sentence without the DIN 1986-100 reference.
		/// </summary>
		public static DitaText AW_IstKleinerSollFliessgeschw(string istFließgeschw, string sollFließgeschw)
		{
			 var shortDescription = $@"La velocidad de flujo real de la sección de {istFließgeschw} es inferior a la velocidad de flujo objetivo de {sollFließgeschw}. [DIN 1986-100 | Párr. 14.3.2]";
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"La velocidad de flujo real de la sección de {istFließgeschw} es inferior a la velocidad de flujo objetivo de {sollFließgeschw}."}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_IstKleinerSollFliessgeschw");
		}

		/// <summary>
		/// Same shape as the flow-velocity message, but for volume flow: actual first, required
		/// target second. The long text again drops the bracketed clause reference.
		/// </summary>
		public static DitaText AW_IstKleinerSollVolumenstrom(string istVolumenstrom, string sollVolumenstrom)
		{
			 var shortDescription = $@"El caudal volumétrico real de la sección de {istVolumenstrom} es inferior al caudal volumétrico objetivo requerido de {sollVolumenstrom}. [DIN 1986-100 | Párr. 14.3.4]";
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"El caudal volumétrico real de la sección de {istVolumenstrom} es inferior al caudal volumétrico objetivo requerido de {sollVolumenstrom}."}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_IstKleinerSollVolumenstrom");
		}

		/// <summary>
		/// Fixed message that a flow path may hold exactly one pipe connection. The short and long
		/// texts are the same sentence.
		/// </summary>
		public static DitaText AW_JederFliesswegMussGenauEinStartbauteilEnthalten()
		{
			 var shortDescription = $@"Un conducto sólo puede contener exactamente una conexión de tuberías.";
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
	"Un conducto sólo puede contener exactamente una conexión de tuberías."
}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_JederFliesswegMussGenauEinStartbauteilEnthalten");
		}

		/// <summary>
		/// Takes two bare nominal widths, each placed after "DN ". The first is the section width
		/// for which no roof outlet exists, and the second is the width of the product used
		/// instead. For example, "100" and "125" give "...DN 100. En su lugar, se ha diseñado un
		/// producto en DN 125."
		/// </summary>
		public static DitaText AW_KeinDachablaufInTeilstreckenNennweite(string teilsteckenNennweite, string dachablaufNennweite)
		{
			 var shortDescription = $@"No hay ninguna salida de tejado disponible en el tamaño de sección nominal DN {teilsteckenNennweite}. En su lugar, se ha diseñado un producto en DN {dachablaufNennweite}.";
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Por favor, compruebe las anchuras nominales de los productos de salida de tejado disponibles y la anchura nominal de la sección correspondiente."}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_KeinDachablaufInTeilstreckenNennweite");
		}

		/// <summary>
		/// Fixed message that the chosen product sequence does not suit wastewater containing
		/// faecal matter. The long text asks for a sequence with suitable lifting units.
		/// </summary>
		public static DitaText AW_KeineFaekalienHebeanlageInProduktfolge()
		{
			 var shortDescription = $@"La secuencia de productos seleccionada no es adecuada para aguas residuales que contienen materias fecales.";
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
	"Por favor, seleccione otra secuencia de productos con unidades de elevación adecuadas para aguas residuales con materias fecales."
}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_KeineFaekalienHebeanlageInProduktfolge");
		}

		/// <summary>
		/// Both counts arrive as strings, unedited first and total second. For example, "3" and
		/// "10" give "3 de 10 tuberías colectoras aún no han sido editadas". The long text asks for
		/// the sections to be edited and shows neither count.
		/// </summary>
		public static DitaText AW_KeineFestgelegteTeilstreckenLaenge(string uneditedTsAnzahl, string allTsAnzahl)
		{
			 var shortDescription = $@"En la red de tuberías, {uneditedTsAnzahl} de {allTsAnzahl} tuberías colectoras aún no han sido editadas.";
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Por favor, edite las secciones de los conductos."}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_KeineFestgelegteTeilstreckenLaenge");
		}

		/// <summary>
		/// The roof-drain and yard-drain messages differ only in their short text and key. Their
		/// long texts are identical and ask for a rainfall index in the options.
		/// </summary>
		public static DitaText AW_KeineRegenspendeDachAblaeufe()
		{
			 var shortDescription = $@"No se especifica ningún índice de pluviosidad para el dimensionamiento de los desagües de tejado.";
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
	"Por favor, introduzca un índice de pluviosidad en las opciones."
}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_KeineRegenspendeDachAblaeufe");
		}

		/// <summary>
		/// Yard-drain counterpart of the roof-drain message above. The key is the only way to tell
		/// the two apart by their long text.
		/// </summary>
		public static DitaText AW_KeineRegenspendeHofAblaeufe()
		{
			 var shortDescription = $@"No se especifica ningún índice de pluviosidad para el dimensionamiento de los desagües de patio.";
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
	"Por favor, introduzca un índice de pluviosidad en las opciones."
}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_KeineRegenspendeHofAblaeufe");
		}

		/// <summary>
		/// Takes three values: the missing count, the total count and the return period. The counts
		/// are joined with a slash, and " años" is appended to the period, so the period comes
		/// without a unit. For example, "2", "5" and "10" give "...pluviales, 2/5 eventos
		/// pluviales, falta el rendimiento pluviométrico. Periodo de retorno: 10 años."
		/// </summary>
		public static DitaText AW_KeineRegenspendeRRR(string anzahlFehlend, string gesamtAnzahl, string jährlichkeit)
		{
			 var shortDescription = $@"Para el cálculo del área de retención de aguas pluviales, {anzahlFehlend}/{gesamtAnzahl} eventos pluviales, falta el rendimiento pluviométrico. Periodo de retorno: {jährlichkeit} años.";
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
	"Por favor, introduzca las donaciones de lluvia que faltan en las opciones."
}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_KeineRegenspendeRRR");
		}

		/// <summary>
		/// festgelegteNennweiten is one preformatted string holding the whole list of fixed widths.
		/// The method adds no separators and no "DN" prefix, so the caller decides how the list
		/// reads before the closing full stop.
		/// </summary>
		public static DitaText AW_KeinGemeinsamesFallLeitungsRohrWegenFestgelegtenNennweiten(string festgelegteNennweiten)
		{
			 var shortDescription = $@"No hay anchura nominal continua disponible para bajantes. Se han definido los siguientes anchos nominales: {festgelegteNennweiten}.";
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Compruebe la secuencia de productos de tuberías y el diagrama para conocer los anchos nominales especificados."}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_KeinGemeinsamesFallLeitungsRohrWegenFestgelegtenNennweiten");
		}

		/// <summary>
		/// The pipe width is a bare number placed after "DN ". The long text repeats the sentence
		/// without the DIN 1986-100 clause reference.
		/// </summary>
		public static DitaText AW_KeinRohrGenuegtAnlaufbedingung(string Rohrnennweite)
		{
			 var shortDescription = $@"No hay ninguna tubería disponible que cumpla la condición de puesta en marcha para el drenaje a presión. También se aplica a la tubería seleccionada en DN {Rohrnennweite}. [DIN 1986-100 | Párr. 14.3.5]";
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
	$"No hay ninguna tubería disponible que cumpla la condición de puesta en marcha para el drenaje a presión. También se aplica a la tubería seleccionada en DN {Rohrnennweite}."
}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_KeinRohrGenuegtAnlaufbedingung");
		}

		/// <summary>
		/// Covers the horizontal-outlet case, where the section width must equal the roof outlet's
		/// width. Compare the vertical case below, which allows a width less than or equal.
		/// bauteilNennweite is a bare number placed after "DN ".
		/// </summary>
		public static DitaText AW_KeinRohrGleichDachablauf(string bauteilNennweite)
		{
			 var shortDescription = $@"No está disponible ninguna tubería con un diámetro nominal igual al diámetro nominal DN {bauteilNennweite} de la salida del tejado.";
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"El diámetro nominal de la sección en una salida de tejado con salida horizontal debe ser idéntico al diámetro nominal de la salida de tejado."}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_KeinRohrGleichDachablauf");
		}

		/// <summary>
		/// Fixed message, with the same sentence in both parts, that no pipe exists in the size
		/// from the dimensioning table.
		/// </summary>
		public static DitaText AW_KeinRohrInBemessungstabellenGroesse()
		{
			 var shortDescription = $@"No hay tuberías disponibles en el tamaño de la tabla de dimensiones.";
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
	"No hay tuberías disponibles en el tamaño de la tabla de dimensiones."
}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_KeinRohrInBemessungstabellenGroesse");
		}

		/// <summary>
		/// Covers the vertical-outlet case, where the section width may be less than or equal to
		/// the roof outlet's width. The argument is formatted as in the horizontal case.
		/// </summary>
		public static DitaText AW_KeinRohrKleinerGleichDachablauf(string bauteilNennweite)
		{
			 var shortDescription = $@"No está disponible ninguna tubería cuyo diámetro nominal sea inferior o igual al diámetro nominal DN {bauteilNennweite} de la salida del tejado.";
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"El diámetro nominal de la sección en una salida de tejado con salida vertical debe ser inferior o igual al diámetro nominal de la salida de tejado."}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_KeinRohrKleinerGleichDachablauf");
		}

		/// <summary>
		/// The minimum width follows "&gt;= DN " and the width actually used follows "DN ". For
		/// example, "125" and "100" give "No hay tubería con diámetro nominal &gt;= DN 125
		/// disponible. Continuar con tubería en DN 100." The long text omits the clause reference.
		/// </summary>
		public static DitaText AW_KeinRohrMitNennweiteGroßGenug(string mindestNennweite, string rohrNennweite)
		{
			 var shortDescription = $@"No hay tubería con diámetro nominal >= DN {mindestNennweite} disponible. Continuar con tubería en DN {rohrNennweite}. [DIN 1986-100 | Párr. 14.3.2]";
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
	$"No hay tubería con diámetro nominal >= DN {mindestNennweite} disponible. Continuar con tubería en DN {rohrNennweite}."
}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_KeinRohrMitNennweiteGroßGenug");
		}

		/// <summary>
		/// Fixed licence message for pressure drainage pipes. The short and long texts are the same
		/// sentence.
		/// </summary>
		public static DitaText AW_LizenzFür_DR_fehlt()
		{
			 var shortDescription = $@"Las tuberías de desagüe a presión sólo se tienen en cuenta con la correspondiente licencia.";
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
	"Las tuberías de desagüe a presión sólo se tienen en cuenta con la correspondiente licencia."
}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_LizenzFür_DR_fehlt");
		}

		/// <summary>
		/// Fixed licence message for vacuum drainage pipes, worded like the pressure-drainage one
		/// with an identical short and long text.
		/// </summary>
		public static DitaText AW_LizenzFür_VAC_fehlt()
		{
			 var shortDescription = $@"Las tuberías de desagüe por vacío sólo se tienen en cuenta si se dispone de la licencia correspondiente.";
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
	"Las tuberías de desagüe por vacío sólo se tienen en cuenta si se dispone de la licencia correspondiente."
}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_LizenzFür_VAC_fehlt");
		}

		/// <summary>
		/// Fixed 45° rule for vent pipe deflections, citing DIN 1986-100 clause 6.5.1. Its long
		/// text differs from the junction message's long text only by the leading "Por favor,".
		/// </summary>
		public static DitaText AW_Lueftungsumlenkung()
		{
			 var shortDescription = $@"Las desviaciones de las tuberías de ventilación deben diseñarse a 45°. [DIN 1986-100 | Párr. 6.5.1]";
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
	"Por favor, compruebe el diseño de la red de tuberías."
}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_Lueftungsumlenkung");
		}

		/// <summary>
		/// Fixed 45° rule for vent pipe junctions, citing the same clause as the deflection
		/// message.
		/// </summary>
		public static DitaText AW_LueftungszusammenFuehrungen()
		{
			 var shortDescription = $@"Las juntas de los conductos de ventilación deben diseñarse a 45°. [DIN 1986-100 | Párr. 6.5.1]";
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
	"Compruebe el diseño de la red de tuberías."
}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_LueftungszusammenFuehrungen");
		}

		/// <summary>
		/// Fixed message that a lifting station's vent may not join down pipes. The long text names
		/// the allowed targets: main and secondary vent pipes.
		/// </summary>
		public static DitaText AW_LüftungHebeanlage()
		{
			 var shortDescription = $@"No está permitido conectar la ventilación de las estaciones elevadoras a los tubos de bajada. [DIN 1986-100 | Párr. 6.5.3]";
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
	"La tubería de ventilación de las estaciones elevadoras puede conectarse a tuberías de ventilación principal y secundaria, pero no a tuberías de bajada."
}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_LüftungHebeanlage");
		}

		/// <summary>
		/// Fixed message allowing at most one drainage object per section. The long text asks for
		/// the section to be checked.
		/// </summary>
		public static DitaText AW_MehrAls1EntwaesserungsObjekt()
		{
			 var shortDescription = $@"Un conducto puede contener un máximo de 1 objeto de drenaje.";
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
	"Por favor, compruebe la sección asociada."
}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_MehrAls1EntwaesserungsObjekt");
		}

		/// <summary>
		/// The short text ends with a bracketed tag in place of a standard clause. The long text
		/// restates the finding with slightly different wording and no tag.
		/// </summary>
		public static DitaText AW_MehrAlsEinVakuumVentil()
		{
			 var shortDescription = $@"Hay más de una válvula de vacío en el recorrido del flujo. [SELVEDEX]";
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
	"Hay más de una válvula de vacío en la ruta de flujo."
}</p>
    </div>
  </body>
</html>";
			 return new DitaText(shortDescription, longDescription, "AW_MehrAlsEinVakuumVentil");
		}

		/// <summary>
		/// The first argument is the available pressure and the second the shortfall. For example,
		/// "300 mbar" and "20 mbar" give "...excede la presión disponible de 300 mbar en al menos
		/// 20 mbar." The long text carries neither value and points to the pipe series and
		/// calculation options instead.
		/// </summary>
		public static DitaText AW_NichtGenuegendDruckInTeilstrecke(string verfügbarerDruck, string fehlenderDruck)
		{
			 var shortDescription = $@"Presión disponible insuficiente: la pérdida de presión en el paso de flujo excede la presión disponible de {verfügbarerDruck} en al menos {fehlenderDruck}.";
			 // The nested verbatim literal keeps its leading, inner and trailing runs of spaces
			 // inside the paragraph. An HTML renderer collapses such whitespace, so the spaces do
			 // not show when the page is displayed.
			 var longDescription = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"      No se ha encontrado ninguna distribución de tamaño nominal para la que la pérdida de presión en el paso de caudal sea suficientemente baja.      Compruebe la serie de tuberías ajustada y las opciones de cálculo.    "}</p>
    </div>
  </body>
</html>";
			 // This is the last factory method in this part of the class. Like every method here,
			 // it creates a new DitaText on each call.
			 return new DitaText(shortDescription, longDescription, "AW_NichtGenuegendDruckInTeilstrecke");
		}

	}
}
