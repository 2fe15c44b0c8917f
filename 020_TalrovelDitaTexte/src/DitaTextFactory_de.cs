/*
 * Builds ready-made validation messages for a drinking-water piping design check, each returned as
 * a DitaText that carries a one-line summary, an HTML detail page and a key. Every factory method
 * follows the same path. It formats the summary, inserting any caller-supplied values, wraps a
 * fixed detail sentence in one shared HTML page through string.Format, and passes its own name
 * through nameof as the key. No state is shared, calls can come in any order, and each call
 * returns a new object. Methods ending in _Success give the text for a passed check and pair by
 * name with the failing variant.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;
    using System;

    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Returns a fixed summary about valves with no leakage set assigned. The HTML page is
        /// built with string.Format, where {0} is the only placeholder. The doubled braces around
        /// the CSS rule are escapes that come out as single braces, and a single brace added to the
        /// template would make string.Format throw a FormatException at call time. The detail
        /// sentence is passed as an argument, not as a format string, so it is inserted verbatim
        /// into the paragraph, braces included.
        /// </summary>
        public static DitaText Spueltechnik_KeinVentilMitLeckageset()
        {
            // The summary ends with a bracketed source tag, while the detail paragraph repeats the
            // same sentence without it. The third argument comes from nameof, so renaming the
            // method changes the key this object carries.
            return new DitaText("No se ha asignado un juego de fugas a ninguna válvula, cambie la propiedad del control añadido a un componente a \"Sí\". [TELVIRO]", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "No se ha asignado un juego de fugas a ninguna válvula, cambie la propiedad del control añadido a un componente a \"Sí\"."), nameof(Spueltechnik_KeinVentilMitLeckageset));
        }

        /// <summary>
        /// Same shape as the leakage-set message, but for valves with no logic assigned. Only the
        /// two sentences and the nameof key differ; the HTML template is identical character for
        /// character.
        /// </summary>
        public static DitaText Spueltechnik_KeinVentilMitLogic()
        {
            return new DitaText("No se ha asignado ninguna lógica a una válvula, cambie la propiedad del control añadido a un componente a \"Sí\". [TELVIRO]", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "No se ha asignado ninguna lógica a una válvula, cambie la propiedad del control añadido a un componente a \"Sí\"."), nameof(Spueltechnik_KeinVentilMitLogic));
        }

        /// <summary>
        /// Timer-set variant of the unassigned-valve message. It takes no input, so every call
        /// yields equal text.
        /// </summary>
        public static DitaText Spueltechnik_KeinVentilMitTimerset()
        {
            return new DitaText("No se ha asignado un juego de temporizadores a ninguna válvula, cambie la propiedad del control añadido a un componente a \"Sí\". [TELVIRO]", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "No se ha asignado un juego de temporizadores a ninguna válvula, cambie la propiedad del control añadido a un componente a \"Sí\"."), nameof(Spueltechnik_KeinVentilMitTimerset));
        }

        /// <summary>
        /// Summary and detail differ here. The summary states that the maximum flushing capacity
        /// was exceeded and carries no source tag, while the detail paragraph gives the remedy:
        /// change the component or split the capacity across several flow paths.
        /// </summary>
        public static DitaText Spueltechnik_MaximaleSpuelleistungHS2Ueberschritten()
        {
            return new DitaText("Se ha superado la capacidad máxima de descarga del HS2 según la recomendación del fabricante.", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "Por favor, cambie el DMB o divida la capacidad de lavado entre varias vías de flujo."), nameof(Spueltechnik_MaximaleSpuelleistungHS2Ueberschritten));
        }

        /// <summary>
        /// The summary is built by string.Format, with {0} as the number of sections and {1} as the
        /// maximum ambient temperature, both taken as already formatted strings. For example, ("3",
        /// "25 °C") gives "3 Sección(es) no están enrasadas y tienen una temperatura ambiente &gt;
        /// 25 °C." followed by the standard reference. A null argument is rendered as an empty
        /// string by string.Format rather than throwing.
        /// </summary>
        public static DitaText Spueltechnik_TeilstreckeIstZuWarmUndMussGespueltWerden(string AnzahlTeilstrecken, string umgebungstemperaturMax)
        {
            // The detail text also goes through string.Format with the same two arguments, but it
            // has no placeholders, so neither value appears in it and the detail is the same for
            // every input. Because it is a format string, any brace added to it must be doubled.
            return new DitaText(string.Format("{0} Sección(es) no están enrasadas y tienen una temperatura ambiente > {1}. [DIN 1988-200 | Para. 3.6]", AnzahlTeilstrecken, umgebungstemperaturMax), string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", string.Format("Lave las secciones utilizando dispositivos de lavado de terminales o compruebe las temperaturas ambiente.", AnzahlTeilstrecken, umgebungstemperaturMax)), nameof(Spueltechnik_TeilstreckeIstZuWarmUndMussGespueltWerden));
        }

        /// <summary>
        /// The summary says the general control component is no longer supported and keeps a
        /// trailing space inside the string. The detail asks for the control to be entered directly
        /// on the components.
        /// </summary>
        public static DitaText Spueltechnik_VeralteteSymbole()
        {
            return new DitaText("El componente para la conexión general del sistema de control ya no es soportado. ", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "Por favor, introduzca el control directamente en los componentes LORRIVAN."), nameof(Spueltechnik_VeralteteSymbole));
        }

        /// <summary>
        /// One input, the connecting pipe length as a display string, lands in {0} of the summary.
        /// The detail asks to check length and nominal diameter and does not use the argument,
        /// since it has no placeholder. Trailing spaces in the detail stay in the HTML, where a
        /// browser collapses them.
        /// </summary>
        public static DitaText StichleitungZuEinemNurSporadischDurchflossenenBauteil(string Leitungslaenge)
        {
            return new DitaText(string.Format("Los componentes de flujo esporádico se conectaron con una tubería de derivación de {0}. [DIN 1988-200 | Párr. 10.2.5]", Leitungslaenge), string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", string.Format("Compruebe la longitud y el diámetro nominal del ramal.   ", Leitungslaenge)), nameof(StichleitungZuEinemNurSporadischDurchflossenenBauteil));
        }

        /// <summary>
        /// Success counterpart of the previous method, taking no input. Its detail text states the
        /// rule behind the check: stagnation risk depends on connecting pipe length relative to
        /// inner diameter, and the warning would have appeared had that ratio exceeded the
        /// length/diameter ratio stored in the options.
        /// </summary>
        public static DitaText StichleitungZuEinemNurSporadischDurchflossenenBauteil_Success()
        {
            return new DitaText("Todas las tuberías de conexión a componentes que fluyen esporádicamente no corren riesgo de estancamiento. [DIN 1988-200 | Párr. 10.2.5]", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "El riesgo de estancamiento de una tubería de conexión a un componente con flujo esporádico depende de la relación entre la longitud de la tubería de conexión y el diámetro interior de la tubería. Si esta relación es superior a la relación \"longitud/diámetro\" guardada en las opciones, se habría generado el mensaje correspondiente."), nameof(StichleitungZuEinemNurSporadischDurchflossenenBauteil_Success));
        }

        /// <summary>
        /// Flow divider in a cold-water section without circulation or flushing. The detail
        /// sentence has runs of spaces between and after its sentences, which HTML rendering
        /// collapses into single spaces.
        /// </summary>
        public static DitaText StroemungsteilerOhneSpuelung()
        {
            return new DitaText("El divisor de flujo se encuentra en una sección PWC sin circulación o sin descarga. [TELVIRO]", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "Para garantizar el funcionamiento del divisor de flujo, es necesario un flujo forzado.    Por favor, complemente el paso de flujo con consumidores relevantes para el enjuague o tecnología de enjuague.   "), nameof(StroemungsteilerOhneSpuelung));
        }

        /// <summary>
        /// Hot-water counterpart to the previous message, for a flow divider in a section that is
        /// not circulated. Summary and detail carry the same statement, and the summary adds a
        /// source tag.
        /// </summary>
        public static DitaText StroemungsteilerOhneZirkulation()
        {
            return new DitaText("Divisor de flujo en sección PWH sin circulación. La sección debe estar conectada a la circulación. [TELVIRO]", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "Divisor de flujo en sección PWH no circulante. La sección debe estar conectada a la circulación."), nameof(StroemungsteilerOhneZirkulation));
        }

        /// <summary>
        /// Four display strings fill the summary in order: {0} is the station's maximum draw-off,
        /// {1} the peak flow, {2} the circulation flow and {3} the total. The method does no
        /// arithmetic, so the total shown is exactly the fourth argument. For example, ("40 l/min",
        /// "35 l/min", "8 l/min", "43 l/min") yields a sentence stating that 35 plus 8, totalling
        /// 43, exceeds 40. The fixed signature keeps the argument count in step with the four
        /// placeholders.
        /// </summary>
        public static DitaText ThermoBoxMaximaleEntnahmeUeberschritten(string maximaleEntnahme, string spitzenVolumenstrom, string zirkulationsVolumenstrom, string geforderteEntnahme)
        {
            // The detail goes through string.Format with all four values but contains no
            // placeholder. It explains why the second-peak flow from pipe-network sizing can
            // differ from the minute peak used for heating sizing. Its leading spaces are kept in
            // the string but collapse when rendered.
            return new DitaText(string.Format("El caudal volumétrico máximo de extracción de la estación de agua dulce KTS de ({0}) es superado por el caudal volumétrico punta ({1}) más el caudal volumétrico de circulación ({2}). Total: ({3}). [TELVIRO]", maximaleEntnahme, spitzenVolumenstrom, zirkulationsVolumenstrom, geforderteEntnahme), string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", string.Format("      El caudal volumétrico punta del cálculo de la red de tuberías según DIN 1988-300 (segundo pico) puede desviarse mucho del pico minuto, que se utiliza para el dimensionamiento del calentamiento de ACS según DIN EN 12831-3, en función del uso y la propiedad. No obstante, si el caudal punta calculado se requiere durante un periodo de tiempo más largo, deberá seleccionarse un producto adecuado.   ", maximaleEntnahme, spitzenVolumenstrom, zirkulationsVolumenstrom, geforderteEntnahme)), nameof(ThermoBoxMaximaleEntnahmeUeberschritten));
        }

        /// <summary>
        /// {0} is the station designation and {1} the design flow temperature, both as text. For
        /// example, ("station A", "60 °C") gives a summary saying station A was designed with the
        /// quick design at a flow temperature of 60 °C. The detail is fixed text asking for a
        /// detailed design before the product is fixed; both arguments are passed to its
        /// string.Format but neither is used.
        /// </summary>
        public static DitaText ThermoBoxOhneProdukt(string thermobox, string auslegungstemp)
        {
            return new DitaText(string.Format("El {0} fue diseñado usando el diseño rápido con una temperatura de flujo de {1}. [TELVIRO]", thermobox, auslegungstemp), string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", string.Format("   Para un cálculo detallado de la estación de agua dulce, incluyendo el depósito de inercia y otras temperaturas del sistema, por favor rellene el formulario de entrada de datos KTS y envíelo a planning@supplier.example.   Después del diseño detallado, por favor fije el producto.   ", thermobox, auslegungstemp)), nameof(ThermoBoxOhneProdukt));
        }

        /// <summary>
        /// Ring-main T-piece message, where {0} is the current pipe length and {1} the maximum
        /// length. The detail contains a &lt;ul&gt; list that string.Format leaves untouched. The
        /// resulting HTML therefore puts a list inside the template's &lt;p&gt; element, and HTML
        /// parsing closes the paragraph before the list starts.
        /// </summary>
        public static DitaText TStueckRingleitungsLaengeIstUeberschrittenPwc(string aktuelle_laenge, string maximale_laenge)
        {
            return new DitaText(string.Format("El flujo higiénico a través de la tubería anular no puede garantizarse para {0} longitudes de tubería (longitud máxima {1}). [TELVIRO]", aktuelle_laenge, maximale_laenge), string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", string.Format("Por favor, compruebe    <ul>\r\n  <li>el trazado de la tubería</li>\r\n  <li>la longitud real de los tubos</li>\r\n</ul>", aktuelle_laenge, maximale_laenge)), nameof(TStueckRingleitungsLaengeIstUeberschrittenPwc));
        }

        /// <summary>
        /// Pressure-reducer message with four values in order. {0} is the pressure loss over the
        /// component, {1} the inlet pressure, {2} the outlet pressure it falls below, and {3} the
        /// highest possible outlet pressure. Each is inserted as given, so units and rounding come
        /// from the caller. For example, ("1.2 bar", "4.0 bar", "3.0 bar", "2.8 bar") says a 4.0
        /// bar inlet drops below 3.0 bar at the outlet, with 2.8 bar possible.
        /// </summary>
        public static DitaText TW_DruckMindererAusserhalbRegelbereich(string berechneterDruckVerlustVonBauteil, string berechneter_Eingangsdruck, string berechneter_Ausgangssdruck, string maximalerAusgangsdruck)
        {
            return new DitaText(string.Format("La pérdida de carga en el reductor de presión ({0}) es tan grande que a una presión de entrada de {1} la presión de salida cae por debajo de {2}. Presión de salida máxima posible: {3}.", berechneterDruckVerlustVonBauteil, berechneter_Eingangsdruck, berechneter_Ausgangssdruck, maximalerAusgangsdruck), string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", string.Format("Compruebe los datos técnicos y la necesidad del reductor de presión.", berechneterDruckVerlustVonBauteil, berechneter_Eingangsdruck, berechneter_Ausgangssdruck, maximalerAusgangsdruck)), nameof(TW_DruckMindererAusserhalbRegelbereich));
        }

        /// <summary>
        /// {0} is the pressure difference across the reducer and {1} the minimum difference. The
        /// detail, which starts with a space, says no reducer is needed and uses neither argument.
        /// </summary>
        public static DitaText TW_DruckMindererDifferenzZuKlein(string druckDifferenz, string minimalDruckDifferenz)
        {
            return new DitaText(string.Format("La diferencia de presión de {0} a través del reductor de presión es inferior a {1}.", druckDifferenz, minimalDruckDifferenz), string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", string.Format(" No es necesario un dispositivo reductor de presión.", druckDifferenz, minimalDruckDifferenz)), nameof(TW_DruckMindererDifferenzZuKlein));
        }

        /// <summary>
        /// Takes no inputs. The summary states that the reducer's nominal size exceeds that of the
        /// section, and the detail gives the sizing advice.
        /// </summary>
        public static DitaText TW_DruckMindererGroesserAlsTeilstrecke()
        {
            return new DitaText("El tamaño nominal del reductor de presión es mayor que el tamaño nominal de la sección.", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "Para un funcionamiento óptimo de un reductor de presión, debe planificarse con un tamaño de sección nominal máximo."), nameof(TW_DruckMindererGroesserAlsTeilstrecke));
        }

        /// <summary>
        /// Returns the same "control type not supported" wording as
        /// TW_RegelungWirdNichtUnterstuetzt, except that the summary carries a source tag. The
        /// nameof keys differ, and that is what tells the two objects apart.
        /// </summary>
        public static DitaText TW_LORRIVAN_Hygienespuelung_Regelung()
        {
            return new DitaText("El tipo de control seleccionado no es compatible. [TELVIRO]", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "Por favor, compruebe los ajustes realizados."), nameof(TW_LORRIVAN_Hygienespuelung_Regelung));
        }

        /// <summary>
        /// Five values fill {0} to {4}: the required minimum static pressure, the value it falls
        /// below, the medium, the component, and a manufacturer name placed in square brackets at
        /// the end as the source tag. For example, ("2.0 bar", "1.5 bar", "PWH", "shower", "X")
        /// ends with "en la conexión de PWH de shower. [X]". The detail is a fixed checklist in a
        /// &lt;ul&gt;; all five values are passed to its string.Format and none is used.
        /// </summary>
        public static DitaText TW_MindestRuhedruckUnterschritten(string minimumRuheDruck, string fehlenderDruck, string medium, string bauteil, string produktHerstellerName)
        {
            return new DitaText(string.Format("La presión de reposo mínima requerida de {0} está por debajo de {1} en la conexión de {2} de {3}. [{4}]", minimumRuheDruck, fehlenderDruck, medium, bauteil, produktHerstellerName), string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", string.Format("Por favor, compruebe     <ul>\r\n  <li>la presión mínima de suministro de la etapa de presión</li>\r\n  <li>la altura geodésica del consumidor</li>\r\n  <li>el trazado de la tubería o la estructura de la red</li>\r\n</ul>", minimumRuheDruck, fehlenderDruck, medium, bauteil, produktHerstellerName)), nameof(TW_MindestRuhedruckUnterschritten));
        }

        /// <summary>
        /// Untagged variant of the unsupported-control message. Its visible text matches the
        /// earlier one apart from the tag.
        /// </summary>
        public static DitaText TW_RegelungWirdNichtUnterstuetzt()
        {
            return new DitaText("El tipo de control seleccionado no es compatible.", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "Por favor, compruebe los ajustes realizados."), nameof(TW_RegelungWirdNichtUnterstuetzt));
        }

        /// <summary>
        /// The identifier contains non-ASCII letters, and nameof passes them unchanged, so the key
        /// holds exactly those characters. Summary and detail both state that a backflow separator
        /// upstream of a hygiene flush is not allowed, in slightly different wording.
        /// </summary>
        public static DitaText TW_RückflussverhindererVorHygienespülung()
        {
            return new DitaText("No se permite un desconector aguas arriba de una descarga sanitaria.", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "No se permite la instalación de un desconector aguas arriba de una cisterna sanitaria."), nameof(TW_RückflussverhindererVorHygienespülung));
        }

        /// <summary>
        /// {0} takes the mixing-consumer type and appears in parentheses in the summary. The detail
        /// recommends a thermostatic mixer and does not use the argument.
        /// </summary>
        public static DitaText TW_VerbruehSchutzFehlt(string mischverbraucherTyp)
        {
            return new DitaText(string.Format("No se cumple la protección contra escaldaduras requerida en los puntos de toma ({0}). [DIN EN 806-2 | Párr. 9.3]", mischverbraucherTyp), string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", string.Format("Se debe utilizar un mezclador termostático para garantizar la protección contra escaldaduras requerida.", mischverbraucherTyp)), nameof(TW_VerbruehSchutzFehlt));
        }

        /// <summary>
        /// Success counterpart of the scald-protection message. The summary and the detail use two
        /// different Spanish words for scalding, so a text search for one wording will not match
        /// both.
        /// </summary>
        public static DitaText TW_VerbruehSchutzFehlt_Success()
        {
            return new DitaText("Se cumple la protección requerida contra quemaduras en los puntos de toma. [DIN EN 806-2 | Párr. 9.3]", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "Se cumple la protección contra escaldaduras requerida en los puntos de toma."), nameof(TW_VerbruehSchutzFehlt_Success));
        }

        /// <summary>
        /// Success text for the water-hardness check. The summary carries the standard reference
        /// and the detail repeats the sentence without it. The ä in the identifier is kept by
        /// nameof in the key.
        /// </summary>
        public static DitaText TW_WasserhärteValidierung_Success()
        {
            return new DitaText("Se han tenido en cuenta las medidas de tratamiento del agua para evitar la formación de piedras. [DIN 1988-200 párr. 12.3.2]", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "Se han tenido en cuenta las medidas de tratamiento del agua para evitar la formación de piedras."), nameof(TW_WasserhärteValidierung_Success));
        }

        /// <summary>
        /// Summary and detail are the same sentence and the method takes no input. Its object
        /// therefore differs from the others only in text and key.
        /// </summary>
        public static DitaText UengueltigeRingleitungGefunden()
        {
            return new DitaText("Se ha encontrado un tubo anular no válido.", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "Se ha encontrado un tubo anular no válido."), nameof(UengueltigeRingleitungGefunden));
        }

        /// <summary>
        /// Ring short circuit, where no outgoing consumer line lies between a ring's outgoing and
        /// incoming pipes. The detail asks only for the pipe routing to be checked.
        /// </summary>
        public static DitaText UengueltigerRing_EineDirekteVerbindungVonAbgangUndZugangEinesStroemungsteilersIstNichtErlaubt()
        {
            return new DitaText("Cortocircuito en anillo: no se ha encontrado ninguna tubería de consumidor saliente entre las tuberías salientes y entrantes de un anillo.", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "Por favor, compruebe el trazado de las tuberías."), nameof(UengueltigerRing_EineDirekteVerbindungVonAbgangUndZugangEinesStroemungsteilersIstNichtErlaubt));
        }

        /// <summary>
        /// Cold-water circulation lines behind a ring without their own cooler. The summary and
        /// detail carry the same sentence.
        /// </summary>
        public static DitaText UngueltigePwcZirkulationHinterRing()
        {
            return new DitaText("Las tuberías de circulación sin su propio enfriador de agua fría no están permitidas detrás de un anillo.", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "Las tuberías de circulación sin su propio enfriador de agua fría no están permitidas detrás de un anillo."), nameof(UngueltigePwcZirkulationHinterRing));
        }

        /// <summary>
        /// Hot-water counterpart of the previous message, naming the missing heater instead of the
        /// cooler. The two methods differ only in that noun and in their keys.
        /// </summary>
        public static DitaText UngueltigePwhZirkulationHinterRing()
        {
            return new DitaText("Las tuberías de circulación sin calentador de ACS propio no están permitidas detrás de un anillo.", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "Las tuberías de circulación sin calentador de ACS propio no están permitidas detrás de un anillo."), nameof(UngueltigePwhZirkulationHinterRing));
        }

        /// <summary>
        /// Longest detail in the set. It states that ring circuits are only supported at
        /// flow-divider or ring T-piece outlets, then lists three checks in a &lt;ul&gt;. The
        /// detail is passed as an argument, not as a format string, so the list markup and its
        /// spacing are inserted literally into the template's paragraph.
        /// </summary>
        public static DitaText UngueltigeRingleitungErkannt()
        {
            return new DitaText("Reconocimiento de circuito de anillo o cortocircuito inválido.", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "     Los circuitos anulares sólo se admiten en la salida de los divisores de flujo o de las piezas en T de los circuitos anulares.     Por favor, compruebe     <ul>\r\n  <li>si hay cortocircuitos en el tendido de cables y, en caso necesario, inserte codos.</li>\r\n  <li>si hay una pieza en T de la línea anular en las líneas anulares sin divisores de flujo</li>\r\n  <li>en caso de cortocircuitos en la tecnología de lavado AB, que se instale una válvula A antes de que se solapen las vías de flujo de lavado</li>\r\n</ul>"), nameof(UngueltigeRingleitungErkannt));
        }
    }
}
