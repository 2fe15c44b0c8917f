using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// The attribute gives this block version 1.0 under the name "TresorMerkmale". Once files have
    /// been saved with this block, changing the name or the version numbers stops the stored data
    /// from being matched to this class.
    /// </summary>
    [DataBlockDefinition(1, 0, "TresorMerkmale")]
    public class DataBlockTresorMerkmale_1_0 : DataBlock
    {

        /// <summary>
        /// Der Mindest Volumenstrom der Zapfstelle.
        /// </summary>
        public double? ZapfstelleVolumenstrom
        {
            // The key comes from nameof, so it always equals the property name. The same text must
            // also appear in the constructor's AddPropertyDefinition list. Renaming the property
            // changes the stored key and cuts it off from data already saved under the old name.
            get { return this.GetValue<double?>(nameof(ZapfstelleVolumenstrom)); }
            set { this.SetValue(nameof(ZapfstelleVolumenstrom), value); }
        }

        /// <summary>
        /// Der Mindest Fließdruck der Zapfstelle.
        /// </summary>
        public double? ZapfstelleMindestFließDruck
        {
            // The key text includes the umlaut-free "ß" spelling of the property name. Any rename
            // must change this key and the string in the constructor together.
            get { return this.GetValue<double?>(nameof(ZapfstelleMindestFließDruck)); }
            set { this.SetValue(nameof(ZapfstelleMindestFließDruck), value); }
        }

        /// <summary>
        /// Geodätische Höhe der Zapfstelle.
        /// </summary>
        public double? ZapfstelleGeodätischeHöhe
        {
            get { return this.GetValue<double?>(nameof(ZapfstelleGeodätischeHöhe)); }
            set { this.SetValue(nameof(ZapfstelleGeodätischeHöhe), value); }
        }

        /// <summary>
        /// Gibt an ob der Tresor zu den spülrelevanten Unterbauteilen der Wohnungsstation gehört.
        /// </summary>
        public bool IstSpülrelevant
        {
            // This value is a plain bool, not a nullable type, so it cannot record "not set". Any
            // code reading it cannot tell an unset value from false.
            get { return this.GetValue<bool>(nameof(IstSpülrelevant)); }
            set { this.SetValue(nameof(IstSpülrelevant), value); }
        }

        /// <summary>
        /// Der Typ der Berechnung des Volumenstromes.
        /// </summary>
        public string DurchflussBerechnungsTyp
        {
            // nameof ignores the space inside its parentheses, so the key is still exactly
            // "DurchflussBerechnungsTyp".
            get { return this.GetValue<string>(nameof( DurchflussBerechnungsTyp)); }
            set { this.SetValue(nameof(DurchflussBerechnungsTyp), value); }
        }

        /// <summary>
        /// Die Id der Nutzungsart.
        /// </summary>
        public string NutzungsartId
        {
            get { return this.GetValue<string>(nameof(NutzungsartId)); }
            // The space inside nameof does not change the key, which stays "NutzungsartId".
            set { this.SetValue(nameof( NutzungsartId), value); }
        }

        /// <summary>
        /// Die Id der Nutzungseinheit.
        /// </summary>
        public string NutzungseinheitId
        {
            // The key is "NutzungseinheitId". The spacing inside nameof has no effect on it.
            get { return this.GetValue<string>(nameof( NutzungseinheitId)); }
            set { this.SetValue(nameof(NutzungseinheitId), value); }
        }

        /// <summary>
        /// Die Id des Ausstattungsmusters.
        /// </summary>
        public string AusstattungsMusterId
        {
            get { return this.GetValue<string>(nameof(AusstattungsMusterId)); }
            set { this.SetValue(nameof(AusstattungsMusterId), value); }
        }

        /// <summary>
        /// Die Id des Vorwand-Systems.
        /// </summary>
        public string VorwandSystemId
        {
            // The key remains "VorwandSystemId" despite the space inside nameof.
            get { return this.GetValue<string>(nameof( VorwandSystemId)); }
            set { this.SetValue(nameof(VorwandSystemId), value); }
        }

        /// <summary>
        /// Festgelegter Link auf Datanorm Datensatz der Kaltwasser-Entnahmearmatur
        /// </summary>
        public string TW_FestgelegterDatanormLink
        {
            // This key is a hard-coded string literal rather than nameof. Renaming the property
            // therefore leaves the stored key unchanged, but the literal must keep matching the
            // string in the constructor.
            get { return GetValue<string>("TW_FestgelegterDatanormLink"); }
            // This must be the same literal as the getter. If the two differ, a written value is
            // never read back.
            set { SetValue("TW_FestgelegterDatanormLink", value); }
        }

        /// <summary>
        /// Com Re Pro compliant bauteil id
        /// </summary>
        public string TW_FestgelegteProduktfolgeId
        {
            // The key is a literal. The TW_ and AW_ prefixes keep the cold-water and hot-water
            // product references apart within one block.
            get { return GetValue<string>("TW_FestgelegteProduktfolgeId"); }
            set { SetValue("TW_FestgelegteProduktfolgeId", value); }
        }

        /// <summary>
        /// Festgelegter Link auf Datanorm Datensatz der Warmwasser-Entnahmearmatur
        /// </summary>
        public string AW_FestgelegterDatanormLink
        {
            // The key is a literal and is paired with the TW_ key above. Both strings must stay
            // distinct.
            get { return GetValue<string>("AW_FestgelegterDatanormLink"); }
            set { SetValue("AW_FestgelegterDatanormLink", value); }
        }

        /// <summary>
        /// Com Re Pro compliant bauteil id
        /// </summary>
        public string AW_FestgelegteProduktfolgeId
        {
            // The key is a literal and must match the getter and the constructor exactly.
            get { return GetValue<string>("AW_FestgelegteProduktfolgeId"); }
            set { SetValue("AW_FestgelegteProduktfolgeId", value); }
        }

        /// <summary>
        /// Die Bauteil ID
        /// </summary>
        public string FestgelegteBauteilId
        {
            get { return this.GetValue<string>(nameof(FestgelegteBauteilId)); }
            set { this.SetValue(nameof(FestgelegteBauteilId), value); }
        }

        /// <summary>
        /// Die Abflusskennzahl ID für das kaufmännische Bauteil.
        /// </summary>
        public string FestgelegteAbflusskennzahlId
        {
            get { return this.GetValue<string>(nameof(FestgelegteAbflusskennzahlId)); }
            set { this.SetValue(nameof(FestgelegteAbflusskennzahlId), value); }
        }

        /// <summary>
        /// Der Anschlusswert in l/s.
        /// </summary>
        public double? FestgelegterAnschlusswert
        {
            // The unit is l/s, according to the summary. A null value means no fixed connection
            // value has been stored.
            get { return GetValue<double?>(nameof(FestgelegterAnschlusswert)); }
            set { SetValue(nameof(FestgelegterAnschlusswert), value); }
        }

        /// <summary>
        /// Mindest Nennweite für das kaufmännische Bauteil.
        /// </summary>
        public int? FestgelegteMindestNennweite
        {
            // This is a nullable int, so null is the state meaning no minimum nominal size has
            // been set.
            get { return this.GetValue<int?>(nameof(FestgelegteMindestNennweite)); }
            set { this.SetValue(nameof(FestgelegteMindestNennweite), value); }
        }

        /// <summary>
        /// Wie die Armatur eingebaut ist.
        /// </summary>
        public string Einbausituation
        {
            get { return GetValue<string>(nameof(Einbausituation)); }
            set { SetValue(nameof(Einbausituation), value); }
        }

        /// <summary>
        /// Wird die Armatur in einem Gehäuse montiert.
        /// </summary>
        public string Gehäuse
        {
            get { return GetValue<string>(nameof(Gehäuse)); }
            set { SetValue(nameof(Gehäuse), value); }
        }

        /// <summary>
        /// Ist weitere Elektronik erforderlich.
        /// </summary>
        public string Elektro
        {
            get { return GetValue<string>(nameof(Elektro)); }
            set { SetValue(nameof(Elektro), value); }
        }

        /// <summary>
        /// Gestaltungslink der bodengleichen Entnahmearmatur
        /// </summary>
        public string EntnahmeArmaturLink
        {
            get { return GetValue<string>(nameof(EntnahmeArmaturLink)); }
            set { SetValue(nameof(EntnahmeArmaturLink), value); }
        }

        /// <summary>
        /// Versioning Funktion.
        /// </summary>
        public DataBlockTresorMerkmale_1_0()
        {
            // Each call declares a stored key and its type. The names must equal the keys used by
            // the properties above, and the types must match the GetValue type arguments, for
            // example double? for double?.
            AddPropertyDefinition("ZapfstelleVolumenstrom", typeof(double?));
            AddPropertyDefinition("ZapfstelleMindestFließDruck", typeof(double?));
            AddPropertyDefinition("ZapfstelleGeodätischeHöhe", typeof(double?));
            // Declared as bool, not bool?, to match GetValue<bool> in IstSpülrelevant.
            AddPropertyDefinition("IstSpülrelevant", typeof(bool));
            AddPropertyDefinition("DurchflussBerechnungsTyp", typeof(string));
            AddPropertyDefinition("NutzungsartId", typeof(string));
            AddPropertyDefinition("NutzungseinheitId", typeof(string));
            AddPropertyDefinition("AusstattungsMusterId", typeof(string));
            AddPropertyDefinition("VorwandSystemId", typeof(string));
            // From here on, the TW_ and AW_ names must equal the literals used in the property
            // accessors.
            AddPropertyDefinition("TW_FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("TW_FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("AW_FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("AW_FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
            AddPropertyDefinition("FestgelegteAbflusskennzahlId", typeof(string));
            // Declared as double? to match GetValue<double?> in FestgelegterAnschlusswert.
            AddPropertyDefinition("FestgelegterAnschlusswert", typeof(double?));
            // Declared as int? to match GetValue<int?> in FestgelegteMindestNennweite.
            AddPropertyDefinition("FestgelegteMindestNennweite", typeof(int?));
            AddPropertyDefinition("Einbausituation", typeof(string));
            AddPropertyDefinition("Gehäuse", typeof(string));
            AddPropertyDefinition("Elektro", typeof(string));
            AddPropertyDefinition("EntnahmeArmaturLink", typeof(string));
        }
    }
}
