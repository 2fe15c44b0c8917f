using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.Hydraulic.Bauteile;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Datenstruktur für die Speicherung der Merkmale eines Spülventils
    /// </summary>
    [DataBlockDefinition(1, 0, "SpülventilMerkmale")]
    public class DataBlockSpülventilMerkmale_1_0 : DataBlock
    {
        /// <summary>
        /// Sagt aus, ob bereits eine Regelung ausgewählt wurde
        /// </summary>
        public bool? IsRegelungHinzugefügt
        {
            // The getter reads a nullable bool, so null is a third state alongside true and false.
            get { return GetValue<bool?>(nameof(IsRegelungHinzugefügt)); }
            set { SetValue(nameof(IsRegelungHinzugefügt), value); }
        }

        /// <summary>
        /// Die REgelung im Falle einer Vorranschaltung
        /// </summary>
        public string RegelungsTyp
        {
            // The type is stored as free text. Nothing in this block restricts which values it may
            // hold.
            get { return GetValue<string>(nameof(RegelungsTyp)); }
            set { SetValue(nameof(RegelungsTyp), value); }
        }

        /// <summary>
        /// Der Datanorm-Link des festgelegten Gerätes
        /// </summary>
        public string FestgelegterDatanormLink
        {
            get { return GetValue<string>(nameof(FestgelegterDatanormLink)); }
            set { SetValue(nameof(FestgelegterDatanormLink), value); }
        }

        /// <summary>
        /// Die Produktfolge Id des aktuellen Bauteils
        /// </summary>
        public string FestgelegteProduktfolgeId
        {
            // The product-series id and the product id below are separate string fields. Each is
            // stored under its own key.
            get { return GetValue<string>(nameof(FestgelegteProduktfolgeId)); }
            set { SetValue(nameof(FestgelegteProduktfolgeId), value); }
        }

        /// <summary>
        /// Die Produkt Id des aktuellen Bauteils
        /// </summary>
        public string FestgelegteBauteilId
        {
            get { return GetValue<string>(nameof(FestgelegteBauteilId)); }
            set { SetValue(nameof(FestgelegteBauteilId), value); }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DataBlockSpülventilMerkmale_1_0()
        {
            // IsRegelungHinzugefügt is a nullable bool registered under its property name, which
            // contains an umlaut. The key comes from nameof, so it keeps exactly the spelling of
            // the property.
            AddPropertyDefinition(nameof(IsRegelungHinzugefügt), typeof(bool?));
            AddPropertyDefinition(nameof(RegelungsTyp), typeof(string));
            AddPropertyDefinition(nameof(FestgelegterDatanormLink), typeof(string));
            AddPropertyDefinition(nameof(FestgelegteProduktfolgeId), typeof(string));
            AddPropertyDefinition(nameof(FestgelegteBauteilId), typeof(string));
        }
    }

    /// <summary>
    /// Datenstruktur für die Speicherung der Merkmale eines Spülventils
    /// </summary>
    [DataBlockDefinition(2, 0, "SpülventilMerkmale")]
    public class DataBlockSpülventilMerkmale_2_0 : DataBlock
    {
        /// <summary>
        /// Sagt aus, ob bereits eine Regelung ausgewählt wurde
        /// </summary>
        public bool? IsRegelungHinzugefügt
        {
            get { return GetValue<bool?>(nameof(IsRegelungHinzugefügt)); }
            set { SetValue(nameof(IsRegelungHinzugefügt), value); }
        }

        /// <summary>
        /// Die REgelung im Falle einer Vorranschaltung
        /// </summary>
        public string RegelungsTyp
        {
            get { return GetValue<string>(nameof(RegelungsTyp)); }
            set { SetValue(nameof(RegelungsTyp), value); }
        }

        /// <summary>
        /// Der Datanorm-Link des festgelegten Gerätes
        /// </summary>
        public string FestgelegterDatanormLink
        {
            get { return GetValue<string>(nameof(FestgelegterDatanormLink)); }
            set { SetValue(nameof(FestgelegterDatanormLink), value); }
        }

        /// <summary>
        /// Die Produktfolge Id des aktuellen Bauteils
        /// </summary>
        public string FestgelegteProduktfolgeId
        {
            get { return GetValue<string>(nameof(FestgelegteProduktfolgeId)); }
            set { SetValue(nameof(FestgelegteProduktfolgeId), value); }
        }

        /// <summary>
        /// Die Produkt Id des aktuellen Bauteils
        /// </summary>
        public string FestgelegteBauteilId
        {
            get { return GetValue<string>(nameof(FestgelegteBauteilId)); }
            set { SetValue(nameof(FestgelegteBauteilId), value); }
        }

        /// <summary>
        /// Die Ausstattungsmuster-Id für die automatische Zuordnung
        /// </summary>
        public string AusstattungsMusterId
        {
            // This field is new in version 2.0. The 1.0 block has no entry under this name.
            get { return GetValue<string>(nameof(AusstattungsMusterId)); }
            set { SetValue(nameof(AusstattungsMusterId), value); }
        }
        /// <summary>
        /// Die VorwandSystemId für die automatische Zuordnung
        /// </summary>
        public string VorwandSystemId
        {
            // The key is "VorwandSystemId" exactly as the property is spelled. Any change to the
            // capitalisation changes the key.
            get { return GetValue<string>(nameof(VorwandSystemId)); }
            set { SetValue(nameof(VorwandSystemId), value); }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DataBlockSpülventilMerkmale_2_0()
        {
            // Version 2.0 repeats the five fields of version 1.0 unchanged. It then appends two
            // string ids that its summaries describe as being used for automatic assignment.
            AddPropertyDefinition(nameof(IsRegelungHinzugefügt), typeof(bool?));
            AddPropertyDefinition(nameof(RegelungsTyp), typeof(string));
            AddPropertyDefinition(nameof(FestgelegterDatanormLink), typeof(string));
            AddPropertyDefinition(nameof(FestgelegteProduktfolgeId), typeof(string));
            AddPropertyDefinition(nameof(FestgelegteBauteilId), typeof(string));
            // Both new ids are strings and may be null in a block that was saved without them
            // being set.
            AddPropertyDefinition(nameof(AusstattungsMusterId), typeof(string));
            AddPropertyDefinition(nameof(VorwandSystemId), typeof(string));
        }
    }

    /// <summary>
    /// Datenstruktur für die Speicherung der Merkmale eines Spülventils
    /// </summary>
    [DataBlockDefinition(3, 0, "SpülventilMerkmale")]
    public class DataBlockSpülventilMerkmale_3_0 : DataBlock
    {
        /// <summary>
        /// Sagt aus, ob bereits eine Regelung ausgewählt wurde
        /// </summary>
        public bool? IsRegelungHinzugefügt
        {
            get { return GetValue<bool?>(nameof(IsRegelungHinzugefügt)); }
            set { SetValue(nameof(IsRegelungHinzugefügt), value); }
        }

        /// <summary>
        /// Die REgelung im Falle einer Vorranschaltung
        /// </summary>
        public string RegelungsTyp
        {
            get { return GetValue<string>(nameof(RegelungsTyp)); }
            set { SetValue(nameof(RegelungsTyp), value); }
        }

        /// <summary>
        /// Der Datanorm-Link des festgelegten Gerätes
        /// </summary>
        public string FestgelegterDatanormLink
        {
            get { return GetValue<string>(nameof(FestgelegterDatanormLink)); }
            set { SetValue(nameof(FestgelegterDatanormLink), value); }
        }

        /// <summary>
        /// Die Produktfolge Id des aktuellen Bauteils
        /// </summary>
        public string FestgelegteProduktfolgeId
        {
            get { return GetValue<string>(nameof(FestgelegteProduktfolgeId)); }
            set { SetValue(nameof(FestgelegteProduktfolgeId), value); }
        }

        /// <summary>
        /// Die Produkt Id des aktuellen Bauteils
        /// </summary>
        public string FestgelegteBauteilId
        {
            get { return GetValue<string>(nameof(FestgelegteBauteilId)); }
            set { SetValue(nameof(FestgelegteBauteilId), value); }
        }

        /// <summary>
        /// Die Ausstattungsmuster-Id für die automatische Zuordnung
        /// </summary>
        public string AusstattungsMusterId
        {
            get { return GetValue<string>(nameof(AusstattungsMusterId)); }
            set { SetValue(nameof(AusstattungsMusterId), value); }
        }
        /// <summary>
        /// Die VorwandSystemId für die automatische Zuordnung
        /// </summary>
        public string VorwandSystemId
        {
            get { return GetValue<string>(nameof(VorwandSystemId)); }
            set { SetValue(nameof(VorwandSystemId), value); }
        }

        /// <summary>
        /// Die Temperatur wird geführt falls Ja
        /// </summary>
        public bool IsTemperaturGeführt
        {
            // The getter type is bool and must match the bool registered in the constructor.
            get { return GetValue<bool>(nameof(IsTemperaturGeführt)); }
            set { SetValue(nameof(IsTemperaturGeführt), value); }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DataBlockSpülventilMerkmale_3_0()
        {
            // Version 3.0 repeats all fields of version 2.0 with the same names and types. It adds
            // IsTemperaturGeführt as the last registration.
            AddPropertyDefinition(nameof(IsRegelungHinzugefügt), typeof(bool?));
            AddPropertyDefinition(nameof(RegelungsTyp), typeof(string));
            AddPropertyDefinition(nameof(FestgelegterDatanormLink), typeof(string));
            AddPropertyDefinition(nameof(FestgelegteProduktfolgeId), typeof(string));
            AddPropertyDefinition(nameof(FestgelegteBauteilId), typeof(string));
            AddPropertyDefinition(nameof(AusstattungsMusterId), typeof(string));
            AddPropertyDefinition(nameof(VorwandSystemId), typeof(string));
            // IsTemperaturGeführt is a plain bool, unlike the nullable IsRegelungHinzugefügt. This
            // flag therefore records only true or false, with no "not set" state.
            AddPropertyDefinition(nameof(IsTemperaturGeführt), typeof(bool));
        }
    }
}
