/*
 * Builds the German user messages for a set of piping and plant-design checks, one static factory
 * method per message, each returning a new DitaText. Every method passes three strings to the
 * DitaText constructor in the same order: a one-line summary, a complete HTML page whose single
 * paragraph carries detail or advice, and an identifier equal to the method's own name. Methods
 * with parameters insert the caller's preformatted strings into the summary and, in some cases,
 * into the paragraph, so units and number formatting are the caller's job. The methods share no
 * state and can be called in any order.
 */
using Talrovel.Messages.Contracts;
namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Message for components whose stored connection data does not allow a connection by
        /// double-wall disc or thermal separator. The summary states the problem, and the HTML
        /// paragraph tells the user to remove those parts and connect with a T-piece instead.
        /// </summary>
        public static DitaText DoppelWandscheibenFalschAngeschlossen()
        {
            // The HTML argument is a verbatim interpolated string. Doubled quotes become literal
            // quotes in the attributes, and the doubled braces in the style rule become literal
            // CSS braces. A single brace added to this template would be read as an interpolation
            // hole. The paragraph text is a plain literal placed in a hole, so it is inserted
            // unchanged.
            return new DitaText("Die hinterlegten Anschlussinformationen der Bauteile sind nicht für eine Anbindung per Doppelwandscheibe / Thermotrenner vorgesehen.",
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
        <p class=""p"">{"Bitte entfernen Sie die Doppelwandscheiben / Thermotrenner und führen die die Anbindung per T-Stück durch."}</p>
    </div>
  </body>
</html>", "DoppelWandscheibenFalschAngeschlossen");
        }

        /// <summary>
        /// Reports that the computed inlet pressure of a booster set is higher than its outlet
        /// pressure. Both arguments appear only in the summary; the HTML paragraph is fixed advice
        /// to check the technical data or whether the booster set is needed.
        /// </summary>
        public static DitaText DruckerhoehungsanlagenEingangsdruckIstGroesserAlsDerAusgangsdruck(string berechneter_Eingangsdruck, string berechneter_Mindestversorgungsdruck)
        {
            // The second parameter, named for the minimum supply pressure, fills the slot worded
            // as the outlet pressure. For example, "4,5 bar" and "3,0 bar" give "Der
            // Druckerhöhungsanlagen-Eingangsdruck (4,5 bar) ist größer als der Ausgangsdruck (3,0
            // bar)." The inner $-string has no holes, so it is a constant.
            return new DitaText($"Der Druckerhöhungsanlagen-Eingangsdruck ({berechneter_Eingangsdruck}) ist größer als der Ausgangsdruck ({berechneter_Mindestversorgungsdruck}).",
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
        <p class=""p"">{$"Bitte prüfen Sie die technischen Daten bzw. die Notwendigkeit der Druckerhöhungsanlage."}</p>
    </div>
  </body>
</html>", "DruckerhoehungsanlagenEingangsdruckIstGroesserAlsDerAusgangsdruck");
        }

        /// <summary>
        /// Message for a flow path of zero length, for which no pressure gradient can be formed. It
        /// takes no input, and the summary and paragraph carry the same sentence, so a wording
        /// change must be made in both places.
        /// </summary>
        public static DitaText DruckgefaelleKannNichtBerechnetWerden()
        {
            // The 0 is part of the literal wording, not a value computed or checked here.
            return new DitaText("Das Druckgefälle kann nicht berechnet werden, weil der Fließweg eine Länge von 0 Metern hat.",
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
        <p class=""p"">{"Das Druckgefälle kann nicht berechnet werden, weil der Fließweg eine Länge von 0 Metern hat."}</p>
    </div>
  </body>
</html>", "DruckgefaelleKannNichtBerechnetWerden");
        }

        /// <summary>
        /// Message for a pressure reducer whose inlet pressure is below the required outlet
        /// pressure, so a booster set may be needed instead. Inlet and outlet values appear in both
        /// the summary and the HTML paragraph; the maximum possible outlet pressure appears only in
        /// the summary.
        /// </summary>
        public static DitaText DruckmindererEingangsdruckIstKleinerAlsDerAusgangsdruck(string berechneter_Eingangsdruck, string berechneter_Mindestversorgungsdruck, string maximalerAusgangsdruck)
        {
            // Trace with ("2,0 bar", "3,5 bar", "1,8 bar"): the summary reads "…Eingangsdruck (2,0
            // bar) ist kleiner als der Ausgangsdruck (3,5 bar). Maximal möglicher Ausgangsdruck:
            // 1,8 bar." The inner verbatim string spans two source lines, so its line break and
            // indentation go into the HTML, where a browser collapses them to one space.
            return new DitaText($"Druckerhöhungsanlage erforderlich: der Druckminderer-Eingangsdruck ({berechneter_Eingangsdruck}) ist kleiner als der Ausgangsdruck ({berechneter_Mindestversorgungsdruck}). Maximal möglicher Ausgangsdruck: {maximalerAusgangsdruck}.",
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
        <p class=""p"">{$@"Anstelle eines Druckminderers ist ggf. eine Druckerhöhungsanlage erforderlich, da der Eingangsdruck ({berechneter_Eingangsdruck}) kleiner ist als der Ausgangsdruck ({berechneter_Mindestversorgungsdruck}).
    Bitte prüfen Sie die technischen Daten bzw. die Notwendigkeit des Druckminderers."}</p>
    </div>
  </body>
</html>", "DruckmindererEingangsdruckIstKleinerAlsDerAusgangsdruck");
        }

        /// <summary>
        /// Generic message that a pressure reducer could not be sized. It has no parameters, and
        /// the same sentence is used as both summary and paragraph.
        /// </summary>
        public static DitaText DruckmindererKonnteNichtDimensioniertWerden()
        {
            // Neither interpolated string here has a hole, so the $ prefixes do not change the
            // output.
            return new DitaText($"Druckminderer konnte nicht dimensioniert werden.",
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
        <p class=""p"">{$@"Druckminderer konnte nicht dimensioniert werden."}</p>
    </div>
  </body>
</html>", "DruckmindererKonnteNichtDimensioniertWerden");
        }

        /// <summary>
        /// Reports that the pressure loss from single resistances with zeta values in a section
        /// exceeds the control value. The paragraph gives fixed advice to check the sizes of those
        /// resistances and the set data.
        /// </summary>
        public static DitaText DruckverlustDurchTeilstreckenbauteile(string MaxZulDruckverlust, string Druckverlust)
        {
            // Argument order matches the sentence, with the permitted limit first and the actual
            // loss second. For example, ("50 hPa", "72 hPa") yields "…mit Zetawert (50 hPa) ist in
            // der Teilstrecke überschritten (72 hPa)." The paragraph literal starts and ends with
            // a line break and indentation, which end up as whitespace inside the p element.
            return new DitaText($"Der Kontrollwert für Druckverluste aus Einzelwiderständen mit Zetawert ({MaxZulDruckverlust}) ist in der Teilstrecke überschritten ({Druckverlust}).",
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
        <p class=""p"">{$@"
    Bitte überprüfen Sie die Dimension der Einzelwiderstände und die festgesetzten Daten.
  "}</p>
    </div>
  </body>
</html>", "DruckverlustDurchTeilstreckenbauteile");
        }

        /// <summary>
        /// Message for a component whose pressure loss cannot be computed. The component label is
        /// shown in single quotes in both the summary and the paragraph.
        /// </summary>
        public static DitaText DruckverlustFuerBauteilKannNichtBerechnetWerden(string Bauteil)
        {
            // For example, "Eckventil" gives "Für das Bauteil 'Eckventil' kann der Druckverlust
            // nicht berechnet werden." in both places.
            return new DitaText($"Für das Bauteil '{Bauteil}' kann der Druckverlust nicht berechnet werden.",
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
        <p class=""p"">{$@"Für das Bauteil '{Bauteil}' kann der Druckverlust nicht berechnet werden."}</p>
    </div>
  </body>
</html>", "DruckverlustFuerBauteilKannNichtBerechnetWerden");
        }

        /// <summary>
        /// Message for a chosen backflow preventer whose pressure loss is above the allowed
        /// maximum. The paragraph only asks the user to pick another product.
        /// </summary>
        public static DitaText DruckZuGrossFuerRueckflussVerhinderer(string druckverlustRueckFlussVerhinderer, string maximalerDruckverlust)
        {
            // Here the actual loss comes first and the limit second, the reverse of
            // DruckverlustDurchTeilstreckenbauteile. For example, ("0,25 bar", "0,20 bar") reads
            // "Der Druckverlust 0,25 bar … überschreitet den maximalen Druckverlust von 0,20 bar."
            return new DitaText($"Der Druckverlust {druckverlustRueckFlussVerhinderer} für den gewählten Rückflussverhinderer überschreitet den maximalen Druckverlust von {maximalerDruckverlust}.",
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
        <p class=""p"">{$"Bitte wählen Sie ein anderes Produkt."}</p>
    </div>
  </body>
</html>", "DruckZuGrossFuerRueckflussVerhinderer");
        }

        /// <summary>
        /// Informational message stating how many sections were created by splitting where a run
        /// changes between vertical and horizontal.
        /// </summary>
        public static DitaText DurchSplitErzeugteTeilstrecken(string splitTeilstreckenAnzahl)
        {
            // The count arrives as a string and is wrapped in single quotes. For example, "3"
            // gives "Es wurden '3' Teilstrecken…", and the same sentence is repeated in the
            // paragraph.
            return new DitaText($"Es wurden '{splitTeilstreckenAnzahl}' Teilstrecken durch Splitten nach Wechsel von vertikal/horizontal erzeugt.",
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
        <p class=""p"">{$"Es wurden '{splitTeilstreckenAnzahl}' Teilstrecken durch Splitten nach Wechsel von vertikal/horizontal erzeugt."}</p>
    </div>
  </body>
</html>", "DurchSplitErzeugteTeilstrecken");
        }

        /// <summary>
        /// The summary states that dynamic valves must not be connected in series. The paragraph
        /// names the case: a flow or differential-pressure controller upstream of a flow-controlled
        /// thermostatic valve, where the valves affect each other.
        /// </summary>
        public static DitaText DynamischeVentileDuerfenNichtInReiheGeschaltetWerden()
        {
            return new DitaText("Dynamische Ventile dürfen nicht in Reihe geschaltet werden.",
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
        <p class=""p"">{"Es darf kein Volumenstrom- oder Differenzdruckregler vor einem volumenstromgeregeltem Thermostatventil verbaut sein. Die Ventile beeinflussen sich gegenseitig."}</p>
    </div>
  </body>
</html>", "DynamischeVentileDuerfenNichtInReiheGeschaltetWerden");
        }

        /// <summary>
        /// Message used when no available pipe has a nominal width greater than or equal to the
        /// width required for the given fixed connection value. The paragraph suggests checking
        /// that value or selecting pipe series in the options that include the required width.
        /// </summary>
        public static DitaText EALmitFestemDuNichtKorrektDimensioniert(string duWert, string mindestNennweite)
        {
            // Trace with ("2,0", "DN 100"): "…für den Anschluss-Wert 2,0 erforderlichen Nennweite
            // DN 100 ist." Both values appear only in the summary.
            return new DitaText($"Es ist kein Rohr verfügbar, dessen Nennweite größer gleich der für den Anschluss-Wert {duWert} erforderlichen Nennweite {mindestNennweite} ist.",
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
        <p class=""p"">{$@"Bitte überprüfen Sie den angegebenen Anschlusswert oder wählen Sie in den Optionen Rohrreihen aus, welche die erforderliche Nennweite (oder größer) enthalten."}</p>
    </div>
  </body>
</html>", "EALmitFestemDuNichtKorrektDimensioniert");
        }

        /// <summary>
        /// Message that a pressure-regulating unit may be supplied by only one pressure stage. It
        /// takes no input, and the summary and paragraph carry the same sentence.
        /// </summary>
        public static DitaText EineDruckregulierungseinheitDarfNurVonEinerDruckstufeVersorgtWerden()
        {
            return new DitaText("Eine Druckregulierungseinheit darf nur von einer Druckstufe versorgt werden.",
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
        <p class=""p"">{"Eine Druckregulierungseinheit darf nur von einer Druckstufe versorgt werden."}</p>
    </div>
  </body>
</html>", "EineDruckregulierungseinheitDarfNurVonEinerDruckstufeVersorgtWerden");
        }

        /// <summary>
        /// Message that a PWH section must not contain a circulation pump. It has the same fixed
        /// sentence in both places.
        /// </summary>
        public static DitaText EinePWHTeilstreckeDarfKeineZirkulationspumpeEnthalten()
        {
            return new DitaText("Eine PWH-Teilstrecke darf keine Zirkulationspumpe enthalten.",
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
        <p class=""p"">{"Eine PWH-Teilstrecke darf keine Zirkulationspumpe enthalten."}</p>
    </div>
  </body>
</html>", "EinePWHTeilstreckeDarfKeineZirkulationspumpeEnthalten");
        }

        /// <summary>
        /// Message that a circulating line must not contain pressure-regulating components. The
        /// identifier string is separate from the wording, so rephrasing the text does not require
        /// changing it.
        /// </summary>
        public static DitaText EineZirkulationsleitungDarfKeineDruckregulierendenBauteileEnthalten()
        {
            return new DitaText("Eine zirkulierende Leitung darf keine druckregulierenden Bauteile enthalten.",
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
        <p class=""p"">{"Eine zirkulierende Leitung darf keine druckregulierenden Bauteile enthalten."}</p>
    </div>
  </body>
</html>", "EineZirkulationsleitungDarfKeineDruckregulierendenBauteileEnthalten");
        }

        /// <summary>
        /// Message for a single-chamber manifold connected to two different media at the same time.
        /// It has the same fixed sentence in both places.
        /// </summary>
        public static DitaText EinkammernVerteilerHatKeinEindeutigesMedium()
        {
            return new DitaText("Ein Einkammerverteiler darf nicht gleichzeitig durch zwei unterschiedliche Medien angeschlossen werden.",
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
        <p class=""p"">{"Ein Einkammerverteiler darf nicht gleichzeitig durch zwei unterschiedliche Medien angeschlossen werden."}</p>
    </div>
  </body>
</html>", "EinkammernVerteilerHatKeinEindeutigesMedium");
        }

        /// <summary>
        /// Message for an injection valve placed outside a bypass circuit. It pairs with
        /// EinspritzventilFehltInBypass, which covers the opposite case. The paragraph asks the
        /// user to check the purpose or installation situation.
        /// </summary>
        public static DitaText EinspritzventilAusserhalbVonBypass()
        {
            return new DitaText("Ein Einspritzventil darf nur in Kombination mit einer Bypassschaltung verwendet werden.",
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
        <p class=""p"">{"Bitte prüfen Sie den Einsatzzweck bzw. die Einbausituation."}</p>
    </div>
  </body>
</html>", "EinspritzventilAusserhalbVonBypass");
        }

        /// <summary>
        /// Message for a detected bypass circuit that lacks an injection valve. Both the summary
        /// and the paragraph carry the same request to add one.
        /// </summary>
        public static DitaText EinspritzventilFehltInBypass()
        {
            return new DitaText("Es wurde eine Bypassschaltung erkannt. Bitte ergänzen Sie ein Einspritzventil.",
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
        <p class=""p"">{"Es wurde eine Bypassschaltung erkannt. Bitte ergänzen Sie ein Einspritzventil."}</p>
    </div>
  </body>
</html>", "EinspritzventilFehltInBypass");
        }

        /// <summary>
        /// Message used when no available pipe reaches the connection nominal width of a single
        /// connection line. The paragraph points to choosing pipe series in the options that cover
        /// the width of the connected drainage objects.
        /// </summary>
        public static DitaText EinzelanschlussLeitungNichtKorrektDimensioniert(string anschlussNennweite)
        {
            return new DitaText($"Es ist kein Rohr verfügbar, dessen Nennweite größer gleich der Anschluss-Nennweite {anschlussNennweite} ist.",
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
        <p class=""p"">{$@"Bitte wählen Sie in den Optionen Rohrreihen aus, welche die Anschlussnennweite (oder größer) der angeschlossenen Entwässerungsobjekte enthalten."}</p>
    </div>
  </body>
</html>", "EinzelanschlussLeitungNichtKorrektDimensioniert");
        }

        /// <summary>
        /// Message that a circulation circuit may contain only one pump. The caller's pump count is
        /// shown after "gefunden:", for example "(gefunden: 2)". The paragraph asks the user to
        /// delete the extra pumps.
        /// </summary>
        public static DitaText EinZirkulationskreisDarfNurEinePumpeEnthalten(string Anzahl_Pumpen)
        {
            return new DitaText($"Ein Zirkulationskreis darf nur eine Pumpe enthalten (gefunden: {Anzahl_Pumpen}).",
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
        <p class=""p"">{$@"Bitte löschen Sie die zusätzlich eingefügten Pumpen."}</p>
    </div>
  </body>
</html>", "EinZirkulationskreisDarfNurEinePumpeEnthalten");
        }

        /// <summary>
        /// Variant of EinZirkulationskreisDarfNurEinePumpeEnthalten that adds the reminder that the
        /// apartment transfer station already contains a pump. It uses the same count slot and the
        /// same paragraph.
        /// </summary>
        public static DitaText EinZirkulationskreisMitThermoStationEnthaeltBereitsEinePumpe(string Anzahl_Pumpen)
        {
            return new DitaText($"Ein Zirkulationskreis darf nur eine Pumpe enthalten (gefunden: {Anzahl_Pumpen}). Bitte beachten Sie, dass die Wohnungsübergabestation bereits eine Pumpe enthält.",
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
        <p class=""p"">{$@"Bitte löschen Sie die zusätzlich eingefügten Pumpen."}</p>
    </div>
  </body>
</html>", "EinZirkulationskreisMitThermoStationEnthaeltBereitsEinePumpe");
        }

        /// <summary>
        /// Message that the draw-off flow rate allows only a lower comfort class than the one the
        /// discharge time would reach. All four arguments are shown only in the summary, in this
        /// order: current class, target class, flow rate needed for the target class, current flow
        /// rate.
        /// </summary>
        public static DitaText EntnahmeKleinerAlsMöglicheKomfortklassen(string aktuellekomfortklasse, string ausstosszeitkomfortklasse, string ausstosszeitkomfortklassenvolumenstrom, string aktuellervolumenstrom)
        {
            // Trace with ("B", "A", "12 l/min", "9 l/min"): "…ermöglicht maximal die Komfortklasse
            // B. Die Komfortklasse A ist bei einem Entnahmevolumenstrom von 12 l/min möglich
            // (Aktuell: 9 l/min)." The paragraph embeds a two-item ul list inside its p element.
            return new DitaText($"Der Entnahmevolumenstrom ermöglicht maximal die Komfortklasse {aktuellekomfortklasse}. Die Komfortklasse {ausstosszeitkomfortklasse} ist bei einem Entnahmevolumenstrom von {ausstosszeitkomfortklassenvolumenstrom} möglich (Aktuell: {aktuellervolumenstrom}).",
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
        <p class=""p"">{$@"
      Bitte erhöhen Sie den Entnahmedurchfluss durch:
      <ul>
  <li>Erhöhung des Berechnungsdurchflusses</li>
  <li>Erhöhung des verfügbaren Entnahmedrucks</li>
</ul>"}</p>
    </div>
  </body>
</html>", "EntnahmeKleinerAlsMöglicheKomfortklassen");
        }

        /// <summary>
        /// Message that the stored result is being recalculated because its saved format has
        /// changed. The caller's optional detail text is appended to the sentence in both places.
        /// </summary>
        public static DitaText ErgebnisKonnteNichtGeladenWerden(string optionaleDetails)
        {
            // The detail text is appended directly after the period with no separator, so any
            // leading space or punctuation must come with the argument. A null argument
            // interpolates as an empty string in C#.
            return new DitaText($"Es wird neu gerechnet, weil sich das Format des gespeicherten Ergebnisses geändert hat.{optionaleDetails}",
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
        <p class=""p"">{$"Es wird neu gerechnet, weil sich das Format des gespeicherten Ergebnisses geändert hat.{optionaleDetails}"}</p>
    </div>
  </body>
</html>", "ErgebnisKonnteNichtGeladenWerden");
        }

        /// <summary>
        /// Wraps an error text from the caller for a first flow path that cannot be sized. The text
        /// follows the colon in both the summary and the paragraph.
        /// </summary>
        public static DitaText ErsterFliesswegNichtDimensionierbar(string Fehlermeldung)
        {
            return new DitaText($"Erster Fließweg nicht dimensionierbar: {Fehlermeldung}",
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
        <p class=""p"">{$"Erster Fließweg nicht dimensionierbar: {Fehlermeldung}"}</p>
    </div>
  </body>
</html>", "ErsterFliesswegNichtDimensionierbar");
        }

        /// <summary>
        /// Message that an output power must be given for every producer in a group. The paragraph
        /// repeats this and asks the user to enter it for all producers.
        /// </summary>
        public static DitaText ErzeugergruppeAbgabeleistungenFehlen()
        {
            return new DitaText(" Die Abgabeleistung jedes Erzeugers muss angegeben werden.",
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
        <p class=""p"">{$"Die Abgabeleistung jedes Erzeugers muss angegeben werden. Bitte geben Sie für alle Erzeuger aus der Gruppe die Abgabeleistung an."}</p>
    </div>
  </body>
</html>", "ErzeugergruppeAbgabeleistungenFehlen");
        }

        /// <summary>
        /// Message that the producers in a group must not use different fluids. The paragraph adds
        /// a request to set the same fluid on all of them.
        /// </summary>
        public static DitaText ErzeugergruppeFluideUnterschiedlich()
        {
            return new DitaText($"Die Erzeuger dürfen keine unterschiedlichen Fluide haben.",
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
        <p class=""p"">{$"Die Erzeuger dürfen keine unterschiedlichen Fluide haben. Bitte geben Sie bei den Erzeugern das gleiche Fluid an."}</p>
    </div>
  </body>
</html>", "ErzeugergruppeFluideUnterschiedlich");
        }

        /// <summary>
        /// Message that a hydraulic separator, buffer tank or heat exchanger is missing between the
        /// producer group and the consumers. It has the same fixed sentence in both places.
        /// </summary>
        public static DitaText ErzeugergruppeHydraulischeTrennungFehlt()
        {
            return new DitaText($"Es fehlt eine hydraulische Weiche, Pufferspeicher oder ein Wärmeübertrager zwischen Erzeugergruppe und Verbraucher.",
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
        <p class=""p"">{$"Es fehlt eine hydraulische Weiche, Pufferspeicher oder ein Wärmeübertrager zwischen Erzeugergruppe und Verbraucher."}</p>
    </div>
  </body>
</html>", "ErzeugergruppeHydraulischeTrennungFehlt");
        }

        /// <summary>
        /// Message that the output of a single cooling or heating producer cannot supply the
        /// largest consumer. The parameter names say kW, but the strings arrive preformatted, so
        /// units are whatever the caller supplies.
        /// </summary>
        public static DitaText ErzeugergruppeQAbgabeZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            // For example, ("12 kW", "15 kW") gives "Die Leistung des Kälte-/Wärmeerzeugers (12
            // kW) reicht nicht aus, um den größten Verbraucher (15 kW) zu versorgen." The same
            // sentence is repeated in the paragraph.
            return new DitaText($"Die Leistung des Kälte-/Wärmeerzeugers ({erzeugerLeistungInkW}) reicht nicht aus, um den größten Verbraucher ({verbraucherLeistungInkW}) zu versorgen.",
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
        <p class=""p"">{$"Die Leistung des Kälte-/Wärmeerzeugers ({erzeugerLeistungInkW}) reicht nicht aus, um den größten Verbraucher ({verbraucherLeistungInkW}) zu versorgen."}</p>
    </div>
  </body>
</html>", "ErzeugergruppeQAbgabeZuKlein");
        }

        /// <summary>
        /// Group-level counterpart of ErzeugergruppeQAbgabeZuKlein, with the same two slots in the
        /// same order. Only the subject changes, from the single producer to the producer group.
        /// </summary>
        public static DitaText ErzeugergruppeSummeQAbgabeZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            // The producer value fills the first parenthesis and the consumer value the second, in
            // both the summary and the paragraph.
            return new DitaText($"Die Leistung der Erzeugergruppe ({erzeugerLeistungInkW}) reicht nicht aus, um den größten Verbraucher ({verbraucherLeistungInkW}) zu versorgen.",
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
        <p class=""p"">{$"Die Leistung der Erzeugergruppe ({erzeugerLeistungInkW}) reicht nicht aus, um den größten Verbraucher ({verbraucherLeistungInkW}) zu versorgen."}</p>
    </div>
  </body>
</html>", "ErzeugergruppeSummeQAbgabeZuKlein");
        }
    }
}
