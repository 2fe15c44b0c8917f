/*
 * Builds Spanish-language DitaText messages for hydraulic and drainage checks, with one static
 * method per message, grouped into two regions. Each method interpolates its string arguments into
 * a one-line short text and into a complete HTML page. It then passes both, plus its own name
 * taken with nameof, to the DitaText constructor. Every call creates a new object and the class
 * holds no state, so the methods can be called in any order. All HTML pages share the same head,
 * stylesheet link and inline style, and differ only in the paragraph inside the task body.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte {
    public static partial class DitaTextFactory {
        #region Varianz

        
        /// <summary>
        /// Takes four preformatted strings. The first three appear only in the short text. The
        /// minimum value appears in both outputs, but the HTML list appends the literal "hPa/m"
        /// after it: passing "5" gives "5 hPa/m" in the list and plain "5" in the short text, so
        /// the caller must pass the number without a unit.
        /// </summary>
        public static DitaText ZuGeringerDruckInTwZirkulationsFliessweg(string mittleresDruckGefaelle, string medium, string Fliessweg, string mindestWertDruckGefaelle) {
            // The verbatim interpolated HTML doubles the CSS braces so they come out as single
            // braces, and doubles the quotes around attribute values. The nested interpolated
            // string uses \r\n escapes, which become real line breaks between the list items. A
            // null argument is inserted as an empty string.
            return new DitaText (
                $"El gradiente de presión medio de {mittleresDruckGefaelle} establecido en las opciones de 'Circulación/{medium}' no se puede mantener en el paso de caudal {Fliessweg}. Valor mínimo: {mindestWertDruckGefaelle}.",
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
        <p class=""p"">{$"     Compruebe         <ul>\r\n  <li>si se han definido anchos nominales en la circulación.</li>\r\n  <li>si es posible aumentar el valor de la caída de presión media a {mindestWertDruckGefaelle} hPa/m.         Tenga en cuenta que la presión de la bomba aumentaría en consecuencia como resultado de esta medida.</li>\r\n  <li>si es posible aumentar el valor de la velocidad máxima del caudal en la circulación.</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>",
                nameof (ZuGeringerDruckInTwZirkulationsFliessweg));
        }

        
        /// <summary>
        /// All three arguments are used only in the one-line short text. The HTML page is a fixed
        /// checklist of seven items and repeats none of the values, so changing the wording of the
        /// hints never needs a new parameter.
        /// </summary>
        public static DitaText ZuGeringerFliesswegDruckEntnahmeFliessweg(string MinimalerFliessDruck, string Fliessweg, string FehlenderDruck) {
            // The third constructor argument comes from nameof, so it always matches the method
            // name, even after a rename through refactoring, whatever the returned texts say.
            return new DitaText (
                $"La presión mínima de flujo de {MinimalerFliessDruck} no se alcanza en el conducto de flujo {Fliessweg}. Falta el {FehlenderDruck}.",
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
        <p class=""p"">{$"     Por favor, compruebe     <ul>\r\n  <li>las pérdidas de presión en el paso de caudal</li>\r\n  <li>la presión mínima de alimentación pmin(V)</li>\r\n  <li>la longitud del paso de caudal (si es necesario, ajuste las longitudes parciales a la realidad)</li>\r\n  <li>la geometría de la red de tuberías (es preferible la alimentación central en la estructura de la red de tuberías)</li>\r\n  <li>la presión de flujo mínima requerida en las tomas hidráulicamente desfavorables</li>\r\n  <li>los ajustes de las pérdidas de presión máximas para los aparatos en las opciones de diseño</li>\r\n  <li>si es necesario un sistema de refuerzo de presión (DEA)</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>",
                nameof (ZuGeringerFliesswegDruckEntnahmeFliessweg));
        }

        
        /// <summary>
        /// Both values are inserted unchanged, so any unit must already be part of the passed
        /// string. The HTML paragraph repeats the short-text sentence word for word.
        /// </summary>
        public static DitaText ZuGrosseFliessGeschwInVerteiler(string fließGeschwindigkeitProdukt, string maxFließGeschwindigkeit) {
            // Because the paragraph is built from the same two holes as the short text, both
            // outputs always show identical values. An empty or null argument leaves a gap in both
            // sentences.
            return new DitaText (
                $"La velocidad de flujo {fließGeschwindigkeitProdukt} en el colector es superior a la velocidad de flujo máxima admisible {maxFließGeschwindigkeit}.",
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
        <p class=""p"">{$"La velocidad de flujo {fließGeschwindigkeitProdukt} en el colector es superior a la velocidad de flujo máxima admisible {maxFließGeschwindigkeit}."}</p>
    </div>
  </body>
</html>",
                nameof (ZuGrosseFliessGeschwInVerteiler));
        }

        
        /// <summary>
        /// The short text and the HTML both put the literal "DN " in front of gewuenschteNennweite,
        /// so the caller passes only the number: "50" gives "DN 50". hydrantenTyp is inserted after
        /// the fixed phrase.
        /// </summary>
        public static DitaText ZuKleineNennweiteFuerHydrantenLeitung(string hydrantenTyp, string gewuenschteNennweite) {
            // If either text is edited, the other must be changed to match by hand, because the
            // HTML sentence is a separate literal copy of the short text rather than a reuse of
            // it.
            return new DitaText (
                $"Diámetro nominal demasiado pequeño. Se requiere una tubería de al menos DN {gewuenschteNennweite} para la tubería de la boca de riego {hydrantenTyp}.",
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
        <p class=""p"">{$"Diámetro nominal demasiado pequeño. Se requiere una tubería de al menos DN {gewuenschteNennweite} para la tubería de la boca de riego {hydrantenTyp}."}</p>
    </div>
  </body>
</html>",
                nameof (ZuKleineNennweiteFuerHydrantenLeitung));
        }

        
        /// <summary>
        /// maximaleLaenge and aktuelleLaenge are inserted as given into both outputs. Passing "1 m"
        /// and "1.4 m" yields "...longitud máxima de 1 m. Longitud actual: 1.4 m." in each.
        /// </summary>
        public static DitaText ZuleitungSicherheitsVentilZuLang(string maximaleLaenge, string aktuelleLaenge) {
            // No comparison of the two lengths happens here, so the message reads the same
            // whatever values are passed.
            return new DitaText (
                $"La tubería desde el generador de calor hasta la válvula de seguridad puede tener una longitud máxima de {maximaleLaenge}. Longitud actual: {aktuelleLaenge}.",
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
        <p class=""p"">{$"La tubería desde el generador de calor hasta la válvula de seguridad puede tener una longitud máxima de {maximaleLaenge}. Longitud actual: {aktuelleLaenge}."}</p>
    </div>
  </body>
</html>",
                nameof (ZuleitungSicherheitsVentilZuLang));
        }

        
        /// <summary>
        /// Takes no parameters. The short text is a plain string literal, but the HTML still needs
        /// the $@ prefix. Without $, the doubled CSS braces would stay doubled in the output.
        /// </summary>
        public static DitaText ZuvieleBauteileAnTStueck() {
            // The nested {$"..."} hole has no placeholders, so it evaluates to a constant sentence
            // identical to the short text.
            return new DitaText (
                "Sólo se puede conectar un componente a la conexión de la pieza en T.",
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
        <p class=""p"">{$"Sólo se puede conectar un componente a la conexión de la pieza en T."}</p>
    </div>
  </body>
</html>",
                nameof (ZuvieleBauteileAnTStueck));
        }

        
        /// <summary>
        /// Takes no parameters and returns the same texts on every call. The limit of one line,
        /// stated in the sentence, is literal text rather than a value the caller supplies.
        /// </summary>
        public static DitaText ZuvieleBypassLeitungen() {
            // The short text and the HTML paragraph carry the same sentence, so a wording change
            // must be made in both literals.
            return new DitaText (
                "Se puede conectar un máximo de una tubería de derivación a una sección de flujo.",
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
        <p class=""p"">{$"Se puede conectar un máximo de una tubería de derivación a una sección de flujo."}</p>
    </div>
  </body>
</html>",
                nameof (ZuvieleBypassLeitungen));
        }

        /// <summary>
        /// The short text says exactly one vessel is required, while the HTML explains this for a
        /// system with only one heat generator. ZuvieleHzMagsMehrkessel holds the wording for
        /// several generators.
        /// </summary>
        public static DitaText ZuvieleHzMags() {
            // The count "1" is fixed in both strings, unlike the multi-generator variant, which
            // takes its count as an argument.
            return new DitaText (
                "Se requiere exactamente 1 vaso de expansión de diafragma en el sistema de distribución.",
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
        <p class=""p"">{$"Para un sistema de distribución con sólo 1 generador térmico, sólo se requiere 1 vaso de expansión."}</p>
    </div>
  </body>
</html>",
                nameof (ZuvieleHzMags));
        }

        
        /// <summary>
        /// BenötigteAnzahlMags is a string, so the count appears exactly as the caller formatted
        /// it: "3" gives "Exactamente 3 vasos...". It is used only in the short text.
        /// </summary>
        public static DitaText ZuvieleHzMagsMehrkessel(string BenötigteAnzahlMags) {
            // The HTML paragraph has no placeholders. It states the rule of one vessel per heat
            // generator plus one for the rest of the network, so the caller's count should follow
            // that rule for the two texts to agree.
            return new DitaText (
                $"Exactamente {BenötigteAnzahlMags} vasos de expansión de membrana deben ser dibujados en el sistema de distribución.",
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
        <p class=""p"">{$"Se requiere un vaso de expansión para cada generador térmico. También se requiere un vaso de expansión para el resto de la red del sistema de distribución."}</p>
    </div>
  </body>
</html>",
                nameof (ZuvieleHzMagsMehrkessel));
        }

        
        /// <summary>
        /// Takes no parameters. The maximum of one valve per distribution system is written into
        /// the literal, not passed in.
        /// </summary>
        public static DitaText ZuvieleHzSicherheitsVentile() {
            // The short text and the HTML carry the same sentence, copied separately into each
            // literal.
            return new DitaText (
                "Se puede extraer un máximo de 1 válvula de seguridad por sistema de distribución hidráulica.",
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
        <p class=""p"">{$"Se puede extraer un máximo de 1 válvula de seguridad por sistema de distribución hidráulica."}</p>
    </div>
  </body>
</html>",
                nameof (ZuvieleHzSicherheitsVentile));
        }

        
        /// <summary>
        /// The $ on the short text has no holes, so that string is effectively a constant.
        /// </summary>
        public static DitaText ZuVieleMischverbraucherHinterThermostation() {
            // The inner HTML string escapes its quotes with \", so "ignorar" and "Fix" appear in
            // literal double quotes. Its leading and trailing spaces collapse when the HTML is
            // rendered.
            return new DitaText (
                $"Para reducir el requerimiento de potencia, la directriz VDI 2072 recomienda que sólo se consideren los dos mayores consumidores de PWH por unidad residencial.",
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
        <p class=""p"">{$"   Por favor, configure los otros consumidores para \"ignorar\" el cálculo de caudal o utilice la función rápida \"Fix\" para tener en cuenta sólo los dos mayores consumidores PWH.    "}</p>
    </div>
  </body>
</html>",
                nameof (ZuVieleMischverbraucherHinterThermostation));
        }

        
        /// <summary>
        /// Takes no parameters. Both the short text and the HTML paragraph are the same constant
        /// sentence, written as $-strings without holes.
        /// </summary>
        public static DitaText ZuvieleRegulierventileInVersorgungsbereich() {
            // The count of valves that counts as too many is not part of either text, so the
            // message gives no number to the reader.
            return new DitaText (
                $"Hay demasiadas válvulas de regulación en una zona de suministro",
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
        <p class=""p"">{$"Hay demasiadas válvulas de regulación en una zona de suministro"}</p>
    </div>
  </body>
</html>",
                nameof (ZuvieleRegulierventileInVersorgungsbereich));
        }

        
        /// <summary>
        /// The maximum of two return sections is literal text in both strings. Changing the limit
        /// means editing the wording here as well as wherever it is checked.
        /// </summary>
        public static DitaText ZuvieleRuecklaeufeAnBypass() {
            // As in the other parameterless methods, the HTML remains an interpolated verbatim
            // string only so that the doubled CSS braces collapse to single ones.
            return new DitaText (
                $"Se puede conectar un máximo de dos tramos de retorno a la derivación del mezclador.",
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
        <p class=""p"">{$"Se puede conectar un máximo de dos tramos de retorno a la derivación del mezclador."}</p>
    </div>
  </body>
</html>",
                nameof (ZuvieleRuecklaeufeAnBypass));
        }

        
        /// <summary>
        /// Takes no parameters. The threshold for "too many" is not part of the message.
        /// </summary>
        public static DitaText ZuVieleUngueltigeRingleitungen() {
            // The short text and the paragraph are the same constant sentence.
            return new DitaText (
                $"Se reconocen demasiados tubos anulares no válidos.",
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
        <p class=""p"">{$"Se reconocen demasiados tubos anulares no válidos."}</p>
    </div>
  </body>
</html>",
                nameof (ZuVieleUngueltigeRingleitungen));
        }

        
        /// <summary>
        /// Takes no parameters. The limit of one following section is stated only in the literal
        /// wording.
        /// </summary>
        public static DitaText ZuvieleVorlaufTeilstreckenImBypass() {
            // Both outputs carry the same sentence, so edits must be made twice.
            return new DitaText (
                $"Una sección de flujo de derivación puede ir seguida de un máximo de una sección de flujo.",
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
        <p class=""p"">{$"Una sección de flujo de derivación puede ir seguida de un máximo de una sección de flujo."}</p>
    </div>
  </body>
</html>",
                nameof (ZuvieleVorlaufTeilstreckenImBypass));
        }
        #endregion
        #region AW

        
        /// <summary>
        /// The range bounds appear in both outputs, and the measured velocity appears only in the
        /// short text, in parentheses after "min - max". For example, "0.7", "2.3" and "2.8" give
        /// "...rango permitido de 0.7 - 2.3 (2.8).". The bracketed standard reference is fixed text
        /// found only in the short text.
        /// </summary>
        public static DitaText AW_DruckleitungFließgeschwindigkeitsbereichverlassen(string geschwMin, string geschwMax, string fließgeschwindigkeit) {
            // The inner interpolated string sits on its own lines inside the hole. That
            // surrounding whitespace is C# expression layout, not output, so the paragraph
            // contains only the sentence with the two bounds.
            return new DitaText (
                $"La velocidad de flujo está fuera del rango permitido de {geschwMin} - {geschwMax} ({fließgeschwindigkeit}). [DIN EN 12056-4 | Párr. 6.1]",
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
        <p class=""p"">{
                    $"Además de las dimensiones especificadas en la norma EN 12056-2, debe tenerse en cuenta que la velocidad de flujo en la tubería de presión no debe ser inferior a {geschwMin} ni superior a {geschwMax}."
                }</p>
    </div>
  </body>
</html>",
                nameof (AW_DruckleitungFließgeschwindigkeitsbereichverlassen));
        }

        
        /// <summary>
        /// Takes no parameters. The short text names the rule and its bracketed reference, while
        /// the HTML explains where such pressure lines must connect instead.
        /// </summary>
        public static DitaText AW_DruckleitungInunbelüftetemAnschluss() {
            // The bracketed reference is literal text only in the short text, and the HTML
            // paragraph does not repeat it.
            return new DitaText (
                $"Conexión no permitida de la tubería de presión. [DIN EN 12056-4 | Párr. 5.2]",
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
        <p class=""p"">{$"Las tuberías de presión de las estaciones elevadoras de aguas residuales no deben conectarse a las bajantes de aguas residuales, sino que deben conectarse siempre a la tubería de tierra aireada o a la tubería colectora."}</p>
    </div>
  </body>
</html>",
                nameof (AW_DruckleitungInunbelüftetemAnschluss));
        }

        
        /// <summary>
        /// Takes no parameters. The short text states the height rule, while the HTML gives only a
        /// generic request to check the drawing.
        /// </summary>
        public static DitaText AW_DruckleitungunterhalbRSEgrenze() {
            // No heights are passed in, so the message cannot say by how much the loop falls
            // short.
            return new DitaText (
                $"La tubería de presión de la unidad elevadora de aguas residuales debe tenderse con la base del bucle de reflujo al menos por encima del nivel de reflujo. [DIN EN 12056-4 | Párr. 5.2]",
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
        <p class=""p"">{$"Por favor, compruebe el dibujo."}</p>
    </div>
  </body>
</html>",
                nameof (AW_DruckleitungunterhalbRSEgrenze));
        }

        
        /// <summary>
        /// laengemax is wrapped in a nested interpolated string {$"{laengemax}"}, which yields the
        /// same text as inserting it directly. gesamtlaenge follows in parentheses: "4 m" and "5.2
        /// m" give "...más larga que 4 m (5.2 m).".
        /// </summary>
        public static DitaText AW_EinzelanschlussleitungLaengeBelueftet(string laengemax, string gesamtlaenge) {
            // Both lengths appear only in the short text. The HTML paragraph is a fixed hint to
            // check the pipe network layout.
            return new DitaText (
                $"Una tubería de conexión individual ventilada no debe ser más larga que {$"{laengemax}"} ({gesamtlaenge}). [DIN 1986-100 | Párr. 14.1.3.2]",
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
        <p class=""p"">{$"Compruebe el diseño de la red de tuberías."}</p>
    </div>
  </body>
</html>",
                nameof (AW_EinzelanschlussleitungLaengeBelueftet));
        }

        
        /// <summary>
        /// Takes three lengths. laengemax and gesamtlaenge feed the short text, while
        /// laengemaxbelueftet appears only in the HTML hint that venting extends the allowed
        /// length, for example "...ampliarse hasta 10 m...".
        /// </summary>
        public static DitaText AW_EinzelanschlussleitungLaengeUnbelueftet(string laengemax, string gesamtlaenge, string laengemaxbelueftet) {
            // The inner string starts with a space, a \t escape and more spaces. HTML rendering
            // collapses these, so they do not show as indentation.
            return new DitaText (
                $"Una tubería de conexión individual no ventilada no debe ser más larga que {laengemax} ({gesamtlaenge}). [DIN 1986-100 | Párr. 14.1.3.1]",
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
        <p class=""p"">{
                    $" \t  La longitud puede ampliarse hasta {laengemaxbelueftet} ventilando la tubería de conexión individual.   "
                }</p>
    </div>
  </body>
</html>",
                nameof (AW_EinzelanschlussleitungLaengeUnbelueftet));
        }

        
        /// <summary>
        /// Takes no parameters. The short text states the per-floor connection rule with its
        /// bracketed reference, and the HTML asks for the connection to be made on each floor.
        /// </summary>
        public static DitaText AW_FallleitungAnschlussDirekteNebenlüftung() {
            // Both sentences are constant, so the message does not name which floor is missing the
            // connection.
            return new DitaText (
                $"En cada planta debe conectarse un sistema de ventilación secundaria directa al tubo de bajada. [DIN EN 12056-2 | Párr. 4.3.2]",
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
        <p class=""p"">{$"Por favor, establezca una conexión entre el tubo de bajada y la ventilación secundaria directa en cada planta."}</p>
    </div>
  </body>
</html>",
                nameof (AW_FallleitungAnschlussDirekteNebenlüftung));
        }

        
        /// <summary>
        /// The drop height of 10 m and the distance of 1 m are written into the strings, not passed
        /// as arguments. If the check uses other limits, these literals must be edited to match.
        /// </summary>
        public static DitaText AW_FallleitungsverzugAusleitungGrößer10m() {
            // The short text speaks of the distance before the outlet bend, while the HTML adds
            // the 10 m drop-height condition under which the rule applies.
            return new DitaText (
                $"No se respeta la distancia mínima de 1 metro delante de la curva de desagüe de un sumidero. [DIN 1986-100 | Párr. 6.2.2.3]",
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
        <p class=""p"">{$"A partir de una altura de caída de 10 m, las conexiones en la zona de un codo deben dirigirse a la tubería horizontal con una distancia mínima de 1 m delante del codo de descarga de un codo."}</p>
    </div>
  </body>
</html>",
                nameof (AW_FallleitungsverzugAusleitungGrößer10m));
        }

        
        /// <summary>
        /// This is the companion of the outlet case for the inlet side. Its 1 m distance behind the
        /// inlet bend and its 10 m threshold are literal text.
        /// </summary>
        public static DitaText AW_FallleitungsverzugEinleitung10bis22m() {
            // The method name mentions a range up to 22 m, but the texts state only the lower
            // bound of 10 m. Above 22 m, AW_FallleitungsverzugEinleitungGrößer22m provides the 1.5
            // m wording.
            return new DitaText (
                $"No se respeta la distancia mínima de 1 metro detrás de la curva de entrada de una tubería. [DIN 1986-100 | Párr. 6.2.2.3]",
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
        <p class=""p"">{$"A partir de una altura de caída de 10 m, las conexiones en la zona de un codo deben dirigirse a la tubería horizontal a una distancia mínima de 1 m detrás de la entrada de un codo."}</p>
    </div>
  </body>
</html>",
                nameof (AW_FallleitungsverzugEinleitung10bis22m));
        }

        
        /// <summary>
        /// This is the higher-drop variant. Both the 22 m threshold and the 1.5 m distance are
        /// fixed in the literals, with "1,5" written using the Spanish decimal comma.
        /// </summary>
        public static DitaText AW_FallleitungsverzugEinleitungGrößer22m() {
            // The bracketed paragraph reference in the short text differs from the one in the 10 m
            // variants, so the two methods must be edited separately.
            return new DitaText (
                $"No se respeta la distancia mínima de 1,5 m detrás de la curva de entrada de una tubería. [DIN 1986-100 | Párr. 6.2.2.4]",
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
        <p class=""p"">{$"A partir de una altura de caída de 22 m, las conexiones en la zona de un codo deben tenderse con una distancia mínima de 1,5 m detrás de la entrada de un codo a la tubería horizontal."}</p>
    </div>
  </body>
</html>",
                nameof (AW_FallleitungsverzugEinleitungGrößer22m));
        }

        
        /// <summary>
        /// The "&lt;=2m" sits in a plain C# string, so no HTML escaping applies to it, and it
        /// appears only in the short text. The HTML gives a generic request to check the pipe
        /// network layout.
        /// </summary>
        public static DitaText AW_FallleitungsverzugKleinerGleich2m() {
            // No lengths are passed in, so the message cannot show the measured offset length.
            return new DitaText (
                $"No se permiten conexiones en un retardo de bajante <=2m. [DIN 1986-100 | Párr. 6.2.2.3]",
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
        <p class=""p"">{$"Por favor, compruebe el diseño de la red de tuberías."}</p>
    </div>
  </body>
</html>",
                nameof (AW_FallleitungsverzugKleinerGleich2m));
        }

        
        /// <summary>
        /// Takes no parameters. The HTML repeats the short text without the bracketed source tag,
        /// which only the short text carries.
        /// </summary>
        public static DitaText AW_FallleitungsverzugsBemessungGeberit() {
            // This method and AW_FallleitungsverzugsBemessungStandard differ only in the named
            // sizing basis and its tag, so the choice between them is made by whichever caller
            // selects the method.
            return new DitaText (
                $"Los calados de los tubos de bajada se dimensionan hidráulicamente de forma optimizada según la normativa Geberit. [Geberit]",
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
        <p class=""p"">{$"Los calados de los tubos de bajada se dimensionan hidráulicamente de forma optimizada según la normativa Geberit."}</p>
    </div>
  </body>
</html>",
                nameof (AW_FallleitungsverzugsBemessungGeberit));
        }

        
        /// <summary>
        /// Takes no parameters. It names the Prandtl-Colebrook sizing basis in both outputs, and
        /// only the short text appends the bracketed paragraph reference.
        /// </summary>
        public static DitaText AW_FallleitungsverzugsBemessungStandard() {
            // The texts are constants, so no pipe sizes or results from the calculation appear in
            // the message.
            return new DitaText (
                $"Los calados de los tubos de bajada se dimensionan hidráulicamente optimizados según Prandtl-Colebrook. [DIN EN 12056-2 | Párr. 6.6.1]",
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
        <p class=""p"">{$"Los calados de los tubos de bajada se dimensionan hidráulicamente optimizados según Prandtl-Colebrook."}</p>
    </div>
  </body>
</html>",
                nameof (AW_FallleitungsverzugsBemessungStandard));
        }

        
        /// <summary>
        /// The short text puts the literal "DN " before mindestNennweite, so the caller passes only
        /// the number: "70" gives "DN 70". The value is not repeated in the HTML.
        /// </summary>
        public static DitaText AW_MindestLueftungsNennweiteWirdNichtEingehalten(string mindestNennweite) {
            // The HTML paragraph is a generic request to check the entries and carries no
            // placeholder, so the minimum size is visible only in the short text.
            return new DitaText (
                $"No se respeta la sección mínima de DN {mindestNennweite} de la tubería de ventilación.",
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
        <p class=""p"">{$"Por favor, compruebe las entradas realizadas."}</p>
    </div>
  </body>
</html>",
                nameof (AW_MindestLueftungsNennweiteWirdNichtEingehalten));
        }
        #endregion
    }
}
