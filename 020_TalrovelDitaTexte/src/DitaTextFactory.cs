/*
 * Builds the `DitaText` messages for validation findings in piping and drainage calculations: pipe
 * sizing, drainage areas, article numbers and component placement. Each factory method creates one
 * new `DitaText` from three parts. The first is a short Spanish message passed as `es`, with the
 * caller's string arguments interpolated into it. The second is an HTML page made by inserting a
 * detail sentence into `HtmlTextFormatString`. The third is the method's own name, passed as
 * `germanText`. The detail sentence either repeats the short message or gives a different hint, so
 * the two parts of one `DitaText` can differ, and some parameters appear only in the short
 * message. The methods share no state apart from the constant template, so they can be called in
 * any order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    /// <summary>
    /// Provides methods for creating DitaText.
    /// </summary>
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Composite format template with a single `{0}` item, which `string.Format` replaces with
        /// the detail sentence inside the paragraph. The CSS braces are doubled as `{{ }}` so that
        /// `Format` outputs literal braces. A single brace there would make every call throw
        /// `FormatException`. Callers interpolate their parameters first and pass the result as the
        /// argument, not as part of the format, so braces inside a component name are not parsed.
        /// Because the verbatim literal starts with a line break, each generated page begins with a
        /// newline. Example: `"Sustituya la válvula..."` yields `&lt;p class="p"&gt;Sustituya la
        /// válvula...&lt;/p&gt;` in the body.
        /// </summary>
        private const string HtmlTextFormatString = @"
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
</html>";

        // 10949096: MAG: Absperrung zischen MAG und Wärmeerzeuger verhindert die korrekte Berechnung
        public static DitaText AbsperrungVorMag(string bauteilName)
            => new DitaText(
                        es: $"La tubería de alimentación de un vaso de expansión de membrana no debe contener ningún componente del tipo '{bauteilName}'.",
                        format: string.Format(HtmlTextFormatString,
                        $@"Esto se aplica en particular a los MAG asignados a un generador térmico."),
                        germanText: "AbsperrungVorMag");

        // 10949096: MAG: Absperrung zischen MAG und Wärmeerzeuger verhindert die korrekte Berechnung
        public static DitaText AbsperrungVorSicherheitsVentil(string bauteilName)
            => new DitaText(
                        es: $"La línea de alimentación a una válvula de seguridad no debe contener un componente del tipo '{bauteilName}'.",
                        format: string.Format(HtmlTextFormatString,
                        $@"La línea de alimentación a una válvula de seguridad no debe contener un componente del tipo '{bauteilName}'."),
                        germanText: "AbsperrungVorSicherheitsVentil");

        /// <summary>
        /// `Faktor` is inserted exactly as given, followed by a literal `%`, so callers pass an
        /// already formatted percentage. For example, `"80"` produces `"...inferior al 100%
        /// (80%)."` This method only formats the text and does not check that the value is actually
        /// below 100. The same sentence is used for the short message and for the HTML detail.
        /// </summary>
        public static DitaText AbwasserFaktorGleichzeitigkeitKleiner100(string Faktor)
            => new DitaText(
                es: $"El valor con el que se calculan los flujos volumétricos de los distintos tipos de utilización es inferior al 100% ({Faktor}%).",
                format: string.Format(HtmlTextFormatString,
                $@"El valor con el que se calculan los flujos volumétricos de los distintos tipos de utilización es inferior al 100% ({Faktor}%)."),
                germanText: "AbwasserFaktorGleichzeitigkeitKleiner100");

        // 12529054 DLN Konstantdruckberechung
        public static DitaText AlleInEineDruckregulierungseinheitEingehendenFliesswegeMuessenVomDemSelbenStartbauteilVersorgtWerden()
            => new DitaText(
                es: "Todas las vías de flujo que entran en una unidad de regulación de presión deben ser alimentadas por el mismo componente de partida.",
                format: string.Format(HtmlTextFormatString,
                "Todas las vías de flujo que entran en una unidad de regulación de presión deben ser alimentadas por el mismo componente de partida."),
                germanText: "AlleInEineDruckregulierungseinheitEingehendenFliesswegeMuessenVomDemSelbenStartbauteilVersorgtWerden");

        // BIM-219
        public static DitaText AltesHeizflaechenSymbol()
            => new DitaText(
                es: "Símbolo de superficie de calefacción obsoleto. Por favor, elimine el símbolo y vuelva a insertarlo manualmente.",
                format: string.Format(HtmlTextFormatString,
                "Símbolo de superficie de calefacción obsoleto. Por favor, elimine el símbolo y vuelva a insertarlo manualmente."),
                germanText: "AltesHeizflaechenSymbol");

        // 12565618
        public static DitaText AnschlussDarfNichtAnAnderenAnschlussAngeschlossenWerden(string Anschluss1, string Anschluss2)
            => new DitaText(
                es: $"{Anschluss1} no debe conectarse a {Anschluss2}.",
                format: string.Format(HtmlTextFormatString,
                $@"{Anschluss1} no debe conectarse a {Anschluss2}."),
                germanText: "AnschlussDarfNichtAnAnderenAnschlussAngeschlossenWerden");

        // BIM-10675
        public static DitaText AnschlussleitungsLaengeHydrantS()
            => new DitaText(
                es: "La línea de suministro individual al hidrante de pared tipo S es más larga que 10 x DN [DIN 1988-600 | Figura A.3]",
                format: string.Format(HtmlTextFormatString,
                "        Para evitar agua estancada, esta tubería debe acortarse modificando el diseño de la instalación de agua potable (\"haciendo un bucle\" en la tubería de subida/distribución de acuerdo con DIN 1988-600, Fig. A.3)    "),
                germanText: "AnschlussleitungsLaengeHydrantS");

        // 12593798: fix DLN viatherm nodes
        public static DitaText ApparatInZirkulationsteilstreckeWirdNichtUnterstuetzt(string apparat)
            => new DitaText(
                es: $"Aparato no autorizado en la tubería de circulación ('{apparat}').",
                format: string.Format(HtmlTextFormatString,
                $@"No se admiten aparatos en la tubería de circulación para evitar pérdidas de presión innecesarias."),
                germanText: "ApparatInZirkulationsteilstreckeWirdNichtUnterstuetzt");

        // 10544966: Artikelnummer kann nicht ermittelt werden
        public static DitaText ArtikelnummerKannNichtBestimmtWerdenWeilDasProduktNichtGenauGenugSpezifiziertIst()
            => new DitaText(
                es: "El número de artículo no puede determinarse porque el producto no se especifica con suficiente precisión.",
                format: string.Format(HtmlTextFormatString,
                "El número de artículo no puede determinarse porque el producto no se especifica con suficiente precisión."),
                germanText: "ArtikelnummerKannNichtBestimmtWerdenWeilDasProduktNichtGenauGenugSpezifiziertIst");

        // 10544966: Artikelnummer kann nicht ermittelt werden
        public static DitaText ArtikelnummerKannNichtBestimmtWerdenWeilKeinProduktMitDerTgaNummerExistiert()
            => new DitaText(
                es: "El número de artículo no puede determinarse ya que no existe ningún producto con el número TGA.",
                format: string.Format(HtmlTextFormatString,
                "El número de artículo no puede determinarse ya que no existe ningún producto con el número TGA."),
                germanText: "ArtikelnummerKannNichtBestimmtWerdenWeilKeinProduktMitDerTgaNummerExistiert");

        // 10544966: Artikelnummer kann nicht ermittelt werden
        public static DitaText ArtikelnummerKonnteNichtAusVdiBestimmtWerden(string ProduktLink)
            => new DitaText(
                es: $"No se ha podido determinar el número de artículo. No hay ningún número de artículo almacenado en el registro de datos VDI para {ProduktLink}.",
                format: string.Format(HtmlTextFormatString,
                $"No se ha podido determinar el número de artículo. No hay ningún número de artículo almacenado en el registro de datos VDI para {ProduktLink}."),
                germanText: "ArtikelnummerKonnteNichtAusVdiBestimmtWerden");

        // 10544966: Artikelnummer kann nicht ermittelt werden
        public static DitaText ArtikelnummerKonnteNichtEindeutigBestimmtWerden(string ProduktLink)
            => new DitaText(
                es: $"No se ha podido determinar el número de artículo. No se ha encontrado ningún registro de datos TGA único para {ProduktLink}.",
                format: string.Format(HtmlTextFormatString,
                $"No se ha podido determinar el número de artículo. No se ha encontrado ningún registro de datos TGA único para {ProduktLink}."),
                germanText: "ArtikelnummerKonnteNichtEindeutigBestimmtWerden");

        // 12555924
        public static DitaText AutoTeilstreckeAlsLetzteFliesswegTeilstrecke()
            => new DitaText(
                es: "Paso de caudal no válido. En particular, no se puede determinar el medio del último tramo del recorrido del flujo.",
                format: string.Format(HtmlTextFormatString,
                "Paso de caudal no válido. En particular, no se puede determinar el medio del último tramo del recorrido del flujo."),
                germanText: "AutoTeilstreckeAlsLetzteFliesswegTeilstrecke");

        // 10530352: Prüfung RW-Flächen
        public static DitaText AW_AblaufeFlaecheAnEinKanal(string entwässerungsflächenName)
            => new DitaText(
                es: $"Todos los desagües del área de drenaje '{entwässerungsflächenName}' deben desaguar en un canal común.",
                format: string.Format(HtmlTextFormatString,
                $"Todos los desagües de un área deben drenarse en un canal común. Si esto no es posible, divida el área en varias zonas."),
                germanText: "AW_AblaufeFlaecheAnEinKanal");

        // 10530352: Prüfung RW-Flächen
        public static DitaText AW_AlleAblaeufeInDenselbenRueckhalteraum(string entwässerungsflächenName)
            => new DitaText(
                es: $"Todos los desagües del área de drenaje '{entwässerungsflächenName}' deben desembocar en la misma área de retención de aguas pluviales.",
                format: string.Format(HtmlTextFormatString,
                $"Si un desagüe de un área de drenaje desemboca en un área de retención de aguas pluviales, entonces todos los demás desagües del área de drenaje también deben desembocar en la misma área de retención de aguas pluviales."),
                germanText: "AW_AlleAblaeufeInDenselbenRueckhalteraum");

        // 13033452
        public static DitaText AW_AnlaufBedingungMitSimulationNichtErfuellt(string rohrNennweite, string verfügbarerAnlaufVolumenstrom, string qaMin)
            => new DitaText(
                es: $"La tubería seleccionada en DN {rohrNennweite} no cumple la condición de arranque. El caudal de arranque disponible {verfügbarerAnlaufVolumenstrom} debe ser superior a QAₘᵢₙ = {qaMin}. [DIN 1986-100 | Apartado 14.3.5]",
                format: string.Format(HtmlTextFormatString,
                $"La tubería seleccionada en DN {rohrNennweite} no cumple la condición de arranque. El caudal de arranque disponible {verfügbarerAnlaufVolumenstrom} debe ser superior a QAₘᵢₙ = {qaMin}."),
                germanText: "AW_AnlaufBedingungMitSimulationNichtErfuellt");

        // 10537939
        public static DitaText AW_AnlaufBedingungNichtErfuellt(string rohrNennweite, string qaVorh, string qaMinPlus20Percent)
            => new DitaText(
                es: $"La tubería seleccionada en DN{rohrNennweite} no cumple la condición de arranque para el drenaje a presión: QAᵥₒᵣₕ = {qaVorh} debe ser mayor que 1,2 * QAₘᵢₙ = {qaMinPlus20Percent}. [DIN 1986-100 | Apartado 14.3.5]",
                format: string.Format(HtmlTextFormatString,
                $@"       La condición de arranque QAᵥₒᵣₕ mayor que 1,2 * QAₘᵢₙ no se cumple para la tubería seleccionada.     "),
                germanText: "AW_AnlaufBedingungNichtErfuellt");

        // 10763728: Aw: Anschlussfreie Zone berücksichtigen
        public static DitaText AW_AnschlussfreieZoneNachBackFlip(string mindestLaengeAnschlussFrei, string anschlussFreiAktuell)
            => new DitaText(
                es: $"Después de un BackFlip, se requiere una \"zona libre de conexiones\" de al menos {mindestLaengeAnschlussFrei}m (actualmente: {anschlussFreiAktuell}m). [Geberit]",
                format: string.Format(HtmlTextFormatString,
                $@"No debe haber descarga durante al menos {mindestLaengeAnschlussFrei}m."),
                germanText: "AW_AnschlussfreieZoneNachBackFlip");

        // 12553789: Automatische Bauteile beim GAP: GAP nur auf den Entwässerungvenn, dem Abwasser und dem Lüftung Anzeigen
        public static DitaText AW_AnzahlKonvertiertVonSwNachLT(string count)
            => new DitaText(
                es: $"Las secciones fueron {count} convertidas de SW a LT.",
                format: string.Format(HtmlTextFormatString,
                $"Las secciones fueron {count} convertidas de SW a LT."),
                germanText: "AW_AnzahlKonvertiertVonSwNachLT");

        // 10397500
        public static DitaText AW_BauteilOhneFreiflaeche(string displayName)
            => new DitaText(
                es: $"El componente '{displayName}' no tiene asignada una superficie abierta.",
                format: string.Format(HtmlTextFormatString,
                $@"Los componentes sin un área abierta asignada se ignoran durante la validación de reflujo."),
                germanText: "AW_BauteilOhneFreiflaeche");

        // 10645719
        public static DitaText AW_BelueftungsventilZuKlein()
            => new DitaText(
                es: "La anchura nominal de la sección no debe ser mayor que las válvulas de ventilación disponibles.",
                format: string.Format(HtmlTextFormatString,
                "Compruebe la anchura nominal de la sección o sustituya la válvula de ventilación por un punto final de ventilación por encima del tejado."),
                germanText: "AW_BelueftungsventilZuKlein");

        // 10769431: Berücksichtigung der Betriebsdruckabhängigen Verlusten bei DLN und Entlüftungsventil
        public static DitaText AW_BelüftungsVentilAnHebeanlage()
            => new DitaText(
                es: "Las válvulas de ventilación no deben utilizarse para la ventilación de depósitos, por ejemplo, estaciones elevadoras. [DIN 1986-100 | Párr. 6.5.5]",
                format: string.Format(HtmlTextFormatString,
                "Sustituya la válvula de ventilación por un punto final de ventilación."),
                germanText: "AW_BelüftungsVentilAnHebeanlage");

        // 10753030: Warnung wenn 2 BT's in einem @Entw_Bauteilliste Parameter vorkommen
        public static DitaText AW_BottomTurnNichtLetztesBauteil()
            => new DitaText(
                es: "El BottomTurn debe ser el último componente de la bajante. [Geberit]",
                format: string.Format(HtmlTextFormatString,
                "El BottomTurn debe ir seguido de una sección horizontal antes de poder descargarse en una tubería colectora."),
                germanText: "AW_BottomTurnNichtLetztesBauteil");

        // 10530418: Prüfung RW-Leitung
        public static DitaText AW_DachablaufOhneDachflaeche()
            => new DitaText(
                es: "El proceso no está asignado a un área y no tiene un proceso objetivo definido.",
                format: string.Format(HtmlTextFormatString,
                "Por favor, asegúrese de que se especifica un tejado válido o un área abierta para el desagüe.      Alternativamente, se puede definir el drenaje objetivo del desagüe."),
                germanText: "AW_DachablaufOhneDachflaeche");

        // 10530418: Prüfung RW-Leitung
        public static DitaText AW_DachablaufOhneFlaeche()
            => new DitaText(
                es: "Drenaje sin especificación de área o drenaje objetivo definido.",
                format: string.Format(HtmlTextFormatString,
                "Por favor, asegúrese de que se especifica un área, ya sea en el desagüe o en el techo asignado o área abierta. Alternativamente, se puede especificar el desagüe objetivo del desagüe."),
                germanText: "AW_DachablaufOhneFlaeche");

        // 10530418: Prüfung RW-Leitung
        public static DitaText AW_DachablaufOhneSollAbfluss()
            => new DitaText(
                es: "No se puede determinar el drenaje objetivo de las aguas pluviales.",
                format: string.Format(HtmlTextFormatString,
                "Compruebe si la superficie asignada al desagüe tiene un coeficiente de escorrentía válido."),
                germanText: "AW_DachablaufOhneSollAbfluss");

        // 10794876 RÜP: Länge und Steigung Fallstränge überschreiten spezifizierten Bereich
        public static DitaText AW_DachablaufTsLaengeUnterschritten(string CurTsLänge, string MinTsLänge)
            => new DitaText(
                es: $"La longitud de sección de {CurTsLänge} es inferior a la longitud de sección mínima requerida de {MinTsLänge}.",
                format: string.Format(HtmlTextFormatString,
                $@"Ajuste la longitud de la sección o la altura de la salida del tejado."),
                germanText: "AW_DachablaufTsLaengeUnterschritten");

        // 10755910
        public static DitaText AW_DeckelGrößerRohrsohlePlusFrostfreieTiefe(string anzahlBauteile)
            => new DitaText(
                es: $"La base de la tubería no se encuentra en la zona libre de heladas para {anzahlBauteile} componente(s).",
                format: string.Format(HtmlTextFormatString,
                $@"Por favor, compruebe los valores de la altura de la cubierta y la profundidad libre de heladas."),
                germanText: "AW_DeckelGrößerRohrsohlePlusFrostfreieTiefe");

        // 10697400 Freiflächen Fehlerprüfung
        public static DitaText AW_DeckelKleinerRse(string bauteil, string freiflächenId)
            => new DitaText(
                es: $"El componente '{bauteil}' se planificó en la zona no inundable '{freiflächenId}' y se encuentra por debajo del nivel de reflujo.",
                format: string.Format(HtmlTextFormatString,
                $@"Por favor, traslade el componente a una zona inundable sin daños o ajuste la propiedad de la zona.   Como alternativa, también podría planificar una válvula antirretorno o una unidad de elevación de aguas residuales en la vía de flujo."),
                germanText: "AW_DeckelKleinerRse");
    }
}
