// ReSharper disable once CheckNamespace
using System;
using System.Runtime.Serialization;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;

// ReSharper disable CheckNamespace
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
// ReSharper enable CheckNamespace
/// <summary>
/// Merkmale für das <see cref="ThermostatventilMitVolumenstromRegler"/>.
/// Sie beinhalten die projektspezifischen Festlegungen, wenn es mehrere Produkte im Konfigator gibt.
/// </summary>
[Serializable]
public class ThermostatventilMitVolumenstromReglerMerkmale : RegulierVentilMerkmale
{

    /// <summary>
    /// Null means no fixed control difference, and the valve then falls back to the default in
    /// SetRegelDifferenz.
    /// </summary>
    private double? _regelDifferenz;

    [UserValueProperty]
    public double? RegelDifferenz
    {
        get => _regelDifferenz;
        set
        {
            // Nullable.Equals treats two nulls as equal, so PropertyChanged fires only on a real
            // change.
            if (!Nullable.Equals(_regelDifferenz, value))
            {
                _regelDifferenz = value;
                OnPropertyChanged(nameof(RegelDifferenz));
            }
        }
    }

    private DatanormLink _festgelegterDatanormLinkThermostatKopf;

    /// <summary>
    /// Der Datanormlink des vorher vom User ausgewählten Thermostatkopfes 
    /// Diese Property wird bei jeder Produktfindung wieder verwendet um das gleiche Produkt zu finden (soweit das möglich ist).
    /// </summary>
    [DataMember]
    public virtual DatanormLink FestgelegterDatanormLinkThermostatKopf
    {
        get => _festgelegterDatanormLinkThermostatKopf;
        set
        {
            // The check uses reference or overloaded inequality, so PropertyChanged is raised only
            // when a different link is assigned.
            if (_festgelegterDatanormLinkThermostatKopf != value)
            {
                _festgelegterDatanormLinkThermostatKopf = value;
                OnPropertyChanged(nameof(FestgelegterDatanormLinkThermostatKopf));
            }
        }
    }

    private string _festgelegteProduktfolgeIdThermostatKopf;

    /// <summary>
    /// Die produktfolge Id des Ergebnisproduktes des vorher vom User ausgewählten Thermostatkopfes 
    /// Diese Property wird bei jeder Produktfindung wieder verwendet um das gleiche Produkt zu finden (soweit das möglich ist).
    /// </summary>
    [DataMember]
    public string FestgelegteProduktfolgeIdThermostatKopf
    {
        get => _festgelegteProduktfolgeIdThermostatKopf;
        set
        {
            // String comparison is by value, so setting the same id again raises no change
            // notification.
            if (_festgelegteProduktfolgeIdThermostatKopf != value)
            {
                _festgelegteProduktfolgeIdThermostatKopf = value;
                OnPropertyChanged(nameof(FestgelegteProduktfolgeIdThermostatKopf));
            }
        }
    }
}
