/*
 * Each public static method returns one DitaText built from three strings: a one-line Spanish
 * message, a small HTML page carrying the same sentence or a longer explanation, and the method's
 * own name obtained with nameof. String parameters are spliced into the message, and in most
 * methods into the HTML paragraph as well. No parameter is checked, parsed or formatted here. The
 * methods hold no state and call nothing but the DitaText constructor, so they are independent of
 * each other and can be called in any order. Many come in pairs that differ only in reporting a
 * sampling point as available or not available, and the caller picks which member of the pair to
 * call.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports the sampling point after the named water meter as available. No flag is passed,
        /// so the caller decides between this method and a not-available variant. For "WZ 1" the
        /// short text reads "Punto de muestreo PWC según contador de agua WZ 1 disponible."
        /// followed by the bracketed reference. A null argument interpolates as an empty string,
        /// which leaves two spaces where the name would stand.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachWasserzählerVorhanden(string wasserzaehler)
        {
            // The second argument is a verbatim interpolated string. Doubled quotes ("") come out
            // as single quotes, and the CSS braces are written {{ and }} so they come out as
            // literal braces. A single brace there would be read as the start of an interpolation
            // hole, and the code would not compile. The string starts right after $@", so the HTML
            // begins with a line break and keeps the source indentation. The bracketed reference
            // appears only in the short text.
            return new DitaText($"Punto de muestreo PWC según contador de agua {wasserzaehler} disponible. [DIN EN 806-2 | Párr. 12.2.5]",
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
        <p class=""p"">Punto de muestreo PWC según contador de agua {wasserzaehler} disponible.</p>
    </div>
  </body>
</html>",
            nameof(TW_PwcProbenahmestelleNachWasserzählerVorhanden));
        }

        /// <summary>
        /// Reports the sampling point before the named pressure-boosting unit as not available. It
        /// uses the same parameter and the same bracketed reference as the available variant that
        /// follows. The words "no disponible" appear in both the short text and the HTML paragraph,
        /// so a change to the sentence has to be made in both literals.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleVorDruckerhöhungsanlageNichtVorhanden(string druckerhöhungsanlage)
        {
            // The head block is the same in every method of this class. It declares UTF-8, which
            // the accented Spanish characters need. It links "commonltr.css" by a relative path,
            // which the browser resolves against wherever the page is rendered. An inline style
            // then sets the body font family and size.
            return new DitaText($"Punto de muestreo del PWC antes del sistema de aumento de presión {druckerhöhungsanlage} no disponible. [DIN EN 806-2 | Párr. 12.2.5]",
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
        <p class=""p"">Punto de muestreo del PWC antes del sistema de aumento de presión {druckerhöhungsanlage} no disponible.</p>
    </div>
  </body>
</html>",
            nameof(TW_PwcProbenahmestelleVorDruckerhöhungsanlageNichtVorhanden));
        }

        /// <summary>
        /// Available counterpart of the method above, for the same pressure-boosting unit name. The
        /// short text and the HTML paragraph are separate literals rather than one shared sentence,
        /// so editing one leaves the other as it was.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleVorDruckerhöhungsanlageVorhanden(string druckerhöhungsanlage)
        {
            return new DitaText($"Punto de muestreo PWC aguas arriba del sistema de aumento de presión {druckerhöhungsanlage} disponible. [DIN EN 806-2 | Párr. 12.2.5]",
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
        <p class=""p"">Punto de muestreo del PWC antes del sistema de aumento de presión {druckerhöhungsanlage} disponible.</p>
    </div>
  </body>
</html>",
            nameof(TW_PwcProbenahmestelleVorDruckerhöhungsanlageVorhanden));
        }

        /// <summary>
        /// Reports the sampling point before the named water-softening unit as not available. The
        /// unit name goes into both texts. For "E1" the HTML paragraph ends "...antes del
        /// descalcificador E1 no disponible."
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleVorWasserenthärtungsanlageNichtVorhanden(string wasserenthärtungsanlage)
        {
            return new DitaText($"Punto de muestreo PWC antes del sistema de descalcificación {wasserenthärtungsanlage} no disponible. [DIN EN 806-2 | Párr. 12.2.5]",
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
        <p class=""p"">Punto de muestreo del PWC antes del descalcificador {wasserenthärtungsanlage} no disponible.</p>
    </div>
  </body>
</html>",
            nameof(TW_PwcProbenahmestelleVorWasserenthärtungsanlageNichtVorhanden));
        }

        /// <summary>
        /// Available counterpart of the water-softening method above. It takes the same single
        /// parameter and cites the same bracketed reference in the short text only.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleVorWasserenthärtungsanlageVorhanden(string wasserenthärtungsanlage)
        {
            return new DitaText($"Punto de muestreo PWC antes del sistema de descalcificación {wasserenthärtungsanlage} disponible. [DIN EN 806-2 | Párr. 12.2.5]",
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
        <p class=""p"">Punto de muestreo del PWC antes del descalcificador {wasserenthärtungsanlage} disponible.</p>
    </div>
  </body>
</html>",
            nameof(TW_PwcProbenahmestelleVorWasserenthärtungsanlageVorhanden));
        }

        /// <summary>
        /// The section number goes inside parentheses after "TS no.:". For "12" the short text
        /// contains "(TS no.: 12)". An empty string gives "(TS no.: )", because the method does no
        /// check of its own.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleAnbindungZirkusammelleitungNichtVorhanden(string teilstreckennummer)
        {
            // Both texts carry the section number. Only the short text ends with the bracketed
            // reference.
            return new DitaText($"Punto de muestreo PWH-C no disponible para la conexión al colector de circulación (TS no.: {teilstreckennummer}). [DIN EN 806-2 | Párr. 12.2.5]",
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
        <p class=""p"">Punto de muestreo PWH-C para conexión a colector de circulación (TS no.: {teilstreckennummer}) no disponible.</p>
    </div>
  </body>
</html>",
            nameof(TW_PwhcProbenahmestelleAnbindungZirkusammelleitungNichtVorhanden));
        }

        /// <summary>
        /// Available counterpart for the connection to the circulation collector. The HTML
        /// paragraph labels the number "nº TS:", while the short text uses "TS no.:". A search for
        /// one label will not find both texts.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleAnbindungZirkusammelleitungVorhanden(string teilstreckennummer)
        {
            return new DitaText($"Punto de muestreo PWH-C disponible para la conexión al colector de circulación (TS no.: {teilstreckennummer}). [DIN EN 806-2 | Párr. 12.2.5]",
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
        <p class=""p"">Punto de muestreo PWH-C disponible para conexión a colector de circulación (nº TS: {teilstreckennummer}).</p>
    </div>
  </body>
</html>",
            nameof(TW_PwhcProbenahmestelleAnbindungZirkusammelleitungVorhanden));
        }

        /// <summary>
        /// Reports the sampling cell in the least favourable circulation circuit as not available.
        /// The section number goes in parentheses after "Nº TS:". For "7" both texts contain "(Nº
        /// TS: 7)".
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleUngünstigsterZirkukreisNichtVorhanden(string teilstreckennummer)
        {
            return new DitaText($"Célula de muestreo PWH-C en el circuito de circulación menos favorable (Nº TS: {teilstreckennummer}) no disponible. [DIN EN 806-2 | Párr. 12.2.5]",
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
        <p class=""p"">Célula de muestreo PWH-C en el circuito de circulación menos favorable (Nº TS: {teilstreckennummer}) no disponible.</p>
    </div>
  </body>
</html>",
            nameof(TW_PwhcProbenahmestelleUngünstigsterZirkukreisNichtVorhanden));
        }

        /// <summary>
        /// Available counterpart for the least favourable circulation circuit. It takes the same
        /// single section-number parameter as the method above. In the HTML paragraph the state
        /// reads "presente" and in the short text "disponible".
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleUngünstigsterZirkukreisVorhanden(string teilstreckennummer)
        {
            return new DitaText($"Célula de muestreo PWH-C disponible en el circuito de circulación menos favorable (Nº TS: {teilstreckennummer}). [DIN EN 806-2 | Párr. 12.2.5]",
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
        <p class=""p"">Célula de muestreo PWH-C presente en el circuito de circulación menos favorable (nº TS: {teilstreckennummer}).</p>
    </div>
  </body>
</html>",
            nameof(TW_PwhcProbenahmestelleUngünstigsterZirkukreisVorhanden));
        }

        /// <summary>
        /// Reports the sampling point before the named circulation pump as not available. Its
        /// bracketed reference differs from the one used by the sampling-point methods above. The
        /// reference text lives only in this short-text literal.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleVorZirkuPumpeNichtVorhanden(string pumpe)
        {
            // For pump "P2" the short text reads "Punto de muestreo PWH-C antes de la bomba de
            // circulación P2 no disponible." followed by the reference. The HTML paragraph repeats
            // the sentence without it.
            return new DitaText($"Punto de muestreo PWH-C antes de la bomba de circulación {pumpe} no disponible. [DIN 1988-200 | Párr. 3.9]",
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
        <p class=""p"">Punto de muestreo PWH-C antes de la bomba de circulación {pumpe} no disponible.</p>
    </div>
  </body>
</html>",
            nameof(TW_PwhcProbenahmestelleVorZirkuPumpeNichtVorhanden));
        }

        /// <summary>
        /// Available counterpart for the circulation pump. The parameter and the bracketed
        /// reference are the same as in the not-available variant.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleVorZirkuPumpeVorhanden(string pumpe)
        {
            return new DitaText($"Punto de muestreo PWH-C antes de la bomba de circulación {pumpe} disponible. [DIN 1988-200 | Párr. 3.9]",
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
        <p class=""p"">Punto de muestreo PWH-C antes de la bomba de circulación {pumpe} disponible.</p>
    </div>
  </body>
</html>",
            nameof(TW_PwhcProbenahmestelleVorZirkuPumpeVorhanden));
        }

        /// <summary>
        /// Reports the sampling point at the outlet of the named water heater as not available. The
        /// heater name is placed after "salida de", so with "TWE 1" the text reads "...en la salida
        /// de TWE 1 no disponible."
        /// </summary>
        public static DitaText TW_PwhProbenahmestelleAustrittTweNichtVorhanden(string trinkwassererwärmer)
        {
            return new DitaText($"Punto de muestreo PWH en la salida de {trinkwassererwärmer} no disponible. [DIN 1988-200 | Párr. 3.9]",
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
        <p class=""p"">Punto de muestreo PWH en la salida de {trinkwassererwärmer} no disponible.</p>
    </div>
  </body>
</html>",
            nameof(TW_PwhProbenahmestelleAustrittTweNichtVorhanden));
        }

        /// <summary>
        /// Available counterpart for the water heater outlet. Here "disponible" comes before "en la
        /// salida de", so the heater name ends the sentence: "...disponible en la salida de TWE 1."
        /// </summary>
        public static DitaText TW_PwhProbenahmestelleAustrittTweVorhanden(string trinkwassererwärmer)
        {
            return new DitaText($"Punto de muestreo PWH disponible en la salida de {trinkwassererwärmer}. [DIN 1988-200 | Párr. 3.9]",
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
        <p class=""p"">Punto de muestreo PWH disponible en la salida de {trinkwassererwärmer}.</p>
    </div>
  </body>
</html>",
            nameof(TW_PwhProbenahmestelleAustrittTweVorhanden));
        }

        /// <summary>
        /// Both parameters go only into the short text. The HTML is a fixed checklist in three
        /// headed groups: geometric layout, reducing resistance in the ring, and increasing
        /// downstream draw. The method compares nothing; it states whatever flow and share it is
        /// given.
        /// </summary>
        public static DitaText TW_RingNichtTurbulentDurchstroemt(string erforderlicherVolumenstrom, string erreichterAnteil)
        {
            // The literal appends " %" after the second value, so the share should arrive without
            // its own percent sign. With "0,8 l/s" and "35" the text reads "...extracción aguas
            // abajo de 0,8 l/s o 35 % del V detrás del divisor de flujo." followed by the
            // bracketed reference.
            return new DitaText($"Un flujo turbulento a través del anillo resulta de una extracción aguas abajo de {erforderlicherVolumenstrom} o {erreichterAnteil} % del V detrás del divisor de flujo. [TELVIRO]",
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
        <p class=""p"">Por favor, compruebe: Diseño geométrico     <ul>
  <li>¿Corresponde el trazado de tuberías del dibujo al realmente previsto?</li>
  <li>¿Pueden dividirse los anillos para reducir su longitud?</li>
  <li>¿A cuántos consumidores abastece la tubería anular? En caso necesario, utilice un ramal con dispositivo de purga automática.</li>
</ul>Reducir las resistencias en el anillo     <ul>
  <li>¿Se han introducido correctamente todas las longitudes, desviaciones y temperaturas de entrada de agua (conexión domiciliaria)?</li>
  <li>¿Se ha ajustado el material de tubería que se va a utilizar?</li>
  <li>¿El material de la tubería se instala en barras o rollos?</li>
  <li>¿Se utilizarán codos o accesorios?</li>
  <li>¿Se han planificado las piezas en T en función de la dirección del flujo? ¿Pieza en T en el paso o pieza en T en la salida?</li>
  <li>Analice las pérdidas de presión dentro de la tubería principal anular y, si es necesario, reduzca las velocidades de flujo en la tubería principal anular.</li>
</ul>Aumentar la toma aguas abajo     <ul>
  <li>Seleccione el limitador de caudal en el dispositivo de lavado automático.</li>
  <li>Conecte consumidores permanentes aguas abajo del anillo.</li>
</ul></p>
    </div>
  </body>
</html>",
            nameof(TW_RingNichtTurbulentDurchstroemt));
        }

        /// <summary>
        /// A flushing-device variant of the ring message with one parameter, the required flushing
        /// flow. Its HTML checklist is a separate copy of the one in the method above, with
        /// slightly different wording. A change to either checklist does not reach the other.
        /// </summary>
        public static DitaText TW_RingNichtTurbulentDurchstroemtVonSpueleinrichtung(string erforderlicherVolumenstrom)
        {
            // This short text has no bracketed reference. For "0,5 l/s" the value is followed
            // directly by the closing characters of the literal.
            return new DitaText($"Un flujo turbulento a través del anillo resulta de un flujo de volumen de lavado de {erforderlicherVolumenstrom}).",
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
        <p class=""p"">Por favor, compruébelo: Diseño geométrico     <ul>
  <li>¿Corresponde el trazado de tuberías del dibujo con el realmente previsto?</li>
  <li>¿Pueden dividirse los anillos para reducir su longitud?</li>
  <li>¿A cuántos consumidores abastece el circuito anular? En caso necesario, utilice una derivación con dispositivo de lavado automático.</li>
</ul>Reducir las resistencias en el anillo     <ul>
  <li>¿Se han introducido correctamente todas las longitudes, desviaciones y temperaturas de entrada de agua (conexión domiciliaria)?</li>
  <li>¿Se ha ajustado el material de tubería que se va a utilizar?</li>
  <li>¿El material de la tubería se instala en barras o rollos?</li>
  <li>¿Se utilizarán codos o accesorios?</li>
  <li>¿Se han planificado las piezas en T en función de la dirección del flujo? ¿Pieza en T en el paso o pieza en T en la salida?</li>
  <li>Analice las pérdidas de presión dentro de la tubería principal anular y, si es necesario, reduzca las velocidades de flujo en la tubería principal anular.</li>
</ul>Aumentar la toma aguas abajo     <ul>
  <li>Seleccione el limitador de caudal en el dispositivo de lavado automático.</li>
  <li>Conecte consumidores permanentes aguas abajo del anillo.</li>
</ul></p>
    </div>
  </body>
</html>",
            nameof(TW_RingNichtTurbulentDurchstroemtVonSpueleinrichtung));
        }

        /// <summary>
        /// Takes no parameters, so the short text is a plain string literal. In the HTML, the
        /// paragraph is a regular string literal placed inside an interpolation hole. The output is
        /// the same as writing the sentence inline. Quotes inside that literal follow normal
        /// escaping rather than the doubled-quote rule of the surrounding verbatim string.
        /// </summary>
        public static DitaText TW_RohrTrennerAbsperrungFehlt()
        {
            return new DitaText("Para los trabajos de mantenimiento no se dispone de válvulas de cierre directamente delante y detrás del separador de tuberías. [TELVIRO]",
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
        <p class=""p"">{"Telviro recomienda prever una válvula de cierre para los trabajos de mantenimiento antes y después del separador de tuberías."}</p>
    </div>
  </body>
</html>",
            nameof(TW_RohrTrennerAbsperrungFehlt));
        }

        /// <summary>
        /// Fixed message about placing a dirt trap right before a separation station. It uses the
        /// same pattern as the shut-off message above: a plain short literal and the HTML sentence
        /// held in an interpolation hole.
        /// </summary>
        public static DitaText TW_SchmutzfaengerVorTrennstation()
        {
            return new DitaText("Los purgadores de suciedad deben colocarse directamente delante de una estación de separación. [TELVIRO]",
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
        <p class=""p"">{"Telviro recomienda prever un colector de suciedad antes de la estación de separación."}</p>
    </div>
  </body>
</html>",
            nameof(TW_SchmutzfaengerVorTrennstation));
        }

        /// <summary>
        /// The circulation system name appears only in the short text, wrapped in single quotes.
        /// For "Zirk A" it reads "...regulado estáticamente 'Zirk A'." The HTML paragraph is a
        /// fixed request to check the circulation in the simulation.
        /// </summary>
        public static DitaText TW_Simualtionspflicht_statisch(string zirkulationsAnlage)
        {
            return new DitaText($"Todavía no se ha realizado la simulación para el sistema de circulación regulado estáticamente '{zirkulationsAnlage}'.",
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
        <p class=""p"">Por favor, compruebe la circulación en la simulación.</p>
    </div>
  </body>
</html>",
            nameof(TW_Simualtionspflicht_statisch));
        }
        /// <summary>
        /// The name in single quotes leads the short text and is followed by a colon with no space.
        /// For "Zirk A" the text starts "'Zirk A':El cálculo de simulación...". The HTML explains
        /// why a physical simulation is needed and does not repeat the name.
        /// </summary>
        public static DitaText TW_Simualtionspflicht_thermisch(string zirkulationsAnlage)
        {
            return new DitaText($"'{zirkulationsAnlage}':El cálculo de simulación aún debe llevarse a cabo para verificar completamente el equilibrado hidrónico.",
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
        <p class=""p"">Los puntos de funcionamiento determinados en la norma pueden desviarse de los puntos de funcionamiento reales. Por lo tanto, es imprescindible realizar una simulación física para garantizar el equilibrado hidráulico. Realice la simulación para el sistema de circulación.</p>
    </div>
  </body>
</html>",
            nameof(TW_Simualtionspflicht_thermisch));
        }

        /// <summary>
        /// The three values are formatted, not compared. For target "3,2" and range "0,5" to "2,5"
        /// the short text contains "(objetivo: 3,2)" and "(rango KV: 0,5 - 2,5)". The method builds
        /// the same message whether or not the target actually falls outside that range.
        /// </summary>
        public static DitaText TW_StatischesRegulierVentilKonnteNichtEingestelltWerden(string kvSoll, string kvMin, string kvMax)
        {
            return new DitaText($"El valor KV requerido (objetivo: {kvSoll}) del cálculo no puede ser ajustado por la válvula de control seleccionada (rango KV: {kvMin} - {kvMax}).",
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
        <p class=""p"">El equilibrado hidrónico del sistema debe verificarse con la simulación.</p>
    </div>
  </body>
</html>",
            nameof(TW_StatischesRegulierVentilKonnteNichtEingestelltWerden));
        }

        /// <summary>
        /// Inserts the required flow and the maximum into the short text. With "12 m³/h" and "10
        /// m³/h" it reads "...de 12 m³/h no puede ser transportado (máx. 10 m³/h con alimentación
        /// adicional)." The HTML advice to split the consumers across stations is fixed.
        /// </summary>
        public static DitaText TW_TrennstationFoerderstromZuGross(string förderstrom, string maxFörderstrom)
        {
            return new DitaText($"El caudal máximo requerido de {förderstrom} no puede ser transportado (máx. {maxFörderstrom} con alimentación adicional).",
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
        <p class=""p"">Por favor, divida los consumidores en varias estaciones de separación.</p>
    </div>
  </body>
</html>",
            nameof(TW_TrennstationFoerderstromZuGross));
        }
        /// <summary>
        /// The short text carries the $ prefix but has no holes, so it yields the same string as a
        /// plain literal. The longer HTML explanation of pressure fluctuations sits in an
        /// interpolation hole as a regular string literal.
        /// </summary>
        public static DitaText TW_TrennstationMagFehlt()
        {
            return new DitaText($"Tras la estación separadora no se ha previsto ningún depósito de expansión de membrana. [TELVIRO]",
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
        <p class=""p"">{"Los cambios de temperatura en el sistema provocan fluctuaciones de presión que pueden causar averías o interrupciones en el funcionamiento. Estas fluctuaciones de presión se absorben y eliminan con un vaso de expansión de diafragma, que además reduce el número de ciclos debido a las muy pequeñas extracciones en el lado de presión."}</p>
    </div>
  </body>
</html>",
            nameof(TW_TrennstationMagFehlt));
        }

        /// <summary>
        /// One flow value is placed in the short text. With "8 m³/h" the text reads "El caudal
        /// máximo requerido de 8 m³/h no puede ser transportado permanentemente..." The HTML
        /// paragraph asks for a second inlet and its supply.
        /// </summary>
        public static DitaText TW_TrennstationZweiterZulaufWirdBenoetigt(string förderstrom)
        {
            return new DitaText($"El caudal máximo requerido de {förderstrom} no puede ser transportado permanentemente. Por lo tanto, se requiere una segunda entrada.",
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
        <p class=""p"">Por favor, planifique una segunda entrada y el suministro para ello.</p>
    </div>
  </body>
</html>",
            nameof(TW_TrennstationZweiterZulaufWirdBenoetigt));
        }

        /// <summary>
        /// Both texts hold the same sentence with both hardness values inserted. The method does
        /// not check the "less than or equal" relation the sentence states, so the caller must call
        /// it only when that holds. With "8" and "10" the sentence reads "...dureza de entrada 8 es
        /// menor o igual que la dureza objetivo 10."
        /// </summary>
        public static DitaText TW_UeberfluessigerEnthaerter(string aktuelleWasserhärte, string zielWasserhärte)
        {
            return new DitaText($"El sistema de ablandamiento no es necesario ya que la dureza de entrada {aktuelleWasserhärte} es menor o igual que la dureza objetivo {zielWasserhärte}.",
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
        <p class=""p"">El sistema de ablandamiento no es necesario ya que la dureza de entrada {aktuelleWasserhärte} es menor o igual que la dureza objetivo {zielWasserhärte}.</p>
    </div>
  </body>
</html>",
            nameof(TW_UeberfluessigerEnthaerter));
        }

        /// <summary>
        /// The identifier is wrapped in single quotes in both texts, so an empty string shows as
        /// ''. With "N1" both texts read "Se ignora el tipo de utilización desconocido 'N1'."
        /// </summary>
        public static DitaText TW_unbekannteNutzungsart(string nutzungsartId)
        {
            return new DitaText($"Se ignora el tipo de utilización desconocido '{nutzungsartId}'.",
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
        <p class=""p"">Se ignora el tipo de utilización desconocido '{nutzungsartId}'.</p>
    </div>
  </body>
</html>",
            nameof(TW_unbekannteNutzungsart));
        }
        /// <summary>
        /// Same pattern as the unknown-use-type message above, but for a unit identifier. Both
        /// texts are the same sentence with the identifier in single quotes, and the key is this
        /// method's own name via nameof.
        /// </summary>
        public static DitaText TW_unbekannteNutzungseinheit(string nutzungseinheitId)
        {
            return new DitaText($"Se ignora la unidad de utilización desconocida '{nutzungseinheitId}'.",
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
        <p class=""p"">Se ignora la unidad de utilización desconocida '{nutzungseinheitId}'.</p>
    </div>
  </body>
</html>",
            nameof(TW_unbekannteNutzungseinheit));
        }
    }
}
