/*
 * Builds ready-made DitaText messages, each with a Spanish title and an HTML page as its
 * description, for checks on pipe networks, drainage, heating and flushing systems. Every public
 * static method fills the same HTML template, changing only the paragraph inside the body div, and
 * passes title, HTML and an id to the DitaText constructor. The ditaId is always taken with nameof
 * from the method itself, so the id string is exactly the method's name. The methods share no
 * state and can be called in any order; every call returns a new object. Parameters are plain
 * strings that are written into the title, the body text or both, exactly as the caller formatted
 * them.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no parameters, so the title and body text are fixed; the same pattern holds for
        /// every parameterless method below.
        /// </summary>
        public static DitaText ReinigungsrohreAmEndeDerFallleitung()
        {
            // The $@ prefix makes a verbatim interpolated string. Doubled quotes ("") become
            // single quotes in the HTML, and the doubled braces in the CSS rule become literal
            // braces. A single brace there would be read as the start of an interpolation hole and
            // would not compile. The only hole is the paragraph, which here holds a constant
            // literal. The page starts with a line break, because the text begins right after the
            // opening quote. The meta tag declares UTF-8 so that accented Spanish characters
            // display correctly when the page is saved or served in that encoding.
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Deben preverse tubos de limpieza en las bajantes o en los cierres de los extremos de los tubos en puntos accesibles en la transición de un tubo vertical a un tubo colector."}</p>
    </div>
  </body>
</html>";

            // nameof turns the method name into the ditaId when the code compiles, so renaming the
            // method also changes the id. No separate string needs updating. The norm reference in
            // square brackets appears only in the title and not in the HTML body.
            return new DitaText(title: "Deben preverse tubos de limpieza al final de una bajante [DIN 1986-100 | Párr. 6.6]", description: htmlContent, ditaId: nameof(ReinigungsrohreAmEndeDerFallleitung));
        }
        /// <summary>
        /// The identifier contains ü, which C# allows, so the ditaId produced by nameof also
        /// contains ü. The title limits the 20-metre spacing to underground and collector pipes,
        /// while the body states the spacing without naming the pipe type.
        /// </summary>
        public static DitaText ReinigungsverschlüsseAlle20Meter()
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Para permitir la limpieza de la tubería, deben preverse tapones de limpieza cada 20 metros."}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: "Los tapones de limpieza en tuberías subterráneas y tuberías colectoras deben preverse como mínimo cada 20 metros. [DIN 1986-100 | Párr. 6.6]", description: htmlContent, ditaId: nameof(ReinigungsverschlüsseAlle20Meter));
        }
        /// <summary>
        /// The title speaks of manholes with open flow every 60 m on straight underground runs,
        /// while the body speaks of cleaning plugs every 60 m. Like the previous method, its nameof
        /// id keeps the ü.
        /// </summary>
        public static DitaText ReinigungsverschlüsseOhneRichtungsänderungenAbDN200Alle60Meter()
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Deben preverse tapones de limpieza cada 60 m para permitir la limpieza de la tubería."}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: "En tuberías subterráneas sin cambios de dirección deben preverse pozos de registro con flujo abierto cada 60 m. [DIN 1986-100 | Párr. 6.6]", description: htmlContent, ditaId: nameof(ReinigungsverschlüsseOhneRichtungsänderungenAbDN200Alle60Meter));
        }
        /// <summary>
        /// Same layout as the 60-metre message, but with 40 metres in both the title and the body.
        /// The two numbers are literal text, not computed, so changing the spacing means editing
        /// both strings.
        /// </summary>
        public static DitaText ReinigungsverschlüsseOhneRichtungsänderungenBisDN150Alle40Meter()
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Para permitir la limpieza de la tubería, deben preverse tapones de limpieza cada 40 metros."}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: "Los cierres de limpieza en tuberías subterráneas sin cambios de dirección deben preverse como mínimo cada 40 metros. [DIN 1986-100 | Párr. 6.6]", description: htmlContent, ditaId: nameof(ReinigungsverschlüsseOhneRichtungsänderungenBisDN150Alle40Meter));
        }
        /// <summary>
        /// Title and body hold the same sentence as two separate literals. Editing one of them
        /// leaves the other unchanged.
        /// </summary>
        public static DitaText RlvBefindetSichNichtInVerbraucherTeilstrecke()
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"El accesorio de retorno no se encuentra en la misma sección (tubería de conexión) que el radiador asociado."}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: "El accesorio de retorno no se encuentra en la misma sección (tubería de conexión) que el radiador asociado.", description: htmlContent, ditaId: nameof(RlvBefindetSichNichtInVerbraucherTeilstrecke));
        }
        /// <summary>
        /// The title and the paragraph repeat one sentence, each written out separately.
        /// </summary>
        public static DitaText RohrIstNichtGesetztObwohlDieTeilstreckeBereitsDimensioniertWurde()
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Las tuberías no se ajustan, aunque la sección ya ha sido dimensionada."}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: "Las tuberías no se ajustan, aunque la sección ya ha sido dimensionada.", description: htmlContent, ditaId: nameof(RohrIstNichtGesetztObwohlDieTeilstreckeBereitsDimensioniertWurde));
        }
        /// <summary>
        /// The title describes the problem, an outlet count above the maximum of the stored
        /// fittings. The body gives the remedy, rerouting the pipes or connecting through-pipes so
        /// that no short circuits occur.
        /// </summary>
        public static DitaText RohrKreuzungsPunktWirdNichtUnterstuetzt()
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Por favor, corrija el trazado de las tuberías de forma que se reduzca el número de salidas, o conecte las tuberías continuas de forma que no se produzcan cortocircuitos."}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: " El número de salidas excede las salidas máximas de los accesorios almacenados.", description: htmlContent, ditaId: nameof(RohrKreuzungsPunktWirdNichtUnterstuetzt));
        }
        /// <summary>
        /// The title only says that pipe lengths cannot be determined. The body adds what to check:
        /// the length of the section and the number of bends.
        /// </summary>
        public static DitaText RohrlaengeKleiner0()
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"No se puede determinar la longitud de las tuberías debido a los accesorios de tubería. Por favor, compruebe la longitud de la sección y el número de curvas."}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: "Las longitudes de tubería no pueden determinarse debido a los accesorios de tubería.", description: htmlContent, ditaId: nameof(RohrlaengeKleiner0));
        }
        /// <summary>
        /// Inside the interpolation hole sits an ordinary, non-verbatim string literal. Its \"
        /// escapes therefore produce quotation marks around the named vessel in the HTML; in the
        /// surrounding verbatim text the same mark would have to be written as "".
        /// </summary>
        public static DitaText RohrnetzMagFehlt()
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Se necesita un vaso de expansión de diafragma por generador térmico. También se necesita un vaso de expansión de diafragma para el resto de la red del sistema de distribución. Este \"vaso de expansión de diafragma de la red de tuberías\" debe estar separado de los generadores térmicos por una válvula de cierre además de la válvula de tapón."}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: "Se necesita un vaso de expansión de membrana para la red de tuberías del sistema de distribución hidráulica.", description: htmlContent, ditaId: nameof(RohrnetzMagFehlt));
        }
        /// <summary>
        /// The nested $"" in the hole puts the parameter into the paragraph, and the title gets the
        /// same sentence. For example, "PE-X" yields "Serie de tuberías PE-X no encontrada." A null
        /// argument becomes an empty string in interpolation, which leaves two spaces between the
        /// words.
        /// </summary>
        public static DitaText RohrreiheNichtGefunden(string Rohrreihe)
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Serie de tuberías {Rohrreihe} no encontrada."}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: $"Serie de tuberías {Rohrreihe} no encontrada.", description: htmlContent, ditaId: nameof(RohrreiheNichtGefunden));
        }
        /// <summary>
        /// Title and body differ on purpose. The title reports the device found on the supply line,
        /// and the body notes that such devices usually sit on the return line.
        /// </summary>
        public static DitaText RueckflussVerhindererImVorlauf()
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Los desconectores suelen instalarse en la tubería de retorno."}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: "Hay un desconector en la tubería de impulsión.", description: htmlContent, ditaId: nameof(RueckflussVerhindererImVorlauf));
        }
        /// <summary>
        /// The paragraph uses $"" without any hole, so neither temperature reaches the HTML. Its
        /// leading and trailing spaces are kept in the string, and an HTML renderer collapses them.
        /// Both values go only into the title, joined by a slash: "70" and "50" give "(temperatura
        /// del sistema 70/50)".
        /// </summary>
        public static DitaText RuecklaufTemperaturGroesserVorlauftemperatur(string vorlauftemperatur, string rücklauftemperatur)
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"  Las temperaturas de ida deben ser siempre superiores a la temperatura de retorno.   "}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: $"Compruebe la plausibilidad de las entradas de temperatura (temperatura del sistema {vorlauftemperatur}/{rücklauftemperatur})", description: htmlContent, ditaId: nameof(RuecklaufTemperaturGroesserVorlauftemperatur));
        }
        /// <summary>
        /// The title gives the rule, DN 100 for a collective connection pipe with more than two
        /// WCs. The body only points the user to choosing pipe series in the options that contain
        /// the required diameters.
        /// </summary>
        public static DitaText SammelanschlussLeitungMitMehrAlsZweiWcsZuKlein()
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"En las opciones, seleccione las series de tuberías que contengan los diámetros nominales requeridos (o mayores)."}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: "Una tubería de conexión colectiva con más de 2 WC debe diseñarse en DN 100 como mínimo. [DIN 1986-100 | Párr. 14.1.3.3]", description: htmlContent, ditaId: nameof(SammelanschlussLeitungMitMehrAlsZweiWcsZuKlein));
        }
        /// <summary>
        /// Built the same way as the DN 100 message. The minimum DN 50 and the norm paragraph
        /// appear in the title only.
        /// </summary>
        public static DitaText SammelLeitungMindestensDN50()
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"En las opciones, seleccione las series de tuberías que contengan los anchos nominales requeridos (o mayores)."}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: "Una tubería colectora debe tener un diámetro nominal mínimo de DN 50. [DIN 1986-100 | Párr. 14.1.3.3]", description: htmlContent, ditaId: nameof(SammelLeitungMindestensDN50));
        }
        /// <summary>
        /// The title asks for a manhole outside the building before the public sewer. The body
        /// speaks more generally of cleaning plugs for the pipes.
        /// </summary>
        public static DitaText SchachtNachKanalanschlussErforderlich()
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Deben preverse tapones de limpieza para permitir la limpieza de las tuberías."}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: "Es necesario prever un pozo de registro fuera del edificio delante del alcantarillado público. [DIN 1986-100 | Párr. 6.6]", description: htmlContent, ditaId: nameof(SchachtNachKanalanschlussErforderlich));
        }
        /// <summary>
        /// druckstufenNummer appears only in the title, at the end. For example, "2" gives "...en
        /// fase de presión 2." The body is a fixed request to check the flushing technology in the
        /// simulation.
        /// </summary>
        public static DitaText Spueltechnik_SpuelrelevanteVerbraucherEingeplant_SimulationVerwenden(string druckstufenNummer)
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Por favor, compruebe la tecnología de lavado en la simulación."}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: $"La simulación aún no se ha realizado para el sistema de lavado en fase de presión {druckstufenNummer}.", description: htmlContent, ditaId: nameof(Spueltechnik_SpuelrelevanteVerbraucherEingeplant_SimulationVerwenden));
        }
        /// <summary>
        /// Both counts arrive as already formatted strings and appear in the body and in the title,
        /// which repeat the same long sentence as two literals. The limit of 62 participants per
        /// master is fixed text and is not checked against the arguments. For example, "70" and "1"
        /// are simply printed as "Esclavos: 70. Maestro: 1.". The \" escapes work as in the nested
        /// literal above.
        /// </summary>
        public static DitaText Spueltechnik_ZuVieleTeilnehmerFuerCANBus(string AnzahlSlaves, string AnzahlMaster)
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Demasiados participantes en el bus CAN. Esclavos: {AnzahlSlaves}. Maestro: {AnzahlMaster}. Se puede conectar un máximo de 62 participantes del bus CAN por maestro. Cambia un esclavo a maestro. O cambie la propiedad \"Control añadido\" a \"Sí\" para un componente con una conexión maestra asignada."}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: $"Demasiados participantes en el bus CAN. Esclavos: {AnzahlSlaves}. Maestro: {AnzahlMaster}. Se puede conectar un máximo de 62 participantes del bus CAN por maestro. Cambia un esclavo a maestro. O cambie la propiedad \"Control añadido\" a \"Sí\" para un componente con una conexión maestra asignada.", description: htmlContent, ditaId: nameof(Spueltechnik_ZuVieleTeilnehmerFuerCANBus));
        }
        /// <summary>
        /// The two bounds are joined by a hyphen and followed by a percent sign, so callers pass
        /// bare numbers. "10" and "60" give "10-60%", while "10%" and "60%" would give "10%-60%%".
        /// The same sentence is used as the title and in the body.
        /// </summary>
        public static DitaText StrangregulierVentileInAutoritaetsBereich_Success(string autoritaetMin, string autoritaetMax)
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Todas las válvulas de equilibrado están dentro del rango de autoridad de {autoritaetMin}-{autoritaetMax}%."}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: $"Todas las válvulas de equilibrado están dentro del rango de autoridad de {autoritaetMin}-{autoritaetMax}%.", description: htmlContent, ditaId: nameof(StrangregulierVentileInAutoritaetsBereich_Success));
        }
        /// <summary>
        /// The title explains the consequence: the line length is ignored when the line symbol is
        /// created. The body gives only the short instruction to shorten the line.
        /// </summary>
        public static DitaText StrangSymboleGeschosshoeheUeberschritten()
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Acortar la longitud de la línea"}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: "La longitud de la línea excede la altura del marco de la planta y se ignora para la creación del símbolo de línea.", description: htmlContent, ditaId: nameof(StrangSymboleGeschosshoeheUeberschritten));
        }
        /// <summary>
        /// Same sentence in the title and the body, written as two separate literals.
        /// </summary>
        public static DitaText StrangsymboleSindNurInnerhalbVonEtagenrahmenZulaessig()
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Los símbolos de línea sólo están permitidos dentro del marco de una planta."}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: "Los símbolos de línea sólo están permitidos dentro del marco de una planta.", description: htmlContent, ditaId: nameof(StrangsymboleSindNurInnerhalbVonEtagenrahmenZulaessig));
        }
        /// <summary>
        /// Title and body both report the cancelled adapter search. Neither includes a duration or
        /// limit, because the method takes no parameters.
        /// </summary>
        public static DitaText SucheAdapterkombinationTimeout()
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"La búsqueda de la combinación de adaptadores se ha cancelado (timeout)."}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: "La búsqueda de la combinación de adaptadores se ha cancelado (timeout).", description: htmlContent, ditaId: nameof(SucheAdapterkombinationTimeout));
        }
        /// <summary>
        /// Title and body repeat the same fixed sentence.
        /// </summary>
        public static DitaText TeilstreckeBestehtNurAusGeneriertenBauteilen()
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"La sección consta únicamente de componentes generados."}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: "La sección consta únicamente de componentes generados.", description: htmlContent, ditaId: nameof(TeilstreckeBestehtNurAusGeneriertenBauteilen));
        }
        /// <summary>
        /// PropertyName appears only in the title, between single quotes. For example, "DN" gives
        /// "...el atributo 'DN', que...". The body is a fixed request to adjust the labelling
        /// setting.
        /// </summary>
        public static DitaText TeilstreckenBeschriftungsAttributNichtBerechenbar(string PropertyName)
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Por favor, ajuste la configuración de etiquetado."}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: $"El ajuste de etiquetado contiene el atributo '{PropertyName}', que no está disponible para la sección a etiquetar.", description: htmlContent, ditaId: nameof(TeilstreckenBeschriftungsAttributNichtBerechenbar));
        }
        /// <summary>
        /// produktfolge appears in parentheses at the end of the title only. The body offers the
        /// two ways out, cancelling the specification or changing the material setting.
        /// </summary>
        public static DitaText TeilstreckeProduktNichtVerfuegbar(string produktfolge)
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Por favor, cancele la especificación o cambie la configuración del material."}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: $"La secuencia de productos definida en la sección no está disponible en la configuración actual del material ({produktfolge}).", description: htmlContent, ditaId: nameof(TeilstreckeProduktNichtVerfuegbar));
        }
        /// <summary>
        /// The section name is placed in single quotes in both the paragraph and the title. For
        /// example, "TS 12" gives "la sección 'TS 12' del conducto".
        /// </summary>
        public static DitaText TeilstreckeVonFliesswegLaesstSichNichtDimensionieren(string Teilstrecke)
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"No se puede dimensionar la sección '{Teilstrecke}' del conducto."}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: $"No se puede dimensionar la sección '{Teilstrecke}' del conducto.", description: htmlContent, ditaId: nameof(TeilstreckeVonFliesswegLaesstSichNichtDimensionieren));
        }
        /// <summary>
        /// The arguments are written into the title in the order name, then vorname, each labelled
        /// and in single quotes. Neither argument reaches the body, whose padded text is kept with
        /// its surrounding spaces.
        /// </summary>
        public static DitaText Test_Message(string name, string vorname)
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"       Nota: el orden de los argumentos es deliberadamente diferente de la versión inglesa.     "}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: $"Este es un mensaje de prueba: Name='{name}', Vorname='{vorname}'.", description: htmlContent, ditaId: nameof(Test_Message));
        }
        /// <summary>
        /// The number is written unquoted into both the title and the body. For example, "A-17"
        /// gives "El número TGA A-17 no es único."
        /// </summary>
        public static DitaText TgaNummerNichtEindeutig(string TgaNummer)
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"El número TGA {TgaNummer} no es único."}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: $"El número TGA {TgaNummer} no es único.", description: htmlContent, ditaId: nameof(TgaNummerNichtEindeutig));
        }
        /// <summary>
        /// No values are passed, so the message names no limit or measured loss. Title and body
        /// carry the same sentence.
        /// </summary>
        public static DitaText ThermostationDruckverlustUeberschritten()
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Pérdida de presión máxima en la estación de transferencia plana superada"}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: "Pérdida de presión máxima en la estación de transferencia plana superada", description: htmlContent, ditaId: nameof(ThermostationDruckverlustUeberschritten));
        }
        /// <summary>
        /// Both temperatures appear, in parentheses, in the title and in the body, exactly as
        /// formatted by the caller, units included or not. The body adds one more sentence asking
        /// the user to correct the temperature at the heat generator.
        /// </summary>
        public static DitaText ThermostationEintrittsTemperaturGroesserAustritt(string eintrittstemperatur, string pwhtemperatur)
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"La temperatura de entrada de agua fría de la estación de transferencia plana ({eintrittstemperatur}) es superior a la temperatura PWH requerida ({pwhtemperatur}). Por favor, corrija la temperatura en su generador de calor."}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: $"La temperatura de entrada de agua fría de la estación de transferencia plana ({eintrittstemperatur}) es superior a la temperatura PWH requerida ({pwhtemperatur}).", description: htmlContent, ditaId: nameof(ThermostationEintrittsTemperaturGroesserAustritt));
        }
        /// <summary>
        /// leistung appears only at the end of the title. For example, "40 kW" gives "...la salida
        /// requerida de 40 kW." The body suggests splitting the load or lowering the hot-water
        /// output.
        /// </summary>
        public static DitaText ThermostationLeistungUeberschritten(string leistung)
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Por favor, divida la potencia entre varios aparatos o reduzca la potencia de agua caliente."}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: $"La estación de transferencia plana seleccionada no puede cubrir la salida requerida de {leistung}.", description: htmlContent, ditaId: nameof(ThermostationLeistungUeberschritten));
        }
        /// <summary>
        /// bauteil names the component in the title only. The body's 35 kW figure is fixed text and
        /// is not computed by this method.
        /// </summary>
        public static DitaText ThermostationOhneSpitzendurchfluss(string bauteil)
        {
            var htmlContent = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"No se introdujo ningún caudal punta en la estación de transferencia plana. Por lo tanto, se calcula una potencia de agua potable de 35 kW según VDI 2072."}</p>
    </div>
  </body>
</html>";

            return new DitaText(title: $"No se ha introducido ningún caudal punta en {bauteil}.", description: htmlContent, ditaId: nameof(ThermostationOhneSpitzendurchfluss));
        }
    }
}
