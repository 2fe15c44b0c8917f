using Talrovel.Core.IronPersistence.Data;

// HINT: Persistenz Klasse generiert am [11.07.2024 13:31]

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Properties eine HeizKörper Simulationsresulta
    /// </summary>
    [DataBlockDefinition(6, 0, "HeizKörperMerkmale")]
    public class DataBlockHeizKörperMerkmale_6_0 : DataBlock
    {
        /// <summary>
        /// Daten eines HeizKörper Simulationsresultats
        /// </summary>
        public double? ZetaWert
        {
            // Each accessor reads the value stored under the property's own name.
            get
            {
                return GetValue<double?>("ZetaWert");
            }
            set
            {
                // SetValue stores the value under the same key that was registered in the
                // constructor.
                SetValue("ZetaWert", value);
            }
        }
        /// <summary>
        /// KV-Wert des Heizkörpers. Wird aus den VL/RL Temp, dem Übergabeleistung und den auf dem Netzwerkbauteil vorhandenen Versatz ermittelt
        /// </summary>
        public double? KvWert
        {
            get
            {
                return GetValue<double?>("KvWert");
            }
            set
            {
                SetValue("KvWert", value);
            }
        }
        /// <summary>
        /// TRUE, wenn die Heizfläche bei der Positionierung nach der Parentgröße zentriert werden soll, sonst false (wird zur Applikationsinformation benötigt, da Versatz und Boundingbox beim Generierenden noch nicht zur Verfügung stehen!)
        /// </summary>
        public bool IsAutomatischPositioniert
        {
            get
            {
                // A non-nullable bool is read here, so this property has no "not set" state of its
                // own.
                return GetValue<bool>("IsAutomatischPositioniert");
            }
            set
            {
                SetValue("IsAutomatischPositioniert", value);
            }
        }
        /// <summary>
        /// Länge der Heizkörpers in m
        /// </summary>
        public double? HeizkörperLänge
        {
            get
            {
                return GetValue<double?>("HeizkörperLänge");
            }
            set
            {
                SetValue("HeizkörperLänge", value);
            }
        }
        /// <summary>
        /// Tiefe der Heizkörpers in m
        /// </summary>
        public double? HeizkörperTiefe
        {
            get
            {
                return GetValue<double?>("HeizkörperTiefe");
            }
            set
            {
                SetValue("HeizkörperTiefe", value);
            }
        }
        /// <summary>
        /// Höhe der Heizkörpers in m
        /// </summary>
        public double? HeizkörperHöhe
        {
            get
            {
                return GetValue<double?>("HeizkörperHöhe");
            }
            set
            {
                SetValue("HeizkörperHöhe", value);
            }
        }
        /// <summary>
        /// Id des Heizflächendokumentes, auf dem die Heizfläche aufliegt (zur Applikationsinformation benötigt, da Heizflächenelement im Generierenden noch nicht bekannt sind!)
        /// </summary>
        public string HeizflächenDokumentId
        {
            get
            {
                return GetValue<string>("HeizflächenDokumentId");
            }
            set
            {
                SetValue("HeizflächenDokumentId", value);
            }
        }
        /// <summary>
        /// Dokumentname des Heizflächendokumentes, auf dem die Heizfläche aufliegt (zur Applikationsinformation benötigt, da Heizflächenelement im Generierenden noch nicht bekannt sind!)
        /// </summary>
        public string HeizflächenDokumentName
        {
            get
            {
                return GetValue<string>("HeizflächenDokumentName");
            }
            set
            {
                SetValue("HeizflächenDokumentName", value);
            }
        }
        /// <summary>
        /// Die Nummer eines Heizflächenelements
        /// </summary>
        public string HeizflächenNummer
        {
            get
            {
                return GetValue<string>("HeizflächenNummer");
            }
            set
            {
                SetValue("HeizflächenNummer", value);
            }
        }
        /// <summary>
        /// Die Raumbezeichnung des Heizflächenelements
        /// </summary>
        public string Raumbezeichnung
        {
            get
            {
                return GetValue<string>("Raumbezeichnung");
            }
            set
            {
                SetValue("Raumbezeichnung", value);
            }
        }
        /// <summary>
        /// Die Wohneinheit des Heizflächenelements
        /// </summary>
        public string Wohneinheit
        {
            get
            {
                return GetValue<string>("Wohneinheit");
            }
            set
            {
                SetValue("Wohneinheit", value);
            }
        }
        /// <summary>
        /// Die Etage des Heizflächenelements
        /// </summary>
        public string Etage
        {
            get
            {
                return GetValue<string>("Etage");
            }
            set
            {
                SetValue("Etage", value);
            }
        }
        /// <summary>
        /// Die Raumnummer des Heizflächenelements
        /// </summary>
        public string RaumNummer
        {
            get
            {
                return GetValue<string>("RaumNummer");
            }
            set
            {
                SetValue("RaumNummer", value);
            }
        }
        /// <summary>
        /// Der Index des Heizkörperelement auf dem Heizflächenblatt (wird zur Musterzuordnung benötigt)
        /// </summary>
        public int HeizflächenIndex
        {
            get
            {
                // A non-nullable int is read here, so it cannot carry null the way the nullable
                // double dimensions can.
                return GetValue<int>("HeizflächenIndex");
            }
            set
            {
                SetValue("HeizflächenIndex", value);
            }
        }
        /// <summary>
        /// Die Beschreibung des Heizflächenelements
        /// </summary>
        public string HeizflächenBeschreibung
        {
            get
            {
                return GetValue<string>("HeizflächenBeschreibung");
            }
            set
            {
                SetValue("HeizflächenBeschreibung", value);
            }
        }
        /// <summary>
        /// ReadOnly Typ des Heizflächenelements
        /// </summary>
        public string HeizflächenTyp
        {
            get
            {
                return GetValue<string>("HeizflächenTyp");
            }
            set
            {
                SetValue("HeizflächenTyp", value);
            }
        }
        /// <summary>
        /// Der Hersteller des Heizflächenelements
        /// </summary>
        public string HeizflächenHersteller
        {
            get
            {
                return GetValue<string>("HeizflächenHersteller");
            }
            set
            {
                SetValue("HeizflächenHersteller", value);
            }
        }
        /// <summary>
        /// Die Artikelnummer des Heizflächenelements
        /// </summary>
        public string HeizflächenArtikelNummer
        {
            get
            {
                return GetValue<string>("HeizflächenArtikelNummer");
            }
            set
            {
                SetValue("HeizflächenArtikelNummer", value);
            }
        }
        /// <summary>
        /// Verkürzt den Anzeigetext von Heizflächenoptionen in der GUI.
        /// </summary>
        public string KurzText1
        {
            get
            {
                return GetValue<string>("KurzText1");
            }
            set
            {
                SetValue("KurzText1", value);
            }
        }
        /// <summary>
        /// Verkürzt den Anzeigetext von Heizflächenoptionen in der GUI.
        /// </summary>
        public string KurzText2
        {
            get
            {
                return GetValue<string>("KurzText2");
            }
            set
            {
                SetValue("KurzText2", value);
            }
        }

        #region Geschützter Code

        /// <summary>
        /// Festgelegte Vorlauftemperatur für den Heizkreis des Strang
        /// </summary>
        public double? FestgelegteVorlaufTemperatur
        {
            // These fixed values are nullable, so null can stand for "not fixed", separate from a
            // fixed value of zero.
            get
            {
                return GetValue<double?>("FestgelegteVorlaufTemperatur");
            }
            set
            {
                SetValue("FestgelegteVorlaufTemperatur", value);
            }
        }
        /// <summary>
        /// Festgelegte Rücklauftemperatur für den Heizkreis des Strang
        /// </summary>
        public double? FestgelegteRücklaufTemperatur
        {
            get
            {
                return GetValue<double?>("FestgelegteRücklaufTemperatur");
            }
            set
            {
                SetValue("FestgelegteRücklaufTemperatur", value);
            }
        }
        /// <summary>
        /// Festgelegte Leistung für den Heizkreis des Strang
        /// </summary>
        public double? Leistung
        {
            get
            {
                return GetValue<double?>("Leistung");
            }
            set
            {
                SetValue("Leistung", value);
            }
        }
        /// <summary>
        /// Der anteilige Massenstrom für das Netzwerkbauteil in der Systemdokument-Einheit Kilogramm pro Sekunde.
        /// </summary>
        public double? MassenstromAnteil
        {
            get
            {
                return GetValue<double?>("MassenstromAnteil");
            }
            set
            {
                SetValue("MassenstromAnteil", value);
            }
        }
        /// <summary>
        /// Inhalt für den Heizkreis des Strang
        /// </summary>
        public double? FestgelegterInhalt
        {
            get
            {
                return GetValue<double?>("FestgelegterInhalt");
            }
            set
            {
                SetValue("FestgelegterInhalt", value);
            }
        }
        /// <summary>
        /// TRUE, wenn der Vorlauftemperatur dem Wert einer verbundenen Netzwerkbauteils entspricht
        /// </summary>
        public bool VorlaufTemperaturIstExternerWert
        {
            // These flags pair with the fixed values above, for example
            // VorlaufTemperaturIstExternerWert with FestgelegteVorlaufTemperatur.
            get
            {
                return GetValue<bool>("VorlaufTemperaturIstExternerWert");
            }
            set
            {
                SetValue("VorlaufTemperaturIstExternerWert", value);
            }
        }
        /// <summary>
        /// TRUE, wenn der Rücklauftemperatur dem Wert einer verbundenen Netzwerkbauteils entspricht
        /// </summary>
        public bool RücklaufTemperaturIstExternerWert
        {
            get
            {
                return GetValue<bool>("RücklaufTemperaturIstExternerWert");
            }
            set
            {
                SetValue("RücklaufTemperaturIstExternerWert", value);
            }
        }
        /// <summary>
        /// TRUE, wenn das Emissionsleistung dem Wert einer verbundenen Netzwerkbauteils entspricht
        /// </summary>
        public bool LeistungIstExternerWert
        {
            get
            {
                return GetValue<bool>("LeistungIstExternerWert");
            }
            set
            {
                SetValue("LeistungIstExternerWert", value);
            }
        }
        /// <summary>
        /// TRUE, wenn das Wasserinhalt dem Wert einer verbundenen Netzwerkbauteils entspricht
        /// </summary>
        public bool InhaltIstExternerWert
        {
            get
            {
                return GetValue<bool>("InhaltIstExternerWert");
            }
            set
            {
                SetValue("InhaltIstExternerWert", value);
            }
        }
        /// <summary>
        /// Festgelegter Datanorm-Link für den Heizkreis des Strang
        /// </summary>
        public string FestgelegterDatanormLink
        {
            get
            {
                return GetValue<string>("FestgelegterDatanormLink");
            }
            set
            {
                SetValue("FestgelegterDatanormLink", value);
            }
        }
        /// <summary>
        /// Festgelegte Produktfolge Id für den Heizkreis des Strang
        /// </summary>
        public string FestgelegteProduktfolgeId
        {
            get
            {
                return GetValue<string>("FestgelegteProduktfolgeId");
            }
            set
            {
                SetValue("FestgelegteProduktfolgeId", value);
            }
        }
        /// <summary>
        /// Festgelegte Bauteil Id für den Heizkreis des Strang
        /// </summary>
        public string FestgelegteBauteilId
        {
            get
            {
                return GetValue<string>("FestgelegteBauteilId");
            }
            set
            {
                SetValue("FestgelegteBauteilId", value);
            }
        }

        #endregion


        /// <summary>
        /// TRUE wenn das im Applikationsteil abgespeicherte Ventil / Einsatz zum Zeitpunkt des Ladens im Generierenden zur Nennleistung des Heizkörpers passt für den Heizkreis des Strang
        /// </summary>
        public bool IsVentilEinsatzZuordnungOk
        {
            // This flag records whether the saved valve/insert fit the radiator's rated output at
            // the time of loading.
            get
            {
                return GetValue<bool>("IsVentilEinsatzZuordnungOk");
            }
            set
            {
                SetValue("IsVentilEinsatzZuordnungOk", value);
            }
        }
        /// <summary>
        /// Festgelegter Datanorm Link für das Ventil / Einsatz für den Heizkreis des Strang
        /// </summary>
        public string FestgelegterDatanormLinkVentilEinsatz
        {
            get
            {
                return GetValue<string>("FestgelegterDatanormLinkVentilEinsatz");
            }
            set
            {
                SetValue("FestgelegterDatanormLinkVentilEinsatz", value);
            }
        }
        /// <summary>
        /// Festgelegte Produktfolge Id für das Ventil / Einsatz für den Heizkreis des Strang
        /// </summary>
        public string FestgelegteProduktfolgeIdVentilEinsatz
        {
            get
            {
                return GetValue<string>("FestgelegteProduktfolgeIdVentilEinsatz");
            }
            set
            {
                SetValue("FestgelegteProduktfolgeIdVentilEinsatz", value);
            }
        }
        /// <summary>
        /// Regeldifferenz für den Heizkreis des Strang
        /// </summary>
        public double? RegelDifferenz
        {
            get
            {
                return GetValue<double?>("RegelDifferenz");
            }
            set
            {
                SetValue("RegelDifferenz", value);
            }
        }
        /// <summary>
        /// Festgelegte Datanorm Link für den Thermostatkopf des Heizkreises (wenn vorhanden)
        /// </summary>
        public string FestgelegterDatanormLinkThermostatKopf
        {
            get
            {
                return GetValue<string>("FestgelegterDatanormLinkThermostatKopf");
            }
            set
            {
                SetValue("FestgelegterDatanormLinkThermostatKopf", value);
            }
        }
        /// <summary>
        /// Festgelegte Produktfolge Id für den Thermostatkopf des Heizkreises (wenn vorhanden)
        /// </summary>
        public string FestgelegteProduktfolgeIdThermostatKopf
        {
            get
            {
                return GetValue<string>("FestgelegteProduktfolgeIdThermostatKopf");
            }
            set
            {
                SetValue("FestgelegteProduktfolgeIdThermostatKopf", value);
            }
        }


        // ===================================================================
        // Programmiererkonstruktoren

        /// <summary>
        /// Strukturdefinitionskonstruktor
        /// </summary>
        public DataBlockHeizKörperMerkmale_6_0()
        {
            // Each property is registered under the same string key that its getter and setter
            // pass to GetValue and SetValue. Renaming a key in only one place means the accessor
            // reads a name the block never defined.
            AddPropertyDefinition("ZetaWert", typeof(double?));
            // The declared type here must match the type argument used by the accessor. KvWert is
            // registered as double?, so an unset value can stay null instead of being read as
            // zero.
            AddPropertyDefinition("KvWert", typeof(double?));
            // Flags are registered as plain bool, not bool?, so the accessors for them read
            // GetValue<bool> and have no separate unset state.
            AddPropertyDefinition("IsAutomatischPositioniert", typeof(bool));
            AddPropertyDefinition("HeizkörperLänge", typeof(double?));
            AddPropertyDefinition("HeizkörperTiefe", typeof(double?));
            AddPropertyDefinition("HeizkörperHöhe", typeof(double?));
            AddPropertyDefinition("HeizflächenDokumentId", typeof(string));
            AddPropertyDefinition("HeizflächenDokumentName", typeof(string));
            AddPropertyDefinition("HeizflächenNummer", typeof(string));
            AddPropertyDefinition("Raumbezeichnung", typeof(string));
            AddPropertyDefinition("Wohneinheit", typeof(string));
            AddPropertyDefinition("Etage", typeof(string));
            AddPropertyDefinition("RaumNummer", typeof(string));
            // HeizflächenIndex is a non-nullable int, so an index that was never set reads as
            // whatever value the base class gives for an unset int, not as null.
            AddPropertyDefinition("HeizflächenIndex", typeof(int));
            AddPropertyDefinition("HeizflächenBeschreibung", typeof(string));
            AddPropertyDefinition("HeizflächenTyp", typeof(string));
            AddPropertyDefinition("HeizflächenHersteller", typeof(string));
            AddPropertyDefinition("HeizflächenArtikelNummer", typeof(string));
            AddPropertyDefinition("KurzText1", typeof(string));
            AddPropertyDefinition("KurzText2", typeof(string));

            #region Geschützter Code

            // The protected block registers the fixed temperatures, output, content and mass flow,
            // followed by their external-value flags. Each flag marks whether the matching value
            // is taken from a connected network component.
            AddPropertyDefinition("FestgelegteVorlaufTemperatur", typeof(double?));
            AddPropertyDefinition("FestgelegteRücklaufTemperatur", typeof(double?));
            AddPropertyDefinition("Leistung", typeof(double?));
            // FestgelegterInhalt and MassenstromAnteil are registered in a different order from
            // their property declarations. Only the key and the type have to match; the order of
            // the properties in the class does not.
            AddPropertyDefinition("FestgelegterInhalt", typeof(double?));
            AddPropertyDefinition("MassenstromAnteil", typeof(double?));
            AddPropertyDefinition("VorlaufTemperaturIstExternerWert", typeof(bool));
            AddPropertyDefinition("RücklaufTemperaturIstExternerWert", typeof(bool));
            AddPropertyDefinition("LeistungIstExternerWert", typeof(bool));
            AddPropertyDefinition("InhaltIstExternerWert", typeof(bool));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
            // The valve/insert and thermostat-head product links sit after the protected block but
            // are still registered in this constructor, so every key read below has a definition.
            AddPropertyDefinition("IsVentilEinsatzZuordnungOk", typeof(bool));
            AddPropertyDefinition("FestgelegterDatanormLinkVentilEinsatz", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeIdVentilEinsatz", typeof(string));
            AddPropertyDefinition("RegelDifferenz", typeof(double?));
            AddPropertyDefinition("FestgelegterDatanormLinkThermostatKopf", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeIdThermostatKopf", typeof(string));

            #endregion
        }
    }
}
