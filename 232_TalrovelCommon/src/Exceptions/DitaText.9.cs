using System;
using System.Diagnostics.CodeAnalysis;

namespace Talrovel.Common.Exceptions
{
    /// <summary>
    /// Different descriptions for warnings that use dita from Talrovel standard.
    /// </summary>
    public partial class DitaText
    {
        /// <summary>
        /// Schächte mit offenen Durchfluss sind in Grundleitungen ohne Richtungsänderungen alle 60 m vorzusehen. [DIN 1986-100 | Abs. 6.6]
        /// </summary>
        public static DitaText ReinigungsverschlüsseOhneRichtungsänderungenAbDN200Alle60Meter() => new(
            message: "Schächte mit offenen Durchfluss sind in Grundleitungen ohne Richtungsänderungen alle 60 m vorzusehen. [DIN 1986-100 | Abs. 6.6]",
            description: string.Format(DescriptionFormat, "Um eine Reinigung der Rohrleitung zu ermöglichen, sind Reinigungsverschlüsse alle 60 m vorzusehen."),
            message_id: nameof(ReinigungsverschlüsseOhneRichtungsänderungenAbDN200Alle60Meter));

        /// <summary>
        /// Reinigungsverschlüsse in Grundleitungen ohne Richtungsänderungen sind mindestens alle 40 m vorzusehen. [DIN 1986-100 | Abs. 6.6]
        /// </summary>
        public static DitaText ReinigungsverschlüsseOhneRichtungsänderungenBisDN150Alle40Meter() => new(
           message: "Reinigungsverschlüsse in Grundleitungen ohne Richtungsänderungen sind mindestens alle 40 m vorzusehen. [DIN 1986-100 | Abs. 6.6]",
           description: string.Format(DescriptionFormat, "Um eine Reinigung der Rohrleitung zu ermöglichen, sind Reinigungsverschlüsse alle 40 m vorzusehen."),
           message_id: nameof(ReinigungsverschlüsseOhneRichtungsänderungenBisDN150Alle40Meter));

        /// <summary>
        /// Die Rücklaufverschraubung befindet sich nicht derselben Teilstrecke (Anschlussleitung) wie der zugehörige Heizkörper.
        /// </summary>
        public static DitaText RlvBefindetSichNichtInVerbraucherTeilstrecke() => new(
           message: "Die Rücklaufverschraubung befindet sich nicht derselben Teilstrecke (Anschlussleitung) wie der zugehörige Heizkörper.",
           description: string.Format(DescriptionFormat, "Die Rücklaufverschraubung befindet sich nicht derselben Teilstrecke (Anschlussleitung) wie der zugehörige Heizkörper."),
           message_id: nameof(RlvBefindetSichNichtInVerbraucherTeilstrecke));

        /// <summary>
        /// Rohr ist nicht gesetzt, obwohl die Teilstrecke bereits dimensioniert wurde.
        /// </summary>
        public static DitaText RohrIstNichtGesetztObwohlDieTeilstreckeBereitsDimensioniertWurde() => new(
           message: "Rohr ist nicht gesetzt, obwohl die Teilstrecke bereits dimensioniert wurde.",
           description: string.Format(DescriptionFormat, "Rohr ist nicht gesetzt, obwohl die Teilstrecke bereits dimensioniert wurde."),
           message_id: nameof(RohrIstNichtGesetztObwohlDieTeilstreckeBereitsDimensioniertWurde));

        /// <summary>
        /// Die Anzahl der Abgänge übersteigt die maximalen Abgänge der hinterlegten Formteile.
        /// </summary>
        public static DitaText RohrKreuzungsPunktWirdNichtUnterstuetzt() => new(
           message: " Die Anzahl der Abgänge übersteigt die maximalen Abgänge der hinterlegten Formteile.",
           description: string.Format(DescriptionFormat, "Bitte korrigieren Sie die Leitungsführung damit sich die Anzahl der Abgänge reduziert, oder Verbinden Sie die durchgehenden Leitungen, damit kein Kurzschluss vorhanden ist."),
           message_id: nameof(RohrKreuzungsPunktWirdNichtUnterstuetzt));

        /// <summary>
        /// Aufgrund der Rohreinbauteile kann keine Rohrlänge ermittelt werden.
        /// </summary>
        public static DitaText RohrlaengeKleiner0() => new(
           message: "Aufgrund der Rohreinbauteile kann keine Rohrlänge ermittelt werden.",
           description: string.Format(DescriptionFormat, "Aufgrund der Rohreinbauteile kann keine Rohrlänge ermittelt werden. Bitte überprüfen Sie die Teilstreckenlänge und die Anzahl der Bögen."),
           message_id: nameof(RohrlaengeKleiner0));

        /// <summary>
        /// Rohrreihe {0} nicht gefunden.
        /// </summary>
        public static DitaText RohrreiheNichtGefunden(string Rohrreihe) => new(
           message: string.Format("Rohrreihe {0} nicht gefunden.", Rohrreihe),
           description: string.Format(DescriptionFormat, String.Format("Rohrreihe {0} nicht gefunden.", Rohrreihe)),
           message_id: nameof(RohrreiheNichtGefunden));

        /// <summary>
        /// Es ist ein Rückflussverhinderer in der Vorlaufleitung vorhanden.
        /// </summary>
        public static DitaText RueckflussVerhindererImVorlauf() => new(
           message: "Es ist ein Rückflussverhinderer in der Vorlaufleitung vorhanden.",
           description: string.Format(DescriptionFormat, "Rückflussverhinderer werden üblicherweise in die Rücklaufleitung eingebaut."),
           message_id: nameof(RueckflussVerhindererImVorlauf));

        /// <summary>
        /// Message: Prüfen Sie die Temperatureingaben auf Plausibilität (Systemtemperatur {0}°C/{1}°C)
        /// Description: 
        ///  Vorlauftemperaturen müssen stets größer als die Rücklauftemperatur sein.
        /// </summary>
        public static DitaText RuecklaufTemperaturGroesserVorlauftemperatur(String vorlauftemperatur, String rücklauftemperatur) => new(
           message: String.Format("Prüfen Sie die Temperatureingaben auf Plausibilität (Systemtemperatur {0}°C/{1}°C)", vorlauftemperatur, rücklauftemperatur),
           description: string.Format(DescriptionFormat, String.Format("\r\n Vorlauftemperaturen müssen stets größer als die Rücklauftemperatur sein.\r\n  ", vorlauftemperatur, rücklauftemperatur)),
           message_id: nameof(RuecklaufTemperaturGroesserVorlauftemperatur));

        /// <summary>
        /// Eine Sammelanschlussleitung mit mehr als 2 WCs muss mindestens in DN 100 ausgeführt werden. [DIN 1986-100 | Abs. 14.1.3.3]
        /// </summary>
        public static DitaText SammelanschlussLeitungMitMehrAlsZweiWcsZuKlein() => new(
           message: "Eine Sammelanschlussleitung mit mehr als 2 WCs muss mindestens in DN 100 ausgeführt werden. [DIN 1986-100 | Abs. 14.1.3.3]",
           description: string.Format(DescriptionFormat, "Wählen Sie in den Optionen Rohrreihen aus, welche die erforderlichen Nennweiten (oder größer) enthalten."),
           message_id: nameof(SammelanschlussLeitungMitMehrAlsZweiWcsZuKlein));

        /// <summary>
        /// Eine Sammelleitung muss mindestens in der Nennweite DN 50 ausgeführt werden. [DIN 1986-100 | Abs. 14.1.3.3]
        /// </summary>
        public static DitaText SammelLeitungMindestensDN50() => new(
           message: "Eine Sammelleitung muss mindestens in der Nennweite DN 50 ausgeführt werden. [DIN 1986-100 | Abs. 14.1.3.3]",
           description: string.Format(DescriptionFormat, "Wählen Sie in den Optionen Rohrreihen aus, welche die erforderlichen Nennweiten (oder größer) enthalten."),
           message_id: nameof(SammelLeitungMindestensDN50));

        /// <summary>
        /// Es ist notwendig außerhalb des Gebäudes vor dem öffentlichen Abwasserkanal einen Schacht vorzusehen. [DIN 1986-100 | Abs. 6.6]
        /// </summary>
        public static DitaText SchachtNachKanalanschlussErforderlich() => new(
           message: "Es ist notwendig außerhalb des Gebäudes vor dem öffentlichen Abwasserkanal einen Schacht vorzusehen. [DIN 1986-100 | Abs. 6.6]",
           description: string.Format(DescriptionFormat, "Um eine Reinigung der Rohrleitung zu ermöglichen, sind Reinigungsverschlüsse vorzusehen."),
           message_id: nameof(SchachtNachKanalanschlussErforderlich));

        /// <summary>
        /// Die Simulation wurde noch nicht für die Spülanlage in Druckstufe X durchgeführt.
        /// Bitte überprüfen Sie die Spültechnik in der Simulation.
        /// </summary>
        public static DitaText Spueltechnik_SpuelrelevanteVerbraucherEingeplant_SimulationVerwenden(String druckstufenNummer) => new(
           message: string.Format("Die Simulation wurde noch nicht für die Spülanlage in Druckstufe {0} durchgeführt.", druckstufenNummer),
           description: string.Format(DescriptionFormat, String.Format("Bitte überprüfen Sie die Spültechnik in der Simulation.", druckstufenNummer)),
           message_id: nameof(Spueltechnik_SpuelrelevanteVerbraucherEingeplant_SimulationVerwenden));

        /// <summary>
        /// Message: Zuviele CAN-Bus Teilnehmer. Slaves: {0}. Master: {1}. Pro Master können maximal 62 CAN-Bus-Teilnehmer angeschlossen werden. Ändern Sie einen Slave auf Master. Oder ändern Sie bei einem Bauteil mit zugeordneter Masteranbindung die Eigenschaft 'Regelung hinzu' auf 'Ja'.
        /// </summary>
        public static DitaText Spueltechnik_ZuVieleTeilnehmerFuerCANBus(String AnzahlSlaves, String AnzahlMaster) => new(
           message: String.Format("Zuviele CAN-Bus Teilnehmer. Slaves: {0}. Master: {1}. Pro Master können maximal 62 CAN-Bus-Teilnehmer angeschlossen werden. Ändern Sie einen Slave auf Master. Oder ändern Sie bei einem Bauteil mit zugeordneter Masteranbindung die Eigenschaft 'Regelung hinzu' auf 'Ja'.", AnzahlSlaves, AnzahlMaster),
           description: string.Format(DescriptionFormat, String.Format("Zuviele CAN-Bus Teilnehmer. Slaves: {0}. Master: {1}. Pro Master können maximal 62 CAN-Bus-Teilnehmer angeschlossen werden. Ändern Sie einen Slave auf Master. Oder ändern Sie bei einem Bauteil mit zugeordneter Masteranbindung die Eigenschaft 'Regelung hinzu' auf 'Ja'.", AnzahlSlaves, AnzahlMaster)),
           message_id: nameof(Spueltechnik_ZuVieleTeilnehmerFuerCANBus));

        /// <summary>
        /// Alle Strangregulierventile befinden sich im Autoritätsbereich von {0}-{1}%.
        /// </summary>
        public static DitaText StrangregulierVentileInAutoritaetsBereich_Success(String autoritaetMin, String autoritaetMax) => new(
           message: String.Format("Alle Strangregulierventile befinden sich im Autoritätsbereich von {0}-{1}%.", autoritaetMin, autoritaetMax),
           description: string.Format(DescriptionFormat, String.Format("Alle Strangregulierventile befinden sich im Autoritätsbereich von {0}-{1}%.", autoritaetMin, autoritaetMax)),
           message_id: nameof(StrangregulierVentileInAutoritaetsBereich_Success));

        /// <summary>
        /// Die Linienlänge überschreitet die Geschosshöhe des Etagenrahmens und wird für die Strangsymbolerstellung ignoriert.
        /// </summary>
        public static DitaText StrangSymboleGeschosshoeheUeberschritten() => new(
           message: "Die Linienlänge überschreitet die Geschosshöhe des Etagenrahmens und wird für die Strangsymbolerstellung ignoriert.",
           description: string.Format(DescriptionFormat, "Verkürzen Sie die Linienlänge"),
           message_id: nameof(StrangSymboleGeschosshoeheUeberschritten));

        /// <summary>
        /// Strangsymbole sind nur innerhalb eines Etagenrahmens zulässig.
        /// </summary>
        public static DitaText StrangsymboleSindNurInnerhalbVonEtagenrahmenZulaessig() => new(
           message: "Strangsymbole sind nur innerhalb eines Etagenrahmens zulässig.",
           description: string.Format(DescriptionFormat, "Strangsymbole sind nur innerhalb eines Etagenrahmens zulässig."),
           message_id: nameof(StrangsymboleSindNurInnerhalbVonEtagenrahmenZulaessig));

        /// <summary>
        /// Suche nach der Adapterkombination wurde abgebrochen (Timeout).
        /// </summary>
        public static DitaText SucheAdapterkombinationTimeout() => new(
           message: "Suche nach der Adapterkombination wurde abgebrochen (Timeout).",
           description: string.Format(DescriptionFormat, "Suche nach der Adapterkombination wurde abgebrochen (Timeout)."),
           message_id: nameof(SucheAdapterkombinationTimeout));

        /// <summary>
        /// Teilstrecke besteht nur aus generierten Bauteilen.
        /// </summary>
        public static DitaText TeilstreckeBestehtNurAusGeneriertenBauteilen() => new(
           message: "Teilstrecke besteht nur aus generierten Bauteilen.",
           description: string.Format(DescriptionFormat, "Teilstrecke besteht nur aus generierten Bauteilen."),
           message_id: nameof(TeilstreckeBestehtNurAusGeneriertenBauteilen));

        /// <summary>
        /// Die Beschriftungseinstellung enthält das Attribut {0}, welches für die zu beschriftende Teilstrecke nicht verfügbar ist.
        /// </summary>
        public static DitaText TeilstreckenBeschriftungsAttributNichtBerechenbar(string PropertyName) => new(
           message: string.Format("Die Beschriftungseinstellung enthält das Attribut '{0}', welches für die zu beschriftende Teilstrecke nicht verfügbar ist.", PropertyName),
           description: string.Format(DescriptionFormat, String.Format("Bitte passen Sie die Beschriftungseinstellungen an.", PropertyName)),
           message_id: nameof(TeilstreckenBeschriftungsAttributNichtBerechenbar));

        /// <summary>
        /// Die in der Teilstrecke festgesetzte Produktfolge ist in der aktuellen Materialkonfiguration nicht verfügbar.
        /// </summary>
        public static DitaText TeilstreckeProduktNichtVerfuegbar(String produktfolge) => new(
           message: String.Format("Die in der Teilstrecke festgesetzte Produktfolge ist in der aktuellen Materialkonfiguration nicht verfügbar ({0}).", produktfolge),
           description: string.Format(DescriptionFormat, String.Format("Bitte heben Sie die Festsetzung auf oder wechseln Sie die Materialkonfiguration.", produktfolge)),
           message_id: nameof(TeilstreckeProduktNichtVerfuegbar));

        /// <summary>
        /// Message: Teilstrecke {0} von Fließweg läßt sich nicht dimensionieren.
        /// </summary> 
        public static DitaText TeilstreckeVonFliesswegLaesstSichNichtDimensionieren(string Teilstrecke) => new(
           message: String.Format("Teilstrecke '{0}' von Fließweg läßt sich nicht dimensionieren.", Teilstrecke),
           description: string.Format(DescriptionFormat, String.Format("Teilstrecke '{0}' von Fließweg läßt sich nicht dimensionieren.", Teilstrecke)),
           message_id: nameof(TeilstreckeVonFliesswegLaesstSichNichtDimensionieren));

        /// <summary>
        /// Die TGA-Nummer {0} ist nicht eindeutig.
        /// </summary>
        public static DitaText TgaNummerNichtEindeutig(string TgaNummer) => new(
           message: string.Format("Die TGA-Nummer {0} ist nicht eindeutig.", TgaNummer),
           description: string.Format(DescriptionFormat, String.Format("Die TGA-Nummer {0} ist nicht eindeutig.", TgaNummer)),
           message_id: nameof(TgaNummerNichtEindeutig));

        /// <summary>
        /// Message: Maximaler Druckverlust in der Wohnungsübergabestation überschritten
        /// </summary> 
        public static DitaText ThermostationDruckverlustUeberschritten() => new(
           message: "Maximaler Druckverlust in der Wohnungsübergabestation überschritten",
           description: string.Format(DescriptionFormat, "Maximaler Druckverlust in der Wohnungsübergabestation überschritten"),
           message_id: nameof(ThermostationDruckverlustUeberschritten));

        /// <summary>
        /// Die Kaltwasser-Eintrittstemperatur der Wohnungsübergabestation ({0} °C) ist größer als die geforderte PWH-Temperatur ({1} °C).
        /// </summary> 
        public static DitaText ThermostationEintrittsTemperaturGroesserAustritt(String eintrittstemperatur, String pwhtemperatur) => new(
           message: String.Format("Die Kaltwasser-Eintrittstemperatur der Wohnungsübergabestation ({0} °C) ist größer als die geforderte PWH-Temperatur ({1} °C).", eintrittstemperatur, pwhtemperatur),
           description: string.Format(DescriptionFormat, String.Format("Die Kaltwasser-Eintrittstemperatur der Wohnungsübergabestation ({0} °C) ist größer als die geforderte PWH-Temperatur ({1} °C). Bitte korrigieren Sie die Temperatur an Ihrem Wärmeerzeuger.", eintrittstemperatur, pwhtemperatur)),
           message_id: nameof(ThermostationEintrittsTemperaturGroesserAustritt));

        /// <summary>
        /// Die gewählte Wohnungsübergabestation kann die geforderte Leistung von {0} kW nicht abdecken.
        /// </summary> 
        public static DitaText ThermostationLeistungUeberschritten(String leistung) => new(
           message: String.Format("Die gewählte Wohnungsübergabestation kann die geforderte Leistung von {0} kW nicht abdecken.", leistung),
           description: string.Format(DescriptionFormat, String.Format("Bitte splitten Sie die Leistung auf mehrere Geräte auf oder reduzieren Sie die Warmwasserleistung.", leistung)),
           message_id: nameof(ThermostationLeistungUeberschritten));

        /// <summary>
        /// In der {0} wurde kein Spitzendurchfluss eingetragen.
        /// </summary> 
        public static DitaText ThermostationOhneSpitzendurchfluss(String bauteil) => new(
           message: String.Format("In der {0} wurde kein Spitzendurchfluss eingetragen.", bauteil),
           description: string.Format(DescriptionFormat, String.Format("In der Wohnungsübergabestation wurde kein Spitzendurchfluss eingetragen. Daher wird mit einer Trinkwasserleistung von 35 kW gemäß VDI 2072 gerechnet.", bauteil)),
           message_id: nameof(ThermostationOhneSpitzendurchfluss));

        /// <summary>
        /// Der PWH-Spitzenvolumenstrom an der Wohnungsübergabestation ist größer als der maximale Entnahmevolumenstrom ({0} = spitzenvolume, {1} = entnahmeVolume).
        /// </summary>
        public static DitaText ThermostationSpitzenvolumenstromGroesserMaxEntnahmevolumenstrom(String spitzenvolumenstrom, String entnahmevolumenstrom) => new(
           message: String.Format("Der PWH-Spitzenvolumenstrom an der Wohnungsübergabestation ist größer als der maximale Entnahmevolumenstrom ({0} l/s, max. {1} l/s).", spitzenvolumenstrom, entnahmevolumenstrom),
           description: string.Format(DescriptionFormat, String.Format("Bitte prüfen Sie:\r\n      <ul>\r\n  <li>die ausgewählte Wohnungsübergabestation und den zulässigen Entnahmevolumenstrom</li>\r\n  <li>die Entnahmevolumenströme PWH</li>\r\n  <li>die Leitungsführung</li>\r\n</ul>", spitzenvolumenstrom, entnahmevolumenstrom)),
           message_id: nameof(ThermostationSpitzenvolumenstromGroesserMaxEntnahmevolumenstrom));

        /// <summary>
        /// Message: Die Wohnungsübergabestation darf nur mit Wasser betrieben werden.
        /// </summary> 
        public static DitaText ThermostationUnzulaessigesFluid() => new(
           message: "Die Wohnungsübergabestation darf nur mit Wasser betrieben werden.",
           description: string.Format(DescriptionFormat, "Die Wohnungsübergabestation darf nur mit Wasser betrieben werden. Bitte stellen Sie in den Heizungsoptionen als Fluid 'Wasser' ein."),
           message_id: nameof(ThermostationUnzulaessigesFluid));

        /// <summary>
        /// Die Vorlauftemperatur des Heizkreises {0} °C ist kleiner als die geforderte PWH-Temperatur {1} °C.
        /// </summary> 
        public static DitaText ThermostationVorlaufKleinerPwhTemperatur(String vorlauftemperatur, String pwhtemperatur) => new(
           message: String.Format("Die Vorlauftemperatur des Heizkreises {0} °C ist kleiner als die geforderte PWH-Temperatur {1} °C.", vorlauftemperatur, pwhtemperatur),
           description: string.Format(DescriptionFormat, String.Format("Die Vorlauftemperatur des Heizkreises {0} °C ist kleiner als die geforderte PWH-Temperatur {1} °C. Bitte erhöhen Sie die Temperatur an Ihrem Wärmeerzeuger.", vorlauftemperatur, pwhtemperatur)),
           message_id: nameof(ThermostationVorlaufKleinerPwhTemperatur));

        /// <summary>
        /// Message: Es wurde eine Wohnungsübergabestation mit Zirkulation gezeichnet, aber keine Zirkulationsleitung angeschlossen.
        /// </summary> 
        public static DitaText ThermostationZirkulationNichtAngeschlossen() => new(
           message: "Es wurde eine Wohnungsübergabestation mit Zirkulation gezeichnet, aber keine Zirkulationsleitung angeschlossen.",
           description: string.Format(DescriptionFormat, "Bitte beachten Sie:\r\n      <ul>\r\n  <li>durch Verwendung des Bauteils 'Wohnungsübergabestation mit Zirkulationsanbindung' wird automatisch im Massenauszug eine Pumpe eingeplant.</li>\r\n</ul>"),
           message_id: nameof(ThermostationZirkulationNichtAngeschlossen));

        /// <summary>
        /// Das Thermostatventil befindet sich nicht in derselben Teilstrecke (Anschlussleitung) wie der zugehörige Heizkörper.
        /// </summary> 
        public static DitaText ThermostatventilBefindetSichNichtInVerbraucherTeilstrecke() => new(
           message: "Das Thermostatventil befindet sich nicht in derselben Teilstrecke (Anschlussleitung) wie der zugehörige Heizkörper.",
           description: string.Format(DescriptionFormat, "Das Thermostatventil befindet sich nicht in derselben Teilstrecke (Anschlussleitung) wie der zugehörige Heizkörper."),
           message_id: nameof(ThermostatventilBefindetSichNichtInVerbraucherTeilstrecke));

        /// <summary>
        /// Alle Thermostatventile befinden sich im Autoritätsbereich von {0}-{1}%.
        /// </summary>
        public static DitaText ThermostatVentileInAutoritaetsBereich_Success(String autoritaetMin, String autoritaetMax) => new(
           message: String.Format("Alle Thermostatventile befinden sich im Autoritätsbereich von {0}-{1}%.", autoritaetMin, autoritaetMax),
           description: string.Format(DescriptionFormat, String.Format("Alle Thermostatventile befinden sich im Autoritätsbereich von {0}-{1}%.", autoritaetMin, autoritaetMax)),
           message_id: nameof(ThermostatVentileInAutoritaetsBereich_Success));

        /// <summary>
        /// Thermotrennermontageblock nicht vollständig
        /// </summary>
        public static DitaText ThermotrennerBlockNichtVollstaendig() => new(
           message: "Thermotrennermontageblock nicht vollständig",
           description: string.Format(DescriptionFormat, "Bitte ergänzen Sie die zweite Hälfte des Thermotrennermontageblocks."),
           message_id: nameof(ThermotrennerBlockNichtVollstaendig));

        /// <summary>
        /// Die Wandarmatur ist nicht thermisch getrennt ({0}).
        /// </summary> 
        public static DitaText ThermotrennerEinbauEmpfehlung(String verbraucher_Description) => new(
           message: String.Format("Die Wandarmatur ist nicht thermisch getrennt ({0}).", verbraucher_Description),
           description: string.Format(DescriptionFormat, String.Format("Um einen ungewollten Wärmeübergang von PWH auf PWC zu verhindern, wird empfohlen einen Thermotrennermontageblock einzuplanen.\r\n  ", verbraucher_Description)),
           message_id: nameof(ThermotrennerEinbauEmpfehlung));

        /// <summary>
        /// Builds the warning raised when the factor that combines the flows of the different usage
        /// types is below 100%. Faktor is placed verbatim before the percent sign, so the caller
        /// passes the percentage figure itself, for example "80" gives "(80%)"; a fraction such as
        /// "0.8" would read as "(0.8%)". Message and description carry the same sentence, so
        /// wording changes have to be made in both strings. As with every entry here, message_id
        /// comes from nameof, so renaming the method changes the identifier that is reported for
        /// this warning.
        /// </summary>
        public static DitaText TrinkwasserFaktorGleichzeitigkeitKleiner100(String Faktor) => new(
           message: String.Format("Der Wert, mit dem die Volumenströme der einzelnen Nutzungsarten aufeinander gerechnet werden, ist kleiner als 100% ({0}%).", Faktor),
           description: string.Format(DescriptionFormat, String.Format("Der Wert, mit dem die Volumenströme der einzelnen Nutzungsarten aufeinander gerechnet werden, ist kleiner als 100% ({0}%).", Faktor)),
           message_id: nameof(TrinkwasserFaktorGleichzeitigkeitKleiner100));

        /// <summary>
        /// Message: Im Bauteil '{0}' fehlt die Angabe der Heizleistung.
        /// </summary>
        public static DitaText TweMitHeizungsAnbindungOhneLeistung(String bauteil) => new(
           message: String.Format("Im Bauteil '{0}' fehlt die Angabe der Heizleistung.", bauteil),
           description: string.Format(DescriptionFormat, String.Format("Bitte passen Sie die Heizleistung an.", bauteil)),
           message_id: nameof(TweMitHeizungsAnbindungOhneLeistung));

        /// <summary>
        /// Message: Die Vorlauftemperatur am Trinkwassererwärmer ({0}°C) ist kleiner als die erforderliche PWH-Temperatur ({1}°C).
        /// </summary>
        public static DitaText TweVorlaufTemperaturKleinerAlsPwhEntnahme(String VorlaufTemperatur, String PwhTemperatur) => new(
           message: string.Format("Die Vorlauftemperatur am Trinkwassererwärmer ({0}°C) ist kleiner als die erforderliche PWH-Temperatur ({1}°C).", VorlaufTemperatur, PwhTemperatur),
           description: string.Format(DescriptionFormat, String.Format("Bitte gleichen Sie die Vorlauftemperatur der versorgenden Leitung und des Trinkwassererwärmers an. Verwenden Sie einen Mischer zur Regulierung der Vorlauftemperatur.", VorlaufTemperatur, PwhTemperatur)),
           message_id: nameof(TweVorlaufTemperaturKleinerAlsPwhEntnahme));

        /// <summary>
        /// Message: In der Zuleitung zu einem Membranausdehnungsgefäß sollte kein Bauteil vom Typ 'X' enthalten sein.
        /// </summary> 
        public static DitaText TW_AbsperrungVorMag(string bauteilName) => new(
           message: string.Format("In der Zuleitung zu einem Membranausdehnungsgefäß sollte kein Bauteil vom Typ '{0}' enthalten sein. [TELVIRO]", bauteilName),
           description: string.Format(DescriptionFormat, String.Format("In der Zuleitung zu einem Membranausdehnungsgefäß sollte kein Bauteil vom Typ '{0}' enthalten sein.", bauteilName)),
           message_id: nameof(TW_AbsperrungVorMag));

        /// <summary>
        /// Messag: Telviro empfiehlt vor und hinter einer Trennstation eine Absperrung für Wartungsarbeiten einzuplanen.
        /// </summary> 
        public static DitaText TW_AbsperrungVorNachTrennstation() => new(
           message: "Direkt vor und hinter einer Trennstation sind für Wartungsarbeiten Absperrungen vorzusehen. [TELVIRO]",
           description: string.Format(DescriptionFormat, "Telviro empfiehlt vor und hinter einer Trennstation eine Absperrung für Wartungsarbeiten einzuplanen."),
           message_id: nameof(TW_AbsperrungVorNachTrennstation));

        /// <summary>
        /// Message: Eine turbulente Durchströmung aller Ringe wird durch automatische Spüleinrichtungen bzw. spülrelevante Verbraucher sichergestellt.
        /// </summary> 
        public static DitaText TW_AlleRingeTurbulentDurchstroemt() => new(
           message: "Eine turbulente Durchströmung aller Ringe wird durch automatische Spüleinrichtungen bzw. spülrelevante Verbraucher sichergestellt. [TELVIRO]",
           description: string.Format(DescriptionFormat, "Eine turbulente Durchströmung aller Ringe wird durch automatische Spüleinrichtungen bzw. spülrelevante Verbraucher sichergestellt."),
           message_id: nameof(TW_AlleRingeTurbulentDurchstroemt));

        /// <summary>
        /// Message: Der Ausgangsdruck von {0} kann mit dem gewähltem Druckminderer nicht eingestellt werden ( Einstellbereich von {1} bis {2}).
        /// </summary> 
        public static DitaText TW_DruckmindererHinterdruck(string ausgangsdruck, string einstellbereichMin, string einstellbereichMax) => new(
           message: string.Format("Der Ausgangsdruck von {0} hPa kann mit dem gewähltem Produkt nicht eingestellt werden. [ Einstellbereich {1} hPa - {2}  hPa ].", ausgangsdruck, einstellbereichMin, einstellbereichMax),
           description: string.Format(DescriptionFormat, String.Format("Bitte überprüfen Sie die Produkteinstellungen.", ausgangsdruck, einstellbereichMin, einstellbereichMax)),
           message_id: nameof(TW_DruckmindererHinterdruck));

        /// <summary>
        /// Message: Für die korrekte Auslegung der Enthärtungsanlage muss die Wasserhärte im Startbauteil oder in den Optionen eingetragen werden.
        /// </summary> 
        public static DitaText TW_EnthaerterOhneWasserhaerte() => new(
           message: "Für die korrekte Auslegung der Enthärtungsanlage muss die Wasserhärte im Startbauteil oder in den Optionen eingetragen werden.",
           description: string.Format(DescriptionFormat, "Für die korrekte Auslegung der Enthärtungsanlage muss die Wasserhärte im Startbauteil oder in den Optionen eingetragen werden."),
           message_id: nameof(TW_EnthaerterOhneWasserhaerte));

        /// <summary>
        /// Message: Zu große Nennweite DN X am Eingang des Etagenverteiler
        /// </summary> 
        public static DitaText TW_EtagenverteilerFalschEingebaut(string teilstreckenNennweite) => new(
           message: string.Format("Zu große Nennweite DN {0} am Eingang des Etagenverteilers", teilstreckenNennweite),
           description: string.Format(DescriptionFormat, string.Format("Bitte beachten Sie, dass ein Etagenverteiler nur für den Einbau innerhalb einer Etage \r\nvorgesehen ist. Insbesondere sollte die Nennweite der eingehenden Teilstrecke nicht größer \r\nals die Eingangsnennweite des Verteilers sein.", teilstreckenNennweite)),
           message_id: nameof(TW_EtagenverteilerFalschEingebaut));

        /// <summary>
        /// Message: Der Förderstrom von X l/min übersteigt die Durchflussmengenbegrenzung von Y l/min eines Zulaufs.
        /// </summary> 
        public static DitaText TW_Fk5_2ZulaeufeAnschliessen(string förderstromInLtrProMin, string durchflussMengenBegrenzungInLtrProMin) => new(
           message: string.Format("Der Förderstrom von {0} l/min übersteigt die Durchflussmengenbegrenzung von {1} l/min eines Zulaufs.", förderstromInLtrProMin, durchflussMengenBegrenzungInLtrProMin),
           description: string.Format(DescriptionFormat, String.Format("Bitte verwenden Sie beide Zuläufe.", förderstromInLtrProMin, durchflussMengenBegrenzungInLtrProMin)),
           message_id: nameof(TW_Fk5_2ZulaeufeAnschliessen));

        /// <summary>
        /// Message: Die erste Inliner-Teilstrecke darf nur in einem einzigen Zirkulationskreis enthalten sein.
        /// </summary> 
        public static DitaText TW_InlinerTsInMehrAls1Kreis() => new(
           message: "Die erste Inliner-Teilstrecke darf nur in einem einzigen Zirkulationskreis enthalten sein.",
           description: string.Format(DescriptionFormat, "Bitte überprüfen Sie die Zeichnung."),
           message_id: nameof(TW_InlinerTsInMehrAls1Kreis));

        /// <summary>
        /// Message: Der gewählte Kaltwasser-Erzeuger kann die benötigte Leistung von X kW nicht zur Verfügung stellen.
        /// </summary> 
        public static DitaText TW_KaelteErzeugerZuKlein(string leistungInkW) => new(
           message: string.Format("Der gewählte Kaltwasser-Erzeuger kann die benötigte Leistung von {0} kW nicht zur Verfügung stellen.", leistungInkW),
           description: string.Format(DescriptionFormat, String.Format("Bitte wählen Sie einen größeren Kaltwasser-Erzeuger oder binden Sie eine bauseits gestellte Kälteerzeugung an.", leistungInkW)),
      message_id: nameof(TW_KaelteErzeugerZuKlein));

        /// <summary>
        /// Message: Fehler in der Zeichnung: keine Verbindung von Teilstrecke zu Kaltwasserkühler gefunden
        /// </summary>
        public static DitaText TW_KeineVerbindungZuPwcKuehler() => new(
           message: "Zeichnungsfehler: keine Verbindung von Teilstrecke zu Kaltwasserkühler gefunden.",
           description: string.Format(DescriptionFormat, "Bitte überprüfen Sie die Zeichnung."),
           message_id: nameof(TW_KeineVerbindungZuPwcKuehler));

        /// <summary>
        /// Die maximal zulässige Enthärtung von 20 °dH wird überschritten 
        /// </summary> 
        public static DitaText TW_MaximalZulässigeEnthärtung(string wasserhärteDifferenz) => new(
           message: string.Format("Die maximal zulässige Enthärtung von 20 °dH wird überschritten ({0} °dH).", wasserhärteDifferenz),
           description: string.Format(DescriptionFormat, String.Format("Bitte überprüfen Sie die Eintragung des Natriumgehalts und die zulässigen Grenzwerte der Trinkwasserverordnung.", wasserhärteDifferenz)),
           message_id: nameof(TW_MaximalZulässigeEnthärtung));

        /// <summary>
        /// Message: Eine turbulente Durchströmung des Rings ergibt sich durch eine nachgeschaltete Entnahme von {0} l/s bzw. {1} % des Vs hinter dem Strömungsteiler.
        /// </summary> 
        public static DitaText TW_RingNichtTurbulentDurchstroemt(string erforderlicherVolumenstrom, string erreichterAnteil) => new(
           message: string.Format("Eine turbulente Durchströmung des Rings ergibt sich durch eine nachgeschaltete Entnahme von {0} l/s bzw. {1} % des Vs hinter dem Strömungsteiler. [TELVIRO]", erforderlicherVolumenstrom, erreichterAnteil),
           description: string.Format(DescriptionFormat, String.Format("Bitte prüfen Sie: Geometrischer Aufbau\r\n    <ul>\r\n  <li>Entspricht die Leitungsführung in der Zeichnung der tatsächlich Geplanten?</li>\r\n  <li>Können Ringe aufgeteilt werden, um die Ringlängen zu reduzieren?</li>\r\n  <li>Wie viele Verbraucher werden von der Ringleitung versorgt, ggfs. Stich mit automatischer Spüleinrichtung verwenden?</li>\r\n</ul>Widerstände im Ring reduzieren\r\n    <ul>\r\n  <li>Sind sämtliche Längen, Umlenkungen und Wassereintrittstemperaturen (Hausanschluss)korrekt eingetragen?</li>\r\n  <li>Ist der Rohrwerkstoff eingestellt, der auch zur Ausführung kommen soll?</li>\r\n  <li>Wird der Rohrwerkstoff in Stangen oder Rollen verbaut?</li>\r\n  <li>Wird gebogen oder kommen Fittings zum Einsatz?</li>\r\n  <li>Sind die T-Stücke entsprechend Ihrer Fließrichtung eingeplant? T-Stück im Durchgang oder T-Stück im Abgang?</li>\r\n  <li>Analyse der Druckverluste innerhalb der Ringleitung ggfs. Absenken der Fließgeschwindigkeiten in der Ringleitung.</li>\r\n</ul>Nachgeschaltete Entnahme erhöhen\r\n    <ul>\r\n  <li>Auswahl des Durchflussmengenbegrenzers an der automatischen Spüleinrichtung.</li>\r\n  <li>Dauerverbraucher hinter dem Ring anbinden.</li>\r\n</ul>", erforderlicherVolumenstrom, erreichterAnteil)),
           message_id: nameof(TW_RingNichtTurbulentDurchstroemt));

        /// <summary>
        /// Message: Eine turbulente Durchströmung des Rings ergibt sich ab einem Spülvolumenstrom von {0} l/s).
        /// </summary> 
        public static DitaText TW_RingNichtTurbulentDurchstroemtVonSpueleinrichtung(string erforderlicherVolumenstrom) => new(
           message: string.Format("Eine turbulente Durchströmung des Rings ergibt sich ab einem Spülvolumenstrom von {0} l/s).", erforderlicherVolumenstrom),
           description: string.Format(DescriptionFormat, String.Format("Bitte prüfen Sie: Geometrischer Aufbau\r\n    <ul>\r\n  <li>Entspricht die Leitungsführung in der Zeichnung der tatsächlich Geplanten?</li>\r\n  <li>Können Ringe aufgeteilt werden, um die Ringlängen zu reduzieren?</li>\r\n  <li>Wie viele Verbraucher werden von der Ringleitung versorgt, ggfs. Stich mit automatischer Spüleinrichtung verwenden?</li>\r\n</ul>Widerstände im Ring reduzieren\r\n    <ul>\r\n  <li>Sind sämtliche Längen, Umlenkungen und Wassereintrittstemperaturen (Hausanschluss)korrekt eingetragen?</li>\r\n  <li>Ist der Rohrwerkstoff eingestellt, der auch zur Ausführung kommen soll?</li>\r\n  <li>Wird der Rohrwerkstoff in Stangen oder Rollen verbaut?</li>\r\n  <li>Wird gebogen oder kommen Fittings zum Einsatz?</li>\r\n  <li>Sind die T-Stücke entsprechend Ihrer Fließrichtung eingeplant? T-Stück im Durchgang oder T-Stück im Abgang?</li>\r\n  <li>Analyse der Druckverluste innerhalb der Ringleitung ggfs. Absenken der Fließgeschwindigkeiten in der Ringleitung.</li>\r\n</ul>Nachgeschaltete Entnahme erhöhen\r\n    <ul>\r\n  <li>Auswahl des Durchflussmengenbegrenzers an der automatischen Spüleinrichtung.</li>\r\n  <li>Dauerverbraucher hinter dem Ring anbinden.</li>\r\n</ul>", erforderlicherVolumenstrom)),
           message_id: nameof(TW_RingNichtTurbulentDurchstroemtVonSpueleinrichtung));

        /// <summary>
        /// Message: Direkt vor und hinter dem Rohrtrenner sind für Wartungsarbeiten Absperrungen vorzusehen.
        /// </summary> 
        public static DitaText TW_RohrTrennerAbsperrungFehlt() => new(
           message: "Direkt vor und hinter dem Rohrtrenner sind für Wartungsarbeiten Absperrungen vorzusehen. [TELVIRO]",
           description: string.Format(DescriptionFormat, String.Format("Telviro empfiehlt vor und hinter einem Rohrtrenner eine Absperrung für Wartungsarbeiten einzuplanen.")),
           message_id: nameof(TW_RohrTrennerAbsperrungFehlt));

        /// <summary>
        /// Message: Direkt vor einer Trennstation sind Schmutzfänger vorzusehen.
        /// </summary> 
        public static DitaText TW_SchmutzfaengerVorTrennstation() => new(
           message: "Direkt vor einer Trennstation sind Schmutzfänger vorzusehen. [TELVIRO]",
           description: string.Format(DescriptionFormat, String.Format("Telviro empfiehlt vor einer Trennstation einen Schmutzfänger einzuplanen.")),
           message_id: nameof(TW_SchmutzfaengerVorTrennstation));

        /// <summary>
        /// Message: Die Simulation wurde noch nicht für das statisch regulierte Zirkulationssystem X durchgeführt.
        /// Bitte überprüfen Sie die Zirkulation in der Simulation.
        /// </summary>
        public static DitaText TW_Simualtionspflicht_statisch(String zirkulationsAnlage) => new(
           message: string.Format("Die Simulation wurde noch nicht für das statisch regulierte Zirkulationssystem '{0}' durchgeführt.", zirkulationsAnlage),
           description: string.Format(DescriptionFormat, String.Format("Bitte überprüfen Sie die Zirkulation in der Simulation.", zirkulationsAnlage)),
           message_id: nameof(TW_Simualtionspflicht_statisch));


    }
}
