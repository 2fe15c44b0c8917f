/*
 * Builds the German user-facing messages for plan checks on drinking water, circulation, drainage,
 * ventilation, pressure stages, heating and drawing import, with one static factory per case. Each
 * factory passes three strings to the DitaText constructor: a short message with the caller's
 * values interpolated, a longer description given as the single argument to string.Format over the
 * class's DescriptionFormat, and an identifier literal that repeats the method's own name in every
 * method here. The factories keep no state and share only DescriptionFormat, so the order of calls
 * doesn't matter. All values arrive as strings that are already formatted, so units, rounding and
 * culture are up to the caller.
 */
namespace Talrovel.Common.Exceptions
{
	public partial class DitaText
	{
		/// <summary>
		/// Fixed text apart from the circuit name, which is quoted at the start of the message. The
		/// identifier literal uses the same spelling as the method name, so renaming one without
		/// the other would make them differ.
		/// </summary>
		public static DitaText TW_Simualtionspflicht_thermisch(string zirkulationsAnlage)
		{
			// The description is passed as a format argument, not as the format string, so braces
			// in any interpolated value end up as literal text and are never parsed as
			// placeholders.
			return new DitaText($"'{zirkulationsAnlage}':Zum vollständigen Nachweis des hydraulischen Abgleichs muss noch die Simulationsrechnung durchgeführt werden.",
				string.Format(DescriptionFormat,
				$"Die normativ ermittelten Betriebspunkte können von den realen Betriebspunkten abweichen. Daher ist eine physikalische Simulation zwingend erforderlich, um den hydraulischen Abgleich sicherzustellen. Bitte führen Sie die Simulation für das Zirkulationssystem aus."),
				"TW_Simualtionspflicht_thermisch");
		}

		/// <summary>
		/// The three KV values are inserted as given, each followed by "m³/h", so callers must pass
		/// bare numbers in that unit. For example, "2.5", "0.4" and "1.6" read "Soll: 2.5 m³/h" and
		/// "KV-Bereich: 0.4 m³/h - 1.6 m³/h". The method does not compare the target against the
		/// range; the caller decides when the case applies.
		/// </summary>
		public static DitaText TW_StatischesRegulierVentilKonnteNichtEingestelltWerden(string kvSoll, string kvMin, string kvMax)
		{
			return new DitaText($"Der geforderte KV-Wert (Soll: {kvSoll} m³/h) aus der Berechnung kann von dem gewählten Regulierventil (KV-Bereich: {kvMin} m³/h - {kvMax} m³/h) nicht eingestellt werden.",
				string.Format(DescriptionFormat,
				$"Der hydraulische Abgleich des Systems ist mit der Simulation nachzuweisen."),
				"TW_StatischesRegulierVentilKonnteNichtEingestelltWerden");
		}

		/// <summary>
		/// Both flows get "l/s" appended, so callers pass litres per second without a unit. For
		/// example, "4.2" and "3.0" give "Spitzendurchfluss von 4.2 l/s" and "max. 3.0 l/s".
		/// </summary>
		public static DitaText TW_TrennstationFoerderstromZuGross(string förderstrom, string maxFörderstrom)
		{
			return new DitaText($"Der benötigte Spitzendurchfluss von {förderstrom} l/s kann nicht gefördert werden (max. {maxFörderstrom} l/s mit Zusatzeinspeisung).",
				string.Format(DescriptionFormat,
				$"Bitte teilen Sie die Verbraucher auf mehrere Trennstationen auf."),
				"TW_TrennstationFoerderstromZuGross");
		}

		/// <summary>
		/// Takes no parameters, so every call yields the same text. The description is joined from
		/// three interpolated literals that contain no placeholders.
		/// </summary>
		public static DitaText TW_TrennstationMagFehlt()
		{
			return new DitaText("Es wurde kein Membranausdehnungsgefäß nach der Trennstation eingeplant. [TELVIRO]",
				string.Format(DescriptionFormat,
				$"Temperaturänderungen im System führen zu Druckschwankungen, die Störungen oder Betriebsunterbrechungen verursachen können." +
				$" Mit einem Membranausdehnungsgefäß werden diese Druckschwankungen aufgenommen und beseitigt." +
				$"Gleichzeitig sorgt das Membranausdehnungsgefäß für eine Reduzierung der Taktungen durch druckseitige Kleinstentnahmen."),
				"TW_TrennstationMagFehlt");
		}

		/// <summary>
		/// Only the peak flow varies, followed by "l/s". The description is a fixed request to plan
		/// a second supply.
		/// </summary>
		public static DitaText TW_TrennstationZweiterZulaufWirdBenoetigt(string förderstrom)
		{
			return new DitaText($"Der benötigte Spitzendurchfluss von {förderstrom} l/s kann nicht dauerhaft gefördert werden. Es wird deshalb ein zweiter Zulauf benötigt.",
				string.Format(DescriptionFormat,
				$"Bitte planen Sie einen zweiten Zulauf und die Versorgung hierfür ein."),
				"TW_TrennstationZweiterZulaufWirdBenoetigt");
		}

		/// <summary>
		/// The message and the description carry the same sentence, with both hardness values
		/// followed by "°dH". The method itself does not check that the input hardness is at or
		/// below the target.
		/// </summary>
		public static DitaText TW_UeberfluessigerEnthaerter(string aktuelleWasserhärte, string zielWasserhärte)
		{
			return new DitaText($"Die Enthärtungsanlage wird nicht benötigt, da die Eingangshärte {aktuelleWasserhärte} °dH kleiner gleich der Zielhärte {zielWasserhärte} °dH ist.",
				string.Format(DescriptionFormat,
				$"Die Enthärtungsanlage wird nicht benötigt, da die Eingangshärte {aktuelleWasserhärte} °dH kleiner gleich der Zielhärte {zielWasserhärte} °dH ist."),
				"TW_UeberfluessigerEnthaerter");
		}

		/// <summary>
		/// The id is wrapped in single quotes. A null string interpolates as empty and would show
		/// as ''.
		/// </summary>
		public static DitaText TW_unbekannteNutzungsart(string nutzungsartId)
		{
			return new DitaText($"Unbekannte Nutzungsart '{nutzungsartId}' wird ignoriert.",
				string.Format(DescriptionFormat, $"Unbekannte Nutzungsart '{nutzungsartId}' wird ignoriert."),
				"TW_unbekannteNutzungsart");
		}

		/// <summary>
		/// Same shape as the usage-type message above, with the usage-unit id quoted in both texts.
		/// </summary>
		public static DitaText TW_unbekannteNutzungseinheit(string nutzungseinheitId)
		{
			return new DitaText($"Unbekannte Nutzungseinheit '{nutzungseinheitId}' wird ignoriert.",
				string.Format(DescriptionFormat, $"Unbekannte Nutzungseinheit '{nutzungseinheitId}' wird ignoriert."),
				"TW_unbekannteNutzungseinheit");
		}

		public static DitaText TW_UngueltigerBypassInZirkulationskreis()
		{
			return new DitaText("Ungültiger Bypass in Zirkulationskreis.",
				string.Format(DescriptionFormat, "Ungültiger Bypass in Zirkulationskreis."),
				"TW_UngueltigerBypassInZirkulationskreis");
		}

		/// <summary>
		/// The message carries the standard reference in square brackets. The description lists
		/// filters, pressure reducers and booster units as the parts not allowed in the flow path.
		/// </summary>
		public static DitaText TW_UngueltigesBauteilInHydrFliessweg()
		{
			return new DitaText("Unzulässiges Bauteil in Fließweg zur LWÜ [DIN 1988-600 | Abs. 4.2]",
				string.Format(DescriptionFormat, $"Um die Versorgungssicherheit im Brandfall zu gewährleisten sind Bauteile wie Filter, Druckminderer und eine Druckerhöhungsanlage in dem Fließweg zur LWÜ oder Wandhydrant Typ F nicht zulässig."),
				"TW_UngueltigesBauteilInHydrFliessweg");
		}

		/// <summary>
		/// The count arrives as text and is placed before "Teilstrecken", so "3" reads "in 3
		/// Teilstrecken". Only the message carries the standard reference.
		/// </summary>
		public static DitaText TW_WasserhärteValidierung(string AnzahlTeilstreckenInError)
		{
			return new DitaText(
				$"Wasserbehandlungsmaßnahmen zur Vermeidung von Steinbildung wird in {AnzahlTeilstreckenInError} Teilstrecken empfohlen. [DIN 1988-200 Abs. 12.3.2]",
				string.Format(DescriptionFormat,
				$"Wasserbehandlungsmaßnahmen zur Vermeidung von Steinbildung wird in {AnzahlTeilstreckenInError} Teilstrecken empfohlen."),
				"TW_WasserhärteValidierung");
		}

		/// <summary>
		/// A fixed drawing error for a section with more than one incoming section. The description
		/// only asks the user to check the drawing.
		/// </summary>
		public static DitaText TW_ZuvieleEingehendeTeilstrecken()
		{
			return new DitaText("Zeichnungsfehler: diese Teilstrecke darf nur eine eingehende Teilstrecke haben.",
				string.Format(DescriptionFormat, "Bitte überprüfen Sie die Zeichnung."),
				"TW_ZuvieleEingehendeTeilstrecken");
		}

		/// <summary>
		/// This one and the next form a pair: here the transition part is used without an injection
		/// circuit, and the next covers an injection circuit that lacks the part.
		/// </summary>
		public static DitaText UebergangEinspritzleitungAusserhalbVonBypass()
		{
			return new DitaText("Ein Übergangeinspritzleitungs-Bauteil darf nur in Kombination mit einer Einspritzschaltung verwendet werden.",
				string.Format(DescriptionFormat, "Bitte prüfen Sie den Einsatzzweck bzw. die Einbausituation."),
				"UebergangEinspritzleitungAusserhalbVonBypass");
		}

		/// <summary>
		/// The description repeats the message word for word, including the instruction to replace
		/// the injection valve.
		/// </summary>
		public static DitaText UebergangEinspritzleitungFehltInEinspritzschaltung()
		{
			return new DitaText("Es wurde eine Einspritzschaltung erkannt. Bitte ersetzen Sie das Einspritzventil durch ein Übergangeinspritzleitungs-Bauteil.",
				string.Format(DescriptionFormat, "Es wurde eine Einspritzschaltung erkannt. Bitte ersetzen Sie das Einspritzventil durch ein Übergangeinspritzleitungs-Bauteil."),
				"UebergangEinspritzleitungFehltInEinspritzschaltung");
		}

		/// <summary>
		/// This one and the next both start with "Ungültige Druckstufe:" and differ only in the
		/// rule broken. Their method names keep the spelling "Uengueltige".
		/// </summary>
		public static DitaText UengueltigeDruckstufe_DerFliesswegErstrecktSichUeberMehrAlsEineDruckstufe()
		{
			return new DitaText("Ungültige Druckstufe: der Fließweg erstreckt sich über mehr als eine Druckstufe.",
				string.Format(DescriptionFormat, "Ungültige Druckstufe: der Fließweg erstreckt sich über mehr als eine Druckstufe."),
				"UengueltigeDruckstufe_DerFliesswegErstrecktSichUeberMehrAlsEineDruckstufe");
		}

		public static DitaText UengueltigeDruckstufe_EineDruckregulierungseinheitDarfNichtTeilEinerZirkulierendenLeitungSein()
		{
			return new DitaText("Ungültige Druckstufe: eine Druckregulierungseinheit darf nicht Teil einer zirkulierenden Leitung sein.",
				string.Format(DescriptionFormat, "Ungültige Druckstufe: eine Druckregulierungseinheit darf nicht Teil einer zirkulierenden Leitung sein."),
				"UengueltigeDruckstufe_EineDruckregulierungseinheitDarfNichtTeilEinerZirkulierendenLeitungSein");
		}

		/// <summary>
		/// The two temperatures are inserted with no unit appended, unlike the flow-temperature
		/// messages further down that add "°C". Callers who want a unit shown must include it in
		/// the strings.
		/// </summary>
		public static DitaText UmlenkschaltungVorlauftemperaturWirdIgnoriert(string mischerTemperatur, string vorlaufTemperatur)
		{
			return new DitaText($"Die im Mischer eingetragene Vorlauftemperatur ({mischerTemperatur}) wird bei einer Umlenkschaltung ignoriert. Es wird mit der eingehenden Temperatur von {vorlaufTemperatur} weiter gerechnet.",
				string.Format(DescriptionFormat, $"Die im Mischer eingetragene Vorlauftemperatur ({mischerTemperatur}) wird bei einer Umlenkschaltung ignoriert. Es wird mit der eingehenden Temperatur von {vorlaufTemperatur} weiter gerechnet."),
				"UmlenkschaltungVorlauftemperaturWirdIgnoriert");
		}

		/// <summary>
		/// Both the property name and the view model name are quoted. The text asks the user to
		/// update the label template.
		/// </summary>
		public static DitaText UnbekanntesBeschriftungsProperty(string propertyName, string beschriftungsViewModel)
		{
			return new DitaText($"Beschriftungsmerkmal '{propertyName}' von '{beschriftungsViewModel}' ist nicht mehr verfügbar. Bitte aktualisieren Sie die Beschriftungsvorlage.",
				string.Format(DescriptionFormat, $"Beschriftungsmerkmal '{propertyName}' von '{beschriftungsViewModel}' ist nicht mehr verfügbar. Bitte aktualisieren Sie die Beschriftungsvorlage."),
				"UnbekanntesBeschriftungsProperty");
		}

		/// <summary>
		/// The symbol is appended unquoted at the end of both texts.
		/// </summary>
		public static DitaText UnbekanntesZeichnungsBauteil(string Symbol)
		{
			return new DitaText($"Unbekanntes Zeichnungsbauteil: {Symbol}",
				string.Format(DescriptionFormat, $"Unbekanntes Zeichnungsbauteil: {Symbol}"),
				"UnbekanntesZeichnungsBauteil");
		}

		/// <summary>
		/// Fixed text with the standard reference in the message. The description asks for a vent
		/// pipe to be added.
		/// </summary>
		public static DitaText UnbeluefteteFallleitung()
		{
			return new DitaText("Fallleitung hat keine Belüftung [DIN 1986-100 | Abs. 6.5.1]",
				string.Format(DescriptionFormat, $"Bitte ergänzen Sie eine Lüftungsleitung für die Fallleitung."),
				"UnbeluefteteFallleitung");
		}

		public static DitaText UngueltigeBauteilverbindung()
		{
			return new DitaText("Ungültige Bauteil-Verbindung.",
				string.Format(DescriptionFormat, "Ungültige Bauteil-Verbindung."),
				"UngueltigeBauteilverbindung");
		}

		public static DitaText UngueltigeLueftungsTeilstrecke()
		{
			return new DitaText("Unzulässige Verkettung von Lüftungsteilstrecken im Lüftungsfließweg",
				string.Format(DescriptionFormat, $"Bitte überprüfen Sie den Fließweg und die Lüftungsart bzw. die Verkettung."),
				"UngueltigeLueftungsTeilstrecke");
		}

		public static DitaText UngueltigeRohrsegmentDaten()
		{
			return new DitaText("Das Objekt enthält ungültige Daten für ein Rohrsegment.",
				string.Format(DescriptionFormat, $"Das Objekt enthält ungültige Daten für ein Rohrsegment."),
				"UngueltigeRohrsegmentDaten");
		}

		/// <summary>
		/// Unlike most parameterless messages here, the description differs from the message and
		/// only asks the user to check the network.
		/// </summary>
		public static DitaText UngueltigerZirkulationskreis()
		{
			return new DitaText(
				"Zirkulationskreis konnte nicht erkannt werden.",
				string.Format(DescriptionFormat, $"Bitte überprüfen Sie das Netz."),
				"UngueltigerZirkulationskreis");
		}

		public static DitaText UngueltigeTeilstreckeHinterRing()
		{
			return new DitaText("Das Subnetz hinter einem Ring muss in sich geschlossen sein.",
				string.Format(DescriptionFormat, "Das Subnetz hinter einem Ring muss in sich geschlossen sein."),
				"UngueltigeTeilstreckeHinterRing");
		}

		/// <summary>
		/// The drawing handle is quoted and placed in both texts, so the user can find the object.
		/// </summary>
		public static DitaText UngueltigeXDaten(string handle)
		{
			return new DitaText($"Das Objekt mit dem Handle: '{handle}' enthält ungültige erweiterte Objektdaten (XDaten).",
				string.Format(DescriptionFormat, $"Das Objekt mit dem Handle: '{handle}' enthält ungültige erweiterte Objektdaten (XDaten)."),
				"UngueltigeXDaten");
		}

		/// <summary>
		/// Both temperatures get "°C" appended. For example, "Heizkörper 1", "55" and "70" read
		/// "(Heizkörper 1, 55°C)" and "(70°C)".
		/// </summary>
		public static DitaText UngültigeVorlauftemperatur(string bauteil, string VerbraucherVorlaufTemperatur, string ThermischerErzeugerVorlaufTemperatur)
		{
			return new DitaText($"Die Vorlauftemperatur am Wärmeverbraucher ({bauteil}, {VerbraucherVorlaufTemperatur}°C) entspricht nicht der Vorlauftemperatur des Wärmeerzeugers ({ThermischerErzeugerVorlaufTemperatur}°C).",
				string.Format(DescriptionFormat, $"Bitte passen Sie die Vorlauftemperatur am Wärmeverbraucher an."),
				"UngültigeVorlauftemperatur");
		}

		/// <summary>
		/// Four strings form two path/pressure pairs, and each pressure gets "hPa". For example,
		/// "A", "1500", "B" and "1300" read "Fließweg A: 1500 hPa. Fließweg B: 1300 hPa."
		/// </summary>
		public static DitaText UnterschiedlicherFliessdruckFuerDenselbenVerbraucher(string erster_Fliessweg, string Fliessdruck_erster_Fliessweg, string Entnahmefliessweg, string Fliessdruck)
		{
			return new DitaText($"Unterschiedlicher Fließdruck für denselben Verbraucher. Fließweg {erster_Fliessweg}: {Fliessdruck_erster_Fliessweg} hPa. Fließweg {Entnahmefliessweg}: {Fliessdruck} hPa.",
				string.Format(DescriptionFormat, $"Unterschiedlicher Fließdruck für denselben Verbraucher. Fließweg {erster_Fliessweg}: {Fliessdruck_erster_Fliessweg} hPa. Fließweg {Entnahmefliessweg}: {Fliessdruck} hPa."),
				"UnterschiedlicherFliessdruckFuerDenselbenVerbraucher");
		}

		/// <summary>
		/// This one and the next differ only in "editierte" versus "gezeichnete", telling an edited
		/// bend apart from a drawn bend inside an inliner section.
		/// </summary>
		public static DitaText UnzulaessigeEditierteUmlenkungImInliner()
		{
			return new DitaText("Unzulässige editierte Umlenkung innerhalb einer Inliner-Teilstrecke.",
				string.Format(DescriptionFormat, "Unzulässige editierte Umlenkung innerhalb einer Inliner-Teilstrecke."),
				"UnzulaessigeEditierteUmlenkungImInliner");
		}

		public static DitaText UnzulaessigeGezeichneteUmlenkungImInliner()
		{
			return new DitaText("Unzulässige gezeichnete Umlenkung innerhalb einer Inliner-Teilstrecke.",
				string.Format(DescriptionFormat, "Unzulässige gezeichnete Umlenkung innerhalb einer Inliner-Teilstrecke."),
				"UnzulaessigeGezeichneteUmlenkungImInliner");
		}

		/// <summary>
		/// The type list is appended unquoted at the end of the message, so its separators and
		/// wording come from the caller.
		/// </summary>
		public static DitaText UnzulaessigeKombinationLtTypen(string teilstreckenTypListe)
		{
			return new DitaText($"Unzulässige Kombination abgehender Lüftungsleitungen: {teilstreckenTypListe}",
				string.Format(DescriptionFormat, $"Bitte stellen Sie sicher, dass es sich um eine erlaubte Kombination von abgehenden Lüftungsleitungen handelt."),
				"UnzulaessigeKombinationLtTypen");
		}

		/// <summary>
		/// Same shape as the previous method, for ventilation combined with waste-water section
		/// types.
		/// </summary>
		public static DitaText UnzulaessigeKombinationLtWw(string teilstreckenTypListe)
		{
			return new DitaText($"Unzulässige Kombination von Lüftungs- und Schmutzwasserleitungstypen: {teilstreckenTypListe}",
				string.Format(DescriptionFormat, $"Bitte stellen Sie sicher, dass es sich um eine erlaubte Kombination von Lüftungs- und Schmutzwasser-Teilstreckentypen handelt."),
				"UnzulaessigeKombinationLtWw");
		}

		/// <summary>
		/// The list string is passed through unquoted, as in the two methods above.
		/// </summary>
		public static DitaText UnzulaessigeKombinationVonAwTeilstrecken(string teilstreckenTypListe)
		{
			return new DitaText($"Unzulässige Kombination von Abwasserleitungstypen: {teilstreckenTypListe}",
				string.Format(DescriptionFormat, $"Bitte stellen Sie sicher, dass es sich um eine erlaubte Kombination von Lüftungs- und Schmutzwasser-Teilstreckentypen handelt."),
				"UnzulaessigeKombinationVonAwTeilstrecken");
		}

		/// <summary>
		/// Six strings in the order used in the text: the two media, the flow-path medium, the two
		/// sub-parts, and then the enclosing part.
		/// </summary>
		public static DitaText UnzulaessigerWechselDesMediumsInnerhalbVonBauteil(string Medium1, string Medium2, string FliesswegMedium, string Einbauteil1, string Einbauteil2, string Bauteil)
		{
			return new DitaText($"Unzulässiger Wechsel des Mediums von {Medium1} nach {Medium2} innerhalb des {FliesswegMedium}-Fließwegs von Sub-Bauteil {Einbauteil1} nach {Einbauteil2} von Bauteil {Bauteil}.",
				string.Format(DescriptionFormat, $"Unzulässiger Wechsel des Mediums von {Medium1} nach {Medium2} innerhalb des {FliesswegMedium}-Fließwegs von Sub-Bauteil {Einbauteil1} nach {Einbauteil2} von Bauteil {Bauteil}."),
				"UnzulaessigerWechselDesMediumsInnerhalbVonBauteil");
		}

		/// <summary>
		/// Same shape as the previous method but names two parts along the flow path instead of
		/// sub-parts inside one part.
		/// </summary>
		public static DitaText UnzulaessigerWechselDesMediumsInnerhalbVonFliessweg(string Medium1, string Medium2, string FliesswegMedium, string Bauteil1, string Bauteil2)
		{
			return new DitaText($"Unzulässiger Wechsel des Mediums von {Medium1} nach {Medium2} innerhalb des {FliesswegMedium}-Fließwegs zwischen den Bauteilen {Bauteil1} und {Bauteil2}.",
				string.Format(DescriptionFormat, $"Unzulässiger Wechsel des Mediums von {Medium1} nach {Medium2} innerhalb des {FliesswegMedium}-Fließwegs zwischen den Bauteilen {Bauteil1} und {Bauteil2}."),
				"UnzulaessigerWechselDesMediumsInnerhalbVonFliessweg");
		}

		public static DitaText UnzulaessigeTeilstreckenTypFestlegung(string teilstreckenTypAusZeichnung, string festgelegteTeilstreckenTyp)
		{
			return new DitaText($"Es ist nicht zulässig den Teilstreckentyp von '{teilstreckenTypAusZeichnung}' auf '{festgelegteTeilstreckenTyp}' zu ändern.",
				string.Format(DescriptionFormat, $"Es ist nicht zulässig den Teilstreckentyp von '{teilstreckenTypAusZeichnung}' auf '{festgelegteTeilstreckenTyp}' zu ändern."),
				"UnzulaessigeTeilstreckenTypFestlegung");
		}

		/// <summary>
		/// The text states the required relations with the actual values filled in; it does not
		/// show which one failed. For example, "200", "250", "6" and "10" read "Nennvolumen 200
		/// &gt;= 250 und max. Druck 6 &gt;= 10".
		/// </summary>
		public static DitaText UnzureichendesMagProdukt(string produktNennvolumen, string mindestNennVolumen, string produktMaxDruck, string sicherheitsVentilMaxDruck)
		{
			return new DitaText($"Membranausdehnungsgefäß-Produkt erfüllt nicht alle Anforderungen: Nennvolumen {produktNennvolumen} >= {mindestNennVolumen} und max. Druck {produktMaxDruck} >= {sicherheitsVentilMaxDruck} von Sicherheitsventil.",
				string.Format(DescriptionFormat, $"Membranausdehnungsgefäß-Produkt erfüllt nicht alle Anforderungen: Nennvolumen {produktNennvolumen} >= {mindestNennVolumen} und max. Druck {produktMaxDruck} >= {sicherheitsVentilMaxDruck} von Sicherheitsventil."),
				"UnzureichendesMagProdukt");
		}

		/// <summary>
		/// Both temperatures get "°C" appended. The description is an HTML list with CRLF line
		/// breaks that is handed to DescriptionFormat as a single argument.
		/// </summary>
		public static DitaText VerbraucherVorlaufTemperaturWeichtAb(string festgelegteVorlaufTemperatur, string systemVorlaufTemperatur)
		{
			return new DitaText($"Die festgelegte Vorlauftemperatur {festgelegteVorlaufTemperatur}°C des Verbrauchers weicht von der Temperatur {systemVorlaufTemperatur}°C am Eingang des Verbrauchers ab.",
				string.Format(DescriptionFormat, $"Bitte prüfen Sie:\r\n    <ul>\r\n  <li>die Temperaturen am Wärme- bzw. Kälteerzeuger, Mischer und Verbraucher</li>\r\n  <li>die Schaltungsart</li>\r\n</ul>"),
				"VerbraucherVorlaufTemperaturWeichtAb");
		}

		/// <summary>
		/// The minimum is in millimetres, while the actual and maximum lengths are in metres, as
		/// the appended units show. For example, "0.001", "5" and "100" read "0.001 m. OK sind
		/// Längen von 5 mm bis 100 m."
		/// </summary>
		public static DitaText VerdaechtigeRohrlaenge(string tatsaechliche_Rohrlaenge_in_Metern, string minimale_Rohrlaenge_in_Millimetern, string maximale_Rohrlaenge_in_Metern)
		{
			return new DitaText($"Verdächtige Rohrlänge: {tatsaechliche_Rohrlaenge_in_Metern} m. OK sind Längen von {minimale_Rohrlaenge_in_Millimetern} mm bis {maximale_Rohrlaenge_in_Metern} m.",
				string.Format(DescriptionFormat, $"Verdächtige Rohrlänge: {tatsaechliche_Rohrlaenge_in_Metern} m. OK sind Längen von {minimale_Rohrlaenge_in_Millimetern} mm bis {maximale_Rohrlaenge_in_Metern} m."),
				"VerdaechtigeRohrlaenge");
		}

		/// <summary>
		/// The first three parameters go into the message and the remaining six into the HTML
		/// details list. The list reads as a subtraction: inlet pressure minus geodetic, apparatus
		/// and minimum flow pressure equals available pressure. The method computes nothing and
		/// does not check that the caller's numbers add up.
		/// </summary>
		public static DitaText VerfuegbarerDruckProMeterImUnguenstigstenFliesswegZuKlein(string minimalerDruckProMeter, string druckstufe, string druckProMeter, string eingangsDruck, string geodätischerDruckverlust, string apparateDruckverlust, string mindestFließdruck, string verfügbarerDruck, string fließwegLänge)
		{
			return new DitaText(
				$"Der verfügbare Druck pro Meter im ungünstigsten Fließweg sollte möglichst größer als {minimalerDruckProMeter} sein. In Druckstufe '{druckstufe}' beträgt dieser {druckProMeter}.",
				string.Format(
					DescriptionFormat,
					$"<b>Details zum Fließweg:</b>" +
					$"<ul>\r\n" +
					$"  <li>Eingangsdruck: {eingangsDruck}</li>\r\n" +
					$"  <li>- geodätischer Druckverlust: {geodätischerDruckverlust}</li>\r\n" +
					$"  <li>- Apparate-Druckverlust: {apparateDruckverlust}</li>\r\n" +
					$"  <li>- Mindestfließdruck: {mindestFließdruck}</li>\r\n" +
					$"  <li>= verfügbarer Druck: {verfügbarerDruck}</li>\r\n" +
					$"  <li>Fließweglänge: {fließwegLänge}</li>\r\n" +
					$"</ul>" +
					$"<b>Lösungsmöglichkeiten:</b>" +
					$"<ul>\r\n" +
					$"  <li>Mindestversorgungsdruck pmin(V) überprüfen</li>\r\n" +
					$"  <li>Länge des Fließwegs überprüfen (Ggfs.Teilstreckenlängen der Realität anpassen)</li>\r\n" +
					$"  <li>Rohrnetzgeometrie verändern (mittige Einspeisung in die Rohrnetzstruktur bevorzugen)</li>\r\n" +
					$"  <li>Mindestfließdruckanforderung an hydraulisch ungünstigen Entnahmearmaturen reduzieren</li>\r\n" +
					$"  <li>Apparatedruckverluste(Wasserzähler, Filter, Enthärtungsanlage, Durchfluss - TWE, Schaltdruckdifferenz von Einzel -/ Gruppen - TWE) überprüfen</li>\r\n" +
					$"  <li>Einbau einer Druckerhöhungsanlage (DEA)</li>\r\n" +
					$"</ul>"),
				"VerfuegbarerDruckProMeterImUnguenstigstenFliesswegZuKlein");
		}

		/// <summary>
		/// Fixed text for a consumer whose flow cannot be known because no matching product was
		/// found.
		/// </summary>
		public static DitaText VolumenstromUnbekannt()
		{
			return new DitaText("Der Volumenstrom des Verbrauchers ist unbekannt, da kein passendes Produkt gefunden wurde.",
				string.Format(DescriptionFormat, "Der Volumenstrom des Verbrauchers ist unbekannt, da kein passendes Produkt gefunden wurde."),
				"VolumenstromUnbekannt");
		}

		/// <summary>
		/// The part name is quoted in the message. The description is a fixed request for the kvs
		/// value of the apartment station.
		/// </summary>
		public static DitaText WohnungsUebergabeStationOhneKvWert(string bauteil)
		{
			return new DitaText($"Für '{bauteil}' fehlt die Angabe des kvs-Werts.",
				string.Format(DescriptionFormat, $"Bitte geben Sie den kvs-Wert der Wohnungsübergabestation an."),
				"WohnungsUebergabeStationOhneKvWert");
		}

		/// <summary>
		/// The XREF messages below insert the file path unquoted. Their descriptions are short
		/// fixed checks, and the same sentence is shared by the three reference cases.
		/// </summary>
		public static DitaText XREF_BlockNichtEinfuegbar(string xrefFilePath)
		{
			return new DitaText($"Der Block {xrefFilePath} konnte nicht in die Zeichung eingefügt werden.",
				string.Format(DescriptionFormat, $"Überprüfen Sie den ungültigen Block."),
				"XREF_BlockNichtEinfuegbar");
		}

		/// <summary>
		/// The only parameterless XREF message. It rejects generating floor frames into a drawing
		/// that already has some.
		/// </summary>
		public static DitaText XREF_EtagenRahmenVorhanden()
		{
			return new DitaText("Etagenrahmen können nur in eine Zeichnung ohne Etagenrahmen generiert werden.",
				string.Format(DescriptionFormat, "Entfernen Sie vorhandene Etagenrahmen."),
				"XREF_EtagenRahmenVorhanden");
		}

		public static DitaText XREF_ExterneReferenzNichtAktualisierbar(string xRefFilePath)
		{
			return new DitaText($"Die externe Referenz {xRefFilePath} konnte nicht aktualisiert werden.",
				string.Format(DescriptionFormat, $"Überprüfen Sie die ungültige Referenz."),
				"XREF_ExterneReferenzNichtAktualisierbar");
		}

		public static DitaText XREF_ExterneReferenzNichtEinfuegbar(string xrefFilePath)
		{
			return new DitaText($"Die externe Referenz {xrefFilePath} konnte nicht in die Zeichung eingefügt werden.",
				string.Format(DescriptionFormat, $"Überprüfen Sie die ungültige Referenz."),
				"XREF_ExterneReferenzNichtEinfuegbar");
		}

		/// <summary>
		/// Despite the reference wording in the description, the message reports that the drawing
		/// file at the path could not be read.
		/// </summary>
		public static DitaText XREF_ExterneReferenzUngueltig(string xRefFilePath)
		{
			return new DitaText($"Die Zeichnung {xRefFilePath} konnte nicht gelesen werden.",
				string.Format(DescriptionFormat, $"Überprüfen Sie die ungültige Referenz."),
				"XREF_ExterneReferenzUngueltig");
		}

		/// <summary>
		/// Fixed text repeated in both strings for a drawing that could not be captured.
		/// </summary>
		public static DitaText ZeichnungKonnteNichtErfasstWerden()
		{
			return new DitaText("Die Zeichnung konnte nicht erfasst werden.",
				string.Format(DescriptionFormat, "Die Zeichnung konnte nicht erfasst werden."),
				"ZeichnungKonnteNichtErfasstWerden");
		}

		public static DitaText ZeichnungskonvertierungSymbolAktualisiert(string symbolId)
		{
			return new DitaText($"Das Symbol '{symbolId}' wurde aktualisiert.",
				string.Format(DescriptionFormat, $"Ge\u00ADge\u00ADbe\u00ADnen\u00ADfalls müssen die Anschlüsse neu verbunden werden."),
				"ZeichnungskonvertierungSymbolAktualisiert");
		}

		/// <summary>
		/// Uses the same description, with soft hyphens, as the previous method; both symbol ids
		/// are quoted.
		/// </summary>
		public static DitaText ZeichnungskonvertierungSymbolAusgetauscht(string oldSymbolId, string newSymbolId)
		{
			return new DitaText($"Das Symbol '{oldSymbolId}' wurde gegen das Symbol '{newSymbolId}' ausgetauscht.",
				string.Format(DescriptionFormat, $"Ge\u00ADge\u00ADbe\u00ADnen\u00ADfalls müssen die Anschlüsse neu verbunden werden."),
				"ZeichnungskonvertierungSymbolAusgetauscht");
		}

		/// <summary>
		/// The two connection situations are joined by a slash, so "A" and "B" read "Die Zetawerte
		/// A/B".
		/// </summary>
		public static DitaText ZetawerteVonBauteilKoennenNichtErmitteltWerden(string Anschlusssituation1, string Anschlusssituation2, string Bauteil)
		{
			return new DitaText($"Die Zetawerte {Anschlusssituation1}/{Anschlusssituation2} von '{Bauteil}' können nicht ermittelt werden.",
				string.Format(DescriptionFormat, $"Die Zetawerte {Anschlusssituation1}/{Anschlusssituation2} von '{Bauteil}' können nicht ermittelt werden."),
				"ZetawerteVonBauteilKoennenNichtErmitteltWerden");
		}

		/// <summary>
		/// The text says the calculation continues with a zeta value of 0. The method only builds
		/// the message and sets no value.
		/// </summary>
		public static DitaText ZetawertFuerDasInlinerFormstueckNichtVerfuegbar()
		{
			return new DitaText("Der Zetawert für das Inliner-Formstück ist nicht verfügbar. Es wird mit einem Zetawert von 0 weitergerechnet.",
				string.Format(DescriptionFormat, "Der Zetawert für das Inliner-Formstück ist nicht verfügbar. Es wird mit einem Zetawert von 0 weitergerechnet."),
				"ZetawertFuerDasInlinerFormstueckNichtVerfuegbar");
		}

		/// <summary>
		/// The nominal size follows "DN " unquoted, and the text again reports a fallback zeta
		/// value of 0.
		/// </summary>
		public static DitaText ZetawertFuerMuffenIstNichtAngegeben(string Nennweite)
		{
			return new DitaText($"Der Zetawert für die Muffen/Nippel in DN {Nennweite} ist nicht angegeben im VDI-Datensatz. Es wird mit einem Zetawert von 0 weitergerechnet.",
				string.Format(DescriptionFormat, $"Der Zetawert für die Muffen/Nippel in DN {Nennweite} ist nicht angegeben im VDI-Datensatz. Es wird mit einem Zetawert von 0 weitergerechnet."),
				"ZetawertFuerMuffenIstNichtAngegeben");
		}

		/// <summary>
		/// Three quoted names: the adapter, the incoming pipe and the outgoing pipe of the next
		/// section.
		/// </summary>
		public static DitaText ZetawertKannNichtErmitteltWerden(string Adapter, string Eingehendes_Rohr, string Abgehendes_Rohr)
		{
			return new DitaText($"Zetawert des Adapters '{Adapter}' zum Verbinden von '{Eingehendes_Rohr}' auf '{Abgehendes_Rohr}' der unmittelbar nachfolgenden Teilstrecke kann nicht ermittelt werden.",
				string.Format(DescriptionFormat, $"Zetawert des Adapters '{Adapter}' zum Verbinden von '{Eingehendes_Rohr}' auf '{Abgehendes_Rohr}' der unmittelbar nachfolgenden Teilstrecke kann nicht ermittelt werden."),
				"ZetawertKannNichtErmitteltWerden");
		}

		/// <summary>
		/// Two quoted names, the adapter and the branching part, repeated in both texts.
		/// </summary>
		public static DitaText ZetawertVonAdapterKannFuerBauteilNichtErmitteltWerden(string Adapter, string Verzweigungsbauteil)
		{
			return new DitaText($"Zetawert von Adapter '{Adapter}' für Bauteil '{Verzweigungsbauteil}' kann nicht ermittelt werden.",
				string.Format(DescriptionFormat, $"Zetawert von Adapter '{Adapter}' für Bauteil '{Verzweigungsbauteil}' kann nicht ermittelt werden."),
				"ZetawertVonAdapterKannFuerBauteilNichtErmitteltWerden");
		}
	}
}
