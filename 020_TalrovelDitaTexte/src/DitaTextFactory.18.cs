/*
 * Builds Spanish-language messages for pipe-network validation and drawing checks. Each message is
 * a DitaText that pairs a one-line plain text with an HTML page and an identifier string. Every
 * method follows the same steps: it formats the plain text, fills the single {0} slot of an
 * identical HTML template with a body text, and passes both strings and the identifier to the
 * DitaText constructor. The methods here read no shared state, can be called in any order, and
 * build new strings on each call. The body text sometimes repeats the plain text and sometimes is
 * a separate hint, so the two outputs can differ.
 */
using System;

using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {

        /// <summary>
        /// Reports that two named regulating valves may not be mixed. Both names go into the plain
        /// text, so "A" and "B" give "No se permite la mezcla de 'A' y 'B'." The HTML body instead
        /// carries a fixed request to choose one variant.
        /// </summary>
        public static DitaText TW_UnerlaubteMischungVonAutoRegulierventilen(string regulierventil1, string regulierventil2)
        {
            // string.Format turns a null argument into an empty string, so a missing name shows as
            // empty quotes and the call does not fail.
            string plainText = string.Format("No se permite la mezcla de '{0}' y '{1}'.", regulierventil1, regulierventil2);
            // The template is a verbatim string, so each doubled quote becomes a single quote in
            // the HTML. The CSS braces are doubled because the template itself goes through
            // string.Format. A single brace there would be read as a format item and make the call
            // throw a FormatException. The paragraph's {0} is the only real placeholder.
            var format = @"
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
</html>";
            // The inner text holds no placeholders, so string.Format returns it as written and the
            // two valve names do not reach the HTML body. Text placed through {0} is inserted
            // literally: braces inside an argument are not parsed a second time.
            string messageText = string.Format(format, string.Format("Por favor, decídase por una variante.", regulierventil1, regulierventil2));
            // nameof yields the method's identifier as a compile-time string, so this third
            // argument follows a rename of the method. The other methods pass string literals that
            // stay fixed when a method is renamed.
            return new DitaText(plainText, messageText, nameof(TW_UnerlaubteMischungVonAutoRegulierventilen));
        }


        /// <summary>
        /// Parameterless message for an invalid bypass in a circulation circuit; the plain text and
        /// the HTML body carry the same sentence.
        /// </summary>
        public static DitaText TW_UngueltigerBypassInZirkulationskreis()
        {
            string plainText = "Bypass no válido en circuito de circulación.";
            var format = @"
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
</html>";
            // The plain text and the body are written out as two separate literals, so a wording
            // change has to be made in both to keep them matching.
            string messageText = string.Format(format, "Bypass no válido en circuito de circulación.");
            // This identifier literal matches the method name character for character; renaming
            // the method leaves it unchanged.
            return new DitaText(plainText, messageText, "TW_UngueltigerBypassInZirkulationskreis");
        }

        /// <summary>
        /// Flags a component that is not allowed in the flow path. The plain text ends with the
        /// standard and paragraph reference. The HTML body gives a longer explanation naming
        /// filters, pressure reducers and pressure-boosting systems, without that reference.
        /// </summary>
        public static DitaText TW_UngueltigesBauteilInHydrFliessweg()
        {
            string plainText = "Componente no admisible en el recorrido del flujo hacia el LWÜ [DIN 1988-600 | Párr. 4.2]";
            var format = @"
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
</html>";
            string messageText = string.Format(format, "Para garantizar la seguridad de suministro en caso de incendio, no se permiten componentes como filtros, reductores de presión y un sistema de aumento de presión en el paso de caudal hacia el LWÜ o el hidrante de pared tipo F.");
            return new DitaText(plainText, messageText, "TW_UngueltigesBauteilInHydrFliessweg");
        }
        /// <summary>
        /// Takes the affected sections as one preformatted string and places it in both outputs;
        /// only the plain text adds the DIN reference. For "3, 7" the body reads "...se recomiendan
        /// en las secciones 3, 7." and the plain text continues with the bracketed reference.
        /// </summary>
        public static DitaText TW_WasserhärteValidierung(string AnzahlTeilstreckenInError)
        {
            // The parameter is inserted as given, so the caller decides the separator and ordering
            // of the listed sections.
            string plainText = string.Format("Las medidas de tratamiento del agua para evitar la formación de piedras se recomiendan en las secciones {0}. [DIN 1988-200 párrafo 12.3.2]", AnzahlTeilstreckenInError);
            var format = @"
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
</html>";
            string messageText = string.Format(format, string.Format("Las medidas de tratamiento del agua para evitar la formación de piedras se recomiendan en las secciones {0}.", AnzahlTeilstreckenInError));
            return new DitaText(plainText, messageText, "TW_WasserhärteValidierung");
        }
        /// <summary>
        /// Drawing error saying a section may have only one incoming section. The plain text states
        /// the error, while the body holds only the request to check the drawing.
        /// </summary>
        public static DitaText TW_ZuvieleEingehendeTeilstrecken()
        {
            string plainText = "Error de dibujo: es posible que esta sección sólo tenga una sección de entrada.";
            var format = @"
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
</html>";
            // The body does not repeat the plain text, so the HTML page carries only this request
            // and not the error itself.
            string messageText = string.Format(format, "Por favor, compruebe el dibujo.");
            return new DitaText(plainText, messageText, "TW_ZuvieleEingehendeTeilstrecken");
        }
        /// <summary>
        /// Reports a transfer injection-line component used without an injection circuit. The body
        /// asks the user to check the intended use and the installation situation.
        /// </summary>
        public static DitaText UebergangEinspritzleitungAusserhalbVonBypass()
        {
            string plainText = "Un componente de tubería de inyección de transferencia sólo puede utilizarse en combinación con un circuito de inyección.";
            var format = @"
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
</html>";
            string messageText = string.Format(format, "Por favor, compruebe el uso previsto y la situación de la instalación.");
            return new DitaText(plainText, messageText, "UebergangEinspritzleitungAusserhalbVonBypass");
        }
        /// <summary>
        /// Covers the opposite case: an injection circuit was recognised but uses an injection
        /// valve instead of the transfer component. Both outputs carry the same sentence.
        /// </summary>
        public static DitaText UebergangEinspritzleitungFehltInEinspritzschaltung()
        {
            string plainText = "Se ha reconocido un circuito de inyección. Por favor, sustituya la válvula de inyección por un componente de tubería de inyección de transferencia.";
            var format = @"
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
</html>";
            string messageText = string.Format(format, "Se ha reconocido un circuito de inyección. Por favor, sustituya la válvula de inyección por un componente de tubería de inyección de transferencia.");
            return new DitaText(plainText, messageText, "UebergangEinspritzleitungFehltInEinspritzschaltung");
        }
        /// <summary>
        /// Reports a flow path that spans more than one pressure stage; the plain text and the body
        /// are identical. The identifier keeps the method's spelling exactly, including
        /// "Uengueltige".
        /// </summary>
        public static DitaText UengueltigeDruckstufe_DerFliesswegErstrecktSichUeberMehrAlsEineDruckstufe()
        {
            string plainText = "Etapa de presión no válida: el recorrido del flujo se extiende por más de una etapa de presión.";
            var format = @"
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
</html>";
            string messageText = string.Format(format, "Etapa de presión no válida: el recorrido del flujo se extiende por más de una etapa de presión.");
            return new DitaText(plainText, messageText, "UengueltigeDruckstufe_DerFliesswegErstrecktSichUeberMehrAlsEineDruckstufe");
        }
        /// <summary>
        /// Reports a pressure regulating unit that is part of a circulating line; the same sentence
        /// goes into both outputs.
        /// </summary>
        public static DitaText UengueltigeDruckstufe_EineDruckregulierungseinheitDarfNichtTeilEinerZirkulierendenLeitungSein()
        {
            string plainText = "Etapa de presión no válida: una unidad de regulación de presión no debe formar parte de una tubería de circulación.";
            var format = @"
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
</html>";
            string messageText = string.Format(format, "Etapa de presión no válida: una unidad de regulación de presión no debe formar parte de una tubería de circulación.");
            return new DitaText(plainText, messageText, "UengueltigeDruckstufe_EineDruckregulierungseinheitDarfNichtTeilEinerZirkulierendenLeitungSein");
        }
        /// <summary>
        /// Takes two temperatures already formatted by the caller. Inputs "60 °C" and "70 °C" give
        /// "...en el mezclador (60 °C) se ignora ... de 70 °C." in both outputs.
        /// </summary>
        public static DitaText UmlenkschaltungVorlauftemperaturWirdIgnoriert(string mischerTemperatur, string vorlaufTemperatur)
        {
            // Units and number formatting come from the caller; this method only inserts the two
            // strings unchanged.
            string plainText = string.Format("La temperatura de ida introducida en el mezclador ({0}) se ignora para un circuito desviador. El cálculo continúa con la temperatura de entrada de {1}.", mischerTemperatur, vorlaufTemperatur);
            var format = @"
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
</html>";
            // The plain-text format string and arguments are repeated here, so both outputs read
            // alike. Editing one copy without the other makes them diverge.
            string messageText = string.Format(format, string.Format("La temperatura de ida introducida en el mezclador ({0}) se ignora para un circuito desviador. El cálculo continúa con la temperatura de entrada de {1}.", mischerTemperatur, vorlaufTemperatur));
            return new DitaText(plainText, messageText, "UmlenkschaltungVorlauftemperaturWirdIgnoriert");
        }
        /// <summary>
        /// Reports a labelling property that is no longer available on the named view model.
        /// propertyName fills the first quotes and beschriftungsViewModel the second, in both
        /// outputs.
        /// </summary>
        public static DitaText UnbekanntesBeschriftungsProperty(string propertyName, string beschriftungsViewModel)
        {
            string plainText = string.Format("La característica de etiquetado '{0}' de '{1}' ya no está disponible. Por favor, actualice la plantilla de etiquetado.", propertyName, beschriftungsViewModel);
            var format = @"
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
</html>";
            string messageText = string.Format(format, string.Format("La característica de etiquetado '{0}' de '{1}' ya no está disponible. Por favor, actualice la plantilla de etiquetado.", propertyName, beschriftungsViewModel));
            return new DitaText(plainText, messageText, "UnbekanntesBeschriftungsProperty");
        }
        /// <summary>
        /// Reports an unknown drawing component. The symbol is appended after the colon in both
        /// outputs, so "XY" gives "Componente de dibujo desconocido: XY".
        /// </summary>
        public static DitaText UnbekanntesZeichnungsBauteil(string Symbol)
        {
            string plainText = string.Format("Componente de dibujo desconocido: {0}", Symbol);
            var format = @"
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
</html>";
            string messageText = string.Format(format, string.Format("Componente de dibujo desconocido: {0}", Symbol));
            return new DitaText(plainText, messageText, "UnbekanntesZeichnungsBauteil");
        }
        /// <summary>
        /// Reports a downpipe without ventilation. The plain text cites the standard paragraph, and
        /// the body asks the user to add a vent pipe for the downpipe.
        /// </summary>
        public static DitaText UnbeluefteteFallleitung()
        {
            string plainText = "El tubo de bajada no tiene ventilación [DIN 1986-100 | Párr. 6.5.1]";
            var format = @"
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
</html>";
            string messageText = string.Format(format, "Por favor, añada un tubo de ventilación para la bajante.");
            return new DitaText(plainText, messageText, "UnbeluefteteFallleitung");
        }
        /// <summary>
        /// Generic message for an invalid component connection; both outputs carry the same short
        /// sentence.
        /// </summary>
        public static DitaText UngueltigeBauteilverbindung()
        {
            string plainText = "Conexión de componentes no válida.";
            var format = @"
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
</html>";
            string messageText = string.Format(format, "Conexión de componentes no válida.");
            return new DitaText(plainText, messageText, "UngueltigeBauteilverbindung");
        }
        /// <summary>
        /// Reports a chaining of vent sections that is not permitted in the ventilation flow path.
        /// The body asks the user to check the flow path and the vent or interlinking type.
        /// </summary>
        public static DitaText UngueltigeLueftungsTeilstrecke()
        {
            string plainText = "Encadenamiento no permitido de secciones de ventilación en el recorrido del flujo de ventilación";
            var format = @"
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
</html>";
            string messageText = string.Format(format, "Por favor, compruebe la trayectoria del flujo y el tipo de ventilación o entrelazamiento.");
            return new DitaText(plainText, messageText, "UngueltigeLueftungsTeilstrecke");
        }
        /// <summary>
        /// Reports that FT and SW vent lines are combined. The body repeats the statement without
        /// the standard reference and adds a request to check the lines.
        /// </summary>
        public static DitaText UngueltigerLueftungsZusammenschluss()
        {
            string plainText = "Combinación de tuberías de ventilación FT y SW [DIN 1986-100 | Párr. 6.5.4]";
            var format = @"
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
</html>";
            string messageText = string.Format(format, "Combinación de tuberías de ventilación FT y SW. Compruebe las tuberías.");
            return new DitaText(plainText, messageText, "UngueltigerLueftungsZusammenschluss");
        }
        /// <summary>
        /// Reports that an object holds invalid data for a pipe segment; the plain text and the
        /// body are identical and no object is named.
        /// </summary>
        public static DitaText UngueltigeRohrsegmentDaten()
        {
            string plainText = "El objeto contiene datos no válidos para un segmento de tubería.";
            var format = @"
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
</html>";
            string messageText = string.Format(format, "El objeto contiene datos no válidos para un segmento de tubería.");
            return new DitaText(plainText, messageText, "UngueltigeRohrsegmentDaten");
        }
        /// <summary>
        /// Reports a circulation circuit that could not be recognised; the body only asks the user
        /// to check the network.
        /// </summary>
        public static DitaText UngueltigerZirkulationskreis()
        {
            string plainText = "No se ha podido reconocer el circuito de circulación.";
            var format = @"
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
</html>";
            string messageText = string.Format(format, "Por favor, compruebe la red.");
            return new DitaText(plainText, messageText, "UngueltigerZirkulationskreis");
        }
        /// <summary>
        /// States that the subnet behind a ring must be self-contained; the same sentence goes into
        /// both outputs.
        /// </summary>
        public static DitaText UngueltigeTeilstreckeHinterRing()
        {
            string plainText = "La subred detrás de un anillo debe ser autónoma.";
            var format = @"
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
</html>";
            string messageText = string.Format(format, "La subred detrás de un anillo debe ser autónoma.");
            return new DitaText(plainText, messageText, "UngueltigeTeilstreckeHinterRing");
        }
        /// <summary>
        /// Reports invalid extended object data (XData) on the object with the given handle. The
        /// handle appears in single quotes in the plain text only.
        /// </summary>
        public static DitaText UngueltigeXDaten(string handle)
        {
            string plainText = string.Format("El objeto con el manejador: '{0}' contiene datos de objeto extendido (XData) no válidos.", handle);
            var format = @"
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
</html>";
            // The body sentence has no placeholder, so the handle is not inserted. The HTML page
            // tells the user to delete and redraw the shown object without naming it.
            string messageText = string.Format(format, string.Format("El objeto mostrado debe ser borrado y redibujado.", handle));
            return new DitaText(plainText, messageText, "UngueltigeXDaten");
        }
        /// <summary>
        /// Reports a consumer supply temperature that differs from the generator's. The arguments
        /// fill the plain text in order: component, consumer temperature, generator temperature.
        /// ("HK1", "55 °C", "70 °C") gives "(HK1, 55 °C) ... (70 °C)".
        /// </summary>
        public static DitaText UngültigeVorlauftemperatur(string bauteil, string VerbraucherVorlaufTemperatur, string ThermischerErzeugerVorlaufTemperatur)
        {
            string plainText = string.Format("La temperatura de impulsión en el consumidor de calor ({0}, {1}) no se corresponde con la temperatura de impulsión del generador de calor ({2}).", bauteil, VerbraucherVorlaufTemperatur, ThermischerErzeugerVorlaufTemperatur);
            var format = @"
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
</html>";
            // The request contains no placeholders, so the three values appear only in the plain
            // text and the HTML body is the same for every input.
            string messageText = string.Format(format, string.Format("Por favor, ajuste la temperatura de impulsión en el consumidor de calor.", bauteil, VerbraucherVorlaufTemperatur, ThermischerErzeugerVorlaufTemperatur));
            return new DitaText(plainText, messageText, "UngültigeVorlauftemperatur");
        }
        /// <summary>
        /// Reports a shut-off valve in the supply line to a membrane expansion vessel. The body
        /// adds that this applies in particular to MAGs assigned to a thermal generator.
        /// </summary>
        public static DitaText UnnötigesRohrnetzMag()
        {
            string plainText = "La tubería de alimentación al vaso de expansión de membrana no debe contener ninguna válvula de cierre.";
            var format = @"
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
</html>";
            string messageText = string.Format(format, "Esto se aplica en particular a los MAG asignados a un generador térmico.");
            return new DitaText(plainText, messageText, "UnnötigesRohrnetzMag");
        }
        /// <summary>
        /// Reports two different flow pressures for the same consumer. The arguments alternate
        /// path, pressure, path, pressure. ("1", "2 bar", "4", "3 bar") gives "Paso de caudal 1: 2
        /// bar. Paso de caudal 4: 3 bar." in both outputs.
        /// </summary>
        public static DitaText UnterschiedlicherFliessdruckFuerDenselbenVerbraucher(string erster_Fliessweg, string Fliessdruck_erster_Fliessweg, string Entnahmefliessweg, string Fliessdruck)
        {
            string plainText = string.Format("Presión de flujo diferente para el mismo consumidor. Paso de caudal {0}: {1}. Paso de caudal {2}: {3}.", erster_Fliessweg, Fliessdruck_erster_Fliessweg, Entnahmefliessweg, Fliessdruck);
            var format = @"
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
</html>";
            string messageText = string.Format(format, string.Format("Presión de flujo diferente para el mismo consumidor. Paso de caudal {0}: {1}. Paso de caudal {2}: {3}.", erster_Fliessweg, Fliessdruck_erster_Fliessweg, Entnahmefliessweg, Fliessdruck));
            return new DitaText(plainText, messageText, "UnterschiedlicherFliessdruckFuerDenselbenVerbraucher");
        }
        /// <summary>
        /// Reports an edited diversion inside an inliner section; the same sentence goes into both
        /// outputs.
        /// </summary>
        public static DitaText UnzulaessigeEditierteUmlenkungImInliner()
        {
            string plainText = "Desviación editada inadmisible dentro de una sección inliner.";
            var format = @"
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
</html>";
            string messageText = string.Format(format, "Desviación editada inadmisible dentro de una sección inliner.");
            return new DitaText(plainText, messageText, "UnzulaessigeEditierteUmlenkungImInliner");
        }
        /// <summary>
        /// Counterpart to the edited-diversion message for a drawn diversion. The two methods
        /// differ only in wording and identifier, and each uses the same text for both outputs.
        /// </summary>
        public static DitaText UnzulaessigeGezeichneteUmlenkungImInliner()
        {
            string plainText = "Desviación trazada impermisiblemente dentro de una sección inliner.";
            var format = @"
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
</html>";
            string messageText = string.Format(format, "Desviación trazada impermisiblemente dentro de una sección inliner.");
            return new DitaText(plainText, messageText, "UnzulaessigeGezeichneteUmlenkungImInliner");
        }
        /// <summary>
        /// Reports a disallowed combination of outgoing vent lines. The caller passes the section
        /// types as one preformatted list, which is appended after the colon in the plain text.
        /// </summary>
        public static DitaText UnzulaessigeKombinationLtTypen(string teilstreckenTypListe)
        {
            string plainText = string.Format("Combinación inadmisible de conductos de ventilación salientes: {0}", teilstreckenTypListe);
            var format = @"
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
</html>";
            // This sentence has no placeholders, so the type list is left out of the HTML body;
            // the list appears only in the plain text.
            string messageText = string.Format(format, string.Format("Asegúrese de que se trata de una combinación autorizada de conductos de ventilación salientes.", teilstreckenTypListe));
            return new DitaText(plainText, messageText, "UnzulaessigeKombinationLtTypen");
        }
        /// <summary>
        /// Same pattern as the vent-type message, for combinations of vent and wastewater pipe
        /// types. The list goes only into the plain text.
        /// </summary>
        public static DitaText UnzulaessigeKombinationLtWw(string teilstreckenTypListe)
        {
            string plainText = string.Format("Combinación inadmisible de tipos de tuberías de ventilación y aguas residuales: {0}", teilstreckenTypListe);
            var format = @"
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
</html>";
            // As in the other combination messages, the body is a fixed sentence and does not
            // change with the list passed in.
            string messageText = string.Format(format, string.Format("Asegúrese de que se trata de una combinación permitida de tipos de tuberías de ventilación y aguas residuales.", teilstreckenTypListe));
            return new DitaText(plainText, messageText, "UnzulaessigeKombinationLtWw");
        }
        /// <summary>
        /// Reports a disallowed combination of wastewater pipe types. The list goes into the plain
        /// text, and the body is a fixed request to check the combination.
        /// </summary>
        public static DitaText UnzulaessigeKombinationVonAwTeilstrecken(string teilstreckenTypListe)
        {
            string plainText = string.Format("Combinación inadmisible de tipos de tuberías de aguas residuales: {0}", teilstreckenTypListe);
            var format = @"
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
</html>";
            string messageText = string.Format(format, string.Format("Asegúrese de que se trata de una combinación permitida de tipos de tuberías de ventilación y de aguas residuales.", teilstreckenTypListe));
            return new DitaText(plainText, messageText, "UnzulaessigeKombinationVonAwTeilstrecken");
        }
        /// <summary>
        /// Reports a medium change inside a component, using six arguments in this order: old
        /// medium, new medium, flow-path medium, first and second subcomponent, component. Swapping
        /// arguments at the call site silently swaps them in the text.
        /// </summary>
        public static DitaText UnzulaessigerWechselDesMediumsInnerhalbVonBauteil(string Medium1, string Medium2, string FliesswegMedium, string Einbauteil1, string Einbauteil2, string Bauteil)
        {
            string plainText = string.Format("Cambio inadmisible de medio de {0} a {1} dentro del recorrido de flujo {2} del subcomponente {3} a {4} del componente {5}.", Medium1, Medium2, FliesswegMedium, Einbauteil1, Einbauteil2, Bauteil);
            var format = @"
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
</html>";
            // The body repeats the plain-text format with the same six arguments, so both outputs
            // show identical values.
            string messageText = string.Format(format, string.Format("Cambio inadmisible de medio de {0} a {1} dentro del recorrido de flujo {2} del subcomponente {3} a {4} del componente {5}.", Medium1, Medium2, FliesswegMedium, Einbauteil1, Einbauteil2, Bauteil));
            return new DitaText(plainText, messageText, "UnzulaessigerWechselDesMediumsInnerhalbVonBauteil");
        }
        /// <summary>
        /// Counterpart to the component-level message for a medium change between two components on
        /// a flow path, with five arguments: old medium, new medium, flow-path medium, first
        /// component, second component.
        /// </summary>
        public static DitaText UnzulaessigerWechselDesMediumsInnerhalbVonFliessweg(string Medium1, string Medium2, string FliesswegMedium, string Bauteil1, string Bauteil2)
        {
            string plainText = string.Format("Cambio inadmisible de medio de {0} a {1} dentro del recorrido de flujo {2} entre los componentes {3} y {4}.", Medium1, Medium2, FliesswegMedium, Bauteil1, Bauteil2);
            var format = @"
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
</html>";
            // The plain-text formatting is repeated for the body, so both outputs list the five
            // values in the same positions.
            string messageText = string.Format(format, string.Format("Cambio inadmisible de medio de {0} a {1} dentro del recorrido de flujo {2} entre los componentes {3} y {4}.", Medium1, Medium2, FliesswegMedium, Bauteil1, Bauteil2));
            return new DitaText(plainText, messageText, "UnzulaessigerWechselDesMediumsInnerhalbVonFliessweg");
        }
    }
}
