using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

/// <summary>
/// A heating valve set by Kv; the target and actual Kv stay null until they are determined.
/// </summary>
public interface IAufKvWertEinstellbaresHeizungsVentil : IBauteilMitProdukt, IRohrnetzBauteil
{
    KvWert? KvSollWert { get; }
    KvWert? KvIstWert { get; }
    new IAufKvWertEinstellbaresVentil Produkt { get; }

    /// <summary>
    /// min. Ventil-Kv-Wert des Produktes
    /// </summary>
    KvWert KvMin { get; }

    /// <summary>
    /// max. Ventil-Kv-Wert des Produktes
    /// </summary>
    KvWert KvMax { get; }

    /// <summary>
    /// Ermittelt den Druckverlust des Bauteils. 
    /// </summary>
    DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null);
}
