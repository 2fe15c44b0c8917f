/*
 * Builds Spanish validation messages for a drainage and vacuum-piping design check. Each static
 * method returns a new DitaText that holds three things: a one-line summary, a complete HTML page
 * with a longer hint, and a key string equal to the method's name. Callers pass values that are
 * already formatted as strings, so units and number formatting are settled before these methods
 * run and appear in the output exactly as given. The methods share no state, can be called in any
 * order, and allocate fresh strings on each call. Every method repeats the same HTML head block,
 * so a style change must be made in each one.
 */
namespace Talrovel.DitaTexte
{
    static public partial class DitaTextFactory
    {
        /// <summary>
        /// Returns the backwater-height message, with the measured value first and the limit
        /// second. For ("42 mm", "35 mm") the summary says the level 42 mm exceeds the normative 35
        /// mm. A null argument leaves an empty gap, because C# interpolation renders null as an
        /// empty string.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_UeberschreitungAufstauhöhe_35mmKleinerDN125( string aufstauhöhe, string maxhöhe )
        {
            // The HTML argument is a verbatim interpolated string. Quotes inside it are doubled,
            // and the CSS braces are written as {{ and }}. A single brace there would be read as
            // an interpolation hole and the file would not compile. The page starts with a line
            // break because the markup begins on the line after the opening quote. The stylesheet
            // href is relative, so it resolves against whatever base location the renderer uses.
            return new Talrovel.Messages.Contracts.DitaText( $"El nivel de remanso {aufstauhöhe} supera la especificación normativa de {maxhöhe}. [DIN 1986-100 | Párr. 14.2.5]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Por favor, compruebe la entrada de la zona a drenar."}</p>
    </div>
  </body>
</html>", "AW_UeberschreitungAufstauhöhe_35mmKleinerDN125" );
        }

        /// <summary>
        /// Produces the same summary and HTML as the 35 mm variant; only the key differs. A
        /// consumer that must tell the two cases apart has to go by the key, and the limit shown
        /// comes only from the maxhöhe argument.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_UeberschreitungAufstauhöhe_45mmGroesserGleichDN125( string aufstauhöhe, string maxhöhe )
        {
            // The key is a separate literal that happens to match the method name; renaming the
            // method leaves the key unchanged, so keep the two in step by hand.
            return new Talrovel.Messages.Contracts.DitaText( $"El nivel de remanso {aufstauhöhe} supera la especificación normativa de {maxhöhe}. [DIN 1986-100 | Párr. 14.2.5]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Por favor, compruebe la entrada de la zona a drenar."}</p>
    </div>
  </body>
</html>", "AW_UeberschreitungAufstauhöhe_45mmGroesserGleichDN125" );
        }

        /// <summary>
        /// Reports a bypass pipe that is too large. The argument goes right after the literal "DN
        /// ", so pass only the nominal size. For example, "125" gives "(DN 125)", while "DN 125"
        /// would print the prefix twice.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_UmgehungsleitungGroesserDN100( string dimension )
        {
            // The detail paragraph is fixed text here; the passed dimension appears only in the
            // summary, not in the HTML page.
            return new Talrovel.Messages.Contracts.DitaText( $"Se supera el DN 100 para la tubería de derivación (DN {dimension}). [DIN 1986-100 | Párr. 14.1.6.3]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"El tubo de derivación debe tener el mismo diámetro nominal que el tubo de bajada, pero no mayor que DN 100."}</p>
    </div>
  </body>
</html>", "AW_UmgehungsleitungGroesserDN100" );
        }

        /// <summary>
        /// Takes no inputs. The summary is a plain literal and the HTML paragraph repeats it word
        /// for word, so editing one without the other makes the two views disagree.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_UnbeluefteteSammelleitungBrauchtDn70UeberDach()
        {
            // The paragraph content is a plain string literal inside braces, so it is inserted
            // unchanged into the outer interpolated template.
            return new Talrovel.Messages.Contracts.DitaText( "Un colector sin ventilación requiere una tubería de ventilación DN70 por encima del tejado.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Un colector sin ventilación requiere una tubería de ventilación DN70 por encima del tejado."}</p>
    </div>
  </body>
</html>", "AW_UnbeluefteteSammelleitungBrauchtDn70UeberDach" );
        }

        /// <summary>
        /// The section type appears in single quotes in both the summary and the detail paragraph.
        /// The paragraph uses a nested interpolated string so the parameter is filled in inside the
        /// outer HTML template.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_UnerlaubteLueftungImDurchgang( string lueftungsTeilstreckenTyp )
        {
            return new Talrovel.Messages.Contracts.DitaText( $"Al fusionar '{lueftungsTeilstreckenTyp}' con aguas residuales, la ventilación debe conectarse a través del ramal.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Al fusionar '{lueftungsTeilstreckenTyp}' con aguas residuales, la ventilación debe conectarse a través del ramal."}</p>
    </div>
  </body>
</html>", "AW_UnerlaubteLueftungImDurchgang" );
        }

        /// <summary>
        /// Takes no inputs. The summary reports a short circuit or loop, and the detail only asks
        /// the user to check the pipe routing.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_UnerlaubteSchleife()
        {
            return new Talrovel.Messages.Contracts.DitaText( "Cortocircuito/lazo detectado.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Compruebe el trazado de las tuberías."}</p>
    </div>
  </body>
</html>", "AW_UnerlaubteSchleife" );
        }

        /// <summary>
        /// flächenBezeichnung is echoed in quotes in the summary only. An empty name yields '' in
        /// the sentence, and the detail paragraph stays the same whatever name is passed.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_UngueltigeDachflaechenReferenz( string flächenBezeichnung )
        {
            // The detail paragraph is written as an interpolated string but contains no holes, so
            // it behaves like a plain literal.
            return new Talrovel.Messages.Contracts.DitaText( $"El área '{flächenBezeichnung}' especificada en el proceso no está definida.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Por favor, asegúrese de que se define un techo o un área abierta con este nombre."}</p>
    </div>
  </body>
</html>", "AW_UngueltigeDachflaechenReferenz" );
        }

        /// <summary>
        /// Reports a section that appears twice in one flow path. The fixed detail text tells the
        /// user the section occurs twice and hints at an invalid linking of sections.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_UngueltigerFliesswegDoppelteTeilstrecke()
        {
            return new Talrovel.Messages.Contracts.DitaText( "Caudal no válido: se ha encontrado una sección duplicada.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Por favor, compruebe el caudal encontrado. La sección especificada está contenida dos veces en el flujograma. Probablemente existe una vinculación no autorizada de secciones."}</p>
    </div>
  </body>
</html>", "AW_UngueltigerFliesswegDoppelteTeilstrecke" );
        }

        /// <summary>
        /// Takes the section type and then the medium. Both are plain strings, so swapping them
        /// swaps their places in the sentence without any error.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_UngültigerTeilstreckentyp( string teilstreckenTyp, string medium )
        {
            // Only the summary names the type and the medium; the detail paragraph gives generic
            // advice to check the drawing.
            return new Talrovel.Messages.Contracts.DitaText( $"El tipo de sección determinado '{teilstreckenTyp}' no está disponible para el medio '{medium}'.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"No se ha podido determinar el tipo de sección a partir del dibujo. Por favor, compruebe las secciones correspondientes."}</p>
    </div>
  </body>
</html>", "AW_UngültigerTeilstreckentyp" );
        }

        /// <summary>
        /// Takes no inputs. The summary says one section may carry only one rain event, and the
        /// detail suggests splitting the network with relief points or extra connecting parts.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_UnterschiedlicheRegenereignisse()
        {
            // Summary and detail carry different sentences here, unlike the methods whose
            // paragraph repeats the summary.
            return new Talrovel.Messages.Contracts.DitaText( "Sólo se puede asignar un evento de lluvia a una sección.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Separe la red mediante puntos de alivio de presión o componentes de conexión adicionales."}</p>
    </div>
  </body>
</html>", "AW_UnterschiedlicheRegenereignisse" );
        }

        /// <summary>
        /// The summary names the rejected type and states the rule: in pressure drainage a downpipe
        /// may be followed only by another downpipe or a delay section. The detail stays generic
        /// and names no type.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_UnzulaessigerTeilstreckenTypNachFall( string teilstreckenTyp )
        {
            return new Talrovel.Messages.Contracts.DitaText( $"Tipo de sección no permitida '{teilstreckenTyp}': en el drenaje a presión, una bajante sólo puede ir seguida de otra bajante o de un retardo.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Asegúrese de que el tipo de sección está permitido en el punto correspondiente de la red."}</p>
    </div>
  </body>
</html>", "AW_UnzulaessigerTeilstreckenTypNachFall" );
        }

        /// <summary>
        /// Methods in the AW_VAC_ group cover vacuum systems. This one ends its summary with a
        /// bracketed source tag that the HTML paragraph leaves out.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_VAC_FließwegOhneFußstück()
        {
            return new Talrovel.Messages.Contracts.DitaText( "No hay sección base en el recorrido del flujo. [ACO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"No hay sección base en el recorrido del flujo."}</p>
    </div>
  </body>
</html>", "AW_VAC_FließwegOhneFußstück" );
        }

        /// <summary>
        /// The summary and detail are the same sentence, with no bracketed tag in either.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_VAC_FließwegOhnePumpe()
        {
            return new Talrovel.Messages.Contracts.DitaText( "No hay bomba de vacío en el recorrido del flujo.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"No hay bomba de vacío en el recorrido del flujo."}</p>
    </div>
  </body>
</html>", "AW_VAC_FließwegOhnePumpe" );
        }

        /// <summary>
        /// Has the same shape as the missing-pump message but reports a missing collection tank.
        /// The text is identical in both views.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_VAC_FließwegOhneSammelTank()
        {
            return new Talrovel.Messages.Contracts.DitaText( "No hay depósito de recogida de condensados en el recorrido del flujo.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"No hay depósito de recogida de condensados en el recorrido del flujo."}</p>
    </div>
  </body>
</html>", "AW_VAC_FließwegOhneSammelTank" );
        }

        /// <summary>
        /// Builds a range message with the minimum first and the maximum second. For ("2 m", "10
        /// m") the summary requires a length between 2 m and 10 m. The detail paragraph has no
        /// numbers, only advice on tank or riser position.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_VAC_LaengenSammelanschluss( string minLängeSammelanschluss, string maxLängeSammelanschluss )
        {
            // Passing the bounds in reverse order would print the larger value as the lower bound,
            // because the method does not compare them.
            return new Talrovel.Messages.Contracts.DitaText( $"La longitud de la tubería de conexión colectiva debe estar comprendida entre {minLängeSammelanschluss} y {maxLängeSammelanschluss}. [ACO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Compruebe el posicionamiento del depósito colector o de la tubería ascendente."}</p>
    </div>
  </body>
</html>", "AW_VAC_LaengenSammelanschluss" );
        }

        /// <summary>
        /// Both the summary and the detail paragraph include the limit, so the value shows in both
        /// views. The detail wording differs slightly and adds advice on the tank's position.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_VAC_MaxLaengeEinzelanschluss( string maxLängeEinzelanschluss )
        {
            return new Talrovel.Messages.Contracts.DitaText( $"La longitud de la tubería de conexión individual más larga conectada a un depósito colector no debe superar {maxLängeEinzelanschluss}. [ACO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"La longitud de la tubería de conexión individual más larga conectada a un depósito de recogida no debe superar {maxLängeEinzelanschluss}. Compruebe la posición del depósito de recogida."}</p>
    </div>
  </body>
</html>", "AW_VAC_MaxLaengeEinzelanschluss" );
        }

        /// <summary>
        /// Takes four arguments in this order: pump name, allowed hose length, actual length, riser
        /// height. ("P1", "30 m", "34 m", "2 m") yields pump 'P1' limited to 30 m (actual 34 m) for
        /// a 2 m riser at a collection tank.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_VAC_MaxSummeSchlauchLaengen( string pumpenName, string maxSchlauchLänge, string istLänge, string steigleitungsHöhe )
        {
            // The method does not compare the lengths; the caller decides when the limit is broken
            // and supplies the text for each value.
            return new Talrovel.Messages.Contracts.DitaText( $"La bomba de vacío '{pumpenName}' no debe exceder una longitud máxima de manguera de {maxSchlauchLänge} (real: {istLänge}) para una tubería ascendente de {steigleitungsHöhe} en un depósito colector. [ACO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Se ha superado la longitud máxima de la manguera conectada a un depósito de recogida. Compruebe la longitud y la posición del depósito."}</p>
    </div>
  </body>
</html>", "AW_VAC_MaxSummeSchlauchLaengen" );
        }

        /// <summary>
        /// The summary and detail come from the same interpolated sentence, with the section type
        /// in quotes and a fixed count of one incoming section.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_VAC_MehrAls1EingangsTeilstrecke( string teilstreckenTyp )
        {
            return new Talrovel.Messages.Contracts.DitaText( $"Una sección parcial de vacío del tipo '{teilstreckenTyp}' sólo puede tener 1 sección parcial entrante.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Una sección parcial de vacío del tipo '{teilstreckenTyp}' sólo puede tener 1 sección parcial entrante."}</p>
    </div>
  </body>
</html>", "AW_VAC_MehrAls1EingangsTeilstrecke" );
        }

        /// <summary>
        /// Takes the required volume first and the actual volume second; the actual value appears
        /// in parentheses after the minimum in the summary only.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_VAC_MindestvolumenRohrnetz( string mindestVolumenRohrnetz, string istVolumenRohrnetz )
        {
            return new Talrovel.Messages.Contracts.DitaText( $"No se ha alcanzado el volumen mínimo de la red de tuberías de {mindestVolumenRohrnetz}. (Real: {istVolumenRohrnetz}). [ACO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Por favor, compruebe la estructura de la red y planifique un depósito de vacío si es necesario."}</p>
    </div>
  </body>
</html>", "AW_VAC_MindestvolumenRohrnetz" );
        }

        /// <summary>
        /// States an ordering rule. The first argument is the earlier section type and the second
        /// is the type that may not follow it. Reversing them would state the opposite rule.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_VAC_UnerlaubterTeilstreckenTyp( string vorherigerTyp, string aktuellerTyp )
        {
            return new Talrovel.Messages.Contracts.DitaText( $"Una sección parcial de vacío del tipo '{vorherigerTyp}' no debe ir seguida de una sección parcial del tipo '{aktuellerTyp}'.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Una sección parcial de vacío del tipo '{vorherigerTyp}' no debe ir seguida de una sección parcial del tipo '{aktuellerTyp}'."}</p>
    </div>
  </body>
</html>", "AW_VAC_UnerlaubterTeilstreckenTyp" );
        }

        /// <summary>
        /// Takes the found type first and the expected type second. Swapping them would report the
        /// expected type as the unexpected one. Both views show the same sentence.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_VAC_UnerwarteterTeilstreckenTyp( string gefundenerTeilstreckenTyp, string erwarteterTeilstreckenTyp )
        {
            return new Talrovel.Messages.Contracts.DitaText( $"Tipo de sección inesperado '{gefundenerTeilstreckenTyp}'. Esperado: '{erwarteterTeilstreckenTyp}'.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Tipo de sección inesperado '{gefundenerTeilstreckenTyp}'. Esperado: '{erwarteterTeilstreckenTyp}'."}</p>
    </div>
  </body>
</html>", "AW_VAC_UnerwarteterTeilstreckenTyp" );
        }

        /// <summary>
        /// Takes no inputs. The text is the same in both views and says the vacuum valve must be
        /// the first component of the collector.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_VAC_VakuumVentilNichtErstesBauteil()
        {
            return new Talrovel.Messages.Contracts.DitaText( "La válvula de vacío debe planificarse como el primer componente del colector.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"La válvula de vacío debe planificarse como el primer componente del colector."}</p>
    </div>
  </body>
</html>", "AW_VAC_VakuumVentilNichtErstesBauteil" );
        }

        /// <summary>
        /// Takes no inputs. The text is the same in both views and says no component in the flow
        /// path may sit higher than the vacuum valve.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_VAC_VakuumVentilNichtHoechsterPunkt()
        {
            return new Talrovel.Messages.Contracts.DitaText( "No debe haber componentes más altos que la válvula de vacío en el recorrido del flujo.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"No debe haber componentes más altos que la válvula de vacío en el recorrido del flujo."}</p>
    </div>
  </body>
</html>", "AW_VAC_VakuumVentilNichtHoechsterPunkt" );
        }

        /// <summary>
        /// The detail paragraph extends the summary sentence with advice to check the offsets and
        /// the route of the riser. The summary ends with the source tag.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_VAC_WinkelInSteigleitung()
        {
            return new Talrovel.Messages.Contracts.DitaText( "No se pueden planificar desviaciones dentro de un tubo ascendente de vacío. [ACO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"No se pueden planificar desviaciones dentro de un tubo ascendente de vacío. Por favor, compruebe las desviaciones y la ruta del tubo ascendente."}</p>
    </div>
  </body>
</html>", "AW_VAC_WinkelInSteigleitung" );
        }

        /// <summary>
        /// The summary limits shut-off valves to vertical collector runs. The detail gives the
        /// reason: possible failures or deposits in the closing mechanism.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_VakuumAbsperrVentilNurVertikal()
        {
            return new Talrovel.Messages.Contracts.DitaText( "Una válvula de cierre por vacío sólo puede planificarse en colectores de recorrido vertical. [ACO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Las válvulas deben instalarse en la parte vertical de la tubería para evitar posibles fallos o posibles depósitos en el mecanismo de cierre."}</p>
    </div>
  </body>
</html>", "AW_VakuumAbsperrVentilNurVertikal" );
        }

        /// <summary>
        /// The 1:2 ratio is written into both literals and is not a parameter, so changing the
        /// limit means editing the summary and the detail strings together.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_VakuumEinzelanschlussleitungLängenProSammler()
        {
            return new Talrovel.Messages.Contracts.DitaText( "La relación entre la tubería de conexión individual más larga y la más corta no debe ser superior a 1:2. [ACO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Para garantizar el equilibrio hidráulico, la relación entre la tubería de conexión individual más corta y la más larga no debe ser superior a 1:2. Ajuste la longitud de los tubos de conexión individual."}</p>
    </div>
  </body>
</html>", "AW_VakuumEinzelanschlussleitungLängenProSammler" );
        }

        /// <summary>
        /// Takes the maximum first and the actual count second. The detail paragraph repeats the
        /// summary sentence but without the bracketed tag.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_VakuumPumpeMaximaleAnzahlSammeltanks( string maxAnzahlSammeltanks, string istAnzahlSammeltanks )
        {
            // The detail is a nested interpolated string, so both counts are filled in there as
            // well as in the summary.
            return new Talrovel.Messages.Contracts.DitaText( $"Se ha superado el número máximo de depósitos de recogida de {maxAnzahlSammeltanks} (real: {istAnzahlSammeltanks}) [ACO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Se ha superado el número máximo de depósitos de recogida de {maxAnzahlSammeltanks} (real: {istAnzahlSammeltanks})"}</p>
    </div>
  </body>
</html>", "AW_VakuumPumpeMaximaleAnzahlSammeltanks" );
        }

        /// <summary>
        /// The text reports the total height of height offsets, not pipe lengths. The allowed value
        /// comes first and the actual value second. The detail lists what that total must include.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_VakuumPumpeMaximaleLaengeSteigleitungen( string maxHoehenversprung, string istHoehenversprung )
        {
            return new Talrovel.Messages.Contracts.DitaText( $"Se ha superado la altura total máxima de las compensaciones de altura de {maxHoehenversprung} (real: {istHoehenversprung}) [ACO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Esta altura debe incluir todas las bandas del lado de aspiración, las tuberías verticales debidas a obstáculos, las bolsas de transporte y la altura de la tubería vertical."}</p>
    </div>
  </body>
</html>", "AW_VakuumPumpeMaximaleLaengeSteigleitungen" );
        }

        /// <summary>
        /// Takes no inputs. The summary carries the bracketed tag and the detail repeats the
        /// sentence without it.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_VakuumVentilAusserhalbSammelleitung()
        {
            return new Talrovel.Messages.Contracts.DitaText( "Una válvula de vacío sólo puede planificarse dentro de un colector. [ACO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Una válvula de vacío sólo puede planificarse dentro de un colector."}</p>
    </div>
  </body>
</html>", "AW_VakuumVentilAusserhalbSammelleitung" );
        }

        /// <summary>
        /// A single pressure value appears in both the summary and the detail. For example, "0.8 m"
        /// gives a sentence saying the available geodetic pressure of 0.8 m is not enough.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AW_VerfuegbarerDruckZuKlein( string verfuegbarerDruck )
        {
            // The two views are the same interpolated sentence, so the passed value shows twice
            // when both are displayed.
            return new Talrovel.Messages.Contracts.DitaText( $"La presión geodésica disponible del recorrido del flujo de {verfuegbarerDruck} no es suficiente.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"La presión geodésica disponible del recorrido del flujo de {verfuegbarerDruck} no es suficiente."}</p>
    </div>
  </body>
</html>", "AW_VerfuegbarerDruckZuKlein" );
        }

    }
}
