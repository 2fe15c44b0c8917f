using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.IronPersistence.Data;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Talrovel.Core.Hydraulic.Persistence.Data;

/// <summary>
/// Die Hydraulischen Merkmale für einen Kaltwasserkühler der hydraulisch verwendet wird um den Stand alone Berechnung ausführen zu können.
/// </summary>
[DataBlockDefinition(2, 0, "KaltwassserKühlerMerkmale")]
public class DataBlockKaltwassserKühlerMerkmale_2_0 : DataBlock
{
    /// <summary>
    /// Gibt oder setzt die Vorlauf Temperatur an der Kreiskaltwasserstation.
    /// </summary>
    public Double? VorlaufTemperatur
    {
        // The key strings match those of version 1.0, so a field carries the same name across both
        // versions of this block.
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
        get => GetValue<Double?>("KvWertZirkulation");
        set => SetValue("KvWertZirkulation", value);
    }

    /// <summary>
    /// Gibt oder setzt den von dem Kaltwasserkühler verbundene Datanorm Link.
    /// </summary>
    public String FestgelegterDatanormLink
    {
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
    /// Gibt oder setzt den von dem Kaltwasserkühler verbundene KaelteErzeugerId link.
    /// </summary>
    public String KaelteErzeugerId
    {
        get => GetValue<String>("KaelteErzeugerId");
        set => SetValue("KaelteErzeugerId", value);
    }

    /// <summary>
    /// Initialisiert eine neue Instanz von <see cref="DataBlockKaltwassserKühlerMerkmale_2_0"/>
    /// </summary>
    public DataBlockKaltwassserKühlerMerkmale_2_0()
    {
        AddPropertyDefinition("VorlaufTemperatur", typeof(Double?));
        AddPropertyDefinition("TemperaturSpreizung", typeof(Double?));
        AddPropertyDefinition("KvWertZirkulation", typeof(Double?));
        AddPropertyDefinition("FestgelegterDatanormLink", typeof(String));
        AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(String));
        AddPropertyDefinition("FestgelegteBauteilId", typeof(String));
        // This field is declared as String, matching the getter, so it is null until set.
        AddPropertyDefinition("KaelteErzeugerId", typeof(String));
    }
}
