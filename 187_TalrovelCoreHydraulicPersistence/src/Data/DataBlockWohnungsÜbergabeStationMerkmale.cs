using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// This is version 1.0 of "WohnungsÜbergabeStationMerkmale". The 2.0 class reuses the same name
    /// with a higher version.
    /// </summary>
    [DataBlockDefinition(1, 0, "WohnungsÜbergabeStationMerkmale")]
    public class DataBlockWohnungsÜbergabeStationMerkmale_1_0 : DataBlock
    {
        /// <summary>
        /// Die Temperatur (°C) am Wärmetauscher wenn die Pumpe nicht läuft.
        /// </summary>
        public double? PwhTemperatur
        {
            get { return this.GetValue<double?>(nameof(PwhTemperatur)); }
            set { this.SetValue(nameof(PwhTemperatur), value); }
        }

        /// <summary>
        /// Die Pwh Pumpe ist eine Vorrangschaltung.
        /// </summary>
        public bool IsVorrangschaltung
        {
            // This is a plain bool, so an unset value reads the same as false.
            get { return this.GetValue<bool>(nameof(IsVorrangschaltung)); }
            set { this.SetValue(nameof(IsVorrangschaltung), value); }
        }

        /// <summary>
        /// Die Wasser-Vorlauf Temperatur (°C) zur Übergabestation am Vor-Pufferspeicher
        /// </summary>
        public double? VorlaufTemperatur
        {
            get { return this.GetValue<double?>(nameof(VorlaufTemperatur)); }
            set { this.SetValue(nameof(VorlaufTemperatur), value); }
        }

        /// <summary>
        /// Die Wasser-Rücklauf Temperatur (°C) im Coil des Wohnungspufferspeichers zum Kühlen
        /// </summary>
        public double? TweRücklaufTemperatur
        {
            get { return this.GetValue<double?>(nameof(TweRücklaufTemperatur)); }
            set { this.SetValue(nameof(TweRücklaufTemperatur), value); }
        }

        /// <summary>
        /// Die Wasser-Rücklauf Temperatur (°C) zur Übergabestation am Rücklauf nach Pufferspeicher
        /// </summary>
        public double? HeizungsRücklaufTemperatur
        {
            get { return this.GetValue<double?>(nameof(HeizungsRücklaufTemperatur)); }
            set { this.SetValue(nameof(HeizungsRücklaufTemperatur), value); }
        }

        /// <summary>
        /// Die Leistung (W) am TWE Coil des Wohnungspufferspeichers
        /// </summary>
        public double? TweLeistung
        {
            get { return this.GetValue<double?>(nameof(TweLeistung)); }
            set { this.SetValue(nameof(TweLeistung), value); }
        }

        /// <summary>
        /// Die Leistung (W) am Heizwasserwärmetauscher des Wohnungspufferspeichers
        /// </summary>
        public double? HeizungsLeistung
        {
            get { return this.GetValue<double?>(nameof(HeizungsLeistung)); }
            set { this.SetValue(nameof(HeizungsLeistung), value); }
        }

        /// <summary>
        /// Der Inhalt in Liter
        /// </summary>
        public double? Inhalt
        {
            get { return this.GetValue<double?>(nameof(Inhalt)); }
            set { this.SetValue(nameof(Inhalt), value); }
        }

        /// <summary>
        /// Link auf Datanorm Datensatz des ausgewählten kaufmännischen Bauteils
        /// </summary>
        public string DatanormLink
        {
            get { return this.GetValue<string>(nameof(DatanormLink)); }
            set { this.SetValue(nameof(DatanormLink), value); }
        }

        /// <summary>
        /// Die Produktfolge Id des ausgewählten Katalogteiles.
        /// </summary>
        public string ProduktfolgeId
        {
            get { return GetValue<string>(nameof(ProduktfolgeId)); }
            set { SetValue(nameof(ProduktfolgeId), value); }
        }

        /// <summary>
        /// Die Bauteil Id des festgelegten kaufmännischen Bauteils.
        /// </summary>
        public string BauteilId
        {
            get { return GetValue<string>(nameof(BauteilId)); }
            set { SetValue(nameof(BauteilId), value); }
        }

        /// <summary>
        /// Der Spitzendurchfluss (l/s) als Eingabewert im Ausstattungsmuster für Kaltwasser
        /// </summary>
        public double? Spitzendurchfluss   
        {
            get { return this.GetValue<double?>(nameof(Spitzendurchfluss)); }
            set { this.SetValue(nameof(Spitzendurchfluss), value); }
        }

        /// <summary>
        /// Die Spreizung (K) als Eingabewert im Ausstattungsmuster für Warmwasser
        /// </summary>
        public double? Spreizung
        {
            get { return this.GetValue<double?>(nameof(Spreizung)); }
            set { this.SetValue(nameof(Spreizung), value); }
        }

        /// <summary>
        /// Der Kv-Wert (m³/h) für die TWE Vorlaufverschraubung mit Überströmventil
        /// </summary>      
        public double? KvWertTrinkwasser
        {
            get { return this.GetValue<double?>(nameof(KvWertTrinkwasser)); }
            set { this.SetValue(nameof(KvWertTrinkwasser), value); }
        }

        /// <summary>
        /// Der Kv-Wert (m³/h) für die Heizung Vorlaufverschraubung mit Überströmventil
        /// </summary>        
        public double? KvWertHeizung
        {
            get { return this.GetValue<double?>(nameof(KvWertHeizung)); }
            set { this.SetValue(nameof(KvWertHeizung), value); }
        }

        /// <summary>
        /// Die Wasser-Rücklauf Temperatur (°C) zur Übergabestation am Rücklauf nach Pufferspeicher
        /// </summary>
        public double? PwüRücklaufTemperatur
        {
            get { return this.GetValue<double?>(nameof(PwüRücklaufTemperatur)); }
            set { this.SetValue(nameof(PwüRücklaufTemperatur), value); }
        }

        /// <summary>
        /// This constructor declares all keys stored in version 1.0.
        /// </summary>
        public DataBlockWohnungsÜbergabeStationMerkmale_1_0()
        {
            // Version 1.0
            AddPropertyDefinition("PwhTemperatur", typeof(double?));
            // Declared as bool to match GetValue<bool> in IsVorrangschaltung.
            AddPropertyDefinition("IsVorrangschaltung", typeof(bool));
            AddPropertyDefinition("VorlaufTemperatur", typeof(double?));
            AddPropertyDefinition("TweRücklaufTemperatur", typeof(double?));
            AddPropertyDefinition("HeizungsRücklaufTemperatur", typeof(double?));
            AddPropertyDefinition("TweLeistung", typeof(double?));
            AddPropertyDefinition("HeizungsLeistung", typeof(double?));
            AddPropertyDefinition("Inhalt", typeof(double?));
            AddPropertyDefinition("DatanormLink", typeof(string));
            AddPropertyDefinition("ProduktfolgeId", typeof(string));
            AddPropertyDefinition("BauteilId", typeof(string));
            AddPropertyDefinition("Spitzendurchfluss", typeof(double?));
            AddPropertyDefinition("Spreizung", typeof(double?));
            // "HatÜberströmventil" is declared here but has no property in this class.
            AddPropertyDefinition("HatÜberströmventil", typeof(bool));
            AddPropertyDefinition("KvWertTrinkwasser", typeof(double?));
            AddPropertyDefinition("KvWertHeizung", typeof(double?));
            AddPropertyDefinition("PwüRücklaufTemperatur", typeof(double?));
        }
    }
}
