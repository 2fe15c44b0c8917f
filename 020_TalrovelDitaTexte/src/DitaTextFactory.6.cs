/*
 * Builds Spanish messages about pipe network calculation errors and warnings as DitaText values,
 * with one static method per message in this part of the partial class. Each method passes three
 * values to the DitaText constructor: a plain text, a complete HTML page, and a literal key that
 * matches the method's own name. Every page uses the same copied head, with charset, stylesheet
 * link and inline font rule, and a body holding one paragraph. Parameters arrive as already
 * formatted strings and are spliced in by interpolation. No state is kept, so the methods can be
 * called in any order. In most methods the paragraph repeats the plain text, but eight methods put
 * a hint or checklist there instead.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Both counts arrive as strings and are inserted verbatim, and a null argument renders as
        /// an empty string, as with every interpolation in this class. With Bauteil "V1",
        /// Anzahl_Anschlüsse "2" and Anzahl_Knoten "3", the result reads "El componente 'V1' con 2
        /// no puede conectarse a los nodos 3."
        /// </summary>
        public static DitaText DasBauteilKannNichtAnDenKnotenAngeschlossenWerden(string Bauteil, string Anzahl_Anschlüsse, string Anzahl_Knoten)
        {
            // The HTML is a verbatim interpolated string. Doubled quotes become attribute quotes,
            // and doubled braces keep the CSS rule literal instead of opening a hole. The nested
            // $"..." in the paragraph repeats the plain message, so a wording change must be made
            // in both copies.
            return new DitaText($"El componente '{Bauteil}' con {Anzahl_Anschlüsse} no puede conectarse a los nodos {Anzahl_Knoten}.", 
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
        <p class=""p"">{$"El componente '{Bauteil}' con {Anzahl_Anschlüsse} no puede conectarse a los nodos {Anzahl_Knoten}."}</p>
    </div>
  </body>
</html>", "DasBauteilKannNichtAnDenKnotenAngeschlossenWerden");
        }

        /// <summary>
        /// Unlike the previous message, this one does not wrap the component name in quotes. The
        /// key passed last is a literal, so renaming the method does not change it.
        /// </summary>
        public static DitaText DasBauteilKannNichtMitMehrerenAnschluessenAnDenKnotenAngeschlossenWerden(string Bauteil, string Knoten)
        {
            // The node name and the component name are both interpolated twice, once for the plain
            // text and once inside the paragraph.
            return new DitaText($"El componente {Bauteil} no puede conectarse al nodo {Knoten} con varias conexiones al mismo tiempo.",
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
        <p class=""p"">{$"El componente {Bauteil} no puede conectarse al nodo {Knoten} con varias conexiones al mismo tiempo."}</p>
    </div>
  </body>
</html>", "DasBauteilKannNichtMitMehrerenAnschluessenAnDenKnotenAngeschlossenWerden");
        }

        /// <summary>
        /// Reports the same condition as DruckgefaelleKannNichtBerechnetWerden below, a flow path
        /// of length 0 m, but with different Spanish wording and its own key. Callers choose the
        /// text by choosing the method.
        /// </summary>
        public static DitaText DasDruckgefaelleKannNichtBerechnetWerdenDerFliesswegHatDieLaenge0Meter()
        {
            // The paragraph still uses an interpolated wrapper even though there are no
            // parameters. With no holes, that wrapper yields the literal text unchanged.
            return new DitaText("El gradiente de presión no se puede calcular: el paso de flujo tiene una longitud de 0 metros.",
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
        <p class=""p"">{$"El gradiente de presión no se puede calcular: el paso de flujo tiene una longitud de 0 metros."}</p>
    </div>
  </body>
</html>", "DasDruckgefaelleKannNichtBerechnetWerdenDerFliesswegHatDieLaenge0Meter");
        }

        /// <summary>
        /// The output pressure message tells the user to check the connected network. Its input
        /// pressure counterpart below points to the inflow instead.
        /// </summary>
        public static DitaText DerAusgangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden()
        {
            // Two sentences are placed in one paragraph, so the HTML shows them as running text
            // rather than as separate blocks.
            return new DitaText("No se ha podido calcular la presión de salida de la unidad de regulación de presión. Por favor, compruebe la red conectada o elimine el componente.",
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
        <p class=""p"">{$"No se ha podido calcular la presión de salida de la unidad de regulación de presión. Por favor, compruebe la red conectada o elimine el componente."}</p>
    </div>
  </body>
</html>", "DerAusgangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden");
        }

        /// <summary>
        /// Mirrors the output pressure message and has its own key. The texts differ only in
        /// "entrada" versus "salida" and in the part they ask the user to check.
        /// </summary>
        public static DitaText DerEingangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden()
        {
            return new DitaText("No se ha podido calcular la presión de entrada de la unidad de regulación de presión. Por favor, compruebe el caudal de entrada o elimine el componente.",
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
        <p class=""p"">{$"No se ha podido calcular la presión de entrada de la unidad de regulación de presión. Por favor, compruebe el caudal de entrada o elimine el componente."}</p>
    </div>
  </body>
</html>", "DerEingangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden");
        }

        /// <summary>
        /// A fixed message with no parameters: the flow path cannot be assigned to a pressure
        /// stage.
        /// </summary>
        public static DitaText DerFliesswegKannKeinerDruckstufeZugeordnetWerden()
        {
            return new DitaText("El paso de caudal no puede asignarse a una etapa de presión.",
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
        <p class=""p"">{$"El paso de caudal no puede asignarse a una etapa de presión."}</p>
    </div>
  </body>
</html>", "DerFliesswegKannKeinerDruckstufeZugeordnetWerden");
        }

        /// <summary>
        /// The node name is wrapped in single quotes in both copies of the text, which makes an
        /// empty name visible as ''.
        /// </summary>
        public static DitaText DerKnotenExistiertNichtImNetzwerk(string Knoten)
        {
            return new DitaText($"El nodo '{Knoten}' no existe en la red.",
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
        <p class=""p"">{$"El nodo '{Knoten}' no existe en la red."}</p>
    </div>
  </body>
</html>", "DerKnotenExistiertNichtImNetzwerk");
        }

        /// <summary>
        /// Both pressures are inserted as given, so the caller decides the number format and the
        /// unit. The text adds that pipe pressure loss comes on top of the second value.
        /// </summary>
        public static DitaText DerMindestversorgungsDruckDesFliesswegsReichtNichtAus(string Mindestversorgungsdruck, string benoetigter_Versorgungsdruck)
        {
            // The order of the holes matters: the first argument is the insufficient pressure, and
            // the second is the required minimum.
            return new DitaText($"La presión mínima de alimentación del conducto de {Mindestversorgungsdruck} no es suficiente. Al menos {benoetigter_Versorgungsdruck} (más la pérdida de presión de las tuberías).",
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
        <p class=""p"">{$"La presión mínima de alimentación del conducto de {Mindestversorgungsdruck} no es suficiente. Al menos {benoetigter_Versorgungsdruck} (más la pérdida de presión de las tuberías)."}</p>
    </div>
  </body>
</html>", "DerMindestversorgungsDruckDesFliesswegsReichtNichtAus");
        }

        /// <summary>
        /// Nennweite follows a fixed "DN " prefix. Passing "25" reads "en DN 25", while a value
        /// that already contains DN would show it twice. The message itself says the calculation
        /// continues with a zeta value of 0.
        /// </summary>
        public static DitaText DerZetawertFuerDenWinkelIstNichtInDerVdiAngegeben(string Nennweite)
        {
            return new DitaText($"El valor zeta para el ángulo en DN {Nennweite} no está especificado en el conjunto de datos VDI. El cálculo se continúa con un valor zeta de 0.",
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
        <p class=""p"">{$"El valor zeta para el ángulo en DN {Nennweite} no está especificado en el conjunto de datos VDI. El cálculo se continúa con un valor zeta de 0."}</p>
    </div>
  </body>
</html>", "DerZetawertFuerDenWinkelIstNichtInDerVdiAngegeben");
        }

        /// <summary>
        /// A fixed message with no parameters saying that the circulation circuit could not be
        /// balanced.
        /// </summary>
        public static DitaText DerZirkulationskreisKonnteNichtAbgeglichenWerden()
        {
            return new DitaText("El circuito de circulación no se puede sincronizar.",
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
        <p class=""p"">{$"El circuito de circulación no se puede sincronizar."}</p>
    </div>
  </body>
</html>", "DerZirkulationskreisKonnteNichtAbgeglichenWerden");
        }

        /// <summary>
        /// Ursache is appended in parentheses after the advice to check the options. With Rohrfolge
        /// "R1" and Ursache "x", the text ends "'R1' de la sección. Por favor, compruebe las
        /// opciones. (Causa: x)".
        /// </summary>
        public static DitaText DieDatenDerRohrfolgeWurdenNichtGefunden(string Rohrfolge, string Ursache)
        {
            return new DitaText($"No se han encontrado los datos de la secuencia de tuberías '{Rohrfolge}' de la sección. Por favor, compruebe las opciones. (Causa: {Ursache})",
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
        <p class=""p"">{$"No se han encontrado los datos de la secuencia de tuberías '{Rohrfolge}' de la sección. Por favor, compruebe las opciones. (Causa: {Ursache})"}</p>
    </div>
  </body>
</html>", "DieDatenDerRohrfolgeWurdenNichtGefunden");
        }

        /// <summary>
        /// The pipe sequence name is quoted just as in the previous message, so the two texts name
        /// the same item in the same way.
        /// </summary>
        public static DitaText DieRohrfolgeDerTeilstreckeEnthaeltKeineRohre(string Rohrfolge)
        {
            return new DitaText($"La secuencia de tuberías '{Rohrfolge}' de la sección no contiene ninguna tubería.",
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
        <p class=""p"">{$"La secuencia de tuberías '{Rohrfolge}' de la sección no contiene ninguna tubería."}</p>
    </div>
  </body>
</html>", "DieRohrfolgeDerTeilstreckeEnthaeltKeineRohre");
        }

        /// <summary>
        /// The 0 hPa value is fixed text and not a parameter. The message also tells the user that
        /// the related calculation rule must not be switched off.
        /// </summary>
        public static DitaText DieVerfuegbareDruckdifferenzDesFliesswegsHatDenUngueltigenWert0HPa()
        {
            return new DitaText("La diferencia de presión disponible de la trayectoria de flujo tiene el valor no válido 0 hPa. Tenga en cuenta que la regla de cálculo asociada no debe desactivarse.",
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
        <p class=""p"">{$"La diferencia de presión disponible de la trayectoria de flujo tiene el valor no válido 0 hPa. Tenga en cuenta que la regla de cálculo asociada no debe desactivarse."}</p>
    </div>
  </body>
</html>", "DieVerfuegbareDruckdifferenzDesFliesswegsHatDenUngueltigenWert0HPa");
        }

        /// <summary>
        /// The three pressures appear only in the plain text. The HTML paragraph holds a fixed
        /// checklist written as literal ul and li markup. The inner $"..." is not verbatim, so the
        /// \r\n escapes become real carriage return and line feed characters in the page.
        /// </summary>
        public static DitaText DifferenzMagVordruckZuEndDruckZuKlein(string vorDruck, string differenzAnsprechEndDruck, string endDruck)
        {
            // The argument order follows the sentence: the pre-pressure first, then the required
            // minimum gap, then the final pressure that pre-pressure must stay below.
            return new DitaText($"La presión inicial ({vorDruck}) calculada para el vaso de expansión de membrana debe ser al menos {differenzAnsprechEndDruck} inferior a la presión final ({endDruck}).",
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
        <p class=""p"">{$"Compruebe      <ul>\r\n  <li>el producto de la válvula de seguridad asociada y su presión de ajuste</li>\r\n  <li>el diseño de la red para reducir la presión estática</li>\r\n  <li>la presión de evaporación del vaso de expansión de membrana, que resulta del valor fijado en el generador de calor para el limitador de temperatura de seguridad (STL)</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>", "DifferenzMagVordruckZuEndDruckZuKlein");
        }

        /// <summary>
        /// A fixed message: the pressure reducer cannot be sized with the selected product
        /// sequence.
        /// </summary>
        public static DitaText DimensionierungDesDruckminderersMitAusgewaehltemProduktNichtMoeglich()
        {
            return new DitaText("No es posible dimensionar el reductor de presión con la secuencia de productos seleccionada.",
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
        <p class=""p"">{$"No es posible dimensionar el reductor de presión con la secuencia de productos seleccionada."}</p>
    </div>
  </body>
</html>", "DimensionierungDesDruckminderersMitAusgewaehltemProduktNichtMoeglich");
        }

        /// <summary>
        /// teilstreckenCounter is followed by a period to form a Spanish ordinal, and
        /// teilstreckenDetails follows "Sección" with no space between them. With counter "3",
        /// empty section details, fliessweg "A" and empty details, the text reads "la 3. Sección
        /// del recorrido A a dimensionar."
        /// </summary>
        public static DitaText DimensionierungsAbbruch(string teilstreckenCounter, string teilstreckenDetails, string fliessweg, string details)
        {
            // None of the four parameters reaches the HTML. Its paragraph is a fixed seven-item
            // checklist, padded with spaces and ending with a pointer to technical support.
            return new DitaText($"Cancelación del cálculo al intentar calcular la {teilstreckenCounter}. Sección{teilstreckenDetails} del recorrido {fliessweg} a dimensionar.{details}",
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
        <p class=""p"">{$"       Por favor, compruebe       <ul>\r\n  <li>las secciones para los diámetros nominales especificados</li>\r\n  <li>la presión mínima de alimentación pmin(V)</li>\r\n  <li>la longitud del paso de caudal (si es necesario, ajuste las longitudes de las secciones a la realidad)</li>\r\n  <li>la geometría de la red de tuberías (es preferible la alimentación central en la estructura de la red de tuberías)</li>\r\n  <li>la presión de flujo mínima requerida en las tomas hidráulicamente desfavorables</li>\r\n  <li>los ajustes de las pérdidas de presión máximas para los aparatos en las opciones de diseño</li>\r\n  <li>si es necesario un sistema de aumento de presión (DEA)</li>\r\n</ul>       Si no puede resolver el problema usted mismo, póngase en contacto con el servicio de asistencia técnica.     "}</p>
    </div>
  </body>
</html>", "DimensionierungsAbbruch");
        }
        /// <summary>
        /// Unlike DimensionierungsAbbruch, this text puts a space on both sides of
        /// teilstreckenDetails, writes "sección" in lower case and says "paso de caudal". The same
        /// arguments therefore read differently in the two messages.
        /// </summary>
        public static DitaText DimensionierungsAbbruchMitException(string teilstreckenCounter, string teilstreckenDetails, string fliessweg, string details)
        {
            // Here the paragraph repeats the plain text instead of giving a checklist. With
            // details "" and teilstreckenDetails "", the section phrase contains two adjacent
            // spaces.
            return new DitaText($"Cancelación del cálculo al intentar calcular la {teilstreckenCounter}. sección {teilstreckenDetails} del paso de caudal {fliessweg}.{details}",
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
        <p class=""p"">{$"Cancelación del cálculo al intentar calcular la {teilstreckenCounter}. sección {teilstreckenDetails} del paso de caudal {fliessweg}.{details}"}</p>
    </div>
  </body>
</html>", "DimensionierungsAbbruchMitException");
        }

        /// <summary>
        /// Bauteil appears only in the plain text. The HTML carries the same fixed advice as the
        /// plural variant below, to remove double wall discs and connect with a T-piece.
        /// </summary>
        public static DitaText DoppelWandscheibeFalschAngeschlossen(string Bauteil)
        {
            return new DitaText($"La información de conexión almacenada del componente '{Bauteil}' no está prevista para una conexión a través de disco de doble pared / separador térmico.",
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
        <p class=""p"">{$"Por favor, retire los discos de doble pared / separadores térmicos y conecte utilizando una pieza en T."}</p>
    </div>
  </body>
</html>", "DoppelWandscheibeFalschAngeschlossen");
        }

        /// <summary>
        /// The variant without parameters, for several components. Its paragraph text matches the
        /// single-component method, so a change to the advice belongs in both.
        /// </summary>
        public static DitaText DoppelWandscheibenFalschAngeschlossen()
        {
            return new DitaText("La información de conexión almacenada para los componentes no está pensada para una conexión con discos de doble pared / separadores térmicos.",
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
        <p class=""p"">{$"Por favor, retire los discos de doble pared / separadores térmicos y conecte utilizando una pieza en T."}</p>
    </div>
  </body>
</html>", "DoppelWandscheibenFalschAngeschlossen");
        }

        /// <summary>
        /// Both pressures appear only in the plain text. The paragraph asks the user to check the
        /// technical data and whether the pressure booster is needed at all.
        /// </summary>
        public static DitaText DruckerhoehungsanlagenEingangsdruckIstGroesserAlsDerAusgangsdruck(string berechneter_Eingangsdruck, string berechneter_Mindestversorgungsdruck)
        {
            return new DitaText($"La presión de entrada del sistema de refuerzo de presión ({berechneter_Eingangsdruck}) es mayor que la presión de salida ({berechneter_Mindestversorgungsdruck}).",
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
        <p class=""p"">{$"Por favor, compruebe los datos técnicos y la necesidad del sistema de refuerzo de presión."}</p>
    </div>
  </body>
</html>", "DruckerhoehungsanlagenEingangsdruckIstGroesserAlsDerAusgangsdruck");
        }

        /// <summary>
        /// The second message for a zero-length flow path, paired with
        /// DasDruckgefaelleKannNichtBerechnetWerden above. Only the wording and the key differ.
        /// </summary>
        public static DitaText DruckgefaelleKannNichtBerechnetWerden()
        {
            return new DitaText("El gradiente de presión no puede ser calculado porque el recorrido del flujo tiene una longitud de 0 metros.",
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
        <p class=""p"">{$"El gradiente de presión no puede ser calculado porque el recorrido del flujo tiene una longitud de 0 metros."}</p>
    </div>
  </body>
</html>", "DruckgefaelleKannNichtBerechnetWerden");
        }

        /// <summary>
        /// maximalerAusgangsdruck appears only in the plain text. The paragraph reuses the first
        /// two values and then suggests a booster instead of a reducer. The run of spaces inside
        /// that literal is collapsed to one space when the HTML is rendered.
        /// </summary>
        public static DitaText DruckmindererEingangsdruckIstKleinerAlsDerAusgangsdruck(string berechneter_Eingangsdruck, string berechneter_Mindestversorgungsdruck, string maximalerAusgangsdruck)
        {
            return new DitaText($"Sistema de aumento de presión necesario: la presión de entrada del reductor de presión ({berechneter_Eingangsdruck}) es inferior a la presión de salida ({berechneter_Mindestversorgungsdruck}). Presión de salida máxima posible: {maximalerAusgangsdruck}.",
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
        <p class=""p"">{$"Puede ser necesario un sistema de aumento de presión en lugar de un reductor de presión, ya que la presión de entrada ({berechneter_Eingangsdruck}) es inferior a la presión de salida ({berechneter_Mindestversorgungsdruck}).     Compruebe los datos técnicos y la necesidad del reductor de presión."}</p>
    </div>
  </body>
</html>", "DruckmindererEingangsdruckIstKleinerAlsDerAusgangsdruck");
        }

        /// <summary>
        /// A fixed message with no parameters reporting that the pressure reducers could not be
        /// sized.
        /// </summary>
        public static DitaText DruckmindererKonnteNichtDimensioniertWerden()
        {
            return new DitaText("Los reductores de presión no se han podido dimensionar.",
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
        <p class=""p"">{$"Los reductores de presión no se han podido dimensionar."}</p>
    </div>
  </body>
</html>", "DruckmindererKonnteNichtDimensioniertWerden");
        }

        /// <summary>
        /// The first argument is placed as the control limit and the second as the loss measured in
        /// the section. Swapping them would invert the meaning of the message. The HTML shows only
        /// padded fixed advice.
        /// </summary>
        public static DitaText DruckverlustDurchTeilstreckenbauteile(string MaxZulDruckverlust, string Druckverlust)
        {
            return new DitaText($"El valor de control para pérdidas de carga de resistencias individuales con valor zeta ({MaxZulDruckverlust}) ha sido sobrepasado en la sección ({Druckverlust}).",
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
        <p class=""p"">{$"     Por favor, compruebe las dimensiones de las resistencias individuales y los datos especificados.   "}</p>
    </div>
  </body>
</html>", "DruckverlustDurchTeilstreckenbauteile");
        }

        /// <summary>
        /// The component name is quoted. Both copies of the text repeat the same sentence.
        /// </summary>
        public static DitaText DruckverlustFuerBauteilKannNichtBerechnetWerden(string Bauteil)
        {
            return new DitaText($"La pérdida de carga no se puede calcular para el componente '{Bauteil}'.",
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
        <p class=""p"">{$"La pérdida de carga no se puede calcular para el componente '{Bauteil}'."}</p>
    </div>
  </body>
</html>", "DruckverlustFuerBauteilKannNichtBerechnetWerden");
        }

        /// <summary>
        /// The measured loss comes first and the allowed maximum second. The HTML paragraph
        /// contains only a request to choose another product.
        /// </summary>
        public static DitaText DruckZuGrossFuerRueckflussVerhinderer(string druckverlustRueckFlussVerhinderer, string maximalerDruckverlust)
        {
            return new DitaText($"La pérdida de presión {druckverlustRueckFlussVerhinderer} para el desconector seleccionado supera la pérdida de presión máxima de {maximalerDruckverlust}.",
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
        <p class=""p"">{$"Por favor, seleccione un producto diferente."}</p>
    </div>
  </body>
</html>", "DruckZuGrossFuerRueckflussVerhinderer");
        }

        /// <summary>
        /// The count is wrapped in quotes like a name. Passing "4" gives "Las secciones '4' se
        /// crearon dividiendo después de cambiar de vertical/horizontal."
        /// </summary>
        public static DitaText DurchSplitErzeugteTeilstrecken(string splitTeilstreckenAnzahl)
        {
            return new DitaText($"Las secciones '{splitTeilstreckenAnzahl}' se crearon dividiendo después de cambiar de vertical/horizontal.",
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
        <p class=""p"">{$"Las secciones '{splitTeilstreckenAnzahl}' se crearon dividiendo después de cambiar de vertical/horizontal."}</p>
    </div>
  </body>
</html>", "DurchSplitErzeugteTeilstrecken");
        }
    }
}
