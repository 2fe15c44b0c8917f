/*
 * Builds Spanish user-facing messages for pipe-network calculation results, each returned as a
 * DitaText. Every factory method formats a short plain-text sentence from its string arguments,
 * then formats a longer help paragraph and inserts it into the same HTML page shell. The method
 * then passes the sentence, the finished HTML and its own name as the three constructor arguments.
 * The methods hold no state and share nothing at run time, so they can be called in any order.
 */
namespace Talrovel.DitaTexte {
    using System;
    using Talrovel.Messages.Contracts;
    
    
    public static partial class DitaTextFactory {
        
        /// <summary>
        /// The plain text puts the component name into {0}, the required pair into "({1} | {2})"
        /// and the actual pair into "({3} | {4})". For example, with "WC1", "0.1", "10", "0.05" and
        /// "20" it reads "... Requisito mínimo para WC1: (0.1 | 10) - Actual: (0.05 | 20) [VDI
        /// 6003]". The help paragraph is formatted first and its result becomes the single argument
        /// of the outer HTML template. Braces inside the paragraph are therefore not read as
        /// placeholders by the outer format.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText VerbraucherHatKomfortKlasseNull(string bauteilname, string sollentnahme, string sollausstosszeit, string istentnahme, string istausstosszeit) {
            return new Talrovel.Messages.Contracts.DitaText(string.Format("No es posible alcanzar una clase de confort según VDI6003. Requisito mínimo para {0}: ({1} | {2}) - Actual: ({3} | {4}) [VDI 6003]", bauteilname, sollentnahme, sollausstosszeit, istentnahme, istausstosszeit), string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=u" +
                "tf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonlt" +
                "r.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; fon" +
                "t-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div cla" +
                "ss=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</htm" +
                "l>", string.Format("       Por favor, aumente el caudal de extracción en:       <ul>\r\n  <li>Aumenta" +
                "ndo el caudal calculado</li>\r\n  <li>Aumentando la presión de extracción disponible" +
                "</li>\r\n</ul>       o reduzca el volumen no circulante       <ul>\r\n  <li>Reduciendo" +
                " las anchuras nominales</li>\r\n  <li>Acortando las secciones o conectándolas más es" +
                "trechamente al sistema de circulación</li>\r\n</ul>", bauteilname, sollentnahme, sollausstosszeit, istentnahme, istausstosszeit)), "VerbraucherHatKomfortKlasseNull");
        }
        
        /// <summary>
        /// The HTML body repeats the plain-text sentence word for word, formatted separately with
        /// the same two arguments. Fehlermeldung comes first and Durchgangsteilstrecke second. The
        /// HTML template writes the CSS braces as "{{" and "}}", which string.Format turns into
        /// single braces. If they were undoubled, the format call would throw a FormatException.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText ZirkulationsvolumenstromVerteilungKannNichtBerechnetWerden(string Fehlermeldung, string Durchgangsteilstrecke) {
            return new Talrovel.Messages.Contracts.DitaText(string.Format("No se puede calcular la distribución del caudal de circulación: {0} Sección de paso:" +
                    " {1}.", Fehlermeldung, Durchgangsteilstrecke), string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html" +
                    "; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text" +
                    "/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: " +
                    "Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head" +
                    ">\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n " +
                    "   </div>\r\n  </body>\r\n</html>", string.Format("No se puede calcular la distribución del caudal de circulación: {0} Sección de pas" +
                        "o: {1}.", Fehlermeldung, Durchgangsteilstrecke)), "ZirkulationsvolumenstromVerteilungKannNichtBerechnetWerden");
        }
        
        /// <summary>
        /// This method takes no arguments, so the plain text is a literal and is not passed through
        /// string.Format. The plain text ends with the bracketed DIN 1988-300 reference. The HTML
        /// paragraph carries the same sentence without that reference. The HTML template is still
        /// formatted, so the "{{ }}" around the CSS rule collapse to single braces here too.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText ZuGeringerFliesswegDruckEntnahmeFliessweg_Success() {
            return new Talrovel.Messages.Contracts.DitaText("La presión de flujo mínima requerida se mantiene en todos los puntos de toma. [DIN 1988-30" +
                    "0 | Párr. 5.2.1]", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=" +
                    "utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" hre" +
                    "f=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sa" +
                    "ns-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <bod" +
                    "y>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n " +
                    " </body>\r\n</html>", "La presión de flujo mínima requerida se mantiene en todos los puntos de toma."), "ZuGeringerFliesswegDruckEntnahmeFliessweg_Success");
        }
        
        /// <summary>
        /// In the plain text, maxdppwcpwh fills the limit {0} and druckdifferenz fills the
        /// parenthesised {1}. For example, "1 bar" and "1.4 bar" give "... PWC / PWH de 1 bar. (1.4
        /// bar) [DIN EN 806-2 | Párr. 9.3]". The HTML body carries a recommendation about the
        /// mixing valve.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText ZuGrosseMischverbraucherDruckdifferenz(string maxdppwcpwh, string druckdifferenz) {
            return new Talrovel.Messages.Contracts.DitaText(string.Format("Se ha superado la diferencia máxima de presiones de flujo PWC / PWH de {0}. ({" +
                    "1}) [DIN EN 806-2 | Párr. 9.3]", maxdppwcpwh, druckdifferenz), string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/h" +
                    "tml; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=" +
                    "\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-fam" +
                    "ily: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  <" +
                    "/head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p" +
                    ">\r\n    </div>\r\n  </body>\r\n</html>", string.Format("Para garantizar el correcto funcionamiento de la válvula mezcladora, se recomie" +
                        "nda respetar la diferencia máxima de las presiones de flujo de las vías de fluj" +
                        "o de toma.", maxdppwcpwh, druckdifferenz)), "ZuGrosseMischverbraucherDruckdifferenz");
        }
        
        /// <summary>
        /// The plain text appends nennweite after the phrase about the ring main's nominal
        /// diameter. The HTML body holds a recommendation and an HTML list of three measures. Its
        /// list markup is inserted into the template's paragraph element as a formatted argument.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText ZuGrosseRingNennweite(string nennweite) {
            return new Talrovel.Messages.Contracts.DitaText(string.Format("Diámetro nominal de la tubería principal anular {0}.", nennweite), string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/" +
                    "html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"" +
                    "text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-famil" +
                    "y: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </he" +
                    "ad>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n  " +
                    "  </div>\r\n  </body>\r\n</html>", string.Format("Para aumentar la eficacia del divisor de flujo, recomendamos dimensionar a" +
                        "nchos nominales de DN20 como máximo en el anillo. <ul>\r\n  <li>Divida los cons" +
                        "umidores en varios anillos cortos.</li>\r\n  <li>Modificar el trazado de la tube" +
                        "ría para acortar los tramos.</li>\r\n  <li>Reducir las resistencias individuale" +
                        "s en el sistema de tuberías.</li>\r\n</ul>", nennweite)), "ZuGrosseRingNennweite");
        }
        
        /// <summary>
        /// maxVolumenstrom appears twice: once in the plain text after "superior a", and once in
        /// the HTML paragraph inside "(ΣVR_max {0})". A value of "2 l/s" therefore yields "...
        /// superior a 2 l/s." and "(ΣVR_max 2 l/s)".
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText ZuGrosserRingVolumenstrom(string maxVolumenstrom) {
            return new Talrovel.Messages.Contracts.DitaText(string.Format("El caudal total de la tubería principal anular es superior a {0}.", maxVolumenstrom), string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/" +
                    "html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"" +
                    "text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-famil" +
                    "y: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </he" +
                    "ad>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n  " +
                    "  </div>\r\n  </body>\r\n</html>", string.Format("El flujo higiénico a través de la tubería principal de anillo no se puede garant" +
                        "izar si el caudal total es demasiado alto (ΣVR_max {0}).", maxVolumenstrom)), "ZuGrosserRingVolumenstrom");
        }
    }
}
