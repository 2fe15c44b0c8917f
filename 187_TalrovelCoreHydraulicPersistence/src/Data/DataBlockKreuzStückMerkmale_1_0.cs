/*
 * Defines version 1.0 of the KreuzStückMerkmale data block. Its constructor registers seven named
 * entries in the DataBlock base class, and every property reads or writes its entry by the same
 * key string. The two Abzweig slots each pair a nullable Int32 index with a nullable Double angle,
 * followed by the link and id strings.
 */
using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.IronPersistence.Data;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Talrovel.Core.Hydraulic.Persistence.Data;

[DataBlockDefinition(1, 0, "KreuzStückMerkmale")]
public class DataBlockKreuzStückMerkmale_1_0 : DataBlock
{
    /// <summary>
    /// The Abzweig index is Int32?, the only integer type in this block, so it can be null
    /// independently of its angle.
    /// </summary>
    public Int32? IndexVonAbzweig1
    {
        get => GetValue<Int32?>("IndexVonAbzweig1");
        set => SetValue("IndexVonAbzweig1", value);
    }

    public Double? AbzweigWinkel1
    {
        get => GetValue<Double?>("AbzweigWinkel1");
        set => SetValue("AbzweigWinkel1", value);
    }

    /// <summary>
    /// The second Abzweig mirrors the first, with the same types and separate keys ending in 2.
    /// </summary>
    public Int32? IndexVonAbzweig2
    {
        get => GetValue<Int32?>("IndexVonAbzweig2");
        set => SetValue("IndexVonAbzweig2", value);
    }

    public Double? AbzweigWinkel2
    {
        get => GetValue<Double?>("AbzweigWinkel2");
        set => SetValue("AbzweigWinkel2", value);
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
    /// Registers the entries in property order, with types matching the accessors.
    /// </summary>
    public DataBlockKreuzStückMerkmale_1_0()
    {
        AddPropertyDefinition("IndexVonAbzweig1", typeof(Int32?));
        AddPropertyDefinition("AbzweigWinkel1", typeof(Double?));
        AddPropertyDefinition("IndexVonAbzweig2", typeof(Int32?));
        AddPropertyDefinition("AbzweigWinkel2", typeof(Double?));
        AddPropertyDefinition("FestgelegterDatanormLink", typeof(String));
        AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(String));
        AddPropertyDefinition("FestgelegteBauteilId", typeof(String));
    }
}
