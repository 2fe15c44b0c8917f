/*
 * Builds the English message objects for piping-network warnings and errors, with one static
 * factory method per message. Each method composes the short text, wraps a tooltip text into the
 * shared HTML page template with string.Format, and passes its own method name through nameof as
 * the key, so the three values always travel together in one new DitaText. No method keeps state,
 * so they can be called in any order.
 */
using System;
using System.Linq;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Composite format string with a single placeholder {0} for the tooltip paragraph. The CSS
        /// braces are doubled so string.Format emits them as single braces; a single brace here
        /// would make every Format call below throw a FormatException. The message is passed as an
        /// argument, not as the format, so braces inside caller values, such as a pipe name
        /// 'DN{20}', are copied through without being parsed.
        /// </summary>
        private const string TooltipHtmlTemplate = "\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>";

        /// <summary>
        /// The tooltip repeats the short text word for word. The key comes from nameof, so renaming
        /// this method changes the key string 'InlinerKopfbauteilFehlt' that the returned object
        /// carries.
        /// </summary>
        public static DitaText InlinerKopfbauteilFehlt()
        {
            return new DitaText("There is an inliner base component without a corresponding head component.", string.Format(TooltipHtmlTemplate, "There is an inliner base component without a corresponding head component."), nameof(InlinerKopfbauteilFehlt));
        }
        public static DitaText InlinerLaengeUngueltig(string innenrohrlaenge, string aussenrohrlaenge)
        {
            // Both lengths are inserted exactly as given, inside parentheses and without a unit,
            // so any unit or rounding must already be part of the caller's strings. A null
            // argument renders as nothing in the interpolated text, which leaves '()' in its
            // place.
            return new DitaText($"The length of the inliner section ({innenrohrlaenge}) does not correspond to the sum of the cladding pipes ({aussenrohrlaenge}).", string.Format(TooltipHtmlTemplate, $"The length of the inliner section ({innenrohrlaenge}) does not correspond to the sum of the cladding pipes ({aussenrohrlaenge})."), nameof(InlinerLaengeUngueltig));
        }
        public static DitaText InlinerRohreMuessenGleichSein(string rohr1, string rohr2)
        {
            // The two pipe names are quoted and joined by '!='. For example, 'A' and 'B' give
            // "...inliner sections: 'A' != 'B'." The method only formats the names and does not
            // compare them.
            return new DitaText($"Different pipes for two consecutive inliner sections: '{rohr1}' != '{rohr2}'.", string.Format(TooltipHtmlTemplate, $"Different pipes for two consecutive inliner sections: '{rohr1}' != '{rohr2}'."), nameof(InlinerRohreMuessenGleichSein));
        }
        public static DitaText Internal_BauteilFuerSymbolKannNichtErstelltWerden(string Symbol, string Ursache)
        {
            // The cause text is appended in parentheses after "Cause:". This lets a caller pass an
            // exception message or similar detail, which is then shown unchanged in both the text
            // and the tooltip.
            return new DitaText($"Internal error: The component {Symbol} cannot be created. (Cause: {Ursache})", string.Format(TooltipHtmlTemplate, $"Internal error: The component {Symbol} cannot be created. (Cause: {Ursache})"), nameof(Internal_BauteilFuerSymbolKannNichtErstelltWerden));
        }
        public static DitaText Internal_BerechneteMindestnennweiteNichtGesetztImVerbraucherDerDruckRegulierungseinheit()
        {
            return new DitaText("Internal error: calculated minimum nominal diameter not set in the consumer of the pressure regulation unit", string.Format(TooltipHtmlTemplate, "Internal error: calculated minimum nominal diameter not set in the consumer of the pressure regulation unit"), nameof(Internal_BerechneteMindestnennweiteNichtGesetztImVerbraucherDerDruckRegulierungseinheit));
        }
        public static DitaText Internal_EinAndererKnotenBefindetSichBereitsImNetzwerk(string Knoten, string Netzwerk)
        {
            // The node ID and the network name are inserted bare, without quotes, so a name
            // containing spaces reads as part of the sentence.
            return new DitaText($"Another node with the ID {Knoten} is already in the network {Netzwerk}.", string.Format(TooltipHtmlTemplate, $"Another node with the ID {Knoten} is already in the network {Netzwerk}."), nameof(Internal_EinAndererKnotenBefindetSichBereitsImNetzwerk));
        }
        public static DitaText InvalidRoomConfiguration()
        {
            // Unlike most messages here, the tooltip is not a copy of the short text. The short
            // text states the failure and the tooltip gives the remedy.
            return new DitaText("The configuration set for the room for room-based drawing cannot be loaded.", string.Format(TooltipHtmlTemplate, "Please activate the 'Room-based drawing' tool view and check the configuration set for the room."), nameof(InvalidRoomConfiguration));
        }
        public static DitaText JederFliesswegMussGenauEinEndbauteilEnthalten()
        {
            return new DitaText("Each flow path must end at a consumer.", string.Format(TooltipHtmlTemplate, "Each flow path must end at a consumer."), nameof(JederFliesswegMussGenauEinEndbauteilEnthalten));
        }
        public static DitaText JederFliesswegMussGenauEinStartbauteilEnthalten()
        {
            return new DitaText("Each flow path must contain exactly one start component.", string.Format(TooltipHtmlTemplate, "Each flow path must contain exactly one start component."), nameof(JederFliesswegMussGenauEinStartbauteilEnthalten));
        }
        public static DitaText KaelteFliesswegEnthaeltKeinenKaelteerzeuger()
        {
            return new DitaText("The flow path does not include a cooling generator.", string.Format(TooltipHtmlTemplate, "The flow path does not include a cooling generator."), nameof(KaelteFliesswegEnthaeltKeinenKaelteerzeuger));
        }
        public static DitaText KaelteFliesswegEnthaeltZuVieleKaelteerzeuger(string Anzahl)
        {
            // The generator count appears only in the short text. For example, "3" gives "A flow
            // path with 3 generators in series...". The tooltip carries fixed advice about flow
            // direction.
            return new DitaText($"A flow path with {Anzahl} generators in series is not supported.", string.Format(TooltipHtmlTemplate, string.Format("Please check that the flow direction to the consumers is always clearly defined.", Anzahl)), nameof(KaelteFliesswegEnthaeltZuVieleKaelteerzeuger));
        }
        public static DitaText KaelteMischerVorlaufTemperaturZuKlein(string mischerTemperatur, string vorlaufTemperatur)
        {
            return new DitaText($"The specified flow temperature {mischerTemperatur} of the mixer is lower than the temperature {vorlaufTemperatur} at the input of the mixer.", string.Format(TooltipHtmlTemplate, $"The specified flow temperature {mischerTemperatur} of the mixer is lower than the temperature {vorlaufTemperatur} at the input of the mixer."), nameof(KaelteMischerVorlaufTemperaturZuKlein));
        }
        public static DitaText KaelteQAbgabeKaelteErzeugerAnteilBedarf(string anteilInProzent)
        {
            // The value goes directly before the percent sign, so the caller passes a bare number.
            // For example, "85" yields "covers 85% of the maximum requirement"; passing "85%"
            // would print "85%%".
            return new DitaText($"The cooling generator covers {anteilInProzent}% of the maximum requirement.", string.Format(TooltipHtmlTemplate, $"The cooling generator covers {anteilInProzent}% of the maximum requirement."), nameof(KaelteQAbgabeKaelteErzeugerAnteilBedarf));
        }
        public static DitaText KaelteQAbgabeKaelteErzeugerNichtAngegeben()
        {
            // The short text only says the capacity is missing, while the tooltip adds how the
            // network is sized without it. Both strings are fixed, so no argument is needed.
            return new DitaText("No output capacity has yet been entered for the cooling generator.", string.Format(TooltipHtmlTemplate, "The output capacity of the cooling generator has not been specified. The pipe network is dimensioned solely on the basis of the totalised output of the consumers."), nameof(KaelteQAbgabeKaelteErzeugerNichtAngegeben));
        }
        public static DitaText KaelteQAbgabeKaelteErzeugerZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            // The generator output and the largest consumer's output are inserted in parentheses
            // as given. Any unit must already be part of the caller's strings, since no unit text
            // follows the placeholders.
            return new DitaText($"The output of the cooling generator ({erzeugerLeistungInkW}) is not sufficient to supply the largest consumer ({verbraucherLeistungInkW}).", string.Format(TooltipHtmlTemplate, $"The output of the cooling generator ({erzeugerLeistungInkW}) is not sufficient to supply the largest consumer ({verbraucherLeistungInkW})."), nameof(KaelteQAbgabeKaelteErzeugerZuKlein));
        }
        public static DitaText KaelteRuecklaufTemperaturKleinerVorlauftemperatur(string vorlauftemperatur, string rücklauftemperatur)
        {
            // The short text joins the two values with a slash, flow first. For example, "6" and
            // "12" give "(system temperature 6/12)". The tooltip is a fixed sentence and does not
            // include either value.
            return new DitaText($"Check the temperature entries for plausibility (system temperature {vorlauftemperatur}/{rücklauftemperatur})", string.Format(TooltipHtmlTemplate, string.Format("  Flow temperatures in the cooling network must always be lower than the return temperature.   ", vorlauftemperatur, rücklauftemperatur)), nameof(KaelteRuecklaufTemperaturKleinerVorlauftemperatur));
        }
        public static DitaText KaltwasserKuehlerInRingWirdNichtUnterstuetzt()
        {
            // The tooltip holds only the remedy, so the reason appears in the short text alone.
            return new DitaText("A cold water cooler must not be integrated in a ring.", string.Format(TooltipHtmlTemplate, "Please modify the installation situation accordingly."), nameof(KaltwasserKuehlerInRingWirdNichtUnterstuetzt));
        }
        public static DitaText KeinAdapterFuerVerbindungMitNachfolgenderTeilstrecke(string Eingehendes_Rohr, string Abgehendes_Rohr)
        {
            return new DitaText($"No adapter from '{Eingehendes_Rohr}' to '{Abgehendes_Rohr}' for connection to subsequent sections.", string.Format(TooltipHtmlTemplate, $"No adapter from '{Eingehendes_Rohr}' to '{Abgehendes_Rohr}' for connection to subsequent sections."), nameof(KeinAdapterFuerVerbindungMitNachfolgenderTeilstrecke));
        }
        public static DitaText KeinBauteilFuerBlocknameGefunden(string blockname, string bauteilid)
        {
            // The block name comes first and the determined value follows in square brackets. For
            // example, "V1" and "X" give "block name: V1 [determined block name: X]".
            return new DitaText($"No component found for block name: {blockname} [determined block name: {bauteilid}]", string.Format(TooltipHtmlTemplate, $"No component found for block name: {blockname} [determined block name: {bauteilid}]"), nameof(KeinBauteilFuerBlocknameGefunden));
        }
        public static DitaText KeinBauteilInSymbolbibliothek(string bauteil)
        {
            // The component name is quoted, so an empty argument still shows as '' and the gap
            // stays visible.
            return new DitaText($"The drawing component '{bauteil}' is not available in the current symbol library", string.Format(TooltipHtmlTemplate, $"The drawing component '{bauteil}' is not available in the current symbol library"), nameof(KeinBauteilInSymbolbibliothek));
        }
        public static DitaText KeineAnschlussbelegungFuerBauteil(string Symbol, string Handle)
        {
            // Both the symbol and the handle are inserted so the affected drawing object can be
            // located from the message alone.
            return new DitaText($"No connection assignment is stored for the component {Symbol} with the handle {Handle}.", string.Format(TooltipHtmlTemplate, $"No connection assignment is stored for the component {Symbol} with the handle {Handle}."), nameof(KeineAnschlussbelegungFuerBauteil));
        }
        public static DitaText KeineArmaturendatenFuerTgaNummerGefunden(string TgaNummer)
        {
            return new DitaText($"No fittings data was found for the TGA number {TgaNummer}.", string.Format(TooltipHtmlTemplate, $"No fittings data was found for the TGA number {TgaNummer}."), nameof(KeineArmaturendatenFuerTgaNummerGefunden));
        }
        public static DitaText KeineFestgelegteTeilstreckenLaenge(string uneditedTsAnzahl, string allTsAnzahl)
        {
            // The two counts form an "n of m" phrase. For example, "3" and "10" give "3 of 10
            // distribution lines". The tooltip is fixed advice, so the counts appear only in the
            // short text.
            return new DitaText($"In the pipe network, {uneditedTsAnzahl} of {allTsAnzahl} distribution lines have not yet been edited.", string.Format(TooltipHtmlTemplate, string.Format("Please edit the sections of the flow paths.", uneditedTsAnzahl, allTsAnzahl)), nameof(KeineFestgelegteTeilstreckenLaenge));
        }
        public static DitaText KeinEindeutigesProduktFuerHerstellerIdUndArtikelnummerGefunden(string Typ, string HerstellerId, string Artikelnummer, string Details)
        {
            // The details are appended after "Details:" at the very end. An empty Details leaves
            // the sentence ending in "Details: " with nothing after it.
            return new DitaText($"No unique product of type '{Typ}' with manufacturer ID '{HerstellerId}' and article number '{Artikelnummer}' could be found. Details: {Details}", string.Format(TooltipHtmlTemplate, $"No unique product of type '{Typ}' with manufacturer ID '{HerstellerId}' and article number '{Artikelnummer}' could be found. Details: {Details}"), nameof(KeinEindeutigesProduktFuerHerstellerIdUndArtikelnummerGefunden));
        }
        public static DitaText KeineKennlinieFuerThermischesVentil(string Bauteil)
        {
            return new DitaText($"No characteristic curve for {Bauteil} stored.", string.Format(TooltipHtmlTemplate, $"No characteristic curve for {Bauteil} stored."), nameof(KeineKennlinieFuerThermischesVentil));
        }
        public static DitaText KeinenVolumenstromReglerMitSollDruckVerlustGefunden(string Druckverlust, string Volumenstrom)
        {
            // The pressure loss and volume flow are inserted without units, in the order loss
            // first and flow second. Swapping the arguments would silently swap the values in the
            // sentence.
            return new DitaText($"No volume flow controller was found for a pressure loss of {Druckverlust} at {Volumenstrom}.", string.Format(TooltipHtmlTemplate, $"No volume flow controller was found for a pressure loss of {Druckverlust} at {Volumenstrom}."), nameof(KeinenVolumenstromReglerMitSollDruckVerlustGefunden));
        }
        public static DitaText KeinenVolumenstromReglerMitTeilstreckenvolumenstromGefunden(string Bauteil, string Volumenstrom)
        {
            return new DitaText($"For the component: '{Bauteil}', no product with the required volume flow of {Volumenstrom} could be found.", string.Format(TooltipHtmlTemplate, $"For the component: '{Bauteil}', no product with the required volume flow of {Volumenstrom} could be found."), nameof(KeinenVolumenstromReglerMitTeilstreckenvolumenstromGefunden));
        }
        public static DitaText KeinePassendeAdapterKombinationGefunden(string Anschluss1, string Anschluss2)
        {
            return new DitaText($"No suitable adapter combination found to connect connection {Anschluss1} with connection {Anschluss2}.", string.Format(TooltipHtmlTemplate, $"No suitable adapter combination found to connect connection {Anschluss1} with connection {Anschluss2}."), nameof(KeinePassendeAdapterKombinationGefunden));
        }
        public static DitaText KeinePassendeArmaturInNennweiteGefunden(string Bauteiltyp, string Nennweite, string Ursache)
        {
            // The size is preceded by the literal "DN ", so the caller passes only the number. For
            // example, "50" yields "in DN 50", and the component type is shown in quotes.
            return new DitaText($"No suitable '{Bauteiltyp}' Fitting found in DN {Nennweite}. (Cause: {Ursache})", string.Format(TooltipHtmlTemplate, $"No suitable '{Bauteiltyp}' Fitting found in DN {Nennweite}. (Cause: {Ursache})"), nameof(KeinePassendeArmaturInNennweiteGefunden));
        }
        public static DitaText KeinePassendeKupplungGefunden(string Rohranschluss)
        {
            return new DitaText($"No suitable coupling found to connect two pipes with the {Rohranschluss} connection.", string.Format(TooltipHtmlTemplate, $"No suitable coupling found to connect two pipes with the {Rohranschluss} connection."), nameof(KeinePassendeKupplungGefunden));
        }
        public static DitaText KeinePassendenMuffenGefunden(string Nennweite)
        {
            // The sentence about continuing with a zeta value of 0 is only text. This method
            // builds the message and does not itself set any value or affect the calculation.
            return new DitaText($"No suitable sockets/nipples in DN {Nennweite} were found in the product data. The calculation is continued with a zeta value of 0.", string.Format(TooltipHtmlTemplate, $"No suitable sockets/nipples in DN {Nennweite} were found in the product data. The calculation is continued with a zeta value of 0."), nameof(KeinePassendenMuffenGefunden));
        }
    }
}
