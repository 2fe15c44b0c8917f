/*
 * Builds Spanish-language messages about heating, hydrant and hydraulic checks as DitaText
 * objects, with one static factory method per message. Each method passes three arguments to the
 * DitaText constructor: a one-line short text, a full HTML page whose single paragraph holds the
 * detailed text, and a key string equal to the method's own name. The HTML head and wrapper are
 * the same in every method. Only the paragraph content differs, and it is filled either by C#
 * string interpolation or by string.Format with one {0} slot. The methods keep no state and do not
 * depend on each other, so they can be called in any order, and their string parameters are
 * spliced into the text as given.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    public static partial class DitaTextFactory
    {
        
        /// <summary>
        /// The first argument is placed where the text names the residual pressure set in the
        /// options, and the second goes into the trailing parentheses. For example, "0.5 bar" and
        /// "0.7 bar" give "...presión residual de 0.5 bar establecida en las opciones (0.7 bar)."
        /// Passing the arguments in the wrong order swaps their roles in the sentence. A null
        /// argument is interpolated as an empty string, so the text still builds with a blank slot.
        /// </summary>
        public static DitaText HeizungRestdruckUeberschritten(string restdruck, string vorhandenerRestdruck)
        {
            // Because this is a verbatim interpolated string, each doubled quote becomes one quote
            // character and each doubled brace in the CSS rule becomes one literal brace. If the $
            // prefix were removed, the braces would stay doubled. The nested hole {"     "} only
            // inserts five spaces before the list that follows inside the paragraph.
            return new DitaText(  $"Se ha superado la presión residual de {restdruck} establecida en las opciones ({vorhandenerRestdruck})."
                           ,   $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Por favor, compruebe el uso de tecnología de regulación adicional.{"     "}<ul>
  <li>Reduzca la presión residual a través de la conexión roscada de retorno.</li>
  <li>Utilice una regulación de varias etapas con una unidad de control aguas arriba.</li>
</ul>"}</p>
    </div>
  </body>
</html>"
                       , "HeizungRestdruckUeberschritten");
        }
        /// <summary>
        /// This is the success counterpart of the residual-pressure message. The same maxRestDruck
        /// value is written into both the short text and the HTML paragraph, so both report the
        /// same maximum deviation.
        /// </summary>
        public static DitaText HeizungRestdruckUeberschritten_Success(string maxRestDruck)
        {
            // The paragraph hole holds a nested interpolated verbatim string that repeats the
            // short text word for word. Editing one sentence without the other would make the two
            // texts differ.
            return new DitaText(  $"Se realizó el equilibrado hidráulico. La desviación máxima es de {maxRestDruck}."
               , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Se realizó el equilibrado hidráulico. La desviación máxima es de {maxRestDruck}."}</p>
    </div>
  </body>
</html>"
                       , "HeizungRestdruckUeberschritten_Success");
        }

        /// <summary>
        /// This method has no parameters, so the short text and the paragraph are fixed and
        /// identical.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltKeinenWaermeerzeuger()
        {
            // This template is not interpolated, so string.Format does the work: it puts the
            // trailing argument into {0} and turns the doubled CSS braces into single ones. The
            // output therefore has the same shape as the interpolated variants. Adding a $ prefix
            // to this template would make {0} a compile-time hole instead of a format slot.
            return new DitaText(  "El recorrido del flujo de calefacción no incluye un generador de calor."
                           ,    string.Format(@"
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
</html>"
                           , $@"El recorrido del flujo de calefacción no incluye un generador de calor.")
                           , "HeizungsFliesswegEnthaeltKeinenWaermeerzeuger");
        }
        /// <summary>
        /// This is a fixed message with no parameters, and its short text and paragraph carry the
        /// same sentence.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEineRücklaufverschraubung()
        {
            // This follows the same string.Format pattern. The paragraph sentence is passed as a
            // format argument rather than written into the template, so braces inside that
            // sentence would be kept as written.
            return new DitaText(  "El recorrido del flujo de calefacción contiene más de un accesorio de retorno."
                           ,    string.Format(@"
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
</html>"
                           , $@"El recorrido del flujo de calefacción contiene más de un accesorio de retorno.")
                           , "HeizungsFliesswegEnthaeltMehrAlsEineRücklaufverschraubung");
        }

        /// <summary>
        /// This message takes no input. Both texts name the rule that at most one
        /// section-separating shut-off valve is allowed per heating flow path.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEinTeilstreckentrennendesVentil()
        {
            // The $@ prefix on the argument has no holes, so the argument is a plain constant
            // string handed to {0}.
            return new DitaText( "El recorrido del flujo de calefacción contiene más de una válvula de cierre separadora de secciones."
                               , string.Format(@"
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
</html>"
                               , $@"El recorrido del flujo de calefacción contiene más de una válvula de cierre separadora de secciones.")
                               , "HeizungsFliesswegEnthaeltMehrAlsEinTeilstreckentrennendesVentil");
        }

        /// <summary>
        /// The short text uses $@ without any holes, so it behaves as an ordinary constant string.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEinThermostatventil()
        {
            // The paragraph repeats the short text through the {0} slot of string.Format.
            return new DitaText(  $@"El recorrido del flujo de calefacción contiene más de una válvula termostática."
                            , string.Format(@"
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
</html>"
                            , $@"El recorrido del flujo de calefacción contiene más de una válvula termostática.")
                            , "HeizungsFliesswegEnthaeltMehrAlsEinThermostatventil");
        }

        /// <summary>
        /// Anzahl arrives as a string, so its number formatting is up to the caller. For example,
        /// "3" gives "No se admite una trayectoria de flujo con 3 generadores en serie." Only the
        /// short text contains the count, and the paragraph holds a fixed instruction.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltZuVieleWaermeerzeuger(string Anzahl)
        {
            // The argument given to {0} is an interpolated string wrapping a verbatim literal with
            // no holes, so it evaluates to one constant sentence.
            return new DitaText(  $"No se admite una trayectoria de flujo con {Anzahl} generadores en serie."
                               , string.Format(@"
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
</html>"
                               , $"{$@"Por favor, compruebe que la dirección del flujo hacia los consumidores está siempre claramente definida."}")
                               , "HeizungsFliesswegEnthaeltZuVieleWaermeerzeuger");
        }

        /// <summary>
        /// The extraction flow is passed first and the extinguishing-water demand second, matching
        /// their order in the short text.
        /// </summary>
        public static DitaText HydrantEntnahmeVolumenstromKleinerLoeschwasserbedarf(string EntnahmeVolumenstrom, string Löschwasserbedarf)
        {
            // Only the short text carries the two flow values and a bracketed clause reference.
            // The doubly nested interpolation in the paragraph has no holes and resolves to one
            // fixed sentence.
            return new DitaText(  $@"El caudal de extracción de la instalación de agua potable de {EntnahmeVolumenstrom} es menor en un tramo que la necesidad de agua de extinción de {Löschwasserbedarf}. [DIN 1988-600 | Párr. 4.2]"
                               , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"{$@"El sistema de tuberías debe modificarse estructuralmente o los hidrantes murales deben alimentarse a través de un sistema de refuerzo de presión independiente conforme a DIN 14462."}"}</p>
    </div>
  </body>
</html>"
                               , "HydrantEntnahmeVolumenstromKleinerLoeschwasserbedarf");
        }


        /// <summary>
        /// The parameters are the maximum allowed pressure, the component, and the amount by which
        /// it is exceeded, in that order. The short text uses them in the same order.
        /// </summary>
        public static DitaText HydrantFliessdruckUeberschritten(string maximaler_Druck, string Bauteil, string Druckueberschuss)
        {
            // Each {"\r\n"} hole holds an ordinary string literal inside the interpolation, so its
            // escapes are applied and a real CR LF is inserted between list items even though the
            // surrounding $@ text is verbatim. Written directly into the verbatim text, \r\n would
            // stay as four visible characters. The hole {"   "} adds three spaces after the two
            // already in "Compruebe  ".
            return new DitaText(  $@"La presión de flujo máxima admisible de {maximaler_Druck} de {Bauteil} es superada por {Druckueberschuss}. [DIN 14462 | Párr. 4.1.4]"
                           ,    $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Compruebe  {"   "}<ul>{"\r\n"}  <li>la presión mínima de alimentación de la etapa de presión</li>{"\r\n"}  <li>la presión de flujo máxima del hidrante en las opciones de diseño</li>{"\r\n"}  <li>la altura geodésica del hidrante</li>{"\r\n"}  <li>el trazado de las tuberías o la estructura de la red</li>{"\r\n"}  <li>la presión mínima de suministro del hidrante</li>{"\r\n"}  <li>la necesidad de un reductor de presión</li>{"\r\n"}</ul>"}</p>
    </div>
  </body>
</html>"
                               , $"HydrantFliessdruckUeberschritten");
        }

        /// <summary>
        /// This has the same parameter order and the same list layout as
        /// HydrantFliessdruckUeberschritten. The short text names the static (reposo) pressure
        /// instead of the flow pressure, and the second list item changes to match.
        /// </summary>
        public static DitaText HydrantRuhedruckUeberschritten(string maximaler_Druck, string Bauteil, string Druckueberschuss)
        {
            // The key is given as $"..." with no holes, so it evaluates to the plain method name
            // like the other keys.
            return new DitaText(  $@"La presión de reposo máxima admisible de {maximaler_Druck} de {Bauteil} es superada por {Druckueberschuss}. [DIN 14462 | Párr. 4.1.4]"
                              , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Compruebe  {"   "}<ul>{"\r\n"}  <li>la presión mínima de alimentación de la etapa de presión</li>{"\r\n"}  <li>la presión máxima de reposo del hidrante en las opciones de diseño</li>{"\r\n"}  <li>la altura geodésica del hidrante</li>{"\r\n"}  <li>el trazado de las tuberías o la estructura de la red</li>{"\r\n"}  <li>la presión mínima de suministro del hidrante</li>{"\r\n"}  <li>la necesidad de un reductor de presión</li>{"\r\n"}</ul>"}</p>
    </div>
  </body>
</html>"
                               , $"HydrantRuhedruckUeberschritten");
        }

        /// <summary>
        /// Only the measured connection-line volume is variable. The 1,5-litre limit is written
        /// into the text.
        /// </summary>
        public static DitaText HydrantTypSEinzelZuleitungsVolumen(string VorhandenesVolumen)
        {
            // This is a regular, non-verbatim interpolated string, so \" produces literal quotes
            // around the hydrant type. VorhandenesVolumen appears only in the parentheses after
            // the fixed limit. For example, "2,1 l" gives "...de 1,5 litros. (2,1 l)."
            return new DitaText(  $"Se ha superado el volumen máximo admisible de la tubería de conexión individual para \"hidrante de pared tipo S\" de 1,5 litros. ({VorhandenesVolumen}). [DIN 1988-600 | Párr. 4.1.5]"
                           ,  $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Realice un bucle en el punto de uso o coloque un grupo de lavado automático en la línea de suministro."}</p>
    </div>
  </body>
</html>"
                           , $"HydrantTypSEinzelZuleitungsVolumen");
        }


        /// <summary>
        /// This fixed message has no parameters, and its paragraph asks for the hydraulic separator
        /// to be connected correctly.
        /// </summary>
        public static DitaText HydraulischeWeicheSchaltungNichtErkannt()
        {
            // The leading and trailing spaces inside the paragraph literal are part of the string
            // and reach the HTML unchanged.
            return new DitaText(  "El separador hidráulico no se ha conectado correctamente."
                               ,  $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"     Por favor, conecte el separador hidráulico correctamente.       "}</p>
    </div>
  </body>
</html>"
                               , $"HydraulischeWeicheSchaltungNichtErkannt");
        }


        /// <summary>
        /// This is the singular case, with no count, for one missing diaphragm expansion vessel.
        /// HzMagsFehlen covers the case with a count.
        /// </summary>
        public static DitaText HzMagFehlt() 
        {
            // The paragraph hole contains a plain verbatim literal rather than an interpolated
            // one, so nothing in it is evaluated. The short text and the paragraph are the same
            // sentence.
            return new DitaText(   "En el sistema de distribución hidráulica se requiere un vaso de expansión de diafragma."
                            , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"En el sistema de distribución hidráulica se requiere un vaso de expansión de diafragma."}</p>
    </div>
  </body>
</html>"
                            , $"HzMagFehlt");
        }
        /// <summary>
        /// AnzahlMags appears only in the short text. For example, "2" gives "Se requiere un total
        /// de 2 vasos...".
        /// </summary>
        public static DitaText HzMagsFehlen(string AnzahlMags)
        {
            // The paragraph gives the counting rule as fixed text: one vessel per heat generator,
            // plus one for the rest of the network. It does not repeat the number.
            return new DitaText(  $@"Se requiere un total de {AnzahlMags} vasos de expansión de diafragma en el sistema de distribución hidráulica."
                           ,  $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Se requiere un vaso de expansión para cada generador térmico. También se requiere un vaso de expansión para el resto de la red del sistema de distribución."}</p>
    </div>
  </body>
</html>"
                           , $"HzMagsFehlen");
        }

        /// <summary>
        /// The 6 bar response pressure is fixed wording in both the short text and the paragraph.
        /// No value is computed here, so changing that figure means editing both strings.
        /// </summary>
        public static DitaText HzSicherheitsVentilFehlt()
        {
            // The paragraph hole is a plain verbatim literal, identical to the short text.
            return new DitaText(  "Se requiere una válvula de seguridad en el sistema de distribución hidráulica. Para el diseño de un vaso de expansión de diafragma, se asume una válvula de seguridad con una presión de respuesta de 6 bar si es necesario."
                           ,    $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"Se requiere una válvula de seguridad en el sistema de distribución hidráulica. Para el diseño de un vaso de expansión de diafragma, se asume una válvula de seguridad con una presión de respuesta de 6 bar si es necesario."}</p>
    </div>
  </body>
</html>"
                               , $"HzSicherheitsVentilFehlt");
        }



        /// <summary>
        /// This fixed error message has no parameters, and its short text and paragraph are the
        /// same sentence.
        /// </summary>
        public static DitaText HZ_HydraulischeAbschnitteErfassungsFehler()
        {
            // The key argument comes after the closing parenthesis of string.Format, so the
            // parenthesis placement decides that the key goes to DitaText and not into the format
            // call. If it were moved inside, it would become an extra, unused format argument.
            return new DitaText(  "Errores al registrar las secciones hidráulicas."
                               , string.Format(@"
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
</html>"
                               , "Errores al registrar las secciones hidráulicas.")
                               , $"HZ_HydraulischeAbschnitteErfassungsFehler"
                               );
        }


        /// <summary>
        /// volumenMin is inserted into both the short text and the paragraph, so both show the
        /// required minimum volume.
        /// </summary>
        public static DitaText HZ_KeinPufferspeicherVerfügbar(string volumenMin)
        {
            // The key uses $@ with no holes, so it is a constant equal to the method name,
            // including the non-ASCII letter.
            return new DitaText(  $@"No hay depósito de inercia disponible con el volumen mínimo requerido de {volumenMin}."
                               ,  $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"No hay depósito de inercia disponible con el volumen mínimo requerido de {volumenMin}."}</p>
    </div>
  </body>
</html>"
                               , $@"HZ_KeinPufferspeicherVerfügbar"
                               );
        }


        /// <summary>
        /// The primary flow temperature is passed first and the secondary second. They appear in
        /// that order in the short text only.
        /// </summary>
        public static DitaText HZ_KT_PrimaerKleinerSekundaerTemperatur(string primäreVorlaufTemperatur, string sekundäreVorlaufTemperatur)
        {
            // The paragraph gives generic advice to check the heat exchanger's inlet and outlet
            // temperatures and contains neither temperature value.
            return new DitaText(  $@"La temperatura del flujo primario {primäreVorlaufTemperatur} debe ser inferior a la temperatura del flujo secundario {sekundäreVorlaufTemperatur}."
                           ,    $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Compruebe las temperaturas a la entrada y a la salida del intercambiador de calor."}</p>
    </div>
  </body>
</html>"
                               , $"HZ_KT_PrimaerKleinerSekundaerTemperatur");
        }


        /// <summary>
        /// This method only builds the message and does not check any licence itself. The short
        /// text states that systems with several heat generators are handled only with a matching
        /// licence.
        /// </summary>
        public static DitaText HZ_LizenzFür_MultiKessel_fehlt()
        {
            // The paragraph is fixed sales-contact wording with no holes.
            return new DitaText(  $"Los sistemas de distribución con más de un generador térmico sólo se tienen en cuenta con la correspondiente licencia."
                               ,  $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Para más información, póngase en contacto con el departamento de ventas de Talrovel: sales@vendor.example."}</p>
    </div>
  </body>
</html>"
                               , $"HZ_LizenzFür_MultiKessel_fehlt"
                               );
        }

        /// <summary>
        /// This fixed message has no parameters, and its short text and paragraph state the same
        /// rule about circulation circuits per heat generator.
        /// </summary>
        public static DitaText HZ_Mindestens1ZirkulationsKreis()
        {
            return new DitaText(  $"Por razones técnicas, se requiere al menos un circuito de circulación para cada generador térmico."
                               ,  $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Por razones técnicas, se requiere al menos un circuito de circulación para cada generador térmico."}</p>
    </div>
  </body>
</html>"
                               , $"HZ_Mindestens1ZirkulationsKreis"
                               );
        }

        /// <summary>
        /// The required output is passed first and the minimum second. For example, "2 kW" and "5
        /// kW" give "La salida requerida de 2 kW es menor que 5 kW."
        /// </summary>
        public static DitaText HZ_Mindest_Leistung_Hinweis(string leistung, string minleistung)
        {
            // The paragraph is the generic request to check the entries, and it is shared word for
            // word with HZ_Mindest_Massenstrom_Hinweis.
            return new DitaText(  $@"La salida requerida de {leistung} es menor que {minleistung}."
                               ,  $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Por favor, compruebe las entradas que ha realizado."}</p>
    </div>
  </body>
</html>"
                               , $"HZ_Mindest_Leistung_Hinweis"
                               );
        }


        /// <summary>
        /// The parameters are the required mass flow, the consumer's output and the minimum mass
        /// flow, in that order. This matches their order in the short text.
        /// </summary>
        public static DitaText HZ_Mindest_Massenstrom_Hinweis(string massenstrom, string leistung, string minmassenstrm)
        {
            // Only the short text carries the three values, and the paragraph is generic.
            return new DitaText(  $@"El caudal másico requerido de {massenstrom} para el consumidor con {leistung} es inferior a {minmassenstrm}."
                               ,  $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Por favor, compruebe las entradas que ha realizado."}</p>
    </div>
  </body>
</html>"
                               , $"HZ_Mindest_Massenstrom_Hinweis"
                               );
        }

        #region HydraulicMixer
        /// <summary>
        /// This is the plural message for one or more unrecognised mixer circuits.
        /// HZ_MischerschaltungNichtErkannt is the single-circuit variant and has a different
        /// paragraph.
        /// </summary>
        public static DitaText HZ_MischerSchaltungenNichtErkannt()
        {
            // The short text and the paragraph are the same sentence.
            return new DitaText(  $@"No se han reconocido uno o varios circuitos de mezcladores."
                           , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"No se han reconocido uno o varios circuitos de mezcladores."}</p>
    </div>
  </body>
</html>"
                           , $"HZ_MischerSchaltungenNichtErkannt"
                           );
        }


        /// <summary>
        /// This is the single-circuit variant. Its paragraph suggests checking that consumers are
        /// not supplied through different hydraulic circuits.
        /// </summary>
        public static DitaText HZ_MischerschaltungNichtErkannt()
        {
            // This short text has no closing period, unlike most others in this class.
            return new DitaText(  $@"No se ha podido reconocer el circuito mezclador"
                           ,    $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Compruebe que los consumidores no se alimentan a través de circuitos hidráulicos diferentes."}</p>
    </div>
  </body>
</html>"
                               , $"HZ_MischerschaltungNichtErkannt"
                               );
        }


        /// <summary>
        /// Für den Aufheizwert des Vorlagespeichers ist die Angabe der Nachladeleistung notwendig.
        /// </summary>
        public static DitaText HZ_NachladeLeistungPufferspeicherFehlt()
        {
            // This method takes no parameters, and its short text and paragraph are identical.
            return new DitaText(   $@"Para el diseño del acumulador intermedio falta la especificación de la capacidad de recarga."
                           ,  $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Para el diseño del acumulador intermedio falta la especificación de la capacidad de recarga."}</p>
    </div>
  </body>
</html>"
                               , $"HZ_NachladeLeistungPufferspeicherFehlt"
                               );
        }
        #endregion
        #region Kessel
         /// <summary>
         /// anteilInProzent should be the bare number, because the percent sign is added in the
         /// text. For example, "80" gives "El generador de calor cubre el 80% de la demanda
         /// máxima."
         /// </summary>
         public static DitaText HZ_QAbgabeWaermeErzeugerAnteilBedarf(string anteilInProzent)
        {
            // The same interpolation is repeated in the paragraph, so both texts show the same
            // share.
            return new DitaText(  $"El generador de calor cubre el {anteilInProzent}% de la demanda máxima."
                           ,   $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"El generador de calor cubre el {anteilInProzent}% de la demanda máxima."}</p>
    </div>
  </body>
</html>"
                               , @"HZ_QAbgabeWaermeErzeugerAnteilBedarf"
                               );
        }

        /// <summary>
        /// This fixed message has no parameters.
        /// </summary>
        public static DitaText HZ_QAbgabeWaermeErzeugerNichtAngegeben()
        {
            // Here the paragraph says more than the short text: it adds that the pipe network is
            // sized only from the summed consumer output.
            return new DitaText("Aún no se ha introducido la potencia de salida del generador de calor."
                        , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"No se ha especificado la potencia de salida del generador de calor. La red de tuberías se dimensiona únicamente en función de la potencia totalizada de los consumidores."}</p>
    </div>
  </body>
</html>"
                            , "HZ_QAbgabeWaermeErzeugerNichtAngegeben");
        }

        /// <summary>
        /// The generator output is passed first and the largest consumer's output second. Both are
        /// expected as display strings, and the parameter names suggest kW.
        /// </summary>
        public static DitaText HZ_QAbgabeWaermeErzeugerZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            // Both values appear in the short text and again in the paragraph, so both must be
            // updated together if the wording changes.
            return new DitaText(  $@"La potencia del generador de calor ({erzeugerLeistungInkW}) no es suficiente para abastecer al mayor consumidor ({verbraucherLeistungInkW})."
                               ,  $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"La potencia del generador de calor ({erzeugerLeistungInkW}) no es suficiente para abastecer al mayor consumidor ({verbraucherLeistungInkW})."}</p>
    </div>
  </body>
</html>"
                               , $"HZ_QAbgabeWaermeErzeugerZuKlein"
                               );
        }

        #endregion

        #region Sonstiges
        /// <summary>
        /// bauteilName is placed between single quotes in the short text only.
        /// </summary>
        public static DitaText HZ_RegulierVentilNichtEinstellbar(string bauteilName)
        {
            // The paragraph is a fixed note that the component cannot be adjusted, and it does not
            // name the component.
            return new DitaText(  $@"La válvula reguladora '{bauteilName}' no se puede ajustar, por favor, compruebe el componente."
                               ,  $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"El ajuste de este componente no es posible."}</p>
    </div>
  </body>
</html>"
                               , $"HZ_RegulierVentilNichtEinstellbar"
                               );
        }

         #endregion
    }
}
