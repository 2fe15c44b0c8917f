/*
 * Defines version 1.0 of the KaltwasserRegulierVentilMerkmale data block, which keeps its values
 * as entries in the DataBlock base class. The constructor registers eight named entries with
 * nullable or reference types, and each property forwards to GetValue or SetValue with the key
 * string of its registered entry. Because every type is Boolean?, Double? or String, each value
 * can hold null as well as a flag, number or text.
 */
using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.IronPersistence.Data;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Shares its block name with DataBlockKaltwasserRegulierVentilMerkmale_2_0; only the version
    /// numbers in the attribute tell the two definitions apart.
    /// </summary>
    [DataBlockDefinition(1, 0, "KaltwasserRegulierVentilMerkmale")]
    public class DataBlockKaltwasserRegulierVentilMerkmale_1_0 : DataBlock
    {
        public Boolean? IsRegelungHinzugefügt
        {
            get => GetValue<Boolean?>("IsRegelungHinzugefügt");
            set => SetValue("IsRegelungHinzugefügt", value);
        }

        public String RegelungsTyp
        {
            get => GetValue<String>("RegelungsTyp");
            set => SetValue("RegelungsTyp", value);
        }

        /// <summary>
        /// This version has a single Kv entry; the 2.0 block adds KvSollWert beside it.
        /// </summary>
        public Double? KvWert
        {
            get => GetValue<Double?>("KvWert");
            set => SetValue("KvWert", value);
        }

        /// <summary>
        /// Stored as a String, unlike the numeric Kv and pressure entries.
        /// </summary>
        public String Einstellwert
        {
            get => GetValue<String>("Einstellwert");
            set => SetValue("Einstellwert", value);
        }

        public Double? Differenzdruck
        {
            get => GetValue<Double?>("Differenzdruck");
            set => SetValue("Differenzdruck", value);
        }

        public String FestgelegterDatanormLink
        {
            get => GetValue<String>("FestgelegterDatanormLink");
            set => SetValue("FestgelegterDatanormLink", value);
        }

        public String FestgelegteProduktfolgeId
        {
            get => GetValue<String>("FestgelegteProduktfolgeId");
            set => SetValue("FestgelegteProduktfolgeId", value);
        }

        public String FestgelegteBauteilId
        {
            get => GetValue<String>("FestgelegteBauteilId");
            set => SetValue("FestgelegteBauteilId", value);
        }


        /// <summary>
        /// Registers the entries in property order, each key string and type matching its accessor
        /// exactly.
        /// </summary>
        public DataBlockKaltwasserRegulierVentilMerkmale_1_0()
        {
            AddPropertyDefinition("IsRegelungHinzugefügt", typeof(Boolean?));
            AddPropertyDefinition("RegelungsTyp", typeof(String));
            AddPropertyDefinition("KvWert", typeof(Double?));
            AddPropertyDefinition("Einstellwert", typeof(String));
            AddPropertyDefinition("Differenzdruck", typeof(Double?));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(String));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(String));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(String));
        }
    }

}
