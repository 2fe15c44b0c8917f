/*
 * Builds Spanish message objects for plumbing, drainage, ventilation and heating checks. Each one
 * is a DitaText made from three parts: a one-line summary, a small HTML page holding a detail
 * paragraph, and a literal identifier that repeats the method's own name. Every method is static,
 * reads no fields and keeps no state, so calls need no order and each call creates a new object.
 * Callers pass values that are already rendered as strings, and the methods only place them into
 * text through String.Format, which renders a null argument as an empty string. Every page shares
 * one head with a UTF-8 charset, a relative link to commonltr.css and an inline body font rule;
 * only the paragraph differs.
 */
namespace Talrovel.DitaTexte {
    using System;
    using Talrovel.Messages.Contracts;

    public static partial class DitaTextFactory {
        /// <summary>
        /// The three strings are split across two texts. The summary formats {0} and {1} and
        /// ignores the third argument, while the detail formats only {2}. With "6 m", "7,5 m" and
        /// "10 m", the summary ends "más larga que 6 m (7,5 m)" and the detail reads "La longitud
        /// puede ampliarse hasta 10 m ventilando...".
        /// </summary>
        public static DitaText AW_ObjektbisEndeDN70Unbelueftet(string laengemax, string gesamtlaenge, string laengemaxbelueftet) {
            // String.Format accepts extra arguments and leaves them unused, so passing all three
            // to both calls is harmless, but a placeholder index past the last argument throws
            // FormatException. In the $@ page, doubled quotes become single quotes, doubled braces
            // around the CSS rule become literal braces, and the single-brace hole receives the
            // formatted detail. Because the verbatim literal opens just before a newline, the page
            // string begins with a line break.
            return new DitaText(String.Format("Una tubería de conexión no ventilada menor o igual a DN70 no debe ser más larga que {0} ({1}). [DIN 1986-100 | Párr. 14.1.3.3]", laengemax, gesamtlaenge, laengemaxbelueftet), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format(" \t  La longitud puede ampliarse hasta {2} ventilando la tubería de conexión individual.", laengemax, gesamtlaenge, laengemaxbelueftet)}</p>
    </div>
  </body>
</html>", "AW_ObjektbisEndeDN70Unbelueftet");
        }

        /// <summary>
        /// The identifier passed as the last constructor argument is a plain string equal to the
        /// method name and is not written with nameof, so renaming the method leaves the identifier
        /// unchanged.
        /// </summary>
        public static DitaText AW_ObjekteOberhalbDerRückstauebeneMitRückstauVerschluss() {
            // A String.Format call with only a format string still scans it for placeholders, so
            // any literal brace added to this text must be doubled or the call throws
            // FormatException.
            return new DitaText(String.Format("Los inmuebles situados por encima del nivel de reflujo no deben vaciarse a través de una válvula de reflujo. [Caldera]"), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format("Los objetos situados por encima del nivel de reflujo no deben vaciarse a través de una válvula de reflujo.")}</p>
    </div>
  </body>
</html>", "AW_ObjekteOberhalbDerRückstauebeneMitRückstauVerschluss");
        }

        /// <summary>
        /// The summary fills {0} with the allowed height and {1} with the actual offset in
        /// parentheses. Both arguments are also passed to the detail format, which has no
        /// placeholders and so always yields the same sentence.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungHoeheBelueftet(string maxheight, string versatz) {
            return new DitaText(String.Format("Una tubería de conexión ventilada no debe exceder Δh de {0} ({1}). [DIN 1986-100 | Párr. 14.1.3.2]", maxheight, versatz), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format("Compruebe el diseño de la red de tuberías. ", maxheight, versatz)}</p>
    </div>
  </body>
</html>", "AW_ObjektZuFallleitungHoeheBelueftet");
        }

        /// <summary>
        /// This follows the same split as the unventilated length check: {0} and {1} go into the
        /// summary, and {2}, the height reachable with ventilation, appears only in the detail. For
        /// example, "1 m", "1,4 m" and "3 m" give "Δh de 1 m (1,4 m)" in the summary and "hasta 3
        /// m" in the detail.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungHoeheUnbeluefet(string maxheight, string versatz, string maxheightbelueftet) {
            // The leading space, tab and spaces and the trailing spaces of the detail text are
            // copied into the HTML unchanged; HTML rendering collapses such whitespace, so it does
            // not show on a displayed page.
            return new DitaText(String.Format("Una tubería de conexión sin ventilación no debe superar Δh de {0} ({1}). [DIN 1986-100 | Párr. 14.1.3.3]", maxheight, versatz, maxheightbelueftet), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format(" \t  La altura puede aumentarse hasta {2} ventilando la tubería de conexión individual.   ", maxheight, versatz, maxheightbelueftet)}</p>
    </div>
  </body>
</html>", "AW_ObjektZuFallleitungHoeheUnbeluefet");
        }

        /// <summary>
        /// Only the actual length is a parameter. The 10 m limit is written into the summary
        /// literal, so changing the limit means editing this text. The detail call receives the
        /// same argument but has no placeholder for it.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungtLaengeBelueftet(string gesamtlaenge) {
            return new DitaText(String.Format("Una tubería de conexión aireada no debe tener una longitud superior a 10 m ({0}). [DIN 1986-100 | Párr. 14.1.3.2]", gesamtlaenge), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format("Compruebe el diseño de la red de tuberías. ", gesamtlaenge)}</p>
    </div>
  </body>
</html>", "AW_ObjektZuFallleitungtLaengeBelueftet");
        }

        /// <summary>
        /// The limit arrives as {0} and the measured length as {1}, unlike the ventilated variant
        /// above, where the limit is fixed text and only the length is passed.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungtLaengeUnbelueftet(string maxlaenge, string gesamtlaenge) {
            return new DitaText(String.Format("Una tubería de conexión sin ventilación no debe ser más larga que {0} ({1}). [DIN 1986-100 | Párr. 14.1.3.3]", maxlaenge, gesamtlaenge), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format("Compruebe el diseño de la red de tuberías. ", maxlaenge, gesamtlaenge)}</p>
    </div>
  </body>
</html>", "AW_ObjektZuFallleitungtLaengeUnbelueftet");
        }

        /// <summary>
        /// The measured total deflection fills {0}, while the 270° limit is literal text. The
        /// detail sentence has a run of spaces in the middle, which HTML rendering shows as a
        /// single space.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungUmlenkungUnbelueftet(string gesamtwinkel) {
            return new DitaText(String.Format("Una tubería de conexión no ventilada no puede tener más de 270° de deflexión ({0}). [DIN 1986-100 | Párr. 14.1.3.1]", gesamtwinkel), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format("Compruebe el diseño de la red de tuberías.      La ventilación de la tubería de conexión anula la limitación de las flechas máximas. ", gesamtwinkel)}</p>
    </div>
  </body>
</html>", "AW_ObjektZuFallleitungUmlenkungUnbelueftet");
        }

        /// <summary>
        /// The summary is a plain string literal that does not pass through String.Format, so
        /// braces in it would appear as written. The detail still goes through String.Format, where
        /// braces would need doubling.
        /// </summary>
        public static DitaText AW_RSE_KanalanbindungOberhalb() {
            return new DitaText("La conexión de alcantarillado se encuentra por encima del nivel de reflujo.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format("Por favor, compruebe el dibujo.")}</p>
    </div>
  </body>
</html>", "AW_RSE_KanalanbindungOberhalb");
        }

        /// <summary>
        /// The detail sentence is the same fixed text as in the previous method; only the summary
        /// and the identifier differ.
        /// </summary>
        public static DitaText AW_RSE_LüftungspunktUnterhalb() {
            return new DitaText("Puntos finales de ventilación o válvulas de ventilación por debajo del nivel de reflujo.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format("Por favor, compruebe el dibujo.")}</p>
    </div>
  </body>
</html>", "AW_RSE_LüftungspunktUnterhalb");
        }

        /// <summary>
        /// Both the long summary and the detail are constants, so every call yields the same
        /// content.
        /// </summary>
        public static DitaText AW_RSE_ObjekteunterhalbohneAHA() {
            return new DitaText("Los objetos de drenaje que se encuentren por debajo del nivel de remanso deben drenarse mediante un sistema de elevación o requieren una válvula de remanso para protegerlos contra el remanso. [DIN EN 12056-4 | Párr. 4]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format("La protección contra el remanso se consigue mediante sistemas de elevación de aguas residuales con bucles de reflujo (véanse las figuras 1 y 2). Sólo el diseño con bucle de reflujo ofrece un alto grado de protección contra el reflujo.")}</p>
    </div>
  </body>
</html>", "AW_RSE_ObjekteunterhalbohneAHA");
        }

        /// <summary>
        /// The summary and the detail state the same one-metre distance in different wording ("1
        /// metro" and "1 m"). The distance is literal text in both, not a parameter.
        /// </summary>
        public static DitaText AW_RückstauVerschlussOhneBeruhigungsstrecke() {
            return new DitaText("Antes y después de una válvula antirretorno debe planificarse un tramo de tranquilización de al menos 1 metro. [Caldera]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format("Antes y después de una válvula antirretorno debe preverse una sección de calma de al menos 1 m.")}</p>
    </div>
  </body>
</html>", "AW_RückstauVerschlussOhneBeruhigungsstrecke");
        }

        /// <summary>
        /// The summary is passed in directly, while the detail goes through a String.Format call
        /// without arguments.
        /// </summary>
        public static DitaText AW_SammelanschlussleitungUnterschiedlicheNutzung() {
            return new DitaText("No está permitido conectar diferentes usos a una tubería de conexión colectiva [DIN 1986-100 | Párr. 14.1.3.3]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format("Modifique el tipo de utilización o adapte la estructura de la red de tuberías en consecuencia.")}</p>
    </div>
  </body>
</html>", "AW_SammelanschlussleitungUnterschiedlicheNutzung");
        }

        /// <summary>
        /// teilstreckenTyp appears in single quotes in the summary; the detail format receives it
        /// too but has no placeholder. With "colector", the summary reads "...del tipo 'colector'
        /// sólo pueden...".
        /// </summary>
        public static DitaText AW_SammelGrundLeitungMit90GradWinkel(string teilstreckenTyp) {
            return new DitaText(String.Format("Los cambios de dirección en una sección del tipo '{0}' sólo pueden realizarse con curvas ≤ 45°. [DIN 1986-100 | Párr. 6.1.6]", teilstreckenTyp), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format("Utilice únicamente codos y piezas en T con ángulos de 45°.", teilstreckenTyp)}</p>
    </div>
  </body>
</html>", "AW_SammelGrundLeitungMit90GradWinkel");
        }

        /// <summary>
        /// The detail sentence is identical to that of AW_SammelGrundLeitungMit90GradWinkel. The
        /// summary differs in wording and has no bracketed reference, and the identifier is this
        /// method's own name.
        /// </summary>
        public static DitaText AW_SammelleitungsDruckrohrValidierung(string teilstreckenTyp) {
            return new DitaText(String.Format("Los cambios de dirección en una sección de tipo '{0}' sólo pueden realizarse con codos ≤ 45°.", teilstreckenTyp), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format("Utilice únicamente codos y piezas en T con ángulos de 45°.", teilstreckenTyp)}</p>
    </div>
  </body>
</html>", "AW_SammelleitungsDruckrohrValidierung");
        }

        /// <summary>
        /// The count is placed at the very start of the summary, so "3" gives "3 Las secciones
        /// deben dibujarse en la capa LT.". The argument is also passed to the detail but is not
        /// used there.
        /// </summary>
        public static DitaText AW_SWFTLeitungenOhneAbflussvolumenstrom(string AnzahlTeilstrecken) {
            return new DitaText(String.Format("{0} Las secciones deben dibujarse en la capa LT.", AnzahlTeilstrecken), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format("Hay secciones de ventilación en un medio diferente. Por favor, cambie el medio de la sección a la ventilación (LT).", AnzahlTeilstrecken)}</p>
    </div>
  </body>
</html>", "AW_SWFTLeitungenOhneAbflussvolumenstrom");
        }

        /// <summary>
        /// Summary and detail are both constants; the detail repeats the summary's first clause and
        /// adds the cause and a suggested check.
        /// </summary>
        public static DitaText AW_UmgehungslueftungOhneFallleitung() {
            return new DitaText("La sección con ventilación de bypass entrante no se puede dimensionar. [DIN 1986-100 | Párr. 14.1.6.3]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format("La sección con ventilación de bypass entrante no se puede dimensionar porque no se ha encontrado ningún tubo de bajada conectado. Compruebe los tipos de sección y modifíquelos en caso necesario.")}</p>
    </div>
  </body>
</html>", "AW_UmgehungslueftungOhneFallleitung");
        }

        /// <summary>
        /// Both media names are quoted in the summary in the order given, so swapping the arguments
        /// reverses the reported direction: ("A", "B") reads "de 'A' a 'B'". The detail receives
        /// both names but shows neither.
        /// </summary>
        public static DitaText AW_UnzulässigerMediumsWechselInFließweg(string Medium1, string Medium2) {
            return new DitaText(String.Format("Cambio inadmisible del medio de '{0}' a '{1}' en el recorrido del flujo.", Medium1, Medium2), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format("Compruebe los componentes implicados.", Medium1, Medium2)}</p>
    </div>
  </body>
</html>", "AW_UnzulässigerMediumsWechselInFließweg");
        }

        /// <summary>
        /// The method takes no parameters, so the message carries no location or measured value for
        /// the low point it reports.
        /// </summary>
        public static DitaText AW_ZeichnungSenkeInLeitungssystem() {
            return new DitaText("Se ha encontrado una depresión.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format("Deben evitarse las tuberías completamente llenas debido a los sumideros.")}</p>
    </div>
  </body>
</html>", "AW_ZeichnungSenkeInLeitungssystem");
        }

        /// <summary>
        /// The 88,5° in the summary is literal text, so the stated angle cannot vary per call.
        /// </summary>
        public static DitaText FallleitungBenoetigt90GradEinleitung() {
            return new DitaText("La descarga en un tubo de bajada debe estar a 88,5°. [DIN 1986-100 | Párr. 6.2.2.1]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format("Por favor, ajuste el ángulo de la tubería de conexión a la bajante en consecuencia.")}</p>
    </div>
  </body>
</html>", "FallleitungBenoetigt90GradEinleitung");
        }

        /// <summary>
        /// Summary and detail carry the same sentence; only the summary adds the bracketed
        /// reference.
        /// </summary>
        public static DitaText LueftungsVentilInHauptLueftung() {
            return new DitaText("Los sistemas principales de ventilación deben conectarse a través de un punto final de ventilación y no a través de una válvula de ventilación (excepción: casa unifamiliar). [DIN 1986-100 | Apartado 6.5.5]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format("Los sistemas principales de ventilación deben conectarse a través de un punto final de ventilación y no a través de una válvula de ventilación (excepción: casa unifamiliar).")}</p>
    </div>
  </body>
</html>", "LueftungsVentilInHauptLueftung");
        }

        /// <summary>
        /// The detail format string is itself a $@ interpolated literal with no holes, so it is a
        /// constant that keeps its line breaks and list markup. String.Format returns it unchanged
        /// because it contains no braces. The resulting &lt;ul&gt; list ends up inside the page's
        /// &lt;p class="p"&gt; element.
        /// </summary>
        public static DitaText NichtNachTab7Din1986Dimensionierbar() {
            return new DitaText("La tubería de conexión colectiva supera los límites de aplicación para tuberías de conexión colectiva no ventiladas. [DIN 1986-100 | Párr. 14.1.3.3]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format($@"Compruebe     <ul>
  <li>la ventilación del colector</li>
  <li>la asignación del tipo de sección</li>
</ul>")}</p>
    </div>
  </body>
</html>", "NichtNachTab7Din1986Dimensionierbar");
        }

        /// <summary>
        /// The method takes no parameters; the summary carries the bracketed reference and the
        /// detail a short instruction.
        /// </summary>
        public static DitaText RW_DaemmungInnenliegend() {
            return new DitaText("Las tuberías interiores de agua de lluvia deben protegerse contra la condensación. [DIN 1986-100 | Párr. 6.3.2]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format("Compruebe el aislamiento.")}</p>
    </div>
  </body>
</html>", "RW_DaemmungInnenliegend");
        }

        /// <summary>
        /// The four strings fill the summary in order: the limit, the pipe system name, the actual
        /// maximum height, and herstellerVerweis, which follows the period with no space. With "20
        /// m", "X", "24 m" and "", the summary ends "X: 24 m."; any non-empty fourth argument is
        /// appended directly after that period.
        /// </summary>
        public static DitaText RW_EinsatzRohrsystemStauhoehe(string maximaleGeodätischeHöhe, string rohrSystem, string maxRealeGeodätischeHöhe, string herstellerVerweis) {
            // The detail is a verbatim literal with no placeholders, so none of the four arguments
            // appears in it.
            return new DitaText(String.Format("Se ha superado la altura geodésica máxima de {0} para el sistema de tuberías {1}: {2}.{3}", maximaleGeodätischeHöhe, rohrSystem, maxRealeGeodätischeHöhe, herstellerVerweis), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format(@"Por favor, compruebe el sistema de tuberías seleccionado y la altura geodésica máxima o consulte al fabricante del sistema de tuberías.", maximaleGeodätischeHöhe, rohrSystem, maxRealeGeodätischeHöhe, herstellerVerweis)}</p>
    </div>
  </body>
</html>", "RW_EinsatzRohrsystemStauhoehe");
        }

        /// <summary>
        /// The method takes no parameters, so neither text identifies the mixer or circuit
        /// involved.
        /// </summary>
        public static DitaText HzPumpeVorMischer() {
            return new DitaText("El mezclador no es adecuado para esta aplicación.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format("Por favor, cambie la configuración del circuito o sustituya el mezclador por una válvula.")}</p>
    </div>
  </body>
</html>", "HzPumpeVorMischer");
        }

        /// <summary>
        /// {0} receives the maximum fill pressure and {1} the minimum. The text adds no unit after
        /// either placeholder, so any unit shown must already be part of the caller's strings.
        /// </summary>
        public static DitaText HZ_MAG_paMaxkleinerpaMin(string maximalerFülldruckInBar, string minimalerFülldruckInBar) {
            // As in NichtNachTab7Din1986Dimensionierbar, the detail is a hole-free $@ literal
            // holding a <ul> list. The two arguments are passed to String.Format, but the text has
            // no placeholders for them.
            return new DitaText(String.Format("La presión máxima de llenado {0} del MAG debe ser mayor que la presión mínima de llenado {1}.", maximalerFülldruckInBar, minimalerFülldruckInBar), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format($@"Compruebe lo siguiente:<ul>
  <li>Seleccione un producto MAG con un volumen nominal mayor</li>
  <li>Compruebe si el contenido de agua del sistema se ha editado correctamente</li>
</ul>", maximalerFülldruckInBar, minimalerFülldruckInBar)}</p>
    </div>
  </body>
</html>", "HZ_MAG_paMaxkleinerpaMin");
        }

        /// <summary>
        /// {1} sits between "debe" and "ser mayor", so the pressure difference reads as an amount.
        /// For example, "2,5 bar", "0,3 bar" and "2 bar" give "La presión máxima de llenado 2,5 bar
        /// del MAG debe 0,3 bar ser mayor que la presión previa de 2 bar...".
        /// </summary>
        public static DitaText HZ_MAG_Reflex_Empfehlung(string maximalerFülldruckInBar, string druckdifferenz, string vordruckInBar) {
            return new DitaText(String.Format("La presión máxima de llenado {0} del MAG debe {1} ser mayor que la presión previa de {2} para garantizar un suministro de agua más seguro. [Reflex]", maximalerFülldruckInBar, druckdifferenz, vordruckInBar), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format(@"Por favor, compruebe si existe un producto MAG con un volumen nominal mayor.", maximalerFülldruckInBar, druckdifferenz, vordruckInBar)}</p>
    </div>
  </body>
</html>", "HZ_MAG_Reflex_Empfehlung");
        }

        /// <summary>
        /// {0} takes the set primary return temperature and {1} the computed secondary one, and
        /// both appear only in the summary. The detail's leading and trailing spaces are collapsed
        /// when the HTML is rendered.
        /// </summary>
        public static DitaText PrimaerRLtemperaturKleinerErrechneterRLtemperatur(string festgelegteRücklaufTemperatur, string errechneteSekundärRücklaufTemperatur) {
            return new DitaText(String.Format("La temperatura de retorno primaria ajustada de {0} no debe ser inferior a la temperatura de retorno secundaria calculada de {1}.", festgelegteRücklaufTemperatur, errechneteSekundärRücklaufTemperatur), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format(@"     Por favor, ajuste la temperatura de retorno primaria en consecuencia.   ", festgelegteRücklaufTemperatur, errechneteSekundärRücklaufTemperatur)}</p>
    </div>
  </body>
</html>", "PrimaerRLtemperaturKleinerErrechneterRLtemperatur");
        }

        /// <summary>
        /// Summary and detail use the same format string and the same argument, so both show an
        /// identical sentence; "10" yields "...ya que había más de 10 errores." in each.
        /// </summary>
        public static DitaText AbbruchBauteilMerkmaleLaden(string maximale_erlaubte_Fehleranzahl) {
            return new DitaText(String.Format("Anulación Características de los componentes de carga, ya que había más de {0} errores.", maximale_erlaubte_Fehleranzahl), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format("Anulación Características de los componentes de carga, ya que había más de {0} errores.", maximale_erlaubte_Fehleranzahl)}</p>
    </div>
  </body>
</html>", "AbbruchBauteilMerkmaleLaden");
        }

        /// <summary>
        /// This follows the same pattern as the previous method: the error count fills {0} in both
        /// texts, so the summary and the detail read the same.
        /// </summary>
        public static DitaText AbbruchDesLadensVonTeilstreckenmerkmalen(string FehlerAnzahl) {
            return new DitaText(String.Format("Anulación de la carga de características de sección, ya que había más de {0} errores.", FehlerAnzahl), $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{String.Format("Anulación de la carga de características de sección, ya que había más de {0} errores.", FehlerAnzahl)}</p>
    </div>
  </body>
</html>", "AbbruchDesLadensVonTeilstreckenmerkmalen");
        }
    }
}
