/*
 * Builds Spanish-language DitaText messages that report rule violations and calculation failures
 * in pipe sizing, circulation circuits, generator groups and component selection. Each static
 * method is an independent factory with no shared state, so calls can come in any order, and every
 * call constructs a new DitaText. Every method passes three values to the DitaText constructor: a
 * one-line summary, a complete HTML page whose body holds one explanatory paragraph, and a string
 * literal identical to the method's own name. Methods with parameters take preformatted strings
 * and splice them into the summary and sometimes into the paragraph, so units, number formatting
 * and rounding are left to the caller.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports that dynamic valves must not be connected in series. The HTML paragraph gives
        /// the reason: no airflow or differential-pressure regulator may be placed upstream of an
        /// airflow-controlled thermostatic valve, because the valves influence each other.
        /// </summary>
        public static DitaText DynamischeVentileDuerfenNichtInReiheGeschaltetWerden()
        {
            // The HTML argument is a verbatim interpolated string, and the same template is used
            // throughout this class. Doubled quotes become single quotes in the output. The CSS
            // rule's braces are written as {{ and }} so that the interpolation parser emits
            // literal braces instead of reading them as holes; any copy of the template without
            // this doubling fails to compile. The string begins with a line break before <html>.
            // The paragraph text enters through a hole holding a constant literal, which gives the
            // same output as writing the text inline.
            return new DitaText(
                "Las válvulas dinámicas no deben conectarse en serie.",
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
        <p class=""p"">{"No se puede instalar ningún regulador de caudal de aire o de presión diferencial antes de una válvula termostática controlada por caudal de aire. Las válvulas se influyen mutuamente."}</p>
    </div>
  </body>
</html>", "DynamischeVentileDuerfenNichtInReiheGeschaltetWerden");
        }
        /// <summary>
        /// Reports that no pipe has a nominal diameter at least as large as the one required for
        /// the given connection value. duWert and mindestNennweite are joined by a single space, so
        /// with A and B the summary ends with "valor de conexión A B.". The HTML paragraph does not
        /// repeat either value. It asks the user to check the connection value or to select pipe
        /// series that contain the required diameter or a larger one.
        /// </summary>
        public static DitaText EALmitFestemDuNichtKorrektDimensioniert(string duWert, string mindestNennweite)
        {
            // The paragraph hole holds a nested $@ string with no holes of its own, so it adds
            // fixed text only.
            return new DitaText(
                $@"No hay ninguna tubería disponible cuyo diámetro nominal sea mayor o igual que el diámetro nominal requerido para el valor de conexión {duWert} {mindestNennweite}.",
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
        <p class=""p"">{$@"Por favor, compruebe el valor de conexión especificado o seleccione series de tuberías en las opciones que contengan el diámetro nominal requerido (o mayor)."}</p>
    </div>
  </body>
</html>",  "EALmitFestemDuNichtKorrektDimensioniert");
        }
        /// <summary>
        /// Reports that a pressure regulation unit may be fed by only one pressure stage. The
        /// summary and the paragraph are separate literals with the same sentence, so editing one
        /// does not change the other.
        /// </summary>
        public static DitaText EineDruckregulierungseinheitDarfNurVonEinerDruckstufeVersorgtWerden()
        {
            return new DitaText(
                "Una unidad de regulación de presión sólo puede ser alimentada por una etapa de presión.",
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
        <p class=""p"">{"Una unidad de regulación de presión sólo puede ser alimentada por una etapa de presión."}</p>
    </div>
  </body>
</html>", "EineDruckregulierungseinheitDarfNurVonEinerDruckstufeVersorgtWerden");
        }
        /// <summary>
        /// Reports that a PWH section must not contain a circulation pump. The wording is identical
        /// in the summary and in the paragraph.
        /// </summary>
        public static DitaText EinePWHTeilstreckeDarfKeineZirkulationspumpeEnthalten()
        {
            return new DitaText(
                "Una sección PWH no debe contener una bomba de circulación.",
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
        <p class=""p"">{"Una sección PWH no debe contener una bomba de circulación."}</p>
    </div>
  </body>
</html>", "EinePWHTeilstreckeDarfKeineZirkulationspumpeEnthalten");
        }
        /// <summary>
        /// Reports that a circulation pipe must not contain any pressure-regulating component. The
        /// same sentence is used for the summary and for the HTML paragraph.
        /// </summary>
        public static DitaText EineZirkulationsleitungDarfKeineDruckregulierendenBauteileEnthalten()
        {
            return new DitaText(
                "Una tubería de circulación no debe contener ningún componente regulador de presión.",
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
        <p class=""p"">{"Una tubería de circulación no debe contener ningún componente regulador de presión."}</p>
    </div>
  </body>
</html>", "EineZirkulationsleitungDarfKeineDruckregulierendenBauteileEnthalten");
        }
        /// <summary>
        /// Reports that a single-chamber manifold cannot be connected to two different media at the
        /// same time. No values are spliced in, so every call yields the same texts.
        /// </summary>
        public static DitaText EinkammernVerteilerHatKeinEindeutigesMedium()
        {
            return new DitaText(
                "Un colector de una sola cámara no puede estar conectado a dos medios diferentes al mismo tiempo.",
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
        <p class=""p"">{"Un colector de una sola cámara no puede estar conectado a dos medios diferentes al mismo tiempo."}</p>
    </div>
  </body>
</html>", "EinkammernVerteilerHatKeinEindeutigesMedium");
        }
        /// <summary>
        /// Reports that an injection valve can only be used together with a bypass circuit. Unlike
        /// most methods here, the paragraph is written directly into the template rather than
        /// through a hole. It asks the user to check the intended use and the installation
        /// situation instead of repeating the summary.
        /// </summary>
        public static DitaText EinspritzventilAusserhalbVonBypass()
        {
            return new DitaText(
                "Una válvula de inyección sólo puede utilizarse en combinación con un circuito de derivación.",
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
        <p class=""p"">Por favor, compruebe el uso previsto y la situación de la instalación.</p>
    </div>
  </body>
</html>", "EinspritzventilAusserhalbVonBypass");
        }
        /// <summary>
        /// Reports that a bypass circuit was recognised and asks for an injection valve to be
        /// added. The instruction is already part of the summary, and the paragraph repeats it word
        /// for word.
        /// </summary>
        public static DitaText EinspritzventilFehltInBypass()
        {
            return new DitaText(
                "Se ha reconocido un circuito de derivación. Por favor, añada una válvula de inyección.",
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
        <p class=""p"">{"Se ha reconocido un circuito de derivación. Por favor, añada una válvula de inyección."}</p>
    </div>
  </body>
</html>", "EinspritzventilFehltInBypass");
        }
        /// <summary>
        /// Reports that no pipe reaches the nominal diameter of a connection. anschlussNennweite
        /// appears only in the summary, right before the final period, so DN 40 yields "de la
        /// conexión DN 40.". The paragraph asks the user to choose pipe series that contain the
        /// connection diameter of the connected drainage objects, or a larger one.
        /// </summary>
        public static DitaText EinzelanschlussLeitungNichtKorrektDimensioniert(string anschlussNennweite)
        {
            return new DitaText(
                $@"No está disponible ninguna tubería cuyo diámetro nominal sea mayor o igual que el diámetro nominal de la conexión {anschlussNennweite}.",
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
        <p class=""p"">{$@"Por favor, seleccione en las opciones series de tuberías que contengan el diámetro nominal de conexión (o mayor) de los objetos de drenaje conectados."}</p>
    </div>
  </body>
</html>", "EinzelanschlussLeitungNichtKorrektDimensioniert");
        }
        /// <summary>
        /// Reports that a circulation circuit may contain only one pump. Anzahl_Pumpen is a string,
        /// so the caller converts the count; 3 yields "(encontrado: 3).". The count appears only in
        /// the summary, and the paragraph asks the user to remove the extra pumps.
        /// </summary>
        public static DitaText EinZirkulationskreisDarfNurEinePumpeEnthalten(string Anzahl_Pumpen)
        {
            return new DitaText(
                $@"Un circuito de circulación sólo puede contener una bomba (encontrado: {Anzahl_Pumpen}).",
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
        <p class=""p"">{$@"Por favor, elimine las bombas insertadas adicionalmente."}</p>
    </div>
  </body>
</html>",  "EinZirkulationskreisDarfNurEinePumpeEnthalten");
        }
        /// <summary>
        /// Same count placement as the plain one-pump message, with a second sentence stating that
        /// the flat transfer station already contains a pump. The paragraph is identical to that
        /// method's paragraph, so both cases give the user the same remedy text.
        /// </summary>
        public static DitaText EinZirkulationskreisMitThermoStationEnthaeltBereitsEinePumpe(string Anzahl_Pumpen)
        {
            return new DitaText(
                $@"Un circuito de circulación sólo puede contener una bomba (encontrado: {Anzahl_Pumpen}). Tenga en cuenta que la estación de transferencia plana ya contiene una bomba.",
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
        <p class=""p"">{$@"Por favor, elimine las bombas insertadas adicionalmente."}</p>
    </div>
  </body>
</html>", "EinZirkulationskreisMitThermoStationEnthaeltBereitsEinePumpe");
        }
        /// <summary>
        /// Reports that the maximum draw-off flow only reaches a lower comfort class. The four
        /// strings fill the summary in parameter order: the class reached now, the class that would
        /// be possible, the flow needed for it, and the current flow. For example, B, A, 0.3 l/s
        /// and 0.2 l/s give "...permite la clase de confort B. La clase de confort A es posible con
        /// ... 0.3 l/s (actualmente: 0.2 l/s).".
        /// </summary>
        public static DitaText EntnahmeKleinerAlsMöglicheKomfortklassen(string aktuellekomfortklasse, string ausstosszeitkomfortklasse, string ausstosszeitkomfortklassenvolumenstrom, string aktuellervolumenstrom)
        {
            // The nested verbatim literal in the paragraph keeps its leading spaces and line
            // breaks, and it places a <ul> with two remedies (raise the design flow, raise the
            // available draw-off pressure) inside the <p>.
            return new DitaText(
                $@"El caudal de extracción máximo permite la clase de confort {aktuellekomfortklasse}. La clase de confort {ausstosszeitkomfortklasse} es posible con un caudal de volumen de extracción de {ausstosszeitkomfortklassenvolumenstrom} (actualmente: {aktuellervolumenstrom}).",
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
        <p class=""p"">{$@"       Por favor, aumente el caudal de extracción en:       <ul>
  <li>Aumentando el caudal de cálculo</li>
  <li>Aumentando la presión de extracción disponible</li>
</ul>"}</p>
    </div>
  </body>
</html>", "EntnahmeKleinerAlsMöglicheKomfortklassen");
        }
        /// <summary>
        /// Reports that the calculation is being recalculated because the format of the saved
        /// result has changed. optionaleDetails is appended directly after the period with no
        /// separator. An empty string, or null, which C# interpolation renders as empty, leaves the
        /// bare sentence. A value with a leading space, such as " X", yields "...ha cambiado. X".
        /// The same text fills both the summary and the paragraph.
        /// </summary>
        public static DitaText ErgebnisKonnteNichtGeladenWerden(string optionaleDetails)
        {
            return new DitaText(
                $@"El cálculo se recalcula porque el formato del resultado guardado ha cambiado.{optionaleDetails}",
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
        <p class=""p"">{$@"El cálculo se recalcula porque el formato del resultado guardado ha cambiado.{optionaleDetails}"}</p>
    </div>
  </body>
</html>", "ErgebnisKonnteNichtGeladenWerden");
        }
        /// <summary>
        /// Reports that the first flow path cannot be sized, followed by Fehlermeldung after a
        /// colon and a space. The summary uses a regular $ string and the paragraph uses a nested
        /// $@ one. The text contains no backslashes or quotes, so both produce the same sentence.
        /// </summary>
        public static DitaText ErsterFliesswegNichtDimensionierbar(string Fehlermeldung)
        {
            return new DitaText(
                $"Primer caudal no dimensionable: {Fehlermeldung}",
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
        <p class=""p"">{$@"Primer caudal no dimensionable: {Fehlermeldung}"}</p>
    </div>
  </body>
</html>", "ErsterFliesswegNichtDimensionierbar");
        }
        /// <summary>
        /// Reports that the output of every generator must be specified. The paragraph words the
        /// units as producers and adds an instruction to enter the output of all producers in the
        /// group. No values are passed, so the caller cannot name which unit lacks an output.
        /// </summary>
        public static DitaText ErzeugergruppeAbgabeleistungenFehlen()
        {
            return new DitaText(
                " Se debe especificar la salida de cada generador.",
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
        <p class=""p"">{"Se debe especificar la salida de cada productor. Indique la salida de todos los productores del grupo."}</p>
    </div>
  </body>
</html>", "ErzeugergruppeAbgabeleistungenFehlen");
        }
        /// <summary>
        /// Reports that the generators must not use different fluids. The paragraph adds the
        /// remedy: specify the same fluid for all of them.
        /// </summary>
        public static DitaText ErzeugergruppeFluideUnterschiedlich()
        {
            return new DitaText(
                "Los productores no deben tener fluidos diferentes.",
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
        <p class=""p"">{"Los generadores no deben tener fluidos diferentes. Especifique el mismo fluido para los generadores."}</p>
    </div>
  </body>
</html>", "ErzeugergruppeFluideUnterschiedlich");
        }
        /// <summary>
        /// Reports that there is no hydraulic separator, buffer tank or heat exchanger between the
        /// producer group and the consumer. The wording is identical in the summary and in the
        /// paragraph.
        /// </summary>
        public static DitaText ErzeugergruppeHydraulischeTrennungFehlt()
        {
            return new DitaText(
                "No hay separador hidráulico, depósito de inercia ni intercambiador de calor entre el grupo productor y el consumidor.",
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
        <p class=""p"">{"No hay separador hidráulico, depósito de inercia ni intercambiador de calor entre el grupo productor y el consumidor."}</p>
    </div>
  </body>
</html>", "ErzeugergruppeHydraulischeTrennungFehlt");
        }
        /// <summary>
        /// Reports that the heating or cooling output of a single generator cannot supply the
        /// largest consumer. Both strings are placed in parentheses, in the same positions, in the
        /// summary and in the paragraph. The order is generator output first and consumer output
        /// second.
        /// </summary>
        public static DitaText ErzeugergruppeQAbgabeZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            return new DitaText(
                $"La potencia del generador de frío/calor ({erzeugerLeistungInkW}) no es suficiente para abastecer al mayor consumidor ({verbraucherLeistungInkW}).",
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
        <p class=""p"">{$@"La potencia del generador de frío/calor ({erzeugerLeistungInkW}) no es suficiente para abastecer al mayor consumidor ({verbraucherLeistungInkW})."}</p>
    </div>
  </body>
</html>", "ErzeugergruppeQAbgabeZuKlein");
        }
        /// <summary>
        /// Reports that the combined output of the producer group cannot supply the largest
        /// consumer. The parameters have the same order as in the single-generator check, so 40 kW
        /// and 55 kW yield "...productores (40 kW) ... consumidor (55 kW)."; swapping the arguments
        /// swaps the figures in the text.
        /// </summary>
        public static DitaText ErzeugergruppeSummeQAbgabeZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            return new DitaText(
                $"La producción del grupo de productores ({erzeugerLeistungInkW}) no es suficiente para abastecer al mayor consumidor ({verbraucherLeistungInkW}).",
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
        <p class=""p"">{$@"La producción del grupo de productores ({erzeugerLeistungInkW}) no es suficiente para abastecer al mayor consumidor ({verbraucherLeistungInkW})."}</p>
    </div>
  </body>
</html>", "ErzeugergruppeSummeQAbgabeZuKlein");
        }
        /// <summary>
        /// Reports that flow temperatures within one hydraulic section must be identical. The
        /// paragraph adds a request to check the flow temperatures at mixers and generators.
        /// </summary>
        public static DitaText ErzeugergruppeVorlauftemperaturenUnterschiedlich()
        {
            return new DitaText(
                "Las temperaturas de flujo dentro de una sección hidráulica deben ser idénticas.",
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
        <p class=""p"">{"Las temperaturas de flujo dentro de una sección hidráulica deben ser idénticas. Compruebe las temperaturas de flujo en mezcladores y generadores."}</p>
    </div>
  </body>
</html>", "ErzeugergruppeVorlauftemperaturenUnterschiedlich");
        }
        /// <summary>
        /// Reports that no hydraulic circuit can be formed, because the return path does not start
        /// at a flow section of the same heat or cold generator.
        /// </summary>
        public static DitaText EsGibtKeinenHeizungsvorlaufDerMitDieserRuecklaufTeilstreckeVerbundenIst()
        {
            return new DitaText(
                "No se puede formar un circuito hidráulico, ya que el flujo de retorno no comienza en una sección de flujo del mismo generador de calor o frío.",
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
        <p class=""p"">{"No se puede formar un circuito hidráulico, ya que el flujo de retorno no comienza en una sección de flujo del mismo generador de calor o frío."}</p>
    </div>
  </body>
</html>", "EsGibtKeinenHeizungsvorlaufDerMitDieserRuecklaufTeilstreckeVerbundenIst");
        }
        /// <summary>
        /// Reports that this chilled-water circulation section has no chilled-water line from the
        /// same chiller connected to it.
        /// </summary>
        public static DitaText EsGibtKeinenKaltwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst()
        {
            return new DitaText(
                "En esta sección de circulación de agua enfriada no hay ningún conducto de agua enfriada del mismo enfriador de agua enfriada conectado.",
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
        <p class=""p"">{"En esta sección de circulación de agua enfriada no hay ningún conducto de agua enfriada del mismo enfriador de agua enfriada conectado."}</p>
    </div>
  </body>
</html>", "EsGibtKeinenKaltwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst");
        }
        /// <summary>
        /// The text shown states that a circulation circuit must begin with a layer connector. That
        /// wording is what the user sees, whatever the method name suggests.
        /// </summary>
        public static DitaText EsGibtKeinenWarmwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst()
        {
            return new DitaText(
                "El circuito de circulación debe comenzar con un conector de capa.",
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
        <p class=""p"">{"El circuito de circulación debe comenzar con un conector de capa."}</p>
    </div>
  </body>
</html>", "EsGibtKeinenWarmwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst");
        }
        /// <summary>
        /// Reports that no connection to a pipe or component connection could be found. The three
        /// strings fill the summary in parameter order: the target connection name, the component,
        /// then that component's connection. The paragraph lists two things to check, the pipe
        /// sequence and the component's product sequence. Like the comfort-class message, it puts a
        /// &lt;ul&gt; inside the &lt;p&gt;.
        /// </summary>
        public static DitaText EsKannKeinAdapterAufRohrOderBauteilErmitteltWerden(string RohrOderBauteilAnschlussName, string Bauteil, string Anschluss)
        {
            return new DitaText(
                $@"No se puede determinar ninguna conexión con {RohrOderBauteilAnschlussName} para el componente {Bauteil} con la conexión {Anschluss}.",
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
        <p class=""p"">{$@"Por favor, compruebe    <ul>
  <li>la secuencia de tuberías</li>
  <li>la secuencia de productos del componente</li>
</ul>"}</p>
    </div>
  </body>
</html>", "EsKannKeinAdapterAufRohrOderBauteilErmitteltWerden");
        }
        /// <summary>
        /// Reports that no chilled-water circulation circuit can be created, because the
        /// circulation does not start at a chilled-water section of the same chiller.
        /// </summary>
        public static DitaText EsKannKeinKaltwasserZirkulationsKreisGebildetWerden()
        {
            return new DitaText(
                "No se puede crear ningún circuito de circulación, ya que la circulación no comienza en una sección de agua fría del mismo refrigerador de agua fría.",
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
        <p class=""p"">{"No se puede crear ningún circuito de circulación, ya que la circulación no comienza en una sección de agua fría del mismo refrigerador de agua fría."}</p>
    </div>
  </body>
</html>", "EsKannKeinKaltwasserZirkulationsKreisGebildetWerden");
        }
        /// <summary>
        /// Hot-water counterpart of the chilled-water circuit message. It states that circulation
        /// must start at a hot-water section of the same domestic hot water heater.
        /// </summary>
        public static DitaText EsKannKeinWarmwasserZirkulationsKreisGebildetWerden()
        {
            return new DitaText(
                "No se puede crear ningún circuito de circulación, ya que la circulación no comienza en una sección de agua caliente del mismo calentador de ACS.",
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
        <p class=""p"">{"No se puede crear ningún circuito de circulación, ya que la circulación no comienza en una sección de agua caliente del mismo calentador de ACS."}</p>
    </div>
  </body>
</html>", "EsKannKeinWarmwasserZirkulationsKreisGebildetWerden");
        }
        /// <summary>
        /// Reports that no unit of the named kind has a pressure loss below the allowed maximum at
        /// the design flow. Apparat is wrapped in single quotes. All three strings appear in both
        /// the summary and the paragraph, in parameter order.
        /// </summary>
        public static DitaText EsKonnteKeinApparatGefundenWerdenDessenDruckverlustKleinGenugIst(string Apparat, string Auslegungsvolumenstrom, string maximal_zulaessige_Druckdifferenz)
        {
            return new DitaText(
                $@"No se ha podido encontrar ningún '{Apparat}' cuya pérdida de carga con un caudal volumétrico máximo de {Auslegungsvolumenstrom} sea inferior a {maximal_zulaessige_Druckdifferenz}.",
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
        <p class=""p"">{$@"No se ha podido encontrar ningún '{Apparat}' cuya pérdida de carga con un caudal volumétrico máximo de {Auslegungsvolumenstrom} sea inferior a {maximal_zulaessige_Druckdifferenz}."}</p>
    </div>
  </body>
</html>", "EsKonnteKeinApparatGefundenWerdenDessenDruckverlustKleinGenugIst");
        }
        /// <summary>
        /// Reports that no fire protection collar exists for the given nominal size. The text
        /// already supplies the DN prefix, so 50 yields "diámetro nominal DN 50.". The paragraph
        /// asks the user to match the collar's nominal width to the TS nominal width.
        /// </summary>
        public static DitaText EsKonnteKeinePassendeBrandSchutzManschetteErmitteltWerden(string tsDn)
        {
            return new DitaText(
                $@"No hay manguito de protección contra incendios disponible para el diámetro nominal DN {tsDn}.",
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
        <p class=""p"">{$@"Por favor, ajuste la anchura nominal del manguito de protección contra incendios a la anchura nominal TS."}</p>
    </div>
  </body>
</html>",  "EsKonnteKeinePassendeBrandSchutzManschetteErmitteltWerden");
        }
        /// <summary>
        /// Reports that no pump delivers the required pressure difference at the given volume flow.
        /// Both strings are inserted unchanged into the summary and the paragraph, so any unit must
        /// already be part of them, as the second parameter's name indicates for the flow.
        /// </summary>
        public static DitaText EsKonnteKeinePassendePumpeErmitteltWerden(string Druckdifferenz, string VolumenstromMitEinheit)
        {
            return new DitaText(
                $@"No se ha podido encontrar ninguna bomba adecuada que genere una diferencia de presión de {Druckdifferenz} con el caudal volumétrico {VolumenstromMitEinheit}.",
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
        <p class=""p"">{$@"No se ha podido encontrar ninguna bomba adecuada que genere una diferencia de presión de {Druckdifferenz} con el caudal volumétrico {VolumenstromMitEinheit}."}</p>
    </div>
  </body>
</html>", "EsKonnteKeinePassendePumpeErmitteltWerden");
        }
    }
}
