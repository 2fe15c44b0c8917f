/*
 * Defines version 1.0 of the MessarmaturMerkmale data block, with five entries registered in the
 * constructor. The properties read and write these entries through the DataBlock base class by
 * key. The block has the control flag and type found in the valve blocks, but none of their Kv or
 * pressure values.
 */
using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.IronPersistence.Data;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Talrovel.Core.Hydraulic.Persistence.Data;

[DataBlockDefinition(1, 0, "MessarmaturMerkmale")]
public class DataBlockMessarmaturMerkmale_1_0 : DataBlock
{
    /// <summary>
    /// Boolean? rather than Boolean, so null can be stored in addition to true and false.
    /// </summary>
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
    /// Keys and types mirror the accessors above.
    /// </summary>
    public DataBlockMessarmaturMerkmale_1_0()
    {
        AddPropertyDefinition("IsRegelungHinzugefügt", typeof(Boolean?));
        AddPropertyDefinition("RegelungsTyp", typeof(String));
        AddPropertyDefinition("FestgelegterDatanormLink", typeof(String));
        AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(String));
        AddPropertyDefinition("FestgelegteBauteilId", typeof(String));
    }

}
