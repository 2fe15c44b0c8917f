/*
 * Builds Spanish user messages about pipe-network checks as DitaText values, one static method per
 * message. Each method takes already formatted strings and places them into a short plain-text
 * sentence. It also builds a full HTML page whose single paragraph repeats that sentence or gives
 * a corrective hint instead. Both texts go to the DitaText constructor together with a fixed key
 * string. The methods hold no state and do not call one another, so they can be called in any
 * order. Every page repeats the same head, stylesheet link and body wrapper, so a layout change
 * has to be made in each method.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Both arguments are inserted exactly as the caller formatted them. For example, "4 m" and
        /// "5,2 m" give "...excede la recomendación de 4 m (5,2 m)." The limit appears again in the
        /// HTML hint about the 10° slope, while the measured value appears only in the short text.
        /// </summary>
        public static DitaText AW_ZuLangerVersprungInFallleitung(string maxVersprungInMeter, string versprungInMeter)
        {
            // The constructor receives the short text first, then the verbatim interpolated HTML
            // page, then the key. In the page, doubled quotes become single quotes and the doubled
            // braces in the CSS rule become literal braces. The key is a plain literal rather than
            // nameof, so renaming the method leaves the key unchanged.
            return new DitaText(
                $"La suma de los desplazamientos horizontales de la bajante excede la recomendación de {maxVersprungInMeter} ({versprungInMeter}).",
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
        <p class=""p"">{$"Compruebe el tipo de sección. Para desplazamientos horizontales superiores a {maxVersprungInMeter}, la pendiente desde la entrada hasta la salida de la sección debe ser inferior a 10°."}</p>
    </div>
  </body>
</html>",
                "AW_ZuLangerVersprungInFallleitung");
        }

        /// <summary>
        /// The component name is the only input, and it appears in both the short text and the HTML
        /// paragraph with the same wording.
        /// </summary>
        public static DitaText BauteilAnschlussPositionenSindIdentisch(string Bauteil)
        {
            // The nested $"..." inside the paragraph is evaluated first and its result is
            // inserted, so the HTML paragraph matches the short text character for character. A
            // null name becomes an empty string in both places, because interpolation formats null
            // as empty.
            return new DitaText(
                $"El componente '{Bauteil}' no puede registrarse ya que las posiciones de conexión del componente no difieren. Esto indica un problema con el escalado del componente.",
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
        <p class=""p"">{$"El componente '{Bauteil}' no puede registrarse ya que las posiciones de conexión del componente no difieren. Esto indica un problema con el escalado del componente."}</p>
    </div>
  </body>
</html>",
                "BauteilAnschlussPositionenSindIdentisch");
        }

        /// <summary>
        /// The attribute name reaches only the short text; the HTML gives just a generic request to
        /// adjust the labeling settings. BeschriftungsAttributNichtBerechenbar below builds nearly
        /// the same text but speaks of an object instead of a component.
        /// </summary>
        public static DitaText BauteilBeschriftungsAttributNichtBerechenbar(string PropertyName)
        {
            // The nested string in the paragraph has no placeholders, so it contributes only its
            // literal text, and the page is identical for every attribute name.
            return new DitaText(
                $"El ajuste de etiquetado contiene el atributo '{PropertyName}', que no está disponible para el componente a etiquetar.",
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
        <p class=""p"">{$"Por favor, ajuste la configuración de etiquetado."}</p>
    </div>
  </body>
</html>",
                "BauteilBeschriftungsAttributNichtBerechenbar");
        }

        /// <summary>
        /// The details are placed after a colon and followed by a fixed period. For example,
        /// bauteilName "T1" and fehlerDetails "sin datos" give "No es posible acotar el componente
        /// 'T1': sin datos." in both outputs.
        /// </summary>
        public static DitaText BauteilDimensionierungNichtMoeglich(string bauteilName, string fehlerDetails)
        {
            return new DitaText(
                $"No es posible acotar el componente '{bauteilName}': {fehlerDetails}.",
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
        <p class=""p"">{$"No es posible acotar el componente '{bauteilName}': {fehlerDetails}."}</p>
    </div>
  </body>
</html>",
                "BauteilDimensionierungNichtMoeglich");
        }

        /// <summary>
        /// The count arrives as a string, so any number formatting is the caller's job. For
        /// example, "3" gives "Un total de 3 componentes no están conectados a la red de tuberías."
        /// </summary>
        public static DitaText BauteileSindNichtMitRohrnetzVerbunden(string Anzahl_Bauteile)
        {
            // The HTML does not repeat the count; it only asks the user to connect the unconnected
            // consumers to the network.
            return new DitaText(
                $"Un total de {Anzahl_Bauteile} componentes no están conectados a la red de tuberías.",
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
        <p class=""p"">{$"Por favor, conecte los componentes no conectados (consumidores) de forma concluyente a la red de tuberías."}</p>
    </div>
  </body>
</html>",
                "BauteileSindNichtMitRohrnetzVerbunden");
        }

        /// <summary>
        /// Reports an output connection used as an input, naming both the component and the
        /// offending connection. EingangsAlsAusgang further down is the mirror case with an input
        /// used as an output.
        /// </summary>
        public static DitaText BauteilFalschAngeschlossen_AusgangAlsEingang(string Bauteil, string AusgangsAnschluss)
        {
            // Both outputs carry the identical sentence, with the component and connection names
            // each quoted in single quotes.
            return new DitaText(
                $"El componente '{Bauteil}' está conectado incorrectamente: la conexión de salida '{AusgangsAnschluss}' no puede ser una entrada.",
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
        <p class=""p"">{$"El componente '{Bauteil}' está conectado incorrectamente: la conexión de salida '{AusgangsAnschluss}' no puede ser una entrada."}</p>
    </div>
  </body>
</html>",
                "BauteilFalschAngeschlossen_AusgangAlsEingang");
        }

        /// <summary>
        /// Like the method above, but with a fixed connection: the outlet to the consumer. For that
        /// reason it needs only the component name.
        /// </summary>
        public static DitaText BauteilFalschAngeschlossen_AusgangZumVerbraucherKannKeinEingangSein(string Bauteil)
        {
            return new DitaText(
                $"El componente '{Bauteil}' está conectado incorrectamente: La salida al consumidor no puede ser una entrada.",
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
        <p class=""p"">{$"El componente '{Bauteil}' está conectado incorrectamente: La salida al consumidor no puede ser una entrada."}</p>
    </div>
  </body>
</html>",
                "BauteilFalschAngeschlossen_AusgangZumVerbraucherKannKeinEingangSein");
        }

        /// <summary>
        /// Mirror of AusgangAlsEingang: the named input connection has been used as an output. The
        /// wording and quoting follow the same pattern.
        /// </summary>
        public static DitaText BauteilFalschAngeschlossen_EingangAlsAusgang(string Bauteil, string EingangsAnschluss)
        {
            // Both outputs are the same sentence. For example, "V1" and "E2" give "El componente
            // 'V1' está conectado incorrectamente: La conexión de entrada 'E2' no puede ser una
            // salida."
            return new DitaText(
                $"El componente '{Bauteil}' está conectado incorrectamente: La conexión de entrada '{EingangsAnschluss}' no puede ser una salida.",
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
        <p class=""p"">{$"El componente '{Bauteil}' está conectado incorrectamente: La conexión de entrada '{EingangsAnschluss}' no puede ser una salida."}</p>
    </div>
  </body>
</html>",
                "BauteilFalschAngeschlossen_EingangAlsAusgang");
        }

        /// <summary>
        /// The count comes first and the type name second, although the parameter order in the
        /// signature reads count, type. For example, "2" and "Ventil" give "2 Componente(s) del
        /// tipo 'Ventil' están instalados en contra de la dirección del flujo."
        /// </summary>
        public static DitaText BauteilIstFalschHerumEingebaut(string Bauteilanzahl, string Bauteil)
        {
            // In the HTML hint, the nested string is a regular rather than verbatim string, so \"
            // is its escape for a quote. The page therefore shows the word Girar in literal double
            // quotes.
            return new DitaText(
                $"{Bauteilanzahl} Componente(s) del tipo '{Bauteil}' están instalados en contra de la dirección del flujo.",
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
        <p class=""p"">{$"Por favor, ajuste la alineación o utilice la función \"Girar\" del mensaje."}</p>
    </div>
  </body>
</html>",
                "BauteilIstFalschHerumEingebaut");
        }

        /// <summary>
        /// The success counterpart of BauteilIstFalschHerumEingebaut takes no arguments. Its short
        /// text and HTML paragraph use slightly different Spanish phrasing, so the two texts are
        /// not equal strings.
        /// </summary>
        public static DitaText BauteilIstFalschHerumEingebaut_Success()
        {
            return new DitaText(
                $"Todos los componentes se dibujaron según su dirección de flujo.",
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
        <p class=""p"">{$"Todos los componentes fueron dibujados de acuerdo a su dirección de flujo."}</p>
    </div>
  </body>
</html>",
                "BauteilIstFalschHerumEingebaut_Success");
        }

        /// <summary>
        /// Reports a single named component, whereas BauteileSindNichtMitRohrnetzVerbunden above
        /// reports only a count. The HTML holds only the request to connect the component.
        /// </summary>
        public static DitaText BauteilIstNichtMitRohrnetzVerbunden(string bauteil)
        {
            return new DitaText(
                $"El componente '{bauteil}' no está conectado a la red de tuberías.",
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
        <p class=""p"">{$"Por favor, conecte el componente a la red de tuberías."}</p>
    </div>
  </body>
</html>",
                "BauteilIstNichtMitRohrnetzVerbunden");
        }

        /// <summary>
        /// The first type name is quoted and the second is inserted unquoted. For example, "Bogen"
        /// and "Abzweig" give "El tipo de componente 'Bogen' no puede utilizarse como Abzweig."
        /// </summary>
        public static DitaText BauteilKannNichtSoVerwendetWerden(string Bauteiltyp1, string Bauteiltyp2)
        {
            return new DitaText(
                $"El tipo de componente '{Bauteiltyp1}' no puede utilizarse como {Bauteiltyp2}.",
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
        <p class=""p"">{$"El tipo de componente '{Bauteiltyp1}' no puede utilizarse como {Bauteiltyp2}."}</p>
    </div>
  </body>
</html>",
                "BauteilKannNichtSoVerwendetWerden");
        }

        /// <summary>
        /// The component name is the only input and appears quoted in both outputs. The HTML
        /// paragraph repeats the short text unchanged.
        /// </summary>
        public static DitaText BauteilKonnteNichtVonDerBauteilbibliothekErstelltWerden(string Bauteil)
        {
            return new DitaText(
                $"El componente '{Bauteil}' no ha podido ser creado por la biblioteca de componentes.",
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
        <p class=""p"">{$"El componente '{Bauteil}' no ha podido ser creado por la biblioteca de componentes."}</p>
    </div>
  </body>
</html>",
                "BauteilKonnteNichtVonDerBauteilbibliothekErstelltWerden");
        }

        /// <summary>
        /// Takes no input; its short text is a plain literal without interpolation. The HTML adds
        /// the hint to reroute the pipes so that fewer outlets meet or none pass through the
        /// crossing point.
        /// </summary>
        public static DitaText BauteilKreuzungsPunktWirdNichtUnterstuetzt()
        {
            // The first argument needs no $ because it has no placeholders. Only the HTML page is
            // interpolated, and only for its escaped CSS braces and the nested literal paragraph.
            return new DitaText(
                "Punto de cruce no soportado.",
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
        <p class=""p"">{$"Por favor, corrija el trazado de tuberías de forma que se reduzca el número de salidas o no se trace ninguna tubería a través del punto de cruce."}</p>
    </div>
  </body>
</html>",
                "BauteilKreuzungsPunktWirdNichtUnterstuetzt");
        }

        /// <summary>
        /// The component text starts the sentence unquoted, so the caller's capitalization is what
        /// the user sees. The same sentence is used for both outputs.
        /// </summary>
        public static DitaText BauteilProduktInTeilstreckenNennweiteNichtVerfuegbar(string bauteil)
        {
            return new DitaText(
                $"{bauteil} no está disponible en ancho nominal de sección. Fue necesario seleccionar una dimensión menor.",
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
        <p class=""p"">{$"{bauteil} no está disponible en ancho nominal de sección. Fue necesario seleccionar una dimensión menor."}</p>
    </div>
  </body>
</html>",
                "BauteilProduktInTeilstreckenNennweiteNichtVerfuegbar");
        }

        /// <summary>
        /// The component and the product sequence each appear in parentheses in the short text. The
        /// HTML drops both and asks the user either to cancel the setting or to change the material
        /// configuration.
        /// </summary>
        public static DitaText BauteilProduktNichtVerfuegbar(string bauteil, string produktfolge)
        {
            return new DitaText(
                $"La secuencia de productos definida en el componente ({bauteil}) no está disponible en la configuración actual del material ({produktfolge}).",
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
        <p class=""p"">{$"Por favor, cancele el ajuste o cambie la configuración del material."}</p>
    </div>
  </body>
</html>",
                "BauteilProduktNichtVerfuegbar");
        }

        /// <summary>
        /// Takes four preformatted values: the component, the actual partial flow, and the minimum
        /// and maximum of the characteristic curve. They fill the sentence in that order, and the
        /// full sentence is repeated in the HTML.
        /// </summary>
        public static DitaText BauteilWirdAusserhalbSeinerKennlinieBetrieben(string Bauteil, string tatsaechlicher_Volumenstrom, string minimaler_Volumenstrom_nach_Kennlinie, string maximaler_Volumenstrom_nach_Kennlinie)
        {
            // No range check happens here: the three flow values are only inserted. Deciding that
            // the flow lies outside the curve is left to the caller.
            return new DitaText(
                $"El componente de sección '{Bauteil}' funciona fuera de su curva característica. Caudal parcial de la sección: {tatsaechlicher_Volumenstrom}. Mínimo de la curva característica: {minimaler_Volumenstrom_nach_Kennlinie}. Máximo: {maximaler_Volumenstrom_nach_Kennlinie}.",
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
        <p class=""p"">{$"El componente de sección '{Bauteil}' funciona fuera de su curva característica. Caudal parcial de la sección: {tatsaechlicher_Volumenstrom}. Mínimo de la curva característica: {minimaler_Volumenstrom_nach_Kennlinie}. Máximo: {maximaler_Volumenstrom_nach_Kennlinie}."}</p>
    </div>
  </body>
</html>",
                "BauteilWirdAusserhalbSeinerKennlinieBetrieben");
        }

        /// <summary>
        /// Takes no input; a fixed message about the mixing procedure, where the branch circuit
        /// could not be assigned to a single circulation circuit. The short text and the HTML
        /// match.
        /// </summary>
        public static DitaText BeimischverfahrenBittePruefenSieDieSchaltung()
        {
            return new DitaText(
                "Procedimiento de mezcla: Compruebe el circuito. El circuito de circulación del ramal no se ha podido asignar claramente a un circuito de circulación. ¿Es posible que el bypass esté mal ajustado?",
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
        <p class=""p"">{$"Procedimiento de mezcla: Compruebe el circuito. El circuito de circulación del ramal no se ha podido asignar claramente a un circuito de circulación. ¿Es posible que el bypass esté mal ajustado?"}</p>
    </div>
  </body>
</html>",
                "BeimischverfahrenBittePruefenSieDieSchaltung");
        }

        /// <summary>
        /// A fixed mixing-procedure message stating that only a simple two-way branch is possible,
        /// with the advice to chain several T-pieces. Both outputs are identical.
        /// </summary>
        public static DitaText BeimischverfahrenEsIstNurEineEinfacheVerzweigungIn2WegeMoeglich()
        {
            return new DitaText(
                "Procedimiento de mezcla: Sólo es posible una simple ramificación en 2 vías. Si lo desea, coloque varias piezas en T una tras otra.",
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
        <p class=""p"">{$"Procedimiento de mezcla: Sólo es posible una simple ramificación en 2 vías. Si lo desea, coloque varias piezas en T una tras otra."}</p>
    </div>
  </body>
</html>",
                "BeimischverfahrenEsIstNurEineEinfacheVerzweigungIn2WegeMoeglich");
        }

        /// <summary>
        /// A fixed mixing-procedure message for a circulation section that splits into two paths.
        /// It asks the user to connect the bypass at another point, and the same text goes to both
        /// outputs.
        /// </summary>
        public static DitaText BeimischverfahrenVorlaufTeilstreckeTeiltSichAuf()
        {
            return new DitaText(
                "Proceso de mezcla: La sección de circulación se bifurca en dos 2 vías de circulación. No se puede conectar un bypass de circulación en este punto. Por favor, conecte el bypass en otro punto.",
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
        <p class=""p"">{$"Proceso de mezcla: La sección de circulación se bifurca en dos 2 vías de circulación. No se puede conectar un bypass de circulación en este punto. Por favor, conecte el bypass en otro punto."}</p>
    </div>
  </body>
</html>",
                "BeimischverfahrenVorlaufTeilstreckeTeiltSichAuf");
        }

        /// <summary>
        /// The nominal size is appended directly after the fixed "DN ", so the caller passes only
        /// the number. For example, "25" gives "...Continúe con la tubería en DN 25."
        /// </summary>
        public static DitaText BeimUebergangZurNaechstenDruckstufeWirdDieRohrverjuengungNichtEingehalten(string Nennweite)
        {
            return new DitaText(
                $"La conicidad constante de la tubería no se mantiene durante la transición a la siguiente etapa de presión. Continúe con la tubería en DN {Nennweite}.",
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
        <p class=""p"">{$"La conicidad constante de la tubería no se mantiene durante la transición a la siguiente etapa de presión. Continúe con la tubería en DN {Nennweite}."}</p>
    </div>
  </body>
</html>",
                "BeimUebergangZurNaechstenDruckstufeWirdDieRohrverjuengungNichtEingehalten");
        }

        /// <summary>
        /// Near twin of BauteilBeschriftungsAttributNichtBerechenbar, but about a generic object to
        /// be labeled rather than a component, and worded with "configuración" instead of "ajuste".
        /// It carries its own key and the same generic HTML hint.
        /// </summary>
        public static DitaText BeschriftungsAttributNichtBerechenbar(string PropertyName)
        {
            return new DitaText(
                $"La configuración de etiquetado contiene el atributo '{PropertyName}', que no está disponible para el objeto a etiquetar.",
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
        <p class=""p"">{$"Por favor, ajuste la configuración de etiquetado."}</p>
    </div>
  </body>
</html>",
                "BeschriftungsAttributNichtBerechenbar");
        }

        /// <summary>
        /// Of the methods here, only this one HTML-encodes its arguments, and only in the page. For
        /// example, an error message "a&lt;b" stays "a&lt;b" in the short text but becomes
        /// "a&amp;lt;b" in the HTML. Neither sentence ends with a period, because the error text is
        /// placed last.
        /// </summary>
        public static DitaText BeschriftungsVorlageKannNichtGeladenWerden(string Beschriftungsvorlage, string Fehlermeldung)
        {
            // WebUtility.HtmlEncode also turns an apostrophe in the template name into a numeric
            // entity, so the quoted name still renders correctly inside the paragraph.
            return new DitaText(
                $"La plantilla de etiquetado '{Beschriftungsvorlage}' no se puede cargar: {Fehlermeldung}",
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
        <p class=""p"">{$"La plantilla de etiquetado '{System.Net.WebUtility.HtmlEncode(Beschriftungsvorlage)}' no se puede cargar: {System.Net.WebUtility.HtmlEncode(Fehlermeldung)}"}</p>
    </div>
  </body>
</html>",
                "BeschriftungsVorlageKannNichtGeladenWerden");
        }

        /// <summary>
        /// The maximum operating temperature and the medium temperature go, already formatted, into
        /// a parenthesized "máx. / medio" pair. For example, "60 °C" and "70 °C" give "(máx. 60 °C
        /// / medio 70 °C)."
        /// </summary>
        public static DitaText BetriebstemperaturUeberschritten(string bauteil, string maximaleBetriebstemperaturInGradC, string mediumTemperaturInGradC)
        {
            // The HTML paragraph contains only the request to change the product, so the
            // temperatures appear nowhere in the page.
            return new DitaText(
                $"La temperatura del medio supera la temperatura máxima de funcionamiento del componente '{bauteil}'. (máx. {maximaleBetriebstemperaturInGradC} / medio {mediumTemperaturInGradC}).",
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
        <p class=""p"">{$"Por favor, cambie el producto."}</p>
    </div>
  </body>
</html>",
                "BetriebstemperaturUeberschritten");
        }

        /// <summary>
        /// The count is inserted as given, for example "5" gives "El programa ha encontrado 5
        /// elementos de curvatura...". The HTML asks the user to check the pipe series or choose a
        /// bendable pipe material.
        /// </summary>
        public static DitaText Bogenelement(string anzahl)
        {
            return new DitaText(
                $"El programa ha encontrado {anzahl} elementos de curvatura cuya tubería no se puede curvar.",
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
        <p class=""p"">{$"Por favor, compruebe la serie de tuberías ajustada o seleccione otro material de tubería que se pueda doblar."}</p>
    </div>
  </body>
</html>",
                "Bogenelement");
        }

        /// <summary>
        /// Takes no input; reports a bypass line that is not joined to a return line of the same
        /// hydraulic circuit. The same sentence goes to both outputs.
        /// </summary>
        public static DitaText BypassleitungMitFalschemRuecklaufVerbunden()
        {
            return new DitaText(
                "La tubería de derivación no está conectada a una tubería de retorno del mismo circuito hidráulico.",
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
        <p class=""p"">{$"La tubería de derivación no está conectada a una tubería de retorno del mismo circuito hidráulico."}</p>
    </div>
  </body>
</html>",
                "BypassleitungMitFalschemRuecklaufVerbunden");
        }

        /// <summary>
        /// The factor 10 is fixed text in the sentence; this method performs no comparison, so
        /// choosing when to raise the message belongs to the caller. For example, "120 mm" and "10
        /// mm" fill the two slots in that order.
        /// </summary>
        public static DitaText DaemmschichtdickeUebersteigt10FachenRohrdurchmesser(string Daemmschichtdicke, string Aussendurchmesser)
        {
            // Both outputs are the same sentence, with the insulation thickness placed first and
            // the outer diameter second, matching the parameter order.
            return new DitaText(
                $"El grosor de la capa aislante de {Daemmschichtdicke} supera 10 veces el diámetro exterior de la tubería de {Aussendurchmesser}.",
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
        <p class=""p"">{$"El grosor de la capa aislante de {Daemmschichtdicke} supera 10 veces el diámetro exterior de la tubería de {Aussendurchmesser}."}</p>
    </div>
  </body>
</html>",
                "DaemmschichtdickeUebersteigt10FachenRohrdurchmesser");
        }

        /// <summary>
        /// Both names are inserted unquoted, and the connection name sits between "no tiene" and
        /// "conexión". For example, "K1" and "Entrada" give "El componente K1 no tiene Entrada
        /// conexión."
        /// </summary>
        public static DitaText DasBauteilHatDiesenAnschlussNicht(string Bauteil, string Anschlussname)
        {
            // As in most methods here, the arguments reach the HTML paragraph unencoded, exactly
            // as they appear in the short text.
            return new DitaText(
                $"El componente {Bauteil} no tiene {Anschlussname} conexión.",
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
        <p class=""p"">{$"El componente {Bauteil} no tiene {Anschlussname} conexión."}</p>
    </div>
  </body>
</html>",
                "DasBauteilHatDiesenAnschlussNicht");
        }
    }
}
