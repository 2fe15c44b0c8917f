/*
 * Defines version 1.0 of the LöschwasserübergabestationMerkmale data block, with thirteen entries.
 * As in the other blocks, the constructor registers each name and type with the DataBlock base
 * class. Each property is a thin wrapper that reads or writes its entry through GetValue and
 * SetValue under the same key. The entries fall into Zapfstelle values, supply-pressure values
 * with a flag, Abwasser settings, and the shared link and id strings.
 */
using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.IronPersistence.Data;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Talrovel.Core.Hydraulic.Persistence.Data;

[DataBlockDefinition(1, 0, "LöschwasserübergabestationMerkmale")]
public class DataBlockLöschwasserübergabestationMerkmale_1_0 : DataBlock
{
    /// <summary>
    /// The Zapfstelle-prefixed height sits beside the unprefixed GeodätischeHöhe below. They are
    /// separate keys, so setting one leaves the other as it was.
    /// </summary>
    public Double? ZapfstelleGeodätischeHöhe
    {
        get => GetValue<Double?>("ZapfstelleGeodätischeHöhe");
        set => SetValue("ZapfstelleGeodätischeHöhe", value);
    }

    /// <summary>
    /// Held as a String rather than an enum type.
    /// </summary>
    public String DurchflussBerechnungsTyp
    {
        get => GetValue<String>("DurchflussBerechnungsTyp");
        set => SetValue("DurchflussBerechnungsTyp", value);
    }

    public Double? ZapfstelleVolumenstrom
    {
        get => GetValue<Double?>("ZapfstelleVolumenstrom");
        set => SetValue("ZapfstelleVolumenstrom", value);
    }

    public Double? ZapfstelleMindestFließDruck
    {
        get => GetValue<Double?>("ZapfstelleMindestFließDruck");
        set => SetValue("ZapfstelleMindestFließDruck", value);
    }

    public Double? GeodätischeHöhe
    {
        get => GetValue<Double?>("GeodätischeHöhe");
        set => SetValue("GeodätischeHöhe", value);
    }
    public Double? MindestVersorgungsdruck
    {
        get => GetValue<Double?>("MindestVersorgungsdruck");
        set => SetValue("MindestVersorgungsdruck", value);
    }

    /// <summary>
    /// A nullable flag, so besides true and false it can hold null. It is the only Boolean entry in
    /// this block.
    /// </summary>
    public Boolean? MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln
    {
        get => GetValue<Boolean?>("MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln");
        set => SetValue("MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln",value);
    }

    /// <summary>
    /// Separate from DurchflussBerechnungsTyp above; the two calculation types are stored
    /// independently.
    /// </summary>
    public String AbwasserDurchflussBerechnungsTyp
    {
        get => GetValue<String>("AbwasserDurchflussBerechnungsTyp");
        set => SetValue("AbwasserDurchflussBerechnungsTyp", value);
    }

    public String FestgelegteAbflusskennzahlId
    {
        get => GetValue<String>("FestgelegteAbflusskennzahlId");
        set => SetValue("FestgelegteAbflusskennzahlId", value);
    }

    /// <summary>
    /// Unlike the other Festgelegt entries here, which are String ids, this one is a Double?.
    /// </summary>
    public Double? FestgelegterAnschlusswert
    {
        get => GetValue<Double?>("FestgelegterAnschlusswert");
        set => SetValue("FestgelegterAnschlusswert",value);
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
    /// Thirteen registrations, one per property. Each key must be spelled exactly as in its
    /// accessor, including umlauts and ß, because the accessor and the registration refer to the
    /// same entry only through that string.
    /// </summary>
    public DataBlockLöschwasserübergabestationMerkmale_1_0()
    {
        AddPropertyDefinition("ZapfstelleGeodätischeHöhe", typeof(Double?));
        AddPropertyDefinition("DurchflussBerechnungsTyp", typeof(String));
        AddPropertyDefinition("ZapfstelleVolumenstrom", typeof(Double?));
        AddPropertyDefinition("ZapfstelleMindestFließDruck", typeof(Double?));
        AddPropertyDefinition("GeodätischeHöhe", typeof(Double?));
        AddPropertyDefinition("MindestVersorgungsdruck", typeof(Double?));
        AddPropertyDefinition("MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln", typeof(Boolean?));
        AddPropertyDefinition("AbwasserDurchflussBerechnungsTyp", typeof(String));
        AddPropertyDefinition("FestgelegteAbflusskennzahlId", typeof(String));
        AddPropertyDefinition("FestgelegterAnschlusswert", typeof(Double?));
        AddPropertyDefinition("FestgelegterDatanormLink", typeof(String));
        AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(String));
        AddPropertyDefinition("FestgelegteBauteilId", typeof(String));
    }
}
