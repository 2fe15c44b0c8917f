/*
 * Builds the Spanish wording of drainage-design validation messages, each returned as a DitaText
 * made of a one-line short text, a complete HTML page holding a longer hint, and a key string.
 * Every method is static and keeps no state, so calls can come in any order and repeated calls
 * give equal content. Each method interpolates its string arguments into the short text and
 * sometimes into the hint, then drops the hint into one shared HTML template through
 * string.Format. The key is the method's own name written as a literal. All parameters are
 * strings, so callers format numbers and units before calling.
 */
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports that backflow water comes out on the named area, which cannot be flooded without
        /// damage. flächenBezeichnung appears in the short text only, and the hint stays generic,
        /// advising a backflow valve or lifting unit. A null name is formatted as empty, which
        /// leaves '' in the sentence.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_NichtSchadloseUeberflutung(string flächenBezeichnung)
        {
            // The HTML template goes to string.Format with the hint as argument {0}, so its CSS
            // braces are doubled ({{ and }}) to come out as single literal braces; a single brace
            // there would make string.Format throw a FormatException. The hint is an argument, not
            // part of the format string, so braces inside it are not parsed. The third argument is
            // a string literal, not nameof, so renaming the method leaves the key as it was.
            return new Talrovel.Messages.Contracts.DitaText(
                $@"En caso de remanso, el agua emerge de la zona '{flächenBezeichnung}' que no se puede inundar sin causar daños.",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@" En caso de remanso, el agua emerge en una zona que no se puede inundar sin causar daños.   Proteja esta zona contra el reflujo con una válvula de reflujo o una unidad de elevación de aguas residuales."),
                "AW_NichtSchadloseUeberflutung");
        }
        
        /// <summary>
        /// Failure message for a pressure discharge point that was not placed in an area that can
        /// flood without damage. It takes no arguments, so every call yields the same texts and
        /// key.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_NichtSchadlosUeberflutbar()
        {
            // A $@ string with no holes behaves like a plain verbatim string. The bracketed
            // reference after the first sentence is part of the short text only, and the hint
            // offers moving the point or changing the area's properties.
            return new Talrovel.Messages.Contracts.DitaText(
                $@"El punto de descarga de presión no se planificó en una zona que pueda inundarse sin sufrir daños. [DIN 1986-100 | Párr. 14.9.2]",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@"Traslade el punto de descarga de presión a una zona que pueda inundarse sin sufrir daños o ajuste las propiedades de la zona."),
                "AW_NichtSchadlosUeberflutbar");
        }
        
        /// <summary>
        /// The key is AW_NichtSchadlosUeberflutbar with _Success appended. The short text and the
        /// hint are the same sentence, stating that all expansion points lie in areas that can
        /// flood without damage.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_NichtSchadlosUeberflutbar_Success()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                $@"Todos los puntos de expansión están situados en zonas que pueden inundarse sin sufrir daños.",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@"Todos los puntos de expansión están situados en zonas que pueden inundarse sin sufrir daños."),
                "AW_NichtSchadlosUeberflutbar_Success");
        }
        
        /// <summary>
        /// notauslauf is interpolated into both the short text and the hint, so the named emergency
        /// outlet shows in both places.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_NotentwässerungAufSchadlosÜberflutbareFlächeValidierung(string notauslauf )
        {
            // With notauslauf = "NA1" the hint reads "Coloque la salida de emergencia 'NA1' sobre
            // un área que pueda inundarse sin sufrir daños."
            return new Talrovel.Messages.Contracts.DitaText(
                $@"La salida de emergencia '{notauslauf}' no está situada sobre una zona que pueda inundarse sin sufrir daños.",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@"Coloque la salida de emergencia '{notauslauf}' sobre un área que pueda inundarse sin sufrir daños."),
                "AW_NotentwässerungAufSchadlosÜberflutbareFlächeValidierung");
        }
        /// <summary>
        /// Takes no arguments. The short text says interconnected rainwater retention components
        /// are not supported, and the hint allows one retention chamber per flow path and asks for
        /// the drawing to be adapted.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_Nur1RegenrueckhalteraumProFliessweg()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                $@"No se admite la interconexión de componentes de cámaras de retención de aguas pluviales.",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@"Sólo puede haber una cámara de retención de aguas pluviales por paso de caudal. Por favor, adapte el dibujo en consecuencia."),
                "AW_Nur1RegenrueckhalteraumProFliessweg");
            
        }
        /// <summary>
        /// bauteilName fills the quotes in the short text, so "S1" gives "'S1' sólo puede
        /// instalarse en el exterior del edificio." followed by the bracketed reference. The hint
        /// forbids open shafts inside the building and does not repeat the name.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_OffenerSchachtInnerhalbGebäude(string bauteilName)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                $@"'{bauteilName}' sólo puede instalarse en el exterior del edificio. [DIN 1986-100 | Párr. 5.4.2]",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@"No debe haber ningún pozo de registro abierto en el interior del edificio."),
                "AW_OffenerSchachtInnerhalbGebäude");
            
        }
        /// <summary>
        /// qIst is placed after "de" at the end of the first clause, and qSoll is shown in
        /// parentheses labelled Qsoll. Both are preformatted strings, so units come from the
        /// caller. With qIst = "12 l/s" and qSoll = "10 l/s" the short text ends "de 12 l/s (Qsoll
        /// = 10 l/s)." The hint uses neither value.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_Produktdaten_MaximalQueberschritten(string qIst, string qSoll)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                $@"Se ha superado la capacidad máxima de desagüe del sumidero del tejado de {qIst} (Qsoll = {qSoll}).",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@"Por favor, ajuste el área del tejado a drenar o seleccione un producto diferente."),
                "AW_Produktdaten_MaximalQueberschritten");
        }

        /// <summary>
        /// produkteigenschaft is quoted in the short text, which starts with a space. The hint asks
        /// the user to adjust the product sequence or change properties and carries no argument.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_ProdukteigenschaftNichtVorhanden(string produkteigenschaft)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                $@" La propiedad '{produkteigenschaft}' no está disponible para el producto diseñado.",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@"Ajuste la secuencia del producto o cambie las propiedades."),
                "AW_ProdukteigenschaftNichtVorhanden");

        }

        /// <summary>
        /// Takes no arguments and reports a pump station with no usable volume given. The hint
        /// defines that volume as what can be pumped between the switch-on and switch-off levels.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_PumpStationNutzvolumen()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                $@"El volumen útil no se especifica en la estación de bombeo. [DIN EN 12056-4 | Párr. 3.1.8]",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@"El volumen útil es el volumen bombeable entre el nivel de conexión y el nivel de desconexión."),
                "AW_PumpStationNutzvolumen");
        }
        /// <summary>
        /// Reports a rainwater retention component that is missing its throttle discharge. The hint
        /// points the user to that component's properties. There are no arguments, so the result
        /// never varies.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_RegenrueckhalteraumDrosselabflussFehlt()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                $@"En el componente sala de retención de aguas pluviales falta la descarga de estrangulación.",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@"Por favor, introduzca la descarga de estrangulación en las propiedades del componente de la cámara de retención de aguas pluviales."),
                "AW_RegenrueckhalteraumDrosselabflussFehlt");
        }

        /// <summary>
        /// Reports a rainwater retention component without its volume. The wording mirrors
        /// AW_RegenrueckhalteraumDrosselabflussFehlt, and the key and texts are fixed.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_RegenrueckhalteraumVolumenFehlt()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                $@"Falta el volumen asociado en el componente cámara de retención de aguas pluviales.",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@"Por favor, introduzca el volumen en las propiedades del componente cámara de retención de aguas pluviales."),
                "AW_RegenrueckhalteraumVolumenFehlt");
        }

        /// <summary>
        /// regenrückhalteraum is inserted where the available retention volume is named, and
        /// benötigtesVolumen where the required one is. This method does no comparison, so the text
        /// claims the first is smaller whatever values are passed.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_RegenrueckhalteraumZuKlein(string regenrückhalteraum, string benötigtesVolumen)
        {
            // Example: ("8 m³", "12 m³") gives "El volumen de retención de agua de lluvia de 8 m³
            // es menor que el volumen requerido de 12 m³." The hint asks for more available volume
            // and uses neither value.
            return new Talrovel.Messages.Contracts.DitaText(
                $@"El volumen de retención de agua de lluvia de {regenrückhalteraum} es menor que el volumen requerido de {benötigtesVolumen}.",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@"Por favor, aumente el volumen disponible en las propiedades del componente de la cámara de retención de aguas pluviales."),
                "AW_RegenrueckhalteraumZuKlein");
        }
        /// <summary>
        /// States that the emergency drainage rainfall index must exceed the normal one. This
        /// method compares nothing and only produces the fixed wording, and the hint points to the
        /// options.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_RegenspendeNotentwässerungZuKlein()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                $@"El índice de pluviosidad para el drenaje de emergencia debe ser mayor que el índice de pluviosidad normal.",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@"Por favor, corrija el índice de pluviosidad en las opciones."),
                "AW_RegenspendeNotentwässerungZuKlein");
        }

        /// <summary>
        /// Reports that rainfall data in the options and in the project data differ. The hint
        /// specifies that the comparison is against the data for the geocoordinates given in the
        /// project data.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_RegenspendenUngueltig()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                $@"Los datos de precipitaciones en las opciones y en los datos del proyecto no coinciden.",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@"Los datos pluviométricos almacenados en las opciones no coinciden con los datos pluviométricos para las geocoordenadas especificadas en los datos del proyecto."),
                "AW_RegenspendenUngueltig");
        }

        /// <summary>
        /// The short text and the hint are the same sentence. Inside the verbatim strings the
        /// doubled quotes ("") come out as single quotation marks around the component name.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_RegenspendeNur1Eingang()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                $@"El componente ""Cambio de surtidor de lluvia"" sólo puede tener una sección de entrada.",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@"El componente ""Cambio de surtidor de lluvia"" sólo puede tener una sección de entrada."),
                "AW_RegenspendeNur1Eingang");
        }
        
        /// <summary>
        /// Success case for backflow onto an area that can flood without damage. flächenBezeichnung
        /// is named in the short text, and the hint, which starts with a space, stays generic.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_Rueckstau_Success(string flächenBezeichnung)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                $@"En caso de remanso, el agua emerge por la zona '{flächenBezeichnung}' que puede inundarse sin sufrir daños.",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@" En caso de remanso, el agua emerge por la zona que se puede inundar sin daños."),
                "AW_Rueckstau_Success");
        }

        /// <summary>
        /// States a minimum of DN 100 for an underground pipe. The hint text is identical to the
        /// one in AW_SW_GrundleitungMindestensDN80, so editing it in one method does not change the
        /// other.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_RW_GrundleitungMindestensDN100()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                $@"Una tubería subterránea debe tener un diámetro nominal mínimo de DN 100. [DIN 1986-100 | Párr. 14.2.7.3]",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@"En las opciones, seleccione las series de tuberías que contengan los anchos nominales requeridos (o mayores)."),
                "AW_RW_GrundleitungMindestensDN100");
        }

        /// <summary>
        /// Takes no arguments. The short text says the limits for collective connection pipes were
        /// exceeded so the pipe is treated as a collecting pipe, and the hint refers to a further
        /// paragraph for its ventilation and sizing.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_SammelanschlussleitungAnwendungsgrenzenUeberschritten()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                $@"Se han superado los límites de aplicación para tuberías de conexión colectiva; se trata de una tubería colectiva. [DIN1986-100 | Párrafo 14.1.3.3]",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@"Si no se puede cumplir uno de los límites de aplicación, se trata de una tubería colectora que debe ventilarse y dimensionarse según DIN1986-100 Párr. 14.1.5."),
                "AW_SammelanschlussleitungAnwendungsgrenzenUeberschritten");
        }
        /// <summary>
        /// Takes no arguments and states that collective main ventilation must have deflections of
        /// 45° or less. The hint only asks the user to check the section properties.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_SammelhauptlüftungUmlenkung()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                $@"Los sistemas principales de ventilación colectiva deben diseñarse con desviaciones inferiores o iguales a 45°. [DIN 1986-100 | Párr. 6.5.2]",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@"Compruebe las propiedades de la sección."),
                "AW_SammelhauptlüftungUmlenkung");
        }

        /// <summary>
        /// größteHauptlüftung goes right after "DN " in the short text, so the caller passes the
        /// bare nominal size; "150" gives "DN 150". mindestDurchmesser is inserted as given, so it
        /// must carry its own unit.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_SammelHauptZuKlein(string größteHauptlüftung, string mindestDurchmesser)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                $@"Ventilación principal colectiva demasiado pequeña: no se dispone de tuberías con un diámetro nominal superior a DN {größteHauptlüftung} y un diámetro interior mayor o igual a {mindestDurchmesser}. [DIN 1986-100 | Apartado 14.1.6.2]",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@"Compruebe los tubos disponibles para la sección."),
                "AW_SammelHauptZuKlein");
        }
        /// <summary>
        /// The three arguments fill the short text in parameter order: the present height, the
        /// quoted open-area name, and the allowed maximum. ("60 mm", "F1", "50 mm") gives "La
        /// altura de 60 mm de la superficie abierta 'F1' supera la altura máxima admisible de 50
        /// mm." The hint asks to reduce the area to drain.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_StauhoehenAufFreiflaechenValidierung(string stauhöheVorhanden, string freifläche, string maxZulStauhöhe)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                $@"La altura de {stauhöheVorhanden} de la superficie abierta '{freifläche}' supera la altura máxima admisible de {maxZulStauhöhe}.",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@" Reduzca el área a drenar."),
                "AW_StauhoehenAufFreiflaechenValidierung");
        }

        /// <summary>
        /// Same shape as AW_StauhoehenAufFreiflaechenValidierung but for a roof area in dachfläche.
        /// Its hint also offers changing the selected product. No check is made that the present
        /// level really exceeds the maximum.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_StauhoehenValidierung(string stauhöheVorhanden, string dachfläche, string maxZulStauhöhe)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                $@"El nivel de agua de {stauhöheVorhanden} de la zona de cubierta '{dachfläche}' supera el nivel de agua máximo permitido de {maxZulStauhöhe}.",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@" Reduzca la superficie a drenar o cambie el producto seleccionado."),
                "AW_StauhoehenValidierung");
        }

        /// <summary>
        /// Same shape as AW_RW_GrundleitungMindestensDN100, but with a DN 80 minimum and a
        /// different paragraph in the bracketed reference. The hint text is identical.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_SW_GrundleitungMindestensDN80()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                $@"Una tubería subterránea debe tener un diámetro nominal mínimo de DN 80. [DIN 1986-100 | Párr. 14.1.5.3]",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@"En las opciones, seleccione las series de tuberías que contengan los anchos nominales requeridos (o mayores)."),
                "AW_SW_GrundleitungMindestensDN80");
        }

        /// <summary>
        /// Takes no arguments and reports that the section type could not be found from the
        /// drawing. The hint asks the user to check the affected sections.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_TeilstreckentypNichtBestimmbar()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                $@"No se puede determinar el tipo de sección.",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@"No se ha podido determinar el tipo de sección a partir del dibujo. Compruebe las secciones afectadas."),
                "AW_TeilstreckentypNichtBestimmbar");
        }

        /// <summary>
        /// The short text and the hint are the same interpolated sentence, so all four values
        /// appear in both. The bound is whatever minWinkel the caller passes, and "grados" is
        /// appended, so callers pass bare numbers.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_TeilstreckenWinkelGroesser90Grad(string winkel, string teilstrecke1, string teilstrecke2, string minWinkel)
        {
            // Example: ("80", "3", "4", "90") gives "El ángulo 80 grados entre la sección 3 y la
            // sección 4 debe ser mayor que 90 grados."
            return new Talrovel.Messages.Contracts.DitaText(
                $@"El ángulo {winkel} grados entre la sección {teilstrecke1} y la sección {teilstrecke2} debe ser mayor que {minWinkel} grados.",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@"El ángulo {winkel} grados entre la sección {teilstrecke1} y la sección {teilstrecke2} debe ser mayor que {minWinkel} grados."),
                "AW_TeilstreckenWinkelGroesser90Grad");
        }

        /// <summary>
        /// Mirrors AW_TeilstreckenWinkelGroesser90Grad, with maxWinkel and "menor o igual a" in
        /// place of the lower bound. The short text and the hint are again the same sentence.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_TeilstreckenWinkelKleiner90Grad(string winkel, string teilstrecke1, string teilstrecke2, string maxWinkel)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                $@"El ángulo {winkel} grados entre la sección {teilstrecke1} y la sección {teilstrecke2} debe ser menor o igual a {maxWinkel} grados.",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@"El ángulo {winkel} grados entre la sección {teilstrecke1} y la sección {teilstrecke2} debe ser menor o igual a {maxWinkel} grados."),
                "AW_TeilstreckenWinkelKleiner90Grad");
        }

        /// <summary>
        /// teilstreckeNr appears in parentheses after "TS no.:" in the short text and after "TS
        /// nº:" in the hint. The two sentences carry the same request in different words.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_TsOhneGefaelle(string teilstreckeNr)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                $@"No se ha podido determinar el gradiente en la sección. Por favor, compruebe la pendiente y el tipo de TS (TS no.: {teilstreckeNr}).",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@"No se ha podido determinar ningún gradiente en la sección. Compruebe el gradiente y el tipo de TS (TS nº: {teilstreckeNr})."),
                "AW_TsOhneGefaelle");
        }

        /// <summary>
        /// Takes no arguments and states that the inside/outside transition is only allowed in
        /// horizontal pipes. The hint only asks the user to check the entries.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_UebergangInnenAussenInFallleitung()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                $@"La transición interior/exterior sólo puede realizarse en tuberías horizontales. [DIN 1986-100 | Párr. 1]",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@"Por favor, compruebe las entradas realizadas."),
                "AW_UebergangInnenAussenInFallleitung");
        }

        /// <summary>
        /// aufstauhöhe and maxhöhe fill the short text only.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_UeberschreitungAufstauhoehe_70mm(string aufstauhöhe, string maxhöhe)
        {
            // The hint names a fixed 70mm and uses neither argument, so it says 70mm whatever
            // maxhöhe is passed. It also asks the user to check the area to drain and the roof
            // statics.
            return new Talrovel.Messages.Contracts.DitaText(
                $@"El nivel de remanso {aufstauhöhe} supera {maxhöhe}. [DIN 1986-100 | Párr. 14.2.5]",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@"La altura de remanso excede 70mm, por favor compruebe la entrada del área a drenar y la estática del tejado."),
                "AW_UeberschreitungAufstauhoehe_70mm");
        }

        /// <summary>
        /// Takes the same parameters as AW_UeberschreitungAufstauhoehe_70mm, and the short text
        /// calls maxhöhe the normative specification. The hint holds no number. The key keeps the ö
        /// of the method name as written.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_UeberschreitungAufstauhöheDruckentwässerung_55mm(string aufstauhöhe, string maxhöhe)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                $@"El nivel de remanso {aufstauhöhe} supera la especificación normativa de {maxhöhe}. [DIN 1986-100 | Párr. 14.2.5]",
                string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>",
                    $@"Por favor, compruebe la entrada de la zona a drenar."),
                "AW_UeberschreitungAufstauhöheDruckentwässerung_55mm");
        }
    }
}
