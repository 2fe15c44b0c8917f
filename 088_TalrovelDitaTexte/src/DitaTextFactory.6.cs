/*
 * Builds DitaText message objects that report problems with components, connections, pipe routing,
 * labelling and pressure stages in a pipe network. Each public method takes its details as already
 * formatted strings and builds an English plain-text sentence. It then puts either that same
 * sentence or a separate remedy hint into a full HTML page through HtmlSeite, and passes both
 * texts to the DitaText constructor with a key string equal to the method's own name. Only a
 * constant template is shared, so the methods can be called in any order and each call returns a
 * new object.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    /// <summary>
    /// Enthält Fabrikmethoden zum Erstellen von DitaTexten 
    /// </summary>
    public static class DitaTextFactory
    {
        /// <summary>
        /// Composite format string for string.Format. The single placeholder {0} inside the
        /// paragraph receives the message body. The CSS braces are doubled as {{ and }} so that
        /// string.Format emits them as literal braces; a single brace there would make
        /// string.Format throw a FormatException. The font rule in the style block is set inline
        /// here, in addition to the linked commonltr.css.
        /// </summary>
        private const string HtmlVorlage =
            "\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>";

        /// <summary>
        /// Wraps one piece of content into the page template. Only HtmlVorlage is parsed for
        /// placeholders, so braces inside inhalt are copied as they are and cannot break the format
        /// call. A null inhalt is formatted as an empty string, which gives an empty paragraph.
        /// Callers that need markup characters shown as text must encode them before calling, as
        /// BeschriftungsVorlageKannNichtGeladenWerden does.
        /// </summary>
        private static string HtmlSeite(string inhalt)
        {
            return string.Format(HtmlVorlage, inhalt);
        }

        /// <summary>
        /// Plain text and HTML carry the same sentence. The key passed last is a string literal,
        /// not nameof, so renaming the method leaves the key unchanged. A null Bauteil is
        /// interpolated as an empty string, giving "Component '' is connected incorrectly…".
        /// </summary>
        public static DitaText BauteilFalschAngeschlossen_AusgangZumVerbraucherKannKeinEingangSein(string Bauteil)
        {
            return new DitaText(
                        $"Component '{Bauteil}' is connected incorrectly: The output to the consumer cannot be an input.",
                        HtmlSeite($"Component '{Bauteil}' is connected incorrectly: The output to the consumer cannot be an input."),
                        "BauteilFalschAngeschlossen_AusgangZumVerbraucherKannKeinEingangSein");
        }

        /// <summary>
        /// Both values are quoted in the output. For example, ("Pump1", "IN") gives "Component
        /// 'Pump1' is connected incorrectly: The input connection 'IN' cannot be an output."
        /// </summary>
        public static DitaText BauteilFalschAngeschlossen_EingangAlsAusgang(string Bauteil, string EingangsAnschluss)
        {
            return new DitaText(
                        $"Component '{Bauteil}' is connected incorrectly: The input connection '{EingangsAnschluss}' cannot be an output.",
                        HtmlSeite($"Component '{Bauteil}' is connected incorrectly: The input connection '{EingangsAnschluss}' cannot be an output."),
                        "BauteilFalschAngeschlossen_EingangAlsAusgang");
        }

        /// <summary>
        /// The count comes first in the parameter list and is taken as text, so the caller decides
        /// its formatting. For example, ("3", "Valve") gives "3 Component(s) of type 'Valve' are
        /// installed against the direction of flow." The HTML part does not repeat this sentence
        /// and instead tells the user how to fix it.
        /// </summary>
        public static DitaText BauteilIstFalschHerumEingebaut(string Bauteilanzahl, string Bauteil)
        {
            return new DitaText(
                        $"{Bauteilanzahl} Component(s) of type '{Bauteil}' are installed against the direction of flow.",
                        HtmlSeite("Please adjust the alignment or use the \"Rotate\" function in the message."),
                        "BauteilIstFalschHerumEingebaut");
        }

        /// <summary>
        /// This is the positive counterpart of BauteilIstFalschHerumEingebaut and takes no
        /// parameters. Its plain text ("were drawn") and HTML text ("have been drawn") differ
        /// slightly in wording.
        /// </summary>
        public static DitaText BauteilIstFalschHerumEingebaut_Success()
        {
            return new DitaText(
                        "All components were drawn according to their flow direction.",
                        HtmlSeite("All components have been drawn according to their flow direction."),
                        "BauteilIstFalschHerumEingebaut_Success");
        }

        /// <summary>
        /// The plain text names the component, while the HTML page holds only the generic
        /// instruction to connect it. The HTML part therefore reads the same for every component.
        /// </summary>
        public static DitaText BauteilIstNichtMitRohrnetzVerbunden(string bauteil)
        {
            return new DitaText(
                        $"The component '{bauteil}' is not connected to the pipe network.",
                        HtmlSeite("Please connect the component conclusively to the pipe network."),
                        "BauteilIstNichtMitRohrnetzVerbunden");
        }

        /// <summary>
        /// Only the first type is quoted. For example, ("Valve", "pump") gives "The component type
        /// 'Valve' cannot be used as pump."
        /// </summary>
        public static DitaText BauteilKannNichtSoVerwendetWerden(string Bauteiltyp1, string Bauteiltyp2)
        {
            return new DitaText(
                        $"The component type '{Bauteiltyp1}' cannot be used as {Bauteiltyp2}.",
                        HtmlSeite($"The component type '{Bauteiltyp1}' cannot be used as {Bauteiltyp2}."),
                        "BauteilKannNichtSoVerwendetWerden");
        }

        /// <summary>
        /// The same sentence is used in both texts, with the component name quoted.
        /// </summary>
        public static DitaText BauteilKonnteNichtVonDerBauteilbibliothekErstelltWerden(string Bauteil)
        {
            return new DitaText(
                        $"The component '{Bauteil}' could not be created by the component library.",
                        HtmlSeite($"The component '{Bauteil}' could not be created by the component library."),
                        "BauteilKonnteNichtVonDerBauteilbibliothekErstelltWerden");
        }

        /// <summary>
        /// The plain text is a short fixed label, and the HTML page gives the correction hint about
        /// outlets and the crossing point. No parameter is used.
        /// </summary>
        public static DitaText BauteilKreuzungsPunktWirdNichtUnterstuetzt()
        {
            return new DitaText(
                        "Unsupported crossing point.",
                        HtmlSeite("Please correct the pipe routing so that the number of outlets is reduced or no pipe is routed via the crossing point."),
                        "BauteilKreuzungsPunktWirdNichtUnterstuetzt");
        }

        /// <summary>
        /// The component name opens the sentence without quotes, so the caller's text appears
        /// exactly as given at the start of both texts.
        /// </summary>
        public static DitaText BauteilProduktInTeilstreckenNennweiteNichtVerfuegbar(string bauteil)
        {
            return new DitaText(
                        $"{bauteil} is not available in nominal section width. A smaller dimension had to be selected.",
                        HtmlSeite($"{bauteil} is not available in nominal section width. A smaller dimension had to be selected."),
                        "BauteilProduktInTeilstreckenNennweiteNichtVerfuegbar");
        }

        /// <summary>
        /// The component and the product sequence are shown in parentheses in the plain text only.
        /// The HTML page holds a fixed instruction.
        /// </summary>
        public static DitaText BauteilProduktNichtVerfuegbar(string bauteil, string produktfolge)
        {
            return new DitaText(
                        $"The product sequence defined in the component ({bauteil}) is not available in the current material configuration ({produktfolge}).",
                        HtmlSeite("Please cancel the setting or change the material configuration."),
                        "BauteilProduktNichtVerfuegbar");
        }

        /// <summary>
        /// All three flow values are plain strings inserted in order: actual, minimum and maximum.
        /// Any units must therefore already be part of them. For example, ("V1", "2.5 m³/h", "0.5
        /// m³/h", "2 m³/h") ends with "Characteristic curve minimum: 0.5 m³/h. Maximum: 2 m³/h."
        /// This method does not compare the values.
        /// </summary>
        public static DitaText BauteilWirdAusserhalbSeinerKennlinieBetrieben(string Bauteil, string tatsaechlicher_Volumenstrom, string minimaler_Volumenstrom_nach_Kennlinie, string maximaler_Volumenstrom_nach_Kennlinie)
        {
            return new DitaText(
                        $"The section component '{Bauteil}' is operated outside its characteristic curve. Section volume flow: {tatsaechlicher_Volumenstrom}. Characteristic curve minimum: {minimaler_Volumenstrom_nach_Kennlinie}. Maximum: {maximaler_Volumenstrom_nach_Kennlinie}.",
                        HtmlSeite($"The section component '{Bauteil}' is operated outside its characteristic curve. Section volume flow: {tatsaechlicher_Volumenstrom}. Characteristic curve minimum: {minimaler_Volumenstrom_nach_Kennlinie}. Maximum: {maximaler_Volumenstrom_nach_Kennlinie}."),
                        "BauteilWirdAusserhalbSeinerKennlinieBetrieben");
        }

        /// <summary>
        /// Fixed message for the mixing procedure, used when the branch section's circulation
        /// circuit cannot be assigned clearly. The plain text and the HTML carry the same sentence.
        /// </summary>
        public static DitaText BeimischverfahrenBittePruefenSieDieSchaltung()
        {
            return new DitaText(
                        "Mixing procedure: Please check the circuit. The circulation circuit of the branch section could not be clearly assigned to a circulation circuit. Possibly bypass set incorrectly?",
                        HtmlSeite("Mixing procedure: Please check the circuit. The circulation circuit of the branch section could not be clearly assigned to a circulation circuit. Possibly bypass set incorrectly?"),
                        "BeimischverfahrenBittePruefenSieDieSchaltung");
        }

        /// <summary>
        /// Fixed message for the mixing procedure stating that only a two-way branch is allowed.
        /// The same text appears in both forms.
        /// </summary>
        public static DitaText BeimischverfahrenEsIstNurEineEinfacheVerzweigungIn2WegeMoeglich()
        {
            return new DitaText(
                        "Mixing procedure: Only a simple branching into 2 paths is possible. Please place several T-pieces one after the other if this is desired.",
                        HtmlSeite("Mixing procedure: Only a simple branching into 2 paths is possible. Please place several T-pieces one after the other if this is desired."),
                        "BeimischverfahrenEsIstNurEineEinfacheVerzweigungIn2WegeMoeglich");
        }

        /// <summary>
        /// Fixed message for the mixing procedure saying that no circulation bypass can be
        /// connected where the flow section splits. The wording is the same in both forms.
        /// </summary>
        public static DitaText BeimischverfahrenVorlaufTeilstreckeTeiltSichAuf()
        {
            return new DitaText(
                        "Mixing process: The flow section branches into two 2 flow paths. You cannot connect a circulation bypass at this point. Please connect the bypass at another point.",
                        HtmlSeite("Mixing process: The flow section branches into two 2 flow paths. You cannot connect a circulation bypass at this point. Please connect the bypass at another point."),
                        "BeimischverfahrenVorlaufTeilstreckeTeiltSichAuf");
        }

        /// <summary>
        /// The value is placed straight after "DN ", so the caller passes only the number. For
        /// example, "25" gives "Continue with pipe in DN 25."
        /// </summary>
        public static DitaText BeimUebergangZurNaechstenDruckstufeWirdDieRohrverjuengungNichtEingehalten(string Nennweite)
        {
            return new DitaText(
                        $"The constant pipe taper is not maintained during the transition to the next pressure stage. Continue with pipe in DN {Nennweite}.",
                        HtmlSeite($"The constant pipe taper is not maintained during the transition to the next pressure stage. Continue with pipe in DN {Nennweite}."),
                        "BeimUebergangZurNaechstenDruckstufeWirdDieRohrverjuengungNichtEingehalten");
        }

        /// <summary>
        /// The plain text names the unavailable attribute in quotes, while the HTML page holds only
        /// the generic instruction to adjust the labelling settings.
        /// </summary>
        public static DitaText BeschriftungsAttributNichtBerechenbar(string PropertyName)
        {
            return new DitaText(
                        $"The labelling setting contains the attribute '{PropertyName}', which is not available for the object to be labelled.",
                        HtmlSeite("Please adjust the labelling settings."),
                        "BeschriftungsAttributNichtBerechenbar");
        }

        /// <summary>
        /// Of these methods, only this one HTML-encodes its arguments, and only in the HTML part.
        /// For example, an error message "a&lt;b" stays "a&lt;b" in the plain text but becomes
        /// "a&amp;lt;b" in the page, so it shows as text instead of starting a tag. The plain-text
        /// sentence ends with the error message without a closing period.
        /// </summary>
        public static DitaText BeschriftungsVorlageKannNichtGeladenWerden(string Beschriftungsvorlage, string Fehlermeldung)
        {
            return new DitaText(
                        $"The labelling template '{Beschriftungsvorlage}' cannot be loaded: {Fehlermeldung}",
                        HtmlSeite($"The labelling template '{System.Net.WebUtility.HtmlEncode(Beschriftungsvorlage)}' cannot be loaded: {System.Net.WebUtility.HtmlEncode(Fehlermeldung)}"),
                        "BeschriftungsVorlageKannNichtGeladenWerden");
        }

        /// <summary>
        /// Arguments are the component, the maximum and then the medium temperature. For example,
        /// ("Valve", "90", "95") gives "(max. 90 / medium 95)". The method does not compare the two
        /// values.
        /// </summary>
        public static DitaText BetriebstemperaturUeberschritten(string bauteil, string maximaleBetriebstemperaturInGradC, string mediumTemperaturInGradC)
        {
            return new DitaText(
                        $"The medium temperature exceeds the maximum operating temperature of the component '{bauteil}' (max. {maximaleBetriebstemperaturInGradC} / medium {mediumTemperaturInGradC}).",
                        HtmlSeite("Please change the product."),
                        "BetriebstemperaturUeberschritten");
        }

        /// <summary>
        /// The count is interpolated as given, for example "2 bend elements were found whose pipe
        /// cannot be bent." The HTML page only suggests checking the pipe series or the material.
        /// </summary>
        public static DitaText Bogenelement(string anzahl)
        {
            return new DitaText(
                        $"{anzahl} bend elements were found whose pipe cannot be bent.",
                        HtmlSeite("Please check the set pipe series or select a different bendable pipe material."),
                        "Bogenelement");
        }

        /// <summary>
        /// Fixed message with no parameters, and the same sentence is used in both texts.
        /// </summary>
        public static DitaText BypassleitungMitFalschemRuecklaufVerbunden()
        {
            return new DitaText(
                        "The bypass pipe is not connected to a return pipe of the same hydraulic circuit.",
                        HtmlSeite("The bypass pipe is not connected to a return pipe of the same hydraulic circuit."),
                        "BypassleitungMitFalschemRuecklaufVerbunden");
        }

        /// <summary>
        /// The factor of ten exists only in the wording. This method does not check either value
        /// and inserts both strings unchanged.
        /// </summary>
        public static DitaText DaemmschichtdickeUebersteigt10FachenRohrdurchmesser(string Daemmschichtdicke, string Aussendurchmesser)
        {
            return new DitaText(
                        $"The insulation layer thickness of {Daemmschichtdicke} exceeds 10 times the outer pipe diameter of {Aussendurchmesser}.",
                        HtmlSeite($"The insulation layer thickness of {Daemmschichtdicke} exceeds 10 times the outer pipe diameter of {Aussendurchmesser}."),
                        "DaemmschichtdickeUebersteigt10FachenRohrdurchmesser");
        }

        /// <summary>
        /// Neither name is quoted. For example, ("Tee1", "return") gives "The component Tee1 has no
        /// return connection."
        /// </summary>
        public static DitaText DasBauteilHatDiesenAnschlussNicht(string Bauteil, string Anschlussname)
        {
            return new DitaText(
                        $"The component {Bauteil} has no {Anschlussname} connection.",
                        HtmlSeite($"The component {Bauteil} has no {Anschlussname} connection."),
                        "DasBauteilHatDiesenAnschlussNicht");
        }

        /// <summary>
        /// Both counts are strings inserted as given. For example, ("Tee1", "3", "2") gives "The
        /// component 'Tee1' with 3 connections cannot be connected to 2 nodes."
        /// </summary>
        public static DitaText DasBauteilKannNichtAnDenKnotenAngeschlossenWerden(string Bauteil, string Anzahl_Anschlüsse, string Anzahl_Knoten)
        {
            return new DitaText(
                        $"The component '{Bauteil}' with {Anzahl_Anschlüsse} connections cannot be connected to {Anzahl_Knoten} nodes.",
                        HtmlSeite($"The component '{Bauteil}' with {Anzahl_Anschlüsse} connections cannot be connected to {Anzahl_Knoten} nodes."),
                        "DasBauteilKannNichtAnDenKnotenAngeschlossenWerden");
        }

        /// <summary>
        /// The component and the node are inserted without quotes into the same sentence for both
        /// texts.
        /// </summary>
        public static DitaText DasBauteilKannNichtMitMehrerenAnschluessenAnDenKnotenAngeschlossenWerden(string Bauteil, string Knoten)
        {
            return new DitaText(
                        $"The component {Bauteil} cannot be connected to the node {Knoten} with several connections at the same time.",
                        HtmlSeite($"The component {Bauteil} cannot be connected to the node {Knoten} with several connections at the same time."),
                        "DasBauteilKannNichtMitMehrerenAnschluessenAnDenKnotenAngeschlossenWerden");
        }

        /// <summary>
        /// Fixed message for a flow path of zero length, for which a gradient per metre cannot be
        /// computed. It takes no parameters.
        /// </summary>
        public static DitaText DasDruckgefaelleKannNichtBerechnetWerdenDerFliesswegHatDieLaenge0Meter()
        {
            return new DitaText(
                        "The pressure gradient cannot be calculated: the flow path has a length of 0 metres.",
                        HtmlSeite("The pressure gradient cannot be calculated: the flow path has a length of 0 metres."),
                        "DasDruckgefaelleKannNichtBerechnetWerdenDerFliesswegHatDieLaenge0Meter");
        }

        /// <summary>
        /// Fixed message for the pressure regulation unit's outlet side. It differs from the inlet
        /// variant below only in the pressure named and in the part of the network to check.
        /// </summary>
        public static DitaText DerAusgangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden()
        {
            return new DitaText(
                        "The outlet pressure of the pressure regulation unit could not be calculated. Please check the connected network or delete the component.",
                        HtmlSeite("The outlet pressure of the pressure regulation unit could not be calculated. Please check the connected network or delete the component."),
                        "DerAusgangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden");
        }

        /// <summary>
        /// Fixed message for the inlet side. It points the user to the incoming flow path rather
        /// than the connected network.
        /// </summary>
        public static DitaText DerEingangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden()
        {
            return new DitaText(
                        "The inlet pressure of the pressure regulation unit could not be calculated. Please check the incoming flow path or delete the component.",
                        HtmlSeite("The inlet pressure of the pressure regulation unit could not be calculated. Please check the incoming flow path or delete the component."),
                        "DerEingangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden");
        }

        /// <summary>
        /// Fixed message with no parameters, and the same sentence is used in both texts.
        /// </summary>
        public static DitaText DerFliesswegKannKeinerDruckstufeZugeordnetWerden()
        {
            return new DitaText(
                        "The flow path cannot be assigned to a pressure stage.",
                        HtmlSeite("The flow path cannot be assigned to a pressure stage."),
                        "DerFliesswegKannKeinerDruckstufeZugeordnetWerden");
        }

        /// <summary>
        /// The node identifier is quoted in both texts. A null value gives "The node '' does not
        /// exist in the network."
        /// </summary>
        public static DitaText DerKnotenExistiertNichtImNetzwerk(string Knoten)
        {
            return new DitaText(
                        $"The node '{Knoten}' does not exist in the network.",
                        HtmlSeite($"The node '{Knoten}' does not exist in the network."),
                        "DerKnotenExistiertNichtImNetzwerk");
        }

    }
}
