/*
 * Defines version 1.0 of the MischVerbraucherMerkmale data block, which holds fifteen entries in
 * the DataBlock base class. The constructor registers each key with its type, and every property
 * reads or writes through GetValue and SetValue under that key. The values come in two parallel
 * triples of Volumenstrom, MindestFließDruck and GeodätischeHöhe, one for the Pwh prefix and one
 * for Pwc. These are followed by a flag, a calculation type, four further id strings and the
 * shared link and id strings.
 */
using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.IronPersistence.Data;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Talrovel.Core.Hydraulic.Persistence.Data;

[DataBlockDefinition(1, 0, "MischVerbraucherMerkmale")]
public class DataBlockMischVerbraucherMerkmale_1_0 : DataBlock
{
    /// <summary>
    /// The Pwh triple and the Pwc triple below use identical types and suffixes; only the prefix
    /// tells their keys apart.
    /// </summary>
    public Double? PwhVolumenstrom
    {
        get => GetValue<Double?>("PwhVolumenstrom");
        set => SetValue("PwhVolumenstrom", value);
    }

    public Double? PwhMindestFließDruck
    {
        get => GetValue<Double?>("PwhMindestFließDruck");
        set => SetValue("PwhMindestFließDruck", value);
    }

    public Double? PwhGeodätischeHöhe
    {
        get => GetValue<Double?>("PwhGeodätischeHöhe");
        set => SetValue("PwhGeodätischeHöhe", value);
    }

    public Double? PwcVolumenstrom
    {
        get => GetValue<Double?>("PwcVolumenstrom");
        set => SetValue("PwcVolumenstrom", value);
    }

    public Double? PwcMindestFließDruck
    {
        get => GetValue<Double?>("PwcMindestFließDruck");
        set => SetValue("PwcMindestFließDruck", value);
    }

    public Double? PwcGeodätischeHöhe
    {
        get => GetValue<Double?>("PwcGeodätischeHöhe");
        set => SetValue("PwcGeodätischeHöhe", value);
    }

    /// <summary>
    /// The only non-nullable value type in this block. GetValue is called with Boolean and the
    /// registration uses typeof(Boolean), so this entry cannot hold null the way the Double?
    /// entries can.
    /// </summary>
    public Boolean IstSpülrelevant
    {
        get => GetValue<Boolean>("IstSpülrelevant");
        set => SetValue("IstSpülrelevant", value);
    }

    /// <summary>
    /// Uses the same key name as the calculation type in LöschwasserübergabestationMerkmale, but
    /// each block registers its own entry.
    /// </summary>
    public String DurchflussBerechnungsTyp
    {
        get => GetValue<String>("DurchflussBerechnungsTyp");
        set => SetValue("DurchflussBerechnungsTyp", value);
    }

    public String NutzungsartId
    {
        get => GetValue<String>("NutzungsartId");
        set => SetValue("NutzungsartId", value);
    }

    public String NutzungseinheitId
    {
        get => GetValue<String>("NutzungseinheitId");
        set => SetValue("NutzungseinheitId", value);
    }

    public String AusstattungsMusterId
    {
        get => GetValue<String>("AusstattungsMusterId");
        set => SetValue("AusstattungsMusterId", value);
    }

    public String VorwandSystemId
    {
        get => GetValue<String>("VorwandSystemId");
        set => SetValue("VorwandSystemId", value);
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
    /// Fifteen registrations in property order. To add an entry, add a property with the same key
    /// and a matching generic type, and register it here.
    /// </summary>
    public DataBlockMischVerbraucherMerkmale_1_0()
    {
        AddPropertyDefinition("PwhVolumenstrom", typeof(Double?));
        AddPropertyDefinition("PwhMindestFließDruck", typeof(Double?));
        AddPropertyDefinition("PwhGeodätischeHöhe", typeof(Double?));
        AddPropertyDefinition("PwcVolumenstrom", typeof(Double?));
        AddPropertyDefinition("PwcMindestFließDruck", typeof(Double?));
        AddPropertyDefinition("PwcGeodätischeHöhe", typeof(Double?));
        AddPropertyDefinition("IstSpülrelevant", typeof(Boolean));
        AddPropertyDefinition("DurchflussBerechnungsTyp", typeof(String));
        AddPropertyDefinition("NutzungsartId", typeof(String));
        AddPropertyDefinition("NutzungseinheitId", typeof(String));
        AddPropertyDefinition("AusstattungsMusterId", typeof(String));
        AddPropertyDefinition("VorwandSystemId", typeof(String));
        AddPropertyDefinition("FestgelegterDatanormLink", typeof(String));
        AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(String));
        AddPropertyDefinition("FestgelegteBauteilId", typeof(String));
    }
}
