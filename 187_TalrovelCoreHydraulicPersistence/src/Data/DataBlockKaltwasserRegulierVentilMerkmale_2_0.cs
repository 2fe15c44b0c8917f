/*
 * Defines version 2.0 of the KaltwasserRegulierVentilMerkmale data block, which sits alongside the
 * 1.0 class under the same block name. It has the same entries as 1.0 plus KvSollWert. The
 * constructor registers nine typed entries in the base class, and each property reads or writes
 * its entry by the same key string.
 */
using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.IronPersistence.Data;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Talrovel.Core.Hydraulic.Persistence.Data;

/// <summary>
/// Major version 2, minor 0. The name string is identical to the one in the 1.0 attribute, so the
/// numbers are what separate the two definitions.
/// </summary>
[DataBlockDefinition(2, 0, "KaltwasserRegulierVentilMerkmale")]
public class DataBlockKaltwasserRegulierVentilMerkmale_2_0 : DataBlock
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
    /// New in this version and registered between RegelungsTyp and KvWert; it is nullable like the
    /// other numeric entries.
    /// </summary>
    public Double? KvSollWert
    {
        get => GetValue<Double?>("KvSollWert");
        set => SetValue("KvSollWert", value);
    }

    public Double? KvWert
    {
        get => GetValue<Double?>("KvWert");
        set => SetValue("KvWert", value);
    }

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
    /// Each typeof here matches the generic argument of the corresponding accessor, so reads and
    /// writes go to one consistently typed entry.
    /// </summary>
    public DataBlockKaltwasserRegulierVentilMerkmale_2_0()
    {
        AddPropertyDefinition("IsRegelungHinzugefügt", typeof(Boolean?));
        AddPropertyDefinition("RegelungsTyp", typeof(String));
        AddPropertyDefinition("KvSollWert", typeof(Double?));
        AddPropertyDefinition("KvWert", typeof(Double?));
        AddPropertyDefinition("Einstellwert", typeof(String));
        AddPropertyDefinition("Differenzdruck", typeof(Double?));
        AddPropertyDefinition("FestgelegterDatanormLink", typeof(String));
        AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(String));
        AddPropertyDefinition("FestgelegteBauteilId", typeof(String));
    }
}
