using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.IronPersistence.Data;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Talrovel.Core.Hydraulic.Persistence.Data;

/// <summary>
/// Die Hydraulischen Merkmale für eine Kälte Maschine der hydraulisch verwendet wird um den Stand alone Berechnung ausführen zu können.
/// </summary>
[DataBlockDefinition(1, 0, "KälteMaschineMerkmale")]
public class DataBlockKälteMaschineMerkmale_1_0 : DataBlock
{
    /// <summary>
    /// Gibt oder setzt die Vorlauf Temperatur an der Kreiskaltwasserstation.
    /// </summary>
    public Double? VorlaufTemperatur
    {
        // The key string is shared with the cooler blocks, but it is only stored inside this
        // block's own name.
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
        // The stored key keeps the name KvWertZirkulation. A rename must keep this string as it
        // is.
        get => GetValue<Double?>("KvWertZirkulation");
        set => SetValue("KvWertZirkulation", value);
    }

    /// <summary>
    /// Gibt oder setzt den von der Kälte Maschine verbundene Datanorm Link.
    /// </summary>
    public String FestgelegterDatanormLink
    {
        get => GetValue<String>("FestgelegterDatanormLink");
        set => SetValue("FestgelegterDatanormLink", value);
    }

    /// <summary>
    /// Gibt oder setzt den von der Kälte Maschine verbundene ProduktfolgeId link.
    /// </summary>
    public String FestgelegteProduktfolgeId
    {
        get => GetValue<String>("FestgelegteProduktfolgeId");
        set => SetValue("FestgelegteProduktfolgeId", value);
    }
    /// <summary>
    /// Gibt oder setzt den von der Kälte Maschine verbundene BauteilId link.
    /// </summary>
    public String FestgelegteBauteilId
    {
        // The getter passes the same key that the constructor declares.
        get => GetValue<String>("FestgelegteBauteilId");
        set => SetValue("FestgelegteBauteilId", value);
    }

    /// <summary>
    /// Initialisiert eine neue Instanz von <see cref="DataBlockKälteMaschineMerkmale_1_0"/>
    /// </summary>
    public DataBlockKälteMaschineMerkmale_1_0()
    {
        // This is a nullable double, so a missing temperature stays null here.
        AddPropertyDefinition("VorlaufTemperatur", typeof(Double?));
        AddPropertyDefinition("TemperaturSpreizung", typeof(Double?));
        AddPropertyDefinition("KvWertZirkulation", typeof(Double?));
        AddPropertyDefinition("FestgelegterDatanormLink", typeof(String));
        AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(String));
        AddPropertyDefinition("FestgelegteBauteilId", typeof(String));
    }
}
