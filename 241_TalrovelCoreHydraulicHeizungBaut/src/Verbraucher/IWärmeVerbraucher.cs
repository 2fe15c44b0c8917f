/*
 * Describes a heat consumer only through its Merkmale, whose fixed return temperature, power and
 * content are each nullable and settable, so an unset value is held as null.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;

/// <summary>
/// Ein Wärmeverbraucher mit festgelegter Leistung, Rücklauftemperatur und Inhalt.
/// </summary>
public interface IWärmeVerbraucher : IRohrnetzBauteil
{
    IWärmeVerbraucherMerkmale Merkmale { get; }
}

public interface IWärmeVerbraucherMerkmale
{
    Temperatur? FestgelegteRücklaufTemperatur { get; set; }
    Leistung? Leistung { get; set; }
    Volumen? FestgelegterInhalt { get; set; }
}
