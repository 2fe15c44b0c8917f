/*
 * Builds the messages for drainage-design validation. Each static method in this part of
 * DitaTextFactory returns a new DitaText made from three things: a short Spanish message, an HTML
 * help page, and a literal key string equal to the method's own name. Parameters arrive as
 * preformatted strings and are spliced in by string interpolation, so nothing here formats
 * numbers, converts units or validates values. Every HTML page shares the same head, with a utf-8
 * meta tag, a linked commonltr.css stylesheet and an inline body style, followed by one paragraph
 * inside a taskbody div. The methods share no state and can be called in any order.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    /// <summary>
    /// Fachada zum Erstellen spezifischer DITA-Texte.
    /// </summary>
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Puts rohrNennweite after "DN" in the summary, followed by abflussQtot and
        /// rohrAbflussQmax. The HTML paragraph is a nested interpolated string with no holes, so it
        /// yields the same hint whatever the arguments are. In the outer verbatim string, doubled
        /// quotes produce the attribute quotes and {{ }} produce the literal CSS braces; a single
        /// brace there would be read as an interpolation hole. A null argument interpolates as
        /// empty text, giving for example "DN  no es".
        /// </summary>
        public static DitaText AW_DimensionierungKeinRohrGrossGenug(string rohrNennweite, string abflussQtot, string rohrAbflussQmax) => new DitaText(
            $"La tubería más grande disponible en DN {rohrNennweite} no es lo suficientemente grande para hacer frente a la descarga de {abflussQtot}. Un máximo de {rohrAbflussQmax} es posible con esta tubería y el gradiente establecido.",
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
        <p class=""p"">{$"Por favor, compruebe si la secuencia de tuberías de la sección contiene tuberías suficientemente grandes. El problema también puede deberse a diámetros nominales fijos."}</p>
    </div>
  </body>
</html>",
            "AW_DimensionierungKeinRohrGrossGenug");

        /// <summary>
        /// Takes no parameters, so every call yields identical texts. The HTML hole holds a plain
        /// string literal, which interpolates to its own characters. The summary states the count
        /// rule, exactly one main vent or exactly one stack, while the detail only asks the user to
        /// check the sections involved.
        /// </summary>
        public static DitaText AW_DirekteNebenlueftungFehlerhafteAbgehendenTeilstrecken() => new DitaText(
            "Sólo se puede utilizar exactamente 1 ventilación principal o exactamente 1 bajante.",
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
        <p class=""p"">{"Por favor, compruebe las secciones correspondientes."}</p>
    </div>
  </body>
</html>",
            "AW_DirekteNebenlueftungFehlerhafteAbgehendenTeilstrecken");

        /// <summary>
        /// Takes no parameters and returns fixed texts. The summary states that a direct secondary
        /// vent must end in a main vent, and the detail paragraph asks the user to check the
        /// affected sections. The key argument repeats the method name with its mixed
        /// capitalisation exactly, so a renamed method would still carry the old key unless the
        /// literal is changed too.
        /// </summary>
        public static DitaText AW_DirekteNebenLueftungOhneHauptLueftung() => new DitaText(
            "Un sistema de ventilación secundaria directa debe terminar en un sistema de ventilación principal.",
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
        <p class=""p"">{"Por favor, compruebe las secciones afectadas."}</p>
    </div>
  </body>
</html>",
            "AW_DirekteNebenLueftungOhneHauptLueftung");

        /// <summary>
        /// The summary and the HTML paragraph carry the same sentence, saying that nominal-width
        /// optimisation was aborted and the best distribution found so far was kept. The sentence
        /// is written twice, so editing one copy alone makes the short message and the help page
        /// disagree.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungDimensionierungAbgebrochen() => new DitaText(
            "La optimización del ancho nominal fue anulada. Se adoptó como resultado la mejor distribución del ancho nominal hasta ese momento.",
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
        <p class=""p"">{"La optimización del ancho nominal fue anulada. Se adoptó como resultado la mejor distribución del ancho nominal hasta ese momento."}</p>
    </div>
  </body>
</html>",
            "AW_DruckEntwaesserungDimensionierungAbgebrochen");

        /// <summary>
        /// Like the previous method, it repeats one sentence in both the summary and the detail
        /// paragraph. The sentence reports an incomplete pressure drainage system with no downpipe
        /// on the flow path. Both copies have to be edited together to stay identical.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungFallleitungFehlt() => new DitaText(
            "Sistema de drenaje a presión incompleto. Falta un tubo de bajada en el recorrido del flujo.",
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
        <p class=""p"">{"Sistema de drenaje a presión incompleto. Falta un tubo de bajada en el recorrido del flujo."}</p>
    </div>
  </body>
</html>",
            "AW_DruckEntwaesserungFallleitungFehlt");

        /// <summary>
        /// Inserts three preformatted values into the summary: available pressure, the excess over
        /// pressure loss, and an internal maximum. The detail is a nested verbatim interpolated
        /// string with no holes, so its runs of spaces are copied into the paragraph as they are,
        /// and HTML rendering collapses them. It differs from the next method only by the word
        /// "interno" in the summary and by a detail paragraph that does not state the limit.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMaxAbweichungInternUeberschritten(string verfügbarerDruck, string fließDruck, string maxDruckÜberschreitung) => new DitaText(
            $"Demasiada presión disponible: la presión geodésica de {verfügbarerDruck} en el recorrido del flujo es {fließDruck} mayor que la pérdida de presión en el caudal volumétrico objetivo. Máximo interno: {maxDruckÜberschreitung}.",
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
        <p class=""p"">{$@"       No se ha encontrado una distribución de diámetros nominales tal que la presión disponible en el paso de caudal sea suficientemente reducida por la pérdida de carga resultante al caudal fijado.       Compruebe la serie de tuberías ajustada y las opciones de cálculo.     "}</p>
    </div>
  </body>
</html>",
            "AW_DruckEntwaesserungMaxAbweichungInternUeberschritten");

        /// <summary>
        /// Uses maxDruckÜberschreitung twice: as given in the summary, and followed by a literal "
        /// hPa" in the detail paragraph. For example, "50" yields "Máximo: 50." in the summary and
        /// "como máximo 50 hPa mayor" in the detail. The nested verbatim string keeps its leading
        /// and embedded space runs, which the HTML renderer collapses.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMaxAbweichungUeberschritten(string verfügbarerDruck, string fließDruck, string maxDruckÜberschreitung) => new DitaText(
            $"Demasiada presión disponible: la presión geodésica de {verfügbarerDruck} en el recorrido del flujo es {fließDruck} mayor que la pérdida de presión en el caudal volumétrico objetivo. Máximo: {maxDruckÜberschreitung}.",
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
        <p class=""p"">{$@"       No se ha encontrado ninguna distribución de tamaño nominal, de modo que la presión disponible en el paso de caudal se reduce suficientemente por la pérdida de presión resultante al caudal fijado.       La presión disponible puede ser como máximo {maxDruckÜberschreitung} hPa mayor que la pérdida de carga del paso de caudal.       Compruebe las series de tuberías ajustadas y las opciones de cálculo.     "}</p>
    </div>
  </body>
</html>",
            "AW_DruckEntwaesserungMaxAbweichungUeberschritten");

        /// <summary>
        /// Takes four values, but the summary uses only maxunterdruck and vorhandenerDruck. The
        /// detail paragraph repeats that sentence and adds the permitted downpipe length and the
        /// current length. The nested string is a regular interpolated string, not a verbatim one,
        /// so its leading \t\t become real tab characters even though the surrounding HTML literal
        /// is verbatim.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMaxUnterdruckUeberschritten(string maxunterdruck, string vorhandenerDruck, string maximalZulässigeFallleitungshöhe, string aktuelleHöhe) => new DitaText(
            $"Se ha superado la presión negativa máxima permitida de {maxunterdruck}. La presión interna actual es: {vorhandenerDruck}.",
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
        <p class=""p"">{$" \t\tSe ha superado la presión negativa máxima permitida de {maxunterdruck}. La presión interna actual es: {vorhandenerDruck}. La longitud de la bajante hasta el punto de expansión no debe superar {maximalZulässigeFallleitungshöhe}. La longitud actual del tubo de bajada es de {aktuelleHöhe}."}</p>
    </div>
  </body>
</html>",
            "AW_DruckEntwaesserungMaxUnterdruckUeberschritten");

        /// <summary>
        /// Inserts verfügbarerDruck and fehlenderDruck into the summary, which says the flow path's
        /// pressure loss exceeds the available pressure by the missing amount. The detail paragraph
        /// is fixed text in a nested verbatim string with no holes, so its extra spaces pass into
        /// the markup unchanged.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMinAbweichungUnterschritten(string verfügbarerDruck, string fehlenderDruck) => new DitaText(
            $"Presión disponible insuficiente: la pérdida de presión en el paso de flujo excede la presión disponible de {verfügbarerDruck} en {fehlenderDruck}.",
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
        <p class=""p"">{$@"       No se ha encontrado ninguna distribución de tamaño nominal para la que la pérdida de presión en el paso de caudal sea suficientemente baja.       Compruebe la serie de tuberías ajustada y las opciones de cálculo.     "}</p>
    </div>
  </body>
</html>",
            "AW_DruckEntwaesserungMinAbweichungUnterschritten");

        /// <summary>
        /// Inserts mindestFliessGeschw and sollVolumenstrom, as the caller formatted them, into the
        /// summary only. The detail paragraph is a constant hint to review the flow-velocity
        /// options and pipe series. It is wrapped in a hole-free interpolated string, so both
        /// arguments have no effect on the HTML.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMinFliessgUnterschritten(string mindestFliessGeschw, string sollVolumenstrom) => new DitaText(
            $"La velocidad mínima de flujo {mindestFliessGeschw} no se cumple en ninguna de las tuberías disponibles para el flujo volumétrico objetivo {sollVolumenstrom}.",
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
        <p class=""p"">{$"Por favor, compruebe las velocidades de flujo establecidas en las opciones y seleccione las series de tuberías adecuadas si es necesario."}</p>
    </div>
  </body>
</html>",
            "AW_DruckEntwaesserungMinFliessgUnterschritten");

        /// <summary>
        /// Takes no parameters. The summary states that a pressure drainage flow path must always
        /// begin with a roof drain, and the detail asks the user to check the associated section.
        /// Each call builds a fresh DitaText with the same three strings.
        /// </summary>
        public static DitaText AW_DruckentwaesserungsFliesswegOhneDachablauf() => new DitaText(
            "Una ruta de flujo de drenaje presurizado siempre debe comenzar con un desagüe de techo.",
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
        <p class=""p"">{"Por favor, compruebe la sección asociada."}</p>
    </div>
  </body>
</html>",
            "AW_DruckentwaesserungsFliesswegOhneDachablauf");

        /// <summary>
        /// The summary is a title-like phrase without a closing period, and the rule itself, that a
        /// pressure pipe must begin with a sewage lifting unit, appears only in the HTML paragraph.
        /// </summary>
        public static DitaText AW_DruckleitungOhneHebeanlage() => new DitaText(
            "Tubería de presión sin unidad de elevación",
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
        <p class=""p"">{"Una tubería de presión debe comenzar con una unidad de elevación de aguas residuales."}</p>
    </div>
  </body>
</html>",
            "AW_DruckleitungOhneHebeanlage");

        /// <summary>
        /// The summary and the detail paragraph hold the same sentence about a pressure pipe
        /// network with no incoming wastewater subsection. As with the other duplicated texts, both
        /// copies must be changed together.
        /// </summary>
        public static DitaText AW_DruckrohrLeitungOhneEingehendeTS() => new DitaText(
            "Red de tuberías a presión no válida: no hay subtramo de aguas residuales entrantes.",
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
        <p class=""p"">{"Red de tuberías a presión no válida: no hay subtramo de aguas residuales entrantes."}</p>
    </div>
  </body>
</html>",
            "AW_DruckrohrLeitungOhneEingehendeTS");

        /// <summary>
        /// Places teilstreckenTyp inside single quotes in the summary. Any quote characters in the
        /// argument pass through unchanged, since nothing here escapes them. The detail paragraph
        /// is constant and states that a pressure drainage pipe must end in a downpipe.
        /// </summary>
        public static DitaText AW_DR_EndetNichtMitFallleitung(string teilstreckenTyp) => new DitaText(
            $"Tipo de sección no válida '{teilstreckenTyp}' en lugar de bajante.",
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
        <p class=""p"">{$"Un conducto de drenaje a presión debe terminar en un tubo de bajada."}</p>
    </div>
  </body>
</html>",
            "AW_DR_EndetNichtMitFallleitung");

        /// <summary>
        /// Takes no parameters. The summary names the issue and ends with a bracketed reference
        /// text. The detail explains that widening the diameter along the downpipe should be
        /// avoided because it tends to break the pressure flow.
        /// </summary>
        public static DitaText AW_DR_FallNennweitenVergroesserung() => new DitaText(
            "Aumento del diámetro nominal en bajantes [DIN 1986-100 | Párr. 14.3.2]",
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
        <p class=""p"">{"Debe evitarse aumentar el diámetro en el curso de la bajante, ya que esto suele provocar la rotura del flujo a presión."}</p>
    </div>
  </body>
</html>",
            "AW_DR_FallNennweitenVergroesserung");

        /// <summary>
        /// Takes no parameters. The summary allows transport pockets only in horizontal layout, and
        /// the detail gives the reason: preventing condensate backflow. Both strings are fixed, so
        /// every call returns equal content.
        /// </summary>
        public static DitaText AW_DuekerNichtWaagerecht() => new DitaText(
            "Las bolsas de transporte sólo pueden planificarse horizontalmente.",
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
        <p class=""p"">{"Para evitar el reflujo del condensado, las bolsas de transporte deben instalarse horizontalmente."}</p>
    </div>
  </body>
</html>",
            "AW_DuekerNichtWaagerecht");

        /// <summary>
        /// Takes no parameters. The summary forbids planning more than one lifting station on a
        /// single flow path, and the detail only asks the user to check the pipe network layout.
        /// The key keeps the method name's mixed case and the ß character exactly.
        /// </summary>
        public static DitaText AW_eineHebeanlageimFließweg() => new DitaText(
            "No está permitido planificar varias estaciones elevadoras en un mismo recorrido.",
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
        <p class=""p"">{"Por favor, compruebe el diseño de la red de tuberías."}</p>
    </div>
  </body>
</html>",
            "AW_eineHebeanlageimFließweg");

        /// <summary>
        /// Inserts both heights in single quotes into a summary requiring the entry height to be
        /// greater than or equal to the exit height. No comparison happens here; the method only
        /// words the rule around whatever strings it is given. The detail paragraph is a fixed
        /// hint.
        /// </summary>
        public static DitaText AW_EingangsHöheGrößerGleichAusgangsHöhe(string eingangshöhe, string ausgangshöhe) => new DitaText(
            $"La altura de entrada '{eingangshöhe}' debe ser mayor o igual que la altura de salida '{ausgangshöhe}'.",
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
        <p class=""p"">{$"Por favor, compruebe los valores de la altura de entrada y de salida."}</p>
    </div>
  </body>
</html>",
            "AW_EingangsHöheGrößerGleichAusgangsHöhe");

        /// <summary>
        /// Puts entwässerungsflächenName in single quotes in the summary, so for the name "Dach
        /// Nord" the text reads "El área de drenaje 'Dach Nord' no está drenada." The detail
        /// paragraph is constant and contains no placeholder.
        /// </summary>
        public static DitaText AW_Entwaesserungsflaechen_Abflusswirksam(string entwässerungsflächenName) => new DitaText(
            $"El área de drenaje '{entwässerungsflächenName}' no está drenada.",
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
        <p class=""p"">{$"Todas las áreas de drenaje deben ser drenadas."}</p>
    </div>
  </body>
</html>",
            "AW_Entwaesserungsflaechen_Abflusswirksam");

        /// <summary>
        /// Puts ns into both the summary and the detail paragraph, each time followed by " l/s".
        /// For example, "2" yields "NS 2 l/s" in both. Unlike most methods here, the parameter
        /// appears in the HTML as well as the summary.
        /// </summary>
        public static DitaText AW_EsKonnteKeinPassenderFettabscheiderErmitteltWerden(string ns) => new DitaText(
            $"No se ha podido determinar un separador de grasas adecuado para el tamaño nominal NS {ns} l/s.",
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
        <p class=""p"">{$"No se ha podido determinar un separador de grasas adecuado para el tamaño nominal NS {ns} l/s."}</p>
    </div>
  </body>
</html>",
            "AW_EsKonnteKeinPassenderFettabscheiderErmitteltWerden");

        /// <summary>
        /// Takes no parameters. The summary says the chosen product is unsuitable for wastewater
        /// containing faecal matter, and the detail asks the user to pick another product with
        /// suitable properties.
        /// </summary>
        public static DitaText AW_FaekalienHebeanlage() => new DitaText(
            "El producto seleccionado no es adecuado para aguas residuales que contienen materia fecal.",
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
        <p class=""p"">{"Por favor, seleccione otro producto con las propiedades adecuadas."}</p>
    </div>
  </body>
</html>",
            "AW_FaekalienHebeanlage");

        /// <summary>
        /// Inserts anzahlBauteile as a count string into the summary. The wording "componente(s)"
        /// covers both one and several, so no branch on the count is needed. For example, "3" gives
        /// "para 3 componente(s)". The detail is a fixed instruction.
        /// </summary>
        public static DitaText AW_FehlendeDeckelhoehe(string anzahlBauteile) => new DitaText(
            $"La entrada de 'altura de cubierta' es necesaria para {anzahlBauteile} componente(s) para la validación de altura.",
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
        <p class=""p"">{$"Por favor, añada la 'altura de cubierta' en las propiedades del componente."}</p>
    </div>
  </body>
</html>",
            "AW_FehlendeDeckelhoehe");

        /// <summary>
        /// The detail paragraph is a regular string literal, so each \" escape becomes a quotation
        /// mark around the component name in the HTML. The summary ends with a bracketed tag and is
        /// otherwise constant.
        /// </summary>
        public static DitaText AW_FehlenderBackFlip() => new DitaText(
            "No hay BackFlip en el inicio de la bajante después del retraso de la bajante. [Geberit]",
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
        <p class=""p"">{"Para garantizar el aumento de la capacidad de desagüe, se requiere el componente \"BackFlip\" al inicio de la bajante."}</p>
    </div>
  </body>
</html>",
            "AW_FehlenderBackFlip");

        /// <summary>
        /// Built like the previous method, but here the detail names the required component without
        /// quotation marks. Both texts are fixed and take no parameters.
        /// </summary>
        public static DitaText AW_FehlenderBottomTurn() => new DitaText(
            "No hay BottomTurn al final de la bajante. [Geberit]",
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
        <p class=""p"">{"Para garantizar una mayor capacidad de drenaje, se requiere el componente BottomTurn al final de la bajante."}</p>
    </div>
  </body>
</html>",
            "AW_FehlenderBottomTurn");

        /// <summary>
        /// The summary and the detail label the same input field with different wordings: an
        /// English label in the summary and a Spanish one in the detail. Changing one label does
        /// not change the other.
        /// </summary>
        public static DitaText AW_FehlendeRohrSohle() => new DitaText(
            "La entrada de 'Pipe invert' es necesaria para el cálculo de elevación.",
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
        <p class=""p"">{"Por favor, añada la 'Base de tubería' en las propiedades del componente si se requiere un cálculo de altura."}</p>
    </div>
  </body>
</html>",
            "AW_FehlendeRohrSohle");

        /// <summary>
        /// Takes no parameters. The summary and the detail report the same missing vacuum valve in
        /// different wording, and only the summary carries a bracketed tag.
        /// </summary>
        public static DitaText AW_FehlendesVakuumVentil() => new DitaText(
            "No hay válvula de vacío en el recorrido del flujo. [ACO]",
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
        <p class=""p"">{"No hay válvula de vacío en el paso de caudal."}</p>
    </div>
  </body>
</html>",
            "AW_FehlendesVakuumVentil");

        /// <summary>
        /// Inserts maxDuekerAbstand into the summary as given, while the detail paragraph appends a
        /// literal "m" directly after it. For example, "20" gives "cada 20 en los colectores" and
        /// "cada 20m." The nested string is interpolated, so the value appears in both places.
        /// </summary>
        public static DitaText AW_FehlendeTransportTasche(string maxDuekerAbstand) => new DitaText(
            $"Las bolsas de transporte deben preverse al menos cada {maxDuekerAbstand} en los colectores. [ACO]",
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
        <p class=""p"">{$"Para evitar que el condensado se devuelva, deben preverse bolsas de transporte cada {maxDuekerAbstand}m."}</p>
    </div>
  </body>
</html>",
            "AW_FehlendeTransportTasche");

        /// <summary>
        /// Takes no parameters. The summary states that nominal size NS is needed to design the
        /// grease separator, and the detail asks the user to enter it in the component properties.
        /// </summary>
        public static DitaText AW_FettabscheiderNenngroesseNsFehlt() => new DitaText(
            "El tamaño nominal NS es necesario para diseñar el separador de grasas.",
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
        <p class=""p"">{"Por favor, introduzca el tamaño nominal NS en las propiedades del componente."}</p>
    </div>
  </body>
</html>",
            "AW_FettabscheiderNenngroesseNsFehlt");

        /// <summary>
        /// Uses freifläche twice, in single quotes each time: once in the summary stating that the
        /// open area has no drain, and once in the detail asking the user to add one. For example,
        /// "Hof" appears as 'Hof' in both texts.
        /// </summary>
        public static DitaText AW_FreiflächenMitAbflusswirksamerLeistungValidierung(string freifläche) => new DitaText(
            $"El espacio abierto '{freifläche}' con capacidad de desagüe no tiene desagüe.",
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
        <p class=""p"">{$"Añada un desagüe al espacio abierto '{freifläche}'."}</p>
    </div>
  </body>
</html>",
            "AW_FreiflächenMitAbflusswirksamerLeistungValidierung");

        /// <summary>
        /// Takes no parameters. The summary requires a slope above 0° for sizing the section. The
        /// detail lists system-limit checks to make instead, such as disallowed horizontal
        /// direction changes, offset length and maximum flow. This is the last factory method in
        /// this part of the class.
        /// </summary>
        public static DitaText AW_Gefaelle0UndNichtSuperTube() => new DitaText(
            "Para el diseño de la sección se requiere una pendiente superior a 0°.",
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
        <p class=""p"">{"Compruebe si se han sobrepasado los límites del sistema Geberit Silent-Pro SuperTube, por ejemplo, si hay cambios de dirección horizontales no autorizados, si se ha respetado la longitud del retardo de bajada o si se ha sobrepasado el caudal máximo según la normativa Geberit."}</p>
    </div>
  </body>
</html>",
            "AW_Gefaelle0UndNichtSuperTube");
    }
}
