/*
 * Defines version 1.0 of the persisted AnschlussteilMerkmale block with thirteen values: four
 * nullable Doubles, one Boolean flag and eight strings. Every property reads and writes through
 * GetValue and SetValue with a literal key. The constructor registers each of those keys with its
 * type through AddPropertyDefinition. The key string and type in each accessor must match its
 * registration one for one, or the property and its definition refer to different entries.
 */
using System;
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Versions 2.0 and 3.0 share the name AnschlussteilMerkmale, so this attribute's major and
    /// minor numbers are what mark this class as 1.0.
    /// </summary>
    [DataBlockDefinition(1, 0, "AnschlussteilMerkmale")]
    public class DataBlockAnschlussteilMerkmale_1_0 : DataBlock
    {
        #region properties
        public Double? ZapfstelleVolumenstrom
        {
            get { return GetValue<Double?>("ZapfstelleVolumenstrom"); }
            set { SetValue("ZapfstelleVolumenstrom", value); }
        }

        public Double? ZapfstelleMindestFließDruck
        {
            get { return GetValue<Double?>("ZapfstelleMindestFließDruck"); }
            set { SetValue("ZapfstelleMindestFließDruck", value); }
        }

        public Double? ZapfstelleGeodätischeHöhe
        {
            get { return GetValue<Double?>("ZapfstelleGeodätischeHöhe"); }
            set { SetValue("ZapfstelleGeodätischeHöhe", value); }
        }

        /// <summary>
        /// This is the only value typed as plain Boolean rather than a nullable or reference type.
        /// The accessor and its registration both use Boolean, so the two must be changed together
        /// if nullability is ever needed.
        /// </summary>
        public Boolean IstSpülrelevant
        {
            get { return GetValue<Boolean>("IstSpülrelevant"); }
            set { SetValue("IstSpülrelevant", value); }
        }

        public String DurchflussBerechnungsTyp
        {
            get { return GetValue<String>("DurchflussBerechnungsTyp"); }
            set { SetValue("DurchflussBerechnungsTyp", value); }
        }

        public String NutzungsartId
        {
            get { return GetValue<String>("NutzungsartId"); }
            set { SetValue("NutzungsartId", value); }
        }

        public String NutzungseinheitId
        {
            get { return GetValue<String>("NutzungseinheitId"); }
            set { SetValue("NutzungseinheitId", value); }
        }

        public String AusstattungsMusterId
        {
            get { return GetValue<String>("AusstattungsMusterId"); }
            set { SetValue("AusstattungsMusterId", value); }
        }

        public String VorwandSystemId
        {
            get { return GetValue<String>("VorwandSystemId"); }
            set { SetValue("VorwandSystemId", value); }
        }

        public String FestgelegterDatanormLink
        {
            get { return GetValue<String>("FestgelegterDatanormLink"); }
            set { SetValue("FestgelegterDatanormLink", value); }
        }

        public String FestgelegteProduktfolgeId
        {
            get { return GetValue<String>("FestgelegteProduktfolgeId"); }
            set { SetValue("FestgelegteProduktfolgeId", value); }
        }

        public String FestgelegteBauteilId
        {
            get { return GetValue<String>("FestgelegteBauteilId"); }
            set { SetValue("FestgelegteBauteilId", value); }
        }

        /// <summary>
        /// Declared last among the properties, matching its position as the final registration in
        /// the constructor.
        /// </summary>
        public Double? SummenVolumenstrom
        {
            get { return GetValue<Double?>("SummenVolumenstrom"); }
            set { SetValue("SummenVolumenstrom", value); }
        }
        #endregion properties

        /// <summary>
        /// The registrations list the same thirteen keys as the properties above, with identical
        /// types, so every accessor has a definition to read and write.
        /// </summary>
        public DataBlockAnschlussteilMerkmale_1_0()
        {
            AddPropertyDefinition("ZapfstelleVolumenstrom", typeof(Double?));
            AddPropertyDefinition("ZapfstelleMindestFließDruck", typeof(Double?));
            AddPropertyDefinition("ZapfstelleGeodätischeHöhe", typeof(Double?));
            // Registered as typeof(Boolean), which agrees with the non-nullable GetValue<Boolean>
            // and SetValue calls on IstSpülrelevant.
            AddPropertyDefinition("IstSpülrelevant", typeof(Boolean));
            AddPropertyDefinition("DurchflussBerechnungsTyp", typeof(String));
            AddPropertyDefinition("NutzungsartId", typeof(String));
            AddPropertyDefinition("NutzungseinheitId", typeof(String));
            AddPropertyDefinition("AusstattungsMusterId", typeof(String));
            AddPropertyDefinition("VorwandSystemId", typeof(String));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(String));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(String));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(String));
            AddPropertyDefinition("SummenVolumenstrom", typeof(Double?));
        }
    }
}
