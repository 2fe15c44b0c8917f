/*
 * Builds ready-made DitaText result objects for messages about downpipe rules, missing or faulty
 * components, product data errors and flow velocities. Every method follows one pattern: it passes
 * a short one-line message, an HTML detail made by filling Properties.Resources.Html_Template
 * through string.Format with a single argument, and a key string equal to the method's own name.
 * Parameterised methods take strings that are already formatted and put them unchanged into the
 * texts, so callers decide units and number formatting. The methods keep no state and can be
 * called in any order.
 */
using Talrovel.Messages.Contracts;

using System.Linq;

namespace Talrovel.DitaTexte
{
  /// <summary>
  /// Statische Klasse, um basierend auf den in den Texten definierten Templates Ergebnispräsentationsobjekte zu erzeugen.
  /// </summary>
  public static partial class DitaTextFactory
  {
    /// <summary>
    /// Only returns the message and does no length or angle check itself. The bracketed standard
    /// citation appears only in the short text, and the HTML detail restates the rule in plain
    /// words.
    /// </summary>
    public static DitaText FallleitungenAnbindungFehlerhaft()
    {
      return new DitaText("Downpipes over 10 metres must be connected to collector or underground pipes at an angle of 45°. [DIN 1986-100 | Para. 6.2.2]",
                 string.Format(Properties.Resources.Html_Template, $"To avoid noise and air leakage, downpipes over 10 metres in length must be connected at 45° to collector or underground pipes."), "FallleitungenAnbindungFehlerhaft");
    }
    /// <summary>
    /// Success counterpart for the connection-free zone rule, built the same three-part way, so a
    /// passed check still yields a reportable result with its own key.
    /// </summary>
    public static DitaText FallleitungenAnschlussfrei_Success()
    {
      return new DitaText("Downpipes were planned with 'connection-free zones'. [DIN 1986-100 | Para. 6.2.2]",
                 string.Format(Properties.Resources.Html_Template, $"The connection-free zones were checked in accordance with the standard."), "FallleitungenAnschlussfrei_Success");
    }
    /// <summary>
    /// The HTML detail asks for a drawing change rather than giving data, because the fault lies in
    /// how the downpipe chain was drawn. The same wording is reused below for the main ventilation
    /// rule.
    /// </summary>
    public static DitaText FallleitungEndetMitFallleitungsverzug()
    {
      return new DitaText("A downpipe chain can only end with a downpipe and not with a downpipe delay.",
                 string.Format(Properties.Resources.Html_Template, $"Please modify the drawing accordingly."), "FallleitungEndetMitFallleitungsverzug");
    }


    /// <summary>
    /// First of two pairs split by length band. Downpipes over 22 m need 1.5 m without discharge
    /// after the transition, while 10 m to 22 m need 1 m. Here the short and detail texts match
    /// except for the bracketed citation.
    /// </summary>
    public static DitaText FallleitungenGroesser22MeterEinleitungAnschlussfrei()
    {
      return new DitaText("Downpipes over 22 metres require a 'connection-free zone': after the transition to the collector pipe, there must be no discharge for at least 1.5 metres. [DIN 1986-100 | Para. 6.2.2.3]",
                 string.Format(Properties.Resources.Html_Template, $"Downpipes over 22 metres require a 'connection-free zone': after the transition to the collector pipe, there must be no discharge for at least 1.5 metres."), "FallleitungenGroesser22MeterEinleitungAnschlussfrei");
    }
    /// <summary>
    /// The end-segment rule asks for at least 2 m in both length bands. Only the band wording and
    /// the key separate this method from the 10 m to 22 m variant below.
    /// </summary>
    public static DitaText FallleitungenGroesser22MeterEndeAnschlussfrei()
    {
      return new DitaText("Downpipes over 22 metres require a 'connection-free zone': the last segment of the downpipe must be at least 2 metres long. [DIN 1986-100 | Para. 6.2.2.3]",
                 string.Format(Properties.Resources.Html_Template, $"Downpipes over 22 metres require a 'connection-free zone': the last segment of the downpipe must be at least 2 metres long."), "FallleitungenGroesser22MeterEndeAnschlussfrei");
    }
    /// <summary>
    /// Lower-band counterpart of the 22 m inlet message, with the distance lowered to 1 m.
    /// </summary>
    public static DitaText FallleitungenKleiner22MeterEinleitungAnschlussfrei()
    {
      return new DitaText("Downpipes over 10 m to 22 m require a 'connection-free zone': no discharge may take place for at least 1 m after the transition to the collector pipe. [DIN 1986-100 | Para. 6.2.2.3]",
                 string.Format(Properties.Resources.Html_Template, $"Downpipes over 10 m to 22 m require a 'connection-free zone': no discharge may take place for at least 1 m after the transition to the collector pipe."), "FallleitungenKleiner22MeterEinleitungAnschlussfrei");
    }
    /// <summary>
    /// Lower-band counterpart of the 22 m end-segment message. Keys differ by Groesser/Kleiner, so
    /// callers must pick the method that matches the measured length.
    /// </summary>
    public static DitaText FallleitungenKleiner22MeterEndeAnschlussfrei()
    {
      return new DitaText("Downpipes over 10 m to 22 m require a 'connection-free zone': the last segment in the downpipe must be at least 2 m long. [DIN 1986-100 | Para. 6.2.2.3]",
                 string.Format(Properties.Resources.Html_Template, $"Downpipes over 10 m to 22 m require a 'connection-free zone': the last segment in the downpipe must be at least 2 m long."), "FallleitungenKleiner22MeterEndeAnschlussfrei");
    }
    /// <summary>
    /// The detail text adds that connection-free zones alone are not enough above 22 m. This
    /// message can therefore be reported together with the 22 m zone messages.
    /// </summary>
    public static DitaText FallleitungenUmgehungsleitungErforderlich()
    {
      return new DitaText("Downpipes over 22 metres require a bypass pipe. [DIN 1986-100 | Para. 6.2.2.4]",
                 string.Format(Properties.Resources.Html_Template, $"A bypass pipe must always be provided for downpipes longer than 22 metres. It is not sufficient to counter the expected pressure fluctuations with 'connection-free pipe areas' alone."), "FallleitungenUmgehungsleitungErforderlich");
    }
    /// <summary>
    /// selectedRohrDn goes directly after the literal "DN ", so pass the bare number. For "70" the
    /// text reads "DN 70 … smaller than DN 80", but passing "DN 70" would print "DN DN 70".
    /// </summary>
    public static DitaText FallleitungMehrAls4Küchenabläufe(string selectedRohrDn)
    {
      return new DitaText($"There are more than 4 kitchen drains and the nominal diameter DN {selectedRohrDn} of the selected pipe is smaller than DN 80. [DIN 1986-100 | Para. 14.1.4]",
                 string.Format(Properties.Resources.Html_Template, $"Please check the pipe product sequence and the diagram for fixed nominal diameters."), "FallleitungMehrAls4Küchenabläufe");
    }
    /// <summary>
    /// Shares its remedy text with the downpipe-chain message. Only the short text and key tell the
    /// two faults apart.
    /// </summary>
    public static DitaText FallleitungMussMitHauptLueftungAnfangen()
    {
      return new DitaText("The first section of a downpipe must be connected to a main ventilation system.",
                 string.Format(Properties.Resources.Html_Template, $"Please modify the drawing accordingly."), "FallleitungMussMitHauptLueftungAnfangen");
    }
    /// <summary>
    /// The value is inserted raw after "at least", so the caller must include the unit, for example
    /// "75 mm".
    /// </summary>
    public static DitaText FallleitungRwMindestGroesse(string mindestRohrGröße)
    {
      return new DitaText($"No pipe is available that has an internal diameter of at least {mindestRohrGröße}. [DIN EN 12056-3 | Table 8]",
                 string.Format(Properties.Resources.Html_Template, $"Please check the pipe product sequence and the diagram for fixed nominal diameters."), "FallleitungRwMindestGroesse");
    }
    /// <summary>
    /// All three values appear in both texts. With abstandFallrohrStütze "3 m", Soll "4" and Ist
    /// "2", the result ends "(Target: 4, actual: 2)". The parameter names start with capitals and
    /// are used as they stand.
    /// </summary>
    public static DitaText FallrohrstützenInFallleitungen(string abstandFallrohrStütze, string Soll, string Ist)
    {
      return new DitaText($"In downpipes, a downpipe support must be provided every {abstandFallrohrStütze}, but at least one per downpipe. (Target: {Soll}, actual: {Ist}) [ACO]",
                 string.Format(Properties.Resources.Html_Template, $"In downpipes, a downpipe support must be provided every {abstandFallrohrStütze}, but at least one per downpipe. (Target: {Soll}, Actual: {Ist})"), "FallrohrstützenInFallleitungen");
    }
    /// <summary>
    /// The three values are wrapped in single quotes in both texts, so they should not carry their
    /// own quotes or they appear doubled.
    /// </summary>
    public static DitaText FalscherProduktTypFuerHerstellerIdArtikelnummer(string GefundenerTyp, string DatanormLink, string ErwarteterTyp)
    {
      return new DitaText($"There is only one product of type '{GefundenerTyp}' for the required article ID '{DatanormLink}'. However, a product of type '{ErwarteterTyp}' is expected.",
                 string.Format(Properties.Resources.Html_Template, $"There is only one product of type '{GefundenerTyp}' for the required article ID '{DatanormLink}'. However, a product of type '{ErwarteterTyp}' is expected."), "FalscherProduktTypFuerHerstellerIdArtikelnummer");
    }
    /// <summary>
    /// Bauteil_Handle is shown in parentheses after the quoted component name, so the user can tell
    /// apart components that share a name.
    /// </summary>
    public static DitaText FehlendeMesseinrichtung(string Bauteil, string Bauteil_Handle)
    {
      return new DitaText($"Please check the component database: the component '{Bauteil}' ({Bauteil_Handle}) should be assigned a measuring and counting device.",
                 string.Format(Properties.Resources.Html_Template, $"Please check the component database: the component '{Bauteil}' ({Bauteil_Handle}) should be assigned a measuring and counting device."), "FehlendeMesseinrichtung");
    }
    public static DitaText FehlenderTemperaturSensorImSpuelFliessweg()
    {
      return new DitaText("A temperature sensor is missing in the flow path.",
                 string.Format(Properties.Resources.Html_Template, $"A temperature sensor is missing in the flow path."), "FehlenderTemperaturSensorImSpuelFliessweg");
    }
    /// <summary>
    /// The HTML detail repeats the short text word for word, as the temperature sensor message
    /// above does.
    /// </summary>
    public static DitaText FehlendeRuecklaufbeimischung()
    {
      return new DitaText("No return admixture pipe is connected.",
                 string.Format(Properties.Resources.Html_Template, $"No return admixture pipe is connected."), "FehlendeRuecklaufbeimischung");
    }
    /// <summary>
    /// Names the block, its layer and its handle so the user can find the drawing object. Unlike
    /// most messages, both texts end without a full stop.
    /// </summary>
    public static DitaText FehlendesBauteilFuerBlock(string Block, string Layer, string Handle)
    {
      return new DitaText($"For the '{Block}' block (layer: '{Layer}' / handle: '{Handle}') no component is stored",
                 string.Format(Properties.Resources.Html_Template, $"For the '{Block}' block (layer: '{Layer}' / handle: '{Handle}') no component is stored"), "FehlendesBauteilFuerBlock");
    }
    /// <summary>
    /// The short text names the missing partner symbol, and the HTML detail names the remedy: a
    /// section-separating shut-off valve next to the balancing valve.
    /// </summary>
    public static DitaText FehlendesPartnersymbolRegulierventil()
    {
      return new DitaText("The partner symbol is missing for the balancing valve.",
                 string.Format(Properties.Resources.Html_Template, $"Please insert a section-separating shut-off valve next to the balancing valve."), "FehlendesPartnersymbolRegulierventil");
    }
    /// <summary>
    /// The detail states the rule behind the message: at least one thermal or static regulating
    /// valve per circulation circuit.
    /// </summary>
    public static DitaText FehlendesRegulierventil()
    {
      return new DitaText("A regulating valve is missing.",
                 string.Format(Properties.Resources.Html_Template, $"Each circulation circuit requires at least one thermal or static regulating valve."), "FehlendesRegulierventil");
    }
    /// <summary>
    /// The count arrives as a string and "component(s)" covers singular and plural, so nothing
    /// branches on the number. For "3" the text reads "for 3 component(s)".
    /// </summary>
    public static DitaText FehlendeVolumenAngabe(string bauteilAnzahl)
    {
      return new DitaText($"The content is missing for {bauteilAnzahl} component(s).",
                 string.Format(Properties.Resources.Html_Template, $"The specification of the content is required for the correct design of the diaphragm expansion tank."), "FehlendeVolumenAngabe");
    }
    /// <summary>
    /// The error message is passed through into both texts. Only the wording before the colon
    /// differs slightly between them.
    /// </summary>
    public static DitaText FehlerBeimLadenDerBauteilBeschriftungsmerkmale(string Fehlermeldung)
    {
      return new DitaText($"Error when loading the component and section labelling features: {Fehlermeldung}",
                 string.Format(Properties.Resources.Html_Template, $"Error loading component and section labelling features: {Fehlermeldung}"), "FehlerBeimLadenDerBauteilBeschriftungsmerkmale");
    }
    /// <summary>
    /// A full stop is appended after Fehlerbeschreibung in both texts, so the caller's description
    /// is best given without one of its own.
    /// </summary>
    public static DitaText FehlerBeimLadenDerProduktDatenVonBauteil(string Bauteil, string DatanormLink, string Fehlerbeschreibung)
    {
      return new DitaText($"Error when initialising the product data of component '{Bauteil}'. Product identifier: '{DatanormLink}'. Details: {Fehlerbeschreibung}.",
                 string.Format(Properties.Resources.Html_Template, $"Error when initialising the product data of component '{Bauteil}'. Product identifier: '{DatanormLink}'. Details: {Fehlerbeschreibung}."), "FehlerBeimLadenDerProduktDatenVonBauteil");
    }
    public static DitaText FehlerhaftAngeschlosseneTeilstrecke()
    {
      return new DitaText("Incorrectly connected section.",
                 string.Format(Properties.Resources.Html_Template, $"Please check the drawing."), "FehlerhaftAngeschlosseneTeilstrecke");
    }
    /// <summary>
    /// Reports a correction that has already been made, from the set value to the maximum, as in
    /// "from 12 to 8" for festgelegteanzahl "12" and maximaleanzahl "8".
    /// </summary>
    public static DitaText FestgelegteAnzahlGeraeteZirkulationKorrigiert(string festgelegteanzahl, string maximaleanzahl)
    {
      return new DitaText($"The specified number of devices in the fresh water station has been corrected from {festgelegteanzahl} to {maximaleanzahl}.",
                 string.Format(Properties.Resources.Html_Template, $"The specified number of devices in the fresh water station has been corrected from {festgelegteanzahl} to {maximaleanzahl}."), "FestgelegteAnzahlGeraeteZirkulationKorrigiert");
    }
    /// <summary>
    /// All four values go in unchanged, so the pressure loss and the limit must use the same unit
    /// for the comparison in the text to make sense to the user.
    /// </summary>
    public static DitaText FestgelegterApparatHatZuHohenDruckverlust(string apparat, string druckverlust, string auslegungsvolumenstrom, string maximalZulässigerDruckverlust)
    {
      return new DitaText($"The only available product of '{apparat}' has a pressure loss of {druckverlust} at a volume flow of {auslegungsvolumenstrom}, which exceeds the maximum permissible pressure loss {maximalZulässigerDruckverlust}.",
                 string.Format(Properties.Resources.Html_Template, $"The only available product of '{apparat}' has a pressure loss of {druckverlust} at a volume flow of {auslegungsvolumenstrom}, which exceeds the maximum permissible pressure loss {maximalZulässigerDruckverlust}."), "FestgelegterApparatHatZuHohenDruckverlust");
    }
    /// <summary>
    /// The HTML detail is built by joining string literals into a four-item bulleted list with CRLF
    /// breaks. It contains no interpolated values, so the parameters show up only in the short
    /// text. Because it is passed as the format argument rather than as the format string, its
    /// angle brackets are copied unchanged.
    /// </summary>
    public static DitaText FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGross(string maximale_Fliessgeschwindigkeit, string Nennweite, string Fliessgeschwindigkeit_von_groesstem_Rohr, string Volumenstrom)
    {
      return new DitaText($"Max. Max. flow velocity of {maximale_Fliessgeschwindigkeit} is exceeded with available nominal diameter DN {Nennweite} ({Fliessgeschwindigkeit_von_groesstem_Rohr} with {Volumenstrom}).",
                 string.Format(Properties.Resources.Html_Template, "Please check     <ul>\r\n  <li>" +
                                  "the pipe materials used" + "</li>\r\n  <li>the determination of nominal diameters in previous sections</li>\r\n  <li>the volume flows</li>\r\n  <li>the pipe routing</li>\r\n" + "</ul>"), "FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGross");
    }
    /// <summary>
    /// Differs from the method above only by auswahlGrund, inserted right after "velocity", and by
    /// its key. The bulleted list is copied, so a change to that list must be made in both methods.
    /// </summary>
    public static DitaText FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGrossTw(string auswahlGrund, string maximale_Fliessgeschwindigkeit, string Nennweite, string Fliessgeschwindigkeit_von_groesstem_Rohr, string Volumenstrom)
    {
      return new DitaText($"Max. Max. flow velocity {auswahlGrund} of {maximale_Fliessgeschwindigkeit} is exceeded with available nominal diameter DN {Nennweite} ({Fliessgeschwindigkeit_von_groesstem_Rohr} with {Volumenstrom}).",
                 string.Format(Properties.Resources.Html_Template, "Please check     <ul>\r\n  <li>" +
                                  "the pipe materials used" + "</li>\r\n  <li>the determination of nominal diameters in previous sections</li>\r\n  <li>the volume flows</li>\r\n  <li>the pipe routing</li>\r\n" + "</ul>"), "FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGrossTw");
    }
    /// <summary>
    /// Gives the actual velocity, the section type and the required minimum. The detail points the
    /// user to the options and the pipe rows rather than repeating the values.
    /// </summary>
    public static DitaText FliessgeschwindigkeitMinUnterschritten(string geschwindigkeitAktuell, string teilstreckenTyp, string geschwindigkeitMin)
    {
      return new DitaText($"The flow velocity {geschwindigkeitAktuell} in the section of type '{teilstreckenTyp}' is too low. It must be at least {geschwindigkeitMin}. [DIN 1986-100 | Para. 14.1.5.3]",
                 string.Format(Properties.Resources.Html_Template, $"Please check the flow velocities set in the options and select suitable pipe rows if necessary."), "FliessgeschwindigkeitMinUnterschritten");
    }
    /// <summary>
    /// Explains why the velocity limit was tightened for one section. With filter limit "2.0 m/s",
    /// reduced limit "1.5 m/s" and zeta threshold "5", the text reads "reduced to 1.5 m/s due to a
    /// zeta value &gt;= 5".
    /// </summary>
    public static DitaText FliessgeschwZuGrossWegenZetawertZuGross(string teilstreckenNummer, string maxFließgeschwindigkeitGemäßRohrFilter, string maxGeschwindigkeitBeiGroßemZetaWert, string maxZetaWertFürGroßeFließgeschwindigkeiten)
    {
      return new DitaText($"The maximum flow velocity is not adhered to for section {teilstreckenNummer}. The specified maximum flow velocity of {maxFließgeschwindigkeitGemäßRohrFilter} was reduced to {maxGeschwindigkeitBeiGroßemZetaWert} due to a zeta value >= {maxZetaWertFürGroßeFließgeschwindigkeiten}.",
                 string.Format(Properties.Resources.Html_Template, $"The maximum flow velocity is not adhered to for section {teilstreckenNummer}. The specified maximum flow velocity of {maxFließgeschwindigkeitGemäßRohrFilter} was reduced to {maxGeschwindigkeitBeiGroßemZetaWert} due to a zeta value >= {maxZetaWertFürGroßeFließgeschwindigkeiten}."), "FliessgeschwZuGrossWegenZetawertZuGross");
    }
  }
}
