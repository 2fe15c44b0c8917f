/*
 * A typed view over a DataBlock that stores its values under string keys through GetValue and
 * SetValue. The constructor registers all nineteen keys with their types. The attribute tags the
 * class with 2 and 0 and the name "EntnahmeSpülventilMerkmale", shared with the 1, 0 class. It has
 * that class's sixteen keys plus FestgelegteAbflusskennzahlId, FestgelegterAnschlusswert and
 * FestgelegteMindestNennweite (16 + 3 = 19). Its last fifteen keys match all fifteen of
 * DataBlockEinzelVerbraucherMerkmale_2_0 in name and type.
 */
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// The numbers 2 and 0 separate this class from the 1, 0 class of the same name.
    /// </summary>
    [DataBlockDefinition(2, 0, "EntnahmeSpülventilMerkmale")]
    public class DataBlockEntnahmeSpülventilMerkmale_2_0 : DataBlock
    {
        /// <summary>
        /// This is nullable, registered as typeof(bool?). Keep the getter's generic argument and
        /// the constructor entry in step.
        /// </summary>
        public bool? IsRegelungHinzugefügt
        {
            get { return GetValue<bool?>("IsRegelungHinzugefügt"); }
            set { SetValue("IsRegelungHinzugefügt", value); }
        }

        public string RegelungsTyp
        {
            get { return GetValue<string>("RegelungsTyp"); }
            set { SetValue("RegelungsTyp", value); }
        }

        public string DurchflussMengenBegrenzer
        {
            get { return GetValue<string>("DurchflussMengenBegrenzer"); }
            set { SetValue("DurchflussMengenBegrenzer", value); }
        }

        /// <summary>
        /// This is a separate key from DurchflussMengenBegrenzer. Nothing in this class links the
        /// two values.
        /// </summary>
        public string DurchflussMengenBegrenzerDefault
        {
            get { return GetValue<string>("DurchflussMengenBegrenzerDefault"); }
            set { SetValue("DurchflussMengenBegrenzerDefault", value); }
        }

        public double? ZapfstelleVolumenstrom
        {
            get { return GetValue<double?>("ZapfstelleVolumenstrom"); }
            set { SetValue("ZapfstelleVolumenstrom", value); }
        }

        public double? ZapfstelleMindestFließDruck
        {
            get { return GetValue<double?>("ZapfstelleMindestFließDruck"); }
            set { SetValue("ZapfstelleMindestFließDruck", value); }
        }

        public double? ZapfstelleGeodätischeHöhe
        {
            get { return GetValue<double?>("ZapfstelleGeodätischeHöhe"); }
            set { SetValue("ZapfstelleGeodätischeHöhe", value); }
        }

        /// <summary>
        /// This is plain bool, unlike IsRegelungHinzugefügt above, so its C# type has no null
        /// state.
        /// </summary>
        public bool IstSpülrelevant
        {
            get { return GetValue<bool>("IstSpülrelevant"); }
            set { SetValue("IstSpülrelevant", value); }
        }

        public string DurchflussBerechnungsTyp
        {
            get { return GetValue<string>("DurchflussBerechnungsTyp"); }
            set { SetValue("DurchflussBerechnungsTyp", value); }
        }

        public string NutzungsartId
        {
            get { return GetValue<string>("NutzungsartId"); }
            set { SetValue("NutzungsartId", value); }
        }

        public string NutzungseinheitId
        {
            get { return GetValue<string>("NutzungseinheitId"); }
            set { SetValue("NutzungseinheitId", value); }
        }

        public string AusstattungsMusterId
        {
            get { return GetValue<string>("AusstattungsMusterId"); }
            set { SetValue("AusstattungsMusterId", value); }
        }

        public string VorwandSystemId
        {
            get { return GetValue<string>("VorwandSystemId"); }
            set { SetValue("VorwandSystemId", value); }
        }

        /// <summary>
        /// These are the unprefixed link and product-series keys, not the TW_ and AW_ pairs of the
        /// EinzelVerbraucher 3, 0 class.
        /// </summary>
        public string FestgelegterDatanormLink
        {
            get { return GetValue<string>("FestgelegterDatanormLink"); }
            set { SetValue("FestgelegterDatanormLink", value); }
        }

        public string FestgelegteProduktfolgeId
        {
            get { return GetValue<string>("FestgelegteProduktfolgeId"); }
            set { SetValue("FestgelegteProduktfolgeId", value); }
        }

        public string FestgelegteBauteilId
        {
            get { return GetValue<string>("FestgelegteBauteilId"); }
            set { SetValue("FestgelegteBauteilId", value); }
        }
        /// <summary>
        /// The three keys from here to the end are the ones this class adds over the 1, 0 class.
        /// </summary>
        public string FestgelegteAbflusskennzahlId
        {
            get { return GetValue<string>("FestgelegteAbflusskennzahlId"); }
            set { SetValue("FestgelegteAbflusskennzahlId", value); }
        }
        /// <summary>
        /// double? allows this key to be unset as null, like the other Festgelegte numbers.
        /// </summary>
        public double? FestgelegterAnschlusswert
        {
            get { return GetValue<double?>("FestgelegterAnschlusswert"); }
            set { SetValue("FestgelegterAnschlusswert", value); }
        }
        /// <summary>
        /// This is the only integer-typed key, and it is registered below with typeof(int?).
        /// </summary>
        public int? FestgelegteMindestNennweite
        {
            get { return GetValue<int?>("FestgelegteMindestNennweite"); }
            set { SetValue("FestgelegteMindestNennweite", value); }
        }

        /// <summary>
        /// Nineteen registrations in declaration order. Each key literal and type must equal the
        /// one used in its property's getter and setter.
        /// </summary>
        public DataBlockEntnahmeSpülventilMerkmale_2_0()
            : base()
        {
            AddPropertyDefinition("IsRegelungHinzugefügt", typeof(bool?));
            AddPropertyDefinition("RegelungsTyp", typeof(string));
            AddPropertyDefinition("DurchflussMengenBegrenzer", typeof(string));
            AddPropertyDefinition("DurchflussMengenBegrenzerDefault", typeof(string));
            AddPropertyDefinition("ZapfstelleVolumenstrom", typeof(double?));
            AddPropertyDefinition("ZapfstelleMindestFließDruck", typeof(double?));
            AddPropertyDefinition("ZapfstelleGeodätischeHöhe", typeof(double?));
            AddPropertyDefinition("IstSpülrelevant", typeof(bool));
            AddPropertyDefinition("DurchflussBerechnungsTyp", typeof(string));
            AddPropertyDefinition("NutzungsartId", typeof(string));
            AddPropertyDefinition("NutzungseinheitId", typeof(string));
            AddPropertyDefinition("AusstattungsMusterId", typeof(string));
            AddPropertyDefinition("VorwandSystemId", typeof(string));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
            // These last three registrations belong to the three keys added over the 1, 0 class.
            // Dropping any of them would leave its property without a registered key.
            AddPropertyDefinition("FestgelegteAbflusskennzahlId", typeof(string));
            AddPropertyDefinition("FestgelegterAnschlusswert", typeof(double?));
            AddPropertyDefinition("FestgelegteMindestNennweite", typeof(int?));
        }
    }
}
