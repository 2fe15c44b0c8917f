using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.IronPersistence.Data;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Talrovel.Core.Hydraulic.Persistence.Data;

/// <summary>
/// Die Hydraulischen Merkmale für einen Kaltwasserkühler der hydraulisch verwendet wird um den Stand alone Berechnung ausführen zu können.
/// </summary>
[DataBlockDefinition(1, 0, "KaltwassserKühlerMerkmale")]
public class DataBlockKaltwassserKühlerMerkmale_1_0 : DataBlock
{
    /// <summary>
    /// Gibt oder setzt die Vorlauf Temperatur an der Kreiskaltwasserstation.
    /// </summary>
    public Double? VorlaufTemperatur
    {
        // The key is read and written as Double?, so an unset temperature can be held as null
        // rather than as zero.
        get => GetValue<Double?>("VorlaufTemperatur");
        set => SetValue("VorlaufTemperatur", value);
    }

    /// <summary>
    /// Gibt oder setzt die Temperatur Spreizung des Kaltwasserkühler Kreislaufs.
    /// </summary>
    public Double? TemperaturSpreizung
    {
        get => GetValue<Double?>("TemperaturSpreizung");
        set => SetValue("TemperaturSpreizung", value);
    }

    /// <summary>
    /// Gibt oder setzt die Kv Wert des Kaltwasserkühlerkreislaufes.
    /// </summary>
    public Double? KvWertZirkulation
    {
        // The stored name ends in Zirkulation, so any rename must keep the string key unchanged to
        // stay compatible with the declared field.
        get => GetValue<Double?>("KvWertZirkulation");
        set => SetValue("KvWertZirkulation", value);
    }

    /// <summary>
    /// Gibt oder setzt den von dem Kaltwasserkühler verbundene Datanorm Link.
    /// </summary>
    public String FestgelegterDatanormLink
    {
        // The property name and the key string are the same here; renaming one without the other
        // splits the getter from the stored field.
        get => GetValue<String>("FestgelegterDatanormLink");
        set => SetValue("FestgelegterDatanormLink", value);
    }

    /// <summary>
    /// Gibt oder setzt den von dem Kaltwasserkühler verbundene ProduktfolgeId link.
    /// </summary>
    public String FestgelegteProduktfolgeId
    {
        get => GetValue<String>("FestgelegteProduktfolgeId");
        set => SetValue("FestgelegteProduktfolgeId", value);
    }

    /// <summary>
    /// Gibt oder setzt den von dem Kaltwasserkühler verbundene BauteilId link.
    /// </summary>
    public String FestgelegteBauteilId
    {
        get => GetValue<String>("FestgelegteBauteilId");
        set => SetValue("FestgelegteBauteilId", value);
    }

    /// <summary>
    /// Initialisiert eine neue Instanz von <see cref="DataBlockKaltwassserKühlerMerkmale_1_0"/>
    /// </summary>
    public DataBlockKaltwassserKühlerMerkmale_1_0()
    {
        // The types declared here must stay the nullable forms the getters request. Declaring
        // Double while reading Double? would mismatch the declared field type.
        AddPropertyDefinition("VorlaufTemperatur", typeof(Double?));
        AddPropertyDefinition("TemperaturSpreizung", typeof(Double?));
        AddPropertyDefinition("KvWertZirkulation", typeof(Double?));
        // The link and ID fields are stored as String and can therefore be null.
        AddPropertyDefinition("FestgelegterDatanormLink", typeof(String));
        AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(String));
        AddPropertyDefinition("FestgelegteBauteilId", typeof(String));
    }
}
