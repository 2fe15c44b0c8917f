/*
 * Defines a versioned data block whose values live in the DataBlock base class rather than in
 * fields. The constructor registers five named, typed entries, and each property reads or writes
 * its entry through GetValue and SetValue under the same key string.
 */
using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.IronPersistence.Data;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Talrovel.Core.Hydraulic.Persistence.Data;

[DataBlockDefinition(1, 0, "InlinerBauteilMerkmale")]
public class DataBlockInlinerBauteilMerkmale_1_0 : DataBlock
{
    /// <summary>
    /// Both zeta values are plain Double, not Double?, matching the typeof(Double) registrations in
    /// the constructor.
    /// </summary>
    public Double ZetaWertPwh
    {
        get => GetValue<Double>("ZetaWertPwh");
        set => SetValue("ZetaWertPwh", value);
    }

    public Double ZetaWertPwhc
    {
        get => GetValue<Double>("ZetaWertPwhc");
        set => SetValue("ZetaWertPwhc", value);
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
    /// Each name and type here must stay identical to the key and generic argument that the
    /// matching accessor uses.
    /// </summary>
    public DataBlockInlinerBauteilMerkmale_1_0()
    {
        AddPropertyDefinition("ZetaWertPwh", typeof(Double));
        AddPropertyDefinition("ZetaWertPwhc", typeof(Double));
        AddPropertyDefinition("FestgelegterDatanormLink", typeof(String));
        AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(String));
        AddPropertyDefinition("FestgelegteBauteilId", typeof(String));
    }
}
