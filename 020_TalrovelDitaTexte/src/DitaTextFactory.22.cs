/*
 * Builds Spanish user-facing messages as DitaText values for a piping-network design tool. Each
 * method passes three arguments: a one-line plain text, a complete HTML page wrapping a message
 * paragraph, and a key string spelled the same as the method name. The methods are static and keep
 * no state, so they can be called in any order, and each call constructs a new DitaText. Methods
 * with parameters splice their string arguments into both the plain text and the HTML paragraph,
 * usually through the same interpolated literal written twice. In several methods the HTML
 * paragraph instead carries different text, such as an instruction or a checklist. Every HTML page
 * repeats the same head, which links commonltr.css and sets an inline body font style.
 */
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no input and returns a fixed message. The plain text and the HTML paragraph hold
        /// the same sentence, and the last argument is the lookup key.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText BeiMindestensEinerDaemmschaleFuerDieDaemmreiheFehltDieAngabeDesInnendurchmessers()
        {
            // The plain text is a verbatim literal without interpolation, so a brace typed in it
            // appears as a literal brace. The HTML argument is an interpolated verbatim string
            // ($@), so the CSS braces are written doubled as {{ }} to emit single ones, and
            // attribute quotes are doubled "" to emit one quote character each. The paragraph's
            // interpolation hole embeds a second verbatim literal that repeats the plain text.
            return new Talrovel.Messages.Contracts.DitaText(@"Falta el diámetro interior para al menos un revestimiento aislante para la fila de aislamiento.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Falta el diámetro interior para al menos un revestimiento aislante para la fila de aislamiento."}</p>
    </div>
  </body>
</html>", "BeiMindestensEinerDaemmschaleFuerDieDaemmreiheFehltDieAngabeDesInnendurchmessers");
        }
        /// <summary>
        /// Places Bauteil between single quotes. A null argument interpolates as an empty string,
        /// so null yields "El componente '' ya está incluido en la red."
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText DasBauteilIstBereitsImNetzwerkEnthalten(string Bauteil)
        {
            // The same interpolated literal appears twice, once as the plain text and once inside
            // the HTML hole. Changing the wording in only one copy would make the plain and HTML
            // forms of the message differ.
            return new Talrovel.Messages.Contracts.DitaText($@"El componente '{Bauteil}' ya está incluido en la red.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"El componente '{Bauteil}' ya está incluido en la red."}</p>
    </div>
  </body>
</html>", "DasBauteilIstBereitsImNetzwerkEnthalten");
        }
        /// <summary>
        /// The details text is appended directly after the colon with no separator. For example,
        /// details " timeout" gives "...resultados del diseño: timeout", while "timeout" gives
        /// "...diseño:timeout", so any spacing has to come from the caller.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText ErgebnisKonnteNichtGespeichertWerden(string details)
        {
            // The key is a string literal, not nameof, so renaming this method leaves the key
            // "ErgebnisKonnteNichtGespeichertWerden" unchanged. The same holds for every method in
            // the class.
            return new Talrovel.Messages.Contracts.DitaText($@"Se ha producido un error al guardar los resultados del diseño:{details}", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Se ha producido un error al guardar los resultados del diseño:{details}"}</p>
    </div>
  </body>
</html>", "ErgebnisKonnteNichtGespeichertWerden");
        }
        /// <summary>
        /// Takes two values. Bauteil is quoted and Fehlermeldung follows ": " unquoted. For
        /// example, ("P1", "leak") yields "Error para el componente 'P1': leak".
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FehlerFuerBauteil(string Bauteil, string Fehlermeldung)
        {
            // Both holes are filled in the plain text and again in the HTML paragraph, so each
            // argument is read twice per call.
            return new Talrovel.Messages.Contracts.DitaText($@"Error para el componente '{Bauteil}': {Fehlermeldung}", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Error para el componente '{Bauteil}': {Fehlermeldung}"}</p>
    </div>
  </body>
</html>", "FehlerFuerBauteil");
        }
        /// <summary>
        /// The count "2" is fixed in the template rather than taken from a parameter. Bauteil and
        /// Id are both quoted. The message ends with a hint about the medium of the installation
        /// parts involved.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText Internal_BauteilHatZweiTeilstreckenMitIdentischerId(string Bauteil, string Id)
        {
            // The "Error interno" prefix marks this as an internal-consistency message, and it is
            // also repeated inside the HTML paragraph.
            return new Talrovel.Messages.Contracts.DitaText($@"Error interno: El componente '{Bauteil}' tiene 2 secciones con idéntico ID '{Id}'. Probablemente sea necesario adaptar el medio de las partes de instalación implicadas.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Error interno: El componente '{Bauteil}' tiene 2 secciones con idéntico ID '{Id}'. Probablemente sea necesario adaptar el medio de las partes de instalación implicadas."}</p>
    </div>
  </body>
</html>", "Internal_BauteilHatZweiTeilstreckenMitIdentischerId");
        }
        /// <summary>
        /// Pairs a component with a section name, both quoted. It differs from the next method only
        /// by the absence of "correctamente", and the two have separate keys, so the caller picks
        /// one by condition.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText Internal_BauteilNichtInTeilstreckeEnthalten(string Bauteil, string Teilstrecke)
        {
            // For ("V1", "TS3") the text reads "Error interno: El componente 'V1' no está incluido
            // en la sección 'TS3'."
            return new Talrovel.Messages.Contracts.DitaText($@"Error interno: El componente '{Bauteil}' no está incluido en la sección '{Teilstrecke}'.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Error interno: El componente '{Bauteil}' no está incluido en la sección '{Teilstrecke}'."}</p>
    </div>
  </body>
</html>", "Internal_BauteilNichtInTeilstreckeEnthalten");
        }
        /// <summary>
        /// This variant states that the component is in the section but is not included correctly.
        /// Its argument order matches the previous method: component, then section.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText Internal_BauteilNichtKorrektInTeilstreckeEnthalten(string Bauteil, string Teilstrecke)
        {
            return new Talrovel.Messages.Contracts.DitaText($@"Error interno: El componente '{Bauteil}' no está incluido correctamente en la sección '{Teilstrecke}'.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Error interno: El componente '{Bauteil}' no está incluido correctamente en la sección '{Teilstrecke}'."}</p>
    </div>
  </body>
</html>", "Internal_BauteilNichtKorrektInTeilstreckeEnthalten");
        }
        /// <summary>
        /// Argument order follows the sentence: the shared Id, then the first section, then the
        /// second. For example, ("7", "A", "B") gives "...sección duplicada ID '7': La sección 'A'
        /// tiene el mismo ID que la sección 'B'."
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText Internal_DoppelteTeilstreckenId(string Id, string Teilstrecke1, string Teilstrecke2)
        {
            return new Talrovel.Messages.Contracts.DitaText($@"Error interno: sección duplicada ID '{Id}': La sección '{Teilstrecke1}' tiene el mismo ID que la sección '{Teilstrecke2}'.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Error interno: sección duplicada ID '{Id}': La sección '{Teilstrecke1}' tiene el mismo ID que la sección '{Teilstrecke2}'."}</p>
    </div>
  </body>
</html>", "Internal_DoppelteTeilstreckenId");
        }
        /// <summary>
        /// Uses $@ for the plain text even though it has no holes. It behaves like a plain verbatim
        /// literal, but any brace added here must be doubled.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText Internal_MediumDerTeilstreckeNichtErkannt()
        {
            return new Talrovel.Messages.Contracts.DitaText($@"Error interno: Medio de la sección no reconocido.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Error interno: Medio de la sección no reconocido."}</p>
    </div>
  </body>
</html>", "Internal_MediumDerTeilstreckeNichtErkannt");
        }
        /// <summary>
        /// A fixed message with no parameters and no "Error interno" prefix, although the key
        /// begins with Internal_.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText Internal_UnbalancedDisposeOfDatabaseContainer()
        {
            return new Talrovel.Messages.Contracts.DitaText($@"Disposición desequilibrada del contenedor de base de datos.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Disposición desequilibrada del contenedor de base de datos."}</p>
    </div>
  </body>
</html>", "Internal_UnbalancedDisposeOfDatabaseContainer");
        }
        /// <summary>
        /// Value is already a string, so the caller converts the unrecognised enum value to text
        /// before calling. It is shown in quotes at the end of the sentence.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText Internal_UnknownEnumValue(string Value)
        {
            return new Talrovel.Messages.Contracts.DitaText($@"Valor enum desconocido en el convertidor, el valor es '{Value}'.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Valor enum desconocido en el convertidor, el valor es '{Value}'."}</p>
    </div>
  </body>
</html>", "Internal_UnknownEnumValue");
        }
        /// <summary>
        /// propertyName fills the first quoted slot and datensatz the second. Swapping the
        /// arguments swaps the names in the rendered sentence, because the template cannot detect
        /// the order.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText MissingDataMessage(string propertyName, string datensatz)
        {
            // For ("Länge", "R12") the text reads "No se especifica ningún valor para la propiedad
            // 'Länge' para el registro de datos 'R12'."
            return new Talrovel.Messages.Contracts.DitaText($@"No se especifica ningún valor para la propiedad '{propertyName}' para el registro de datos '{datensatz}'.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"No se especifica ningún valor para la propiedad '{propertyName}' para el registro de datos '{datensatz}'."}</p>
    </div>
  </body>
</html>", "MissingDataMessage");
        }
        /// <summary>
        /// A fixed message stating that section properties cannot be transferred because copying
        /// changed the section structure. It takes no input.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText TeilstreckenMerkmaleKoennenNichtUebertragenWerdenWeilDerTeilstreckenaufbauVeraendertWurde()
        {
            return new Talrovel.Messages.Contracts.DitaText(@"Las características de la sección no pueden transferirse ya que el proceso de copia ha modificado la estructura de la sección.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Las características de la sección no pueden transferirse ya que el proceso de copia ha modificado la estructura de la sección."}</p>
    </div>
  </body>
</html>", "TeilstreckenMerkmaleKoennenNichtUebertragenWerdenWeilDerTeilstreckenaufbauVeraendertWurde");
        }
        /// <summary>
        /// A fixed message about a disallowed change of medium within a section. The plain text and
        /// the HTML paragraph are identical.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText UnzulaessigerWechselDesMediums()
        {
            return new Talrovel.Messages.Contracts.DitaText(@"Cambio no autorizado del medio dentro de la sección.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Cambio no autorizado del medio dentro de la sección."}</p>
    </div>
  </body>
</html>", "UnzulaessigerWechselDesMediums");
        }
        /// <summary>
        /// Takes four strings in sentence order: error text, line number, line content, file name.
        /// ZeilenNummer is a string and is placed inside square brackets. For example, ("Formato",
        /// "12", "a;b", "x.txt") gives "Error: Formato en la línea [12]: a;b del fichero x.txt."
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText VdiImportFehler(string FehlerText, string ZeilenNummer, string ZeilenInhalt, string Dateiname)
        {
            // None of the four values is quoted. Content containing its own colons or periods runs
            // directly into the surrounding template text.
            return new Talrovel.Messages.Contracts.DitaText($@"Error: {FehlerText} en la línea [{ZeilenNummer}]: {ZeilenInhalt} del fichero {Dateiname}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Error: {FehlerText} en la línea [{ZeilenNummer}]: {ZeilenInhalt} del fichero {Dateiname}."}</p>
    </div>
  </body>
</html>", "VdiImportFehler");
        }
        /// <summary>
        /// Dateiname is quoted here, unlike in VdiImportFehler. For "plan.dat" the text reads "El
        /// fichero 'plan.dat' a cargar no existe."
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText ZuLadendeDateiExistiertNicht(string Dateiname)
        {
            return new Talrovel.Messages.Contracts.DitaText($@"El fichero '{Dateiname}' a cargar no existe.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"El fichero '{Dateiname}' a cargar no existe."}</p>
    </div>
  </body>
</html>", "ZuLadendeDateiExistiertNicht");
        }
        /// <summary>
        /// A fixed message stating that transforming coordinates requires a CAD document. It takes
        /// no parameters.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText ZumTransformierenDerKoordinatenWirdEinCadDocumentBenoetigt()
        {
            return new Talrovel.Messages.Contracts.DitaText(@"Para transformar las coordenadas se necesita un documento CAD.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Para transformar las coordenadas se necesita un documento CAD."}</p>
    </div>
  </body>
</html>", "ZumTransformierenDerKoordinatenWirdEinCadDocumentBenoetigt");
        }
        /// <summary>
        /// The template appends the units "s", "h" and "s" after the three values, so callers pass
        /// bare numbers. For example, ("10", "72", "14") gives "...de 10s después de 72h de
        /// estancamiento (tiempo de eyección: 14s)." Austosszeit is the parameter's name as
        /// written.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AusstosszeitUeberschreitetGrenzwert(string maximale_Ausstosszeit, string maximale_Stagnationszeit, string Austosszeit)
        {
            // The HTML paragraph does not repeat the plain text. It holds a four-item checklist as
            // an unordered list inside the p element, and none of the three parameters appears in
            // the HTML form.
            return new Talrovel.Messages.Contracts.DitaText($@"Se ha superado el tiempo máximo de eyección de {maximale_Ausstosszeit}s después de {maximale_Stagnationszeit}h de estancamiento (tiempo de eyección: {Austosszeit}s). [DIN 1988-200 | Párr. 3.6]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Compruebe     <ul>
  <li>las temperaturas ambiente</li>
  <li>el volumen estancado de las secciones en dimensión y longitud</li>
  <li>las tuberías con flujo forzado (tecnología de circulación PWH o de lavado PWC)</li>
  <li>los datos técnicos del consumidor</li>
</ul>"}</p>
    </div>
  </body>
</html>", "AusstosszeitUeberschreitetGrenzwert");
        }
        /// <summary>
        /// The success counterpart takes only the two limit values, not a measured time. Its
        /// sentence states that the limit is met for all relevant PWC and PWH flow paths.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AusstosszeitUeberschreitetGrenzwert_Success(string maximale_Ausstosszeit, string maximale_Stagnationszeit)
        {
            // The plain text ends with a bracketed reference that the HTML paragraph leaves out,
            // so the two forms differ by that suffix.
            return new Talrovel.Messages.Contracts.DitaText($@"El tiempo máximo de expulsión de {maximale_Ausstosszeit}s tras {maximale_Stagnationszeit}h de estancamiento se cumple para todos los recorridos de flujo PWC y PWH relevantes. [DIN EN 806-2 | Párr. 3.6]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"El tiempo máximo de expulsión de {maximale_Ausstosszeit}s tras {maximale_Stagnationszeit}h de estancamiento se cumple para todos los recorridos de flujo PWC y PWH relevantes."}</p>
    </div>
  </body>
</html>", "AusstosszeitUeberschreitetGrenzwert_Success");
        }
        /// <summary>
        /// Bauteil is quoted at the start of the sentence. For "AV2" the text reads "'AV2' está
        /// incluido en más de un flujo de descarga."
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AVentilInMehrAlsEinemSpuelFliessweg(string Bauteil)
        {
            return new Talrovel.Messages.Contracts.DitaText($@"'{Bauteil}' está incluido en más de un flujo de descarga.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"'{Bauteil}' está incluido en más de un flujo de descarga."}</p>
    </div>
  </body>
</html>", "AVentilInMehrAlsEinemSpuelFliessweg");
        }
        /// <summary>
        /// The plain text reports the unconnected outlet, while the HTML paragraph asks the user to
        /// connect it. This wording is identical to
        /// BitteSchliessenSieDenAusgangDesStroemungsteilersAn; only the keys differ.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText BitteSchliessenSieDenAbgangDesStroemungsteilersAn()
        {
            // The HTML text is a literal distinct from the plain text, so changing one leaves the
            // other as it was.
            return new Talrovel.Messages.Contracts.DitaText(@"La salida del anillo no está conectada a la red de tuberías.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Por favor, conecte la salida del divisor de flujo o del anillo en T a la red de tuberías."}</p>
    </div>
  </body>
</html>", "BitteSchliessenSieDenAbgangDesStroemungsteilersAn");
        }
        /// <summary>
        /// Produces the same plain and HTML text as the previous method but carries its own key, so
        /// callers and key lookups can tell the two apart.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText BitteSchliessenSieDenAusgangDesStroemungsteilersAn()
        {
            return new Talrovel.Messages.Contracts.DitaText(@"La salida del anillo no está conectada a la red de tuberías.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Por favor, conecte la salida del divisor de flujo o del anillo en T a la red de tuberías."}</p>
    </div>
  </body>
</html>", "BitteSchliessenSieDenAusgangDesStroemungsteilersAn");
        }
        /// <summary>
        /// Handles the inlet side. The plain text reports that the entry is not connected, and the
        /// HTML asks the user to connect the entry of the flow divider or ring tee.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText BitteSchliessenSieDenEingangDesStroemungsteilersAn()
        {
            return new Talrovel.Messages.Contracts.DitaText(@"La entrada del anillo no está conectada a la red de tuberías.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Por favor, conecte la entrada del divisor de flujo o de la T del anillo a la red de tuberías."}</p>
    </div>
  </body>
</html>", "BitteSchliessenSieDenEingangDesStroemungsteilersAn");
        }
        /// <summary>
        /// Shares its HTML instruction with the inlet method above, but the plain text uses
        /// "acceso" and a separate key.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText BitteSchliessenSieDenZugangDesStroemungsteilersAn()
        {
            return new Talrovel.Messages.Contracts.DitaText(@"El acceso del anillo no está conectado a la red de tuberías.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Por favor, conecte la entrada del divisor de flujo o de la T del anillo a la red de tuberías."}</p>
    </div>
  </body>
</html>", "BitteSchliessenSieDenZugangDesStroemungsteilersAn");
        }
        /// <summary>
        /// A fixed message stating that flow velocities in the ring main cannot be maintained. The
        /// plain text and the HTML are identical.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText DieFliessgeschwindigkeitenInDerRingleitungKoennenNichtEingehaltenWerden()
        {
            return new Talrovel.Messages.Contracts.DitaText(@"No se pueden mantener las velocidades de flujo en la tubería principal anular.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"No se pueden mantener las velocidades de flujo en la tubería principal anular."}</p>
    </div>
  </body>
</html>", "DieFliessgeschwindigkeitenInDerRingleitungKoennenNichtEingehaltenWerden");
        }
        /// <summary>
        /// A fixed message stating that the volume flows calculated for the ring-line design are
        /// wrong. It takes no parameters.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText DieFuerDieRingleitungsauslegungBerechnetenVolumenstroemeSindFehlerhaft()
        {
            return new Talrovel.Messages.Contracts.DitaText(@"Los flujos volumétricos calculados para el diseño de la línea anular son incorrectos.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Los flujos volumétricos calculados para el diseño de la línea anular son incorrectos."}</p>
    </div>
  </body>
</html>", "DieFuerDieRingleitungsauslegungBerechnetenVolumenstroemeSindFehlerhaft");
        }
        /// <summary>
        /// A fixed message stating that pressure reducers are not permitted in a ring main.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText DruckRegulierungInRing()
        {
            return new Talrovel.Messages.Contracts.DitaText(@"Los reductores de presión no están permitidos en una tubería principal anular.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Los reductores de presión no están permitidos en una tubería principal anular."}</p>
    </div>
  </body>
</html>", "DruckRegulierungInRing");
        }
        /// <summary>
        /// A fixed message stating that a consumer supplied by the ring must not belong to a usage
        /// unit.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText EinVomRingVersorgterVerbraucherDarfKeinerNutzungseinheitAngehoeren()
        {
            return new Talrovel.Messages.Contracts.DitaText(@"Un consumidor suministrado por el anillo no debe pertenecer a ninguna unidad de utilización.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Un consumidor suministrado por el anillo no debe pertenecer a ninguna unidad de utilización."}</p>
    </div>
  </body>
</html>", "EinVomRingVersorgterVerbraucherDarfKeinerNutzungseinheitAngehoeren");
        }
        /// <summary>
        /// The plain text ends with a bracketed tag that the HTML lacks. The HTML replaces the
        /// statement with a request to remove the appliance from the ring main.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText EsDuerfenKeineApparateInEinemRingVerwendetWerden()
        {
            return new Talrovel.Messages.Contracts.DitaText(@"No se admite el aparato en la tubería principal anular. [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Por favor, retire el aparato de la tubería principal anular."}</p>
    </div>
  </body>
</html>", "EsDuerfenKeineApparateInEinemRingVerwendetWerden");
        }
        /// <summary>
        /// The plain text reports that no link was recognised between the ring's outlet and inlet.
        /// The HTML paragraph asks the user to check for unconnected pipes or defects in the ring
        /// main instead of repeating the statement.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText EsWurdeKeinRingZwischenAbgangUndZugangErkannt()
        {
            return new Talrovel.Messages.Contracts.DitaText(@"No se reconoce ninguna conexión entre la salida y la entrada del anillo. [TELVIRO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Por favor, compruebe si hay tuberías no conectadas o defectos en el anillo principal."}</p>
    </div>
  </body>
</html>", "EsWurdeKeinRingZwischenAbgangUndZugangErkannt");
        }
    }
}
