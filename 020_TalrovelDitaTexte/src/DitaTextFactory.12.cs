/*
 * Builds ready-made user messages. Each public static method returns a new DitaText from three
 * arguments: a one-line Spanish text, an HTML page whose single paragraph holds a longer or
 * repeated Spanish text, and the method's own name taken with nameof. Details arrive as strings
 * the caller has already formatted. They are inserted by string interpolation, and the filled
 * paragraph is passed through FormatWith into the {0} placeholder of the shared HTML template. No
 * method reads or writes shared state, so calls need no particular order; a null detail
 * interpolates as an empty string and leaves a gap in the sentence.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Puts the two system temperatures into the short text as "supply/return": with "6 °C" and
        /// "12 °C" it reads "(temperatura del sistema 6 °C/12 °C)". The HTML paragraph does not
        /// repeat the values and carries a fixed explanatory sentence instead. Both arguments are
        /// inserted exactly as given, so any unit, rounding or decimal separator must already be
        /// part of the strings.
        /// </summary>
        public static DitaText KaelteRuecklaufTemperaturKleinerVorlauftemperatur(string vorlauftemperatur, string rücklauftemperatur)
        {
            // The CSS rule writes its braces doubled, as composite formatting needs for literal
            // braces, which leaves {0} as the only placeholder for the paragraph. The third
            // argument comes from nameof, so renaming the method also changes the name stored in
            // the result. The fixed paragraph text keeps its leading and trailing spaces, which
            // HTML rendering collapses.
            return new DitaText($"Compruebe la plausibilidad de las entradas de temperatura (temperatura del sistema {vorlauftemperatur}/{rücklauftemperatur})",
                @"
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
</html>".FormatWith($"  Las temperaturas de ida en la red de refrigeración deben ser siempre inferiores a la temperatura de retorno.   "),
                nameof(KaelteRuecklaufTemperaturKleinerVorlauftemperatur));
        }

        /// <summary>
        /// Takes no input, so every call yields the same texts, each time in a new object. The
        /// short text states the rule, and the HTML paragraph asks the user to change the
        /// installation situation.
        /// </summary>
        public static DitaText KaltwasserKuehlerInRingWirdNichtUnterstuetzt()
        {
            // The $ prefix on strings without holes has no effect here; the texts are plain
            // constants.
            return new DitaText($"Un refrigerador de agua fría no debe integrarse en un anillo.",
                @"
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
</html>".FormatWith($"Por favor, modifique la situación de la instalación en consecuencia."),
                nameof(KaltwasserKuehlerInRingWirdNichtUnterstuetzt));
        }

        /// <summary>
        /// Both texts are identical, so a wording change must be made in both. The incoming pipe
        /// comes first and the outgoing second, each in single quotes: "A" and "B" give "de 'A' a
        /// 'B'". Swapping the arguments reverses the stated direction.
        /// </summary>
        public static DitaText KeinAdapterFuerVerbindungMitNachfolgenderTeilstrecke(string Eingehendes_Rohr, string Abgehendes_Rohr)
        {
            return new DitaText($"No hay adaptador de '{Eingehendes_Rohr}' a '{Abgehendes_Rohr}' para la conexión a secciones posteriores.",
                @"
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
</html>".FormatWith($"No hay adaptador de '{Eingehendes_Rohr}' a '{Abgehendes_Rohr}' para la conexión a secciones posteriores."),
                nameof(KeinAdapterFuerVerbindungMitNachfolgenderTeilstrecke));
        }

        /// <summary>
        /// The first argument appears as the block name that was searched for. The second appears
        /// inside the square brackets after "nombre de bloque determinado", whatever its parameter
        /// name suggests. Both values are inserted unquoted.
        /// </summary>
        public static DitaText KeinBauteilFuerBlocknameGefunden(string blockname, string bauteilid)
        {
            return new DitaText($"No se ha encontrado ningún componente para el nombre de bloque: {blockname} [nombre de bloque determinado: {bauteilid}]",
                @"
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
</html>".FormatWith($"No se ha encontrado ningún componente para el nombre de bloque: {blockname} [nombre de bloque determinado: {bauteilid}]"),
                nameof(KeinBauteilFuerBlocknameGefunden));
        }

        /// <summary>
        /// The component name is inserted in single quotes, and both texts end without a full stop.
        /// The sentence refers to the symbol library in use at the time the message is shown, not
        /// to any value this method checks.
        /// </summary>
        public static DitaText KeinBauteilInSymbolbibliothek(string bauteil)
        {
            return new DitaText($"El componente de dibujo '{bauteil}' no está disponible en la biblioteca de símbolos actual",
                @"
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
</html>".FormatWith($"El componente de dibujo '{bauteil}' no está disponible en la biblioteca de símbolos actual"),
                nameof(KeinBauteilInSymbolbibliothek));
        }

        /// <summary>
        /// Symbol and Handle are inserted unquoted; the handle follows "con el manejador", so "V1"
        /// and "2F3" give "componente V1 con el manejador 2F3.". The short and HTML texts are
        /// identical.
        /// </summary>
        public static DitaText KeineAnschlussbelegungFuerBauteil(string Symbol, string Handle)
        {
            return new DitaText($"No se almacena ninguna asignación de conexión para el componente {Symbol} con el manejador {Handle}.",
                @"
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
</html>".FormatWith($"No se almacena ninguna asignación de conexión para el componente {Symbol} con el manejador {Handle}."),
                nameof(KeineAnschlussbelegungFuerBauteil));
        }

        /// <summary>
        /// The number is inserted unquoted after "número TGA", so any leading zeros or separators
        /// survive only if they are in the string passed in.
        /// </summary>
        public static DitaText KeineArmaturendatenFuerTgaNummerGefunden(string TgaNummer)
        {
            return new DitaText($"No se han encontrado datos de accesorios para el número TGA {TgaNummer}.",
                @"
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
</html>".FormatWith($"No se han encontrado datos de accesorios para el número TGA {TgaNummer}."),
                nameof(KeineArmaturendatenFuerTgaNummerGefunden));
        }

        /// <summary>
        /// The two counts arrive as strings and are not compared or checked: "3" and "10" give "3
        /// de 10 tuberías de distribución aún no se han editado". The HTML paragraph does not
        /// repeat the counts and instead asks the user to edit the flow path sections.
        /// </summary>
        public static DitaText KeineFestgelegteTeilstreckenLaenge(string uneditedTsAnzahl, string allTsAnzahl)
        {
            return new DitaText($"En la red de tuberías, {uneditedTsAnzahl} de {allTsAnzahl} tuberías de distribución aún no se han editado.",
                @"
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
</html>".FormatWith($"Por favor, edite las secciones de las vías de flujo."),
                nameof(KeineFestgelegteTeilstreckenLaenge));
        }

        /// <summary>
        /// Of the four arguments, the first three appear in single quotes. Details is appended
        /// unquoted after "Detalles:" at the end, so long diagnostic text cannot break the sentence
        /// before it. An empty Details leaves the text ending in "Detalles: ".
        /// </summary>
        public static DitaText KeinEindeutigesProduktFuerHerstellerIdUndArtikelnummerGefunden(string Typ, string HerstellerId, string Artikelnummer, string Details)
        {
            return new DitaText($"No se ha podido encontrar ningún producto único del tipo '{Typ}' con ID de fabricante '{HerstellerId}' y número de artículo '{Artikelnummer}'. Detalles: {Details}",
                @"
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
</html>".FormatWith($"No se ha podido encontrar ningún producto único del tipo '{Typ}' con ID de fabricante '{HerstellerId}' y número de artículo '{Artikelnummer}'. Detalles: {Details}"),
                nameof(KeinEindeutigesProduktFuerHerstellerIdUndArtikelnummerGefunden));
        }

        /// <summary>
        /// The component is inserted unquoted, and both texts are the same sentence.
        /// </summary>
        public static DitaText KeineKennlinieFuerThermischesVentil(string Bauteil)
        {
            return new DitaText($"No hay curva característica almacenada para {Bauteil}.",
                @"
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
</html>".FormatWith($"No hay curva característica almacenada para {Bauteil}."),
                nameof(KeineKennlinieFuerThermischesVentil));
        }

        /// <summary>
        /// The pressure loss comes first and the flow rate second: "10 kPa" and "0,5 m³/h" give
        /// "una pérdida de carga de 10 kPa en 0,5 m³/h". No unit is added, so it must be part of
        /// each argument.
        /// </summary>
        public static DitaText KeinenVolumenstromReglerMitSollDruckVerlustGefunden(string Druckverlust, string Volumenstrom)
        {
            return new DitaText($"No se ha encontrado ningún regulador de caudal para una pérdida de carga de {Druckverlust} en {Volumenstrom}.",
                @"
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
</html>".FormatWith($"No se ha encontrado ningún regulador de caudal para una pérdida de carga de {Druckverlust} en {Volumenstrom}."),
                nameof(KeinenVolumenstromReglerMitSollDruckVerlustGefunden));
        }

        /// <summary>
        /// The component name is quoted and the required flow rate is placed at the end before the
        /// full stop. The short and HTML texts are identical.
        /// </summary>
        public static DitaText KeinenVolumenstromReglerMitTeilstreckenvolumenstromGefunden(string Bauteil, string Volumenstrom)
        {
            return new DitaText($"Para el componente: '{Bauteil}', no se pudo encontrar ningún producto con el caudal volumétrico requerido de {Volumenstrom}.",
                @"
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
</html>".FormatWith($"Para el componente: '{Bauteil}', no se pudo encontrar ningún producto con el caudal volumétrico requerido de {Volumenstrom}."),
                nameof(KeinenVolumenstromReglerMitTeilstreckenvolumenstromGefunden));
        }

        /// <summary>
        /// The two connection descriptions are inserted unquoted in the order given, first as the
        /// side being connected and second as its target.
        /// </summary>
        public static DitaText KeinePassendeAdapterKombinationGefunden(string Anschluss1, string Anschluss2)
        {
            return new DitaText($"No se ha encontrado ninguna combinación de adaptadores adecuada para conectar la conexión {Anschluss1} con la conexión {Anschluss2}.",
                @"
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
</html>".FormatWith($"No se ha encontrado ninguna combinación de adaptadores adecuada para conectar la conexión {Anschluss1} con la conexión {Anschluss2}."),
                nameof(KeinePassendeAdapterKombinationGefunden));
        }

        /// <summary>
        /// The text already writes "DN " before the nominal size, so the argument should be the
        /// bare size: "50" gives "DN 50", while "DN 50" would give "DN DN 50". Ursache is placed in
        /// parentheses after "Causa:".
        /// </summary>
        public static DitaText KeinePassendeArmaturInNennweiteGefunden(string Bauteiltyp, string Nennweite, string Ursache)
        {
            return new DitaText($"No se ha encontrado un accesorio adecuado '{Bauteiltyp}' adecuado en DN {Nennweite}. (Causa: {Ursache})",
                @"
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
</html>".FormatWith($"No se ha encontrado un accesorio adecuado '{Bauteiltyp}' adecuado en DN {Nennweite}. (Causa: {Ursache})"),
                nameof(KeinePassendeArmaturInNennweiteGefunden));
        }

        /// <summary>
        /// Takes a single connection because the message describes joining two pipes that both have
        /// that connection. The value is inserted unquoted before the full stop.
        /// </summary>
        public static DitaText KeinePassendeKupplungGefunden(string Rohranschluss)
        {
            return new DitaText($"No se ha encontrado un acoplamiento adecuado para conectar dos tuberías con la conexión {Rohranschluss}.",
                @"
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
</html>".FormatWith($"No se ha encontrado un acoplamiento adecuado para conectar dos tuberías con la conexión {Rohranschluss}."),
                nameof(KeinePassendeKupplungGefunden));
        }

        /// <summary>
        /// The sentence announces that the calculation continues with a zeta value of 0, but this
        /// method computes nothing. Whether that happens depends on the caller. The nominal size
        /// follows the fixed "DN " prefix.
        /// </summary>
        public static DitaText KeinePassendenMuffenGefunden(string Nennweite)
        {
            return new DitaText($"En los datos del producto no se han encontrado zócalos/tubos adecuados en DN {Nennweite}. El cálculo se continúa con un valor zeta de 0.",
                @"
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
</html>".FormatWith($"En los datos del producto no se han encontrado zócalos/tubos adecuados en DN {Nennweite}. El cálculo se continúa con un valor zeta de 0."),
                nameof(KeinePassendenMuffenGefunden));
        }

        /// <summary>
        /// The fixed sentence asks the user to check the options and then appends the cause in
        /// parentheses. An empty cause leaves "(Causa: )".
        /// </summary>
        public static DitaText KeineRohrfolgeHinterlegt(string Ursache)
        {
            return new DitaText($"No se almacena ninguna secuencia de tuberías para la sección. Por favor, compruebe las opciones. (Causa: {Ursache})",
                @"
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
</html>".FormatWith($"No se almacena ninguna secuencia de tuberías para la sección. Por favor, compruebe las opciones. (Causa: {Ursache})"),
                nameof(KeineRohrfolgeHinterlegt));
        }

        /// <summary>
        /// The value follows "una capacidad de" and no unit is added after it, so any unit must be
        /// part of the argument. The short text names the quick design. The HTML paragraph does not
        /// repeat the value and instead asks for a full KTS calculation.
        /// </summary>
        public static DitaText KeineThermoboxGefunden(string leistungInkW)
        {
            return new DitaText($"No se ha encontrado ninguna estación de agua dulce KTS con una capacidad de {leistungInkW} con el diseño rápido.",
                @"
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
</html>".FormatWith($"Por favor, realice un cálculo KTS completo para seleccionar una estación de agua dulce KTS adecuada."),
                nameof(KeineThermoboxGefunden));
        }

        /// <summary>
        /// Takes no input. The short text says no pipe fits every section of the downpipe, and the
        /// HTML paragraph points the user to the pipe product sequence and the diagram for the
        /// given nominal sizes.
        /// </summary>
        public static DitaText KeinGemeinsamesFallLeitungsRohr()
        {
            return new DitaText($"No hay ninguna tubería que esté disponible para todos los tramos de la bajante.",
                @"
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
</html>".FormatWith($"Por favor, compruebe la secuencia de productos de tuberías y el diagrama para los diámetros nominales especificados."),
                nameof(KeinGemeinsamesFallLeitungsRohr));
        }

        /// <summary>
        /// The short text ends with a bracketed reference to a standard. The HTML paragraph is the
        /// same sentence without that bracket.
        /// </summary>
        public static DitaText KeinKappenVentilVorMag()
        {
            return new DitaText($"En la línea de alimentación a un vaso de expansión de diafragma debe incluirse una válvula de cierre. [DIN EN 12828]",
                @"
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
</html>".FormatWith($"En la línea de alimentación a un vaso de expansión de diafragma debe incluirse una válvula de cierre."),
                nameof(KeinKappenVentilVorMag));
        }

        /// <summary>
        /// Nominal size and component name are inserted in both texts, the name in single quotes.
        /// Its wording differs from KeinPassendesFormstueckBackFlipBottomTurn only in "de producto"
        /// versus "del producto".
        /// </summary>
        public static DitaText KeinPassendesFormstueck(string Nennweite, string Bauteilname)
        {
            return new DitaText($"No se ha encontrado ningún accesorio adecuado en DN {Nennweite} en los datos de producto para el componente '{Bauteilname}'.",
                @"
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
</html>".FormatWith($"No se ha encontrado ningún accesorio adecuado en DN {Nennweite} en los datos de producto para el componente '{Bauteilname}'."),
                nameof(KeinPassendesFormstueck));
        }

        /// <summary>
        /// The short text matches KeinPassendesFormstueck apart from "del producto", and only it
        /// uses the arguments. The HTML paragraph shows a fixed system-specific explanation
        /// instead: downpipes with main ventilation must be designed entirely in DN 90 or DN 100.
        /// The extra spaces between its two sentences collapse when rendered.
        /// </summary>
        public static DitaText KeinPassendesFormstueckBackFlipBottomTurn(string Nennweite, string Bauteilname)
        {
            return new DitaText($"No se ha encontrado ningún accesorio adecuado en DN {Nennweite} en los datos del producto para el componente '{Bauteilname}'.",
                @"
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
</html>".FormatWith($"El dimensionamiento está fuera de los límites del sistema Geberit Silent-Pro SuperTube.    Según la normativa de Geberit, las bajantes con la ventilación principal deben diseñarse completamente con DN 90 o DN 100."),
                nameof(KeinPassendesFormstueckBackFlipBottomTurn));
        }

        /// <summary>
        /// Takes no input, so it carries no size or component. Both texts are the same one-line
        /// sentence.
        /// </summary>
        public static DitaText KeinPassendesFormstueckGefunden()
        {
            return new DitaText($"No se ha encontrado ningún accesorio adecuado.",
                @"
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
</html>".FormatWith($"No se ha encontrado ningún accesorio adecuado."),
                nameof(KeinPassendesFormstueckGefunden));
        }

        /// <summary>
        /// Takes no input. Its sentence is the same as the opening sentence of
        /// KeinPassendesRohrVerfuegbar, which adds size and pressure-loss figures.
        /// </summary>
        public static DitaText KeinPassendesRohrFuerTeilstreckeVerfuegbar()
        {
            return new DitaText($"No hay tuberías adecuadas disponibles para la sección parcial.",
                @"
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
</html>".FormatWith($"No hay tuberías adecuadas disponibles para la sección parcial."),
                nameof(KeinPassendesRohrFuerTeilstreckeVerfuegbar));
        }

        /// <summary>
        /// Three values are inserted in order: the nominal size after "DN ", the pipe's actual
        /// pressure loss, then the target loss. "25", "350 Pa/m" and "100 Pa/m" give "DN 25: 350
        /// Pa/m. Pérdida de carga objetivo: 100 Pa/m.".
        /// </summary>
        public static DitaText KeinPassendesRohrVerfuegbar(string Nennweite, string Druckverlust, string angestrebter_DruckVerlust)
        {
            return new DitaText($"No hay tuberías adecuadas disponibles para la sección parcial. Pérdida de carga de la tubería en DN {Nennweite}: {Druckverlust}. Pérdida de carga objetivo: {angestrebter_DruckVerlust}.",
                @"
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
</html>".FormatWith($"No hay tuberías adecuadas disponibles para la sección parcial. Pérdida de carga de la tubería en DN {Nennweite}: {Druckverlust}. Pérdida de carga objetivo: {angestrebter_DruckVerlust}."),
                nameof(KeinPassendesRohrVerfuegbar));
        }

        /// <summary>
        /// The heat generator output comes first and the response pressure second, both unquoted
        /// and without added units. "120 kW" and "3 bar" give "de 120 kW a una presión de respuesta
        /// de 3 bar".
        /// </summary>
        public static DitaText KeinPassendesSicherheitsventilGefunden(string WaermeErzeugerLeistung, string AnsprechDruck)
        {
            return new DitaText($"No se ha encontrado ninguna válvula de seguridad que pueda proteger la salida del generador de calor de {WaermeErzeugerLeistung} a una presión de respuesta de {AnsprechDruck}.",
                @"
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
</html>".FormatWith($"No se ha encontrado ninguna válvula de seguridad que pueda proteger la salida del generador de calor de {WaermeErzeugerLeistung} a una presión de respuesta de {AnsprechDruck}."),
                nameof(KeinPassendesSicherheitsventilGefunden));
        }

        /// <summary>
        /// Quotes both identifiers like
        /// KeinEindeutigesProduktFuerHerstellerIdUndArtikelnummerGefunden does. Unlike that method,
        /// it has no product type and no trailing details.
        /// </summary>
        public static DitaText KeinProduktFuerHerstellerIdUndArtikelnummerGefunden(string HerstellerId, string Artikelnummer)
        {
            return new DitaText($"No se ha podido encontrar ningún producto con el ID de fabricante '{HerstellerId}' y el número de artículo '{Artikelnummer}'.",
                @"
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
</html>".FormatWith($"No se ha podido encontrar ningún producto con el ID de fabricante '{HerstellerId}' y el número de artículo '{Artikelnummer}'."),
                nameof(KeinProduktFuerHerstellerIdUndArtikelnummerGefunden));
        }

        /// <summary>
        /// The argument is inserted as plain text after "para". In the HTML paragraph it is not
        /// turned into a hyperlink, whatever its content.
        /// </summary>
        public static DitaText KeinProduktGefunden(string ProduktLink)
        {
            return new DitaText($"No se ha encontrado ningún producto para {ProduktLink}.",
                @"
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
</html>".FormatWith($"No se ha encontrado ningún producto para {ProduktLink}."),
                nameof(KeinProduktGefunden));
        }

        /// <summary>
        /// The first size is the connection size of the tapping point, for which no pipe exists.
        /// The second is the size used instead. "15" and "20" give "DN 15 del punto de toma.
        /// Continuar con tubería en DN 20.".
        /// </summary>
        public static DitaText KeinRohrVerfuegbarInAnschlussnennweite(string Bauteilnennweite, string Rohrnennweite)
        {
            return new DitaText($"No hay tubería disponible en el diámetro nominal de conexión DN {Bauteilnennweite} del punto de toma. Continuar con tubería en DN {Rohrnennweite}.",
                @"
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
</html>".FormatWith($"No hay tubería disponible en el diámetro nominal de conexión DN {Bauteilnennweite} del punto de toma. Continuar con tubería en DN {Rohrnennweite}."),
                nameof(KeinRohrVerfuegbarInAnschlussnennweite));
        }
    }
}
