/*
 * Builds Spanish-language DitaText messages about pipe-network, insulation, pressure and
 * product-selection problems. Each public method returns a new DitaText from three parts: a
 * plain-text message, an HTML document made by wrapping a body string with AlsHtml, and the
 * method's own name taken through nameof. Callers pass every value as an already formatted string,
 * which is inserted as-is, so units and number formatting are their job. The methods share no
 * state and may be called in any order or repeatedly.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
  public static partial class DitaTextFactory
  {
    /// <summary>
    /// Both the plain text and the HTML body carry the same sentence, so the two temperature
    /// strings appear in both forms; for example, "55 °C" and "50 °C" give a sentence saying 55 °C
    /// is above 50 °C.
    /// </summary>
    public static DitaText MischerVorlaufTemperaturZuGross(string mischerTemperatur, string vorlaufTemperatur)
    {
      return new DitaText(
        $"La temperatura de flujo especificada {mischerTemperatur} del mezclador es mayor que la temperatura {vorlaufTemperatur} a la entrada del mezclador.",
        AlsHtml($"La temperatura de flujo especificada {mischerTemperatur} del mezclador es mayor que la temperatura {vorlaufTemperatur} a la entrada del mezclador."),
        nameof(MischerVorlaufTemperaturZuGross)
      );
    }

    /// <summary>
    /// The pipe name only reaches the plain text; the HTML body is a fixed checklist in a ul
    /// element, with the CRLF breaks kept inside the string literal.
    /// </summary>
    public static DitaText MitDemGewaehltenDaemmungsproduktKannKeineAusreichendeDaemmungErfolgen(string Rohr)
    {
      return new DitaText(
        $"El producto aislante seleccionado del catálogo no puede proporcionar suficiente aislamiento para la tubería \'{Rohr}\'.",
        AlsHtml($"Por favor, compruebe   <ul>\r\n  <li>el porcentaje de espesor de aislamiento</li>\r\n  <li>del producto aislante seleccionado</li>\r\n</ul>      O cambie al aislamiento según la normativa o manualmente."),
        nameof(MitDemGewaehltenDaemmungsproduktKannKeineAusreichendeDaemmungErfolgen)
      );
    }

    /// <summary>
    /// The plain text ends in a bracketed suffix that the HTML body leaves out, so the two forms of
    /// this message are not identical.
    /// </summary>
    public static DitaText MitEtaThermVerbesserteEinregulierungsErgebnisse()
    {
      return new DitaText(
        "Con una válvula EtaTherm se consiguen mejores resultados de equilibrado en esta posición de instalación. [TELVIRO]",
        AlsHtml("Con una válvula EtaTherm se consiguen mejores resultados de equilibrado en esta posición de instalación."),
        nameof(MitEtaThermVerbesserteEinregulierungsErgebnisse)
      );
    }

    public static DitaText MitMultiThermVerbesserteEinregulierungsErgebnisse()
    {
      return new DitaText(
        "Con una válvula Multitherm se consiguen mejores resultados de equilibrado en esta posición de instalación. [TELVIRO]",
        AlsHtml("Con una válvula Multitherm se consiguen mejores resultados de equilibrado en esta posición de instalación."),
        nameof(MitMultiThermVerbesserteEinregulierungsErgebnisse)
      );
    }

    /// <summary>
    /// Anzahl is a string, so a count of 3 must be converted by the caller before it reads as
    /// "fueron 3 reconocidos".
    /// </summary>
    public static DitaText MoeglicheProblemBeiErfassungDerZeichnung(string Anzahl)
    {
      return new DitaText(
        $"Los problemas potenciales fueron {Anzahl} reconocidos cuando se creó el dibujo.",
        AlsHtml($"Los problemas potenciales fueron {Anzahl} reconocidos cuando se creó el dibujo."),
        nameof(MoeglicheProblemBeiErfassungDerZeichnung)
      );
    }

    /// <summary>
    /// The two diameters appear only in the plain text, while the HTML body holds a fixed note
    /// about as-built calculations, so the HTML alone does not show which sizes clashed.
    /// </summary>
    public static DitaText NennweitenVergroesserungAbgehend(string nennweiteZuGroß, string nennweiteAbgehend)
    {
      return new DitaText(
        $"Ampliación del diámetro nominal: DN {nennweiteZuGroß} es mayor que DN {nennweiteAbgehend} de una sección de salida.",
        AlsHtml($"Este error debe considerarse como una advertencia si se dispone de un cálculo as-built."),
        nameof(NennweitenVergroesserungAbgehend)
      );
    }

    /// <summary>
    /// Same pattern as the outgoing case, with the incoming section's diameter in the plain text
    /// and a fixed HTML note.
    /// </summary>
    public static DitaText NennweitenVergroesserungEingehend(string nennweiteZuGroß, string nennweiteEingehend)
    {
      return new DitaText(
        $"Ampliación del diámetro nominal: DN {nennweiteZuGroß} es mayor que DN {nennweiteEingehend} de una sección entrante.",
        AlsHtml($"Este error debe considerarse una advertencia si se dispone de un cálculo de existencias."),
        nameof(NennweitenVergroesserungEingehend)
      );
    }

    /// <summary>
    /// The HTML body gives the same fixed instruction as NennweitenVerkleinerungEingehend; only the
    /// plain text says whether the smaller size is on an outgoing or incoming section.
    /// </summary>
    public static DitaText NennweitenVerkleinerungAbgehend(string nennweiteZuKlein, string nennweiteAbgehend)
    {
      return new DitaText(
        $"Reducción del diámetro nominal: DN {nennweiteZuKlein} es menor que DN {nennweiteAbgehend} de una sección de salida.",
        AlsHtml($"Por favor, seleccione en las opciones las series de tuberías que contengan los diámetros nominales requeridos o mayores y compruebe en la red los diámetros nominales especificados."),
        nameof(NennweitenVerkleinerungAbgehend)
      );
    }

    public static DitaText NennweitenVerkleinerungEingehend(string nennweiteZuKlein, string nennweiteEingehend)
    {
      return new DitaText(
        $"Reducción del diámetro nominal: DN {nennweiteZuKlein} es menor que DN {nennweiteEingehend} de una sección entrante.",
        AlsHtml($"Por favor, seleccione en las opciones las series de tuberías que contengan los diámetros nominales requeridos o mayores y compruebe en la red los diámetros nominales especificados."),
        nameof(NennweitenVerkleinerungEingehend)
      );
    }

    /// <summary>
    /// Takes no arguments, so the message does not say which ventilation section is affected; the
    /// HTML body asks the user to check its connection rather than repeating the statement.
    /// </summary>
    public static DitaText NichtAngeschlosseneLtTeilstrecke()
    {
      return new DitaText(
        "La sección de ventilación no tiene tuberías de salida.",
        AlsHtml("Por favor, compruebe la conexión de la sección de ventilación."),
        nameof(NichtAngeschlosseneLtTeilstrecke)
      );
    }

    /// <summary>
    /// fehlender_Druck is inserted as given, so it should already carry its unit; the text calls it
    /// a lower bound because the pressure loss of the following sections comes on top.
    /// </summary>
    public static DitaText NichtGenuegendDruckInTeilstrecke(string fehlender_Druck)
    {
      return new DitaText(
        $"Presión insuficiente en la sección parcial: falta al menos {fehlender_Druck} más la pérdida de presión de las secciones parciales siguientes.",
        AlsHtml($"Presión insuficiente en la sección parcial: falta al menos {fehlender_Druck} más la pérdida de presión de las secciones parciales siguientes."),
        nameof(NichtGenuegendDruckInTeilstrecke)
      );
    }

    /// <summary>
    /// The medium and connection name appear in both forms, with the name wrapped in single quotes.
    /// </summary>
    public static DitaText NichtVerbundenerAnschluss(string medium, string anschluss)
    {
      return new DitaText(
        $"Conexión no conectada {medium} de \'{anschluss}\'.",
        AlsHtml($"Conexión no conectada {medium} de \'{anschluss}\'."),
        nameof(NichtVerbundenerAnschluss)
      );
    }

    public static DitaText NutzungseinheitenSymbolNichtMehrUnterstuezt()
    {
      return new DitaText(
        "Ya no se admite el símbolo de la unidad de utilización. La unidad de utilización puede seleccionarse ahora directamente en las propiedades del consumidor.",
        AlsHtml("Ya no se admite el símbolo de la unidad de utilización. La unidad de utilización puede seleccionarse ahora directamente en las propiedades del consumidor."),
        nameof(NutzungseinheitenSymbolNichtMehrUnterstuezt)
      );
    }

    /// <summary>
    /// Fixed wording for one open end; OpenPipe2 and OpenPipes cover two ends and a caller-supplied
    /// total.
    /// </summary>
    public static DitaText OpenPipe1()
    {
      return new DitaText(
        "Tubo con 1 extremo abierto",
        AlsHtml("Tubo con 1 extremo abierto"),
        nameof(OpenPipe1)
      );
    }

    public static DitaText OpenPipe2()
    {
      return new DitaText(
        "Tubería con 2 extremos abiertos",
        AlsHtml("Tubería con 2 extremos abiertos"),
        nameof(OpenPipe2)
      );
    }

    /// <summary>
    /// The total is a preformatted string, so "4" yields "Hay un total de 4 extremos de tubería
    /// abiertos" in both the plain text and the HTML body.
    /// </summary>
    public static DitaText OpenPipes(string anzahl)
    {
      return new DitaText(
        $"Hay un total de {anzahl} extremos de tubería abiertos",
        AlsHtml($"Hay un total de {anzahl} extremos de tubería abiertos"),
        nameof(OpenPipes)
      );
    }

    /// <summary>
    /// The three values go into one long sentence naming the two options to turn off, in the order
    /// preset, available pressure per metre, minimum pressure per metre; swapping the last two
    /// arguments would reverse the comparison the text states.
    /// </summary>
    public static DitaText OptionenDeaktiviertWeilVerfuegbarerDruckZuKlein(string vorgabe, string verfuegbarer_Druck_pro_Meter, string minimaler_Druck_pro_Meter)
    {
      return new DitaText(
        $"Por favor, desactive las opciones \'Líneas de suministro de suelo e individuales para {vorgabe} dimensionado\' y \'Las líneas principales de distribución tienden a ser más pequeñas\', ya que la presión disponible en la trayectoria de flujo más desfavorable con {verfuegbarer_Druck_pro_Meter} es inferior a {minimaler_Druck_pro_Meter}.",
        AlsHtml($"Por favor, desactive las opciones \'Líneas de suministro de suelo e individuales para {vorgabe} dimensionado\' y \'Las líneas principales de distribución tienden a ser más pequeñas\', ya que la presión disponible en la trayectoria de flujo más desfavorable con {verfuegbarer_Druck_pro_Meter} es inferior a {minimaler_Druck_pro_Meter}."),
        nameof(OptionenDeaktiviertWeilVerfuegbarerDruckZuKlein)
      );
    }

    /// <summary>
    /// The option key and the product-sequence ID only reach the plain text; the HTML body gives a
    /// fixed hint to adjust the design options or the material configuration.
    /// </summary>
    public static DitaText OptionenProduktNichtVerfuegbar(string symbolIdOderTeilstreckenTyp, string produktfolge)
    {
      return new DitaText(
        $"La secuencia de productos establecida en las opciones para \'{symbolIdOderTeilstreckenTyp}\' no está disponible en la configuración actual del material (ID=\'{produktfolge}\').",
        AlsHtml($"Por favor, ajuste las opciones de diseño o cambie la configuración del material."),
        nameof(OptionenProduktNichtVerfuegbar)
      );
    }

    /// <summary>
    /// Takes no arguments, so the message does not identify which zero-length segment was found.
    /// </summary>
    public static DitaText PipeSegmentLaenge0()
    {
      return new DitaText(
        "Segmento de tubería con longitud 0 encontrado.",
        AlsHtml("Segmento de tubería con longitud 0 encontrado."),
        nameof(PipeSegmentLaenge0)
      );
    }

    public static DitaText PositionVonAnschlussNichtGesetzt(string Anschluss)
    {
      return new DitaText(
        $"Error de introducción de datos: La posición de la conexión \'{Anschluss}\' no está ajustada.",
        AlsHtml($"Error de introducción de datos: La posición de la conexión \'{Anschluss}\' no está ajustada."),
        nameof(PositionVonAnschlussNichtGesetzt)
      );
    }

    public static DitaText ProblemeBeimKopierenVonTeilstrecken()
    {
      return new DitaText(
        "Había problemas al copiar secciones parciales.",
        AlsHtml("Había problemas al copiar secciones parciales."),
        nameof(ProblemeBeimKopierenVonTeilstrecken)
      );
    }

    public static DitaText ProduktFolgeFuerBauteilKannNichtErmitteltWerden(string Bauteilname)
    {
      return new DitaText(
        $"No se puede determinar la secuencia de productos para el componente \'{Bauteilname}\'.",
        AlsHtml($"No se puede determinar la secuencia de productos para el componente \'{Bauteilname}\'."),
        nameof(ProduktFolgeFuerBauteilKannNichtErmitteltWerden)
      );
    }

    public static DitaText ProduktFolgeVonBauteilEnthältKeineProdukte(string Bauteilname)
    {
      return new DitaText(
        $"La secuencia de productos del componente \'{Bauteilname}\' no contiene ningún producto.",
        AlsHtml($"La secuencia de productos del componente \'{Bauteilname}\' no contiene ningún producto."),
        nameof(ProduktFolgeVonBauteilEnthältKeineProdukte)
      );
    }

    public static DitaText ProduktFolgeVonBauteilEnthältMehrAls1Produkt(string Bauteilname)
    {
      return new DitaText(
        $"La secuencia de productos del componente \'{Bauteilname}\' contiene más de 1 producto.",
        AlsHtml($"La secuencia de productos del componente \'{Bauteilname}\' contiene más de 1 producto."),
        nameof(ProduktFolgeVonBauteilEnthältMehrAls1Produkt)
      );
    }

    /// <summary>
    /// Covers a component with three connected pipes, and Grund is appended after the colon as
    /// given; the HTML body carries no arguments, only a checklist of routing, dimensions and pipe
    /// sequence.
    /// </summary>
    public static DitaText ProduktFuerBauteilKannNichtErmitteltWerden(string Bauteilname, string Rohr1, string Rohr2, string Rohr3, string Grund)
    {
      return new DitaText(
        $"No se puede determinar el producto para el componente \'{Bauteilname}\' con las tuberías conectadas \'{Rohr1}\', \'{Rohr2}\', \'{Rohr3}\': {Grund}",
        AlsHtml($"Por favor, compruebe     <ul>\r\n  <li>el trazado de los cables</li>\r\n  <li>las dimensiones de las secciones conectadas</li>\r\n  <li>la secuencia de tuberías de las secciones conectadas</li>\r\n</ul>"),
        nameof(ProduktFuerBauteilKannNichtErmitteltWerden)
      );
    }

    /// <summary>
    /// Four-pipe variant of ProduktFuerBauteilKannNichtErmitteltWerden; apart from the extra pipe
    /// in the plain text, it differs only in the wording of the first checklist item.
    /// </summary>
    public static DitaText ProduktFuerKreuzstueckKannNichtErmitteltWerden(string Bauteilname, string Rohr1, string Rohr2, string Rohr3, string Rohr4, string Grund)
    {
      return new DitaText(
        $"No se puede determinar el producto para el componente \'{Bauteilname}\' con las tuberías conectadas \'{Rohr1}\', \'{Rohr2}\', \'{Rohr3}\', \'{Rohr4}\': {Grund}",
        AlsHtml($"Por favor, compruebe     <ul>\r\n  <li>el tendido de los cables</li>\r\n  <li>las dimensiones de las secciones conectadas</li>\r\n  <li>la secuencia de tuberías de las secciones conectadas</li>\r\n</ul>"),
        nameof(ProduktFuerKreuzstueckKannNichtErmitteltWerden)
      );
    }

    /// <summary>
    /// Takes no arguments because the plain text names a single pipe sequence by its catalogue
    /// title, which must stay written exactly as shown.
    /// </summary>
    public static DitaText ProduktFuerSuperTubeKreuzstueckKannNichtErmitteltWerden()
    {
      return new DitaText(
        "La secuencia de tuberías \'Silent Pro SuperTube\' no soporta actualmente piezas transversales.",
        AlsHtml("Por favor, cambie el trazado de tuberías en consecuencia."),
        nameof(ProduktFuerSuperTubeKreuzstueckKannNichtErmitteltWerden)
      );
    }

    /// <summary>
    /// The component name appears only in the plain text; the HTML body offers two remedies,
    /// choosing a product in the design options or fixing it in the drawing.
    /// </summary>
    public static DitaText ProduktNichtZugewiesen(string Bauteilname)
    {
      return new DitaText(
        $"Todavía no se ha seleccionado ningún producto para el componente \'{Bauteilname}\'.",
        AlsHtml($"Por favor, seleccione un producto en las opciones de diseño o fije el producto en el dibujo."),
        nameof(ProduktNichtZugewiesen)
      );
    }

    /// <summary>
    /// The HTML body is built from an interpolated string with no placeholders, so it behaves like
    /// a plain literal; it holds a three-item remedy list.
    /// </summary>
    public static DitaText MischerSchaltungsVerkettungUnzulaessig()
    {
      return new DitaText(
        "Reconocimiento de la interconexión inadmisible de circuitos.",
        AlsHtml($"Al enlazar circuitos, las cantidades entre los circuitos deben ser variables o constantes.  <ul>\r\n  <li>Modifique el circuito en consecuencia.</li>\r\n  <li>Compruebe el número de bombas; si es necesario, incluya una bomba en el componente de arranque seleccionado.</li>\r\n  <li>Separe los circuitos mediante un separador hidráulico.</li>\r\n</ul>"),
        nameof(MischerSchaltungsVerkettungUnzulaessig)

      );
    }

    /// <summary>
    /// Wraps a body string in a fixed HTML page with a UTF-8 meta tag, a linked stylesheet and an
    /// inline font rule, and puts the content inside a single paragraph of a task-body div. inhalt
    /// may itself contain markup such as the ul lists passed above, and it is inserted without
    /// encoding. For example, AlsHtml("Tubo con 1 extremo abierto") returns the full page with that
    /// text between the p tags.
    /// </summary>
    private static string AlsHtml(string inhalt)
    {
      // The CSS braces are doubled because this literal is a format string: string.Format turns
      // each double brace into a single one, and a lone brace would make it throw FormatException.
      // Braces inside inhalt are harmless, since the argument is not parsed as a format. A null
      // inhalt gives an empty paragraph.
      return string.Format(
        "\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
        inhalt
      );
    }
  }
}
