/*
 * Shows a continuous-flow water heater's output temperature and switching pressure difference in a
 * property grid, reading and writing them directly on the model's characteristics. Both setters
 * store the value first and then call OnSetProperty with the property name. The IsUserValue flags
 * report whether a value is stored, so a shown default can be told apart from a value the user
 * entered.
 */
namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile;

using System;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;
using Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile;
using Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Core.PipeNetwork.Model.Bauteile;
using Bauteile = Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;

using Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Properties;

/// <summary>
///     ViewModel der <see cref="DurchlaufTrinkwasserErwärmerMitSchaltDruck" />
/// </summary>
public class DurchlaufTrinkwasserErwärmerMitSchaltDruckEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
{
    /// <summary>
    /// Die Trinkwasserdimensionierungsoptionen
    /// </summary>
    [TalrovelPropertyGridDependency]
    protected internal Func<TrinkwasserDimensionierungsOptionen> DimensioningOptionsGetter { get; set; }

    /// <summary>
    /// Model is cast again on every access, so this throws InvalidCastException if Model is not a
    /// DurchlaufTrinkwasserErwärmerMitSchaltDruck.
    /// </summary>
    private DurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale Merkmale
        => ((DurchlaufTrinkwasserErwärmerMitSchaltDruck)Model).Merkmale;

    private ApparatMerkmale ApparatMerkmale => Merkmale.ApparatMerkmale;

    /// <summary>
    ///     Ausgangstemperatur
    /// </summary>
    [Display(Name = nameof(Resources.ThermoBoxEditorViewModel_AusgangsTemperaturCurrentValue_Ausgangstemperatur),
        ResourceType = typeof(Resources),
        GroupName = nameof(Resources.ThermoBoxEditorViewModel_GroupName_Trinkwassererwärmer),
        Order = 1)]
    public Temperatur? AusgangsTemperaturCurrentValue
    {
        // With no stored temperature, the default from the dimensioning options is shown, and
        // AusgangsTemperaturIsUserValue stays false. The options getter is invoked on each read,
        // so it must be injected before the grid reads this property.
        get => Merkmale.VorlaufTemperatur ?? DimensioningOptionsGetter.Invoke().PwhImZirkulationsDimensionierungsOptionen.DefaultVorlaufTemperatur;
        set
        {
            // Setting null clears the stored value, so the next read returns the options default
            // again.
            Merkmale.VorlaufTemperatur = value;
            OnSetProperty(nameof(AusgangsTemperaturCurrentValue));
        }
    }

    /// <summary>
    ///     Zugriff ob der Ausgangstemperatur einen User - Wert enthält
    /// </summary>
    public bool AusgangsTemperaturIsUserValue => Merkmale.VorlaufTemperatur.HasValue;

    /// <summary>
    ///     Der Schaltdruck
    /// </summary>
    [Display(Name = nameof(Resources
            .DurchlaufTrinkwasserErwärmerMitSchaltDruckEditorViewModel_SchaltdruckdifferenzCurrentValue_Schaltdruckdifferenz),
        ResourceType = typeof(Resources),
        GroupName = nameof(Resources.ThermoBoxEditorViewModel_GroupName_Trinkwassererwärmer),
        Order = 2)]
    public DruckVerlust? SchaltdruckdifferenzCurrentValue
    {
        // Unlike the temperature, there is no fallback here: an unset value reads as null.
        get => ApparatMerkmale.FestgelegteSchaltdruckdifferenz;
        set
        {
            // The value is stored before notifying, so anything reacting to OnSetProperty reads
            // the new value.
            ApparatMerkmale.FestgelegteSchaltdruckdifferenz = value;
            OnSetProperty(nameof(SchaltdruckdifferenzCurrentValue));
        }
    }

    /// <summary>
    ///     Zugriff ob der Druckdifferenz einen User - Wert entählt
    /// </summary>
    public bool SchaltdruckdifferenzIsUserValue => ApparatMerkmale.FestgelegteSchaltdruckdifferenz.HasValue;
}
